// STAND-IN for Infragistics.Win (appearances, enums, UI elements, value lists) and
// Infragistics.Win.Misc (UltraButton): only what the program calls, on standard Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientStyle { Default, None, Vertical, Horizontal, VerticalBump, HorizontalBump }
    public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, InsetSoft, RaisedSoft, Dotted }
    public enum UIElementButtonStyle { Default, FlatBorderless, VisualStudio2005Button, WindowsVistaButton }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum TextPlacement { Default, AboveRows }
    public enum Alpha { Default, Opaque, Transparent }

    public class FontData
    {
        internal AppearanceBase Owner;
        string name; float size; DefaultableBoolean bold, italic, underline;
        public string Name { get { return name; } set { name = value; Owner.Touch(); } }
        public float SizeInPoints { get { return size; } set { size = value; Owner.Touch(); } }
        public DefaultableBoolean Bold { get { return bold; } set { bold = value; Owner.Touch(); } }
        public DefaultableBoolean Italic { get { return italic; } set { italic = value; Owner.Touch(); } }
        public DefaultableBoolean Underline { get { return underline; } set { underline = value; Owner.Touch(); } }
        public string BoldAsString { get { return bold.ToString(); } set { Bold = ToDB(value); } }
        public string ItalicAsString { get { return italic.ToString(); } set { Italic = ToDB(value); } }
        static DefaultableBoolean ToDB(string s)
        {
            return string.Equals(s, "True", StringComparison.OrdinalIgnoreCase) ? DefaultableBoolean.True
                : string.Equals(s, "False", StringComparison.OrdinalIgnoreCase) ? DefaultableBoolean.False : DefaultableBoolean.Default;
        }
    }

    /// Appearance values; an empty colour, null image or Default enum means "not set".
    public abstract class AppearanceBase
    {
        Color back, back2, border, fore; GradientStyle grad; Alpha borderAlpha, foreAlpha;
        object image; HAlign imageH, textH; VAlign textV; Cursor cursor;
        internal event EventHandler Changed;
        internal void Touch() { if (Changed != null) Changed(this, EventArgs.Empty); }
        protected AppearanceBase() { FontData = new FontData { Owner = this }; }
        public FontData FontData { get; }
        public Color BackColor { get { return back; } set { back = value; Touch(); } }
        public Color BackColor2 { get { return back2; } set { back2 = value; Touch(); } }
        public GradientStyle BackGradientStyle { get { return grad; } set { grad = value; Touch(); } }
        public Color BorderColor { get { return border; } set { border = value; Touch(); } }
        public Alpha BorderAlpha { get { return borderAlpha; } set { borderAlpha = value; Touch(); } }
        public Color ForeColor { get { return fore; } set { fore = value; Touch(); } }
        public Alpha ForegroundAlpha { get { return foreAlpha; } set { foreAlpha = value; Touch(); } }
        public object Image { get { return image; } set { image = value; Touch(); } }
        public HAlign ImageHAlign { get { return imageH; } set { imageH = value; Touch(); } }
        public HAlign TextHAlign { get { return textH; } set { textH = value; Touch(); } }
        public VAlign TextVAlign { get { return textV; } set { textV = value; Touch(); } }
        public Cursor Cursor { get { return cursor; } set { cursor = value; Touch(); } }

        // Resolution helpers: the first appearance that sets a value wins.
        static T First<T>(IEnumerable<AppearanceBase> a, Func<AppearanceBase, T> f, Func<T, bool> set)
        {
            foreach (var x in a) if (x != null && set(f(x))) return f(x);
            return default(T);
        }
        internal static Color Back(params AppearanceBase[] a) { return First(a, x => x.BackColor, c => !c.IsEmpty); }
        internal static Color Fore(params AppearanceBase[] a) { return First(a, x => x.ForeColor, c => !c.IsEmpty); }
        internal static HAlign HAlignOf(params AppearanceBase[] a) { return First(a, x => x.TextHAlign, h => h != HAlign.Default); }
        internal static Image Img(params AppearanceBase[] a)
        {
            object o = First(a, x => x.Image, i => i is Image || i is Icon);
            return o is Icon ? ((Icon)o).ToBitmap() : o as Image;
        }
        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        internal static Font MakeFont(Font f, params AppearanceBase[] a)
        {
            string name = First(a, x => x.FontData.Name, n => !string.IsNullOrEmpty(n)) ?? f.Name;
            float size = First(a, x => x.FontData.SizeInPoints, s => s > 0);
            if (size <= 0) size = f.SizeInPoints;
            FontStyle st = f.Style;
            st = Flag(st, FontStyle.Bold, First(a, x => x.FontData.Bold, b => b != DefaultableBoolean.Default));
            st = Flag(st, FontStyle.Italic, First(a, x => x.FontData.Italic, b => b != DefaultableBoolean.Default));
            st = Flag(st, FontStyle.Underline, First(a, x => x.FontData.Underline, b => b != DefaultableBoolean.Default));
            if (name == f.Name && size == f.SizeInPoints && st == f.Style) return f;
            string k = name + "|" + size + "|" + st;
            Font r;
            if (!fonts.TryGetValue(k, out r)) fonts[k] = r = new Font(name, size, st, GraphicsUnit.Point);
            return r;
        }
        static FontStyle Flag(FontStyle s, FontStyle f, DefaultableBoolean b)
        {
            return b == DefaultableBoolean.True ? s | f : b == DefaultableBoolean.False ? s & ~f : s;
        }
        internal static ContentAlignment Align(ContentAlignment def, params AppearanceBase[] a)
        {
            HAlign h = HAlignOf(a);
            VAlign v = First(a, x => x.TextVAlign, t => t != VAlign.Default);
            int b = (int)Math.Round(Math.Log((int)def, 2));
            int col = h == HAlign.Default ? b % 4 : (int)h - 1, row = v == VAlign.Default ? b / 4 : (int)v - 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        /// Fills r with BackColor, or the gradient to BackColor2; false when no colour is set.
        internal static bool Fill(Graphics g, Rectangle r, params AppearanceBase[] a)
        {
            var x = a.FirstOrDefault(y => y != null && !y.BackColor.IsEmpty);
            if (x == null || r.Width <= 0 || r.Height <= 0) return false;
            if (x.BackColor2.IsEmpty || x.BackGradientStyle == GradientStyle.None || x.BackGradientStyle == GradientStyle.Default)
                using (var b = new SolidBrush(x.BackColor)) g.FillRectangle(b, r);
            else
            {
                bool h = x.BackGradientStyle == GradientStyle.Horizontal || x.BackGradientStyle == GradientStyle.HorizontalBump;
                using (var b = new LinearGradientBrush(r, x.BackColor, x.BackColor2, h ? 0f : 90f)) g.FillRectangle(b, r);
            }
            return true;
        }
        /// The cheap parts on a plain control: colours, font, cursor.
        internal void ApplyTo(Control c)
        {
            if (!BackColor.IsEmpty) try { c.BackColor = BackColor; } catch (ArgumentException) { }
            if (!ForeColor.IsEmpty) c.ForeColor = ForeColor;
            c.Font = MakeFont(c.Font, this);
            if (Cursor != null) c.Cursor = Cursor;
        }
    }

    public class Appearance : AppearanceBase { }

    /// The normal, hot-tracked, pressed and active appearances of an element.
    public class AppearanceSet
    {
        Appearance a, hot, pressed, active;
        public Appearance Appearance { get { return a ?? (a = new Appearance()); } set { a = value; } }
        public Appearance HotTrackAppearance { get { return hot ?? (hot = new Appearance()); } set { hot = value; } }
        public Appearance PressedAppearance { get { return pressed ?? (pressed = new Appearance()); } set { pressed = value; } }
        public Appearance ActiveAppearance { get { return active ?? (active = new Appearance()); } set { active = value; } }
    }

    public interface IKeyed { string Key { get; } }

    /// A collection by index and by case-insensitive key that tells its owner of each change.
    public class KeyedList<T> : Collection<T> where T : class, IKeyed
    {
        internal Action<T, bool> Changed;
        public T this[string key] { get { return this.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public int IndexOf(string key) { T x = this[key]; return x == null ? -1 : IndexOf(x); }
        public void AddRange(T[] items) { foreach (T x in items) Add(x); }
        protected override void InsertItem(int i, T x) { base.InsertItem(i, x); if (Changed != null) Changed(x, true); }
        protected override void RemoveItem(int i) { T x = this[i]; base.RemoveItem(i); if (Changed != null) Changed(x, false); }
        protected override void ClearItems() { var all = this.ToList(); base.ClearItems(); if (Changed != null) foreach (T x in all) Changed(x, false); }
        protected override void SetItem(int i, T x) { RemoveItem(i); InsertItem(i, x); }
    }

    /// An area of a control; GetContext gives the object shown there, if it is of the asked type.
    public class UIElement
    {
        protected virtual object[] Contexts { get { return new object[0]; } }
        public virtual UIElement ElementFromPoint(Point point) { return null; }
        public object GetContext(Type type) { return Contexts.FirstOrDefault(c => c != null && type.IsInstanceOfType(c)); }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
    }
    public class ValueList
    {
        public ValueList() { }
        public ValueList(int key) { }
        public int DropDownListMinWidth { get; set; }
        public List<ValueListItem> ValueListItems { get; } = new List<ValueListItem>();
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        Appearance ap;
        public Appearance Appearance
        {
            get { return ap ?? (Appearance = new Appearance()); }
            set { ap = value; value.Changed += (s, e) => Sync(); Sync(); }
        }
        void Sync() { ap.ApplyTo(this); TextAlign = AppearanceBase.Align(ContentAlignment.MiddleCenter, ap); }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool FlatMode { get { return FlatStyle == FlatStyle.Flat; } set { FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; } }
    }
}
