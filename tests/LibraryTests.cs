/*
 * Exercises the library of entries through the library manager form, its explorer bar, the pattern
 * checkboxes and the treatment tabs, mostly inside a main window that Run starts and always
 * disposes. The small helpers reach private controls and handlers by reflection through Gui, so
 * each test reads like a sequence of clicks. The reset database holds four entries, Balanced
 * Meridians, Lung Excess, Kidney Deficiency and Liver Excess, with their texts, patterns and
 * treatments. A pattern keeps one byte per checkbox column, and each checked box sets one bit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Forms;
using DALVILIN.UserControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace DALVILIN.Tests
{
    public class LibraryTests
    {
        public LibraryTests() { TestDatabase.Reset(); }

        /// <summary>
        /// The main window is asked for its LibraryMng child; after a Close this is called again to
        /// get a freshly loaded form.
        /// </summary>
        static LibraryMng Open(MainForm main) { return (LibraryMng)main.getMdiClient(typeof(LibraryMng)); }
        static void Run(Action<MainForm, LibraryMng> test)
        {
            MainForm main = Gui.StartMainForm();
            try { test(main, Open(main)); }
            finally { main.Dispose(); }
        }
        static LibraryExplor Explor(object owner) { return Gui.Field<LibraryExplor>(owner, "libraryExplor1"); }
        /// <summary>
        /// Items of the named explorer group, Library by default; the analysis group is
        /// RyoAnalysis.
        /// </summary>
        static KeyedList<UltraExplorerBarItem> Items(LibraryExplor lx, string group = "Library") { return Gui.Field<UltraExplorerBar>(lx, "explorebar1").Groups[group].Items; }
        static string[] Names(LibraryExplor lx) { return Items(lx).Select(i => i.Text).ToArray(); }
        /// <summary>
        /// The item click handler is called directly with a null sender and the i-th Library item.
        /// </summary>
        static void Click(LibraryMng f, int i) { Gui.Call(Explor(f), "ultraExplorerBar1_ItemClick", null, new ItemEventArgs(Items(Explor(f))[i])); }
        static void Press(LibraryMng f, string button) { Gui.Call(f, "btn" + button + "_Click", null, EventArgs.Empty); }
        static TextBox Box(object owner, string name) { return Gui.Field<TextBox>(owner, name); }
        static ucTreatment Treatment(LibraryMng f) { return Gui.Field<ucTreatment>(f, "ucTreatment1"); }
        static UltraTabStripControl Tabs(ucTreatment t) { return Gui.Field<UltraTabStripControl>(t, "ultraTabStripControl1"); }
        /// <summary>
        /// Activates a tab first, because the single treatment box shows the text of whichever tab
        /// is active.
        /// </summary>
        static string Shown(ucTreatment t, int tab) { Tabs(t).ActiveTab = Tabs(t).Tabs[tab]; return Box(t, "txtTreatment").Text; }
        static ucLibraryItems Pattern(LibraryMng f) { return Gui.Field<ucLibraryItems>(f, "ucLibraryItems1"); }
        static CheckBox[,] Boxes(ucLibraryItems items) { return Gui.Field<CheckBox[,]>(items, "checkboxes"); }
        /// <summary>
        /// table may carry a where clause, which is appended to the query as it stands.
        /// </summary>
        static int Count(string table) { return Convert.ToInt32(DataAccess.ExecuteScalar("select count(*) from " + table)); }

        [Fact]
        public void BrowseShowsEachEntry()
        {
            Run((main, form) =>
            {
                Assert.Equal(new[] { "Balanced Meridians", "Lung Excess", "Kidney Deficiency", "Liver Excess" }, Names(Explor(form)));
                Assert.Equal("Balanced Meridians", Box(form, "txtName").Text);
                Click(form, 1);
                Assert.Equal("Lung Excess", Box(form, "txtName").Text);
                Assert.Equal("The lung meridian carries too much energy.", Box(form, "txtAnalysis").Text);
                Assert.Equal(LibraryItem.parsePattern("061F1F1F1F1F1F1F1F1F1F1F"), Pattern(form).getPattern());
                Assert.Equal("Sedate LU5; tonify KI7.", Shown(Treatment(form), 0));
                Assert.Equal("Press LU7 gently morning and evening.", Shown(Treatment(form), 1));
            });
        }

        [Fact]
        public void NewEntryIsListedAndFoundByTheChart()
        {
            Run((main, form) =>
            {
                Press(form, "New");
                // A new entry starts with every byte at 0x01.
                Assert.Equal(LibraryItem.parsePattern("010101010101010101010101"), Pattern(form).getPattern());
                Box(form, "txtName").Text = "Lung Heat";
                CheckBox[,] boxes = Boxes(Pattern(form));
                boxes[0, 2].Checked = false;
                // Unchecking box 2 and checking boxes 3 and 4 of column 0 turns its byte from 0x01
                // into 0x06. The lung column then accepts the 0x02 level of a lung reading of 70
                // and no longer the 0x01 level of 50.
                boxes[0, 3].Checked = boxes[0, 4].Checked = true;
                Press(form, "Save");
                Assert.Equal("Lung Heat", Names(Explor(form))[4]);
                Assert.Equal("Lung Heat", Box(form, "txtName").Text);
                Client client = new Client();
                client.FirstName = "Ann";
                client.LastName = "Lee";
                Measurement m = new Measurement();
                m.ClientID = ClientDB.Insert(client);
                m.RecordingTime = DateTime.Now;
                // Lungs at 70 and the rest at 50, so the chart's search must list Lung Heat and
                // drop Balanced Meridians.
                for (int i = 0; i < 24; i++) m.setValue(i, i < 2 ? 70 : 50);
                new MeasurementDB().Insert(m);
                MeasurementChart chart = (MeasurementChart)main.getMdiClient(typeof(MeasurementChart));
                chart.getClientLastMeasurement(m.ClientID);
                Assert.Contains("Lung Heat", Names(Explor(chart)));
                Assert.DoesNotContain("Balanced Meridians", Names(Explor(chart)));
            });
        }

        [Fact]
        public void EditedEntryIsRenamedAndKept()
        {
            Run((main, form) =>
            {
                Click(form, 2);
                Box(form, "txtName").Text = "Kidney Weakness";
                Box(form, "txtSuggestion").Text = "Walk daily.";
                // Checking box 2 of column 8 adds bit 0x01 to that byte, giving the 0x19 asserted
                // after reopening.
                Boxes(Pattern(form))[8, 2].Checked = true;
                // Switching to tab 1 first makes the typed text belong to that tab, while tab 0
                // keeps its stored text.
                Shown(Treatment(form), 1);
                Box(Treatment(form), "txtTreatment").Text = "Warm the feet.";
                Press(form, "Save");
                Assert.Equal("Kidney Weakness", Names(Explor(form))[2]);
                // Closing and reopening makes the checks read the saved entry back from the
                // database.
                form.Close();
                form = Open(main);
                Click(form, 2);
                Assert.Equal("Kidney Weakness", Box(form, "txtName").Text);
                Assert.Equal("Walk daily.", Box(form, "txtSuggestion").Text);
                Assert.Equal(0x19, Pattern(form).getPattern()[8]);
                Assert.Equal("Tonify KI7 and KI3; moxa on BL23.", Shown(Treatment(form), 0));
                Assert.Equal("Warm the feet.", Shown(Treatment(form), 1));
            });
        }

        [Fact]
        public void DeleteAsksThenRemovesTheEntry()
        {
            Run((main, form) =>
            {
                Click(form, 3);
                // AnswerModals also clears the recorded messages, so the question is checked for
                // this delete only.
                Gui.AnswerModals(DialogResult.Cancel);
                Press(form, "Delete");
                Assert.Contains("Delete the entry \"Liver Excess\"?", Gui.Messages);
                Assert.Equal(4, Names(Explor(form)).Length);
                Gui.AnswerModals(DialogResult.OK);
                Press(form, "Delete");
                Assert.DoesNotContain("Liver Excess", Names(Explor(form)));
                Assert.Equal(3, Count("Library"));
                // Deleting an entry also removes its treatment rows, here those of LibraryID 4,
                // the Liver Excess entry.
                Assert.Equal(0, Count("LibraryTreatment where LibraryID=4"));
            });
        }

        [Fact]
        public void TreatmentTabsComeFromTheSettingAndRegularUserSeesSelfDefined()
        {
            Run((main, form) =>
            {
                form.Close();
                // The tab names come from a pipe-separated setting, and the form is closed and
                // opened again around each change so it picks the setting up.
                DALVILINApp.getAppSettingDB().saveSetting("AcupunctureTabs", "Standard|Self-Defined|Herbs");
                form = Open(main);
                TabsCollection tabs = Tabs(Treatment(form)).Tabs;
                Assert.Equal(new[] { "Standard", "Self-Defined", "Herbs" }, new[] { tabs[0].Text, tabs[1].Text, tabs[2].Text });
                Assert.True(tabs[0].Visible && tabs[2].Visible);
                form.Close();
                DALVILINApp.getAppSettingDB().saveSetting("Regular User", "true");
                form = Open(main);
                tabs = Tabs(Treatment(form)).Tabs;
                // For a regular user only the Self-Defined tab stays visible, and it becomes the
                // active one.
                Assert.False(tabs[0].Visible || tabs[2].Visible);
                Assert.Equal("Self-Defined", Tabs(Treatment(form)).ActiveTab.Text);
                Assert.Equal("Light massage of the hands and feet.", Box(Treatment(form), "txtTreatment").Text);
            });
        }

        [Fact]
        public void PatternBytesGoToTheirColumnsAndBack()
        {
            ucLibraryItems items = new ucLibraryItems();
            items.loadcontrols();
            LibraryItem item = new LibraryItem();
            // The bytes 0x10, 0x08, 0x01, 0x02 and 0x04 in columns 0 to 4 each check a single box,
            // boxes 0 to 4 in that order. getPattern must rebuild all twelve bytes, including
            // those with several bits set or none.
            item.b = new byte[] { 0x10, 0x08, 0x01, 0x02, 0x04, 0x1F, 0x11, 0x06, 0, 0x18, 0x01, 0x01 };
            items.refresh(item);
            for (int col = 0; col < 5; col++)
                for (int c = 0; c < 5; c++)
                    Assert.Equal(c == col, Boxes(items)[col, c].Checked);
            Assert.Equal(item.b, items.getPattern());
        }

        [Fact]
        public void TreatmentsAreKeptByTitleAndTab()
        {
            LibraryText text = new LibraryText(1);
            Assert.Equal("", text.getTreatment("Acupuncture Herbs"));
            ucTreatment treatment = new ucTreatment();
            treatment.setTitle("Acupuncture");
            treatment.ItemText = text;
            treatment.RefreshText();
            Shown(treatment, 1);
            Box(treatment, "txtTreatment").Text = "Rub the feet.";
            // refreshObject copies the box's text back into the LibraryText, whose treatments are
            // keyed by the title, a space and the tab name.
            treatment.refreshObject(text);
            text.setTreatment("Acupuncture Herbs", "Ginger");
            // save takes the entry's pattern along with the texts; a new LibraryText then reloads
            // both treatments for entry 1.
            text.save(LibraryItem.parsePattern("010101010101010101010101"));
            text = new LibraryText(1);
            Assert.Equal("Rub the feet.", text.getTreatment("Acupuncture Self-Defined"));
            Assert.Equal("Ginger", text.getTreatment("Acupuncture Herbs"));
        }

        [Fact]
        public void SaveRefusesNoNameAndRenamesInTheLibraryGroup()
        {
            Gui.AnswerModals(DialogResult.OK);
            using (LibraryMng form = new LibraryMng())
            {
                Press(form, "New");
                // The form is created outside the main window; saving the blank new entry is
                // refused, and the library keeps its four rows.
                Press(form, "Save");
            }
            Assert.Contains("Please enter the entry's name.", Gui.Messages);
            Assert.Equal(4, Count("Library"));
            // The analysis group comes first, as in the chart.
            LibraryExplor lx = new LibraryExplor();
            lx.myItemClick += delegate { };
            lx.loadAll();
            Measurement m = new Measurement();
            for (int i = 0; i < 24; i++) m.setValue(i, 50);
            lx.loadRyordorakuAnalysis(new RyordorakuAnalysis(new Analyst(m).objHCR));
            string firstAnalysis = Items(lx, "RyoAnalysis")[0].Text;
            LibraryItem renamed = new LibraryItem();
            renamed.LibraryID = 3;
            renamed.EntryName = "Kidney Weakness";
            // refreshItem finds the item by LibraryID 3, the third in the Library group, and
            // renames only that item; the analysis group's first text must not change.
            lx.refreshItem(renamed);
            Assert.Equal("Kidney Weakness", Names(lx)[2]);
            Assert.Equal(firstAnalysis, Items(lx, "RyoAnalysis")[0].Text);
        }

        [Fact]
        public void DeletingTheLastEntryLeavesABlankEntry()
        {
            Run((main, form) =>
            {
                // Run's start-up answers every confirmation with OK, so four deletes empty the
                // library.
                for (int i = 0; i < 4; i++) Press(form, "Delete");
                Assert.Empty(Names(Explor(form)));
                Assert.Equal(0, Count("Library"));
                Assert.Equal("", Box(form, "txtName").Text);
                Assert.Equal(0, Gui.Field<LibraryText>(form, "mText").LibraryID);
                Gui.Messages.Clear();
                Press(form, "Delete");
                Assert.Empty(Gui.Messages);
                Box(form, "txtName").Text = "Only One";
                // Saving the blank entry after naming it inserts a new entry, which becomes the
                // only item.
                Press(form, "Save");
                Assert.Equal(new[] { "Only One" }, Names(Explor(form)));
            });
        }
    }
}
