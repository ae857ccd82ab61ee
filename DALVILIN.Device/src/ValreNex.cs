using System;
using System.ComponentModel;		// Default
using SerialProject;

namespace DALVILIN.Device
{
    /// <summary>
    /// This class acts as a watcher class for the serial port and
    /// keeps track of the dalvilin device responses.  This class does all
    /// of the needed translation of byte streams into useful information
    /// as well as starts the threads for measurements and calibrations. 
    /// </summary>
	public class ValreNex
    {
        #region events
        /// <summary>
        /// Enum command class for the ValreNex device.  Contains all possible
        /// commands that could be sent to the ValreNex device through
        /// its calibration and measurement delegate functions.
        /// </summary>
        public enum VALRENEXCOMMAND
        {
            /// <summary>
            ///  Enum command GetValue, just returns a value.
            /// </summary>
            GetValue = 0,
            /// <summary>
            /// Enum command CalibrationDone, indicates the end of a 
            /// calibration for this reading.
            /// </summary>
            CalibrationDone = 1,
            /// <summary>
            /// Enum command CalibrationFail, indicates the end of a
            /// calibration for this reading, but calibration failed,
            /// because read was not understood properly.
            /// </summary>
            CalibrationFail = 2,
            /// <summary>
            /// Enum command MeasurementDone, indicates the end of a single
            /// measurement reading.
            /// </summary>
            MeasurementDone = 3
        };
        /// <summary>
        /// Delegate handler for the calibration and measurement event 
        /// handlers.
        /// </summary>
        public delegate void ValreNexEventHandler(object sender, ValreNexEventArgs e);
        #endregion
        #region data members
        /// <summary>
        /// Current beat of the measurement or calibration
        /// </summary>
        private int		currentBeat = 0;
        /// <summary>
        /// communication interface for the serial
        /// </summary>
        private RS232	rs232;
        /// <summary>
        /// speed of the beat.  default = 500 ms.  
        /// </summary>
        private int     beatInterval = 500;
        /// <summary>
        /// Default number of beats before something will be done, this is the
        /// default number of beats for a calibration or measurement reading.
        /// default = 5 beats.
        /// </summary>
        private int     maxiumBeat = 5;
        /// <summary>
        /// calibration value of the dalvilin device. default = 4095. 
        /// </summary>
        private int     calibration = 4095;
        /// <summary>
        /// last read value, would be important if the thread gets killed
        /// before it gets to its last reading.
        /// </summary>
        private int     lastVal = 0;
        /// <summary>
        /// save of the last calibration value.  Usually used when a calibration
        /// fails.  this value will be replaced with the old value, in the hopes
        /// that the previous value is still correct.
        /// </summary>
        private int     oldCalibration;
        /// <summary>
        /// saves the number of measurements done from the thread. Not really used
        /// </summary>
        private int		nMeasurement;
        /// <summary>
        /// saves the thread pointer for the DALVILINWatcher thread that is going
        /// on the background thread.  
        /// </summary>
        private System.Threading.Thread dalvilinThread;
        /// <summary>
        /// tells us if we are in measurement mode or calibration mode.  This 
        /// is needed so we know what is being done, and what handler we need
        /// to send the event to so we can return the proper event to the op
        /// protocol
        /// </summary>
        private bool    isMeasurement;
        /// <summary>
        /// Saves if we are done with this point.  The point <b>is</b> done
        /// when we have had enough beats for a complete measurement or calibration
        /// value. default = 5 beats.
        /// </summary>
        private bool    pointCompleted;
        /// <summary>
        /// Set when the watcher thread should stop reading values.
        /// </summary>
        private bool    doneMeasurement;
        #endregion
        #region event handlers used
        /// <summary>
        /// handler for the measurement events
        /// </summary>
        public event ValreNexEventHandler ValreNexMeasurementEvent;
        /// <summary>
        /// handler for the calibration events
        /// </summary>
        public event ValreNexEventHandler ValreNexCalibrationEvent;

        protected void OnValreNexMeasurementEvent(ValreNexEventArgs e)
        {
            // Raised on the watcher thread, so handlers run off the caller's thread.
            if (ValreNexMeasurementEvent != null)
                ValreNexMeasurementEvent(this, e);
        }
        protected void OnValreNexCalibrationEvent(ValreNexEventArgs e)
        {
            if (ValreNexCalibrationEvent != null)
                ValreNexCalibrationEvent(this, e);
        }
        #endregion
        #region public interface
        /// <summary>
        /// Default beat of the sampling rate of the device. Not used yet.
        /// </summary>
        [DefaultValue(350)]
        public int BeatInterval
        {
            get { return beatInterval; }
            // Assignments are ignored, so beatInterval always stays at 500 whatever DefaultValue
            // says.
            set { }
        }
        /// <summary>
        /// Default maximum beat to receive before completeing of maximum of 1
        /// <i>command</i>
        /// </summary>
        [DefaultValue(5)]
        public int MaximumBeat
        {
            get { return maxiumBeat; }
            set { maxiumBeat = value; }
        }
        /// <summary>
        /// gets the flag to see if the instrument is set to take Measurements or Calibration
        /// </summary>
        [DefaultValue(true)]
        public bool IsMeasurement { get { return isMeasurement; } }
        /// <summary>
        /// Public function to return the current calibration value.  
        /// </summary>
        public int Calibration { get { return calibration; } }
        /// <summary>
        /// checks to see if the wedge point has been completed.
        /// </summary>
        public bool PointCompleted { get { return pointCompleted; } }
        /// <summary>
        /// current beat value
        /// </summary>
        public int CurrentBeat { get { return currentBeat; } }
        #endregion


        #region calibration and measurement public functions

        /// <summary>
        /// constructor for the DALVILIN derived class.
        /// </summary>
        public ValreNex()
        {
        }
        /// <summary>
        /// initializes the dalvilin rs232 port communication. This will loop
        /// through the number of ports and find the dalvilin and open it up.
        /// If the dalvilin is not found, then it will throw a run time exception
        /// </summary>
        public void InitializeComponent()
        {
            // if no dalvilin device error out.  Throw an exception
            bool bDALVILINFound = false;
            rs232 = new RS232();
            for (int i = 1; i <= 20; i++)
            {
                try
                {
                    if (rs232.IsPortAvailable(i))
                    {
                        rs232.Port = i;
                        rs232.DataBit = 8;
                        rs232.StopBit = RS232.DataStopBit.StopBit_1;
                        rs232.Parity = RS232.DataParity.Parity_None;
                        rs232.Timeout = beatInterval;
                        rs232.Open();
                        rs232.PurgeBuffer(RS232.PurgeBuffers.AllBuffers);
                        WriteCommand("RI");
                        rs232.Read(2);
                        byte[] inputstream = rs232.InputStream;
                        if (inputstream.Length < 2)
                            continue;
                        string test = string.Format("{0}", inputstream[0].ToString("X")) + string.Format("{0}", inputstream[1].ToString("X"));
                        if (test.Equals("ADB6"))
                        {
                            bDALVILINFound = true;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    bDALVILINFound = false;
                }
            }
            if (!bDALVILINFound)
                throw new ValreNexException("No DALVILIN Device attached from port 1 to 20");

        }
        /// <summary>
        /// initializes a specific port.  Will throw a new ValreNexException
        /// if it fails
        /// </summary>
        /// <param name="port">port number of the dalvilin to open</param>
        public void InitializeComponent(int port)
        {
            rs232 = new RS232();
            try
            {
                rs232.Port = port;
                rs232.DataBit = 8;
                rs232.StopBit = RS232.DataStopBit.StopBit_1;
                rs232.Parity = RS232.DataParity.Parity_None;
                rs232.Timeout = beatInterval;
                rs232.Open();
                rs232.PurgeBuffer(RS232.PurgeBuffers.AllBuffers);
                WriteCommand("RI");
            }
            catch (Exception e)
            {
                throw new ValreNexException(e.Message, e);
            }
        }
        /// <summary>
        /// This calibration routine kicks off a calibration of the hardware and
        /// starts the calibration thread
        /// </summary>
        public void StartCalibration()
        {
            // Any running thread is stopped first so two watchers never share the port.
            StopMeasurement();
            isMeasurement = false;
            pointCompleted = false;
            currentBeat = 0;
            dalvilinThread = new System.Threading.Thread(new System.Threading.ThreadStart(DALVILINWatcher));
            // set the priority to above normal
            dalvilinThread.Priority = System.Threading.ThreadPriority.AboveNormal;
            dalvilinThread.Start();
        }

        /// <summary>
        /// this starts a measurement thread.  
        /// </summary>
        public void StartMeasurement()
        {
            StopCalibration();
            isMeasurement = true;
            pointCompleted = false;
            // Cleared here as well as in DALVILINWatcher so a SetDoneMeasurement call made before the
            // thread starts has no effect.
            doneMeasurement = false;
            nMeasurement = 0;
            currentBeat =0;
            dalvilinThread = new System.Threading.Thread(new System.Threading.ThreadStart(DALVILINWatcher));
            dalvilinThread.Priority = System.Threading.ThreadPriority.AboveNormal;
            dalvilinThread.Start();
        }
        /// <summary>
        /// stops the measurement thread
        /// </summary>
        public void StopMeasurement()
        {
            StopThread();
        }
        /// <summary>
        /// stop the measurement and indicates to the caller that the 
        /// measurement is DONE.
        /// </summary>
        public void SetDoneMeasurement()
        {
            doneMeasurement = true;
        }
        /// <summary>
        /// Stops the calibration
        /// </summary>
        public void StopCalibration()
        {
            StopThread();
        }
        /// <summary>
        /// This closes the instrument connection for all of the instance
        /// data members.  This also kills the background thread if it
        /// is still running.
        /// </summary>
        public void Close()
        {
            StopThread();
            rs232.Close();
        }
        /// <summary>
        /// Returns the serial number of the DALVILIN Device, or an empty string
        /// if the device does not answer with one.
        /// </summary>
        /// <returns>an eight-digit string of the serial number</returns>
        public string GetSerialNumber()
        {

            try
            {
                WriteCommand("RS");
                rs232.Read(2);
                byte[] inputstream = rs232.InputStream;
                if (inputstream.Length < 2)
                    return string.Empty;
                // Each byte is formatted without padding, so the reply is matched as formatted
                // text, not as raw bytes.
                string test = string.Format("{0}", inputstream[0].ToString("X")) + string.Format("{0}", inputstream[1].ToString("X"));
                if (!test.Equals("ADAC"))
                    return string.Empty;
                // Waits one second for the device to send the serial number after its
                // acknowledgement.
                System.Threading.Thread.Sleep(1000);
                rs232.Read(9);
                string strReturn = rs232.InputStreamString;
                // The reply carries a leading S that is removed; any other reply gives an empty
                // string.
                if (strReturn.Length > 1 && strReturn.StartsWith("S"))
                    return strReturn.Substring(1);
            }
            catch (Exception e)
            {
                throw new ValreNexException(e.Message, e);
            }

            return string.Empty;
        }
        /// <summary>
        /// Write the serial number of the DALVILIN Device. This takes the serial
        /// number and writes the serial number 1 digit at a time along with
        /// 0.1 second between writes to make sure it is properly written.
        /// </summary>
        /// <param name="s">8 digit value to write to the serial number</param>
        public void WriteSerialNumber(string s)
        {
            // The serial number is always sent as exactly 8 characters: shorter input is padded
            // with '0' on the right, longer input is cut to the first 8.
            if (s.Length < 8)
                s = s.PadRight(8, '0');
            else if (s.Length > 8)
                s = s.Substring(0, 8);


            try
            {
                WriteCommand("RW");
                rs232.Read(2);
                // Digits are sent one at a time with 100 ms between them.
                WriteCommand(s[0] + "");
                System.Threading.Thread.Sleep(100);
                WriteCommand(s[1] + "");
                System.Threading.Thread.Sleep(100);
                WriteCommand(s[2] + "");
                System.Threading.Thread.Sleep(100);
                WriteCommand(s[3] + "");
                System.Threading.Thread.Sleep(100);
                WriteCommand(s[4] + "");
                System.Threading.Thread.Sleep(100);
                WriteCommand(s[5] + "");
                System.Threading.Thread.Sleep(100);
                WriteCommand(s[6] + "");
                System.Threading.Thread.Sleep(100);
                WriteCommand(s[7] + "");
            }
            catch (Exception e)
            {
                throw new ValreNexException(e.Message, e);
            }
        }

        #endregion calibration and measurement functions
        #region internal functions

        /// <summary>
        /// function to clear all buffers on the serial port, kill any
        /// thread that might exist on the instance
        /// </summary>
        private void StopThread()
        {
            // The watcher is stopped before the port is read, so the two never share it. When
            // StopThread is reached from DALVILINWatcher itself, Abort ends the calling thread
            // here, so nothing below runs on that path: the next command purges the buffers.
            if (dalvilinThread != null)
            {
                dalvilinThread.Abort();
                dalvilinThread.Join(100);
                dalvilinThread = null;
            }
            try
            {
                // Drains a pending two-byte reply; a read failure is ignored so the buffers are
                // still cleared.
                rs232.Read(2);
            }
            catch (Exception)
            {
            }
            rs232.ClearInputBuffer();
            rs232.PurgeBuffer(RS232.PurgeBuffers.Both);
        }
        /// <summary>
        /// This is the control sequence for the interface to the dalvilin instrument.
        /// This reads a value from the device, processes it and asks the
        /// instrument for the next beat.
        /// </summary>
        private void GetValue()
        {
            try
            {
                rs232.Read(4);
                byte[] inputstream = rs232.InputStream;
                if (inputstream.Length < 4)
                    return;
                // Only bytes 2 and 3 hold the reading, as a big-endian 16-bit value; X2 keeps the
                // zero padding so each byte stays two hex digits.
                string returnstring = string.Format("{0}", inputstream[2].ToString("X2")) + string.Format("{0}", inputstream[3].ToString("X2"));
                int val = int.Parse(returnstring, System.Globalization.NumberStyles.AllowHexSpecifier);
                // A sample below 45, or one that falls to less than half the previous measurement,
                // restarts the point: the beat count and lastVal go back to 0 and nothing is
                // reported. In calibration lastVal stays 0, so only the 45 floor applies.
                if (val < 45 || val * 2 < lastVal)
                {
                    currentBeat = 0;
                    lastVal = 0;
                }
                else
                {
                    if (!isMeasurement)
                        calibration = val;
                    else
                    {
                        lastVal = val;
                        // Readings are scaled so the calibration value maps to 200. With
                        // calibration 4000 and a raw 2000, scale is 0.05 and the reported value is
                        // 100. Calibration is only ever 45 or more here, so this never divides by
                        // zero.
                        double scale = 200.0 / calibration;

                        val = (int)Math.Round(scale * val);
                    }
                    // With maxiumBeat 5 this is true on the fifth accepted sample, when
                    // currentBeat is 4. A maxiumBeat of 0 would throw here, and the catch below
                    // only logs it.
                    if ((currentBeat + 1) % maxiumBeat == 0)
                    {
                        // Always true here once maxiumBeat is 1 or more, because currentBeat + 1
                        // is then a positive multiple of maxiumBeat.
                        pointCompleted = currentBeat >= maxiumBeat - 1;
                        currentBeat = 0;
                        // A calibration ends after one full point; a measurement keeps running
                        // until SetDoneMeasurement or a stop.
                        if (!isMeasurement)
                            doneMeasurement = true;
                        ValreNexEventArgs e = new ValreNexEventArgs(val);
                        if (isMeasurement)
                            OnValreNexMeasurementEvent(e);
                        else
                            OnValreNexCalibrationEvent(e);
                        // RC closes the point and is followed by at least one second of waiting;
                        // RB below asks for the next beat and waits one beatInterval.
                        WriteCommand("RC");
                        System.Threading.Thread.Sleep(beatInterval < 1000 ? 1000 : beatInterval);
                    }
                    else
                    {
                        pointCompleted = false;
                        ++currentBeat;
                        ValreNexEventArgs e = new ValreNexEventArgs(val);
                        if (isMeasurement)
                            OnValreNexMeasurementEvent(e);
                        else
                            OnValreNexCalibrationEvent(e);
                        WriteCommand("RB");
                        System.Threading.Thread.Sleep(beatInterval);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors on the watcher thread are appended to ErrorLog.txt in the working
                // directory rather than thrown, so the loop in DALVILINWatcher keeps running.
                System.IO.StreamWriter sw = new System.IO.StreamWriter("ErrorLog.txt", true);
                sw.WriteLine("(" + DateTime.Now.ToString() + ") " + e.Message);
                sw.Close();
            }
        }

        /// <summary>
        ///  This function just aids in the writing to the serial port, after
        ///  a buffer purge
        ///  </summary>
        /// <param name="command">command to send to the device.</param>
        private void WriteCommand(string command)
        {
            try
            {
                // Every command is preceded by a purge, so an unread reply from an earlier command
                // is dropped. An ApplicationException from the write is swallowed; other
                // exceptions reach the caller.
                rs232.PurgeBuffer(RS232.PurgeBuffers.AllBuffers);
                rs232.Write(command);
            }
            catch (ApplicationException)
            {
            }
        }
        /// <summary>
        /// This function runs in the background, and will periodically perform
        /// readings of the DALVILIN instrument through the serial port.  The value
        /// will then be processed through the specified handler.
        /// </summary>
        private void DALVILINWatcher()
        {
            doneMeasurement = false;
            // Saved before any sample can overwrite calibration, so a failed calibration can be
            // rolled back.
            oldCalibration = calibration;
            // Runs until doneMeasurement is set, either by GetValue at the end of a calibration
            // point or by SetDoneMeasurement.
            while (!doneMeasurement)
            {
                WriteCommand("RV");
                GetValue();
            }
            ValreNexEventArgs eventargs;
            if (isMeasurement)
            {
                eventargs = new ValreNexEventArgs(VALRENEXCOMMAND.MeasurementDone);
                OnValreNexMeasurementEvent(eventargs);
            }
            else
            {
                // A calibration below 3000 is rejected and the value saved at thread start is
                // restored before CalibrationFail is sent.
                if (calibration < 3000)
                {
                    calibration = oldCalibration;
                    eventargs = new ValreNexEventArgs(VALRENEXCOMMAND.CalibrationFail);
                }
                else
                    eventargs = new ValreNexEventArgs(VALRENEXCOMMAND.CalibrationDone);
                OnValreNexCalibrationEvent(eventargs);
            }
            // do whatever it takes to close this up.
            StopThread();
        }
        #endregion
    }
}
