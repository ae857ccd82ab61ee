/*
 * Appends six rows (Metal, two Fire kinds, Earth, Wood, Water) to the "EICTable" of Section1. Each
 * row holds a bracketed name, the value, a bar of Wingdings characters scaled to the value's
 * position inside its status band, the status name, and the status with its range. Padding is then
 * set on every cell of the table, template rows included.
 */
using System;
using Aspose.Pdf;

namespace DALVILIN.Class
{
    public class PDFEIC
    {
        private EIC mEIC;
        private Section mDefaultSection;
        public PDFEIC(EIC _EIC)
        {
            mEIC = _EIC;
        }

        public void build(Pdf _pdf)
        {
            mDefaultSection = _pdf.Sections["Section1"];
            fillEIC();
        }

        private void fillEIC()
        {
            Table objTable = (Table)mDefaultSection.Paragraphs["EICTable"];
            objTable.Rows.Add(newRow(objTable, "Metal", mEIC.Metal));
            objTable.Rows.Add(newRow(objTable, "Ministerial Fire", mEIC.MinisterialFire));
            objTable.Rows.Add(newRow(objTable, "Monarch Fire", mEIC.MonarchFire));
            objTable.Rows.Add(newRow(objTable, "Earth", mEIC.Earth));
            objTable.Rows.Add(newRow(objTable, "Wood", mEIC.Wood));
            objTable.Rows.Add(newRow(objTable, "Water", mEIC.Water));

            // Covers every row of the table, not only the six added above.
            foreach (Row objRow in objTable.Rows)
            {
                foreach (Aspose.Pdf.Cell objCell in objRow.Cells)
                {
                    objCell.Padding.Top = 3;
                    objCell.Padding.Bottom = 2;
                    objCell.Padding.Left = 2;
                    objCell.Padding.Right = 2;
                }
            }
        }

        /// <summary>
        /// The bar length is the value's fraction of its status band. With min 10, max 20 and value
        /// 15, percent is 0.5 and intChars is 23, so 24 characters are drawn because the loop runs
        /// through intChars inclusive.
        /// </summary>
        private void getGraphbar(Row _row, decimal _eicvalue)
        {
            TextInfo txtinfo = new TextInfo();
            txtinfo.FontName = "Wingdings";
            txtinfo.FontSize = 8;
            txtinfo.Alignment = AlignmentType.Center;
            txtinfo.Color = new Color("rgb 128 128 128");
            // Negative character spacing pulls the repeated glyphs together so they read as one
            // bar.
            txtinfo.CharSpace = -2;

            float percent;
            EICStatus curstatus = mEIC.getEICStatus(_eicvalue);
            percent = (float)((_eicvalue - mEIC.getMinValue(curstatus)) / (mEIC.getMaxValue(curstatus) - mEIC.getMinValue(curstatus)));

            String strChars = "";
            int intChars = (int)(percent * 46);
            // The count is capped at 46, so at most 47 characters are drawn.
            if (intChars > 46) intChars = 46;

            for (int i = 0; i <= intChars; i++)
                strChars += "n";

            _row.Cells.Add(strChars, txtinfo);

        }


        /// <summary>
        /// Builds the cells in order: the label is right-aligned, then the same TextInfo is
        /// switched to Center for the cells that follow.
        /// </summary>
        private Row newRow(Table _table, String _eicname, decimal _eicvalue)
        {
            Row row = new Row(_table);
            TextInfo txtinfo = new TextInfo();
            txtinfo.FontName = "Arial";
            txtinfo.FontSize = 10;
            txtinfo.Alignment = AlignmentType.Right;
            row.Cells.Add("[" + _eicname + "]  ", txtinfo);

            txtinfo.Alignment = AlignmentType.Center;
            // Two decimals with a "#" prefix, e.g. 3.456 becomes "  #3.46".
            row.Cells.Add(String.Format("  #{0:0.00}", _eicvalue), txtinfo);

            getGraphbar(row, _eicvalue);

            txtinfo.FontName = "Arial";
            
            // The status is looked up again for each of the last two cells; the second cell adds
            // the range string of that status.
            row.Cells.Add(Enum.GetName(typeof(EICStatus), mEIC.getEICStatus(_eicvalue)), txtinfo);
            row.Cells.Add(Enum.GetName(typeof(EICStatus), mEIC.getEICStatus(_eicvalue)) + "  " + mEIC.getRangeString(mEIC.getEICStatus(_eicvalue)), txtinfo);
            
            return row;
        }
    }
}
