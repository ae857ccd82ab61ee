/*
 * Tests the settings form, the export and import of client data, the herb information form and the
 * registration welcome. Each test starts from a reset database and has modal dialogs answered with
 * OK. Settings are saved through ApplicationSetting and read back after the static settings object
 * is replaced, as a restart would do. Export and import run through the forms' click handlers via
 * Transfer, using an XML file named after the process ID and deleted in Dispose. AddClient seeds
 * clients whose measurements carry values and notes that depend on their index, so row comparisons
 * can tell them apart.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Forms;
using Xunit;

namespace DALVILIN.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// The name includes the process ID. The export and import tests write this file, and
        /// Dispose deletes it.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "dalvilin-export-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".xml");

        public SettingsTests() { TestDatabase.Reset(); Gui.AnswerModals(DialogResult.OK); }

        public void Dispose() { File.Delete(file); }

        private static int AddClient(string lastName, int measurements)
        {
            Client client = new Client();
            client.FirstName = "Ann";
            client.LastName = lastName;
            client.DOB = "1970-02-03";
            client.ClientNote = "note of " + lastName;
            int id = ClientDB.Insert(client);
            // Measurement m is recorded on March 5+m, 2024 at 10:20:30. Point i gets 20 + i + m +
            // 0.5, so for m = 1 and i = 3 the value is 24.5.
            for (int m = 0; m < measurements; m++)
            {
                Measurement measurement = new Measurement();
                measurement.ClientID = id;
                measurement.RecordingTime = new DateTime(2024, 3, 5 + m, 10, 20, 30);
                for (int i = 0; i < 24; i++) measurement.setValue(i, 20 + i + m + 0.5m);
                new MeasurementDB().Insert(measurement);
                // @@IDENTITY returns the key of the row just inserted, so nothing may be inserted
                // between Insert and this call. Only the first measurement gets a note, "it's "
                // plus the last name, which contains an apostrophe; the others get an empty note.
                MeasurementDB.SaveMeasurementNotes((int)DataAccess.ExecuteScalar("SELECT @@IDENTITY"), m == 0 ? "it's " + lastName : "");
            }
            return id;
        }

        /// <summary>
        /// Returns the first table of the query's DataSet.
        /// </summary>
        private static DataTable Rows(string sql) { return DataAccess.getDataSet(sql).Tables[0]; }

        private static void Transfer(Form form, string handler, string path)
        {
            Gui.Field<TextBox>(form, "txtFile").Text = path;
            // The handler is called directly with a null sender, after the file path has been
            // typed into txtFile.
            Gui.Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Rows are compared in order by the ToString of each column. Columns named in ids are
        /// skipped, so rows still match when import assigned other keys.
        /// </summary>
        private static void AssertSameRows(DataTable expected, DataTable actual, params string[] ids)
        {
            Assert.Equal(expected.Rows.Count, actual.Rows.Count);
            for (int r = 0; r < expected.Rows.Count; r++)
                foreach (DataColumn column in expected.Columns)
                    if (Array.IndexOf(ids, column.ColumnName) < 0)
                        Assert.Equal(expected.Rows[r][column.ColumnName].ToString(), actual.Rows[r][column.ColumnName].ToString());
        }

        [Fact]
        public void SettingsAreSavedAndReadBackAfterARestart()
        {
            ApplicationSetting form = new ApplicationSetting();
            form.Show();
            // Box 0 holds the clinic name. Box 7 holds the Acupuncture tabs, which
            // getTreatmentTabs later splits at the bar into "Standard" and "Moxa".
            TextBox[] boxes = Gui.Field<TextBox[]>(form, "mBoxes");
            Assert.Equal("Your Clinic", boxes[0].Text);
            Assert.True(Gui.Field<CheckBox>(form, "chkShowTips").Checked);
            Assert.False(Gui.Field<CheckBox>(form, "chkRegularUser").Checked);
            boxes[0].Text = "Lotus Clinic";
            boxes[7].Text = "Standard|Moxa";
            Gui.Field<CheckBox>(form, "chkShowTips").Checked = false;
            Gui.Field<CheckBox>(form, "chkRegularUser").Checked = true;
            Gui.Call(form, "btnSave_Click", null, EventArgs.Empty);
            form.Dispose();

            // Putting a fresh AppSettingDB into the private static _appSettings makes every later
            // read come from the database, as after a restart.
            TestDatabase.SetStatic("_appSettings", new AppSettingDB());
            AppSettingDB settings = DALVILINApp.getAppSettingDB();
            Assert.Equal("Lotus Clinic", settings.getSetting("ClinicName"));
            Assert.Equal("NO", settings.getSetting("ShowTips"));
            Assert.True(DALVILINApp.isRegularUser);
            Assert.Equal(new System.Collections.ArrayList { "Standard", "Moxa" }, settings.getTreatmentTabs("Acupuncture"));
            // Address1 was not edited, so it must keep its default after the save.
            Assert.Equal("1 Main Street", settings.getSetting("Address1"));
            form = new ApplicationSetting();
            form.Show();
            Assert.Equal("Lotus Clinic", Gui.Field<TextBox[]>(form, "mBoxes")[0].Text);
            Assert.False(Gui.Field<CheckBox>(form, "chkShowTips").Checked);
            Assert.True(Gui.Field<CheckBox>(form, "chkRegularUser").Checked);
            form.Dispose();
        }

        [Fact]
        public void ExportedClientsComeBackIntoAnEmptyDatabaseWithEveryColumn()
        {
            AddClient("Baker", 2);
            // Cole's LastMeasure is set so that column holds a value in the export and is compared
            // after import. Baker has 2 measurements and Cole 1, which gives the "2 clients and 3
            // measurements" message.
            DataAccess.ExecuteNonQuery("update Client set LastMeasure=? where ClientID=?", "2024-03-06 10:20", AddClient("Cole", 1));
            DataTable clients = Rows("select * from Client order by ClientID");
            DataTable measurements = Rows("select * from Measurement order by MeasurementID");
            Transfer(new ExportData(), "btnExport_Click", file);
            Assert.Equal("2 clients and 3 measurements were exported to " + file + ".", Gui.Messages[0]);

            // The database is emptied between export and import. The main form is started so the
            // client manager's total can be checked after the import.
            TestDatabase.Reset();
            MainForm main = Gui.StartMainForm();
            try
            {
                Transfer(new ImportData(), "btnImport_Click", file);
                Assert.Equal("Total Clients:2", Gui.Field<Label>(main.getClientManager(), "lbTotal").Text);
            }
            finally { main.Dispose(); TestDatabase.SetStatic("mainform", null); }
            // Key columns are left out, and every other column, including LastMeasure and the
            // notes, must match the rows captured before the export.
            AssertSameRows(clients, Rows("select * from Client order by ClientID"), "ClientID");
            AssertSameRows(measurements, Rows("select * from Measurement order by MeasurementID"), "MeasurementID");
        }

        [Fact]
        public void ImportIntoADatabaseWithClientsAddsThemUnderNewIds()
        {
            int old = AddClient("Baker", 1);
            Transfer(new ExportData(), "btnExport_Click", file);
            // Exporting and importing into the same database copies Baker under a new ID. The
            // original keeps its single measurement, and the copy gets one measurement carrying
            // the original note.
            Transfer(new ImportData(), "btnImport_Click", file);
            DataTable clients = Rows("select * from Client order by ClientID");
            Assert.Equal(2, clients.Rows.Count);
            int added = (int)clients.Rows[1]["ClientID"];
            Assert.NotEqual(old, added);
            Assert.Equal("Baker", clients.Rows[1]["LastName"]);
            Assert.Single(ClientDB.getClientMeasurementHistory(old).Tables[0].Rows);
            DataTable copied = ClientDB.getClientMeasurementHistory(added).Tables[0];
            Assert.Single(copied.Rows);
            Assert.Equal("it's Baker", copied.Rows[0]["Notes"]);
        }

        [Fact]
        public void AFileThatIsNoExportIsRefusedAndAddsNothing()
        {
            AddClient("Baker", 1);
            DataSet clientsOnly = DataAccess.getDataSet("select * from Client", "Client");
            // The first file is XML with a schema but only a Client table. The second is
            // semicolon-separated text. Both must be refused with the same message, and the counts
            // stay at one client and one measurement.
            clientsOnly.WriteXml(file, XmlWriteMode.WriteSchema);
            Transfer(new ImportData(), "btnImport_Click", file);
            File.WriteAllText(file, "FirstName;LastName\nAnn;Baker\n");
            Transfer(new ImportData(), "btnImport_Click", file);
            Assert.Equal(2, Gui.Messages.FindAll(m => m.StartsWith("This file is not a DALVILIN data export")).Count);
            Assert.Equal(1, ClientDB.TotalClients());
            Assert.Single(Rows("select * from Measurement").Rows);
        }

        [Fact]
        public void HerbalInformationShowsThePickedHerbsText()
        {
            InformationHerb form = new InformationHerb();
            form.Show();
            ListBox list = Gui.Field<ListBox>(form, "lstHerbs");
            // The herbs are listed in this order, so selecting index 2 picks Licorice and shows
            // its text in txtHerb.
            Assert.Equal(new[] { "Ginger", "Ginseng", "Licorice" }, new[] { list.Items[0], list.Items[1], list.Items[2] });
            list.SelectedIndex = 2;
            Assert.Equal("Harmonizes the other herbs; soothes the throat and the stomach.", Gui.Field<TextBox>(form, "txtHerb").Text);
            form.Dispose();
        }

        [Fact]
        public void RegistrationShowsWelcomeOnlyInTheTrial()
        {
            MainForm main = Gui.StartMainForm();
            try
            {
                Gui.Messages.Clear();
                // While isDemo is true, showRegistration shows exactly one message, the welcome.
                // Once isDemo is false, it shows none.
                Gui.Call(main, "showRegistration");
                Assert.Equal(new[] { "Welcome to DALVILIN" }, Gui.Messages);
                DALVILINApp.isDemo = false;
                Gui.Messages.Clear();
                Gui.Call(main, "showRegistration");
                Assert.Empty(Gui.Messages);
            }
            finally { main.Dispose(); TestDatabase.SetStatic("mainform", null); }
        }
    }
}
