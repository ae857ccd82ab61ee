/*
 * Walks every cell of every table in every section and offers each cell that has an ID to the
 * builders in the fixed order AppSettings, ClientInfo, MeasurementInfo. The first builder that
 * returns true claims the cell, so when two builders know the same ID, the earlier one wins.
 */
using System.Collections;
using Aspose.Pdf;
using DALVILIN.Class.CellBuilder;

namespace DALVILIN.Class
{
    public class PDFTableBuilder
    {
        private ArrayList mCellBuilders;
        public PDFTableBuilder(Client _client, Measurement _measurement)
        {
            mCellBuilders = new ArrayList();
            mCellBuilders.Add(new AppSettings());
            mCellBuilders.Add(new ClientInfo(_client));
            mCellBuilders.Add(new MeasurementInfo(_measurement));
        }

        public void build(Pdf _pdf)
        {
            foreach (Section objSection in _pdf.Sections)
            {
                foreach (Paragraph objParagraph in objSection.Paragraphs)
                {
                    // An exact type comparison, so a paragraph of a type derived from Table is not
                    // scanned.
                    if (objParagraph.GetType() == typeof(Table))
                    {
                        foreach (Row objRow in ((Table)objParagraph).Rows)
                        {
                            foreach (Aspose.Pdf.Cell objCell in objRow.Cells)
                            {
                                // Cells without an ID are skipped, since builders match on ID
                                // alone.
                                if (objCell.ID != null)
                                {
                                    foreach (CellBuilderBase objBuilder in mCellBuilders)
                                        if (objBuilder.Build(objCell))
                                            break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
