/*
 * Sets up the record and configuration databases at startup, works out tax fields while an invoice
 * total is typed by hand, polls for a hardware key, looks up buyer companies, and runs a server
 * authorization check, all as part of the main form. ChkInvoDbState picks SQLite or SQL Server
 * from softWorkMode and DbType. It creates the record table, or upgrades it if it exists, and sets
 * fOldBillExpRecDb. It then makes sure the DbVerInfo table and the extra userMsg columns exist.
 * ChkAuthInfo and the key timer share KeyType, DevicePath and mSoftkey. Several failure paths
 * close Program.mutex and then exit or restart the application.
 */
using HtmlAgilityPack;
using Spire.Pdf;
using SuperWebSocket;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using ElneTo.DatabaseHelp;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using SuperSocket.SocketBase;
using System.Management;
using FormExHelper;
using MessageBoxExHelper;
using SQLiteUtil;
using General.Utility;
using Newtonsoft.Json.Linq;
using RestSharp;
using Utility;


namespace EleInvoicePrint
{
    #region 窗体类
    public partial class Form1 : FormEx
    {
        #region 数据库检查创建函数

        /// <summary>
        /// 检查数据状态
        /// 1.检查记录数据库及记录表，不存在则创建
        /// 2.检查是否老版本记录数据库，是否包含fpbclj字段
        /// 3.写数据库版本信息到config库
        /// 4.用户表增加字段
        /// </summary>
        /// <param name="fClientChkBillExpRecDbVer">是否仅检查老版本记录数据库，是否包含fpbclj字段</param>
        private void ChkInvoDbState(bool fClientChkBillExpRecDbVer = false)
        {
            // fSucc is reused as the result of each step in turn, so its value is overwritten
            // before the next step reads it; the closing warning depends only on the last
            // assignment made before it.
            bool fSucc = false;

            // Used only as the SQL Server database name; the SQLite paths use
            // SQLiteHelper.RecDbFullName instead.
            string recDbName = "RecDat";
            // Built from the current working directory at call time and passed only to CreateDb,
            // so a changed working directory changes where the database files go.
            string fullDbDir = Path.Combine(Directory.GetCurrentDirectory(), "Database\\Data\\");
            SqlServerHelp mSqlServerHelp = new SqlServerHelp();

            // Maps column name to column definition; it is reassigned for the record table, for
            // DbVerInfo and for the userMsg upgrade.
            Dictionary<string, string> Flds = new Dictionary<string, string>();

            bool fRecDbExist = false;
            bool fRecTabExist = false;
            bool fCfgTabExist = false;

            // In this mode only the SQL Server record table is probed for the fpbclj column,
            // whatever DbType is, and the method returns without creating or upgrading anything.
            if (fClientChkBillExpRecDbVer)
            {
                // A false result is checked a second time with identical arguments before it is
                // trusted.
                fSucc = SqlServerHelp.JudgeFieldExist(SqlServerHelp.RecDatSqlConnStr, "record", "fpbclj");
                if (!fSucc)
                {
                    fSucc = SqlServerHelp.JudgeFieldExist(SqlServerHelp.RecDatSqlConnStr, "record", "fpbclj");
                }

                // True means the record table has no fpbclj attachment-path column.
                fOldBillExpRecDb = !fSucc;
                return;
            }

            // Only the single-machine SQLite combination uses file checks; every other
            // combination, SQLite in other work modes included, goes through the SQL Server
            // checks.
            if (softWorkMode == softWorkModeEnum.SINGLE_VAR && DbType == dbTypeEnum.SQLITE)
            {
                // The table is probed only when the file exists; otherwise fRecTabExist stays
                // false and the creation branch below runs.
                fRecDbExist = File.Exists(SQLiteHelper.RecDbFullName);
                if (fRecDbExist)
                {
                    fRecTabExist = SQLiteHelper.IsTableExist(SQLiteHelper.RecDbFullName, "record");
                }
            }
            else
            {
                // When the first check fails, the second way is tried, but fRecTabExist is never
                // set in that path, so even a database found this way is sent to the
                // table-creation branch.
                fRecDbExist = SqlServerHelp.ChkDbExist(recDbName);
                if (!fRecDbExist)
                {
                    try
                    {
                        fRecDbExist = SqlServerHelp.ChkDbExistWay2(recDbName);
                    }
                    catch (Exception ex)
                    {
                        // The error is only shown; fRecDbExist stays false and execution goes on
                        // to the creation step.
                        MessageBox.Show("数据库检查出错！\r\n" + ex.Message);
                    }
                }
                else
                {
                    fRecTabExist = SqlServerHelp.IsTableExist(SqlServerHelp.RecDatSqlConnStr, recDbName, "record");
                }
            }

            // SQLite has no separate database-creation step; only the table is created against the
            // file path.
            if (!fRecDbExist || !fRecTabExist)
            {
                //如果数据库未创建则创建数据库
                if (!fRecDbExist && DbType==dbTypeEnum.MSSQL)
                {
                    string errMsg = "";
                    try
                    {
                        // Any exception is turned into an error-text suffix, and both an exception
                        // and a false result lead to the shutdown below.
                        fSucc = mSqlServerHelp.CreateDb(fullDbDir, recDbName);
                    }
                    catch (Exception ex)
                    {
                        errMsg = "\r\n错误信息：" + ex.Message;
                    }
                    if (!fSucc)
                    {
                        MessageBox.Show("系统初始化出错，无法初始化数据库！\r\n请尝试重新打开软件！" + errMsg);
                        // Application.Exit does not stop this method, so the return after it is
                        // what prevents the later steps from running against a missing database.
                        Application.ExitThread();
                        Program.mutex.Close();
                        Application.Exit();
                        return;
                    }
                }

                //文件中存储的记录数据库
                Flds = new Dictionary<string, string> {
                    { "lrrq", "datetime" },
                    { "fplx", "varchar(80)" },
                    { "fpdm", "varchar(80)" },
                    { "fphm", "varchar(80)" },
                    { "fpje", "varchar(60)" },
                    { "kprq", "varchar(50)" },
                    { "jym", "varchar(180)" },
                    { "sl", "varchar(40)" },
                    { "se", "varchar(40)" },
                    { "jshj", "varchar(50)" },
                    { "xfmc", "varchar(150)" },
                    { "pzh", "varchar(50)" },
                    { "bxrm", "varchar(80)" },
                    { "bxrgh", "varchar(50)" },
                    { "bxbm", "varchar(50)" },
                    { "pjfl", "varchar(80)" },
                    { "bz", "varchar(200)" },
                    { "gfpp", "varchar(200)" },
                    { "lrrm", "varchar(50)" },
                    { "lrrgh", "varchar(50)" },
                    { "lrfs", "varchar(80)" },
                    { "sfcy", "varchar(50)" },

                    { "ggjl", "varchar(500)" },
                    //购方名称、税号
                    { "gfmc", "varchar(300)" },
                    { "gfsh", "varchar(50)" },

                    //新版增加发票附件路径
                    { "fpbclj", "varchar(800)" }

                };
                // The column list already includes fpbclj, and fOldBillExpRecDb is left unchanged
                // on this creation path; SQL Server additionally gets an auto-increment id column,
                // while SQLite gets only the listed columns.
                try
                {
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        fSucc = SQLiteHelper.CreateDataTable(SQLiteHelper.RecDbFullName, "record", Flds);
                    }
                    else
                    {
                        fSucc = SqlServerHelp.CreateDataTableWithAutoIncId(SqlServerHelp.RecDatSqlConnStr, recDbName, "record", Flds);
                    }
                }
                catch (Exception ex)
                {
                    // A failure to create the table is treated as fatal and ends the application.
                    MessageBox.Show("系统初始化出错，无法初始化数据库！\r\n请尝试重新打开软件！\r\n错误信息：" + ex.Message);
                    Application.ExitThread();
                    Program.mutex.Close();
                    Application.Exit();
                    return;
                }
            }
            else
            {
                try
                {
                    // Upgrade path for an existing record table; only the SQL Server branch adds
                    // the id column.
                    if (softWorkMode == softWorkModeEnum.SINGLE_VAR && DbType == dbTypeEnum.SQLITE)//单机SQLite模式
                    {
                        fSucc = SQLiteHelper.JudgeFieldExist(SQLiteHelper.RecDbFullName, "record", "fpbclj");
                        if (!fSucc)
                        {
                            fSucc = SQLiteHelper.JudgeFieldExist(SQLiteHelper.RecDbFullName, "record", "fpbclj");
                        }
                        fOldBillExpRecDb = !fSucc;
                    }
                    else//当为SQL SERVER的时候
                    {
                        // The id column is checked the same way as fpbclj, with one repeat on a
                        // false result.
                        fSucc = SqlServerHelp.JudgeFieldExist(SqlServerHelp.RecDatSqlConnStr, "record", "id");
                        if (!fSucc)
                        {
                            fSucc = SqlServerHelp.JudgeFieldExist(SqlServerHelp.RecDatSqlConnStr, "record", "id");
                        }

                        if (!fSucc)
                        {//记录数据库添加ID
                            // When id is added, the version row for DbName is updated. A failure
                            // to add it skips that update silently.
                            fSucc = SqlServerHelp.AddAutoIncId2DbTab(SqlServerHelp.RecDatSqlConnStr, "RecDat", "record", "id");
                            if (fSucc)
                            {
                                // The exact-match items are CurDbVer=DbVerStr and UpdateDate in
                                // yyyy-MM-dd form; a new row inserted further down uses yyyyMMdd
                                // instead.
                                MsSlqMultItems[] setItems = new MsSlqMultItems[2];
                                for (int ii = 0; ii < setItems.Length; ii++)
                                {
                                    setItems[ii] = new MsSlqMultItems();
                                    setItems[ii].fFuzzyQuery = false;
                                }

                                setItems[0].name = "CurDbVer";
                                setItems[0].val = DbVerStr;
                                setItems[1].name = "UpdateDate";
                                setItems[1].val = DateTime.Now.ToString("yyyy-MM-dd");

                                try
                                {
                                    // The row is located by the DbName column equal to DbName; a
                                    // failure here is reported but does not end the application.
                                    SqlServerHelp.UpdateValue(SqlServerHelp.ConfigSqlConnStr, "DbVerInfo", "DbName", DbName, setItems);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("系统初始化出错，初始化数据库失败！\r\n请尝试重新打开软件！\r\n错误信息：" + ex.Message);
                                }
                            }
                        }


                        fSucc = SqlServerHelp.JudgeFieldExist(SqlServerHelp.RecDatSqlConnStr, "record", "fpbclj");
                        if (!fSucc)
                        {
                            fSucc = SqlServerHelp.JudgeFieldExist(SqlServerHelp.RecDatSqlConnStr, "record", "fpbclj");
                        }
                        // Set the same way as in the early-return branch, so callers see one
                        // meaning for the flag.
                        fOldBillExpRecDb = !fSucc;

                    }


                }
                catch (Exception ex)
                {
                    // Any exception while probing fields or adding the id column is fatal.
                    MessageBox.Show("系统初始化出错，无法初始化数据库！\r\n请尝试重新打开软件！\r\n错误信息：" + ex.Message);
                    Application.ExitThread();
                    Program.mutex.Close();
                    Application.Exit();
                    return;
                }

            }


            #region 软件配置内的内置信息，数据库版本信息表
            // On SQL Server the table is looked for in the SoftCfg database through the
            // configuration connection.
            if (softWorkMode == softWorkModeEnum.SINGLE_VAR && DbType == dbTypeEnum.SQLITE)
            {
                fCfgTabExist = SQLiteHelper.IsTableExist(SQLiteHelper.CfgDbFullName, "DbVerInfo");
            }
            else
            {
                fCfgTabExist = SqlServerHelp.IsTableExist(SqlServerHelp.ConfigSqlConnStr, "SoftCfg", "DbVerInfo");

            }
            if (!fCfgTabExist)
            {
                // Seven text columns, four of which are reserved.
                Flds = new Dictionary<string, string> {
                    { "DbName", "varchar(100)" },
                    { "CurDbVer", "varchar(100)" },
                    { "UpdateDate", "varchar(100)" },
                    { "ResvField0", "varchar(100)" },
                    { "ResvField1", "varchar(100)" },
                    { "ResvField2", "varchar(100)" },
                    { "ResvField3", "varchar(100)" }
                };

                //先尝试创建于DbVerInfo数据库，否则创建于SoftCfg数据库
                try
                {

                    // On SQL Server the first attempt targets a database named DbVerInfo and, if
                    // that throws, the second targets SoftCfg; for SQLite both attempts are the
                    // same call.
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        fSucc = SQLiteHelper.CreateDataTable(SQLiteHelper.CfgDbFullName, "DbVerInfo", Flds); 
                    }
                    else
                    {
                        fSucc = SqlServerHelp.CreateDataTable(SqlServerHelp.ConfigSqlConnStr, "DbVerInfo", "DbVerInfo", Flds);

                    }
                }
                catch
                {
                    try
                    {
                        if (DbType == dbTypeEnum.SQLITE)
                        {
                            fSucc = SQLiteHelper.CreateDataTable(SQLiteHelper.CfgDbFullName, "DbVerInfo", Flds);
                        }
                        else
                        {
                            fSucc = SqlServerHelp.CreateDataTable(SqlServerHelp.ConfigSqlConnStr, "SoftCfg", "DbVerInfo", Flds);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A second failure is only reported; start-up continues.
                        MessageBox.Show("系统初始化出错，数据库版本升级出错！\r\n" + ex.Message);
                    }
                }

                // One version row with DbName, DbVerStr and a yyyyMMdd date is inserted. This
                // happens only when the table was just created, so an existing table gets no new
                // row here.
                if (fSucc)
                {
                    #region 添加数据库版本信息到数据库
                    MsSlqMultItems[] items = new MsSlqMultItems[3];

                    for (int i = 0; i < items.Length; i++)
                    {
                        items[i] = new MsSlqMultItems();
                    }

                    items[0].name = "DbName";
                    items[0].val = DbName;
                    items[1].name = "CurDbVer";
                    items[1].val = DbVerStr;
                    items[2].name = "UpdateDate";
                    items[2].val = DateTime.Now.ToString("yyyyMMdd");

                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        fSucc = SQLiteHelper.InsertNewVals(SQLiteHelper.CfgDbFullName, "DbVerInfo", items);
                    }
                    else
                    {
                        fSucc = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr, "DbVerInfo", items);

                    }
                    #endregion
                }
            }


            #endregion

            //用户表增加字段
            Flds = new Dictionary<string, string>(){
               
                { "RdPdfWayInput", "20" },

                { "ModifyRec", "20" },    //是否允许修改开票数据
                { "OnlyQryOwnInputDat", "20" },  //是否仅允许操作员查询自己录入限制（非管理员身份）
                { "AllowModifySetCfg", "20" }, //是否允许操作员修改系统设置信息

                 { "ResvField0","20"},  { "ResvField1","20"},  { "ResvField2","20"},  { "ResvField3","20"},
                  { "ResvField4","20"}
            };
            // Holds the exception text that is appended to the upgrade warning.
            var failFldList = "";
            try
            {
                // RdPdfWayInput acts as a marker: if it exists, all the listed columns are taken
                // as present and none are added. Unlike the tables above, the values here are "20"
                // rather than type names, and how they are used is up to AddNewFields2DbTab.
                if (DbType == dbTypeEnum.SQLITE)
                {
                    fSucc = SQLiteHelper.JudgeFieldExist(SQLiteHelper.CfgDbFullName, "userMsg", "RdPdfWayInput");
                    if (!fSucc)
                    {
                        fSucc = SQLiteHelper.AddNewFields2DbTab(SQLiteHelper.CfgDbFullName, "SoftCfg", "userMsg", Flds);
                    }
                }
                else
                {
                    fSucc = SqlServerHelp.JudgeFieldExist(SqlServerHelp.ConfigSqlConnStr, "userMsg", "RdPdfWayInput");
                    if (!fSucc)
                    {
                        fSucc = SqlServerHelp.AddNewFields2DbTab(SqlServerHelp.ConfigSqlConnStr, "SoftCfg", "userMsg", Flds);
                    }
                }
            }
            catch (Exception ex)
            {
                failFldList = "\r\n" + ex.Message;
            }
            // Shown when the marker column was missing and adding failed, or when an exception
            // left fSucc false.
            if (!fSucc)
            {
                MessageBox.Show("当前数据库版本过低，软件自动升级失败！\r\n" + failFldList, "初始化", MessageBoxButtons.OK);
            }

        }
        #endregion


        /// <summary>
        /// 手工录入价税合计后，按税率计算税额及不含税金额
        /// </summary>
        private void Input_Jshj_tb_KeyUp(object sender, KeyEventArgs e)
        {
            // With this box checked, the fields are not recalculated.
            if (EnInvoInputCb.Checked)
            {
                return;
            }
            // Users without manual-entry permission are blocked, except the user whose id is
            // "001". For them, any key other than Enter (KeyValue 13) clears the total and shows a
            // warning. Enter leaves the text in place but computes nothing.
            if ((!opUserMsg.fManInputPerm) & (opUserMsg.id != "001"))
            {
                if (e.KeyValue != 13)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputInvoIncTaxAmnttb.Text = string.Empty;
                    return;
                }
            }
            else if (EnInvoInputCb.Checked)
            {
                return;
            }
            else
            {
                decimal inputJshj = 0, calOutSe = 0, calOutJe = 0;
                Decimal slv;
                // An empty total clears both derived fields so that stale values are not left
                // behind.
                if (InputInvoIncTaxAmnttb.Text.Trim().Equals(string.Empty))
                {
                    InputInvoNoTaxAmntTb.Text = string.Empty;
                    InputSeTb.Text = string.Empty;
                    return;
                }

                // With no tax rate chosen, nothing is computed and the derived fields keep their
                // old values.
                if (!String.IsNullOrEmpty(InvoInputSlvCb.Text.Trim()))
                {
                    // The rate must contain a percent sign; "13%" is trimmed to "13" and divided
                    // by 100 to give 0.13.
                    if (!InvoInputSlvCb.Text.Contains("%"))
                    {
                        return;
                    }
                    if (Decimal.TryParse(this.InvoInputSlvCb.Text.TrimEnd('%'), out slv))
                    {
                        slv = slv / new Decimal(100);
                        if (Decimal.TryParse(this.InputInvoIncTaxAmnttb.Text.Trim(), out inputJshj))
                        {
                            // Tax is taken out of the tax-inclusive total as total*rate/(1+rate),
                            // rounded to 2 places away from zero. For example, 113 at 13% gives
                            // 13.00, and 100 at 3% gives 2.9126, which rounds to 2.91.
                            calOutSe = Decimal.Round((inputJshj * slv) / (Decimal.One + slv), 2, MidpointRounding.AwayFromZero);
                            this.InputSeTb.Text = calOutSe.ToString();

                            // Net is found by subtraction rather than its own rounding, so tax
                            // plus net always equals the typed total; 100 at 3% gives 97.09.
                            calOutJe = inputJshj - calOutSe;
                            InputInvoNoTaxAmntTb.Text = calOutJe.ToString();
                        }
                        else
                        {
                            MessageBox.Show("金额转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("税率转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        /// <summary>
        /// 检测USBKEY是否存在
        /// </summary>
        private void ChkUsbKeyStateTimer_Tick(object sender, EventArgs e)
        {
            string k = string.Empty;
            // In USB-key mode, ports 0 to ExpDbResvItemsLen-1 are probed. A non-zero FindPort
            // result clears k. A device that matches DevicePath resets the offline counter and
            // ends the scan.
            if (AuthInfo.KeyType == KEY_TYPE.USB_KEY)
            {
                int i;
                for (i = 0; i < ExpDbResvItemsLen; i++)
                {
                    if (mSoftkey.FindPort(i, ref k) != 0)
                    {
                        k = string.Empty;
                    }
                    else if (k.Trim() == DevicePath)
                    {
                        UsbKeyOfflineCnt = 0;
                        break;
                    }
                }


                // k is empty after the loop only when the last index probed failed. A non-matching
                // device found at the last index leaves k non-empty, so that tick is not counted.
                if (k.Trim() == string.Empty)
                {
                    // The post-increment compares before adding. Starting from 0, six empty ticks
                    // pass and the seventh triggers the restart.
                    if (UsbKeyOfflineCnt++ > 5)
                    {
                        // The timer is stopped before the modal box; otherwise ticks would keep
                        // firing while the box is open and could show more boxes.
                        ChkUsbKeyStateTimer.Stop();
                        ChkUsbKeyStateTimer.Enabled = false;
                        toolStripStatusLabel3.Text = "未检测到加密锁！";
                        MessageBox.Show("系统检测到加密锁被移除！\r\n请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // Restart rather than Exit, so the application starts again and checks the
                        // key afresh.
                        Application.ExitThread();
                        Program.mutex.Close();
                        Application.Restart();
                    }
                }
            }
            else
            {
                // In the other key modes, any port where FindPort succeeds means a key has been
                // plugged in, and the application restarts so that start-up reads the key's
                // authorization.
                int i;
                for (i = 0; i < ExpDbResvItemsLen; i++)
                {
                    if (mSoftkey.FindPort(i, ref k) != 0)
                    {
                        k = string.Empty;
                    }
                    else
                    {
                        ChkUsbKeyStateTimer.Stop();
                        ChkUsbKeyStateTimer.Enabled = false;
                        MessageBox.Show("系统检测到电脑已插入加密锁！\r\n请重启软件读取加密锁授权信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        Application.ExitThread();
                        Program.mutex.Close();
                        Application.Restart();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up buyer companies by name and tax number, with fuzzy matching on both fields, in
        /// the CompanyMsg table of whichever database DbType selects.
        /// </summary>
        private void CopInfoQry_Click(object sender, EventArgs e)
        {
            DataTable gfInfoDb = new DataTable();
            MsSlqMultItems[] setItems = new MsSlqMultItems[2];
            for (int ii = 0; ii < setItems.Length; ii++)
            {
                setItems[ii] = new MsSlqMultItems();
                setItems[ii].fFuzzyQuery = true;
            }

            setItems[0].name = "gsmc";
            setItems[0].val = CurGfmc_tb.Text.Trim();
            setItems[1].name = "gssh";
            setItems[1].val = CurGfsh_tb.Text.Trim();
            if (DbType == dbTypeEnum.SQLITE)
            {
                gfInfoDb = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.CfgDbFullName, "CompanyMsg", setItems);
            }
            else
            {
                gfInfoDb = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.ConfigSqlConnStr, "CompanyMsg", setItems);

            }
            // A null result and an empty result are handled the same way: the grid is cleared and
            // a warning is shown.
            if (gfInfoDb != null && gfInfoDb.Rows.Count > 0)
            {
                CopQryDispDgv.DataSource = gfInfoDb.DefaultView;
                // The chkBuyerMsg and id columns are removed from the grid's view of the data; the
                // DataTable itself still holds them.
                if (CopQryDispDgv.Columns.Contains("chkBuyerMsg"))
                {
                    CopQryDispDgv.Columns.Remove("chkBuyerMsg");
                }
                if (CopQryDispDgv.Columns.Contains("id"))
                {
                    CopQryDispDgv.Columns.Remove("id");
                }
                CopQryDispDgv.Columns["gsmc"].HeaderText = "公司名称";
                CopQryDispDgv.Columns["gssh"].HeaderText = "公司税号";
                CopQryDispDgv.RowHeadersWidth = 60;

                UtilityHeper.SetDgvDispNoFlash(ref CopQryDispDgv);
            }
            else
            {
                CopQryDispDgv.DataSource = null;
                MessageBox.Show("没查询到匹配的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Resets both search boxes and unbinds the grid, the same state as a query that found
        /// nothing.
        /// </summary>
        private void ClearCopInfoQryBtn_Click(object sender, EventArgs e)
        {
            CurGfmc_tb.Clear();
            CurGfsh_tb.Clear();
            CopQryDispDgv.DataSource = null;
        }

        #region 授权信息检测函数
        /// <summary>
        /// 授权信息检查
        /// </summary>
        private void ChkAuthInfo()
        {
            // Stays empty unless the key type is USB key; it is passed to the server either way.
            string key_produce_date = "";

            EncryptHelper mEncHelper = new EncryptHelper();
            // ChkDelDate holds the AES-encrypted time of the last check. If decryption fails, the
            // encrypted text is kept, fails the date parse below, and the check goes ahead.
            string usbPara = ReadReg(DelRegPath, "ChkDelDate");
            if (!usbPara.Equals(string.Empty))
            {
                try
                {
                    usbPara = mEncHelper.AESDecrypt(usbPara, null);
                }
                catch
                { }
            }
            DateTime curLastSuccWrRecDate;
            // The check is skipped only when the stored time parses, the clock is past it, and
            // less than 8 hours have gone by. With a stored time of 09:00, it is skipped at 15:00
            // but runs at 18:00, and it also runs at 08:00 because the clock is then behind the
            // stored time.
            if (usbPara.Trim().Length > 0 && DateTime.TryParse(usbPara, out curLastSuccWrRecDate)&& DateTime.Compare(DateTime.Now, curLastSuccWrRecDate.AddHours(8)) < 0 && DateTime.Compare(DateTime.Now, curLastSuccWrRecDate) > 0)
            {
                //用时间防止本地时间调历史时间，08小时比较是考虑本地时间误差
                return;
            }
            try
            {
                // The time stamp is written before the server is contacted, so the 8-hour window
                // starts even if the server call fails. It is written and parsed in the same
                // current-culture format.
                string curLastSuccWrRecDateStr = DateTime.Now.ToString();
                string encCurLastSuccWrRecDate = mEncHelper.AESEncrypt(curLastSuccWrRecDateStr, null);
                ModifyReg(DelRegPath, "ChkDelDate", encCurLastSuccWrRecDate);
            }
            catch { }
            string localpcPublicIpMac = "";
            try
            {
                // If the public IP cannot be obtained, an empty string is sent.
                localpcPublicIpMac = UtilityHeper.GetCurPcPublicIp();
            }
            catch { }

            if (KeyType == KEY_TYPE.USB_KEY)
            {
                mSoftkey.GetProduceDate(ref key_produce_date, DevicePath);
            }
            bool fDispAutheErrFailMsg = false;
            try
            {
                // The server check is made twice and both calls must return true.
                // fDispAutheErrFailMsg keeps the value from the last call that ran.
                if (CommWithServ.ChkAuthInfo(this.Text, keyid, key_produce_date, localpcPublicIpMac, out fDispAutheErrFailMsg)
                    && CommWithServ.ChkAuthInfo(this.Text, keyid, key_produce_date, localpcPublicIpMac, out fDispAutheErrFailMsg))
                {

                    if (KeyType == KEY_TYPE.USB_KEY)//加密锁时
                    {
                        // If no device path is known, port 0 is probed. A failure returns here,
                        // which also skips the fDispAutheErrFailMsg check at the end.
                        if (DevicePath.Equals(string.Empty))
                        {
                            if (mSoftkey.FindPort(0, ref DevicePath) != 0)
                            {
                                return;
                            }
                        }
                        try
                        {
                            string currDate = DateTime.Now.ToString("yyyy-MM-dd");

                            //将日期写入非法锁验证区
                            short idxCurDate = 0;
                            // The current date is written at position 0. A non-zero result returns
                            // at once, again skipping the final flag check.
                            if (writeData(currDate, idxCurDate, "ffffffff", "ffffffff") != 0) return;

                            short ndate2 = 50;
                            // Only when the write at position 50 succeeds is the server updated,
                            // the expiry message shown and the application ended. A failed write
                            // falls through silently.
                            if (writeData("FFFFFFFFFFFFFFFF", ndate2, "ffffffff", "ffffffff") == 0)
                            {
                                try
                                {
                                    UpdateServAuthInfo(this.Text, keyid, key_produce_date, localpcPublicIpMac);
                                }
                                catch { } 
                                MessageBoxEx.Show(this, "此加密锁授权信息已失效！\r\n若有疑问请咨询软件服务人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                              
                                Application.ExitThread();
                                Program.mutex.Close();
                                Application.Exit();
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (KeyType == KEY_TYPE.PC_HW)
                    {
                        // With a stored AuthMsg, the value is deleted from the main registry path
                        // and, if present, from the backup path. UnbindRec is then set to "1" in
                        // both, and the server is updated.
                        if (ReadReg(RegPath, "AuthMsg").Trim().Length > 0)
                        {
                            if (DelReg(RegPath, "AuthMsg"))
                            {
                                if (!ReadReg(RegPathBak, "AuthMsg").Trim().Equals(string.Empty))
                                {
                                    DelReg(RegPathBak, "AuthMsg");
                                }
                                ModifyReg(RegPath, "UnbindRec", "1");
                                ModifyReg(RegPathBak, "UnbindRec", "1");
                                //授权信息失效，上传授权信息
                                try
                                {
                                    UpdateServAuthInfo(this.Text, keyid, key_produce_date, localpcPublicIpMac);
                                }
                                catch { }
                            }
                           
                            // The message and exit happen whether or not the registry deletion
                            // succeeded.
                            MessageBoxEx.Show(this, "授权信息已失效！\r\n若有疑问请咨询软件服务人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                          
                            Application.ExitThread();
                            Program.mutex.Close();
                            Application.Exit();
                        }
                        else
                        {
                            // Without a stored AuthMsg, the server is updated and "per" in both
                            // registry paths is set to the encrypted yyyyMMdd date of ten days
                            // before now.
                            try
                            {
                                UpdateServAuthInfo(this.Text, keyid, key_produce_date, localpcPublicIpMac);
                            }
                            catch { }
                            #region 修改日期信息为解密状态
                            try
                            {
                                DateTime now = DateTime.Now;
                                DateTime dtvlis = now.AddDays(-10);
                                string todayvlis = dtvlis.ToString("yyyyMMdd");
                                string enctodayvlis = mEncHelper.AESEncrypt(todayvlis, null);
                                ModifyReg(RegPath, "per", enctodayvlis);
                                ModifyReg(RegPathBak, "per", enctodayvlis);
                            }
                            catch
                            { }
                            #endregion
                            // The form is hidden before the modal box so that only the message is
                            // visible while the application shuts down.
                            this.Hide();
                            MessageBoxEx.Show(this, "软件运行出错！\r\n请咨询软件服务人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           
                            Application.ExitThread();
                            Program.mutex.Close();
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console, and execution continues to the flag
                // check below.
                Console.WriteLine(ex.Message);
            }
            // The server's out flag alone is enough to show the error and end the application,
            // even when the check calls returned false.
            if (fDispAutheErrFailMsg)
            {
                this.Hide();
                MessageBoxEx.Show(this, "软件运行出错！\r\n请咨询软件服务人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
                Application.ExitThread();
                Program.mutex.Close();
                Application.Exit();
            }
        }
        #endregion

      
    }
    #endregion
}
