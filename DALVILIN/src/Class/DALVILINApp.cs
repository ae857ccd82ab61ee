/*
 * Program entry point and holder of shared static state. Main loads settings first, because isDemo
 * and how_many_days_left read _appSettings. It then enforces the demo period, tries to open the
 * device, and runs the main form. MeasurePoints and Library are created on first access and reused
 * after that.
 */
using System;
using System.Windows.Forms;
using DALVILIN.Device;
using DALVILIN.Forms;

namespace DALVILIN.Class
{
    public class DALVILINApp
    {
        public static long CurrentClientID = 0;
        
        private static ValreNex _device;
        /// <summary>
        /// Null when device initialization threw ValreNexException in Main, so users of Device must
        /// handle null.
        /// </summary>
        public static ValreNex Device
        {
        	get { return _device; }
        	set { _device = value; }
        }
        public const int MAX_DEMO_DAYS = 15;
        private static DALVILIN.Forms.MainForm mainform;

        private static AppSettingDB _appSettings;

        private static MeasurePointDB _MeasurePoints;

        private static Library _library;

        /// <summary>
        /// Cuts the length of "DALVILIN.EXE" off the assembly path, e.g. "C:\App\DALVILIN.EXE"
        /// becomes "C:\App\", which keeps the trailing separator that callers append file names to.
        /// </summary>
        public static String DALVILINPath
        {
        	get 
        	{ 
                String epath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                epath = epath.Substring(0, epath.Length - "DALVILIN.EXE".Length);
                return epath;
       	    }
        }

        public static String getDefaultReportFileName()
        {
            return DALVILINPath + "Dalvilin.pdf";
        }
	
        /// <summary>
        /// True unless the stored value is exactly "false"; a missing setting also counts as a
        /// regular user.
        /// </summary>
        public static bool isRegularUser
        {
            get { return _appSettings.getSetting("Regular User") != "false"; }
        }

        public static MeasurePointDB MeasurePoints
        {
            get
            {
                if (_MeasurePoints == null)
                {
                    _MeasurePoints = new MeasurePointDB();
                }
                return _MeasurePoints;
            }
        }

        public static Library Library
        {
            get
            {
                if (_library == null)
                {
                    _library = new Library();
                }
                return _library;
            }
        }

        public static AppSettingDB getAppSettingDB()
        {
            return _appSettings;
        }

        /// <summary>
        /// Days left is firstDay + 14 minus today: a firstDay of today gives 14, and 14 days later
        /// gives 0. Only results from 1 to 15 are returned, anything else returns 0.
        /// </summary>
        public static int how_many_days_left()
        {
            AppSettingItem objFirstDay = _appSettings.getItem("firstDay");
            if (objFirstDay == null)
            {
                _appSettings.saveSetting("firstDay",DateTime.Today.ToShortDateString());
                _appSettings.writeToDB();
                // Fetched again because writeToDB rebuilt the item list with new objects.
                objFirstDay = _appSettings.getItem("firstDay");
            }
            // DateTime.Parse uses the current culture, so the stored short-date string must parse
            // under the culture it was written with.
            DateTime TST1 = DateTime.Parse(objFirstDay.SettingValue);
            TimeSpan tsDayLeft = TST1.AddDays(14) - DateTime.Today;
            if (tsDayLeft.Days > 0 && tsDayLeft.Days <= MAX_DEMO_DAYS)
                return tsDayLeft.Days;
            return 0;
        }

        /// <summary>
        /// On first run, the getter stores firstDay and isDemo="true" and writes them. The setter
        /// only changes memory, so writeToDB is still needed to persist it.
        /// </summary>
        public static bool isDemo
        {
            get
            {
                
                AppSettingItem objIsDemo = _appSettings.getItem("isDemo");
                if (objIsDemo == null)
                {
                    _appSettings.saveSetting("firstDay", DateTime.Today.ToShortDateString());
                    _appSettings.saveSetting("isDemo", "true");
                    _appSettings.writeToDB();
                    return true;
                }
                return objIsDemo.SettingValue != "false"; 
            }
            set 
            {
                _appSettings.saveSetting("isDemo",value?"true":"false");
            }
        }

        public static DALVILIN.Forms.MainForm getMainForm()
        {
            return mainform;
        }

        [STAThread]
        static void Main()
        {
            _appSettings = new AppSettingDB();

            if (isDemo)
            {
                Welcome objWelcome = new Welcome();
                objWelcome.ShowDialog();
                objWelcome = null;
                // Exits before any device or form is created once no demo days remain.
                if (how_many_days_left() == 0)
                    return;
            }
            
            // A failed initialization is swallowed and leaves Device null, so the program
            // continues without a device.
            _device = new ValreNex();
            try
            {
                _device.InitializeComponent();
            }
            catch (DALVILIN.Device.ValreNexException)
            {
                // ignore.
                _device = null;
            }
            
            mainform = new MainForm();
            Application.Run(mainform);
        }
    }
}
