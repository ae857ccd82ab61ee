// Stand-in for the old Aspose.Pdf generator's document model: the members DALVILIN's report code
// calls. BindXML reads the report template (emasrpt.xml) into the model; Save renders it (Render.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Aspose.Pdf
{
    public enum AlignmentType { Left, Center, Right, Justify }
    public static class PageSize { public const float LetterWidth = 612, LetterHeight = 792; }
    public class PageSetup { public float PageWidth = PageSize.LetterWidth, PageHeight = PageSize.LetterHeight; }
    public interface IHasID { string ID { get; } }
    public class IdList<T> : List<T> where T : IHasID { public T this[string id] => Find(x => x.ID == id); }

    public class Color
    {
        public byte R, G, B;
        public Color(string rgb)
        {
            var p = rgb.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            R = byte.Parse(p[1]); G = byte.Parse(p[2]); B = byte.Parse(p[3]);
        }
    }

    public class MarginInfo
    {
        public float Top, Bottom, Left, Right;
        public MarginInfo Clone() => (MarginInfo)MemberwiseClone();
    }

    public class TextInfo
    {
        public string FontName = "Arial";
        public float FontSize = 10, CharSpace;
        public AlignmentType Alignment;
        public Color Color = new Color("rgb 0 0 0");
        public bool IsBold;
        public TextInfo Clone() => (TextInfo)MemberwiseClone();
    }

    public class Segment
    {
        public string Content;
        public TextInfo TextInfo;
        public Segment(string content, TextInfo info) { Content = content; TextInfo = info; }
    }

    public class Paragraph : IHasID { public string ID { get; set; } }
    public class Paragraphs : IdList<Paragraph> { }

    public class Text : Paragraph
    {
        public List<Segment> Segments = new List<Segment>();
        public TextInfo TextInfo;
        public Text(string content) : this(content, new TextInfo()) { }
        public Text(string content, TextInfo info) { TextInfo = info.Clone(); Segments.Add(new Segment(content, TextInfo)); }
        internal Text(TextInfo info) { TextInfo = info; }
    }

    public class Table : Paragraph
    {
        public IdList<Row> Rows = new IdList<Row>();
        public string ColumnWidths;
        public float Border;
        public TextInfo DefaultCellTextInfo = new TextInfo();
        public MarginInfo DefaultCellPadding = new MarginInfo();
    }

    public class Row : IHasID
    {
        public string ID { get; set; }
        public Table Table;
        public Cells Cells;
        public Row(Table table) { Table = table; Cells = new Cells(this); }
    }

    public class Cells : IdList<Cell>
    {
        readonly Row row;
        internal Cells(Row r) { row = r; }
        public Cell Add(string text) => Add(text, row.Table.DefaultCellTextInfo);
        public Cell Add(string text, TextInfo info)
        {
            var c = new Cell(row);
            c.Paragraphs.Add(new Text(text, info));
            Add(c);
            return c;
        }
    }

    public class Cell : IHasID
    {
        public string ID { get; set; }
        public Paragraphs Paragraphs = new Paragraphs();
        public MarginInfo Padding;
        public int ColumnsSpan = 1;
        public Color BackgroundColor;
        public Cell(Row row) { Padding = row.Table.DefaultCellPadding.Clone(); }
    }

    public class Section : IHasID
    {
        public string ID { get; set; }
        public float Margin = 36;
        public Paragraphs Paragraphs = new Paragraphs();
    }

    public partial class Pdf
    {
        public PageSetup PageSetup = new PageSetup();
        public IdList<Section> Sections = new IdList<Section>();

        /// <summary>
        /// The license file is ignored in this stub; Aspose.Pdf's method applies the license it
        /// names.
        /// </summary>
        public void SetLicenseCOM(string file) { }

        // Template: <Pdf> of <Section ID Margin>, each holding <Table> and <Text> paragraphs.
        // <Table ID ColumnWidths Border Padding> of <Row ID> of <Cell ID Span Background> of <Text>;
        // <Text ID> of <Segment>content</Segment>. Any element may carry TextInfo attributes
        // (FontName FontSize Alignment Color CharSpace IsBold), inherited by what it holds.
        public void BindXML(string xmlFile, string xslFile)
        {
            // xslFile is never read in this stub. Aspose.Pdf's BindXML first applies it as an XSL
            // transform to the XML, so here the template is read untransformed.
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            var info = Info(doc.DocumentElement, new TextInfo());
            foreach (XmlElement s in doc.DocumentElement.SelectNodes("Section"))
            {
                var sec = new Section { ID = A(s, "ID"), Margin = F(s, "Margin", 36) };
                var si = Info(s, info);
                foreach (XmlElement p in s.ChildNodes.OfType<XmlElement>())
                    sec.Paragraphs.Add(p.Name == "Table" ? ReadTable(p, si) : (Paragraph)ReadText(p, si));
                Sections.Add(sec);
            }
        }

        static Table ReadTable(XmlElement e, TextInfo parent)
        {
            float pad = F(e, "Padding", 0);
            var t = new Table
            {
                ID = A(e, "ID"), ColumnWidths = A(e, "ColumnWidths"), Border = F(e, "Border", 0),
                DefaultCellTextInfo = Info(e, parent),
                DefaultCellPadding = new MarginInfo { Top = pad, Bottom = pad, Left = pad, Right = pad }
            };
            foreach (XmlElement r in e.SelectNodes("Row"))
            {
                var row = new Row(t) { ID = A(r, "ID") };
                var ri = Info(r, t.DefaultCellTextInfo);
                foreach (XmlElement c in r.SelectNodes("Cell"))
                {
                    var cell = new Cell(row) { ID = A(c, "ID"), ColumnsSpan = (int)F(c, "Span", 1) };
                    if (c.HasAttribute("Background")) cell.BackgroundColor = new Color(c.GetAttribute("Background"));
                    var ci = Info(c, ri);
                    foreach (XmlElement x in c.SelectNodes("Text")) cell.Paragraphs.Add(ReadText(x, ci));
                    row.Cells.Add(cell);
                }
                t.Rows.Add(row);
            }
            return t;
        }

        static Text ReadText(XmlElement e, TextInfo parent)
        {
            var t = new Text(Info(e, parent)) { ID = A(e, "ID") };
            foreach (XmlElement s in e.SelectNodes("Segment")) t.Segments.Add(new Segment(s.InnerText, Info(s, t.TextInfo)));
            return t;
        }

        static TextInfo Info(XmlElement e, TextInfo parent)
        {
            var i = parent.Clone();
            if (e.HasAttribute("FontName")) i.FontName = e.GetAttribute("FontName");
            i.FontSize = F(e, "FontSize", i.FontSize);
            i.CharSpace = F(e, "CharSpace", i.CharSpace);
            if (e.HasAttribute("Alignment")) i.Alignment = (AlignmentType)Enum.Parse(typeof(AlignmentType), e.GetAttribute("Alignment"));
            if (e.HasAttribute("Color")) i.Color = new Color(e.GetAttribute("Color"));
            if (e.HasAttribute("IsBold")) i.IsBold = bool.Parse(e.GetAttribute("IsBold"));
            return i;
        }

        static string A(XmlElement e, string name) => e.HasAttribute(name) ? e.GetAttribute(name) : null;
        static float F(XmlElement e, string name, float def) =>
            e.HasAttribute(name) ? float.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : def;
    }
}
