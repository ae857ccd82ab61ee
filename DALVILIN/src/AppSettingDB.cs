/*
 * Keeps application settings as name/value pairs, loaded from the AppSetting table into an
 * in-memory list. Lookups and saves work only on that list. writeToDB pushes every item back to
 * the table and then reloads the whole list. getTreatmentTabs reads one setting and splits it on
 * "|" into separate tab names.
 */
using System;
using System.Collections;
using System.Data;
using DALVILIN.Class;

namespace DALVILIN
{
    /// <summary>
    /// A SettingID of 0 marks an item created in memory that writeToDB saves through the insert
    /// path.
    /// </summary>
    public class AppSettingItem
    {
        private String mSettingName;
        private String mSettingValue;
        private long mSettingID;
        
        public AppSettingItem()
        {
            SettingName = "";
            SettingValue = "";
        }

        public long SettingID
        {
            get { return mSettingID; }
            set { mSettingID = value; }
        }

        public String SettingName
        {
            get { return mSettingName; }
            set { mSettingName = value; }
        }

        public String SettingValue
        {
            get { return mSettingValue; }
            set { mSettingValue = value; }
        }
    }

    public class AppSettingDB
    {
        public ArrayList Items;
        /// <summary>
        /// Linear search with exact, case-sensitive name comparison; returns the first match, or
        /// null when no item has that name.
        /// </summary>
        public AppSettingItem getItem(string SettingName)
        {
            foreach (AppSettingItem item in Items)
            {
                if (item.SettingName == SettingName)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// A missing setting and a setting stored with an empty value both come back as "", so
        /// callers cannot tell them apart.
        /// </summary>
        public string getSetting(string SettingName)
        {
            AppSettingItem item = getItem(SettingName);
            if (item == null)
                return "";

            return item.SettingValue;
        }

        /// <summary>
        /// Changes only the in-memory list; nothing reaches the table until writeToDB is called.
        /// </summary>
        public void saveSetting(String settingname, String settingvalue)
        {
            AppSettingItem item;
            item = getItem(settingname);

            if (item == null)
            {
                item = new AppSettingItem();
                item.SettingID = 0;
                item.SettingName = settingname;
                item.SettingValue = settingvalue;
                Items.Add(item);
            }
            else
            {
                item.SettingValue = settingvalue;
            }
        }

        /// <summary>
        /// Saves every item, changed or not: ID 0 goes through SaveObject with true, any other ID
        /// through a query filtered on that ID with false.
        /// </summary>
        public void writeToDB()
        {
            foreach (AppSettingItem item in Items)
            {
                if (item.SettingID == 0)
                {
                    DataAccess.SaveObject("Select * from AppSetting",
                        true, item);
                }
                else
                {
                    DataAccess.SaveObject("Select * from AppSetting where Settingid=" +
                        item.SettingID, false, item);
                }
            }
            // The reload replaces every item object, so an item fetched with getItem before this
            // call no longer belongs to Items.
            getAllItems();
        }

        public AppSettingDB()
        {
            getAllItems();
        }

        /// <summary>
        /// Discards the current list and rebuilds it from the table; Int64.Parse throws if a
        /// SettingID value is not numeric.
        /// </summary>
        private void getAllItems()
        {
            if (Items != null)
            {
                Items.Clear();
                Items = null;
            }

            Items = new ArrayList();
            DataSet ds = DataAccess.getDataSet("Select * from AppSetting");
            AppSettingItem item;
            foreach (DataRow datarow in ds.Tables[0].Rows)
            {
                item = new AppSettingItem();
                item.SettingID = Int64.Parse(datarow["SettingID"].ToString());
                item.SettingName = datarow["SettingName"].ToString();
                item.SettingValue = datarow["SettingValue"].ToString();
                Items.Add(item);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Reads the setting named title + "Tabs"; for "A|BC" the loop collects "A", meets "|" and
        /// stores it, then collects "BC" and stores it at the last character, giving ["A", "BC"].
        /// </summary>
        public ArrayList getTreatmentTabs(String _treatmentTitle)
        {
            String tabs = getSetting(_treatmentTitle + "Tabs");
            ArrayList tabsarr = new ArrayList();
            if (tabs.Length == 0)
                return tabsarr;

            string strTmp = "";
            // The loop has no condition and only leaves through the break at the last character; i
            // advances inside the body.
            for (int i = 0; ; )
            {
                strTmp += tabs.Substring(i, 1);
                if (i == tabs.Length - 1)
                {
                    tabsarr.Add(strTmp);
                    break;
                }
                else if (tabs.Substring(++i, 1) == "|")
                {
                    tabsarr.Add(strTmp);
                    strTmp = "";
                    // Steps past the separator so "|" is not copied into the next tab name.
                    i++;
                }
            }
            return tabsarr;
        }
    }
}
