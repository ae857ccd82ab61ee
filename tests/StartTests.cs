/*
 * Checks the state a fresh start produces: the trial, the main window, the tip checkbox, the count
 * of trial days and the splitting of treatment tabs. Each test begins from TestDatabase.Reset,
 * which rebuilds the tables and clears DALVILINApp's static state, so the first settings read acts
 * as a first start. Values that must survive a restart are checked by replacing the private
 * _appSettings with a new AppSettingDB and reading again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Forms;
using Xunit;

namespace DALVILIN.Tests
{
    public class StartTests
    {
        public StartTests() { TestDatabase.Reset(); }

        [Fact]
        public void FirstStartBeginsTheTrial()
        {
            Assert.True(DALVILINApp.isDemo);
            // On the first start the trial has 14 days left, and today's short date is stored as
            // firstDay.
            Assert.Equal(14, DALVILINApp.how_many_days_left());
            Assert.Equal(DateTime.Today.ToShortDateString(), DALVILINApp.getAppSettingDB().getSetting("firstDay"));
            Assert.False(register.IsValidCode("Jane Sample", "0000000000"));
        }

        [Fact]
        public void MainWindowShowsTheClientManager()
        {
            MainForm main = Gui.StartMainForm();
            try
            {
                // Starting the main window without a device reports that the device was not found.
                // The client manager opens as the active child with a total of 0.
                Assert.Contains("DALVILIN 2005 device was not found.", Gui.Messages);
                ClientManager manager = main.getClientManager();
                Assert.Equal("Total Clients:0", Gui.Field<Label>(manager, "lbTotal").Text);
                Assert.Same(manager, main.ActiveMdiChild);
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void TipUntickedIsNotShownAgain()
        {
            Tip tip = new Tip();
            tip.Show();
            Gui.Field<CheckBox>(tip, "chkShowTips").Checked = false;
            tip.Close();
            // After the tip closes with its box unticked, a fresh settings object reads ShowTips
            // as "NO" from the database.
            TestDatabase.SetStatic("_appSettings", new AppSettingDB());
            Assert.Equal("NO", DALVILINApp.getAppSettingDB().getSetting("ShowTips"));
        }

        [Fact]
        public void TrialDaysCountFromTheFirstDayAndEndAtZero()
        {
            AppSettingDB settings = DALVILINApp.getAppSettingDB();
            Assert.True(DALVILINApp.isDemo);
            // With firstDay 10 days ago, 14 − 10 = 4 days are left. At 14 days ago the count is 0,
            // and a firstDay 2 days in the future also gives 0 rather than more days.
            settings.saveSetting("firstDay", DateTime.Today.AddDays(-10).ToShortDateString());
            Assert.Equal(4, DALVILINApp.how_many_days_left());
            settings.saveSetting("firstDay", DateTime.Today.AddDays(-14).ToShortDateString());
            Assert.Equal(0, DALVILINApp.how_many_days_left());
            settings.saveSetting("firstDay", DateTime.Today.AddDays(2).ToShortDateString());
            Assert.Equal(0, DALVILINApp.how_many_days_left());
            DALVILINApp.isDemo = false;
            // writeToDB stores isDemo = false, and the flag stays false after the settings are
            // reloaded.
            settings.writeToDB();
            TestDatabase.SetStatic("_appSettings", new AppSettingDB());
            Assert.False(DALVILINApp.isDemo);
        }

        [Fact]
        public void TreatmentTabsSplitAtBars()
        {
            AppSettingDB settings = DALVILINApp.getAppSettingDB();
            // The default Acupuncture tabs split into two entries. A HerbTabs value with no bar
            // gives a one-item list, and Massage, which has no tabs set here, gives an empty list.
            Assert.Equal(new ArrayList { "Standard", "Self-Defined" }, settings.getTreatmentTabs("Acupuncture"));
            settings.saveSetting("HerbTabs", "A");
            Assert.Equal(new ArrayList { "A" }, settings.getTreatmentTabs("Herb"));
            Assert.Empty(settings.getTreatmentTabs("Massage"));
        }
    }
}
