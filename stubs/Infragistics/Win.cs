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
    /// <summary>
    /// Imitates Infragistics appearance, collection, UI-element, value-list and button types on
    /// Windows Forms. Each appearance setter raises a change event, which Link uses to copy
    /// colours, font, cursor and text alignment onto a control. Static helpers take each value from
    /// the first of several appearances that sets it.
    /// </summary>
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
        public string Name { get => name; set => Owner.Set(ref name, value); }
        public float SizeInPoints { get => size; set => Owner.Set(ref size, value); }
        public DefaultableBoolean Bold { get => bold; set => Owner.Set(ref bold, value); }
        public DefaultableBoolean Italic { get => italic; set => Owner.Set(ref italic, value); }
        public DefaultableBoolean Underline { get => underline; set => Owner.Set(ref underline, value); }
        public string BoldAsString { get => bold.ToString(); set => Bold = ToDB(value); }
        public string ItalicAsString { get => italic.ToString(); set => Italic = ToDB(value); }
        static DefaultableBoolean ToDB(string s) => Enum.TryParse(s, true, out DefaultableBoolean b) ? b : DefaultableBoolean.Default;
    }

    /// Appearance values; an empty colour, null image or Default enum means "not set".
    public abstract class AppearanceBase
    {
        Color back, back2, border, fore; GradientStyle grad; Alpha borderAlpha, foreAlpha;
        object image; HAlign imageH, textH; VAlign textV; Cursor cursor;
        internal event EventHandler Changed;
        internal void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(this, EventArgs.Empty); }
        protected AppearanceBase() { FontData = new FontData { Owner = this }; }
        public FontData FontData { get; }
        public Color BackColor { get => back; set => Set(ref back, value); }
        public Color BackColor2 { get => back2; set => Set(ref back2, value); }
        public GradientStyle BackGradientStyle { get => grad; set => Set(ref grad, value); }
        public Color BorderColor { get => border; set => Set(ref border, value); }
        public Alpha BorderAlpha { get => borderAlpha; set => Set(ref borderAlpha, value); }
        public Color ForeColor { get => fore; set => Set(ref fore, value); }
        public Alpha ForegroundAlpha { get => foreAlpha; set => Set(ref foreAlpha, value); }
        public object Image { get => image; set => Set(ref image, value); }
        public HAlign ImageHAlign { get => imageH; set => Set(ref imageH, value); }
        public HAlign TextHAlign { get => textH; set => Set(ref textH, value); }
        public VAlign TextVAlign { get => textV; set => Set(ref textV, value); }
        public Cursor Cursor { get => cursor; set => Set(ref cursor, value); }

        // Resolution helpers: the first appearance that sets a value wins.
        static T First<T>(AppearanceBase[] a, Func<AppearanceBase, T> f, Func<T, bool> set)
        {
            foreach (var x in a) if (x != null && set(f(x))) return f(x);
            return default(T);
        }
        internal static Color Back(params AppearanceBase[] a) => First(a, x => x.BackColor, c => !c.IsEmpty);
        internal static Color Fore(params AppearanceBase[] a) => First(a, x => x.ForeColor, c => !c.IsEmpty);
        internal static Image Img(params AppearanceBase[] a)
        {
            object o = First(a, x => x.Image, i => i is Image || i is Icon);
            return o is Icon ic ? ic.ToBitmap() : o as Image;
        }
        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        internal static Font MakeFont(Font f, params AppearanceBase[] a)
        {
            string name = First(a, x => x.FontData.Name, n => !string.IsNullOrEmpty(n)) ?? f.Name;
            float size = First(a, x => x.FontData.SizeInPoints, s => s > 0);
            if (size <= 0) size = f.SizeInPoints;
            FontStyle st = f.Style;
            st = Flag(st, FontStyle.Bold, First(a, x => x.FontData.Bold, b => b != 0));
            st = Flag(st, FontStyle.Italic, First(a, x => x.FontData.Italic, b => b != 0));
            st = Flag(st, FontStyle.Underline, First(a, x => x.FontData.Underline, b => b != 0));
            if (name == f.Name && size == f.SizeInPoints && st == f.Style) return f;
            string k = name + "|" + size + "|" + st;
            if (!fonts.TryGetValue(k, out Font r)) fonts[k] = r = new Font(name, size, st, GraphicsUnit.Point);
            return r;
        }
        static FontStyle Flag(FontStyle s, FontStyle f, DefaultableBoolean b) =>
            b == DefaultableBoolean.True ? s | f : b == DefaultableBoolean.False ? s & ~f : s;
        internal static ContentAlignment Align(ContentAlignment def, params AppearanceBase[] a)
        {
            HAlign h = First(a, x => x.TextHAlign, t => t != 0);
            VAlign v = First(a, x => x.TextVAlign, t => t != 0);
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
        /// Applies the cheap parts (colours, font, cursor, text alignment) to a plain control, now
        /// and on each later change.
        internal Appearance Link(Control c, ContentAlignment align)
        {
            EventHandler apply = (s, e) =>
            {
                if (!BackColor.IsEmpty) try { c.BackColor = BackColor; } catch (ArgumentException) { }
                if (!ForeColor.IsEmpty) c.ForeColor = ForeColor;
                c.Font = MakeFont(c.Font, this);
                if (Cursor != null) c.Cursor = Cursor;
                if (c is ButtonBase b) b.TextAlign = Align(align, this);
            };
            Changed += apply; apply(null, null);
            return (Appearance)this;
        }
    }

    public class Appearance : AppearanceBase { }

    /// The normal, hot-tracked, pressed and active appearances of an element.
    public class AppearanceSet
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
        public Appearance ActiveAppearance { get; set; } = new Appearance();
    }

    public interface IKeyed { string Key { get; } }

    /// A collection by index and by case-insensitive key that tells its owner of each change.
    public class KeyedList<T> : Collection<T> where T : class, IKeyed
    {
        internal Action<T, bool> Changed;
        public T this[string key] => this.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
        public int IndexOf(string key) => this[key] == null ? -1 : IndexOf(this[key]);
        public void AddRange(T[] items) { foreach (T x in items) Add(x); }
        protected override void InsertItem(int i, T x) { base.InsertItem(i, x); Changed?.Invoke(x, true); }
        protected override void RemoveItem(int i) { T x = this[i]; base.RemoveItem(i); Changed?.Invoke(x, false); }
        protected override void ClearItems() { var all = this.ToList(); base.ClearItems(); foreach (T x in all) Changed?.Invoke(x, false); }
    }

    /// An area of a control; GetContext gives the object shown there, if it is of the asked type.
    public class UIElement
    {
        protected virtual object[] Contexts => new object[0];
        /// <summary>
        /// In this stub ElementFromPoint always gives null, while in Infragistics it returns the UI
        /// element found at that point.
        /// </summary>
        public virtual UIElement ElementFromPoint(Point point) => null;
        public object GetContext(Type type) => Contexts.FirstOrDefault(c => c != null && type.IsInstanceOfType(c));
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public class ValueListItem { public object DataValue; public string DisplayText; }
    public class ValueList
    {
        public ValueList(int key = 0) { }
        /// <summary>
        /// DropDownListMinWidth is a plain field that nothing reads in this stub, while
        /// Infragistics uses it as the smallest width of the drop-down list.
        /// </summary>
        public int DropDownListMinWidth;
        public List<ValueListItem> ValueListItems { get; } = new List<ValueListItem>();
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        Appearance ap;
        /// <summary>
        /// Only colours, font, cursor and text alignment reach the button in this stub, while an
        /// Infragistics UltraButton also draws the appearance's image and gradient.
        /// </summary>
        public Appearance Appearance { get => ap ?? (Appearance = new Appearance()); set => ap = value.Link(this, ContentAlignment.MiddleCenter); }
        /// <summary>
        /// ButtonStyle is a plain field that nothing reads in this stub, so it changes nothing on
        /// screen, while in Infragistics it sets how the button is drawn.
        /// </summary>
        public UIElementButtonStyle ButtonStyle;
        public bool FlatMode { get => FlatStyle == FlatStyle.Flat; set => FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; }
    }
}
