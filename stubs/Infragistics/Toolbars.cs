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
        public string Caption { get { return caption; } set { caption = value; Tool.Update(); } }
        public bool Visible { get { return visible; } set { visible = value; Tool.Update(); } }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearanceSet AppearancesLarge { get; } = new AppearanceSet();
        public AppearanceSet AppearancesSmall { get; } = new AppearanceSet();
        public int MaxWidth { get; set; }
        public int Width { get; set; }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        public DefaultableBoolean Visible { get; set; }
        public AppearanceSet AppearancesLarge { get; } = new AppearanceSet();
        public AppearanceSet AppearancesSmall { get; } = new AppearanceSet();
        public int MaxWidth { get; set; }
        public int MinWidth { get; set; }
        public int Width { get; set; }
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
    public class ComboBoxTool : ToolBase
    {
        public ComboBoxTool(string key) : base(key) { }
        public ValueList ValueList { get; set; }
    }
    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
        public Control Control { get; set; }
    }
    public class StateButtonTool : ToolBase
    {
        bool check;
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }
        public string OptionSetKey { get; set; }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
        public bool Checked { get { return check; } set { check = value; Update(); } }
    }
    public class PopupMenuSettings
    {
        public DefaultableBoolean IsSideStripVisible { get; set; }
        public PopupStyle PopupStyle { get; set; }
        public Appearance SideStripAppearance { get; set; }
    }
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public KeyedList<ToolBase> Tools { get; } = new KeyedList<ToolBase>();
        public PopupMenuSettings Settings { get; } = new PopupMenuSettings();
    }

    public class OptionSet
    {
        public OptionSet(string key) { Key = key; }
        public string Key { get; }
    }

    public class ToolbarSettings
    {
        Appearance ap, hot;
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public UIElementBorderStyle BorderStyleDocked { get; set; }
        public TextPlacement CaptionPlacement { get; set; }
        public GrabHandleStyle GrabHandleStyle { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
        public Appearance Appearance { get { return ap ?? (ap = new Appearance()); } set { ap = value; } }
        public Appearance HotTrackAppearance { get { return hot ?? (hot = new Appearance()); } set { hot = value; } }
    }

    public class UltraToolbar : IKeyed
    {
        bool visible = true;
        internal ToolStrip Strip;
        internal UltraToolbarsManager Manager;
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text { get; set; }
        public bool IsMainMenuBar { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool ShowInToolbarList { get; set; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public KeyedList<ToolBase> Tools { get; } = new KeyedList<ToolBase>();
        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Strip != null) { Strip.Visible = value; Manager.Relayout(); } }
        }
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }
    public class ToolClickEventArgs : ToolEventArgs { public ToolClickEventArgs(ToolBase tool) : base(tool) { } }
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// A plain panel docked at its position; the manager puts its strips in the top one.
    public class UltraToolbarsDockArea : Panel
    {
        DockedPosition pos;
        public UltraToolbarsDockArea() { Dock = DockStyle.Top; }
        public UltraToolbarsManager ToolbarsManager { get; set; }
        public DockedPosition DockedPosition
        {
            get { return pos; }
            set { pos = value; Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right; }
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        class Inst { public ToolBase Tool, Root; public UltraToolbar Bar; public bool Menu; }
        Control host;
        public UltraToolbarsManager() { }
        public UltraToolbarsManager(IContainer container) { container.Add(this); }
        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public bool LockToolbars { get; set; }
        public bool MdiMergeable { get; set; }
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public List<OptionSet> OptionSets { get; } = new List<OptionSet>();
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public DefaultableBoolean ShowMenuShadows { get; set; }
        public bool ShowToolTips { get; set; }
        public ToolbarStyle Style { get; set; }
        public bool UseLargeImagesOnToolbar { get; set; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public KeyedList<ToolBase> Tools { get; } = new KeyedList<ToolBase>();
        public KeyedList<UltraToolbar> Toolbars { get; } = new KeyedList<UltraToolbar>();
        public event ToolClickEventHandler ToolClick;

        public void BeginInit() { }
        public void EndInit()
        {
            if (DockWithinContainer == null || host != null) return;
            host = DockWithinContainer.Controls.OfType<UltraToolbarsDockArea>()
                .FirstOrDefault(a => a.ToolbarsManager == this && a.DockedPosition == DockedPosition.Top) ?? DockWithinContainer;
            foreach (ToolBase t in Tools) t.Manager = this;
            // Docked controls stack in reverse order of addition: the bottom strip goes in first.
            var bars = Toolbars.OrderBy(t => t.IsMainMenuBar ? -1 : t.DockedRow).ThenBy(t => t.DockedColumn).Reverse();
            foreach (UltraToolbar bar in bars)
            {
                ToolStrip s = bar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                s.GripStyle = ToolStripGripStyle.Hidden;
                s.Dock = DockStyle.Top;
                s.Renderer = new Renderer { Back = bar.Settings.Appearance, Hot = bar.Settings.HotTrackAppearance };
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
            if (root is PopupMenuTool)
            {
                var mi = new ToolStripMenuItem();
                foreach (ToolBase t in ((PopupMenuTool)root).Tools) Add(mi.DropDownItems, t, bar, true);
                it = mi;
            }
            else if (menu) it = new ToolStripMenuItem();
            else if (root is LabelTool) it = new ToolStripLabel();
            else if (root is TextBoxTool) it = new TextItem();
            else if (root is ComboBoxTool)
            {
                var cb = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                var vl = ((ComboBoxTool)root).ValueList ?? ((ComboBoxTool)tool).ValueList;
                if (vl != null) foreach (var v in vl.ValueListItems) cb.Items.Add(v.DisplayText);
                if (cb.Items.Count > 0) cb.SelectedIndex = 0;
                it = cb;
            }
            else if (root is ControlContainerTool && ((ControlContainerTool)root).Control != null)
            {
                // As wide as the tool says (within its min and max), as high as the control.
                Control c = ((ControlContainerTool)root).Control;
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
            ToolDisplayStyle ds = sp.DisplayStyle != ToolDisplayStyle.Default ? sp.DisplayStyle
                : n.Bar.Settings.ToolDisplayStyle != ToolDisplayStyle.Default ? n.Bar.Settings.ToolDisplayStyle : ToolbarSettings.ToolDisplayStyle;
            bool onBar = !n.Menu && !n.Bar.IsMainMenuBar;
            bool showImg = img != null && ds != ToolDisplayStyle.TextOnlyAlways;
            bool showText = !onBar || !showImg || ds == ToolDisplayStyle.ImageAndText || ds == ToolDisplayStyle.TextOnlyAlways;
            it.Text = text;
            it.Image = showImg ? img : null;
            it.ImageScaling = onBar ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            it.DisplayStyle = showImg && showText ? ToolStripItemDisplayStyle.ImageAndText : showImg ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            it.ToolTipText = text.Replace("&", "");
            if (onBar && showImg && showText) it.TextImageRelation = TextImageRelation.ImageAboveText;
            var st = n.Root as StateButtonTool;
            if (st != null && it is ToolStripButton) ((ToolStripButton)it).Checked = st.Checked;
            if (st != null && it is ToolStripMenuItem) ((ToolStripMenuItem)it).Checked = st.Checked;
        }

        void OnClick(ToolBase tool, ToolBase root)
        {
            var st = root as StateButtonTool;
            if (st != null && !string.IsNullOrEmpty(st.OptionSetKey))
                foreach (var o in Tools.OfType<StateButtonTool>().Where(o => o.OptionSetKey == st.OptionSetKey)) o.Checked = o == st;
            else if (st != null) st.Checked = !st.Checked;
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }

        // Mono measures a hosted text box as 0 wide: it takes its set width.
        class TextItem : ToolStripTextBox
        {
            public override Size GetPreferredSize(Size c) { return new Size(Width, base.GetPreferredSize(c).Height); }
        }

        class Host : ToolStripControlHost
        {
            public Size Pref;
            public Host(Control c) : base(c) { }
            public override Size GetPreferredSize(Size c) { return Pref; }
        }

        /// Draws a strip's background and hot items in the appearances' colours.
        class Renderer : ToolStripProfessionalRenderer
        {
            public AppearanceBase Back, Hot;
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                if (e.ToolStrip is ToolStripDropDown || !AppearanceBase.Fill(e.Graphics, new Rectangle(Point.Empty, e.ToolStrip.Size), Back))
                    base.OnRenderToolStripBackground(e);
            }
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                if (!(e.Item.Selected || e.Item.Pressed || ((ToolStripButton)e.Item).Checked) || !AppearanceBase.Fill(e.Graphics, new Rectangle(Point.Empty, e.Item.Size), Hot))
                    base.OnRenderButtonBackground(e);
            }
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                if (!e.Item.IsOnDropDown && (e.Item.Selected || e.Item.Pressed) && AppearanceBase.Fill(e.Graphics, new Rectangle(Point.Empty, e.Item.Size), Hot)) return;
                base.OnRenderMenuItemBackground(e);
            }
        }
    }
}
