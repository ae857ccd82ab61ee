using System;
using DALVILIN.Class;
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
            Assert.Equal(14, DALVILINApp.how_many_days_left());
            Assert.Equal(DateTime.Today.ToShortDateString(), DALVILINApp.getAppSettingDB().getSetting("firstDay"));
        }
    }
}
