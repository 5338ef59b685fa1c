using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ElneTo.DatabaseHelp;
using SQLiteUtil;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class StubsTests
    {
        #region SQLite (System.Data.SQLite stand-in over Mono.Data.Sqlite + SQLCipher)

        // Each test gets its own file in SQLiteHelper's folder (db/ under the folder the tests run from).
        private static string NewDbFile(string name)
        {
            string dbDir = Path.GetDirectoryName(SQLiteHelper.RecDbFullName.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(dbDir);
            string file = Path.Combine(dbDir, name + "_" + Guid.NewGuid().ToString("N") + ".db");
            return file;
        }

        private static Dictionary<string, string> InvoCols()
        {
            return new Dictionary<string, string> { { "fpdm", "varchar(20)" }, { "fphm", "varchar(20)" } };
        }

        private static MsSlqMultItems Item(string name, string val)
        {
            return new MsSlqMultItems { name = name, val = val };
        }

        [Fact]
        public void SQLiteHelperBacksADatabaseUpAndRestoresIt()
        {
            string db = NewDbFile("rec");
            SQLiteHelper.CreateDataTable(db, "record", InvoCols());
            SQLiteHelper.InsertNewVals(db, "record", Item("fpdm", "044001900111"), Item("fphm", "12345678"));

            string bakDir = TestUtil.NewDir();
            Assert.True(SQLiteHelper.DbBackup(Path.GetFileName(db), ".rec", bakDir));
            string bak = Directory.GetFiles(bakDir).Single();

            Assert.True(SQLiteHelper.DelTabAllRec(db, "record"));
            Assert.Equal(0, SQLiteHelper.GetDataTable("SELECT * FROM record", db).Rows.Count);
            Assert.True(SQLiteHelper.DbRecovery(db, "record", bak));
            DataTable dt = SQLiteHelper.GetDataTable("SELECT fpdm, fphm FROM record", db);
            Assert.Equal("044001900111", dt.Rows.Cast<DataRow>().Single()["fpdm"]);
        }

        [Fact]
        public void DbRecoveryRefusesABackupWithoutTheTableAndKeepsTheDatabase()
        {
            string db = NewDbFile("cfg");
            SQLiteHelper.CreateDataTable(db, "userMsg", new Dictionary<string, string> { { "id", "varchar(10)" } });
            Assert.True(SQLiteHelper.InsertNewVals(db, "userMsg", Item("id", "001")));
            string other = NewDbFile("other");
            SQLiteHelper.CreateDataTable(other, "record", InvoCols());

            Assert.False(SQLiteHelper.DbRecovery(db, "userMsg", other));
            Assert.False(SQLiteHelper.DbRecovery(db, "userMsg", Path.Combine(TestUtil.NewDir(), "none.db")));
            Assert.True(SQLiteHelper.MatchItemValue(db, "userMsg", "id", "001"));
        }

        #endregion
    }
}
