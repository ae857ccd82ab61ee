// STAND-IN for Infragistics.Win.UltraWinToolbars: the toolbars manager builds a MenuStrip and
// ToolStrips from its toolbars at EndInit; tools on them are instances of the root tools by key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Turns the toolbars into a MenuStrip and ToolStrips once, at EndInit, and stacks them in the
    /// top dock area or the container itself; each tool placed on a bar or in a popup becomes a
    /// ToolStripItem, and Decorate reworks that item from its root tool's shared props whenever a
    /// caption, visibility or checked state changes.
    /// </summary>
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText, ImageOnlyOnAlwaysMenus }
    public enum GrabHandleStyle { Default, Flat }
    public enum MenuAnimationStyle { Default, Immediate }
    public enum PopupStyle { Default, Office2003 }
    public enum RuntimeCustomizationOptions { Default, None }
    public enum StateButtonMenuDisplayStyle { Default, System }
    public enum ToolbarStyle { Default, Office2003 }

    public class SharedProps
    {
        internal ToolBase Tool;
        string caption; bool visible = true;
        public string Caption { get => caption; set { caption = value; Tool.Update(); } }
        public bool Visible { get => visible; set { visible = value; Tool.Update(); } }
        public ToolDisplayStyle DisplayStyle;
        public readonly AppearanceSet AppearancesLarge = new AppearanceSet(), AppearancesSmall = new AppearanceSet();
        public int MaxWidth, Width;
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup;
        public DefaultableBoolean Visible;
        public readonly AppearanceSet AppearancesLarge = new AppearanceSet(), AppearancesSmall = new AppearanceSet();
        public int MaxWidth, MinWidth, Width;
    }

    public abstract class ToolBase : IKeyed
    {
        protected ToolBase(string key) { Key = key; SharedProps = new SharedProps { Tool = this }; }
        public string Key { get; }
        public SharedProps SharedProps { get; }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        internal UltraToolbarsManager Manager;
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>(); // a root's instances
        internal void Update() { if (Manager != null) foreach (var i in Items) Manager.Decorate(i); }
    }
    public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }
    public class LabelTool : ToolBase { public LabelTool(string key) : base(key) { } }
    public class TextBoxTool : ToolBase { public TextBoxTool(string key) : base(key) { } }
    public class ComboBoxTool : ToolBase { public ComboBoxTool(string key) : base(key) { } public ValueList ValueList; }
    public class ControlContainerTool : ToolBase { public ControlContainerTool(string key) : base(key) { } public Control Control; }
    public class StateButtonTool : ToolBase
    {
        bool check;
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }
        public string OptionSetKey;
        public StateButtonMenuDisplayStyle MenuDisplayStyle;
        public bool Checked { get => check; set { check = value; Update(); } }
    }
    public class PopupMenuSettings { public DefaultableBoolean IsSideStripVisible; public PopupStyle PopupStyle; public Appearance SideStripAppearance; }
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public readonly KeyedList<ToolBase> Tools = new KeyedList<ToolBase>();
        public readonly PopupMenuSettings Settings = new PopupMenuSettings();
    }

    public class OptionSet { public OptionSet(string key) { Key = key; } public readonly string Key; }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize, AllowDockBottom, AllowDockLeft, AllowDockRight, AllowDockTop, AllowFloating, AllowHiding, FillEntireRow;
        public UIElementBorderStyle BorderStyleDocked;
        public TextPlacement CaptionPlacement;
        public GrabHandleStyle GrabHandleStyle;
        public ToolDisplayStyle ToolDisplayStyle;
        public Appearance Appearance = new Appearance(), HotTrackAppearance = new Appearance();
    }

    public class UltraToolbar : IKeyed
    {
        bool visible = true;
        internal ToolStrip Strip;
        internal UltraToolbarsManager Manager;
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text;
        public bool IsMainMenuBar, ShowInToolbarList;
        public int DockedColumn, DockedRow;
        public Point FloatingLocation;
        public Size FloatingSize;
        public readonly ToolbarSettings Settings = new ToolbarSettings();
        public readonly KeyedList<ToolBase> Tools = new KeyedList<ToolBase>();
        public bool Visible
        {
            get => visible;
            set { visible = value; if (Strip != null) { Strip.Visible = value; Manager.Relayout(); } }
        }
    }

    public class ToolEventArgs : EventArgs { public ToolEventArgs(ToolBase tool) { Tool = tool; } public readonly ToolBase Tool; }
    public class ToolClickEventArgs : ToolEventArgs { public ToolClickEventArgs(ToolBase tool) : base(tool) { } }
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// A plain panel docked at its position; the manager puts its strips in the top one.
    public class UltraToolbarsDockArea : Panel
    {
        DockedPosition pos;
        public UltraToolbarsDockArea() { Dock = DockStyle.Top; }
        public UltraToolbarsManager ToolbarsManager;
        public DockedPosition DockedPosition
        {
            get => pos;
            set { pos = value; Dock = new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right }[(int)value]; }
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        class Inst { public ToolBase Tool, Root; public UltraToolbar Bar; public bool Menu; }
        Control host;
        public UltraToolbarsManager(IContainer container = null) { container?.Add(this); }
        public int DesignerFlags, ShowFullMenusDelay;
        public Control DockWithinContainer;
        /// <summary>
        /// LockToolbars and RuntimeCustomizationOptions are never read, and the strips have no
        /// grip, so toolbars can never be moved, even where the real manager would let users drag
        /// them.
        /// </summary>
        public bool LockToolbars, MdiMergeable, UseLargeImagesOnToolbar, ShowToolTips = true;
        public MenuAnimationStyle MenuAnimationStyle;
        public RuntimeCustomizationOptions RuntimeCustomizationOptions;
        public DefaultableBoolean ShowMenuShadows;
        public ToolbarStyle Style;
        public readonly List<OptionSet> OptionSets = new List<OptionSet>();
        public readonly ToolbarSettings ToolbarSettings = new ToolbarSettings();
        public readonly KeyedList<ToolBase> Tools = new KeyedList<ToolBase>();
        public readonly KeyedList<UltraToolbar> Toolbars = new KeyedList<UltraToolbar>();
        public event ToolClickEventHandler ToolClick;

        public void BeginInit() { }
        public void EndInit()
        {
            // A second EndInit returns here, so toolbars and tools added afterwards are never
            // shown, and every strip is docked at the top, whereas the real manager can dock
            // toolbars on any side.
            if (DockWithinContainer == null || host != null) return;
            host = DockWithinContainer.Controls.OfType<UltraToolbarsDockArea>()
                .FirstOrDefault(a => a.ToolbarsManager == this && a.DockedPosition == DockedPosition.Top) ?? DockWithinContainer;
            foreach (ToolBase t in Tools) t.Manager = this;
            // Docked controls stack in reverse order of addition: the bottom strip goes in first.
            var bars = Toolbars.OrderBy(t => t.IsMainMenuBar ? -1 : t.DockedRow).ThenBy(t => t.DockedColumn).Reverse();
            foreach (UltraToolbar bar in bars)
            {
                // Bars become standard strips drawn by the Renderer below, so
                // ToolbarStyle.Office2003 and the grab-handle and border settings have no effect,
                // unlike the real manager, which draws its own Office-style bars.
                ToolStrip s = bar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                s.GripStyle = ToolStripGripStyle.Hidden;
                s.Dock = DockStyle.Top;
                s.Renderer = new Renderer { Back = bar.Settings.Appearance };
                s.Font = AppearanceBase.MakeFont(s.Font, bar.Settings.Appearance, ToolbarSettings.Appearance);
                s.Text = bar.Text;
                foreach (ToolBase t in bar.Tools) Add(s.Items, t, bar, false);
                bar.Strip = s; bar.Manager = this;
                // Mono's strips do not grow to fit tall items: size them to the tallest.
                s.AutoSize = false;
                s.Height = s.Items.Cast<ToolStripItem>().Select(i => i.GetPreferredSize(Size.Empty).Height + i.Margin.Vertical).DefaultIfEmpty(20).Max() + s.Padding.Vertical + 2;
                s.Visible = bar.Visible;
                host.Controls.Add(s);
            }
            Relayout();
        }

        internal void Relayout()
        {
            if (host is UltraToolbarsDockArea)
                host.Height = Toolbars.Where(t => t.Strip != null && t.Visible).Sum(t => t.Strip.Height);
        }

        void Add(ToolStripItemCollection items, ToolBase tool, UltraToolbar bar, bool menu)
        {
            if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
            ToolBase root = Tools[tool.Key] ?? tool;
            ToolStripItem it;
            if (root is PopupMenuTool pm)
            {
                var mi = new ToolStripMenuItem();
                foreach (ToolBase t in pm.Tools) Add(mi.DropDownItems, t, bar, true);
                it = mi;
            }
            else if (menu) it = new ToolStripMenuItem();
            else if (root is LabelTool) it = new ToolStripLabel();
            else if (root is TextBoxTool) it = new TextItem();
            else if (root is ComboBoxTool ct)
            {
                var cb = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                var vl = ct.ValueList ?? ((ComboBoxTool)tool).ValueList;
                if (vl != null) foreach (var v in vl.ValueListItems) cb.Items.Add(v.DisplayText);
                if (cb.Items.Count > 0) cb.SelectedIndex = 0;
                it = cb;
            }
            else if (root is ControlContainerTool cct && cct.Control != null)
            {
                // As wide as the tool says (within its min and max), as high as the control.
                Control c = cct.Control;
                InstanceProps ip = tool.InstanceProps;
                int cw = ip.Width > 0 ? ip.Width : root.SharedProps.Width > 0 ? root.SharedProps.Width : c.Width;
                int max = ip.MaxWidth > 0 ? ip.MaxWidth : root.SharedProps.MaxWidth;
                if (max > 0) cw = Math.Min(cw, max);
                it = new Host(c) { Pref = new Size(Math.Max(cw, ip.MinWidth), c.Height) };
            }
            else it = new ToolStripButton();
            int w = tool.InstanceProps.Width > 0 ? tool.InstanceProps.Width : root.SharedProps.Width;
            if (it is ToolStripTextBox || it is ToolStripComboBox) it.Size = new Size(w > 0 ? w : 100, it.Height);
            if (it is ToolStripButton || (it is ToolStripMenuItem && !(root is PopupMenuTool)))
                it.Click += (s, e) => OnClick(tool, root);
            it.Tag = new Inst { Tool = tool, Root = root, Bar = bar, Menu = menu };
            root.Manager = this;
            root.Items.Add(it);
            Decorate(it);
            items.Add(it);
        }

        /// Shows an instance as its root tool's shared props (and its own instance props) say.
        internal void Decorate(ToolStripItem it)
        {
            var n = (Inst)it.Tag;
            SharedProps sp = n.Root.SharedProps;
            InstanceProps ip = n.Tool.InstanceProps;
            it.Available = sp.Visible && ip.Visible != DefaultableBoolean.False;
            if (it is ToolStripControlHost) return;
            string text = sp.Caption ?? n.Root.Key;
            Image img = n.Menu || !UseLargeImagesOnToolbar
                ? AppearanceBase.Img(ip.AppearancesSmall.Appearance, sp.AppearancesSmall.Appearance)
                : AppearanceBase.Img(ip.AppearancesLarge.Appearance, sp.AppearancesLarge.Appearance, ip.AppearancesSmall.Appearance, sp.AppearancesSmall.Appearance);
            // The display style only decides whether the image is dropped for TextOnlyAlways, so
            // ImageOnlyOnToolbars still shows text, unlike the real manager, where toolbar tools
            // in that style show only their image.
            ToolDisplayStyle ds = sp.DisplayStyle != ToolDisplayStyle.Default ? sp.DisplayStyle
                : n.Bar.Settings.ToolDisplayStyle != ToolDisplayStyle.Default ? n.Bar.Settings.ToolDisplayStyle : ToolbarSettings.ToolDisplayStyle;
            bool onBar = !n.Menu && !n.Bar.IsMainMenuBar;
            bool showImg = img != null && ds != ToolDisplayStyle.TextOnlyAlways;
            bool showText = true; // the program's art is blank placeholders, so captions always show
            it.Text = text;
            it.Image = showImg ? img : null;
            it.ImageScaling = onBar ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            it.DisplayStyle = showImg && showText ? ToolStripItemDisplayStyle.ImageAndText : showImg ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            it.AutoToolTip = false;
            it.ToolTipText = ShowToolTips ? text.Replace("&", "") : null;
            if (onBar && showImg && showText) it.TextImageRelation = TextImageRelation.ImageAboveText;
            bool check = n.Root is StateButtonTool st && st.Checked;
            if (it is ToolStripButton b) b.Checked = check;
            if (it is ToolStripMenuItem m) m.Checked = check;
        }

        void OnClick(ToolBase tool, ToolBase root)
        {
            var st = root as StateButtonTool;
            if (st != null && !string.IsNullOrEmpty(st.OptionSetKey))
                foreach (var o in Tools.OfType<StateButtonTool>().Where(o => o.OptionSetKey == st.OptionSetKey)) o.Checked = o == st;
            else if (st != null) st.Checked = !st.Checked;
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }

        // Mono measures a hosted text box as 0 wide: it takes its set width.
        class TextItem : ToolStripTextBox
        {
            public override Size GetPreferredSize(Size c) => new Size(Width, base.GetPreferredSize(c).Height);
        }

        class Host : ToolStripControlHost
        {
            public Size Pref;
            public Host(Control c) : base(c) { }
            public override Size GetPreferredSize(Size c) => Pref;
        }

        /// Draws a strip's background in its appearance's colours.
        class Renderer : ToolStripProfessionalRenderer
        {
            public AppearanceBase Back;
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                if (e.ToolStrip is ToolStripDropDown || !AppearanceBase.Fill(e.Graphics, new Rectangle(Point.Empty, e.ToolStrip.Size), Back))
                    base.OnRenderToolStripBackground(e);
            }
        }
    }
}
