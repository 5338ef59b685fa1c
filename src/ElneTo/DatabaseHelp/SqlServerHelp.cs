using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Com.XmlOp;

namespace ElneTo.DatabaseHelp
{
    /// <summary>
    /// SQL Server（迷你SQL）数据库操作，成员与SQLiteUtil.SQLiteHelper一一对应
    /// </summary>
    public class SqlServerHelp
    {
        #region 私有成员变量声明部分

        private const string SqlDbPsw = "<db-password>";
        private static string RecDbNameStr = "RecDat";
        private static string CfgDbNameStr = "SoftCfg";
        //SqlServCfg.xml 的节点路径：<Config><db_ip/><db_port/></Config>
        private const string SqlServCfgNode = "/Config/";

        #endregion

        #region 公共变量与属性

        /// <summary>
        /// 配置数据库(SoftCfg)连接字符串
        /// </summary>
        public static string ConfigSqlConnStr = string.Empty;

        /// <summary>
        /// 记录数据库(RecDat)连接字符串
        /// </summary>
        public static string RecDatSqlConnStr = string.Empty;

        /// <summary>
        /// 数据库服务器IP，“.”为本机
        /// </summary>
        public static string ServIp = ".";

        /// <summary>
        /// 数据库服务器端口
        /// </summary>
        public static string ServDbPort = "1433";

        /// <summary>
        /// 数据库登录用户名
        /// </summary>
        public static string UserName = "sa";

        /// <summary>
        /// 数据库服务器设置文件（随软件发布）
        /// </summary>
        public static string SqlServCfgFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServCfg.xml");

        /// <summary>
        /// 记录数据库名
        /// </summary>
        public static string RecDbName
        {
            get
            {
                return SqlServerHelp.RecDbNameStr;
            }
        }

        /// <summary>
        /// 配置数据库名
        /// </summary>
        public static string CfgDbName
        {
            get
            {
                return SqlServerHelp.CfgDbNameStr;
            }
        }

        #endregion

        #region 构造函数

        public SqlServerHelp()
        {
        }

        #endregion

        #region 设置文件与连接字符串

        /// <summary>
        /// 读取数据库服务器设置文件中的节点值
        /// </summary>
        public static string GetXmlNodeVal(string XmlFileFullName, string NodeName)
        {
            return XmlHelper.GetXmlNodeVal(XmlFileFullName, SqlServCfgNode, NodeName);
        }

        /// <summary>
        /// 更改数据库服务器设置文件中的节点值
        /// </summary>
        public static void UpdateXmlNodeVal(string XmlFileFullName, string NodeName, string NewVal)
        {
            XmlHelper.UpdateXmlNodeVal(Path.GetDirectoryName(XmlFileFullName), Path.GetFileName(XmlFileFullName), SqlServCfgNode, NodeName, NewVal);
        }

        /// <summary>
        /// 按当前服务器IP和端口生成数据库连接字符串，"config"为配置数据库
        /// </summary>
        public static string GetDbConnStr(string DbName)
        {
            if (DbName.Equals("config"))
            {
                DbName = CfgDbNameStr;
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = String.IsNullOrEmpty(ServDbPort) ? ServIp.Trim() : ServIp.Trim() + "," + ServDbPort.Trim();
            builder.InitialCatalog = DbName;
            builder.PersistSecurityInfo = true;
            builder.UserID = UserName;
            builder.Password = SqlDbPsw;
            return builder.ConnectionString;
        }

        #endregion

        #region 数据库功能函数

        /// <summary>
        /// 添加查询参数 返回参数名
        /// </summary>
        private static string AddParam(List<SqlParameter> pars, string val)
        {
            string name = "@p" + pars.Count.ToString();
            pars.Add(new SqlParameter(name, val ?? string.Empty));
            return name;
        }

        /// <summary>
        /// 打开连接，指定数据库名时切换到该数据库（数据库不存在时抛出异常）
        /// </summary>
        private static SqlConnection OpenConn(string SqlConnStr, string DbName)
        {
            SqlConnection mycon = new SqlConnection(SqlConnStr);
            mycon.Open();
            if (!String.IsNullOrEmpty(DbName))
            {
                try
                {
                    mycon.ChangeDatabase(DbName);
                }
                catch
                {
                    mycon.Close();
                    throw;
                }
            }
            return mycon;
        }

        /// <summary>
        /// 执行带参数的SQL语句 返回影响的行数
        /// </summary>
        private static int ExcuteNonSQL(string sql, string SqlConnStr, string DbName, List<SqlParameter> pars)
        {
            using (SqlConnection mycon = OpenConn(SqlConnStr, DbName))
            {
                SqlCommand cmd = new SqlCommand(sql, mycon);
                if (pars != null)
                {
                    cmd.Parameters.AddRange(pars.ToArray());
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 带参数查询 返回第一行第一列
        /// </summary>
        private static object ExcuteScalar(string sql, string SqlConnStr, string DbName, List<SqlParameter> pars)
        {
            using (SqlConnection mycon = OpenConn(SqlConnStr, DbName))
            {
                SqlCommand cmd = new SqlCommand(sql, mycon);
                if (pars != null)
                {
                    cmd.Parameters.AddRange(pars.ToArray());
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 带参数查询 返回数据表
        /// </summary>
        private static DataTable GetDataTable(string sqlStr, string SqlConnStr, List<SqlParameter> pars)
        {
            DataTable datatable = new DataTable();
            try
            {
                using (SqlConnection mycon = OpenConn(SqlConnStr, null))
                {
                    SqlDataAdapter dap = new SqlDataAdapter(sqlStr, mycon);
                    if (pars != null)
                    {
                        dap.SelectCommand.Parameters.AddRange(pars.ToArray());
                    }
                    dap.Fill(datatable);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine("查询出错！\r\n原因：" + err.Message);
                throw;
            }
            return datatable;
        }

        /// <summary>
        /// 组装多条件（AND）查询条件
        /// </summary>
        private static string MultCondStr(List<SqlParameter> pars, MsSlqMultItems[] items)
        {
            string cds = "";
            foreach (MsSlqMultItems mmi in items)
            {
                if (mmi != null && !String.IsNullOrEmpty(mmi.name) && !String.IsNullOrEmpty(mmi.val))
                {
                    if (!cds.Equals(string.Empty))
                    {
                        cds += " AND ";
                    }
                    if (mmi.fFuzzyQuery)
                    {
                        cds += mmi.name + " LIKE '%' + " + AddParam(pars, mmi.val) + " + '%'";
                    }
                    else
                    {
                        cds += mmi.name + " = " + AddParam(pars, mmi.val);
                    }
                }
            }
            return cds;
        }

        /// <summary>
        /// 检测数据库服务是否运行 并存在指定的数据库
        /// </summary>
        public static bool SqlServIsRunning(string SqlConnStr, string DbName)
        {
            try
            {
                List<SqlParameter> pars = new List<SqlParameter>();
                string sql = "SELECT COUNT(*) FROM master..sysdatabases WHERE name = " + AddParam(pars, DbName);
                return Convert.ToInt32(ExcuteScalar(sql, SqlConnStr, null, pars)) > 0;
            }
            catch (Exception err)
            {
                Console.WriteLine("数据库服务连接失败：" + err.Message);
                return false;
            }
        }

        /// <summary>
        /// 检查数据库是否存在（查询master库）
        /// </summary>
        public static bool ChkDbExist(string DbName)
        {
            return SqlServIsRunning(GetDbConnStr("master"), DbName);
        }

        /// <summary>
        /// 检查数据库是否存在（直接连接该数据库）
        /// </summary>
        public static bool ChkDbExistWay2(string DbName)
        {
            try
            {
                using (SqlConnection mycon = OpenConn(GetDbConnStr(DbName), null))
                {
                    return true;
                }
            }
            catch (SqlException err) when (err.Number == 4060)
            {
                //无法打开登录所请求的数据库
                return false;
            }
        }

        /// <summary>
        /// 在指定目录下创建数据库文件
        /// </summary>
        /// <param name="DbDir">数据库文件目录</param>
        /// <param name="DbName">数据库名</param>
        public bool CreateDb(string DbDir, string DbName)
        {
            if (!Directory.Exists(DbDir))
            {
                Directory.CreateDirectory(DbDir);
            }
            List<SqlParameter> pars = new List<SqlParameter>();
            string db = AddParam(pars, DbName);
            string mdf = AddParam(pars, Path.Combine(DbDir, DbName + ".mdf"));
            string ldf = AddParam(pars, Path.Combine(DbDir, DbName + "_log.ldf"));
            string sql = "DECLARE @sql nvarchar(4000) "
                + "SET @sql = N'CREATE DATABASE ' + QUOTENAME(" + db + ") "
                + "+ N' ON PRIMARY (NAME = ' + QUOTENAME(" + db + " + N'_data') + N', FILENAME = N''' + REPLACE(" + mdf + ", N'''', N'''''') + N''')'"
                + "+ N' LOG ON (NAME = ' + QUOTENAME(" + db + " + N'_log') + N', FILENAME = N''' + REPLACE(" + ldf + ", N'''', N'''''') + N''')' "
                + "EXEC (@sql)";
            ExcuteNonSQL(sql, GetDbConnStr("master"), null, pars);
            return ChkDbExist(DbName);
        }

        /// <summary>
        /// 根据表名判断数据库中是否存在该数据表
        /// </summary>
        public static bool IsTableExist(string SqlConnStr, string DbName, string tb)
        {
            int num = -1;
            try
            {
                List<SqlParameter> pars = new List<SqlParameter>();
                string sql = "SELECT COUNT(*) FROM sysobjects WHERE xtype = 'U' AND name = " + AddParam(pars, tb);
                num = Convert.ToInt32(ExcuteScalar(sql, SqlConnStr, DbName, pars));
            }
            catch (Exception err)
            {
                Console.WriteLine("数据库版本检测出错：" + err.Message);
            }
            if (num == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断字段是否存在
        /// </summary>
        public static bool JudgeFieldExist(string SqlConnStr, string DatTabName, string FieldName)
        {
            try
            {
                List<SqlParameter> pars = new List<SqlParameter>();
                string sql = "SELECT COUNT(*) FROM syscolumns WHERE id = OBJECT_ID(" + AddParam(pars, DatTabName) + ") AND name = " + AddParam(pars, FieldName);
                return Convert.ToInt32(ExcuteScalar(sql, SqlConnStr, null, pars)) > 0;
            }
            catch (Exception err)
            {
                Console.WriteLine("JudgeFieldExist Error: " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// 生成数据表（已存在则不变），数据库不存在时抛出异常
        /// </summary>
        /// <param name="SqlConnStr">数据库连接字符串</param>
        /// <param name="DbName">数据库名</param>
        /// <param name="TabName">数据表名</param>
        /// <param name="dic">字段名与字段类型</param>
        public static bool CreateDataTable(string SqlConnStr, string DbName, string TabName, Dictionary<string, string> dic)
        {
            string tab = String.Join(",", dic.Select(kv => kv.Key + " " + kv.Value));
            List<SqlParameter> pars = new List<SqlParameter>();
            ExcuteNonSQL("IF OBJECT_ID(" + AddParam(pars, TabName) + ") IS NULL CREATE TABLE " + TabName + "(" + tab + ")", SqlConnStr, DbName, pars);
            return true;
        }

        /// <summary>
        /// 生成带自增ID主键的数据表
        /// </summary>
        public static bool CreateDataTableWithAutoIncId(string SqlConnStr, string DbName, string TabName, Dictionary<string, string> dic)
        {
            Dictionary<string, string> flds = new Dictionary<string, string> { { "id", "int IDENTITY(1,1) PRIMARY KEY" } };
            foreach (KeyValuePair<string, string> kv in dic)
            {
                flds[kv.Key] = kv.Value;
            }
            return CreateDataTable(SqlConnStr, DbName, TabName, flds);
        }

        /// <summary>
        /// 在数据库表里自增ID主键
        /// </summary>
        public static bool AddAutoIncId2DbTab(string SqlConnStr, string DbName, string DatTabName, string FieldName)
        {
            try
            {
                ExcuteNonSQL("ALTER TABLE " + DatTabName + " ADD " + FieldName + " int IDENTITY(1,1) NOT NULL", SqlConnStr, DbName, null);
            }
            catch (Exception err)
            {
                throw (new Exception("数据库表“" + DatTabName + "”新增字段失败：" + err.Message));
            }
            return true;
        }

        /// <summary>
        /// 往数据库表里新增字段
        /// </summary>
        /// <param name="dic">字段名与字段长度</param>
        public static bool AddNewFields2DbTab(string SqlConnStr, string DbName, string DatTabName, Dictionary<string, string> dic)
        {
            if (!IsTableExist(SqlConnStr, DbName, DatTabName))
            {
                throw (new Exception("数据库表不存在！"));
            }
            foreach (KeyValuePair<string, string> kv in dic)
            {
                if (!JudgeFieldExist(SqlConnStr, DatTabName, kv.Key))
                {
                    try
                    {
                        ExcuteNonSQL("ALTER TABLE " + DatTabName + " ADD " + kv.Key + " varchar(" + kv.Value + ")", SqlConnStr, DbName, null);
                    }
                    catch (Exception err)
                    {
                        throw (new Exception("数据库表“" + DatTabName + "”新增字段失败：" + err.Message));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 在数据库中匹配是否存在该条记录
        /// </summary>
        public static bool MatchItemValue(string SqlConnStr, string TabName, string ItemName, string val)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string sql = "SELECT * FROM " + TabName + " WHERE " + ItemName + " = " + AddParam(pars, val);
            DataTable datatable = GetDataTable(sql, SqlConnStr, pars);
            return datatable != null && datatable.Rows.Count > 0;
        }

        /// <summary>
        /// 查询一条数据记录
        /// </summary>
        public static string AccurateGetTabOneRecord(string SqlConnStr, string ItemName, string TabName, string cond, string val)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string sql = "SELECT " + ItemName + " FROM " + TabName + " WHERE " + cond + " = " + AddParam(pars, val);
            DataTable ds = GetDataTable(sql, SqlConnStr, pars);
            if (ds != null && ds.Rows.Count > 0)
            {
                return ds.Rows[0][0].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 查询表的所有记录
        /// </summary>
        public static DataTable GetTabAllRecord(string SqlConnStr, string TabName)
        {
            return GetDataTable("SELECT * FROM " + TabName, SqlConnStr, null);
        }

        /// <summary>
        /// 多条件查询函数
        /// </summary>
        public static DataTable MultCondGetTabRecord(string SqlConnStr, string TabName, params MsSlqMultItems[] items)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string cds = MultCondStr(pars, items);
            string sql = cds.Equals(string.Empty) ? "SELECT * FROM " + TabName : "SELECT * FROM " + TabName + " WHERE " + cds;
            return GetDataTable(sql, SqlConnStr, pars);
        }

        /// <summary>
        /// 组装 SET 部分，跳过无字段名或无值的项
        /// </summary>
        private static string UpdateSetStr(List<SqlParameter> pars, MsSlqMultItems[] items)
        {
            string strSet = string.Empty;
            foreach (MsSlqMultItems mmi in items)
            {
                if (mmi == null || mmi.name == null || mmi.val == null || mmi.name.Equals(string.Empty))
                {
                    continue;
                }
                strSet += (strSet.Equals(string.Empty) ? "" : " , ") + mmi.name + "=" + AddParam(pars, mmi.val);
            }
            return strSet;
        }

        /// <summary>
        /// 更新表里指定的记录
        /// </summary>
        public static bool UpdateValue(string SqlConnStr, string TabName, string majorItemName, string majorItemVal, params MsSlqMultItems[] items)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string strSet = UpdateSetStr(pars, items);
            if (strSet.Equals(string.Empty))
            {
                return false;
            }
            string strSql = "UPDATE " + TabName + " SET " + strSet + " WHERE " + majorItemName + " = " + AddParam(pars, majorItemVal);
            return ExcuteNonSQL(strSql, SqlConnStr, null, pars) > 0;
        }

        /// <summary>
        /// 按多个条件（AND）更新表里的记录
        /// </summary>
        public static bool UpdateValue(string SqlConnStr, string TabName, MsSlqMultConds[] conds, params MsSlqMultItems[] items)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string strSet = UpdateSetStr(pars, items);
            if (strSet.Equals(string.Empty))
            {
                return false;
            }
            string strCond = "";
            for (int i = 0; i < conds.Length; i++)
            {
                strCond += (i == 0 ? "" : " AND ") + conds[i].name + " = " + AddParam(pars, conds[i].val);
            }
            string strSql = "UPDATE " + TabName + " SET " + strSet + " WHERE " + strCond;
            return ExcuteNonSQL(strSql, SqlConnStr, null, pars) > 0;
        }

        /// <summary>
        /// 插入一条数据记录，跳过无值的项
        /// </summary>
        public static bool InsertNewVals(string SqlConnStr, string TabName, params MsSlqMultItems[] items)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string strName = string.Empty;
            string strNameVal = string.Empty;
            foreach (MsSlqMultItems mmi in items)
            {
                if (mmi != null && !String.IsNullOrEmpty(mmi.name) && !String.IsNullOrEmpty(mmi.val))
                {
                    strName += (strName.Equals(string.Empty) ? "" : ",") + mmi.name;
                    strNameVal += (strNameVal.Equals(string.Empty) ? "" : ",") + AddParam(pars, mmi.val);
                }
            }
            return ExcuteNonSQL("INSERT INTO " + TabName + " (" + strName + ") VALUES (" + strNameVal + ")", SqlConnStr, null, pars) > 0;
        }

        /// <summary>
        /// 多条件删除记录函数
        /// </summary>
        public static bool MultCondDelTabRecord(string SqlConnStr, string TabName, params MsSlqMultItems[] items)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string cds = MultCondStr(pars, items);
            return (!cds.Equals(string.Empty)) ? ExcuteNonSQL("DELETE FROM " + TabName + " WHERE " + cds, SqlConnStr, null, pars) > 0 : false;
        }

        /// <summary>
        /// 删除表的所有记录函数
        /// </summary>
        public static bool DelTabAllRec(string SqlConnStr, string TabName)
        {
            return ExcuteNonSQL("DELETE FROM " + TabName, SqlConnStr, null, null) > 0;
        }

        /// <summary>
        /// 数据库批量插入数据（列名即字段名，一个事务内完成）
        /// </summary>
        public static void InsertDataBulkWay(string SqlConnStr, string TabName, DataTable dt)
        {
            string colnames = String.Join(",", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            string colvalues = String.Join(",", dt.Columns.Cast<DataColumn>().Select((c, j) => "@p" + j.ToString()));
            using (SqlConnection mycon = OpenConn(SqlConnStr, null))
            {
                SqlTransaction trans = mycon.BeginTransaction();
                SqlCommand com = new SqlCommand("INSERT INTO " + TabName + " (" + colnames + ") VALUES (" + colvalues + ")", mycon, trans);
                foreach (DataRow row in dt.Rows)
                {
                    com.Parameters.Clear();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        com.Parameters.AddWithValue("@p" + j.ToString(), row[j].ToString());
                    }
                    com.ExecuteNonQuery();
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// 备份数据库到文件
        /// </summary>
        public static bool BackupDataBase(string SqlConnStr, string DbName, string BakFileFullName)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string sql = "BACKUP DATABASE " + AddParam(pars, DbName) + " TO DISK = " + AddParam(pars, BakFileFullName) + " WITH INIT";
            ExcuteNonSQL(sql, SqlConnStr, null, pars);
            return true;
        }

        /// <summary>
        /// 从备份文件恢复数据库（先断开该数据库的其他连接）
        /// </summary>
        public static bool RestoreDatabase2(string DbName, string BakFileFullName)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            string db = AddParam(pars, DbName);
            string sql = "DECLARE @sql nvarchar(4000) "
                + "SET @sql = N'ALTER DATABASE ' + QUOTENAME(" + db + ") + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE' "
                + "EXEC (@sql) "
                + "RESTORE DATABASE " + db + " FROM DISK = " + AddParam(pars, BakFileFullName) + " WITH REPLACE "
                + "SET @sql = N'ALTER DATABASE ' + QUOTENAME(" + db + ") + N' SET MULTI_USER' "
                + "EXEC (@sql)";
            SqlConnection.ClearAllPools();
            ExcuteNonSQL(sql, GetDbConnStr("master"), null, pars);
            return true;
        }

        #endregion
    }
}
