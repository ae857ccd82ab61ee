/*
 * Produces the report PDF. It creates a Letter-size document bound to the emasrpt.xml template in
 * the program folder. build then hands that document to each section builder in turn, which fill
 * named tables from the template. save writes the result to the default report path, so build must
 * run first.
 */
using System.Collections;
using Aspose.Pdf;
using DALVILIN.Class.CellBuilder;

namespace DALVILIN.Class
{
    public class EMASPDF
    {
        private Pdf mPDF;

        public EMASPDF()
        {
            mPDF = new Pdf();
            mPDF.PageSetup.PageHeight = PageSize.LetterHeight;
            mPDF.PageSetup.PageWidth = PageSize.LetterWidth;
            mPDF.SetLicenseCOM(DALVILINApp.DALVILINPath + "Aspose.Pdf.lic");
            // The bound template supplies the sections and the named tables and cells that every
            // builder looks up.
            mPDF.BindXML(DALVILINApp.DALVILINPath + "emasrpt.xml", null);
        }

        public void build(Client _client, Measurement _measurement, Analyst _analyst, ArrayList _SearchResult)
        {
            // Runs first, while the template tables still hold only their own rows, so the ID scan
            // sees just template cells.
            PDFTableBuilder builder = new PDFTableBuilder(_client, _measurement);
            builder.build(mPDF);
            builder = null;
            PDFMeasurementResult measureresult = new PDFMeasurementResult(_measurement);
            measureresult.build(mPDF);
            measureresult = null;
            PDFHCR hcr = new PDFHCR(_analyst.objHCR);
            hcr.build(mPDF);
            hcr = null;
            PDFEIC eic = new PDFEIC(_analyst.objEIC);
            eic.build(mPDF);
            eic = null;
            PDFHCRText hcrtext = new PDFHCRText(_analyst.objHCR);
            hcrtext.build(mPDF);
            hcrtext = null;

            buildLibraryTexts(_SearchResult);
        }

        /// <summary>
        /// Creates one LibraryText per search result from its LibraryID; every element of
        /// _SearchResult must be a LibraryItem or the foreach cast throws.
        /// </summary>
        private void buildLibraryTexts(ArrayList _SearchResult)
        {
            ArrayList libtexts = new ArrayList();
            LibraryText objLibraryText;
            foreach (LibraryItem item in _SearchResult)
            {
                objLibraryText = new LibraryText(item.LibraryID);
                libtexts.Add(objLibraryText);
            }
            PDFPossibleillness poss = new PDFPossibleillness(libtexts);
            poss.build(mPDF);
        }

        public void save()
        {
            // Always saves to DALVILINPath + "Dalvilin.pdf", the same file for every report.
            mPDF.Save(DALVILINApp.getDefaultReportFileName());
        }
    }
}
