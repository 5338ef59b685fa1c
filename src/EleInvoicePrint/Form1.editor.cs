/*
 * Event handlers for the invoice-entry form: saving and picking electronic bill files, in-grid
 * combo editing, the date picker overlay, online-client management, export and batch import of
 * operator accounts, settings-page callbacks, and parsing bill QR-code text into entry fields. The
 * date entry pairs EleBillDateTb_Click with EleBillDateDtp_CloseUp, sharing BillDateDt to detect a
 * change. The Excel import validates headers, filters duplicates against the userMsg table and
 * within the file, and bulk-inserts in batches into SQLite or SQL Server according to DbType.
 * ParseEleBillQrCodeDat recognises three QR layouts and fills code, number, check-code and
 * sometimes buyer, date and amount boxes.
 */
using System.Threading;
using System.Data;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Linq;  
using System.Reflection.Emit;
using ExcelHelper;
using SQLiteUtil;
using EleInvoMgmtProfession;
using FormExHelper;
using ElneTo.DatabaseHelp;
using ElneTo;
using System.Management;
using SuperSocket.SocketBase;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using TabControlExHelper;
using Newtonsoft.Json.Linq;
using NPOI;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO.Ports;
using System.Collections.Concurrent;
using System.Security.Policy;
using System.Windows.Forms.VisualStyles;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Functions;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json.Serialization;
using RestSharp;
using System.Runtime.CompilerServices;

namespace EleInvoicePrint
{
    public partial class Form1
    {
        private void EleBillDatSaveBtn_Click(object sender, EventArgs e)
        {
            // Saving is delegated entirely to SaveInvoDat with the electronic-bill input type, so
            // this button shares the validation and storage path of the other input modes.
            SaveInvoDat(CurInputBillTypeEnum.INPUT_ELE_BILL);
        }

        private void EleBillExpPersonTb_Click(object sender, EventArgs e)
        {
            // The box is emptied before DispExpPerson is called with the textbox as sender, so a
            // click always starts a fresh selection rather than editing the previous text.
            EleBillExpPersonTb.Clear();
            DispExpPerson(sender);
        }

        private void EleBillExpPersonTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke clears the current text first and then reopens the same selection as a
            // click does, so the person cannot be typed in freely here.
            EleBillExpPersonTb.Clear();
            DispExpPerson(sender);
        }

        private void EleBillSelInvoFilePathBtn_Click(object sender, EventArgs e)
        {
            // The dialog is disposed on both the OK and cancel branches; a blank file name after
            // OK leaves the previous path in EleBillFileSavePathTb untouched.
            OpenFileDialog SelInvoFileDlg = new OpenFileDialog();
            SelInvoFileDlg.Title = "选择PDF/OFD格式电子票据文件"; ;
            SelInvoFileDlg.Filter = "PDF/OFD电子票据(*.pdf;*PDF;*.ofd;*.OFD)|*.pdf;*.PDF;*.ofd;*.OFD|All files(*.*)|*.*";
            if (SelInvoFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (SelInvoFileDlg.FileName.Trim() != "")
                {
                    EleBillFileSavePathTb.Text = SelInvoFileDlg.FileName;
                }
                SelInvoFileDlg.Dispose();
            }
            else
            {
                SelInvoFileDlg.Dispose();
                return;
            }
        }

        private void UserInfoDgvCb_Leave(object sender, EventArgs e)
        {
            // The combo is an overlay on the grid, so losing focus simply hides it; the cell value
            // is not changed here.
            UserInfoDgvCb.Visible = false;
        }

        private void BxbmSelDgvCb_Leave(object sender, EventArgs e)
        {
            BxbmSelDgvCb.Visible = false;
        }

        private void UserInfoDgvCb_DropDownClosed(object sender, EventArgs e)
        {
            UserInfoDgvCb.Visible = false;
            // On Windows, clearing CurrentCell ends the edit and the cell keeps the value already
            // committed by the combo selection.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                UserMgmtDgv.CurrentCell = null;
                return;
            }
            //Mono 先关闭下拉列表再提交所选项，且以编辑控件的文本结束编辑：
            //选定之后再结束编辑，单元格得到所选的值
            BeginInvoke((Action)(() =>
            {
                if (UserMgmtDgv.EditingControl != null)
                {
                    UserMgmtDgv.EditingControl.Text = UserInfoDgvCb.Text;
                }
                UserMgmtDgv.CurrentCell = null;
            }));
        }

        private void BxbmSelDgvCb_DropDownClosed(object sender, EventArgs e)
        {
            BxbmSelDgvCb.Visible = false;
            // Unlike the user grid, this grid has no deferred path: clearing CurrentCell
            // immediately ends editing on every platform.
            ExpPersonMgmtDgv.CurrentCell = null;
        }

        private void OnlineClientListLb_MouseUp(object sender, MouseEventArgs e)
        {
            // The context menu opens only on a right click with at least one client selected;
            // MousePosition is in screen coordinates, matching what Show expects.
            if (e.Button == MouseButtons.Right)
            {
                if (OnlineClientListLb.SelectedItems.Count > 0) {
                    SocketClientHandleCms.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        private void 踢出选中的客户端ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnlineClientListLb.SelectedItem != null)
            {
                // The list entry's display text is what identifies the client to the socket
                // helper, so the listbox items must be added in the form that
                // SocketServRemoveSelClient matches on.
                SocketHeper.SocketServRemoveSelClient(OnlineClientListLb.SelectedItem.ToString());
            }
        }

        private void EleBillDateDtp_CloseUp(object sender, EventArgs e)
        {
            // BillDateDt holds the picker value captured when the overlay opened; the textbox is
            // rewritten only if the user actually picked a different date, otherwise any existing
            // text is kept.
            if (BillDateDt != EleBillDateDtp.Value)
            {
                EleBillDateTb.Text = EleBillDateDtp.Text;
            }
            EleBillDateDtp.Visible = false;
            EleBillDateTb.Visible = true;
        }

        private void ExpPersonMgmtDgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row headers show a 1-based sequence number, e.g. the row at Index 0 displays "1"; it
            // is recomputed whenever a row's state changes.
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        private void ExportOperInfoBtn_Click(object sender, EventArgs e)
        {
            if (UserMgmtDgv.RowCount == 0)
            {
                MessageBox.Show("请查询后再操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The file name gets a timestamp suffix formatted yyyyMMddHHmmss, so repeated exports
            // within different seconds do not collide.
            string saveFileName =   "软件操作人员数据导出" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            ExcelHelp TmpExcel = new ExcelHelp();

            // Only visible columns are counted, so hidden grid columns are excluded from the width
            // passed to the exporter; e.g. 12 columns with 3 hidden gives ColW = 9.
            int ColW = 0;
            foreach (DataGridViewColumn TmpCol in UserMgmtDgv.Columns)
            {
                if (TmpCol.Visible)
                {
                    ColW++;
                }
            }

            TmpExcel.DataGridViewExportExcel(saveFileName, "软件操作人员", UserMgmtDgv, 0, ColW, "Arial", 10);
            TmpExcel.Dispose();
            TmpExcel = null;
        }

        private void ImportOperInfoBtn_Click(object sender, EventArgs e)
        {
            bool fHaskey = false;
            string ShName = "";
            // Builds the header description shown to the user: for each required header, a 1-based
            // column number found as a value in ExcelHeader2NoDic is shown with its key plus "列",
            // otherwise as "第n列"; e.g. a dictionary entry with value 1 labels the first header by
            // that entry's key.
            for (int i = 0; i < OprDgvHeaderName.Length; i++)
            {
                fHaskey = false;
                foreach (KeyValuePair<string, int> TmpKeyVar in ExcelHeader2NoDic)
                {
                    if (TmpKeyVar.Value == (i + 1))
                    {
                        ShName = ShName + TmpKeyVar.Key + "列：“" + OprDgvHeaderName[i] + "”\r\n";
                        fHaskey = true;
                        break;
                    }
                }
                if (!fHaskey)
                {
                    ShName = ShName + "第" + (i + 1) + "列“" + OprDgvHeaderName[i] + "”\r\n";
                }
            }

            if (MessageBox.Show("所选导入的Excel文件需要满足以下格式\r\n第一行为表头，表头内容如下：\r\n" + ShName, "导入提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            
            // An empty return from SelectFile means the dialog was cancelled, and the import stops
            // before any Excel object is created.
            string SelFilePathName = SelectFile("选择Excel格式发票数据", "Excel文件| *.xls; *xlsx");
            if (SelFilePathName.Equals(string.Empty)) {
                return;
            }

            ExcelHelp TmpExcelCls;
            try
            {
                TmpExcelCls = new ExcelHelp();
            }
            catch (Exception ex)
            {
                MessageBox.Show("软件操作人员数据导入出错\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            DataTable TmpDataTable = TmpExcelCls.ExcelToTable(SelFilePathName);
            // The sheet must have exactly as many columns as OprDgvHeaderName, and each header
            // (after trimming) must equal the required name at the same position; any mismatch
            // aborts before touching the database.
            if (TmpDataTable.Columns.Count != OprDgvHeaderName.Length) 
            {
                MessageBox.Show("Excel数据格式不对!\r\n导入要求应该" + OprDgvHeaderName.Length + "列，所选的Excel列数为" + TmpDataTable.Columns.Count + "列\r\n请确认！", "导入失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TmpDataTable.Dispose();
                TmpExcelCls.Dispose();
                return;
            }

            for (int i = 0; i < TmpDataTable.Columns.Count; i++)
            {
                if (!TmpDataTable.Columns[i].ColumnName.Trim().Equals(OprDgvHeaderName[i]))
                {
                    MessageBox.Show("Excel数据格式不对！\r\n第" + (i + 1) + "列的表头名称与要求的表头名称不符！\r\n导入要求的列头名称为“" +
                        OprDgvHeaderName[i] + "”，所选的Excel列头名称为“" + TmpDataTable.Columns[i].ColumnName + "\r\n请确认！",
                        "导入失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TmpDataTable.Dispose();
                    TmpExcelCls.Dispose();
                    return;
                }
            }

            // ExcelDatTable is the insert buffer whose columns use the database field names; Excel
            // rows are copied into it by position, so the Excel column order must match
            // OperDbFieldName.
            DataTable ExcelDatTable = new DataTable();
            ExcelDatTable.TableName = "ImpOperDat";
            for (int i = 0; i < OperDbFieldName.Length; i++)
            {
                DataColumn dtCol = new DataColumn();
                dtCol.ColumnName = OperDbFieldName[i];
                ExcelDatTable.Columns.Add(dtCol);        
            }


            int TotalDataRow = 0, TmpExcelRow=0, imsgCount=0;
            int imsgCount1 = 0;
            DataTable UserDataTable=new DataTable();
            if (DbType == dbTypeEnum.SQLITE)
            {
                // Existing users are loaded once up front so each Excel row can be checked for
                // duplicates in memory instead of querying per row.
                UserDataTable = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "userMsg");
            }
            else
            {
                UserDataTable = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "userMsg");
            }
            List<string> InputUsersnList, InputUseremialList;
            InputUsersnList = new List<string>();
            InputUseremialList = new List<string>();
            string workerSn="001";
            string stremial = "";
            ProcStatProgBar.Maximum = TmpDataTable.Rows.Count;
            ProcStatProgBar.Minimum = 0;
            ProcStatProgBar.Value = 0;
            ProcStatProgBar.Visible = true;

            for (int i = 0; i < TmpDataTable.Rows.Count; i++)
            {
                if (ProcStatProgBar.Value < ProcStatProgBar.Maximum) {
                    ProcStatProgBar.Value++;
                }
                // Each row waits 10 ms, so the import takes at least 10 seconds per 1000 rows
                // regardless of how many are inserted.
                Thread.Sleep(10);
                // Column 0 is read as the job number and column 3 as the email; both drive
                // duplicate detection.
                workerSn = TmpDataTable.Rows[i][0].ToString().Trim();
                stremial = TmpDataTable.Rows[i][3].ToString().Trim();
                // Rows with an empty job number are counted in TmpExcelRow and reported as errors;
                // rows whose job number is "001" are skipped without being counted anywhere.
                if (workerSn.Equals(string.Empty)) {
                    TmpExcelRow++;
                    continue;
                }
                if (workerSn == "001")
                {
                    continue;
                }

                // Single quotes are doubled for the DataTable filter syntax, e.g. O'Neil becomes
                // O''Neil; the email condition is added only when an email is present, so a blank
                // email never matches an existing blank email.
                if (UserDataTable.Select("userNo='" + workerSn.Replace("'", "''") + "'" + (string.IsNullOrEmpty(stremial) ? "" : " or userEmail='" + stremial.Replace("'", "''") + "'")).Length > 0)
                {
                    imsgCount++;
                    continue;
                }
                else
                {
                    // Rows already accepted earlier in the same file are also treated as
                    // duplicates, by job number or by a non-empty email.
                    if (InputUsersnList.Contains(workerSn))
                    {
                        imsgCount++;
                        continue;
                    }
                    else if (InputUseremialList.Contains(stremial))
                    {
                        imsgCount++;
                        continue;
                    }
                    else
                    {
                        InputUsersnList.Add(workerSn);
                        if (!string.IsNullOrEmpty(stremial))
                        {
                            InputUseremialList.Add(stremial);
                        }
                    }
                }

                ExcelDatTable.Rows.Add(TmpDataTable.Rows[i].ItemArray);
                // Each permission column is normalised: "y" or "Y" becomes "Y" and anything else,
                // including blank, becomes "N". TotalDataRow indexes the row just added because it
                // counts rows buffered since the last flush.
                ExcelDatTable.Rows[TotalDataRow]["manInputPermission"] = (ExcelDatTable.Rows[TotalDataRow]["manInputPermission"].ToString().ToUpper() == "Y") ? "Y" : "N";
                ExcelDatTable.Rows[TotalDataRow]["scanInputPermission"] = (ExcelDatTable.Rows[TotalDataRow]["scanInputPermission"].ToString().ToUpper() == "Y") ? "Y" : "N";
                ExcelDatTable.Rows[TotalDataRow]["bxrManagePermission"] = (ExcelDatTable.Rows[TotalDataRow]["bxrManagePermission"].ToString().ToUpper() == "Y") ? "Y" : "N";
                ExcelDatTable.Rows[TotalDataRow]["recDelPermission"] = (ExcelDatTable.Rows[TotalDataRow]["recDelPermission"].ToString().ToUpper() == "Y") ? "Y" : "N";
                ExcelDatTable.Rows[TotalDataRow]["RdPdfWayInput"] = (ExcelDatTable.Rows[TotalDataRow]["RdPdfWayInput"].ToString().ToUpper() == "Y") ? "Y" : "N";
                ExcelDatTable.Rows[TotalDataRow]["ModifyRec"] = (ExcelDatTable.Rows[TotalDataRow]["ModifyRec"].ToString().ToUpper() == "Y") ? "Y" : "N";
                ExcelDatTable.Rows[TotalDataRow]["OnlyQryOwnInputDat"] = (ExcelDatTable.Rows[TotalDataRow]["OnlyQryOwnInputDat"].ToString().ToUpper() == "Y") ? "Y" : "N";
                ExcelDatTable.Rows[TotalDataRow]["AllowModifySetCfg"] = (ExcelDatTable.Rows[TotalDataRow]["AllowModifySetCfg"].ToString().ToUpper() == "Y") ? "Y" : "N";
                TotalDataRow++;

                // The buffer is flushed every 100 accepted rows, or when the progress bar reaches
                // its maximum, which happens on the last Excel row if that row is accepted.
                if ((TotalDataRow % 100 == 0) || (ProcStatProgBar.Value == ProcStatProgBar.Maximum))
                {
                    // TotalDataRow is reset before the insert so the next buffered row is again at
                    // index 0 once Rows.Clear empties the buffer.
                    TotalDataRow = 0;
                    try
                    {
                        if (DbType == dbTypeEnum.SQLITE)
                        {
                            SQLiteHelper.InsertDataBulkWay(SQLiteHelper.CfgDbFullName, "userMsg", ExcelDatTable); 
                        }
                        else
                        {
                            SqlServerHelp.InsertDataBulkWay(SqlServerHelp.ConfigSqlConnStr, "userMsg", ExcelDatTable); 
                        }
                        // imsgCount1 accumulates only rows from successful batches; on a failed
                        // batch the method returns, and batches inserted earlier remain in the
                        // database.
                        imsgCount1 += ExcelDatTable.Rows.Count;
                        ExcelDatTable.Rows.Clear();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导入出错！\r\n" + ex.Message, "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ProcStatProgBar.Visible = false;
                        TmpDataTable.Dispose();
                        TmpExcelCls.Dispose();
                        return;
                    }
                }
            }
            // Catches rows left in the buffer when the final Excel row was skipped, so the last
            // flush inside the loop did not fire.
            if (TotalDataRow > 0)
            {
                TotalDataRow = 0;
                try
                {
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        SQLiteHelper.InsertDataBulkWay(SQLiteHelper.CfgDbFullName, "userMsg", ExcelDatTable);
                    }
                    else
                    {
                        SqlServerHelp.InsertDataBulkWay(SqlServerHelp.ConfigSqlConnStr, "userMsg", ExcelDatTable);
                    }
                    imsgCount1 += ExcelDatTable.Rows.Count;
                    ExcelDatTable.Rows.Clear();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导入出错！\r\n" + ex.Message, "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ProcStatProgBar.Visible = false;
                    TmpDataTable.Dispose();
                    TmpExcelCls.Dispose();
                    return;
                }
            }

            ProcStatProgBar.Visible = false;

            // A summary is shown if anything was inserted, found duplicate or missing a job
            // number; for example 250 inserted, 3 duplicates and 2 blank job numbers gives counts
            // 250, 3 and 2 plus the missing-job-number reason.
            if ((imsgCount1 > 0) || (imsgCount > 0) || (TmpExcelRow > 0))
            {
                string TipsStr = "";
                if (TmpExcelRow > 0)
                {
                    TipsStr = "\r\n导入出错原因：缺少“工号”关键信息！";
                }
                MessageBox.Show("本次导入结果如下：\r\n成功导入" + imsgCount1 + "条数据！\r\n存在" + imsgCount + "条重复数据\r\n有" + TmpExcelRow + "条数据导入出错！" + TipsStr, "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Excel中数据无法导入，请检查数据字段和格式！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            TmpExcelCls.Dispose();
        }

        private void CopQryDispDgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Same 1-based row numbering as the expense-person grid, applied to the company query
            // results.
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        private void TipsLabel_MouseEnter(object sender, EventArgs e)
        {
            // Hovering pauses the scrolling tip so it can be read; leaving restarts the timer.
            TipsScrollTimer.Stop();
        }

        private void TipsLabel_MouseLeave(object sender, EventArgs e)
        {
            TipsScrollTimer.Start();
        }

        private void EleBillDateTb_Click(object sender, EventArgs e)
        {
            // A read-only textbox never opens the picker overlay.
            if (EleBillDateTb.ReadOnly) {
                return;
            }

            // Users without manual-input permission are blocked, except the account whose id is
            // "001", which always passes this check.
            if ((!opUserMsg.fManInputPerm) && (opUserMsg.id != "001"))
            {
                MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The current picker value is saved so CloseUp can tell whether the user changed it;
            // the textbox is hidden and the picker shown in its place.
            BillDateDt = EleBillDateDtp.Value;
            EleBillDateTb.Visible = false;
            EleBillDateDtp.Visible = true;
            EleBillDateDtp.Focus();
            // Sending F4 to the focused picker opens its calendar dropdown at once, so one click
            // on the textbox goes straight to date selection.
            System.Windows.Forms.SendKeys.Send("{F4}");
            return;
        }

        private void UcMoreSetEventHandler(object sender, EventArgs e)
        {
            // The settings page passes the enum value itself as sender, so the cast unboxes it;
            // any other sender type raises an invalid cast exception.
            UcMoreSetPagePassDatEnum RetType = (UcMoreSetPagePassDatEnum)sender;
            switch (RetType)
            {
                case UcMoreSetPagePassDatEnum.USER_INFO_MGMNT:
                    // Setting Parent attaches the tab page to MainTabControl so it becomes visible
                    // before being selected.
                    userInfoManagePage.Parent = MainTabControl;
                    MainTabControl.SelectedTab = userInfoManagePage;
                    break;
                case UcMoreSetPagePassDatEnum.COP_INFO_SET:
                    CopInfoSetPage.Parent = MainTabControl;
                    MainTabControl.SelectedTab = CopInfoSetPage;
                    break;
                case UcMoreSetPagePassDatEnum.COMM_SET:
                    // Re-reads the shared main-form options so maximize availability follows a
                    // just-saved setting.
                    this.MaximizeBox = this.MaxBtnEnable = MainFormOpParaClass.fMainFrmMaxEn;
                    break;
                case UcMoreSetPagePassDatEnum.EXP_INVO_TYPE_MGMNT:
                    // Both type lists are cleared first and refilled from ExpInvoTypeList, so
                    // removed types disappear and an empty list leaves both combos empty.
                    InputPjflCb.Items.Clear();
                    EleBillExpTypeTb.Items.Clear();
                    if (ExpInvoTypeList.Count > 0)
                    {
                        InputPjflCb.Items.AddRange(ExpInvoTypeList.ToArray());
                        EleBillExpTypeTb.Items.AddRange(ExpInvoTypeList.ToArray());
                    }
                    break;
                case UcMoreSetPagePassDatEnum.EXP_DPTMNT_MGMNT:
                    BxrGlBmSelCb.Items.Clear();
                    if (ExpMgmtList.Count > 0)
                    {
                        BxrGlBmSelCb.Items.AddRange(ExpMgmtList.ToArray());
                    }
                    break;
                case UcMoreSetPagePassDatEnum.BILL_FILE_SAVE_MGMNT:
                    // Both file-picker buttons appear only when automatic PDF saving is enabled.
                    SelInvoFilePathBtn.Visible = EleBillSelInvoFilePathBtn.Visible = MainFormOpParaClass.fAutoSavePdfFile;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true when a recognised QR layout was parsed and fields were set; false when the
        /// text matches no layout or has too few parts, in which case these fields are left
        /// unchanged.
        /// </summary>
        private bool ParseEleBillQrCodeDat(string QrCodeStr)
        {
            string[] TmpQrCodeInfo;
            if (QrCodeStr.StartsWith("http", System.StringComparison.OrdinalIgnoreCase))
            {
                // For this URL form the last three slash-separated segments are taken as bill
                // code, bill number and check code; e.g. ".../111/222/333" yields 111, 222 and
                // 333, and any segment failing IsNumeric becomes empty.
                if (QrCodeStr.Contains("einvoice") || QrCodeStr.Contains("jsczt"))
                {
                    QrCodeStr = QrCodeStr.Replace("http//", "");
                    TmpQrCodeInfo = QrCodeStr.Split('/');
                    if (TmpQrCodeInfo.Length >= 3)
                    {
                        EleBillCodeTb.Text = IsNumeric(TmpQrCodeInfo[TmpQrCodeInfo.Length - 3], true) ? TmpQrCodeInfo[TmpQrCodeInfo.Length - 3] : "";
                        EleBillNoTb.Text = IsNumeric(TmpQrCodeInfo[TmpQrCodeInfo.Length - 2], true) ? TmpQrCodeInfo[TmpQrCodeInfo.Length - 2] : "";
                        EleBillChkCodeTb.Text = IsNumeric(TmpQrCodeInfo[TmpQrCodeInfo.Length - 1], true) ? TmpQrCodeInfo[TmpQrCodeInfo.Length - 1] : "";
                        return true;
                    }
                }
                else if (QrCodeStr.Contains("hncz") && QrCodeStr.Contains("?") && QrCodeStr.Contains("&"))
                {
                    // The query part after "?" is split on "&", and each parameter whose text
                    // contains a known key has the key name and every "=" removed; e.g.
                    // "ivcno=123" gives 123. True is returned even if no key matched.
                    TmpQrCodeInfo = QrCodeStr.Split('?');
                    if (TmpQrCodeInfo.Length > 1)
                    {
                        TmpQrCodeInfo = TmpQrCodeInfo[1].Split('&');
                        foreach (string TmpStr in TmpQrCodeInfo)
                        {
                            // Keys are tested in this order and a parameter is assigned to the
                            // first key it contains, so parameter text containing several key
                            // names fills only one field.
                            if (TmpStr.Contains("payer"))
                            {
                                EleBillBuyerTb.Text = TmpStr.Replace("payer", "").Replace("=","");
                            }
                            else if (TmpStr.Contains("ivccode"))
                            {
                                EleBillCodeTb.Text = TmpStr.Replace("ivccode", "").Replace("=", "");
                            }
                            else if (TmpStr.Contains("ivcno"))
                            {
                                EleBillNoTb.Text = TmpStr.Replace("ivcno", "").Replace("=", "");
                            }
                            else if (TmpStr.Contains("ckno"))
                            {
                                EleBillChkCodeTb.Text = TmpStr.Replace("ckno", "").Replace("=", "");
                            }
                        }
                        return true;
                    }
                }
            }
            else if (QrCodeStr.Contains("CZ-EI"))
            {
                try
                {
                    // The comma-separated layout needs at least seven fields: index 2 code, 3
                    // number, 4 check code, 5 date, 6 amount.
                    TmpQrCodeInfo = QrCodeStr.Split(',');
                    if (TmpQrCodeInfo.Length >= 7)
                    {
                        EleBillCodeTb.Text = TmpQrCodeInfo[2];
                        EleBillNoTb.Text = TmpQrCodeInfo[3];
                        EleBillChkCodeTb.Text = TmpQrCodeInfo[4];
                        // An 8-character date in yyyyMMdd form is reformatted as yyyy-MM-dd; any
                        // other length is copied as is.
                        if (TmpQrCodeInfo[5].Trim().Length == 8)
                        {
                            string TmpDateForMat = TmpQrCodeInfo[5].Trim();
                            EleBillDateTb.Text = TmpDateForMat.Substring(0, 4) + "-" + TmpDateForMat.Substring(4, 2) + "-" + TmpDateForMat.Substring(6, 2);
                        }
                        else
                        {
                            EleBillDateTb.Text = TmpQrCodeInfo[5];
                        }
                        EleBillAmountTb.Text = TmpQrCodeInfo[6];
                        return true;
                    }
                }
                catch (Exception err)
                {
                    // Errors while filling fields are written to the console only, and the method
                    // then returns false; fields set before the error keep their new values.
                    Console.WriteLine("读取二维码信息异常:" + err.Message);
                }
            }

            return false;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal, not from a finalizer, and the
            // base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
