// STAND-IN for Infragistics.Win.UltraWinEditors (check, text and picture editors),
// Infragistics.Win.UltraWinStatusBar and Infragistics.Win.UltraWinTabControl (a tab strip over
// one shared page), on the standard Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox
    {
        Win.Appearance ap;
        public new Win.Appearance Appearance { get => ap ?? (Appearance = new Win.Appearance()); set => ap = value.Link(this, ContentAlignment.MiddleLeft); }
        public UIElementButtonStyle ButtonStyle;
        public bool FlatMode { get => FlatStyle == FlatStyle.Flat; set => FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; }
    }

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        Win.Appearance ap;
        public Win.Appearance Appearance { get => ap ?? (Appearance = new Win.Appearance()); set => ap = value.Link(this, 0); }
        /// <summary>
        /// Stored but without effect in this stub; in Infragistics it keeps the editor in edit mode
        /// even when it has no focus.
        /// </summary>
        public bool AlwaysInEditMode;
        UIElementBorderStyle bs;
        public new UIElementBorderStyle BorderStyle
        {
            get => bs;
            set { bs = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public ScrollBars Scrollbars { get => ScrollBars; set => ScrollBars = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// Shows its image (an Image or Icon given as object) scaled down to fit, centred.
    public class UltraPictureBox : Control
    {
        object image;
        public UltraPictureBox() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        public object Image { get => image; set { image = value; Invalidate(); } }
        /// <summary>
        /// The shadow colour and depth are never drawn in this stub, unlike the Infragistics
        /// picture box; only BorderStyle is used, to choose a sunken frame.
        /// </summary>
        public Color BorderShadowColor; public byte BorderShadowDepth; public UIElementBorderStyle BorderStyle;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = Rectangle.Inflate(ClientRectangle, -2, -2);
            Image img = AppearanceBase.Img(new Win.Appearance { Image = image });
            if (img != null && r.Width > 0 && r.Height > 0)
            {
                float s = Math.Min(1f, Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height));
                int w = (int)(img.Width * s), h = (int)(img.Height * s);
                e.Graphics.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
            }
            if (BorderStyle > UIElementBorderStyle.None) ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum Direction { Left, Right }
    public enum PanelSizingMode { Fixed, Automatic, Spring }
    public enum ViewStyle { Default, Office2003 }

    public class UIElementMargins { public UIElementMargins(int left, int top, int right, int bottom) => Value = new Padding(left, top, right, bottom); public readonly Padding Value; }

    public class MarqueeInfo { public Direction MarqueeDirection; }

    public class UltraStatusPanel : IKeyed
    {
        internal readonly ToolStripStatusLabel L = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
        PanelSizingMode mode;
        public string Key { get; set; }
        public string Text { get => L.Text; set => L.Text = value; }
        public int Width { get => L.Width; set { L.AutoSize = false; L.Width = value; } }
        public PanelSizingMode SizingMode { get => mode; set { mode = value; L.Spring = value != PanelSizingMode.Fixed; } }
        public UIElementBorderStyle BorderStyle;
        /// <summary>
        /// Marquee settings are kept but never used in this stub, so the panel text never scrolls
        /// as it does in Infragistics.
        /// </summary>
        public readonly MarqueeInfo MarqueeInfo = new MarqueeInfo();
    }

    public class UltraStatusBar : StatusStrip
    {
        Win.Appearance ap;
        public UltraStatusBar()
        {
            SizingGrip = false;
            Panels.Changed = (p, add) => { if (add) Items.Insert(Panels.IndexOf(p), p.L); else Items.Remove(p.L); if (ap != null) Sync(); };
        }
        public Win.Appearance Appearance { get => ap ?? (Appearance = new Win.Appearance()); set { ap = value.Link(this, 0); ap.Changed += (s, e) => Sync(); Sync(); } }
        void Sync() { foreach (var p in Panels) p.L.TextAlign = AppearanceBase.Align(ContentAlignment.MiddleLeft, ap); }
        public readonly KeyedList<UltraStatusPanel> Panels = new KeyedList<UltraStatusPanel>();
        public UIElementBorderStyle BorderStyle;
        UIElementMargins pad;
        public new UIElementMargins Padding { get => pad; set { pad = value; base.Padding = value.Value; } }
        /// <summary>
        /// ViewStyle is stored but does not change how this stub's bar looks, unlike Infragistics,
        /// where it selects the drawing style.
        /// </summary>
        public ViewStyle ViewStyle;
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, VisualStudio2005 }

    public class UltraTab : IKeyed
    {
        internal UltraTabStripControl Owner;
        string text; bool visible = true;
        public string Key { get; set; }
        public string Text { get => text; set { text = value; Owner?.Invalidate(); } }
        public int Index => Owner == null ? -1 : Owner.Tabs.IndexOf(this);
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (Owner == null) return;
                // A hidden active tab hands over to the first visible one.
                if (!value && Owner.ActiveTab == this) Owner.ActiveTab = Owner.Tabs.FirstOrDefault(t => t.Visible);
                Owner.Invalidate();
            }
        }
    }

    public class TabsCollection : KeyedList<UltraTab>
    {
        public UltraTab Add(string key, string text) { var t = new UltraTab { Key = key, Text = text }; Add(t); return t; }
    }

    public class ActiveTabChangingEventArgs : CancelEventArgs { public ActiveTabChangingEventArgs(UltraTab tab) { Tab = tab; } public readonly UltraTab Tab; }
    public delegate void ActiveTabChangingEventHandler(object sender, ActiveTabChangingEventArgs e);

    public class UltraTabSharedControlsPage : Panel { }

    /// Tab headers painted along the top; the shared controls page fills the rest under every tab.
    public class UltraTabStripControl : Control, ISupportInitialize
    {
        UltraTab active;
        Win.Appearance ap = new Win.Appearance();
        public UltraTabStripControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Tabs.Changed = (t, add) =>
            {
                t.Owner = add ? this : null;
                if (add && active == null && t.Visible) active = t;
                if (!add && active == t) active = null;
                Invalidate();
            };
        }
        public readonly TabsCollection Tabs = new TabsCollection();
        public readonly List<Control> SharedControls = new List<Control>();
        public UltraTabSharedControlsPage SharedControlsPage;
        public Win.Appearance Appearance { get => ap; set { ap = value; Invalidate(); } }
        /// <summary>
        /// HotTrackAppearance and HotTrack are never read in this stub, so the tab under the mouse
        /// is not highlighted as it is in Infragistics.
        /// </summary>
        public Win.Appearance HotTrackAppearance = new Win.Appearance();
        public bool HotTrack;
        public UltraTabControlStyle Style;
        public event ActiveTabChangingEventHandler ActiveTabChanging;
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        /// Raises ActiveTabChanging (with the new tab) before the switch; a cancel keeps the old tab.
        public UltraTab ActiveTab
        {
            get => active;
            set
            {
                if (value == active) return;
                var e = new ActiveTabChangingEventArgs(value);
                if (value != null) ActiveTabChanging?.Invoke(this, e);
                if (e.Cancel) return;
                active = value;
                Invalidate();
            }
        }

        Font TabFont => AppearanceBase.MakeFont(Font, ap);
        int HeaderHeight => TabFont.Height + 8;

        IEnumerable<KeyValuePair<Rectangle, UltraTab>> Heads()
        {
            int x = 2;
            foreach (var t in Tabs.Where(t => t.Visible))
            {
                int w = TextRenderer.MeasureText(t.Text ?? "", TabFont).Width + 16;
                yield return new KeyValuePair<Rectangle, UltraTab>(new Rectangle(x, 2, w, HeaderHeight - 2), t);
                x += w;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (SharedControlsPage != null) SharedControlsPage.SetBounds(1, HeaderHeight, Width - 2, Height - HeaderHeight - 1);
            foreach (var c in SharedControls) if (SharedControlsPage != null && c.Parent != SharedControlsPage) SharedControlsPage.Controls.Add(c);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.Clear(BackColor);
            g.DrawRectangle(SystemPens.ControlDark, 0, HeaderHeight - 1, Width - 1, Height - HeaderHeight);
            foreach (var h in Heads())
            {
                Rectangle r = h.Key;
                bool on = h.Value == active;
                if (!on) r = new Rectangle(r.X, r.Y + 2, r.Width, r.Height - 2);
                using (var b = new SolidBrush(on ? Color.White : ControlPaint.Light(BackColor))) g.FillRectangle(b, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height);
                if (on) g.DrawLine(Pens.White, r.X + 1, r.Bottom, r.Right - 1, r.Bottom);
                Color fc = AppearanceBase.Fore(ap);
                TextRenderer.DrawText(g, h.Value.Text, TabFont, r, fc.IsEmpty ? ForeColor : fc, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var h in Heads()) if (h.Key.Contains(e.Location)) { ActiveTab = h.Value; break; }
        }
    }
}
