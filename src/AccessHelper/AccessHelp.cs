using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace AccessHelper
{
    /// <summary>
    /// Access数据库操作（OleDb）
    /// </summary>
    public class AccessHelp
    {
        /// <summary>
        /// 查询表的所有记录，出错时返回null
        /// </summary>
        /// <param name="DbFileFullName">数据库文件全名（.mdb/.accdb）</param>
        /// <param name="DbPsw">数据库密码</param>
        /// <param name="TabName">数据表名</param>
        public DataSet GetTabAllRecord(string DbFileFullName, string DbPsw, string TabName)
        {
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = Path.GetExtension(DbFileFullName).ToLower() == ".accdb" ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0";
            builder.DataSource = DbFileFullName;
            builder["Jet OLEDB:Database Password"] = DbPsw;
            DataSet ds = new DataSet();
            try
            {
                using (OleDbConnection conn = new OleDbConnection(builder.ConnectionString))
                {
                    OleDbDataAdapter dap = new OleDbDataAdapter("SELECT * FROM " + TabName, conn);
                    dap.Fill(ds, TabName);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine("Access数据库查询出错：" + err.Message);
                return null;
            }
            return ds;
        }
    }
}
