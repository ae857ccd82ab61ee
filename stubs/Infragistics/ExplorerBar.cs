// STAND-IN for Infragistics.Win.UltraWinExplorerBar: a painted, scrolling list of groups (headers
// that expand and collapse) holding clickable items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// Draws its groups and items itself on a scrolling panel, rebuilding the layout from the
    /// groups' fonts and small appearances on every change to a group, item, text or appearance; a
    /// left click on a header toggles it, and a click on an item makes it active and raises
    /// ItemClick.
    /// </summary>
    public enum ItemStyle { Default, BulletText, TextBoxList }
    public enum UltraExplorerBarStyle { Default, Standard }
    public enum UltraExplorerBarViewStyle { Default, Outlook }

    public class ExplorerBarSettings
    {
        public readonly AppearanceSet AppearancesLarge = new AppearanceSet(), AppearancesSmall = new AppearanceSet();
        public UIElementBorderStyle HotTrackBorderStyle;
        public ItemStyle Style;
        public DefaultableBoolean UseDefaultImage;
        public int Indent;
    }

    public class UltraExplorerBarItem : IKeyed
    {
        string text;
        public string Key { get; set; }
        public string Text { get => text; set { text = value; Group?.Bar?.Changed(); } }
        public object Tag;
        public UltraExplorerBarGroup Group { get; internal set; }
        public readonly ExplorerBarSettings Settings = new ExplorerBarSettings();
    }

    public class UltraExplorerBarGroup : IKeyed
    {
        string text; bool visible = true, expanded = true;
        internal UltraExplorerBar Bar;
        public UltraExplorerBarGroup()
        {
            Items.Changed = (i, add) => { i.Group = add ? this : null; Bar?.Changed(); };
        }
        public string Key { get; set; }
        public string Text { get => text; set { text = value; Bar?.Changed(); } }
        public bool Visible { get => visible; set { visible = value; Bar?.Changed(); } }
        public bool Expanded { get => expanded; set { expanded = value; Bar?.Changed(); } }
        public readonly KeyedList<UltraExplorerBarItem> Items = new KeyedList<UltraExplorerBarItem>();
        public readonly ExplorerBarSettings ItemSettings = new ExplorerBarSettings(), Settings = new ExplorerBarSettings();
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public readonly UltraExplorerBarItem Item;
    }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public class UltraExplorerBar : ScrollableControl, ISupportInitialize
    {
        Appearance ap = new Appearance();
        object hot;
        UltraExplorerBarItem active;
        public UltraExplorerBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AutoScroll = true;
            Groups.Changed = (g, add) => { g.Bar = add ? this : null; Changed(); };
        }
        public Appearance Appearance { get => ap; set { ap = value; Changed(); } }
        public bool FlatMode;
        public readonly KeyedList<UltraExplorerBarGroup> Groups = new KeyedList<UltraExplorerBarGroup>();
        public readonly ExplorerBarSettings GroupSettings = new ExplorerBarSettings();
        /// <summary>
        /// Style, ViewStyle and NavigationMaxGroupHeaders are stored but never read, so every bar
        /// draws as the same plain list, unlike the real bar, where these change its layout and
        /// look.
        /// </summary>
        public UltraExplorerBarStyle Style;
        public UltraExplorerBarViewStyle ViewStyle;
        public int NavigationMaxGroupHeaders;
        /// <summary>
        /// Only the AppearancesSmall sets are read in this stub, so UseLargeGroupHeaderImages and
        /// the AppearancesLarge sets change nothing, while the real bar takes header images from
        /// the large set when this is on.
        /// </summary>
        public DefaultableBoolean UseLargeGroupHeaderImages;
        public event ItemClickEventHandler ItemClick;
        public void BeginInit() { }
        public void EndInit() { Changed(); }

        internal void Changed()
        {
            var boxes = Boxes();
            AutoScrollMinSize = new Size(0, boxes.Count == 0 ? 0 : boxes.Max(b => b.Key.Bottom) + 6);
            Invalidate();
        }

        AppearanceBase[] GroupLook(UltraExplorerBarGroup g) => new AppearanceBase[] { g.Settings.AppearancesSmall.Appearance, GroupSettings.AppearancesSmall.Appearance };
        AppearanceBase[] ItemLook(UltraExplorerBarItem i) => new AppearanceBase[] { i.Settings.AppearancesSmall.Appearance, i.Group.ItemSettings.AppearancesSmall.Appearance, ap };
        static readonly Appearance bold = new Appearance { FontData = { Bold = DefaultableBoolean.True } };
        Font GroupFont(UltraExplorerBarGroup g) => AppearanceBase.MakeFont(Font, GroupLook(g).Concat(new AppearanceBase[] { ap, bold }).ToArray());

        /// The layout: one box per visible group header and per item of an expanded group.
        List<KeyValuePair<Rectangle, object>> Boxes()
        {
            var r = new List<KeyValuePair<Rectangle, object>>();
            int y = 6, w = ClientSize.Width - 12;
            foreach (var g in Groups.Where(g => g.Visible))
            {
                int h = GroupFont(g).Height + 10;
                r.Add(new KeyValuePair<Rectangle, object>(new Rectangle(6, y, w, h), g));
                y += h + 2;
                if (g.Expanded)
                    foreach (var i in g.Items)
                    {
                        int ih = AppearanceBase.MakeFont(Font, ItemLook(i)).Height + 6;
                        Image img = AppearanceBase.Img(ItemLook(i));
                        if (img != null) ih = Math.Max(ih, Math.Min(img.Height, 32) + 4);
                        r.Add(new KeyValuePair<Rectangle, object>(new Rectangle(14, y, w - 12, ih), i));
                        y += ih + 1;
                    }
                y += 6;
            }
            return r;
        }

        object HitAt(Point p)
        {
            p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            return Boxes().Where(b => b.Key.Contains(p)).Select(b => b.Value).FirstOrDefault();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var gr = e.Graphics;
            if (!AppearanceBase.Fill(gr, ClientRectangle, ap)) gr.Clear(BackColor);
            gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (var b in Boxes())
            {
                Rectangle r = b.Key;
                var g = b.Value as UltraExplorerBarGroup;
                if (g != null)
                {
                    if (!AppearanceBase.Fill(gr, r, GroupLook(g))) gr.FillRectangle(SystemBrushes.ControlLight, r);
                    gr.DrawRectangle(SystemPens.ControlDark, r);
                    Color fc = AppearanceBase.Fore(GroupLook(g));
                    TextRenderer.DrawText(gr, (g.Expanded ? "\u25BE " : "\u25B8 ") + g.Text, GroupFont(g), Rectangle.Inflate(r, -4, 0),
                        fc.IsEmpty ? Color.Navy : fc, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    continue;
                }
                var i = (UltraExplorerBarItem)b.Value;
                var look = ItemLook(i).ToList();
                if (i == active) look.Insert(0, i.Settings.AppearancesSmall.ActiveAppearance);
                if (i == hot) { look.Insert(0, i.Group.ItemSettings.AppearancesSmall.HotTrackAppearance); look.Insert(0, i.Settings.AppearancesSmall.HotTrackAppearance); }
                var la = look.ToArray();
                Color bc = AppearanceBase.Back(la);
                if (bc.A == 255 && bc != AppearanceBase.Back(ap)) AppearanceBase.Fill(gr, r, la);
                if (i == hot) using (var p = new Pen(Color.Navy) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot }) gr.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                int x = r.X + 4;
                Image img = AppearanceBase.Img(la);
                if (img != null)
                {
                    int s = Math.Min(img.Height, 32);
                    gr.DrawImage(img, x, r.Y + (r.Height - s) / 2, s * img.Width / img.Height, s);
                    x += s * img.Width / img.Height + 4;
                }
                Color fc2 = AppearanceBase.Fore(la);
                TextRenderer.DrawText(gr, i.Text, AppearanceBase.MakeFont(Font, la), new Rectangle(x, r.Y, r.Right - x, r.Height),
                    fc2.IsEmpty ? ForeColor : fc2, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            object h = HitAt(e.Location);
            if (h == hot) return;
            hot = h;
            var i = h as UltraExplorerBarItem;
            Cursor = h == null ? Cursors.Default : i == null ? Cursors.Hand
                : i.Settings.AppearancesSmall.HotTrackAppearance.Cursor ?? i.Group.ItemSettings.AppearancesSmall.HotTrackAppearance.Cursor ?? Cursors.Hand;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Cursor = Cursors.Default; Invalidate(); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            object h = HitAt(e.Location);
            var g = h as UltraExplorerBarGroup;
            if (g != null) { g.Expanded = !g.Expanded; return; }
            var i = h as UltraExplorerBarItem;
            if (i == null) return;
            active = i;
            Invalidate();
            ItemClick?.Invoke(this, new ItemEventArgs(i));
        }
    }
}
