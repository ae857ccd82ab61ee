// Stand-in for the old Aspose.Pdf generator: Pdf.Save renders the model to a PDF with MigraDocCore.
// Fonts not installed (Arial, Wingdings...) fall back to Liberation; Wingdings "n" (a filled square)
// is drawn as U+25A0.
using System;
using System.IO;
using System.Linq;
using MigraDocCore.Rendering;
using PdfSharpCore.Fonts;
using M = MigraDocCore.DocumentObjectModel;
using MT = MigraDocCore.DocumentObjectModel.Tables;

namespace Aspose.Pdf
{
    public partial class Pdf
    {
        public void Save(string file)
        {
            if (!(GlobalFontSettings.FontResolver is Fonts)) GlobalFontSettings.FontResolver = new Fonts();
            var doc = new M.Document();
            foreach (var s in Sections)
            {
                var ms = doc.AddSection();
                var ps = ms.PageSetup;
                ps.PageWidth = M.Unit.FromPoint(PageSetup.PageWidth);
                ps.PageHeight = M.Unit.FromPoint(PageSetup.PageHeight);
                ps.TopMargin = ps.BottomMargin = ps.LeftMargin = ps.RightMargin = M.Unit.FromPoint(s.Margin);
                foreach (var p in s.Paragraphs)
                {
                    if (p is Table t) AddTable(ms.AddTable(), t, PageSetup.PageWidth - 2 * s.Margin);
                    else Fill(ms.AddParagraph(), (Text)p, null, true, true);
                }
            }
            var r = new PdfDocumentRenderer(true) { Document = doc };
            r.RenderDocument();
            r.PdfDocument.Save(file);
        }

        static void AddTable(MT.Table mt, Table t, double width)
        {
            mt.LeftPadding = mt.RightPadding = mt.TopPadding = mt.BottomPadding = 0;
            if (t.Border > 0) mt.Borders.Width = t.Border;
            var w = (t.ColumnWidths ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => M.Unit.Parse(x).Point).ToList();
            int n = Math.Max(w.Count, t.Rows.Select(r => r.Cells.Sum(c => c.ColumnsSpan)).DefaultIfEmpty(1).Max());
            double rest = n > w.Count ? Math.Max(20, (width - w.Sum()) / (n - w.Count)) : 0;
            for (int i = 0; i < n; i++) mt.AddColumn(M.Unit.FromPoint(i < w.Count ? w[i] : rest));
            foreach (var row in t.Rows)
            {
                var mr = mt.AddRow();
                int col = 0;
                foreach (var cell in row.Cells)
                {
                    if (col >= n) break;
                    var mc = mr.Cells[col];
                    int span = Math.Min(Math.Max(cell.ColumnsSpan, 1), n - col);
                    if (span > 1) mc.MergeRight = span - 1;
                    if (cell.BackgroundColor != null) mc.Shading.Color = Rgb(cell.BackgroundColor);
                    var texts = cell.Paragraphs.OfType<Text>().ToList();
                    for (int k = 0; k < texts.Count; k++)
                        Fill(mc.AddParagraph(), texts[k], cell.Padding, k == 0, k == texts.Count - 1);
                    col += span;
                }
            }
        }

        static void Fill(M.Paragraph mp, Text t, MarginInfo pad, bool first, bool last)
        {
            var f = mp.Format;
            f.Alignment = (M.ParagraphAlignment)(int)t.TextInfo.Alignment;
            f.Font.Name = t.TextInfo.FontName;
            f.Font.Size = t.TextInfo.FontSize;
            if (pad != null)
            {
                f.LeftIndent = pad.Left;
                f.RightIndent = pad.Right;
                if (first) f.SpaceBefore = pad.Top;
                if (last) f.SpaceAfter = pad.Bottom;
            }
            foreach (var seg in t.Segments)
            {
                var i = seg.TextInfo ?? t.TextInfo;
                string s = (seg.Content ?? "").Replace("\r", "").Replace("  ", " \u00A0"), font = i.FontName;
                if (string.Equals(font, "Wingdings", StringComparison.OrdinalIgnoreCase)) { s = s.Replace('n', '\u25A0'); font = "Arial"; }
                var lines = s.Split('\n');
                for (int j = 0; j < lines.Length; j++)
                {
                    if (j > 0) mp.AddLineBreak();
                    var parts = lines[j].Split('\t');
                    for (int k = 0; k < parts.Length; k++)
                    {
                        if (k > 0) mp.AddTab();
                        if (parts[k].Length == 0) continue;
                        var ft = mp.AddFormattedText(parts[k]);
                        ft.Font.Name = font;
                        ft.Font.Size = i.FontSize;
                        ft.Font.Bold = i.IsBold;
                        ft.Font.Color = Rgb(i.Color);
                    }
                }
            }
        }

        static M.Color Rgb(Color c) => new M.Color(c.R, c.G, c.B);
    }

    class Fonts : IFontResolver
    {
        public string DefaultFontName => "Arial";

        public FontResolverInfo ResolveTypeface(string family, bool bold, bool italic)
        {
            string f = family.ToLowerInvariant();
            string kind = f.Contains("courier") || f.Contains("mono") ? "Mono"
                : f.Contains("times") || f.Contains("serif") && !f.Contains("sans") ? "Serif" : "Sans";
            return new FontResolverInfo("Liberation" + kind + "-" + (bold ? (italic ? "BoldItalic" : "Bold") : italic ? "Italic" : "Regular"));
        }

        public byte[] GetFont(string face) => File.ReadAllBytes("/usr/share/fonts/truetype/liberation/" + face + ".ttf");
    }
}
