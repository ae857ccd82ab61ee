/*
 * Opens the measurement chart the way the client list does, through the manager's
 * showLastMeasurement for the client in DALVILINApp.CurrentClientID, and reads the chart's private
 * labels and boxes to check what it shows. Each test resets the database and starts a main window,
 * which Dispose closes.
 */
using System;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Forms;
using Xunit;

namespace DALVILIN.Tests
{
    /// <summary>The measurement chart, opened as the client list opens it.</summary>
    public class ChartTests : IDisposable
    {
        private readonly MainForm main;

        public ChartTests()
        {
            TestDatabase.Reset();
            main = Gui.StartMainForm();
        }

        public void Dispose() { main.Dispose(); }

        private MeasurementChart OpenLast(int clientID)
        {
            // showLastMeasurement takes the client from this static, so the static is set before
            // the call; the cast gives null when no chart became the active child.
            DALVILINApp.CurrentClientID = clientID;
            Gui.Call(main.getClientManager(), "showLastMeasurement");
            Gui.Pump();
            return main.ActiveMdiChild as MeasurementChart;
        }

        [Fact]
        public void ChartShowsTheAnalysisOfTheLastMeasurement()
        {
            int id = DataTests.AddClient("Ann", "Lee");
            Measurement first = DataTests.AddMeasurement(id, new DateTime(2026, 1, 5, 10, 0, 0), 50);
            Measurement m = AnalysisTests.Uniform(50, 70);
            m.ClientID = id;
            m.RecordingTime = new DateTime(2026, 2, 5, 10, 0, 0);
            // Inserted directly with a later time than the first, so this is the measurement the
            // chart must open with.
            new MeasurementDB().Insert(m);
            MeasurementChart chart = OpenLast(id);
            Label[] values = Gui.Field<Label[]>(chart, "mValueLabels");
            Assert.Equal("70", values[0].Text);
            Label[,] hcr = Gui.Field<Label[,]>(chart, "mHCRLabels");
            Assert.Equal("Average of Body Energy", hcr[0, 0].Text);
            Assert.Equal("54.167", hcr[0, 1].Text);
            Assert.Equal("Normal Range", hcr[0, 3].Text);
            UserControl.ucEICItem[] eic = Gui.Field<UserControl.ucEICItem[]>(chart, "mEICItems");
            // 20 is the gap between the lung readings of 70 and the large-intestine readings left
            // at 50.
            Assert.Equal(20m, eic[0].ItemValue);
            Assert.StartsWith("Lung Excess", Gui.Field<TextBox>(chart, "txtAnalysis").Text);
            // loadData switches the open chart to the earlier measurement; the label array read
            // above is the same one and must now show 50.
            chart.loadData(ClientDB.Load(id), first.MeasurementID);
            Assert.Equal("50", values[0].Text);
            Assert.StartsWith("Balanced Meridians", Gui.Field<TextBox>(chart, "txtAnalysis").Text);
        }

        [Fact]
        public void NotesAreSavedAndShownAgain()
        {
            int id = DataTests.AddClient("Ann", "Lee");
            DataTests.AddMeasurement(id, DateTime.Now, 50);
            MeasurementChart chart = OpenLast(id);
            Gui.Field<TextBox>(chart, "txtNotes").Text = "Ann's second visit";
            Gui.Click(chart, "btnSaveNotes_Click");
            // Closing before reopening makes the note come back from the database, not from the
            // open form.
            chart.Close();
            Assert.Equal("Ann's second visit", Gui.Field<TextBox>(OpenLast(id), "txtNotes").Text);
        }

        [Fact]
        public void AClientWithoutMeasurementGetsAMessage()
        {
            OpenLast(DataTests.AddClient("Ann", "Lee"));
            Assert.Contains("This client has no measurement yet.", Gui.Messages);
            Assert.Same(main.getClientManager(), main.ActiveMdiChild);
        }
    }
}
