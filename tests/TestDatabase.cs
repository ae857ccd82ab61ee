using System.Data;
using System.IO;
using System.Reflection;
using DALVILIN.Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALVILIN.Tests
{
    /// <summary>
    /// Gives each test a clean database through the program's one connection, and clears
    /// DALVILINApp's static state as a new start would.
    /// </summary>
    public static class TestDatabase
    {
        public static void Reset()
        {
            DataSet ds = DataAccess.getDataSet("select type, name from sqlite_master where type in ('table', 'view') and name not like 'sqlite_%'");
            foreach (DataRow r in ds.Tables[0].Rows)
                DataAccess.ExecuteNonQuery("drop " + r["type"] + " [" + r["name"] + "]");
            DataAccess.ExecuteNonQuery(File.ReadAllText(DALVILINApp.DALVILINPath + "data/DALVILIN.sql"));
            SetStatic("_appSettings", new AppSettingDB());
            SetStatic("_MeasurePoints", null);
            SetStatic("_library", null);
            DALVILINApp.CurrentClientID = 0;
        }

        public static void SetStatic(string field, object value)
        {
            typeof(DALVILINApp).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }
    }
}
