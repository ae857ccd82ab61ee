/*
 * Builds the report with EMASPDF for a client and a uniform measurement. It then reads the
 * Aspose.Pdf model back through the private mPDF field and checks texts in Section1 and Section2,
 * plus the %PDF header of the saved file. Texts flattens each section's table cells into one line
 * per cell paragraph, so asserts can match runs of neighbouring cells joined by "\n". Other tests
 * check that cell builders fill only cells whose ID they know, and the bar lengths built by
 * PDFEIC's private newRow.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Aspose.Pdf;
using DALVILIN.Class;
using Xunit;

namespace DALVILIN.Tests
{
    /// <summary>The report: EMASPDF's model after build, and the PDF it saves.</summary>
    public class PrintTests
    {
        /// <summary>
        /// The reset puts settings back to their defaults, such as "Your Clinic" and "1 Main
        /// Street", which later asserts rely on.
        /// </summary>
        public PrintTests() { TestDatabase.Reset(); }

        /// <summary>The texts of every table cell of a section, one a line.</summary>
        public static string Texts(Pdf pdf, string section)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Paragraph p in pdf.Sections[section].Paragraphs)
            {
                Table table = p as Table;
                // Only Table paragraphs are read; any other paragraph in the section is skipped.
                if (table == null) continue;
                foreach (Row row in table.Rows)
                    foreach (Cell cell in row.Cells)
                        foreach (Paragraph text in cell.Paragraphs)
                            sb.Append(((Text)text).Segments[0].Content).Append('\n');
            }
            return sb.ToString();
        }

        [Fact]
        public void PrintBuildsAndSavesTheReport()
        {
            // Only the clinic name is changed, so the header's address and phone lines still come
            // from the default settings.
            DALVILINApp.getAppSettingDB().saveSetting("ClinicName", "North Clinic");
            Client client = ClientDB.Load(DataTests.AddClient("Ann", "Lee", "1/2/1960"));
            Measurement m = AnalysisTests.Uniform(50, 70);
            m.RecordingTime = new DateTime(2026, 2, 5, 10, 30, 0);
            m.Notes = "Second visit";
            Analyst analyst = new Analyst(m);
            EMASPDF report = new EMASPDF();
            // build fills the model from the client, the measurement, the analyst and its library
            // matches. save then writes the file that is read back at the end.
            report.build(client, m, analyst, analyst.searchLibrary());
            report.save();
            Pdf pdf = Gui.Field<Pdf>(report, "mPDF");
            string page1 = Texts(pdf, "Section1"), page2 = Texts(pdf, "Section2");
            // The "\n" joins come from Texts: each line here is a separate cell paragraph in
            // document order.
            Assert.Contains("North Clinic\nAddress:1 Main Street\nPhone:000-000-0000", page1);
            Assert.Contains("Name: Ann  Lee", page1);
            Assert.Contains("D.O.B.: 1/2/1960", page1);
            Assert.Contains("Second visit", page1);
            Assert.Contains("Lung\nPericardium", page1);
            Assert.Contains("Average of Body Energy = 54.167", page1);
            Assert.Contains("[Metal]  \n  #20.00", page1);
            Assert.Contains("The lung meridian carries too much energy.", page2);
            Assert.Contains("Avoid cold and dry air", page2);
            byte[] head = new byte[4];
            // The first four bytes of a PDF file are the ASCII characters "%PDF".
            using (FileStream f = File.OpenRead(DALVILINApp.getDefaultReportFileName())) f.Read(head, 0, 4);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(head));
        }

        [Fact]
        public void CellBuildersFillTheirCellsAndLeaveOthers()
        {
            Table table = new Table();
            Row row = new Row(table);
            // This cell's ID matches neither builder, so both must return false and leave its
            // "keep" text untouched.
            Cell unknown = row.Cells.Add("keep");
            unknown.ID = "CellUnknown";
            Assert.False(new DALVILIN.Class.CellBuilder.ClientInfo(new Client()).Build(unknown));
            Assert.False(new DALVILIN.Class.CellBuilder.AppSettings().Build(unknown));
            Assert.Equal("keep", ((Text)unknown.Paragraphs[0]).Segments[0].Content);
            // Address2 is set so the clinic cell gains an extra line. It gives "Your
            // Clinic\nAddress:1 Main Street\nSuite 2\nPhone:000-000-0000", where the first test,
            // with no Address2, has no line between address and phone.
            DALVILINApp.getAppSettingDB().saveSetting("Address2", "Suite 2");
            Cell clinic = row.Cells.Add("");
            clinic.ID = "CellClinicInfo";
            Assert.True(new DALVILIN.Class.CellBuilder.AppSettings().Build(clinic));
            Assert.Equal("Your Clinic\nAddress:1 Main Street\nSuite 2\nPhone:000-000-0000", ((Text)clinic.Paragraphs[0]).Segments[0].Content);
        }

        [Fact]
        public void EicBarRunsFromOneSquareToTheFullWidth()
        {
            EIC eic = new Analyst(AnalysisTests.Uniform(50, 50)).objEIC;
            PDFEIC builder = new PDFEIC(eic);
            Table table = new Table();
            // Two values are tried. At 0, the bar text in cell 2 must be one character long. At
            // three times the Imbalance maximum, it must be 47 characters, the width the test
            // treats as full.
            foreach (decimal value in new[] { 0m, 3 * eic.getMaxValue(EICStatus.Imbalance) })
            {
                Row row = (Row)Gui.Call(builder, "newRow", table, "Metal", value);
                Assert.Equal(value == 0 ? 1 : 47, ((Text)row.Cells[2].Paragraphs[0]).Segments[0].Content.Length);
            }
        }
    }
}
