using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ElneTo.DatabaseHelp;
using SQLiteUtil;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class DataAccessSqliteTests
    {
        /// <summary>
        /// A fresh SoftCfg.db beside the shipped schema script, as db\ holds them after a build.
        /// </summary>
        static string FreshCfgDb()
        {
            string dir = TestUtil.NewDir();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "SoftCfg.sql"), Path.Combine(dir, "SoftCfg.sql"));
            return Path.Combine(dir, "SoftCfg.db");
        }

        static MsSlqMultItems Item(string name, string val, bool fuzzy = false)
        {
            return new MsSlqMultItems { name = name, val = val, fFuzzyQuery = fuzzy };
        }

        [Fact]
        public void FirstStartScriptMakesTablesAndOneAdministrator()
        {
            string db = FreshCfgDb();

            Assert.True(SQLiteHelper.ExcuteDbScript(db));
            Assert.True(SQLiteHelper.ExcuteDbScript(db));

            foreach (string tab in new[] { "userMsg", "pjfl", "bxbmMsg", "bxr_msg", "CompanyMsg" })
            {
                Assert.True(SQLiteHelper.IsTableExist(db, tab), tab);
            }
            Assert.False(SQLiteHelper.IsTableExist(db, "DbVerInfo"));
            DataTable admin = SQLiteHelper.MultCondGetTabRecord(db, "userMsg", Item("userNo", "001"));
            Assert.Single(admin.Rows);
            Assert.Equal(8, admin.Columns.Count);
            Assert.Equal("123456", SQLiteHelper.AccurateGetTabOneRecord(db, "userPsw", "userMsg", "userNo", "001"));
            Assert.Equal("Y", admin.Rows[0]["recDelPermission"]);
        }

        [Fact]
        public void StartupUpgradeOnShippedSchemaCreatesVersionTableAndAddsUserFields()
        {
            string db = FreshCfgDb();
            SQLiteHelper.ExcuteDbScript(db);

            Assert.True(SQLiteHelper.CreateDataTable(db, "DbVerInfo", new Dictionary<string, string> { { "DbName", "varchar(100)" }, { "CurDbVer", "varchar(100)" } }));
            Assert.True(SQLiteHelper.InsertNewVals(db, "DbVerInfo", Item("DbName", "EleInvo"), Item("CurDbVer", "1")));
            Assert.True(SQLiteHelper.CreateDataTable(db, "DbVerInfo", new Dictionary<string, string> { { "DbName", "varchar(100)" } }));

            Assert.False(SQLiteHelper.JudgeFieldExist(db, "userMsg", "RdPdfWayInput"));
            //a name that only a longer field's name holds is no field
            Assert.False(SQLiteHelper.JudgeFieldExist(db, "userMsg", "user"));
            Assert.True(SQLiteHelper.AddNewFields2DbTab(db, "SoftCfg", "userMsg", new Dictionary<string, string> { { "RdPdfWayInput", "20" }, { "ModifyRec", "20" } }));
            Assert.True(SQLiteHelper.JudgeFieldExist(db, "userMsg", "ModifyRec"));
            Assert.Equal(10, SQLiteHelper.GetTabAllRecord(db, "userMsg").Columns.Count);
        }

        [Fact]
        public void InsertQueryUpdateDeleteOnShippedSchema()
        {
            string db = FreshCfgDb();
            SQLiteHelper.ExcuteDbScript(db);

            Assert.True(SQLiteHelper.InsertNewVals(db, "bxr_msg", Item("bxrmjp", "ZS"), Item("bxrm", "张三"), Item("bxrgh", "12053751"), Item("bxrzw", ""), Item("bxrbm", "市场部")));
            Assert.True(SQLiteHelper.InsertNewVals(db, "bxr_msg", Item("bxrm", "O'Neil"), Item("bxrgh", "2"), Item("bxrbm", "开发部")));
            Assert.True(SQLiteHelper.MatchItemValue(db, "bxr_msg", "bxrgh", "12053751"));
            Assert.Single(SQLiteHelper.MultCondGetTabRecord(db, "bxr_msg", Item("bxrm", "Nei", true)).Rows);

            Assert.True(SQLiteHelper.UpdateValue(db, "bxr_msg", "bxrgh", "12053751", Item("bxrbm", "服务部"), Item("bxrzw", "经理")));
            DataTable row = SQLiteHelper.MultCondGetTabRecord(db, "bxr_msg", Item("bxrgh", "12053751"));
            Assert.Equal("服务部", row.Rows[0]["bxrbm"]);
            Assert.Equal("经理", row.Rows[0]["bxrzw"]);

            Assert.True(SQLiteHelper.MultCondDelTabRecord(db, "bxr_msg", Item("bxrgh", "12053751")));
            Assert.False(SQLiteHelper.MatchItemValue(db, "bxr_msg", "bxrgh", "12053751"));
            Assert.Single(SQLiteHelper.GetTabAllRecord(db, "bxr_msg").Rows);

            //a bulk insert that fails on its second row adds none and leaves the file free for the next write
            SQLiteHelper.ExcuteNonSQL("CREATE TABLE bulkTab (a varchar(10) UNIQUE)", db);
            DataTable bulk = new DataTable();
            bulk.Columns.Add("a");
            bulk.Rows.Add("x");
            bulk.Rows.Add("x");
            Assert.ThrowsAny<Exception>(() => SQLiteHelper.InsertDataBulkWay(db, "bulkTab", bulk));
            Assert.True(SQLiteHelper.InsertNewVals(db, "bulkTab", Item("a", "y")));
            Assert.Single(SQLiteHelper.GetTabAllRecord(db, "bulkTab").Rows);

            //an adapter reads its own database, whichever file the helper opened since
            System.Data.SQLite.SQLiteDataAdapter adapter = SQLiteHelper.GetDataAdapter("SELECT * FROM bxr_msg", db);
            Assert.False(SQLiteHelper.IsTableExist(Path.Combine(TestUtil.NewDir(), "other.db"), "bxr_msg"));
            DataTable filled = new DataTable();
            adapter.Fill(filled);
            Assert.Equal("O'Neil", filled.Rows[0]["bxrm"]);
        }
    }
}
