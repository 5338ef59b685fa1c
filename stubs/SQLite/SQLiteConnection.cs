/*
 * Stand-in for System.Data.SQLite (SQLiteConnection, SQLiteConnectionStringBuilder): the served
 * package opens a database with a password only through its paid extension, so these types hand
 * the work on to Mono's own Mono.Data.Sqlite. The password is applied by Mono.Data.Sqlite with
 * sqlite3_key, which encrypts the file when MONO_CONFIG maps `sqlite3` onto libsqlcipher (see
 * README and monoenv.sh). Only the members the program calls are here.
 */
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : DbConnection
    {
        private readonly SqliteConnection inner = new SqliteConnection();
        private string connectionString = string.Empty;

        public SQLiteConnection()
        {
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public override string Database
        {
            get { return inner.Database; }
        }

        public override string DataSource
        {
            get { return inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        public override void Open()
        {
            if (inner.State != ConnectionState.Closed)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            inner.ConnectionString = ForNativeLibrary(connectionString);
            inner.Open();
        }

        public override void Close()
        {
            inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        /// <summary>
        /// 清除连接池
        /// </summary>
        public static void ClearAllPools()
        {
            SqliteConnection.ClearAllPools();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SQLiteCommand(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }

        // The program names its files with backslashes; Mono maps them for managed file access
        // (MONO_IOMAP), but the native library opens the path as it gets it.
        private static string ForNativeLibrary(string connStr)
        {
            DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
            csb.ConnectionString = connStr;
            if (Path.DirectorySeparatorChar != '\\' && csb.TryGetValue("Data Source", out object ds) && ds != null)
            {
                csb["Data Source"] = ds.ToString().Replace('\\', Path.DirectorySeparatorChar);
            }
            return csb.ConnectionString;
        }
    }

    public class SQLiteConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource
        {
            get { return TryGetValue("Data Source", out object v) ? Convert.ToString(v) : null; }
            set { this["Data Source"] = value; }
        }

        public string Password
        {
            get { return TryGetValue("Password", out object v) ? Convert.ToString(v) : null; }
            set { this["Password"] = value; }
        }

        /// <summary>
        /// 命令默认超时（秒）
        /// </summary>
        public int DefaultTimeout
        {
            get { return TryGetValue("Default Timeout", out object v) ? Convert.ToInt32(v) : 30; }
            set { this["Default Timeout"] = value; }
        }
    }
}
