/*
 * Writes library texts into two Section2 tables, keeping the same entry order in both.
 * "TablePossibleillness" gets the entry name with Analysis and Possibleillness joined directly,
 * with no separator. "TableSuggestions" gets the entry name with its Suggestion.
 */
using System;
using System.Collections;
using Aspose.Pdf;

namespace DALVILIN.Class
{
    public class PDFPossibleillness
    {
        private ArrayList mLibraryTexts;
        public PDFPossibleillness(ArrayList _librarytexts)
        {
            mLibraryTexts = _librarytexts;
        }
        public void build(Pdf _pdf)
        {
            Table objtable = (Table)_pdf.Sections["Section2"].Paragraphs["TablePossibleillness"];
            foreach (LibraryText libtext in mLibraryTexts)
            {
                createRow(objtable, libtext.EntryName, libtext.Analysis + libtext.Possibleillness);
            }

            objtable = (Table)_pdf.Sections["Section2"].Paragraphs["TableSuggestions"];
            foreach (LibraryText libtext in mLibraryTexts)
            {
                createRow(objtable, libtext.EntryName, libtext.Suggestion);
            }
        }

        /// <summary>
        /// The first cell uses the table's default text format and only the second gets Arial 10;
        /// every cell is padded by 2 after the row is added.
        /// </summary>
        private void createRow(Table _tab, String _text1,String _text2)
        {
            Row row = new Row(_tab);
            row.Cells.Add(_text1);
            TextInfo txtinfo = new TextInfo();
            txtinfo.FontSize = 10;
            txtinfo.FontName = "Arial";
            row.Cells.Add(_text2,txtinfo);
            _tab.Rows.Add(row);

            foreach (Aspose.Pdf.Cell objCell in row.Cells)
            {
                objCell.Padding.Left = 2;
                objCell.Padding.Right = 2;
                objCell.Padding.Top = 2;
                objCell.Padding.Bottom = 2;
            }
                
        }
    }
}
