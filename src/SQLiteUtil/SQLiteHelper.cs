/*
 * A static helper over System.Data.SQLite that reads and writes password-protected database files
 * kept in a "db" folder under the working directory. Most public methods build SQL text from table
 * and column names plus numbered value parameters made by AddParam. They then hand the text to one
 * of four private runners: ExcuteNonSQL, GetCntByExecuteNonQry, GetDataTable and GetDataAdapter.
 * Each runner rebuilds a connection string for the given file, opens a connection, runs the
 * command, and closes it and clears all pools in finally. All runners but GetDataAdapter share one
 * static connection, so each call must finish before the next one opens it again. Beside queries
 * and updates there are schema helpers that add tables or columns, plus file-copy backup and
 * restore.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Collections.Generic;
using Utility;
using ElneTo.DatabaseHelp;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;

namespace SQLiteUtil
{
    public class SQLiteHelper
    {
        #region 私有成员变量声明部分

        private static string ConfigSqlConnStr = string.Empty;
        private static string RecDatSqlConnStr = string.Empty;
        /// <summary>
        /// Static initializers run once, when the class is first used, so this and every path built
        /// from it keep the working directory of that moment even if the directory changes later.
        /// </summary>
        private static string DbPath = Environment.CurrentDirectory + @"\db";
        /// <summary>
        /// Folder that DbBackup writes into when it is given no backup path.
        /// </summary>
        private static string DbMunualBakupPathStr = Environment.CurrentDirectory + @"\db\bakup\manual";
        /// <summary>
        /// The only path here that callers can change, through the DbAutoBakupPath property.
        /// </summary>
        private static string DbAutoBakupPathStr = Environment.CurrentDirectory + @"\db\bakup\auto";
        private static string RecDbNameStr = "RecDat.db";
        /// <summary>
        /// Built from DbPath at initialization; with a working directory of C:\App this is
        /// C:\App\db\RecDat.db.
        /// </summary>
        private static string RecDbFullNameStr = DbPath + @"\" + RecDbNameStr;
        private static string CfgDbNameStr = "SoftCfg.db";
        private static string CfgDbFullNameStr = DbPath + @"\" + CfgDbNameStr;
        /// <summary>
        /// One connection object shared by ExcuteNonSQL, GetCntByExecuteNonQry, IsTableExist,
        /// GetDataTable and AdapterUpd. Each of them sets its connection string, opens it and
        /// closes it in finally, so the next call starts from a closed connection.
        /// </summary>
        private static SQLiteConnection conn = new SQLiteConnection();
        /// <summary>
        /// Applied as the Password of every connection string built in this class, including the
        /// caller-held builder in MultCondDelTabRecdAdvVer.
        /// </summary>
        private const string SQLiteDbPsw = "<SQLITE_DB_PASSWORD>";

        //数据连接字符
        private static SQLiteConnectionStringBuilder DbConnStrBuilder;
                
        #endregion

        #region 属性

        /// <summary>
        /// 数据库自动备份路径定义
        /// </summary>
        public static string DbAutoBakupPath
        {
            get
            {
                return SQLiteHelper.DbAutoBakupPathStr;
            }
            set
            {
                // The new path is returned to every later reader of DbAutoBakupPath.
                SQLiteHelper.DbAutoBakupPathStr = value;
            }
        }

        /// <summary>
        /// 数据库名
        /// </summary>
        public static string RecDbName
        {
            get
            {
                return SQLiteHelper.RecDbNameStr;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// 数据库名
        /// </summary>
        public static string CfgDbName
        {
            get
            {
                return SQLiteHelper.CfgDbNameStr;
            }
            set
            {

            }
        }

        /// <summary>
        /// 数据库全名
        /// </summary>
        public static string RecDbFullName
        {
            get
            {
                return SQLiteHelper.RecDbFullNameStr;
            }
            set
            {
            }
        }

        /// <summary>
        /// 数据库全名
        /// </summary>
        public static string CfgDbFullName
        {
            get
            {
                return SQLiteHelper.CfgDbFullNameStr;
            }
            set
            {
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// All members are static, so an instance carries no state of its own.
        /// </summary>
        public SQLiteHelper()
        {
        }

        #endregion

        #region 数据库功能函数

        /// <summary>
        /// 添加查询参数 返回参数名
        /// </summary>
        private static string AddParam(List<SQLiteParameter> pars, string val)
        {
            // The name comes from the list size before the add, so successive calls give @p0, @p1,
            // @p2 and so on, and each name is unique within one list. A null value is stored as an
            // empty string, so a null argument never binds as SQL NULL.
            string name = "@p" + pars.Count.ToString();
            pars.Add(new SQLiteParameter(name, val ?? string.Empty));
            return name;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        public static bool ExcuteNonSQL(string sql, string DbFileFullName)
        {
            // Runs the text as given, with no bound parameters.
            return ExcuteNonSQL(sql, DbFileFullName, null);
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        private static bool ExcuteNonSQL(string sql, string DbFileFullName, List<SQLiteParameter> pars)
        {
            try
            {
                // A new builder per call points the shared connection at DbFileFullName, so
                // different database files can be used one after another.
                DbConnStrBuilder = new SQLiteConnectionStringBuilder();
                DbConnStrBuilder.DataSource = DbFileFullName;
                DbConnStrBuilder.Password = SQLiteDbPsw;
                conn.ConnectionString = DbConnStrBuilder.ConnectionString;
                conn.Open();
                DbCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = sql;
                if (pars != null)
                {
                    // The placeholders in sql must be exactly the names that AddParam produced
                    // into this same list.
                    cmd.Parameters.AddRange(pars.ToArray());
                }
                // Gives true only when at least one row was inserted, changed or deleted. A
                // statement that touches no rows gives false even when it succeeds, so schema
                // callers such as CreateDataTable judge success by the absence of an exception
                // instead.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                // The message goes to the console and the exception is thrown on to the caller;
                // the finally block still closes the connection first.
                Console.WriteLine(err.Message);
                throw err;
            }
            finally
            {
                conn.Close();
                // Discards any pooled connections, so no pooled handle to the file outlives the
                // call.
                SQLiteConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// 针对统计查询的方式返回结果
        /// </summary>
        public static int GetCntByExecuteNonQry(string sql, string DbFileFullName)
        {
            // Runs sql with no bound parameters and returns its first value as an int.
            return GetCntByExecuteNonQry(sql, DbFileFullName, null);
        }

        /// <summary>
        /// 针对带参数的统计查询的方式返回结果
        /// </summary>
        private static int GetCntByExecuteNonQry(string sql, string DbFileFullName, List<SQLiteParameter> pars)
        {

            try
            {
                DbConnStrBuilder = new SQLiteConnectionStringBuilder();
                DbConnStrBuilder.DataSource = DbFileFullName;
                DbConnStrBuilder.Password = SQLiteDbPsw;
                conn.ConnectionString = DbConnStrBuilder.ConnectionString;
                conn.Open();
                DbCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = sql;
                if (pars != null)
                {
                    cmd.Parameters.AddRange(pars.ToArray());
                }
                // ExecuteScalar gives the first column of the first row. No rows gives null, which
                // Convert.ToInt32 turns into 0. For COUNT(*) queries, as the MultCond callers
                // build, there is always exactly one row.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
            finally
            {
                conn.Close();
                SQLiteConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// 根据表名判断数据库文件中是否存在该数据表
        /// </summary>
        public static bool IsTableExist(string DbFileFullName, string tb)
        {
            // Counts the entries named tb in the schema table that are of type table; views and
            // indexes are not counted.
            string strText = @"SELECT count(*) FROM sqlite_master WHERE type='table' AND name = @tb";
            // Starts at -1 so that a failed query can be told apart from a real count of zero.
            int num = -1;
            try
            {
                DbConnStrBuilder = new SQLiteConnectionStringBuilder();
                DbConnStrBuilder.DataSource = DbFileFullName;
                DbConnStrBuilder.Password = SQLiteDbPsw;
                conn.ConnectionString = DbConnStrBuilder.ConnectionString;
                conn.Open();
                DbCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = strText;
                // A null name is bound as an empty string, which matches no table and so yields
                // false.
                cmd.Parameters.Add(new SQLiteParameter("@tb", tb ?? string.Empty));
                num = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception err)
            {
                // The error is only logged, not rethrown, and num keeps its -1.
                UtilityHeper.WrErrLog("数据库版本检测出错：" + err.Message);
            }
            finally
            {
                conn.Close();
                SQLiteConnection.ClearAllPools();
            }
            // Only a count of exactly 0 gives false. If the query throws, num stays -1 and the
            // method returns true.
            if (num == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 生成数据集表数据结构
        /// </summary>
        /// <param name="DbFileFullName">数据库文件全名</param>
        /// <param name="dt">数据表名</param>
        /// <param name="dic">字段名与字段类型</param>
        public static bool CreateDataTable(string DbFileFullName, string dt, Dictionary<string, string> dic)
        {

            // Returns true at once when the table already exists, without comparing its columns to
            // dic.
            bool result=true;
            if (IsTableExist(DbFileFullName, dt))
            {
                result = true;
            }
            else
            {
                string tab = "";
                // Joins each key and its type with a space, and the pairs with commas, in
                // dictionary order. {Id:"INTEGER", Name:"TEXT"} for table T gives CREATE TABLE
                // T(Id INTEGER,Name TEXT). An empty dic gives "T()", which SQLite rejects, so the
                // result is false.
                foreach (string key in dic.Keys)
                {
                    if (String.IsNullOrEmpty(tab))
                    {
                        tab = key + " " + dic[key];
                    }
                    else
                    {
                        tab = tab + "," + key + " " + dic[key];
                    }
                }
                string sql = "CREATE TABLE " + dt + "(" + tab + ")";
                try
                {
                    // The bool result is not used; only an exception sets result to false.
                    ExcuteNonSQL(sql, DbFileFullName);
                }
                catch (Exception err)
                {
                    result = false;
                    Console.WriteLine("数据库表“" + dt + "”创建失败！\r\n" + err.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 执行数据库文件旁的同名建表脚本（如 db\SoftCfg.sql，随软件发布），补建缺少的数据表及内置数据
        /// </summary>
        /// <param name="DbFileFullName">数据库文件全名</param>
        public static bool ExcuteDbScript(string DbFileFullName)
        {
            // Swaps only the extension, so ...\db\SoftCfg.db looks for ...\db\SoftCfg.sql in the
            // same folder.
            string SqlFileFullName = Path.ChangeExtension(DbFileFullName, ".sql");
            if (!File.Exists(SqlFileFullName))
            {
                UtilityHeper.WrErrLog("建表脚本“" + SqlFileFullName + "”不存在！");
                return false;
            }
            try
            {
                // The whole script text is sent as one command. Success means only that no
                // exception was thrown, because the row count from ExcuteNonSQL is ignored.
                ExcuteNonSQL(File.ReadAllText(SqlFileFullName), DbFileFullName);
            }
            catch (Exception err)
            {
                UtilityHeper.WrErrLog("建表脚本执行出错：" + err.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检测数据库是否连接
        /// </summary>
        public static bool CheckConnState(string DbFileFullName, string tabName = "")
        {

            // Gives true when the file opens with the class password and holds at least one table,
            // or the table named tabName when one is given. Any exception, including a null
            // tabName failing at Trim, is caught and gives false.
            try
            {
                List<SQLiteParameter> pars = new List<SQLiteParameter>();
                string selSql = "SELECT COUNT(1) FROM sqlite_master WHERE type = 'table'";
                // A blank or all-space tabName adds no name filter.
                if (tabName.Trim() != "")
                {
                    // The list is empty here, so the name binds as @p0.
                    selSql = selSql + " AND name=" + AddParam(pars, tabName);
                }
                DataTable ds = GetDataTable(selSql, DbFileFullName, pars);
                if (ds != null && ds.Rows.Count > 0)
                {
                    string strRet =  ds.Rows[0][0].ToString();
                    
                    int res = 0;
                    // A value that does not parse leaves res at 0, which counts as not connected.
                    int.TryParse(strRet, out res);
                    if (res > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }                
                else
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                Console.WriteLine("数据库连接失败：" + err.Message);
                return false;
            }           

        }

        /// <summary>
        /// Runs sqlStr with no bound parameters and returns the filled table.
        /// </summary>
        public static DataTable GetDataTable(string sqlStr, string DbFileFullName)
        {
            return GetDataTable(sqlStr, DbFileFullName, null);
        }

        /// <summary>
        /// 带参数查询 返回数据表
        /// </summary>
        private static DataTable GetDataTable(string sqlStr, string DbFileFullName, List<SQLiteParameter> pars)
        {
            // The table is filled while the shared connection is open. Its rows stay usable after
            // the finally block closes that connection.
            DataTable datatable = new DataTable();
            try
            {
                DbConnStrBuilder = new SQLiteConnectionStringBuilder();
                DbConnStrBuilder.DataSource = DbFileFullName;
                DbConnStrBuilder.Password = SQLiteDbPsw;
                conn.ConnectionString = DbConnStrBuilder.ConnectionString;
                conn.Open();
                SQLiteDataAdapter dap = new SQLiteDataAdapter(sqlStr, conn);
                if (pars != null)
                {
                    dap.SelectCommand.Parameters.AddRange(pars.ToArray());
                }
                dap.Fill(datatable);
            }
            catch (Exception err)
            {
                Console.WriteLine("查询出错！\r\n原因：" + err.Message);
                // The caller gets the exception rather than an empty table, so a normal return
                // always carries the query result, possibly with zero rows.
                throw err;
            }
            finally
            {
                if(conn !=null)
                {
                    conn.Close();
                }                
                SQLiteConnection.ClearAllPools();
            }
            return datatable;
        }
      
        /// <summary>
        /// 在数据库中匹配是否存在该条记录
        /// </summary>
        public static bool MatchItemValue(string DbFileFullName, string TabName, string ItemName, string val)
        {
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            // Table and column go into the text and only the value is bound. Users, Name and "x"
            // give SELECT * FROM Users WHERE Name = @p0.
            string sql = "SELECT * FROM " + TabName + " WHERE " + ItemName + " = " + AddParam(pars, val);
            DataTable datatable = null;
            try
            {
                datatable = GetDataTable(sql, DbFileFullName, pars);
            }
            catch (Exception err)
            {
                // Query errors are passed on to the caller, so false means only "no matching row".
                throw err;
            }
            if (datatable != null && datatable.Rows != null && datatable.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新表里指定的记录 不允许过大的记录
        /// </summary>
        public static bool UpdateValue(string DbFileFullName, string TabName, string majorItemName, string majorItemVal, params MsSlqMultItems[] items)
        {
            // Skips null items, null names or values, and empty names. An empty value is kept and
            // sets the column to an empty string, unlike InsertNewVals, which drops it.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            string strSql = string.Empty;
            bool fFirstSort = false;
            foreach (MsSlqMultItems mmi in items)
            {

                if(mmi == null
                    || mmi.name == null 
                    || mmi.val == null 
                    || mmi.name.Equals(string.Empty) )
                {
                    continue;
                }

                // The first usable item opens the UPDATE and later ones are appended. Items a="1"
                // and b="2" with key Id="7" give UPDATE T SET a=@p0 , b=@p1 WHERE Id = @p2, since
                // the key is added last.
                if (fFirstSort == false)
                {
                    strSql = "UPDATE " + TabName + " SET " + mmi.name + "=" + AddParam(pars, mmi.val);
                    fFirstSort = true;
                }
                else
                {
                    strSql += " , " + mmi.name + "=" + AddParam(pars, mmi.val);
                }
                

            }
            // When no usable item is left, the database is not opened and the result is false.
            if (!strSql.Equals(string.Empty))
            {
                strSql += " WHERE " + majorItemName + " = " + AddParam(pars, majorItemVal);
                // True only when at least one row matched the key and was updated.
                return ExcuteNonSQL(strSql, DbFileFullName, pars);
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Same SET building as the overload above, but the row is chosen by several
        /// column-equals-value conditions joined with AND.
        /// </summary>
        public static bool UpdateValue(string DbFileFullName, string TabName, MsSlqMultConds[] conds, params MsSlqMultItems[] items)
        {
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            string strSql = string.Empty;
            bool fFirstSort = false;
            foreach (MsSlqMultItems mmi in items)
            {
                if (mmi == null
                    || mmi.name == null
                    || mmi.val == null
                    || mmi.name.Equals(string.Empty))
                {
                    continue;
                }

                if (fFirstSort == false)
                {
                    strSql = "UPDATE " + TabName + " SET " + mmi.name + "=" + AddParam(pars, mmi.val);
                    fFirstSort = true;
                }
                else
                {
                    strSql += " , " + mmi.name + "=" + AddParam(pars, mmi.val);
                }


            }
            if (!strSql.Equals(string.Empty))
            {
                //组装条件
                string strCond = "";
                // conds must hold at least one non-null entry. With none, the text ends in " WHERE
                // " and SQLite rejects it, so ExcuteNonSQL throws. A null array or entry throws
                // before any SQL runs.
                for (int i = 0; i < conds.Length; i++)
                {
                    if(i == 0)
                    {
                        // SET values were bound first, so condition parameters carry on the
                        // numbering. Two items then conditions A and B give ... WHERE A = @p2 AND
                        // B = @p3.
                        strCond = conds[i].name + " = " + AddParam(pars, conds[i].val);
                    }
                    else
                    {
                        strCond += " AND " + conds[i].name + " = " + AddParam(pars, conds[i].val);
                    }
                }
                strSql += " WHERE " +  strCond;
                return ExcuteNonSQL(strSql, DbFileFullName, pars);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 插入一条数据记录
        /// </summary>
        public static bool InsertNewVals(string DbFileFullName, string TabName, params MsSlqMultItems[] items)
        {
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            string strName = string.Empty;
            string strNameVal = string.Empty;
            bool fFirstSort = false;
            foreach (MsSlqMultItems mmi in items)
            {
                // Items with an empty or null value are left out. (A,"1"), (B,""), (C,"3") give
                // INSERT INTO T (A,C) VALUES (@p0,@p1). If every item is skipped, the text has
                // empty lists, which SQLite rejects, and the call throws.
                if (mmi != null && !String.IsNullOrEmpty(mmi.name)
                    && !String.IsNullOrEmpty(mmi.val))
                {
                    if (fFirstSort == false)
                    {
                        fFirstSort = true;
                        strName = mmi.name;
                        strNameVal = AddParam(pars, mmi.val);
                    }
                    else
                    {
                        strName += "," + mmi.name;
                        strNameVal += "," + AddParam(pars, mmi.val);
                    }
                }
            }
            // True when the row was inserted, since an accepted INSERT of one row affects one row.
            return ExcuteNonSQL("INSERT INTO " + TabName + " (" + strName + ") VALUES (" + strNameVal + ")", DbFileFullName, pars);
        }

        /// <summary>
        /// 查询一条数据记录
        /// </summary>
        public static string AccurateGetTabOneRecord(string DbFileFullName, string ItemName, string TabName, string cond, string val)
        {
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            // ItemName is placed as given after SELECT, and the value for cond is bound as @p0.
            string strText = "SELECT " + ItemName + " FROM " + TabName + " WHERE " + cond + " = " + AddParam(pars, val);
            DataTable ds = null;
            try
            {
                ds = GetDataTable(strText, DbFileFullName, pars);
            }
            catch (Exception err)
            {
                throw err;
            }            
            if (ds != null && ds.Rows != null && ds.Rows.Count > 0)
            {
                // Only the first column of the first row is returned. A NULL cell also turns into
                // an empty string, so the caller cannot tell it from "no row".
                return ds.Rows[0][0].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 多条件查询函数
        /// </summary>
        public static DataTable MultCondGetTabRecBetweenTime(string DbFileFullName, string TabName, string DbTime, string StartTime, string EndTime, params MsSlqMultItems[] items)
        {
            // Every item must be non-null with a non-null val, because val is read without a
            // check. Items with an empty val are skipped, and the rest are ANDed together.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";
            foreach (MsSlqMultItems mmi in items)
            {
                if (!mmi.val.Equals(string.Empty) )
                {
                    if (!fFirstCond)
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            // With fFuzzyQuery set, the bound value is wrapped in % inside SQL, so
                            // Code with "AB" matches any Code containing AB. Any % or _ inside the
                            // value also acts as a wildcard.
                            cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                        fFirstCond = true;
                    }
                    else
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = cds + " AND " + mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                    }
                }
            }
            string strText = string.Empty;
            // Four shapes are possible: conditions with or without a time range, or a time range
            // alone, or everything. Every shape ends in ORDER BY DbTime DESC, so DbTime must name
            // a column even when no range is wanted.
            if (!String.IsNullOrEmpty(cds))
            {
                // A range is added only when all three time arguments are non-empty and StartTime
                // parses. If it does not parse, EndTime is dropped as well.
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        // A start of 00:00:00 on a day becomes 23:59:59 of the day before. That
                        // lower bound is written into the text, while the upper bound is EndTime
                        // with " 23:59:59" appended and bound as a parameter, so EndTime is
                        // expected to be a date without a time.
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        // Both bounds are compared as text, which follows time order when DbTime
                        // values are stored in the same yyyy-MM-dd HH:mm:ss form.
                        strText = "SELECT * FROM " + TabName + " WHERE " + cds + " AND " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59") + " ORDER BY " + DbTime + " DESC";
                    }
                    else
                    {
                        strText = "SELECT * FROM " + TabName + " WHERE " + cds + " ORDER BY " + DbTime + " DESC";
                    }
                }
                else
                {
                    strText = "SELECT * FROM " + TabName + " WHERE " + cds + " ORDER BY " + DbTime + " DESC";
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        strText = "SELECT * FROM " + TabName + " WHERE " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59") + " ORDER BY " + DbTime + " DESC";
                    }
                    else
                    {
                        strText = "SELECT * FROM " + TabName + " ORDER BY " + DbTime + " DESC";
                    }
                }
                else
                {
                    strText = "SELECT * FROM " + TabName + " ORDER BY " + DbTime + " DESC";
                }
            }

            // Query errors from GetDataTable reach the caller.
            return (GetDataTable(strText, DbFileFullName, pars));
        }
        /// <summary>
        /// 根据指定的条件  查询表中记录数
        /// </summary>
        public static int MultCondGetRecCntBetweentnTime(string DbFileFullName, string TabName, string DbTime, string StartTime, string EndTime, params MsSlqMultItems[] items)
        {
            // Builds the same conditions and time range as MultCondGetTabRecBetweenTime, but wraps
            // them in COUNT(*) so that only the number of matches comes back.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";

            foreach (MsSlqMultItems mmi in items)
            {
                if (!mmi.val.Equals(string.Empty))
                {
                    if (!fFirstCond)
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                        fFirstCond = true;
                    }
                    else
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = cds + " AND " + mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                    }
                }
            }

            string strText = string.Empty;
            if (!String.IsNullOrEmpty(cds))
            {
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        // With a range, no ORDER BY is added. Only the branches without a range
                        // mention DbTime, so DbTime may be empty when there are no conditions and
                        // no range.
                        strText = "SELECT COUNT(*) FROM " + TabName + " WHERE " + cds + " AND " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59");
                    }
                    else
                    {
                        strText = "SELECT COUNT(*) FROM " + TabName + " WHERE " + cds + " ORDER BY " + DbTime + " DESC";
                    }
                }
                else
                {
                    strText = "SELECT COUNT(*) FROM " + TabName + " WHERE " + cds + " ORDER BY " + DbTime + " DESC";
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        strText = "SELECT COUNT(*) FROM " + TabName + " WHERE " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59");
                    }
                    else
                    {
                        strText = "SELECT COUNT(*) FROM " + TabName;
                    }
                }
                else
                {
                    strText = "SELECT COUNT(*) FROM " + TabName;
                }
            }
            // COUNT(*) always returns one row, so the result is the match count, 0 when nothing
            // matches.
            return GetCntByExecuteNonQry(strText, DbFileFullName, pars);
        }

        /// <summary>
        /// 查询表中指定的条件记录 并按照分页方式返回 
        /// </summary>
        public static DataTable MultCondGetRecBtnTimeByPage(string DbFileFullName, string TabName, string DbTime, string StartTime, string EndTime,
            int StartIndex, int RecCnt, params MsSlqMultItems[] items)
        {
            // Same filtering as MultCondGetTabRecBetweenTime, returning one page of rows in
            // descending DbTime order.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";

            foreach (MsSlqMultItems mmi in items)
            {
                if (!mmi.val.Equals(string.Empty))
                {
                    if (!fFirstCond)
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                        fFirstCond = true;
                    }
                    else
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = cds + " AND " + mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                    }
                }
            }
            string strText = string.Empty;
            if (!String.IsNullOrEmpty(cds))
            {
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        strText = "SELECT * FROM " + TabName + " WHERE " + cds + " AND " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59");
                    }
                    else
                    {
                        strText = "SELECT * FROM " + TabName + " WHERE " + cds;
                    }
                }
                else
                {
                    strText = "SELECT * FROM " + TabName + " WHERE " + cds;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        strText = "SELECT * FROM " + TabName + " WHERE " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59");
                    }
                    else
                    {
                        strText = "SELECT * FROM " + TabName;
                    }
                }
                else
                {
                    strText = "SELECT * FROM " + TabName;
                }
            }
            // Added once after whichever branch ran. StartIndex 40 with RecCnt 20 skips 40 rows
            // and returns rows 41 to 60, and a negative RecCnt means no limit in SQLite.
            strText += " ORDER BY " + DbTime + " DESC Limit " + RecCnt.ToString()
                       + " Offset " + StartIndex.ToString();
            return (GetDataTable(strText, DbFileFullName, pars));

        }

        /// <summary>
        /// 查询表中指定的条件记录 并按照分页方式返回数据适配器
        /// </summary>
        public static SQLiteDataAdapter SliteMultCondGetDataAdapter(string DbFileFullName, string TabName, string DbTime, string StartTime, string EndTime,
            int StartIndex, int RecCnt, params MsSlqMultItems[] items)
        {
            // Builds the same paged SQL as MultCondGetRecBtnTimeByPage, but returns an adapter
            // that has not yet been filled, so the caller runs the query with Fill.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";

            foreach (MsSlqMultItems mmi in items)
            {
                if (!mmi.val.Equals(string.Empty))
                {
                    if (!fFirstCond)
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                        fFirstCond = true;
                    }
                    else
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = cds + " AND " + mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                    }
                }
            }
            string strText = string.Empty;
            if (!String.IsNullOrEmpty(cds))
            {
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        strText = "SELECT * FROM " + TabName + " WHERE " + cds + " AND " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59");
                    }
                    else
                    {
                        strText = "SELECT * FROM " + TabName + " WHERE " + cds;
                    }
                }
                else
                {
                    strText = "SELECT * FROM " + TabName + " WHERE " + cds;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(DbTime) && !String.IsNullOrEmpty(StartTime) && !String.IsNullOrEmpty(EndTime))
                {
                    DateTime dt = new DateTime();
                    if (DateTime.TryParse(StartTime, out dt))
                    {
                        dt = dt.AddSeconds(-1);//获取到该日期的上一秒
                        strText = "SELECT * FROM " + TabName + " WHERE " + DbTime + " BETWEEN '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " + AddParam(pars, EndTime + " 23:59:59");
                    }
                    else
                    {
                        strText = "SELECT * FROM " + TabName;
                    }
                }
                else
                {
                    strText = "SELECT * FROM " + TabName;
                }
            }
            strText += " ORDER BY " + DbTime + " DESC Limit " + RecCnt.ToString()
                       + " Offset " + StartIndex.ToString();


            return GetDataAdapter(strText, DbFileFullName, pars);

        }

        /// <summary>
        /// Returns the distinct values of FieldName, optionally filtered by the items. A TopCnt of
        /// 0 or less, the default, means no limit.
        /// </summary>
        public static DataTable MultCondGetTopDistinctRec(string DbFileFullName, string TabName, string FieldName, int TopCnt = -1, params MsSlqMultItems[] items)
        {
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";
            // Despite the name, this holds only the LIMIT clause. No ORDER BY is added, so which
            // distinct values fall inside the limit depends on SQLite's scan order.
            string orderInfo = "";
            if (TopCnt > 0)
            {
                orderInfo = " Limit " + TopCnt.ToString();
            }

            // A null items array is allowed here and means no filter, but each item inside still
            // needs a non-null val.
            if (items != null)
            {
                foreach (MsSlqMultItems mmi in items)
                {
                    if (!mmi.val.Equals(string.Empty))
                    {
                        if (!fFirstCond)
                        {
                            if (mmi.fFuzzyQuery)
                            {
                                cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                            }
                            else
                            {
                                cds = mmi.name + "=" + AddParam(pars, mmi.val);
                            }
                            fFirstCond = true;
                        }
                        else
                        {
                            if (mmi.fFuzzyQuery)
                            {
                                cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                            }
                            else
                            {
                                cds = cds + " AND " + mmi.name + "=" + AddParam(pars, mmi.val);
                            }
                        }
                    }
                }
            }

            string strText = string.Empty;
            if (String.IsNullOrEmpty(cds))
            {
                strText = "SELECT DISTINCT " + FieldName + " FROM " + TabName + orderInfo;
            }
            else
            {
                strText = "SELECT DISTINCT " + FieldName + " FROM " + TabName + " WHERE " + cds + orderInfo;
            }
            return GetDataTable(strText, DbFileFullName, pars);
        }

        /// <summary>
        /// 根据SQL语句获取数据适配器
        /// </summary>
        public static SQLiteDataAdapter GetDataAdapter(string sqlStr, string DbFileFullName)
        {
            // Adapter for sqlStr with no bound parameters.
            return GetDataAdapter(sqlStr, DbFileFullName, null);
        }

        /// <summary>
        /// 根据带参数的SQL语句获取数据适配器
        /// </summary>
        private static SQLiteDataAdapter GetDataAdapter(string sqlStr, string DbFileFullName, List<SQLiteParameter> pars)
        {
            // Opening here makes a bad path or password fail inside this try, rather than later at
            // the caller's Fill. The adapter's command keeps this connection after it is closed.
            SQLiteConnection conn = new SQLiteConnection();     //适配器填充时再打开，故不用共用的连接
            // Replaced once the connection opens; on failure the exception is rethrown, so this
            // empty adapter is never returned.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter();
            try
            {
                DbConnStrBuilder = new SQLiteConnectionStringBuilder();
                DbConnStrBuilder.DataSource = DbFileFullName;
                DbConnStrBuilder.Password = SQLiteDbPsw;
                conn.ConnectionString = DbConnStrBuilder.ConnectionString;
                conn.Open();
                adapter = new SQLiteDataAdapter(sqlStr, conn);
                if (pars != null)
                {
                    adapter.SelectCommand.Parameters.AddRange(pars.ToArray());
                }
            }
            catch (Exception err)
            {
                Console.WriteLine("查询出错！\r\n原因：" + err.Message);
                throw err;
            }
            finally
            {
                conn.Close();
                // The connection is closed again before return, so the caller's Fill has to open
                // it itself, which DbDataAdapter.Fill does for a closed connection and closes
                // afterwards.
                SQLiteConnection.ClearAllPools();
            }
            return adapter;
        }

        /// <summary>
        /// 多条件查询函数
        /// </summary>
        public static DataTable MultCondGetTabRecord(string DbFileFullName, string TabName, params MsSlqMultItems[] items)
        {
            // Unlike the time-range queries, this one skips null items and empty names or values,
            // so any mix of inputs is accepted. With no usable item, every row of the table is
            // returned.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";
            foreach (MsSlqMultItems mmi in items)
            {
                if (mmi != null && !String.IsNullOrEmpty(mmi.name)
                    && !String.IsNullOrEmpty(mmi.val))
                {
                    if (!fFirstCond)
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                        fFirstCond = true;
                    }
                    else
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = cds + " AND " + mmi.name + "=" + AddParam(pars, mmi.val);
                        }
                    }
                }
            }
            if (!cds.Equals(string.Empty))
            {
                // The cds variable is reused to hold the finished SQL text.
                cds = @"SELECT * FROM " + TabName + @" WHERE " + cds;
            }
            else
            {
                cds = @"SELECT * FROM " + TabName;
            }
            return (GetDataTable(cds, DbFileFullName, pars));
        }


        /// <summary>
        /// 查询表的所有记录
        /// </summary>
        public static DataTable GetTabAllRecord(string DbFileFullName, string TabName)
        {
            // The table name goes straight into the text, with no parameters.
            string cds = "SELECT * FROM " + TabName;
            return (GetDataTable(cds, DbFileFullName));
        }

        /// <summary>
        /// 多条件删除记录函数
        /// </summary>
        public static bool MultCondDelTabRecord(string DbFileFullName, string TabName, params MsSlqMultItems[] items)
        {
            // Builds AND-joined conditions the same way as the other MultCond methods and deletes
            // the matching rows. Items themselves must be non-null.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";
            foreach (MsSlqMultItems mmi in items)
            {
                if (!String.IsNullOrEmpty(mmi.name) && !String.IsNullOrEmpty(mmi.val)
                    && !mmi.val.Equals(string.Empty))
                {
                    if (!fFirstCond)
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = mmi.name + " = " + AddParam(pars, mmi.val);
                        }
                        fFirstCond = true;
                    }
                    else
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = cds + " AND " + mmi.name + " = " + AddParam(pars, mmi.val);
                        }
                    }
                }
            }
            // With no usable condition the database is not touched and the result is false, so
            // this method never runs a DELETE without WHERE. DelTabAllRec is the route that
            // empties a table.
            return (!cds.Equals(string.Empty)) ? ExcuteNonSQL(@"DELETE FROM " + TabName + @" WHERE " + cds, DbFileFullName, pars) : false;
        }

        /// <summary>
        /// 带入参数的删除函数
        /// </summary>
        public static bool MultCondDelTabRecdAdvVer(string DbFileFullName, 
            ref SQLiteConnectionStringBuilder CurDbConnStrBuilder, ref  SQLiteConnection CurConn, 
            string TabName, int CurIndex,int MaxProdCnt,params MsSlqMultItems[] items)
        {
            // Meant to be called once per CurIndex in a loop, with the caller keeping the builder
            // and connection between calls through the ref parameters. The connection is opened on
            // the first call and reused, and it is closed only on the call where CurIndex equals
            // MaxProdCnt.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            bool fFirstCond = false;
            string cds = "";

            // For runs above 100 items, every index that is a multiple of 100 pauses for 100 ms
            // before deleting. With MaxProdCnt 250, that is at CurIndex 0, 100 and 200.
            if(MaxProdCnt > 100 && CurIndex % 100    == 0)
            {
                Thread.Sleep(100);
            }
            foreach (MsSlqMultItems mmi in items)
            {
                if (!String.IsNullOrEmpty(mmi.name) && !String.IsNullOrEmpty(mmi.val)
                    && !mmi.val.Equals(string.Empty))
                {
                    if (!fFirstCond)
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = mmi.name + " = " + AddParam(pars, mmi.val);
                        }
                        fFirstCond = true;
                    }
                    else
                    {
                        if (mmi.fFuzzyQuery)
                        {
                            cds = cds + " AND " + mmi.name + " LIKE '%' || " + AddParam(pars, mmi.val) + " || '%'";
                        }
                        else
                        {
                            cds = cds + " AND " + mmi.name + " = " + AddParam(pars, mmi.val);
                        }
                    }
                }
            }

            if (string.IsNullOrEmpty(cds))
            {
                return false;
            }
            else
            {
                string strSql = @"DELETE FROM " + TabName + @" WHERE " + cds;
                try
                {
                    // A builder that already holds a DataSource is reused as is, so DbFileFullName
                    // is read only on the first call of a sequence.
                    if (CurDbConnStrBuilder == null || CurDbConnStrBuilder.DataSource == null)
                    {
                        CurDbConnStrBuilder = new SQLiteConnectionStringBuilder();
                        CurDbConnStrBuilder.DataSource = DbFileFullName;
                        CurDbConnStrBuilder.Password = SQLiteDbPsw;
                        CurDbConnStrBuilder.DefaultTimeout = 3000;
                    }
                    // A new connection is written back to the caller's variable. An existing one
                    // keeps whatever connection string it already has.
                    if (CurConn == null)
                    {
                        CurConn = new SQLiteConnection();
                        CurConn.ConnectionString = CurDbConnStrBuilder.ConnectionString;
                        CurConn.Open();
                    }

                    // Reopens a connection that was closed between calls, for example by the
                    // caller.
                    if( CurConn.State == ConnectionState.Closed)
                    {
                        CurConn.Open();
                    }
                    
                    int rowAffect = 0;
                    // The command is disposed after each call, while the connection stays open for
                    // the next one.
                    using (DbCommand cmd = new SQLiteCommand(CurConn))
                    {
                        cmd.CommandText = strSql;
                        cmd.Parameters.AddRange(pars.ToArray());
                        rowAffect = cmd.ExecuteNonQuery();
                    }

                    // True only when at least one row was deleted on this call.
                    if(rowAffect > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    throw err;
                }
                finally
                {
                    // Runs on errors too, but closes only on the final index. A loop that stops
                    // before CurIndex reaches MaxProdCnt leaves the connection open in the
                    // caller's variable.
                    if (CurConn != null && MaxProdCnt == CurIndex)
                    {
                        CurConn.Close();
                        SQLiteConnection.ClearAllPools();
                    }
                }
            }
        }

        /// <summary>
        /// 删除表的所有记录函数
        /// </summary>
        public static bool DelTabAllRec(string DbFileFullName, string TabName)
        {
            // No WHERE clause, so every row goes. The result is false when the table was already
            // empty, since no rows were affected.
            return ExcuteNonSQL(@"DELETE FROM " + TabName, DbFileFullName);
        }

        //数据库批量插入数据
        public static void InsertDataBulkWay(string DbFileFullName, string TabName, DataTable dt)
        {
            // Uses its own connection and one transaction for all rows, and does not touch the
            // shared connection.
            DbConnStrBuilder = new SQLiteConnectionStringBuilder();
            DbConnStrBuilder.DataSource = DbFileFullName;
            DbConnStrBuilder.Password = SQLiteDbPsw;
            using (SQLiteConnection mycon = new SQLiteConnection())
            {
                mycon.ConnectionString = DbConnStrBuilder.ConnectionString;
                mycon.Open();
                using (DbTransaction trans = mycon.BeginTransaction())
                using (SQLiteCommand com = new SQLiteCommand(mycon))
                {
                    string colnames = "";
                    string colvalues = "";

                    // One INSERT per row, with columns in DataTable order. Every cell is written
                    // as a quoted text literal, so a DBNull cell is stored as an empty string
                    // rather than NULL.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (j == 0)
                            {
                                colnames = dt.Columns[j].ColumnName;
                                // Each plain apostrophe is replaced with the typographic one, so
                                // the value stays inside its quotes. The stored text therefore
                                // differs from the source wherever it held an apostrophe.
                                colvalues = "'" + dt.Rows[i][j].ToString().Replace("'", "’") + "'";
                            }
                            else
                            {
                                colnames = colnames + "," + dt.Columns[j].ColumnName;
                                colvalues = colvalues + ",'" + dt.Rows[i][j].ToString().Replace("'", "’") + "'";
                            }
                        }
                        string strSqlstr = "INSERT INTO " + TabName + " (" + colnames + ") VALUES (" + colvalues + ")";
                        com.CommandText = strSqlstr;
                        com.ExecuteNonQuery();
                    }
                    // Reached only if every row was inserted. If any INSERT throws, the
                    // transaction is disposed without a commit and rolls back, so none of the rows
                    // are kept.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// 判断字段是否存在
        /// </summary>
        public static bool JudgeFieldExist(string DbFileFullName, string DatTabName, string FieldName)
        {
            string SqlStr = "SELECT sql FROM sqlite_master WHERE tbl_name = @tab AND type = 'table'";
            bool flag = false;
            SQLiteConnection mycon = new SQLiteConnection();
            try
            {
                DbConnStrBuilder = new SQLiteConnectionStringBuilder();
                DbConnStrBuilder.DataSource = DbFileFullName;
                DbConnStrBuilder.Password = SQLiteDbPsw;
                mycon.ConnectionString = DbConnStrBuilder.ConnectionString;
                mycon.Open();
                SQLiteCommand com = new SQLiteCommand(SqlStr, mycon);
                com.Parameters.Add(new SQLiteParameter("@tab", DatTabName ?? string.Empty));

                // Only the first row is examined, and if the table is missing flag stays false.
                SQLiteDataReader read = com.ExecuteReader();
                while (read.Read())
                {
                    // The name must follow "(" or "," and optional spaces, may sit in quotes,
                    // brackets or backticks, and must be followed by a space, comma or ")",
                    // ignoring case. In CREATE TABLE T(Id INTEGER,Name TEXT), "Name" matches but
                    // "Nam" does not. Regex.Escape keeps dots and similar characters literal.
                    flag = Regex.IsMatch(read["sql"].ToString(), @"[(,]\s*['""\[`]?" + Regex.Escape(FieldName) + @"['""\]`]?[\s,)]", RegexOptions.IgnoreCase);
                    break;
                }
            }
            catch (Exception err)
            {
                // Errors, including a null FieldName, are printed and give false, so callers treat
                // them as "field missing".
                Console.WriteLine("JudgeFieldExist Error: " + err.Message);
            }
            finally
            {
                if (mycon != null)
                {
                    mycon.Close();
                }
            }
            return flag;
        }
        /// <summary>
        /// 往数据库表里新增字段  参数 
        /// </summary>
        /// <param name="DbFileFullName">数据库文件全名</param>
        /// <param name="db"></param>
        /// <param name="DatTabName">数据表名</param>
        /// <param name="dic">字段名与字段长度</param>
        public static bool AddNewFields2DbTab(string DbFileFullName, string db, string DatTabName, Dictionary<string, string> dic)
        {
            
            // Throws when the table is missing. Otherwise each key of dic that JudgeFieldExist
            // cannot find is added as a varchar column whose length is the dictionary value. The
            // method returns true or throws; it never returns false.
            bool flag = false;
            if (!IsTableExist(DbFileFullName, DatTabName))
            {
                flag = false;
                UtilityHeper.WrErrLog("数据库表“" + DatTabName + "”不存在！");
                throw (new Exception("数据库表不存在！"));
            }
            else
            {
                List<string> list = new List<string>(dic.Keys);
                // The key list is a snapshot of dic.Keys, so list[i] and dic[list[i]] stay in
                // step.
                for (int i = 0; i < dic.Count(); i++)
                {//判断字段是否存在，如存在则不新增
                    try
                    {
                        flag = JudgeFieldExist(DbFileFullName, DatTabName, list[i]);
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    if (!flag)
                    {
                        // {"Remark":"50"} on table T gives ALTER TABLE 'T' ADD 'Remark'
                        // varchar(50).
                        string sql = @"ALTER TABLE '" + DatTabName + "' ADD '" + list[i] + @"' varchar(" + dic[list[i]] + @") ";
                        try
                        {
                            ExcuteNonSQL(sql, DbFileFullName);
                        }
                        catch (Exception err)
                        {
                            flag = false;
                            UtilityHeper.WrErrLog("   数据库表“" + DatTabName + "”新增字段失败：" + err.Message);
                            // Stops at the first failed column. Columns added earlier in the loop
                            // stay in the table.
                            throw (new Exception("数据库表“" + DatTabName + "”新增字段失败：" + err.Message));
                        }
                    }
                }
                
                return true;
            }

        }

        /// <summary>
        /// 在数据库表里自增ID主键
        /// </summary>
        /// <param name="DbFileFullName">数据库文件全名</param>
        /// <param name="DatTabName">数据表名</param>
        /// <param name="FieldName">字段名</param>
        public static bool AddAutoIncId2DbTab(string DbFileFullName, string DatTabName, string FieldName)
        {
            // Throws when the table is missing. The column is added with INTEGER PRIMARY KEY
            // AUTOINCREMENT, and any SQLite error is logged and rethrown with the table name.
            if (!IsTableExist(DbFileFullName, DatTabName))
            {
                UtilityHeper.WrErrLog("   数据库表“" + DatTabName + "”不存在！");
                throw (new Exception("数据库表“" + DatTabName + "”不存在！"));
            }
            else
            {
                string sql = @"ALTER TABLE " + DatTabName + @" ADD " + FieldName + " INTEGER PRIMARY KEY AUTOINCREMENT";
                try
                {
                    ExcuteNonSQL(sql, DbFileFullName);
                }
                catch (Exception err)
                {
                    UtilityHeper.WrErrLog("   数据库表“" + DatTabName + "”新增字段失败：" + err.Message);
                    throw (new Exception("数据库表“" + DatTabName + "”新增字段失败：" + err.Message));
                }
                return true;
            }
        }
        /// <summary>
        /// 备份SQLite数据库
        /// </summary>
        /// <param name="DbFileName">数据库文件名</param>
        /// <param name="bakPath">备份文件存放路径</param> 
        /// <param name="BakFileSuffix">备份文件后缀</param>
        public static bool DbBackup(string DbFileName, string BakFileSuffix = "", string bakPath = "")
        {
            // DbFileName is a bare file name resolved inside DbPath, not a full path.
            string curDbName = DbPath + @"\" + DbFileName;  //当前数据库文件全名

            // A blank suffix becomes .bak and a blank path becomes the manual backup folder.
            if (BakFileSuffix.Trim() == "")
            {
                BakFileSuffix = ".bak";
            }
            if (bakPath.Trim() == "")
            {
                bakPath = DbMunualBakupPathStr;
            }
            // RecDat.db copied at 14:05:09 gets a name of RecDat.db_ followed by the 14-digit
            // local date-time ending in 140509, then .bak. Two backups in the same second produce
            // the same name.
            string destName = bakPath + @"\" + DbFileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + BakFileSuffix;  //备份数据库目标文件名
            try
            {
                if (!Directory.Exists(bakPath))
                {
                    Directory.CreateDirectory(bakPath);
                }
                // Overwrite is off, so an existing file of the same name makes File.Copy throw,
                // and the caller receives that exception.
                File.Copy(curDbName, destName);
                if (File.Exists(destName))
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 数据库备份恢复
        /// </summary>
        public static bool DbRecovery(string DbFileFullName, string TabName, string SelDbBakFullName)
        {
            // Before anything is copied, the backup must open with the class password and hold
            // table TabName. If it does not, the method returns false and the live file is
            // untouched.
            try
            {
                if (!CheckConnState(SelDbBakFullName, TabName))
                {
                    return false;
                }
                // Overwrites the live database file in place.
                File.Copy(SelDbBakFullName, DbFileFullName, true);
                // Counts as restored when both files report the same last-write time to the
                // second.
                if (File.GetLastWriteTime(SelDbBakFullName).ToString("yyyyMMddHHmmss") == File.GetLastWriteTime(DbFileFullName).ToString("yyyyMMddHHmmss"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Opens the shared connection for DbFileFullName, then has mAdapter send the inserted,
        /// changed and deleted rows of table dtName in ds through the adapter's own commands. Those
        /// commands must be set for each kind of change present, or Update throws.
        /// </summary>
        public static SQLiteDataAdapter AdapterUpd(ref SQLiteDataAdapter mAdapter, string DbFileFullName, ref DataSet ds, string dtName)
        {
            try
            {
                DbConnStrBuilder = new SQLiteConnectionStringBuilder();
                DbConnStrBuilder.DataSource = DbFileFullName;
                DbConnStrBuilder.Password = SQLiteDbPsw;
                conn.ConnectionString = DbConnStrBuilder.ConnectionString;
                conn.Open();
                mAdapter.Update(ds, dtName);
                

            }
            catch (Exception err)
            {
                Console.WriteLine("查询出错！\r\n原因：" + err.Message);
                throw err;
            }
            finally
            {
                conn.Close();
                SQLiteConnection.ClearAllPools();
            }
            // The same adapter object is returned; neither ref argument is reassigned.
            return mAdapter;

        }
        #endregion
    }
}
