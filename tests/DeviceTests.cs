/*
 * Runs ValreNex against a simulated device read from a temporary file whose first line is the
 * serial number and each further line one raw sample. Open writes the file and points
 * DALVILIN_DEVICE at it before InitializeComponent, which throws without that variable. Results
 * arrive through events, so Record collects them under a lock and WaitFor polls for the expected
 * last one; Dispose closes the device and removes the variable and the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DALVILIN.Device;
using Xunit;

namespace DALVILIN.Tests
{
    /// <summary>ValreNex against the simulated device of stubs/SerialProject.</summary>
    public class DeviceTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();
        private readonly List<string> events = new List<string>();
        private ValreNex device;

        /// <summary>A device whose file holds the serial number and these raw samples.</summary>
        public static ValreNex Open(string file, string serial, int maximumBeat, params int[] samples)
        {
            List<string> lines = new List<string> { serial };
            foreach (int sample in samples) lines.Add(sample.ToString());
            File.WriteAllLines(file, lines.ToArray());
            Environment.SetEnvironmentVariable("DALVILIN_DEVICE", file);
            ValreNex device = new ValreNex();
            device.InitializeComponent();
            device.MaximumBeat = maximumBeat;
            return device;
        }

        private void Record(object sender, ValreNexEventArgs e)
        {
            // A GetValue event logs its value, with ! when it completes a point; any other event
            // logs its command name.
            lock (events)
                events.Add(e.Command == ValreNex.VALRENEXCOMMAND.GetValue ? e.Value + (device.PointCompleted ? "!" : "") : e.Command.ToString());
        }

        private void WaitFor(string last)
        {
            // Gives up after 200 polls of 50 ms, about 10 seconds, and lists the events seen so
            // far.
            for (int i = 0; i < 200; i++)
            {
                lock (events) if (events.Count > 0 && events[events.Count - 1] == last) return;
                Thread.Sleep(50);
            }
            throw new TimeoutException(string.Join(" ", events));
        }

        public void Dispose()
        {
            if (device != null) device.Close();
            Environment.SetEnvironmentVariable("DALVILIN_DEVICE", null);
            File.Delete(file);
        }

        [Fact]
        public void SerialNumberIsReadAndWritten()
        {
            device = Open(file, "AC600042", 1);
            Assert.Equal("AC600042", device.GetSerialNumber());
            device.WriteSerialNumber("AC612");
            // A shorter serial number reads back padded with zeros to eight characters.
            Assert.Equal("AC612000", device.GetSerialNumber());
        }

        [Fact]
        public void NoDeviceWithoutItsFile()
        {
            Environment.SetEnvironmentVariable("DALVILIN_DEVICE", null);
            Assert.Throws<ValreNexException>(() => new ValreNex().InitializeComponent());
        }

        [Fact]
        public void CalibrationBelow3000FailsAndKeepsTheOldOne()
        {
            // With MaximumBeat 1, each calibration reads one sample: 3500 succeeds, then 2500
            // falls below 3000 and fails, leaving the calibration at 3500.
            device = Open(file, "AC600042", 1, 3500, 2500);
            device.ValreNexCalibrationEvent += Record;
            device.StartCalibration();
            WaitFor("CalibrationDone");
            Assert.Equal(3500, device.Calibration);
            device.StartCalibration();
            WaitFor("CalibrationFail");
            Assert.Equal(3500, device.Calibration);
        }

        [Fact]
        public void ReadingsAreScaledAndALowOrFallingSampleRestartsThePoint()
        {
            // Calibration takes 4000. With three beats to a point, 2000 then reads as 100. The
            // too-low 30 restarts the point with no event, 2000 reads 100 again, and the falling
            // 900 restarts it silently. The three samples of 1000 then read 50 each, and the third
            // one completes the point.
            device = Open(file, "AC600042", 1, 4000, 2000, 30, 2000, 900, 1000, 1000, 1000);
            device.ValreNexCalibrationEvent += Record;
            device.StartCalibration();
            WaitFor("CalibrationDone");
            device.MaximumBeat = 3;
            device.ValreNexMeasurementEvent += Record;
            device.StartMeasurement();
            WaitFor("50!");
            device.SetDoneMeasurement();
            WaitFor("MeasurementDone");
            Assert.Equal("4000! CalibrationDone 100 100 50 50 50! MeasurementDone", string.Join(" ", events));
        }
    }
}
