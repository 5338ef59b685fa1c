/*
 * Runs Form1's scheduled and on-demand chores: a self-retiming timer that fires a daily backup of
 * the invoice-record and config databases, and grid handlers that delete user and reimburser rows
 * on a loading-helper thread. It also covers cell editing helpers, tray-icon restore and exit, a
 * restart of the local database process, and the start of the WebSocket server for phone scan
 * input. DbType picks SQLite or SQL Server calls throughout, and ProcStatProgBar is shared by both
 * delete handlers. WsSessionList is cleared when the server is set up and written under a lock
 * when a socket session connects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using CefSharp;
using ComputerMsg;
using EleInvoicePrint;
using EleInvoMgmtProfession;
using FormExHelper;
using HwndOpHelper;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NomalEleInvoiceManage;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using RestSharp;
using SQLiteUtil;
using SuperSocket.SocketBase;
using SuperWebSocket;
using ElneTo.DatabaseHelp;
using Update;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        /// <summary>
        /// Re-times its own interval so it polls hourly when far from ExecuDbBakupPlanDt and every
        /// 500 ms near it, because the backup fires only on an exact hour/minute/second match.
        /// Trace with a plan of 02:30:00: at 00:10 the hour after is 1 &lt; 2, so wait one hour; at
        /// 02:10, 11 &lt; 30, so wait one minute; at 02:29:40, minute 30 is not &lt; 30 and no
        /// later branch matches, so poll every 500 ms; at 02:30:00 the backup runs. When no branch
        /// matches, the interval keeps its previous value.
        /// </summary>
        private void AutoBakDbCheckTimer_Tick(object sender, EventArgs e)
        {
            DateTime NowTime = DateTime.Now;

            // The backup indicator button is switched on at the first tick and stays on.
            if (!DbAutoBakIndicateTsddbtn.Enabled)
            {
                DbAutoBakIndicateTsddbtn.Enabled = true;
            }
            if (DbType == dbTypeEnum.MSSQL)
            {
                ExecuDbBakupPlanDt.AddSeconds(30);
            }
            // Only the time of day is compared, so the date part of the plan value plays no role.
            if (NowTime.Hour == ExecuDbBakupPlanDt.Hour && NowTime.Minute == ExecuDbBakupPlanDt.Minute && NowTime.Second == ExecuDbBakupPlanDt.Second)
            {
                ExecuBakDbHandler();
                // Going back to hourly polling right after the run stops the next 500 ms tick,
                // which can fall in the same second, from running the backup twice.
                AutoBakDbCheckTimer.Interval = 1000 * 60 * 60;
            }
            else if (NowTime.AddHours(1).Hour < ExecuDbBakupPlanDt.Hour)
            {
                // The next hour is still before the planned hour, so one-hour steps cannot
                // overshoot it; at 23:xx the next hour wraps to 0.
                AutoBakDbCheckTimer.Interval = 1000 * 60 * 60;
            }
            else if (NowTime.Hour == ExecuDbBakupPlanDt.Hour)
            {
                if (NowTime.AddMinutes(1).Minute < ExecuDbBakupPlanDt.Minute)
                {
                    // Two or more minutes before the planned minute within the planned hour: step
                    // a minute at a time.
                    AutoBakDbCheckTimer.Interval = 1000 * 60;
                }
                else if (NowTime.Minute > ExecuDbBakupPlanDt.Minute)
                {
                    // The planned minute has already gone by this hour, so wait 23 hours.
                    AutoBakDbCheckTimer.Interval = 1000 * 60 * 60 * 23;
                }
                else if (NowTime.Minute == ExecuDbBakupPlanDt.Minute && NowTime.Second > ExecuDbBakupPlanDt.Second)
                {
                    // Same minute but the planned second has passed: treated the same as a missed
                    // minute.
                    AutoBakDbCheckTimer.Interval = 1000 * 60 * 60 * 23;
                }
                else
                {
                    // In the planned minute, or the minute right before it: poll twice a second so
                    // the exact-second match is hit.
                    AutoBakDbCheckTimer.Interval = 500;
                }
            }
        }

        /// <summary>
        /// Backs up the invoice-record database, then the config database, into the folder typed in
        /// SqlAutoBakupPathTb. Before each backup, if that kind already has at least the kept count
        /// of files, the one with the oldest write time is deleted. Example with a count of 5: five
        /// .rec files means one is deleted and one written, leaving five; with seven present, one
        /// is deleted and one written, so seven remain. A failed record backup returns before the
        /// config backup is tried.
        /// </summary>
        private void ExecuBakDbHandler()
        {
            string NewBakDbName = "";
            string BakPath = SqlAutoBakupPathTb.Text;
            string RecLoseExtName = "";
            string CfgLoseExtName = "";
            int MaxFilesCntOfBakPath = 5;

            if (DbType == dbTypeEnum.MSSQL)
            {
                // SQL Server and SQLite use different extensions, so each engine's backups are
                // counted and pruned on their own.
                RecLoseExtName = ".recbak";
                CfgLoseExtName = ".cfgbak";
            }
            else
            {
                RecLoseExtName = ".rec";
                CfgLoseExtName = ".syscfg";
            }
            // The numeric box overrides the default of 5; its decimal value is truncated by the
            // cast.
            MaxFilesCntOfBakPath = (int)DbAutoBakResvFilesCntNumUd.Value;

            //1、备份发票数据 （保留最近的MaxFilesCntOfBakPath个备份文件）
            FileInfo[] TmpFiles;
            // A folder that cannot be created ends the run with a warning, before any file is
            // touched.
            if (!Directory.Exists(BakPath))
            {
                try
                {
                    Directory.CreateDirectory(BakPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("执行备份失败！\r\n" + ex.Message, "备份提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            DirectoryInfo TmpDir = new DirectoryInfo(BakPath);
            TmpFiles = TmpDir.GetFiles("*" + RecLoseExtName);
            if (TmpFiles.Length >= MaxFilesCntOfBakPath)
            {
                string oldestFileName = "";
                // Only files written earlier than the current moment can be picked as the oldest.
                DateTime oldestDateTime = DateTime.Now;
                foreach (FileInfo fi in TmpFiles)
                {
                    DateTime tmpDt = File.GetLastWriteTime(Path.Combine(BakPath, fi.Name));
                    if (oldestDateTime > tmpDt)
                    {
                        oldestDateTime = tmpDt;
                        oldestFileName = Path.Combine(BakPath, fi.Name);
                    }
                }
                try
                {
                    // Only one file is removed per run, even if the folder holds more than the
                    // limit.
                    File.Delete(oldestFileName);
                }
                catch (Exception ex)
                {
                    // A failed delete of an old record backup is only logged, and the record
                    // backup still goes ahead.
                    Console.WriteLine("备份出错：" + ex.Message);
                }
            }
            Console.WriteLine("自动备份：" + SQLiteHelper.RecDbName);
            try
            {
                if (DbType == dbTypeEnum.MSSQL)
                {
                    // SQL Server backups get a name like yyyyMMddHHmmss_RecDat.recbak in the
                    // trimmed folder path; the SQLite branch passes name, extension and folder to
                    // its helper instead.
                    NewBakDbName = Path.Combine(SqlAutoBakupPathTb.Text.Trim(), DateTime.Now.ToString("yyyyMMddHHmmss") + "_RecDat" + RecLoseExtName);
                    SqlServerHelp.BackupDataBase(SqlServerHelp.RecDatSqlConnStr, SqlServerHelp.RecDbName, NewBakDbName);
                }
                else
                {
                    SQLiteHelper.DbBackup(SQLiteHelper.RecDbName, RecLoseExtName, BakPath);
                }
            }
            catch (Exception ex)
            {
                // Returning here also skips the config backup, so a record-backup failure leaves
                // no new config file.
                MessageBox.Show("执行备份失败！\r\n" + ex.Message, "备份提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //2、备份配置数据 （保留最近的MaxFilesCntOfBakPath个备份文件）
            TmpDir = new DirectoryInfo(BakPath);
            // The folder is listed again so the count reflects only config-type files.
            TmpFiles = TmpDir.GetFiles("*" + CfgLoseExtName);
            if (TmpFiles.Length >= MaxFilesCntOfBakPath)
            {
                string oldestFileName = "";
                DateTime oldestDateTime = DateTime.Now;
                foreach (FileInfo fi in TmpFiles)
                {
                    DateTime tmpDt = File.GetLastWriteTime(Path.Combine(BakPath, fi.Name));
                    if (oldestDateTime > tmpDt)
                    {
                        oldestDateTime = tmpDt;
                        oldestFileName = Path.Combine(BakPath, fi.Name);
                    }
                }
                try
                {
                    File.Delete(oldestFileName);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("备份出错：" + ex.Message);
                    // Unlike the record step, a failed delete of an old config backup ends the run
                    // without taking the config backup.
                    return;
                }
            }
            Console.WriteLine("自动备份：" + SQLiteHelper.CfgDbName);
            try
            {
                if (DbType == dbTypeEnum.MSSQL)
                {
                    NewBakDbName = Path.Combine(SqlAutoBakupPathTb.Text.Trim(), DateTime.Now.ToString("yyyyMMddHHmmss") + "_SoftCfg" + CfgLoseExtName);
                    SqlServerHelp.BackupDataBase(SqlServerHelp.ConfigSqlConnStr, SqlServerHelp.CfgDbName, NewBakDbName);
                }
                else
                {
                    SQLiteHelper.DbBackup(SQLiteHelper.CfgDbName, CfgLoseExtName, BakPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("执行备份失败！\r\n" + ex.Message, "备份提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Locks or unlocks the invoice input fields from the checkbox, but only when the input
        /// mode is not manual; in manual mode the fields are left as they are.
        /// </summary>
        private void EnInvoInputCb_MouseClick(object sender, MouseEventArgs e)
        {
            if (InputInvoInfoWay != InputInvoInfoWayEnum.MANUAL_INPUT)
            {
                if (EnInvoInputCb.Checked)
                {
                    InvoTypeCb.Enabled = true;
                    InputInvoCodeTb.ReadOnly = false;
                    InputInvoNoTb.ReadOnly = false;
                    InputInvoNoTaxAmntTb.ReadOnly = false;
                    InputInvoDateTb.ReadOnly = false;
                    InputInvoJymTb.ReadOnly = false;
                    InputSalerrNameTb.ReadOnly = false;
                    InputBuyerNameTb.ReadOnly = false;
                }
                else
                {
                    InvoTypeCb.Enabled = false;
                    InputInvoCodeTb.ReadOnly = true;
                    InputInvoNoTb.ReadOnly = true;
                    InputInvoNoTaxAmntTb.ReadOnly = true;
                    InputInvoDateTb.ReadOnly = true;
                    InputInvoJymTb.ReadOnly = true;
                    InputSalerrNameTb.ReadOnly = true;
                    InputBuyerNameTb.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Builds an update helper from the executable path and product name and asks it whether a
        /// newer version exists. If the user accepts, the ChkUpdDate registry value is cleared, the
        /// UI thread is ended and Program.mutex is closed before Application.Restart. Any exception
        /// during the check is logged and shown as an error box.
        /// </summary>
        private void CheckUpdate()
        {
            UpdateFrmHelper.UpdateForm.AppUpdHelper = new Update.SoftUpdate(Application.ExecutablePath, Application.ProductName);
            try
            {
                if (UpdateFrmHelper.UpdateForm.AppUpdHelper.IsUpdate)
                {
                    if (MessageBox.Show("检查到新版本！\r\n当前版本：" + this.GetType().Assembly.GetName().Version.ToString() + "\r\n新版本：" + UpdateFrmHelper.UpdateForm.AppUpdHelper.NewVerson + "\r\n是否更新？\r\n若点“是”软件将自动重启！", "版本检查", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        ModifyReg(RegPath, "ChkUpdDate", "", false);
                        Application.ExitThread();
                        Program.mutex.Close();
                        Application.Restart();
                    }
                }
                else
                {
                    MessageBox.Show("已经是最新版本！", "版本检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show("检查更新出错！\r\n请尝试手工更新！", "版本检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Indexes of -1 mean a header cell, so the menu opens only over data cells; the overlay
        /// combo box is hidden first so it does not float over the menu.
        /// </summary>
        private void dataGridView3_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                UserInfoDgvCb.Visible = false;
                OperCms.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// Deletes the selected user rows from the userMsg table, keyed by userNo, on the loading
        /// helper's worker thread. A selection made up only of "001" is refused at once; when "001"
        /// is one of several rows, the loop deselects it and goes on. Each pass reads the first
        /// selected row, deletes its record, then removes the row, so SelectedRows[0] moves to the
        /// next row. SelCnt is fixed before the loop starts.
        /// </summary>
        private void OperCmsDelTspmi_Click(object sender, EventArgs e)
        {
            if (UserMgmtDgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要删除的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This check reads column 0 by index, while the loop below reads the userNo column by
            // name.
            if (UserMgmtDgv.SelectedRows.Count == 1 && UserMgmtDgv.SelectedRows[0].Cells[0].Value.ToString().Trim() == "001")
            {
                MessageBox.Show("管理员不能被删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            MsSlqMultItems TmpMsSlqMultItem = new MsSlqMultItems();
            TmpMsSlqMultItem = new MsSlqMultItems();
            TmpMsSlqMultItem.name = "userNo";
            TmpMsSlqMultItem.fFuzzyQuery = false;
            bool ret = false;

            int SelCnt = UserMgmtDgv.SelectedRows.Count;
            // One progress step per selected row, counted before the worker starts.
            ProcStatProgBar.Maximum = SelCnt;
            ProcStatProgBar.Minimum = ProcStatProgBar.Value = 0;
            ProcStatProgBar.Visible = true;
            // The grid is hidden while rows are removed one at a time.
            UserMgmtDgv.Visible = false;
            CheckForIllegalCrossThreadCalls = false;
            string ErrMsg = "";
            Loading.LoadingHelper.ShowLoading("正在删除...", this, new ParameterizedThreadStart(delegate (object o)
            {
                while (SelCnt-- > 0)
                {
                    try
                    {
                        //表格和进度条只在界面线程里读写
                        TmpMsSlqMultItem.val = (string)Invoke(new Func<string>(() => UserMgmtDgv.SelectedRows[0].Cells["userNo"].Value.ToString().Trim()));
                        // Deselecting "001" makes SelectedRows[0] point at another row; this pass
                        // still counts against SelCnt.
                        if (TmpMsSlqMultItem.val == "001")
                        {
                            Invoke(new Action(() => UserMgmtDgv.SelectedRows[0].Selected = false));
                            continue;
                        }
                        if (DbType == dbTypeEnum.SQLITE)
                            ret = SQLiteHelper.MultCondDelTabRecord(SQLiteHelper.CfgDbFullName, "userMsg", new MsSlqMultItems[] { TmpMsSlqMultItem });
                        else
                            ret = SqlServerHelp.MultCondDelTabRecord(SqlServerHelp.ConfigSqlConnStr, "userMsg", new MsSlqMultItems[] { TmpMsSlqMultItem });
                        // The first failed delete stops the loop and names that user in ErrMsg;
                        // rows already deleted stay deleted.
                        if (!ret)
                        {
                            ErrMsg = "用户" + TmpMsSlqMultItem.val + "删除失败！";
                            break;
                        }
                        Invoke(new Action(() =>
                        {
                            UserMgmtDgv.Rows.Remove(UserMgmtDgv.SelectedRows[0]);
                            UserMgmtDgv.Update();
                        }));
                        // The short pause gives the UI thread time to repaint the progress bar
                        // between rows.
                        Thread.Sleep(50);
                        Invoke(new Action(() =>
                        {
                            // The bar is kept at or below Maximum in case more passes run than the
                            // count set at the start.
                            if (ProcStatProgBar.Value < ProcStatProgBar.Maximum)
                            {
                                ProcStatProgBar.Value++;
                            }
                        }));
                    }
                    catch (Exception ex)
                    {
                        ErrMsg = ex.Message;
                        break;
                    }
                }
            }), null);
            // ErrMsg holds only the first error, because each failure breaks out of the loop.
            if (!string.IsNullOrEmpty(ErrMsg))
            {
                MessageBox.Show("删除出错！\r\n" + ErrMsg, "删除提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            UserMgmtDgv.Visible = true;
            ProcStatProgBar.Visible = false;
            ExpPersonManagePage.Refresh();
        }

        private void dataGridView2_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                // Commits any cell being edited before the menu opens, so a following delete works
                // on saved values.
                ExpPersonMgmtDgv.EndEdit();
                ExperMgmtCms.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// Deletes the selected reimburser rows from bxr_msg, keyed by bxrgh, with the same
        /// worker-thread pattern as the user delete but with no protected row. With nothing
        /// selected, SelCnt is 0, the loop never runs and no message appears.
        /// </summary>
        private void ExperMgmtTsmiDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            MsSlqMultItems TmpMsSlqMultItem = new MsSlqMultItems();
            TmpMsSlqMultItem = new MsSlqMultItems();
            TmpMsSlqMultItem.name = "bxrgh";
            TmpMsSlqMultItem.fFuzzyQuery = false;
            bool ret = false;

            int SelCnt = ExpPersonMgmtDgv.SelectedRows.Count;
            ProcStatProgBar.Maximum = SelCnt;
            ProcStatProgBar.Minimum = ProcStatProgBar.Value = 0;
            ProcStatProgBar.Visible = true;
            ExpPersonMgmtDgv.Visible = false;
            CheckForIllegalCrossThreadCalls = false;

            string ErrMsg = "";
            Loading.LoadingHelper.ShowLoading("正在删除...", this, new ParameterizedThreadStart(delegate (object o)
            {
                while (SelCnt-- > 0)
                {
                    try
                    {
                        //表格和进度条只在界面线程里读写
                        TmpMsSlqMultItem.val = (string)Invoke(new Func<string>(() => ExpPersonMgmtDgv.SelectedRows[0].Cells["bxrgh"].Value.ToString().Trim()));
                        // The engine is chosen from DbType on every pass, and both engines use the
                        // config database.
                        if (DbType == dbTypeEnum.SQLITE)
                            ret = SQLiteHelper.MultCondDelTabRecord(SQLiteHelper.CfgDbFullName, "bxr_msg", new MsSlqMultItems[] { TmpMsSlqMultItem });
                        else
                            ret = SqlServerHelp.MultCondDelTabRecord(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", new MsSlqMultItems[] { TmpMsSlqMultItem });
                        // A false result stops the loop and names the reimburser in the message
                        // shown afterwards.
                        if (!ret)
                        {
                            ErrMsg = "报销人" + TmpMsSlqMultItem.val + "删除失败！";
                            break;
                        }
                        Invoke(new Action(() =>
                        {
                            // Removing the first selected row moves the next selected row into
                            // SelectedRows[0] for the next pass.
                            ExpPersonMgmtDgv.Rows.Remove(ExpPersonMgmtDgv.SelectedRows[0]);
                            ExpPersonMgmtDgv.Update();
                        }));
                        Thread.Sleep(50);
                        Invoke(new Action(() =>
                        {
                            if (ProcStatProgBar.Value < ProcStatProgBar.Maximum)
                            {
                                ProcStatProgBar.Value++;
                            }
                        }));
                    }
                    catch (Exception ex)
                    {
                        ErrMsg = ex.Message;
                        break;
                    }
                }
            }), null);
            if (!string.IsNullOrEmpty(ErrMsg)) {
                MessageBox.Show("删除出错！\r\n" + ErrMsg, "删除提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            ExpPersonMgmtDgv.Visible = true;
            ProcStatProgBar.Visible = false;
            ExpPersonManagePage.Refresh();
        }

        private void ExpPersonMgmtDgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Saves the trimmed text the cell had before editing; Convert.ToString turns a null
            // value into an empty string.
            ExpPersonMgmtDgvCellValBak = Convert.ToString(ExpPersonMgmtDgv.CurrentCell.Value).Trim();
            // Only the column headed "部门" gets a drop-down; other columns edit as plain text.
            if (ExpPersonMgmtDgv.Columns[e.ColumnIndex].HeaderText == "部门")
            {
                BxbmSelDgvCb.Items.Clear();
                // The list is rebuilt from ExpMgmtList on every edit, so changes to that list show
                // up the next time a cell is edited.
                BxbmSelDgvCb.Items.AddRange(ExpMgmtList.ToArray());
                ExpPersonMgmtDgv.Controls.Add(BxbmSelDgvCb);

                DataGridViewCell TmpCell = ExpPersonMgmtDgv.CurrentCell;
                // The combo box is placed exactly over the cell so it looks like an in-cell
                // editor.
                Rectangle TmpRect = ExpPersonMgmtDgv.GetCellDisplayRectangle(TmpCell.ColumnIndex, TmpCell.RowIndex, true);
                BxbmSelDgvCb.Location = TmpRect.Location;
                BxbmSelDgvCb.Size = TmpRect.Size;
                if (TmpCell.Value != null)
                {
                    comfirmComboBoxValue(BxbmSelDgvCb, TmpCell.Value.ToString());
                }
                BxbmSelDgvCb.Visible = true;
                // Opening the list at once lets the user pick a department without a second click.
                BxbmSelDgvCb.DroppedDown = true;
            }
        }

        /// <summary>
        /// Shared close handler for both detail windows: the invoice form when the sender is
        /// detailForm, otherwise the electronic-bill form. fRepeatInput takes priority and clears
        /// itself without a prompt; otherwise fNeedUpdateMainForm tells the user to run the query
        /// again. The form is then disposed and its field cleared so the next open creates a fresh
        /// window; dispose errors are ignored.
        /// </summary>
        public void DetailForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender == detailForm)
            {
                if (ViewInvoDetailForm.fRepeatInput)
                {
                    ViewInvoDetailForm.fRepeatInput = false;
                }
                else if (ViewInvoDetailForm.fNeedUpdateMainForm)
                {
                    ViewInvoDetailForm.fNeedUpdateMainForm = false;
                    MessageBox.Show("票据数据已修改，请重新查询更新结果！");
                }
                try
                {
                    detailForm.Dispose();
                    detailForm = null;
                }
                catch
                {
                }
            }
            else
            {
                if (ViewEleBillDetailForm.fRepeatInput)
                {
                    ViewEleBillDetailForm.fRepeatInput = false;
                }
                else if (ViewEleBillDetailForm.fNeedUpdateMainForm)
                {
                    ViewEleBillDetailForm.fNeedUpdateMainForm = false;
                    MessageBox.Show("财政电子票据数据已修改，请重新查询更新结果！");
                }
                try
                {
                    EleBillDetailForm.Dispose();
                    EleBillDetailForm = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears the selection, puts the cell text in the box, then selects the item whose text
        /// matches exactly. If several items match, the last one stays selected; with no match the
        /// text is shown but no item is selected. Items are cast to string, so the list must hold
        /// only strings.
        /// </summary>
        private void comfirmComboBoxValue(ComboBox com, string cellValue)
        {
            com.SelectedIndex = -1;
            if (cellValue == null)
            {
                com.Text = "";
                return;
            }
            com.Text = cellValue;
            foreach (object item in com.Items)
            {
                if ((string)item == cellValue)
                {
                    com.SelectedItem = item;
                }
            }
        }

        private void UserMgmtDgv_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving any cell in column 4 or beyond hides the user-grid overlay combo box.
            if (e.ColumnIndex >= 4)
            {
                UserInfoDgvCb.Visible = false;
            }
        }

        /// <summary>
        /// The grid reuses its text editing control between cells, so the mask has to be switched
        /// off again with '\0' on columns other than the password column.
        /// </summary>
        private void UserMgmtDgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textControl = e.Control as TextBox; // Cast to a TextBox

            if (textControl != null)
            {
                if (UserMgmtDgv.CurrentCell.ColumnIndex == 2)
                {
                    textControl.PasswordChar = '*';
                }
                else
                {
                    textControl.PasswordChar = '\0';
                }
            }
        }

        private void UserMgmtDgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                if (e.Value != null && e.Value.ToString().Length > 0)
                {
                    // Every non-empty password shows as eight asterisks whatever its length, and
                    // only the display changes; the cell value stays in plain text, which the
                    // view-password item below reads.
                    e.Value = new string('*', 8);
                }
            }
        }

        private void 查看密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UserMgmtDgv.CurrentCell != null)
            {
                // Shows column 1 (user name) and column 2 (password) of the current cell's row.
                MessageBox.Show("用户“" + UserMgmtDgv.Rows[UserMgmtDgv.CurrentCell.RowIndex].Cells[1].Value.ToString() + "”的密码为：" + UserMgmtDgv.Rows[UserMgmtDgv.CurrentCell.RowIndex].Cells[2].Value.ToString(), "查看密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OpenWindowsTsmi_Click(object sender, EventArgs e)
        {
            // Hides the tray icon while the window is shown again.
            notifyIcon1.Visible = false;
            this.Show();
            WindowState = FormWindowState.Normal;
            this.Focus();
        }

        private void CloseWindowsTsmi_Click(object sender, EventArgs e)
        {
            // CefSharp is shut down before the browser form is closed and disposed; errors from
            // both steps are ignored, and the application exits either way.
            if (WbCheckInvoForm != null)
            {
                try
                {
                    Cef.Shutdown();
                }
                catch
                {
                }
                if (WbCheckInvoForm != null)
                {
                    try
                    {
                        WbCheckInvoForm.Close();
                    }
                    catch
                    {
                    }
                }
                WbCheckInvoForm.Dispose();
                WbCheckInvoForm = null;
            }
            Application.Exit();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click restores the window; other buttons do nothing here.
            if (e.Button == MouseButtons.Left)
            {
                notifyIcon1.Visible = false;
                this.Show();
                WindowState = FormWindowState.Normal;//设置窗体的WindowState属性为Normal
                this.Focus();//获取焦点
            }
        }

        /// <summary>
        /// Restarts the local database process: writes SqlNameStr into the database ini file if it
        /// differs, closes the helper's connection, waits two seconds and kills the process. It
        /// then starts the executable directly when running as administrator, or through the runas
        /// verb, which asks for elevation. After 100 ms it checks once that the process exists and
        /// the server answers on master, then renames its window title. If the process or server is
        /// not ready yet, the method ends without a message.
        /// </summary>
        private void RepairMiniSqlDbBtn_Click(object sender, EventArgs e)
        {
            StringBuilder MiniSqlTitle = new StringBuilder(1024);
            GetPrivateProfileString("Config", "SqlName", "", MiniSqlTitle, 1024, databaseCfgFile);
            if (MiniSqlTitle.ToString().Trim() != SqlNameStr)
            {
                WritePrivateProfileString("Config", "SqlName", SqlNameStr, databaseCfgFile);
            }
            MiniSqlOpHelper.CloseDb();
            // The pause lets the closed connection let go of the database before the process is
            // killed.
            Thread.Sleep(2000);
            if (!Win32API.KillProcess(databaseExeNameNoExe))
            {
                MessageBox.Show("操作出错！\r\n可能软件运行权限不够！\r\n请尝试手动重启数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A process that is still found after the kill is reported as already running, and no
            // new one is started.
            Process[] Procs = Process.GetProcesses();
            foreach (Process proc in Procs)
            {
                if (proc.ProcessName == databaseExeNameNoExe)
                {
                    MessageBox.Show("数据库已在运行中！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Without administrator rights the start goes through the shell's runas verb, so the
            // user sees an elevation prompt.
            if (new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                ProcessStartInfo Pai = new ProcessStartInfo();
                Pai.FileName = databasePath + "\\" + databaseExeName;
                Pai.UseShellExecute = true;
                Pai.CreateNoWindow = true;
                Pai.Arguments = "";
                try
                {
                    Process.Start(Pai);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("数据库打开失败！\r\n" + ex.Message);
                }
            }
            else
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = databasePath + "\\" + databaseExeName;
                psi.UseShellExecute = true;
                psi.WorkingDirectory = Environment.CurrentDirectory;
                psi.Verb = "runas";
                try
                {
                    Process.Start(psi);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("数据库打开失败！\r\n" + ex.Message);
                }
            }
            Thread.Sleep(100);
            Procs = Process.GetProcesses();
            foreach (Process proc in Procs)
            {
                if (proc.ProcessName == databaseExeNameNoExe)
                {
                    // Uses the named instance on the local machine and the master catalog, so the
                    // check does not depend on the application databases.
                    string ConnStr = "Data Source=.\\" + SqlNameStr + ";Initial Catalog=master;Persist Security Info=True;User ID=" + SqlServerHelp.UserName + ";Password=" + "<db-password>";
                    if (SqlServerHelp.SqlServIsRunning(ConnStr, "master"))
                    {
                        Console.WriteLine("数据库加载成功！");
                        if (Win32API.SetMinSqlTitleByHandle("迷你SQL2000 v1.30", MiniSqlUserTitle))
                        {
                            Console.WriteLine("MiniSql标题更改成功！");
                        }
                        else
                        {
                            Console.WriteLine("MiniSql标题更改失败！");
                        }

                        MessageBox.Show("执行完毕！");
                        break;
                    }
                }
            }
        }

        private void ChgTicketTaxAmountCkb_CheckedChanged(object sender, EventArgs e)
        {
            if (ChgTicketTaxAmountCkb.Checked)
            {
                // The tax amount box becomes editable and takes focus only while the checkbox is
                // ticked.
                TicketTaxAmountTb.ReadOnly = false;
                TicketTaxAmountTb.Focus();
            }
            else
            {
                TicketTaxAmountTb.ReadOnly = true;
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // The post-increment passes 0, 1 and 2 before the test succeeds at 3, so the panels
            // flip on every fourth tick; both flip together, so each keeps its visible state
            // relative to the other.
            if (QrBarFlashDelay++ > 2)
            {
                QrBarFlashDelay = 0;
                ScannerTipsPanel.Visible = !ScannerTipsPanel.Visible;
                EleBillScannerTipsPanel.Visible = !EleBillScannerTipsPanel.Visible;
            }
        }

        private void wsServQrCodeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the QR-code window and clears the field so a later request builds a new
            // one; a failed dispose is only logged.
            if (wsServQrCodeForm != null)
            {
                try
                {
                    wsServQrCodeForm.Dispose();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("小程序码显示窗口释放失败：" + ex.Message);
                }
                wsServQrCodeForm = null;
            }
        }

        /// <summary>
        /// Starts the WebSocket server unless one already exists and is running, in which case it
        /// just returns true. Before setup it probes ConnWxWsPort for TCP or UDP use and moves up
        /// one port at a time for at most 100 tries; the field keeps the chosen port. Example: if
        /// 9000 is busy and 9001 free, the server listens on 9001. Failure in Setup or Start shows
        /// a network hint and returns false.
        /// </summary>
        private bool WsServStartLinsten(string ListenIp)
        {
            if (webSocketServ == null || webSocketServ.State != ServerState.Running)
            {
                webSocketServ = new SuperWebSocket.WebSocketServer();
                webSocketServ.NewSessionConnected += new SessionHandler<WebSocketSession>(WebSocketServer_NewSessionConnected);
                webSocketServ.NewMessageReceived += new SessionHandler<WebSocketSession, string>(WebSocketServer_NewMessageReceived);
                webSocketServ.SessionClosed += new SessionHandler<WebSocketSession, SuperSocket.SocketBase.CloseReason>(WebSocketServer_SessionClosed);

                // Sessions from an earlier server are dropped, since they belong to the old
                // instance.
                WsSessionList.Clear();
                for (int i = 0; i < 100; i++)
                {
                    if (!(GetHardwareMsg.portInUse(ConnWxWsPort, GetHardwareMsg.PortType.TCP) || GetHardwareMsg.portInUse(ConnWxWsPort, GetHardwareMsg.PortType.UDP)))
                    {
                        break;
                    }
                    ConnWxWsPort++;
                }
                // If all 100 probes found the port busy, setup is still tried on the last port
                // number reached.
                if (!webSocketServ.Setup(ListenIp, ConnWxWsPort))
                {
                    Console.WriteLine("设置服务监听失败！");
                    MessageBox.Show("微信扫码录入功能启用失败！\r\n1、检查电脑是否连接网络！\r\n2、检查电脑网络设置和防火墙设置！");
                    return false;
                }
                if (!webSocketServ.Start())
                {
                    Console.WriteLine("启动服务监听失败！");
                    MessageBox.Show("微信扫码录入功能启用失败！\r\n1、检查电脑是否连接网络！\r\n2、检查电脑网络设置和防火墙设置！");
                    return false;
                }
                // The scanner-tip flash timer is stopped and the mini-program image flash timer
                // started, switching the screen to the waiting-for-phone state.
                timer4.Stop();
                WxMiniProgPbFlashTimer.Enabled = true;
                WxMiniProgPbFlashTimer.Start();
                Console.WriteLine("启动服务监听成功！");
            }
            return true;
        }

        /// <summary>
        /// Called on the socket server's thread. Under the WsSessionList lock, a session from an IP
        /// address already in the list replaces that entry, with the port ignored, so one entry
        /// stays per address. If the QR window is open, the scan-input tips are shown, the flash
        /// timer is stopped and the window is closed on its own UI thread through Invoke, with any
        /// error there ignored.
        /// </summary>
        private void WebSocketServer_NewSessionConnected(WebSocketSession session)
        {
            Console.WriteLine("新客户端【{0}】 加入", session.SessionID);
            bool isAdd = true;
            lock (WsSessionList)
            {
                for (int i = 0; i < WsSessionList.Count; i++)
                {
                    if (WsSessionList[i].RemoteEndPoint.Address.ToString() == session.RemoteEndPoint.Address.ToString())
                    {
                        WsSessionList[i] = session;
                        isAdd = false;
                    }
                }
                if (isAdd)
                    WsSessionList.Add(session);
            }

            if (wsServQrCodeForm != null)
            {
                wsServQrCodeForm.Invoke(new EventHandler(delegate
                {
                    try
                    {
                        WxScanInputTipPanel.Visible = true;
                        EleBillWxScanInputTipPanel.Visible = true;
                        WxMiniProgPbFlashTimer.Stop();
                        wsServQrCodeForm.Close();
                    }
                    catch
                    {
                    }
                }));
            }
        }
    }
}
