/*
 * Fills the "MeasureResult" table in Section1. It sets thirteen column widths and puts the names
 * of the first twelve measure points into row 1. Rows 2 and 3 each get twelve measurement values.
 * The template must already hold rows 0 to 3, and new cells are appended after the cells each row
 * already has.
 */
using Aspose.Pdf;

namespace DALVILIN.Class
{
    public class PDFMeasurementResult
    {
        private Measurement mMeasurement;
        private Section mDefaultSection;
        public PDFMeasurementResult(Measurement _measurement)
        {
            mMeasurement = _measurement;
        }

        public void build(Pdf _pdf)
        {
            mDefaultSection = _pdf.Sections["Section1"];
            fillMeasureResults();
        }

        private void fillMeasureResults()
        {
            fillMeasureResultsTitle();
            Table objTable = (Table)mDefaultSection.Paragraphs["MeasureResult"];

            int r, c, fetchfrom;
            Cell objCell;
            Text objText;

            TextInfo txtinfo = new TextInfo();
            txtinfo.FontName = "Arial";
            txtinfo.FontSize = 7.0f;
            txtinfo.Alignment = AlignmentType.Left;

            // Row 2 reads indices 0, 2, ..., 22 and row 3 reads 1, 3, ..., 23, so column c shows
            // values 2(c-1) and 2(c-1)+1 from the measurement.
            for (r = 2; r <= 3; r++)
            {
                if (r == 2)
                    fetchfrom = 0;
                else fetchfrom = 1;
                for (c = 1; c <= 12; c++)
                {
                    objCell = new Cell(objTable.Rows[r]);
                    objText = new Text(mMeasurement.getValue(fetchfrom).ToString(),txtinfo);
                    objCell.Padding.Top = 3;
                    objCell.Paragraphs.Add(objText);
                    objTable.Rows[r].Cells.Add(objCell);
                    fetchfrom += 2;
                }
            }
        }

        private void fillMeasureResultsTitle()
        {
            // One 0.76cm first column plus twelve 1.52cm columns, 19cm in all, written as a
            // space-separated width list.
            string cw = "0.76cm ";

            for (int i = 0; i < 12;i++)
                cw += "1.52cm ";

            Table objTable = (Table)mDefaultSection.Paragraphs["MeasureResult"];
            objTable.ColumnWidths = cw;

            Row row = objTable.Rows[1];
            Cell objcell;
            Text objText;
            TextInfo txtinfo = new TextInfo();
            txtinfo.FontName = "Arial";
            txtinfo.FontSize = 7.0f;
            txtinfo.Alignment = AlignmentType.Left;

            for (int i = 0; i < 12; i++)
            {
                objcell = new Cell(row);
                // Needs at least twelve measure points; their order sets which name heads each
                // value column.
                objText = new Text(DALVILINApp.MeasurePoints.Items[i].pointname, txtinfo);
                objcell.Padding.Top = 3;
                objcell.Paragraphs.Add(objText);
                row.Cells.Add(objcell);
            }
        }
    }
}
