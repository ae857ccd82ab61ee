/*
 * Drives a measurement end to end through the main window's New Measurement form and checks what
 * reaches the database. The device is simulated and backed by a temporary file. Open starts the
 * main form, sets the current client and opens the form. WaitFor pumps the UI until a status label
 * shows an expected text. Dispose closes the form and the device, clears the static device and the
 * DALVILIN_DEVICE variable, and deletes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Device;
using DALVILIN.Forms;
using Xunit;

namespace DALVILIN.Tests
{
    /// <summary>A measurement with the simulated device, through the New Measurement form.</summary>
    public class MeasurementTests : IDisposable
    {
        /// <summary>
        /// Path.GetTempFileName creates an empty file and returns its path. The file is handed to
        /// DeviceTests.Open in the first test and deleted in Dispose.
        /// </summary>
        private readonly string file = Path.GetTempFileName();
        private MainForm main;

        public MeasurementTests() { TestDatabase.Reset(); }

        public void Dispose()
        {
            if (main != null) main.Dispose();
            if (DALVILINApp.Device != null) DALVILINApp.Device.Close();
            // Closing alone would leave the static reference in place. Clearing it lets a later
            // test's main form start with no device, as WithoutADeviceStartDoesNothing expects.
            DALVILINApp.Device = null;
            Environment.SetEnvironmentVariable("DALVILIN_DEVICE", null);
            File.Delete(file);
        }

        private NewMeasurement Open(int clientID)
        {
            main = Gui.StartMainForm();
            // The client ID is set before the menu handler runs, so the new form belongs to that
            // client. The form is then read back as the active MDI child.
            DALVILINApp.CurrentClientID = clientID;
            Gui.Call(main, "createNewMeasurement");
            return (NewMeasurement)main.ActiveMdiChild;
        }

        private static void WaitFor(Func<bool> done)
        {
            // Runs at most 600 rounds of pumping and stops as soon as done holds. The final assert
            // fails the test if it never did.
            for (int i = 0; i < 600 && !done(); i++) Gui.Pump(100);
            Assert.True(done());
        }

        [Fact]
        public void MeasurementOfThe24PointsIsSavedInOrder()
        {
            // Sample 0 is the calibration reading, which the status shows as "Calibration done:
            // 4000". Point i (1..24) is 1000 + 20·(i-1), giving 1000, 1020, … 1460, and the test
            // expects them saved as 50, 51, … 73 in the same order.
            int[] samples = new int[25];
            samples[0] = 4000;
            for (int i = 1; i <= 24; i++) samples[i] = 1000 + 20 * (i - 1);
            DALVILINApp.Device = DeviceTests.Open(file, "AC600001", 1, samples);
            int id = DataTests.AddClient("Ann", "Lee");
            NewMeasurement form = Open(id);
            Assert.Contains("DALVILIN 2005 device was found.", Gui.Messages);
            Label status = Gui.Field<Label>(form, "lbStatus");
            Gui.Click(form, "btnCalibrate_Click");
            WaitFor(() => status.Text == "Calibration done: 4000");
            Gui.Click(form, "btnStart_Click");
            WaitFor(() => status.Text == "Measurement done.");
            Gui.Click(form, "btnSave_Click");
            Measurement saved = new MeasurementDB().getClientLastMeasurement(id);
            for (int i = 0; i < 24; i++) Assert.Equal(50 + i, saved.getValue(i));
            // LungR is expected to equal the second saved point, 51.
            Assert.Equal(51, saved.LungR);
            // A non-empty LastMeasure shows that saving also updated the client's row.
            Assert.NotEqual("", ClientDB.Load(id).LastMeasure);
            Assert.IsType<MeasurementChart>(main.ActiveMdiChild);
        }

        [Fact]
        public void WithoutADeviceStartDoesNothing()
        {
            NewMeasurement form = Open(DataTests.AddClient("Ann", "Lee"));
            // With no device, Start does nothing, so Save has nothing to save and no Measurement
            // row is written.
            Assert.Equal("The DALVILIN device was not found.", Gui.Field<Label>(form, "lbStatus").Text);
            Gui.Click(form, "btnStart_Click");
            Gui.Click(form, "btnSave_Click");
            Assert.Contains("There is no measurement to save.", Gui.Messages);
            Assert.Equal(0, DataAccess.getDataSet("Select * from Measurement").Tables[0].Rows.Count);
        }
    }
}
