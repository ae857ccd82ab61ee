/*
 * Fills the template table "RyodorakuAnalysis" in Section1. For each row, it picks one HCR item by
 * the row's ID and writes "comment = value", the range text and the status into cells 1 to 3, then
 * pads those cells. Cell 0 keeps whatever the template holds.
 */
using System;
using Aspose.Pdf;

namespace DALVILIN.Class
{
    public class PDFHCR
    {
        private HCR mHCR;
        private Section mDefaultSection;
        public PDFHCR(HCR _hcr)
        {
            mHCR = _hcr;
        }

        public void build(Pdf _pdf)
        {
            mDefaultSection = _pdf.Sections["Section1"];
            fillHCR();
        }

        private void fillHCR()
        {
            Table objTable = (Table)mDefaultSection.Paragraphs["RyodorakuAnalysis"];
            foreach (Row row in objTable.Rows)
            {
                filleachHCR(row);
            }
        }

        /// <summary>
        /// Every row of the table must carry one of these five IDs exactly, because objHCRitem is
        /// used below without a null check.
        /// </summary>
        private void filleachHCR(Row _row)
        {
            HCRBase objHCRitem = null;
            if (_row.ID == "Body Energy")
                objHCRitem = mHCR.objBodyEnergy;
            else if (_row.ID == "Metabolism Function")
                objHCRitem = mHCR.objMetabolismFunction;
            else if (_row.ID == "Musculoskeletal System")
                objHCRitem = mHCR.objMusculoskeletal;
            else if (_row.ID == "Ratio Mental State")
                objHCRitem = mHCR.objMentalStateRatio;
            else if (_row.ID == "Balance of Autonomic Nerve")
                objHCRitem = mHCR.objBalanceofAutonomicNerve;

            Cell objCell;
            Text objText;

            TextInfo txtinfo = new TextInfo();
            txtinfo.FontName = "Arial";
            txtinfo.FontSize = 9;
            txtinfo.Alignment = AlignmentType.Right;

             // Template rows need at least four cells, since cells 1 to 3 are indexed directly.
             objCell = _row.Cells[1];
             // The value is shown with three decimals, e.g. 1.5 becomes "1.500".
             objText = new Text(objHCRitem.CommentString + " = " + 
                 String.Format("{0:0.000}",objHCRitem.Value), txtinfo);
             objCell.Paragraphs.Add(objText);

             objCell = _row.Cells[2];
             // The shared TextInfo switches to Center here, so the range and status cells are
             // centered while the value cell stays right-aligned.
             txtinfo.Alignment = AlignmentType.Center;
             objText = new Text(objHCRitem.rpt_Range_string(), txtinfo);
             objCell.Paragraphs.Add(objText);
             
             objCell = _row.Cells[3];
             objText = new Text(objHCRitem.getStatusString(), txtinfo);
             objCell.Paragraphs.Add(objText);

             for (int i = 1; i <= 3; i++)
             {
                 objCell = _row.Cells[i];
                 objCell.Padding.Top = 3;
                 objCell.Padding.Bottom = 2;
                 objCell.Padding.Left = 2;
                 // Cell 1 gets 10 units of right padding so its right-aligned text stays clear of
                 // the range column.
                 if (i == 1) objCell.Padding.Right = 10;
                 else objCell.Padding.Right = 2;
             }            
        }
    }
}
