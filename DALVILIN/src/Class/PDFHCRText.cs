/*
 * Adds one row per item of a RyordorakuAnalysis built from the HCR to "TableRyordorakuAnalysis" in
 * Section2, holding the item's name and its status description.
 */
using Aspose.Pdf;

namespace DALVILIN.Class
{
    public class PDFHCRText
    {
        private HCR mHCR;
        
        public PDFHCRText(HCR _hcr)
        {
            mHCR = _hcr;
        }

        public void build(Pdf _pdf)
        {
            Table objTable2 = (Table)_pdf.Sections["Section2"].Paragraphs["TableRyordorakuAnalysis"];
            RyordorakuAnalysis objRyor = new RyordorakuAnalysis(mHCR);

            foreach (RyordorakuItem item in objRyor.Items)
            {
                createNewRow(item, objTable2);
            }
            objRyor = null;
        }

        /// <summary>
        /// Only the description cell gets Arial 10; the name cell uses the table's default text
        /// format. Padding of 2 is set after the row is added.
        /// </summary>
        public void createNewRow(RyordorakuItem _item, Table _tab)
        {
            Row row = new Row(_tab);
            TextInfo txtinfo = new TextInfo();
            txtinfo.FontSize = 10;
            txtinfo.FontName = "Arial";
            row.Cells.Add(_item.Name);
            row.Cells.Add(_item.StatusDescription,txtinfo);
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
