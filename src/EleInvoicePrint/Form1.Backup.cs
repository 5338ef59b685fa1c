/*
 * Handles the form's database backup and maintenance controls for the two storage kinds chosen by
 * DbType. For SQLite, the backup plan is kept through SystemConfigHelper. For the separately
 * running database process, the plan is written as INI keys to databaseCfgFile and applied by
 * stopping and restarting the process via MiniSqlOpHelper. The plan handlers share SqlitePlan,
 * MsSqlPlanBak, ExecuDbBakupPlanDt and AutoBakDbCheckTimer, and the status indicator is green only
 * while the stored task flag is "1" and the timer is enabled. The closing handler confirms exit,
 * can run a final backup, then shuts down the database, the WebSocket server and CEF. Manual
 * backup, restore and a contact link handler complete the set.
 */
using CefSharp;
using EleInvoMgmtProfession;
using HtmlAgilityPack;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using NomalEleInvoiceManage;
using Spire.Pdf;
using SQLiteUtil;
using SuperWebSocket;
using ElneTo.DatabaseHelp;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Com.XmlOp;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        #region 自动备份数据库相关控件事件处理函数

        /// <summary>
        /// Saves a changed backup plan and re-arms the check timer. The SQLite branch only rewrites
        /// config keys whose value differs. The other branch rewrites the whole INI plan whenever
        /// any field differs, then restarts the database process.
        /// </summary>
        private void UpdateAutoBakupPlanBtn_Click(object sender, EventArgs e)
        {
            // Number of backup files to keep, read once and reused by the SQLite branch.
            int autobakRecCnt = (int)DbAutoBakResvFilesCntNumUd.Value;

            #region 参数验证
            // An empty or whitespace-only path stops here. Because of this, the later Substring on
            // the trimmed path never sees an empty string.
            if (SqlAutoBakupPathTb.Text.Trim() == "")
            {
                MessageBox.Show("请设定自动备份路径", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SqlAutoBakupPathTb.Focus();
                return;
            }

            // The confirmation comes before any config write, so Cancel leaves both the stored
            // plan and the timer untouched.
            if (MessageBox.Show("确定更改数据库备份计划？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            #endregion


            #region 开启自动备份
            if (DbType == dbTypeEnum.SQLITE)
            {
                #region SQLITE开启自动备份

                // Each plan field is compared with the in-memory SqlitePlan first, so only changed
                // values are written to SqliteCfgFileName.
                if (SqlitePlan.bakupCnt != autobakRecCnt)
                {
                    SqlitePlan.bakupCnt = autobakRecCnt;
                    SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakCnt", autobakRecCnt.ToString());
                }

                if (SqlitePlan.bakupPath != SqlAutoBakupPathTb.Text.Trim())
                {
                    string sqlitebackupath = SqlAutoBakupPathTb.Text.Trim();
                    // Also pushes the new path into SQLiteHelper's static DbAutoBakupPath,
                    // alongside the plan object and config file.
                    SQLiteHelper.DbAutoBakupPath = sqlitebackupath;
                    SqlitePlan.bakupPath = sqlitebackupath;
                    SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakPath", SqlitePlan.bakupPath);
                }

                // Times are compared and stored as 24-hour "HH:mm:ss" text, so a picker value of
                // 2:05 PM becomes "14:05:00" and the date part is dropped.
                if (SqlitePlan.bakupTime != DbAutoBakupDTP.Value.ToString("HH:mm:ss"))
                {
                    SqlitePlan.bakupTime = DbAutoBakupDTP.Value.ToString("HH:mm:ss");
                    SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakTime", SqlitePlan.bakupTime);
                }

                // Runs after the config writes above, so a directory that cannot be created leaves
                // those saved values in place and returns before the timer is started.
                if (!Directory.Exists(SqlitePlan.bakupPath))
                {
                    try
                    {
                        Directory.CreateDirectory(SqlitePlan.bakupPath);
                    }
                    catch (Exception ecc)
                    {
                        MessageBox.Show("更新备份计划失败，无法创建自动备份路径！\r\n" + ecc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Round-trips the picker value through its string form into ExecuDbBakupPlanDt. If
                // parsing fails, the next planned run falls back to ten minutes from now.
                if (!DateTime.TryParse(DbAutoBakupDTP.Value.ToString(), out ExecuDbBakupPlanDt))
                {
                    ExecuDbBakupPlanDt = DateTime.Now.AddMinutes(10);
                }
                AutoBakDbStatIndicateBtn.BaseColor = Color.Lime;//指示器开启

                // The timer ticks every 500 ms. Enabled is also read by
                // RefreshAutoBakDbPlanStatBtn_Click to decide the indicator colour.
                AutoBakDbCheckTimer.Interval = 500;
                AutoBakDbCheckTimer.Enabled = true;
                AutoBakDbCheckTimer.Start();

                MessageBox.Show("自动备份计划更新成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                #endregion
            }
            else
            {
                #region Minisql开启自动备份
                //1检查数据库是否已加载，未加载则提示用户先加载
                bool DbProcState = false;

                // Process.ProcessName has no ".exe" suffix, which is why the comparison uses
                // databaseExeNameNoExe. The plan is only changed while that process is running.
                foreach (Process pp1 in Process.GetProcesses())
                {
                    if (pp1.ProcessName == databaseExeNameNoExe)
                    {
                        DbProcState = true;
                        break;
                    }
                }

                if (!DbProcState)
                {
                    MessageBox.Show("请先加载数据库后再操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string autobakpath = SqlAutoBakupPathTb.Text.Trim();
                // Guarantees a trailing backslash, e.g. "D:\Bak" becomes "D:\Bak\". The text box
                // is updated too, so the last condition below compares against the same string.
                if (autobakpath.Substring(autobakpath.Length - 1, 1) != "\\")
                {
                    autobakpath += "\\";

                    SqlAutoBakupPathTb.Text = autobakpath;
                }

                // Any difference in keep count, path, time, weekday index or trimmed text-box path
                // triggers a full rewrite. Equal values end in the "already up to date" message.
                if (MsSqlPlanBak.bakupCnt != DbAutoBakResvFilesCntNumUd.Value
                    || (!MsSqlPlanBak.bakupPath.Equals(autobakpath))
                    || (!MsSqlPlanBak.bakupTime.Equals(DbAutoBakupDTP.Value.ToString("HH:mm:ss")))
                    || (!MsSqlPlanBak.bakupWeekPeriod.Equals(DbAutoBakupWeekCb.SelectedIndex.ToString()))
                    || (!MsSqlPlanBak.bakupPath.Trim().Equals(SqlAutoBakupPathTb.Text.Trim())))
                {
                    if (!Directory.Exists(SqlAutoBakupPathTb.Text))
                    {
                        try
                        {
                            Directory.CreateDirectory(SqlAutoBakupPathTb.Text);

                        }
                        catch (Exception ecc)
                        {
                            MessageBox.Show("操作失败！\r\n" + ecc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                    }

                    // Slot 1 of the INI plan backs up the "RecDat" database with the chosen count,
                    // path, time and weekday, with shrink off and the task enabled.
                    WritePrivateProfileString("Config", "DB1", "RecDat", databaseCfgFile);
                    WritePrivateProfileString("Config", "BakCount1", DbAutoBakResvFilesCntNumUd.Value.ToString(), databaseCfgFile);

                    MsSqlPlanBak.bakupCnt = (int)DbAutoBakResvFilesCntNumUd.Value;

                    WritePrivateProfileString("Config", "Path1", autobakpath, databaseCfgFile);
                    MsSqlPlanBak.bakupPath = autobakpath;

                    WritePrivateProfileString("Config", "Time1", DbAutoBakupDTP.Value.ToString("HH:mm:ss"), databaseCfgFile);

                    MsSqlPlanBak.bakupTime = DbAutoBakupDTP.Value.ToString("HH:mm:ss");
                    WritePrivateProfileString("Config", "Week1", DbAutoBakupWeekCb.SelectedIndex.ToString(), databaseCfgFile);
                    MsSqlPlanBak.bakupWeekPeriod = DbAutoBakupWeekCb.SelectedIndex.ToString();

                    WritePrivateProfileString("Config", "Shrink1", "0", databaseCfgFile);
                    WritePrivateProfileString("Config", "Task1", "1", databaseCfgFile);

                    //收集软件配置备份
                    WritePrivateProfileString("Config", "DB2", "SoftCfg", databaseCfgFile);
                    WritePrivateProfileString("Config", "BakCount2", DbAutoBakResvFilesCntNumUd.Value.ToString(), databaseCfgFile);

                    WritePrivateProfileString("Config", "Path2", autobakpath, databaseCfgFile);
                    // Adding 15 seconds before formatting wraps at midnight: 02:00:00 gives
                    // 02:00:15, and 23:59:50 gives 00:00:05.
                    WritePrivateProfileString("Config", "Time2", DbAutoBakupDTP.Value.AddSeconds(15).ToString("HH:mm:ss"), databaseCfgFile);
                    WritePrivateProfileString("Config", "Week2", DbAutoBakupWeekCb.SelectedIndex.ToString(), databaseCfgFile);

                    WritePrivateProfileString("Config", "Shrink2", "0", databaseCfgFile);
                    WritePrivateProfileString("Config", "Task2", "1", databaseCfgFile);

                    // The database process is restarted after the file is written. The timer is
                    // armed only when both StopDb and StartDb report success.
                    if (MiniSqlOpHelper.StopDb())
                    {
                        if (MiniSqlOpHelper.StartDb())
                        {
                            if (!DateTime.TryParse(DbAutoBakupDTP.Value.ToString(), out ExecuDbBakupPlanDt))
                            {
                                ExecuDbBakupPlanDt = DateTime.Now.AddMinutes(10);
                            }

                            AutoBakDbCheckTimer.Interval = 500;
                            AutoBakDbCheckTimer.Enabled = true;
                            AutoBakDbCheckTimer.Start();

                            MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("当前自动备份计划已是最新计划！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion
            }
            #endregion

        }

        /// <summary>
        /// Starts the database service only after confirming its process is present, so a process
        /// that has not been loaded yields a prompt instead of a StartDb call.
        /// </summary>
        private void OpenMinisqlBtn_Click(object sender, EventArgs e)
        {
            bool isDbInstalled = false;

            foreach (Process pp1 in Process.GetProcesses())
            {
                if (pp1.ProcessName == databaseExeNameNoExe)
                {
                    isDbInstalled = true;
                    break;
                }
            }

            if (!isDbInstalled)
            {
                MessageBox.Show("数据库未加载，请单击“加载数据库”按钮加载数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MiniSqlOpHelper.StartDb())
            {
                MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("操作失败！\r\n可能软件运行权限不够！\r\n请右击软件以管理管理员身份运行后再尝试此操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stops the database after confirmation. On success it also stops the backup timer, turns
        /// the indicator OrangeRed and disables the tray backup button, so no timed backup fires
        /// against a stopped database.
        /// </summary>
        private void StopMiniSqlBtn_Click(object sender, EventArgs e)
        {
            bool isDbInstalled = false;

            foreach (Process pp1 in Process.GetProcesses())
            {
                if (pp1.ProcessName == databaseExeNameNoExe)
                {
                    isDbInstalled = true;
                    break;
                }
            }

            if (!isDbInstalled)
            {
                MessageBox.Show("数据库未加载", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Other machines running as clients depend on this database, so stopping always needs
            // an explicit OK.
            if (MessageBox.Show("确定要停止吗？\r\n如果当前电脑为服务器，停止数据库会影响到其他客户端（录入端）的使用！",
                                "提示",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            if (MiniSqlOpHelper.StopDb())
            {
                AutoBakDbCheckTimer.Stop();
                AutoBakDbCheckTimer.Enabled = false;
                AutoBakDbStatIndicateBtn.BaseColor = Color.OrangeRed;
                DbAutoBakIndicateTsddbtn.Enabled = false;

                MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("操作失败！\r\n可能软件运行权限不够！\r\n请右击软件以管理管理员身份运行后再尝试此操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the process and then a connection to the "master" database on a background worker
        /// shown with a loading overlay. The lambda captures the result flags, and they are read
        /// once ShowLoading returns.
        /// </summary>
        private void CheckMinisqlLinkBtn_Click(object sender, EventArgs e)
        {
            bool DbProcState = false;
            bool fConnDbOk = false;
            Loading.LoadingHelper.ShowLoading("数据库连接检查中...", this, new ParameterizedThreadStart((o) =>
            {
                foreach (Process pp1 in Process.GetProcesses())
                {
                    if (pp1.ProcessName == databaseExeNameNoExe)
                    {
                        DbProcState = true;
                        break;
                    }
                }

                // A connection is only attempted when the process exists. Otherwise fConnDbOk
                // stays false and the "not loaded" message wins below.
                if (DbProcState)
                {
                    fConnDbOk = ElneTo.DatabaseHelp.SqlServerHelp.SqlServIsRunning(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, "master");
                }
            }), null);

            if (!DbProcState)
            {
                MessageBox.Show("数据库未加载，请单击“加载数据库”按钮加载数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (fConnDbOk)
            {
                MessageBox.Show("数据库连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("数据库连接异常！\r\n请单击“开启”按钮尝试开启数据库。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Confirms exit, optionally backs up, and releases the database, WebSocket server and CEF.
        /// Setting e.Cancel keeps the form alive for the Cancel and minimise choices.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Console.WriteLine(e.CloseReason);
            // Exits triggered by an ApplicationExit call skip all prompts and every cleanup step
            // below.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }

            DialogResult clickDlgRes;
            // Only a user-initiated close in network-server mode gets the three-way dialog. Any
            // other reason, or any other mode, uses a plain OK/Cancel.
            if (softWorkMode == softWorkModeEnum.NET_VAR_SERV
               && e.CloseReason == CloseReason.UserClosing)
            {
                //联网变量模式并且当前是服务器端则需要提醒确定是否关闭程序
                const string msgshow = "当前电脑为服务器端，关闭软件会造成客户端软件无法使用！\r\n确定关闭软件？";

                // The dialog's No result is treated as "minimise to tray": the close is cancelled,
                // the window is hidden and a tray balloon is shown for 500 ms.
                clickDlgRes = MessageBoxExHelper.MessageBoxEx.Show(this, msgshow, "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, new string[] { "确定", "最小化至托盘" });

                if (clickDlgRes == DialogResult.No)
                {
                    e.Cancel = true;
                    this.WindowState = FormWindowState.Minimized;
                    this.notifyIcon1.Visible = true;
                    this.notifyIcon1.BalloonTipTitle = this.Text;
                    this.notifyIcon1.BalloonTipText = "软件已最小化至系统托盘！";
                    this.notifyIcon1.ShowBalloonTip(500);
                    this.Hide();
                    return;
                }
            }
            else
            {
                clickDlgRes = MessageBox.Show("确定关闭软件？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }

            // Cancel from either dialog aborts the close. Yes or OK falls through to cleanup.
            if (clickDlgRes == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Client machines skip the backup and database shutdown, since those steps belong to
            // the machine that hosts the database.
            if (softWorkMode != softWorkModeEnum.NET_VAR_CLIENT)
            {
                if (MainFormOpParaClass.fEnAutoBackupDbCloseWin)
                {
                    string ErrMsg = "";
                    // The backup runs on the loading overlay's worker. Exceptions are turned into
                    // ErrMsg instead of escaping, so closing continues even when the backup
                    // throws.
                    Loading.LoadingHelper.ShowLoading("正在执行自动备份，请稍后...", this, new ParameterizedThreadStart((o) =>
                    {
                        try
                        {
                            ExecuBakDbHandler();
                            Thread.Sleep(500);
                        }
                        catch (Exception exp)
                        {
                            ErrMsg = "数据库自动备份出错！\r\n请下次进入系统时检测备份设定！\r\n错误信息：" + exp.Message;
                        }
                    }), null);

                    if (!string.IsNullOrEmpty(ErrMsg))
                    {
                        MessageBox.Show(ErrMsg, "系统退出自动备份提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }


                // Before closing the process, AutoRun and AutoStart are set to "0" in the database
                // config. Errors here only go to the console and do not stop the exit.
                if (DbType == dbTypeEnum.MSSQL)
                {
                    #region 关闭数据库
                    try
                    {
                        //关闭数据库
                        WritePrivateProfileString("Config", "AutoRun", "0", databaseCfgFile);
                        WritePrivateProfileString("Config", "AutoStart", "0", databaseCfgFile);
                        MiniSqlOpHelper.CloseDb();
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine("关闭Minisql数据库出错：" + exp.Message);
                    }
                    #endregion
                }
            }
            #region 关闭WebSocket
            // Session list is cleared before Stop and Dispose. Exceptions are swallowed, and the
            // field is nulled either way so no later code sees a half-disposed server.
            if (webSocketServ != null)
            {
                try
                {
                    WsSessionList.Clear();
                    webSocketServ.Stop();
                    webSocketServ.Dispose();
                }
                catch { }
                webSocketServ = null;
            }
            #endregion
            #region 关闭CEF浏览器
            // Cef.Shutdown is only called when the invoice-check browser form exists. The form is
            // then closed, and the finally block disposes and nulls it even if Close throws.
            if (WbCheckInvoForm != null)
            {
                //关闭所有CefSharp实例
                try
                {
                    Cef.Shutdown();
                }
                catch (Exception exp)
                {
                    MessageBox.Show("关闭CEF失败！\r\n" + exp.Message);
                }

                try
                {
                    WbCheckInvoForm.Close();
                }
                catch
                { }
                finally
                {
                    WbCheckInvoForm.Dispose();
                    WbCheckInvoForm = null;
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns the backup plan on and re-arms the timer. For SQLite, a failed write of BakTask
        /// "1" aborts with a red indicator. The other branch rewrites the INI plan only if fields
        /// changed, but always sets both task flags and restarts the database.
        /// </summary>
        private void OpenAutoBakDbPlanBtn_Click(object sender, EventArgs e)
        {
            if (DbType == dbTypeEnum.SQLITE)
            {
                #region SQLITE开启自动备份
                int autobakRecCnt = (int)DbAutoBakResvFilesCntNumUd.Value;

                #region 参数验证
                if (SqlAutoBakupPathTb.Text.Trim() == "")
                {
                    MessageBox.Show("请设定自动备份路径", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    SqlAutoBakupPathTb.Focus();
                    return;
                }
                #endregion

                // BakTask is written before the other fields; its result is the only write whose
                // failure is reported.
                if (!SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakTask", "1"))
                {
                    AutoBakDbStatIndicateBtn.BaseColor = Color.OrangeRed;

                    MessageBox.Show("自动备份计划开启失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (SqlitePlan.bakupCnt != autobakRecCnt)
                {
                    SqlitePlan.bakupCnt = autobakRecCnt;
                    SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakCnt", autobakRecCnt.ToString());
                }

                if (SqlitePlan.bakupPath != SqlAutoBakupPathTb.Text.Trim())
                {
                    SqlitePlan.bakupPath = SqlAutoBakupPathTb.Text.Trim();
                    SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakPath", SqlitePlan.bakupPath);
                }

                if (SqlitePlan.bakupTime != DbAutoBakupDTP.Value.ToString("HH:mm:ss"))
                {
                    SqlitePlan.bakupTime = DbAutoBakupDTP.Value.ToString("HH:mm:ss");
                    SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakTime", SqlitePlan.bakupTime);
                }

                if (!DateTime.TryParse(DbAutoBakupDTP.Value.ToString(), out ExecuDbBakupPlanDt))
                {
                    ExecuDbBakupPlanDt = DateTime.Now.AddMinutes(10);
                }
                AutoBakDbStatIndicateBtn.BaseColor = Color.Lime;//指示器开启

                AutoBakDbCheckTimer.Interval = 500;
                AutoBakDbCheckTimer.Enabled = true;
                AutoBakDbCheckTimer.Start();

                MessageBox.Show("自动备份计划已开启！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returns here, so the indicator refresh at the end of the method only runs on the
                // non-SQLite path.
                return;
                #endregion
            }
            else
            {
                #region Minisql开启自动备份
                // Unlike the update handler, this path takes the trimmed text as is, without
                // appending a backslash or creating the directory.
                string autobakpath = SqlAutoBakupPathTb.Text.Trim();

                #region 如果参数变化则重新设置备份计划值

                if (MsSqlPlanBak.bakupCnt != DbAutoBakResvFilesCntNumUd.Value
                    || (!MsSqlPlanBak.bakupPath.Equals(autobakpath))
                    || (!MsSqlPlanBak.bakupTime.Equals(DbAutoBakupDTP.Value.ToString("HH:mm:ss")))
                    || (!MsSqlPlanBak.bakupWeekPeriod.Equals(DbAutoBakupWeekCb.SelectedIndex.ToString()))
                    || (!MsSqlPlanBak.bakupPath.Trim().Equals(SqlAutoBakupPathTb.Text.Trim())))
                {
                    WritePrivateProfileString("Config", "DB1", "RecDat", databaseCfgFile);
                    WritePrivateProfileString("Config", "BakCount1", DbAutoBakResvFilesCntNumUd.Value.ToString(), databaseCfgFile);

                    MsSqlPlanBak.bakupCnt = (int)DbAutoBakResvFilesCntNumUd.Value;

                    WritePrivateProfileString("Config", "Path1", autobakpath, databaseCfgFile);
                    MsSqlPlanBak.bakupPath = autobakpath;

                    WritePrivateProfileString("Config", "Time1", DbAutoBakupDTP.Value.ToString("HH:mm:ss"), databaseCfgFile);

                    MsSqlPlanBak.bakupTime = DbAutoBakupDTP.Value.ToString("HH:mm:ss");
                    WritePrivateProfileString("Config", "Week1", DbAutoBakupWeekCb.SelectedIndex.ToString(), databaseCfgFile);
                    MsSqlPlanBak.bakupWeekPeriod = DbAutoBakupWeekCb.SelectedIndex.ToString();

                    WritePrivateProfileString("Config", "Shrink1", "0", databaseCfgFile);
                    WritePrivateProfileString("Config", "Task1", "1", databaseCfgFile);

                    WritePrivateProfileString("Config", "DB2", "SoftCfg", databaseCfgFile);
                    WritePrivateProfileString("Config", "BakCount2", DbAutoBakResvFilesCntNumUd.Value.ToString(), databaseCfgFile);

                    MsSqlPlanBak.bakupCnt = (int)DbAutoBakResvFilesCntNumUd.Value;

                    WritePrivateProfileString("Config", "Path2", autobakpath, databaseCfgFile);
                    MsSqlPlanBak.bakupPath = autobakpath;

                    WritePrivateProfileString("Config", "Time2", DbAutoBakupDTP.Value.AddSeconds(15).ToString("HH:mm:ss"), databaseCfgFile);
                    WritePrivateProfileString("Config", "Week2", DbAutoBakupWeekCb.SelectedIndex.ToString(), databaseCfgFile);
                    MsSqlPlanBak.bakupWeekPeriod = DbAutoBakupWeekCb.SelectedIndex.ToString();

                    WritePrivateProfileString("Config", "Shrink2", "0", databaseCfgFile);
                    WritePrivateProfileString("Config", "Task2", "1", databaseCfgFile);
                }
                #endregion

                #region 计划更改成功后重启数据库

                // Written unconditionally so a plan disabled by CloseAutoBakDbPlanHanlder
                // (Task1/Task2 = "0") is re-enabled even when no other setting changed.
                WritePrivateProfileString("Config", "Task1", "1", databaseCfgFile);
                WritePrivateProfileString("Config", "Task2", "1", databaseCfgFile);

                if (MiniSqlOpHelper.StopDb())
                {
                    if (MiniSqlOpHelper.StartDb())
                    {
                        if (!DateTime.TryParse(DbAutoBakupDTP.Value.ToString(), out ExecuDbBakupPlanDt))
                        {
                            ExecuDbBakupPlanDt = DateTime.Now.AddMinutes(10);
                        }

                        AutoBakDbCheckTimer.Interval = 500;
                        AutoBakDbCheckTimer.Enabled = true;
                        AutoBakDbCheckTimer.Start();

                        MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
                #endregion
            }

            // Recomputes the indicator from the stored Task1 flag and the timer state.
            RefreshAutoBakDbPlanStatBtn_Click(null, null);
        }


        /// <summary>
        /// Disables the plan through CloseAutoBakDbPlanHanlder. Only on success does it stop the
        /// timer, turn the indicator OrangeRed and disable the tray backup button.
        /// </summary>
        private void CloseAutoBakDbPlanBtn_Click(object sender, EventArgs e)
        {
            if (CloseAutoBakDbPlanHanlder())
            {
                AutoBakDbCheckTimer.Stop();
                AutoBakDbCheckTimer.Enabled = false;
                AutoBakDbStatIndicateBtn.BaseColor = Color.OrangeRed;
                DbAutoBakIndicateTsddbtn.Enabled = false;
                MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 关闭自动备份计划
        /// </summary>
        /// <returns></returns>
        private bool CloseAutoBakDbPlanHanlder()
        {
            if (DbType == dbTypeEnum.SQLITE)
            {
                return SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakTask", "0");
            }
            else
            {
                WritePrivateProfileString("Config", "Task1", "0", databaseCfgFile);
                WritePrivateProfileString("Config", "Task2", "0", databaseCfgFile);

                return MiniSqlOpHelper.StopDb() && MiniSqlOpHelper.StartDb();
            }
        }


        /// <summary>
        /// Reads the stored task flag, BakTask for SQLite or Task1 from the INI file through a
        /// 1024-char buffer, and shows green only for "1" with the timer enabled. Any other value,
        /// a missing key or a stopped timer shows OrangeRed.
        /// </summary>
        private void RefreshAutoBakDbPlanStatBtn_Click(object sender, EventArgs e)
        {
            string autobakplan = "";
            if (DbType == dbTypeEnum.SQLITE)
            {
                autobakplan = SystemConfigHelper.GetConfigData(SqliteCfgFileName, "BakTask", string.Empty).Trim();
            }
            else
            {
                StringBuilder s = new StringBuilder(1024);
                GetPrivateProfileString("Config", "Task1", "", s, 1024, databaseCfgFile);
                autobakplan = s.ToString();
            }

            if (autobakplan.Equals("1") && AutoBakDbCheckTimer.Enabled)
            {
                AutoBakDbStatIndicateBtn.BaseColor = Color.Lime;
            }
            else
            {
                AutoBakDbStatIndicateBtn.BaseColor = Color.OrangeRed;
            }
        }

        #endregion

        /// <summary>
        /// Opens a chat contact page built from ServPersonQQContactInfo with the system's default
        /// handler. A failed launch shows the exception message instead of throwing.
        /// </summary>
        private void QQ_ChatPicBox_Click(object sender, EventArgs e)
        {
            string contactUrl = "http://wpa.qq.com/msgrd?v=3&uin=" + Form1.ServPersonQQContactInfo + "&site=qq&menu=yes";
            try
            {
                Process.Start(contactUrl);
            }
            catch (Exception ecp)
            {
                MessageBox.Show("链接打开失败！\r\n" + ecp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        #region 备份还原数据库
        /// <summary>
        /// Restores the record database from a chosen backup after a warning that the operation
        /// overwrites data and affects clients. SQLite accepts only *.rec files; the other type
        /// accepts *.bak, *.sdb and *.recbak.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("还原数据库为不可逆操作，会覆盖现有的数据库内容\r\n联机版在还原数据库期间会影响到其他客户端操作！\r\n请谨慎操作！\r\n确定要还原数据库吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            string dbFileFilter = "";
            if (DbType == dbTypeEnum.SQLITE)
            {
                dbFileFilter = "数据库备份文件|*.rec";
            }
            else
            {
                dbFileFilter = "数据库备份文件|*.bak;*.sdb;*.recbak";
            }
            string selectedBakFile = SelectFile("选择数据库文件", dbFileFilter);
            // An empty result from SelectFile is treated as a cancelled dialog.
            if (selectedBakFile.Equals(string.Empty))
            {
                return;
            }
            bool isBakSucc = false;
            string errmsg = "";
            // Exceptions are caught and their message is appended to the failure text. A helper
            // that returns false without throwing shows a bare "failed" message.
            try
            {
                if(DbType == dbTypeEnum.SQLITE)
                {
                    //SQLITE数据还原
                    isBakSucc = SQLiteHelper.DbRecovery(SQLiteHelper.RecDbFullName, "record", selectedBakFile);
                }
                else
                {
                    isBakSucc = SqlServerHelp.RestoreDatabase2(ElneTo.DatabaseHelp.SqlServerHelp.RecDbName, selectedBakFile);
                }
            }
            catch (Exception e1)
            {
                errmsg = "\r\n" + e1.Message;
            }

            if (isBakSucc)
            {
                MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("操作失败！" + errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region button15_Click  手动备份
        /// <summary>
        /// Backs up the record database into a chosen folder. An empty SelectPath result aborts.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            string selectDbBakPath = SelectPath("选择备份路径");
            if (selectDbBakPath.Equals(string.Empty))
            {
                return;
            }
            // The file name carries a 14-digit yyyyMMddHHmmss timestamp, so repeated manual
            // backups in the same folder do not overwrite each other unless made within the same
            // second.
            string tmpBak = Path.Combine(selectDbBakPath, "票据数据手动备份" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
            bool flag = false;

            #region 数据备份
            try
            {
                // SQLite passes the database name, the ".rec" extension and the folder, leaving
                // the file name to SQLiteHelper. The other type writes to the timestamped full
                // path through the record-database connection string.
                if(DbType == dbTypeEnum.SQLITE)
                {
                    //主数据库备份
                    flag = SQLiteHelper.DbBackup(SQLiteHelper.RecDbName, ".rec", selectDbBakPath);//数据库名称、备份文件名格式、备份目录
                }
                else
                {
                    flag = SqlServerHelp.BackupDataBase(SqlServerHelp.RecDatSqlConnStr, SqlServerHelp.RecDbName, tmpBak);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("备份失败！\r\n" + e1.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (flag)
            {
                MessageBox.Show("备份成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("备份失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion

        }
        #endregion
        #endregion

    }//EOF class
}//EOF namespace
