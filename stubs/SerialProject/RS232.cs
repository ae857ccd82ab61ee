// STAND-IN: the serial port of the SerialProject library with a simulated DALVILIN device behind
// it. The real port and device can't be had here. The device is fed from the text file named by
// the environment variable DALVILIN_DEVICE: its first line is the device's serial number, each
// further line one raw sample (0..65535), in the order the device sends them (calibration first).
// Without the variable (or the file) no port is available. Samples used up read as 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace SerialProject
{
    public class RS232
    {
        public enum DataStopBit { StopBit_1 = 1, StopBit_2 = 2 }
        public enum DataParity { Parity_None = 0, Parity_Odd, Parity_Even, Parity_Mark }
        public enum PurgeBuffers { RXAbort = 2, RXClear = 8, TxAbort = 1, TxClear = 4, Both = 12, AllBuffers = 15 }

        private const int DevicePort = 1;
        private readonly List<byte> received = new List<byte>();
        private byte[] inputStream = new byte[0];
        private bool open;

        // The simulated device.
        private string serialNumber = "";
        private Queue<int> samples = new Queue<int>();
        private StringBuilder serialBeingWritten;

        public int Port { get; set; }
        public int DataBit { get; set; }
        public DataStopBit StopBit { get; set; }
        public DataParity Parity { get; set; }
        public int Timeout { get; set; }

        public byte[] InputStream { get { return inputStream; } }
        public string InputStreamString { get { return Encoding.ASCII.GetString(inputStream); } }

        private static string DeviceFile
        {
            get { return Environment.GetEnvironmentVariable("DALVILIN_DEVICE"); }
        }

        public bool IsPortAvailable(int port)
        {
            return port == DevicePort && !string.IsNullOrEmpty(DeviceFile) && File.Exists(DeviceFile);
        }

        public void Open()
        {
            if (!IsPortAvailable(Port))
                throw new ApplicationException("Port " + Port + " is not available");
            string[] lines = File.ReadAllLines(DeviceFile);
            serialNumber = lines.Length > 0 ? lines[0].Trim() : "";
            samples = new Queue<int>();
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                    samples.Enqueue(int.Parse(lines[i].Trim()));
            }
            open = true;
        }

        public void Close()
        {
            open = false;
            lock (received) received.Clear();
        }

        public void PurgeBuffer(PurgeBuffers mode)
        {
            if ((mode & PurgeBuffers.RXClear) != 0) ClearInputBuffer();
        }

        public void ClearInputBuffer()
        {
            lock (received) received.Clear();
        }

        public void Write(string command)
        {
            if (!open) throw new ApplicationException("Port is not open");
            if (serialBeingWritten != null)
            {
                serialBeingWritten.Append(command);
                if (serialBeingWritten.Length >= 8)
                {
                    serialNumber = serialBeingWritten.ToString(0, 8);
                    serialBeingWritten = null;
                }
                return;
            }
            switch (command)
            {
                case "RI": Answer(0xAD, 0xB6); break;
                case "RS":
                    Answer(0xAD, 0xAC);
                    Answer(Encoding.ASCII.GetBytes("S" + serialNumber));
                    break;
                case "RW":
                    Answer(0xAD, 0xAC);
                    serialBeingWritten = new StringBuilder();
                    break;
                case "RV":
                    int sample = 0;
                    lock (samples) if (samples.Count > 0) sample = samples.Dequeue();
                    Answer(0xAD, 0xB5, (byte)(sample >> 8), (byte)(sample & 0xFF));
                    break;
                case "RB":
                case "RC":
                    Answer(0xAD, 0xAC);
                    break;
            }
        }

        /// <summary>
        /// Reads up to n bytes into InputStream. Like the port, it waits out the timeout when
        /// fewer bytes have come, and then gives what it has.
        /// </summary>
        public void Read(int n)
        {
            if (!open) throw new ApplicationException("Port is not open");
            lock (received)
            {
                if (received.Count < n) Monitor.Wait(received, Timeout);
                int count = Math.Min(n, received.Count);
                inputStream = received.GetRange(0, count).ToArray();
                received.RemoveRange(0, count);
            }
            // The line's own time: about a millisecond a byte at 9600 baud.
            Thread.Sleep(n);
        }

        private void Answer(params byte[] bytes)
        {
            lock (received)
            {
                received.AddRange(bytes);
                Monitor.PulseAll(received);
            }
        }
    }
}
