/*
 * Handles deleting records, moving between pages, picking extra query conditions and exporting to
 * Excel for the record query grid QryInvoResDispDgv. The handlers share two pieces of state:
 * ChangedRowIndexList, which holds the grid row indexes with unsaved edits, and RecQryPara, which
 * holds the total record count, rows per page, total pages and current page index. Every handler
 * that deletes rows or changes the page first offers to save pending edits through
 * UpdAllRowsRecChanges and then clears that list. Page handlers set the paging links and
 * CurPageIndexCb, then ask QryRecProc for DispRecCntPerPage rows starting at CurDispPage *
 * DispRecCntPerPage. Deletion removes each selected record from SQLite or SQL Server by its fpdm
 * and fphm values, then removes the bound DataRow and the file whose path the row holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using Utility;
using ExcelHelper;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using ControlExs.ControlExs.DataGridView;
using System.Threading;
using FormExHelper;
using MessageBoxExHelper;
using System.Drawing.Drawing2D;
using Com.XmlOp;
using Com.Vars;
using PrivonorUtility;
using ElneTo;
using Spire.Pdf;
using ElneTo.DatabaseHelp;
using SQLiteUtil;

namespace EleInvoMgmtProfession
{
    public partial class QryRecForm : FormEx
    {
        // 删除记录按钮的单击事件处理函数
        private void Del_btn_Click(object sender, EventArgs e)
        {
            // An empty grid means nothing has been queried yet, so the user gets a hint on how to
            // select rows instead of a delete attempt.
            if (QryInvoResDispDgv.RowCount == 0)
            {
                MessageBoxEx.Show(this, "请查询后再删除！\r\n提示：1、鼠标单击行号单元格可以选择一行！\r\n" +
                                    "2、选中一行后，鼠标在行号单元格上下拖动可以同时选中多行！\r\n3、更多操作，可以在下表中鼠标右击弹出菜单后选择相应功能！", "提示", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Any one of three things grants deletion: the fRecDelPerm flag, the account id "001",
            // or the fIsAdminPermCb flag.
            if (!GlobalVars.opUserMsg.fRecDelPerm && GlobalVars.opUserMsg.id != "001" && !GlobalVars.opUserMsg.fIsAdminPermCb)
			{
				MessageBoxEx.Show(this, "您没有删除记录的权限，请联系管理员！", "提示",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            if (QryInvoResDispDgv.SelectedRows.Count == 0)
            {
                MessageBoxEx.Show(this, "请选中要删除的行！\r\n提示：1、鼠标单击行号单元格可以选择一行！\r\n2、" +
                                    "选中一行后，鼠标在行号单元格上下拖动可以同时选中多行！\r\n3、更多操作，可以在" +
                                    "下表中鼠标右击弹出菜单后选择相应功能！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            // Only the "001" account may delete several rows at once; the admin flag alone does
            // not lift this one-row limit.
            if (QryInvoResDispDgv.SelectedRows.Count > 1 && GlobalVars.opUserMsg.id != "001")
            {
                MessageBoxEx.Show(this, "当前登录的账号每次只能删除一条记录！\r\n" +
                                    "若批量删除请使用系统默认管理员账号“001”登录再尝试！", "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // ADD 2016-1-19 begin
            if (ChangedRowIndexList.Count > 0)
            {
                // Yes saves the pending edits first, No drops them, and Cancel leaves everything
                // unchanged and aborts the delete.
                DialogResult res = MessageBoxEx.Show(this, "当前页面的数据已被修改！\r\n"
                                                    + "是否先保存后再当前的操作？",
                                                    "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdAllRowsRecChanges();
                    }
                    catch (System.Exception err)
                    {
                        // If saving throws, the user chooses whether to go on; answering No here
                        // returns with ChangedRowIndexList still filled.
                        res = MessageBoxEx.Show(this, "保存出错！\r\n" + err.Message
                                                            + "\r\n是否继续操作？", "提示",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                // Reached after Yes or No, so after No the edited rows are no longer tracked and
                // their changes are not saved by later prompts.
                ChangedRowIndexList.Clear();
            }
            // ADD 2016-1-19 end

            if (MessageBoxEx.Show(this, "确定要删除选中行的数据吗？", "提示", MessageBoxButtons.YesNo, 
                                    MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }


            bool fRet = false;
            // Two conditions, fpdm and fphm, both exact matches because fFuzzyQuery is false;
            // their val fields are refilled for each row in the loop.
            MsSlqMultItems[] recdName_Array = new MsSlqMultItems[2];
            for (int i = 0; i < recdName_Array.Length; i++)
		    {
                recdName_Array[i] = new MsSlqMultItems();
                recdName_Array[i].fFuzzyQuery = false;
		    }
		    recdName_Array[0].name = "fpdm";
		    recdName_Array[1].name = "fphm";

            int nDeledCnt = 0;
            // Filled per row from the grid and deleted from disk only after the database delete
            // succeeds.
            string fpbclj = "";  // 删除记录的同时，连同对应的报销文件一块删除

            // step counts rows handled so far and drives the progress bar; totalStepCnt stays at
            // the selection size even if the user stops early.
            int step = 0;
            int selectedRecCnt = QryInvoResDispDgv.SelectedRows.Count;
            int totalStepCnt = QryInvoResDispDgv.SelectedRows.Count;
            // 删除前先取下选中的行：删除当前行上方的行会移动当前行，Mono随之清除选中
            DataGridViewRow[] selRows = new DataGridViewRow[selectedRecCnt];
            // The loop reads rows only from this array, so removing DataRows from the grid during
            // the loop does not change which rows get processed.
            QryInvoResDispDgv.SelectedRows.CopyTo(selRows, 0);
            // 显示进度条
            this.ProcTipsDisp.ProcStatDisp(true, totalStepCnt, "  正在删除数据中， 请稍后....");

            // The grid stays hidden until the loop ends, so row removals are not redrawn one by
            // one.
            QryInvoResDispDgv.Visible = false;

            // Both start null and are passed by reference to the SQLite helper, so whatever it
            // stores in them is carried into the next iteration's call.
            SQLiteConnectionStringBuilder csb = null;
            SQLiteConnection conn = null;


            // Postfix decrement walks the array from last element to first; with 3 selected rows
            // the indices used are 2, 1, 0.
            while (selectedRecCnt-- > 0)
            {
                // DoEvents lets the progress panel process a stop request, which is checked right
                // after.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
                if (this.ProcTipsDisp.StopCurOp == true)
                {
                    // The stop flag is reset before leaving so the next long operation does not
                    // stop at once.
                    this.ProcTipsDisp.StopCurOp = false;
                    break;
                }
                ProcTipsDisp.UpdProgBarVal(++step);

                // Cells 2 and 3 are read by position as the fpdm and fphm values, so these two
                // columns must stay at those positions in the grid.
                recdName_Array[0].val = selRows[selectedRecCnt].Cells[2].Value.ToString().Trim();
		        recdName_Array[1].val = selRows[selectedRecCnt].Cells[3].Value.ToString().Trim();
                // Tables without an fpbclj column keep the file path in resv1 instead.
                if (QryInvoResDispDgv.Columns.Contains("fpbclj"))
                {
                    fpbclj = selRows[selectedRecCnt].Cells["fpbclj"].Value.ToString();
                }
                else
                {
                    fpbclj = selRows[selectedRecCnt].Cells["resv1"].Value.ToString();
                }
                if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                {
                    // SQLite deletes go to the record table of RecDbFullName; step and
                    // totalStepCnt are passed along with the conditions.
                    fRet = SQLiteHelper.MultCondDelTabRecdAdvVer(SQLiteHelper.RecDbFullName, ref csb, ref conn, "record", step, totalStepCnt, recdName_Array);
                }
                else
                {
                    // Any database type other than SQLITE goes to SQL Server through
                    // RecDatSqlConnStr.
                    fRet = SqlServerHelp.MultCondDelTabRecord(SqlServerHelp.RecDatSqlConnStr, "record", recdName_Array);
                }
                Console.WriteLine("ret: " + fRet);

                // On false the grid row stays, its file is kept and it is not counted.
                if (fRet == true)
		        {
                    // The row's Index is read before the bound DataRow is deleted, while the row
                    // is still in the grid.
                    if (ChangedRowIndexList.Contains(selRows[selectedRecCnt].Index))
                    {
                        ChangedRowIndexList.Remove(selRows[selectedRecCnt].Index);
                    }

                    ((DataRowView)selRows[selectedRecCnt].DataBoundItem).Row.Delete();   //删除绑定的数据行，表格随之更新

                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(5);

                    // 删除记录的同时，连同对应的报销文件一块删除
                    if (!String.IsNullOrEmpty(fpbclj) && File.Exists(fpbclj))
                    {
                        // A failed file delete does not undo the database delete or stop the loop;
                        // the user is told the path to remove by hand.
                        try
                        {
                            File.Delete(fpbclj);
                        }
                        catch (System.Exception err)
                        {
                            Console.WriteLine(String.Format(" Del_btn_Click() Error: {0}", err.Message));

                            // The progress display is hidden so the message box is visible, then
                            // shown again with the same total before the loop goes on.
                            this.ProcTipsDisp.ProcStatDisp(false, 0, "");

                            MessageBoxEx.Show(this, "发票文件删除出错！\r\n请进入发票文件保存路径下手工删除！\r\n发票文件所在路径如下：\r\n" + fpbclj, "提示",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ProcTipsDisp.ProcStatDisp(true, totalStepCnt, "  正在删除数据中， 请稍后....");
                        }
                    }

                    // Counts database deletions, including rows whose file could not be removed.
                    nDeledCnt++;
                }
            }
                

            // When the last row is gone the data source and columns are cleared, leaving an empty
            // grid with no headers.
            if (QryInvoResDispDgv.RowCount == 0)
            {
                QryInvoResDispDgv.DataSource = null;
                QryInvoResDispDgv.ColumnCount = 0;
            }
            QryInvoResDispDgv.Visible = true;

            this.ProcTipsDisp.ProcStatDisp(false, 0, "");

            // Nothing is reported when no row was deleted, for instance when the user stopped
            // before the first one.
            if (nDeledCnt > 0)
	        {
                 MessageBoxEx.Show(this, "已成功删除" + nDeledCnt.ToString() + "条记录",
                                     "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
	        }
        }

        // 打开更多的组合查询方式的链接标签的单击事件处理函数
        private void MoreQryCondLinklab_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The using block disposes the dialog once it closes.
            using (MoreCondQryInvoRecForm f2 = new MoreCondQryInvoRecForm())
            {
                f2.StartPosition = FormStartPosition.Manual;
                //窗体在父窗体中的横坐标X
                int displayX = this.Location.X + this.Width / 2 - f2.Width / 2;
                //窗体在父窗体中的纵坐标Y
                int displayY = this.Location.Y + this.Height / 2 - f2.Height / 2;
                // Centres the dialog on this form: a form at X 100 with width 800 and a dialog
                // width of 400 gives 100 + 400 - 200 = 300.
                f2.Location = new Point(displayX, displayY);
                f2.ShowDialog();
            }

            // The indicator shows whenever the shared ExtQryCondDic holds any entries after the
            // dialog closes, whatever the dialog did.
            if (GlobalVars.ExtQryCondDic != null && GlobalVars.ExtQryCondDic.Count > 0)
            {
                SelectedMoreQryCodDispPb.Visible = true;
            }
            else
            {
                SelectedMoreQryCodDispPb.Visible = false;
            }
        }

        // 显示记录总数的下拉框的选择已改变的事件处理函数
        private void DispRecCntPerPageCb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // ADD 2016-1-19 begin
            if (ChangedRowIndexList.Count > 0)
            {
                // Same save prompt as in the delete handler: Cancel keeps the old page size, Yes
                // saves, No drops the pending edits.
                DialogResult res = MessageBoxEx.Show(this, "当前页面的数据已被修改！\r\n"
                                                    + "是否先保存后再当前的操作？",
                                                    "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdAllRowsRecChanges();
                    }
                    catch (System.Exception err)
                    {
                        res = MessageBoxEx.Show(this, "保存出错！\r\n" + err.Message
                                                            + "\r\n是否继续操作？", "提示",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                ChangedRowIndexList.Clear();
            }
            // ADD 2016-1-19 end

            if (!Int32.TryParse(DispRecCntPerPageCb.Text, out RecQryPara.DispRecCntPerPage))
            {
                // TryParse writes straight into RecQryPara.DispRecCntPerPage; non-numeric text
                // falls back to 50 rows per page.
                RecQryPara.DispRecCntPerPage = 50;
            }


            // Ceiling division: 125 records at 50 per page gives 2 + 1 = 3 pages, while 100
            // records give exactly 2.
            int newPagesCnt = (RecQryPara.TotalRecCnt / RecQryPara.DispRecCntPerPage)
                                + ((RecQryPara.TotalRecCnt % RecQryPara.DispRecCntPerPage == 0) ? 0 : 1);
            if (newPagesCnt != RecQryPara.TotalRecPages)
            {
                string tmpPath = GlobalVars.sysCfgFileName;
                // The saved value is the combo box position, not the row count, so it stays valid
                // only while the list entries keep their order.
                SystemConfigHelper.WriteConfigData(tmpPath, "DispRecCntPerPage", DispRecCntPerPageCb.SelectedIndex.ToString());

                // Computes the same ceiling as newPagesCnt and stores it as the new total.
                RecQryPara.TotalRecPages = RecQryPara.TotalRecCnt / RecQryPara.DispRecCntPerPage
                                            + ((RecQryPara.TotalRecCnt % RecQryPara.DispRecCntPerPage == 0) ? 0 : 1);

                // With more than one page only Next is enabled, because the view returns to the
                // first page.
                if (RecQryPara.TotalRecPages > 1)
                {
                    NextPageLk.Enabled = true;
                }
                else
                {
                    PrevPageLk.Enabled = NextPageLk.Enabled = HomePageLk.Enabled = false;
                }

                TotalInvoRecPagesLab.Text = "页，共" + RecQryPara.TotalRecPages.ToString() + "页";


                // Rebuilds the page list with 1-based labels, so an item's index equals the
                // zero-based page index used in CurDispPage.
                CurPageIndexCb.Items.Clear();
                for (int index = 0; index < RecQryPara.TotalRecPages; index++)     // 共n页
                {
                    CurPageIndexCb.Items.Add(index + 1);
                }
                // Selecting the item in code does not raise SelectionChangeCommitted, so no second
                // query starts here.
                CurPageIndexCb.SelectedIndex = 0;
                RecQryPara.CurDispPage = 0;


                PrevPageLk.Enabled = HomePageLk.Enabled = false;
            }
            else
            {
                // Same page count: the setting is still saved and the view still returns to the
                // first page, since old page offsets no longer match the new size.
                SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "DispRecCntPerPage", DispRecCntPerPageCb.SelectedIndex.ToString());
                if (CurPageIndexCb.Items.Count > 0)
                {
                    CurPageIndexCb.SelectedIndex = 0;
                }
                RecQryPara.CurDispPage = 0;
                PrevPageLk.Enabled = HomePageLk.Enabled = false;
                // Next is enabled only when more than one page exists.
                NextPageLk.Enabled = RecQryPara.TotalRecPages > 1;
            }

            try
            {
                // Always reloads from offset 0 with the new page size.
                QryRecProc(false, 0, RecQryPara.DispRecCntPerPage);
            }
            catch (System.Exception err)
            {
                string errMsg = err.Message;
                UtilityHeper.WrErrLog("   记录查询出错，错误信息：" + err.Message);
                // A null-argument message for a parameter named v1, or an invalid-column-name
                // message, is treated as a mismatch between the program and the database layout
                // rather than a plain query error.
                if ((errMsg.Contains("值不能为") && errMsg.Contains("null") && errMsg.Contains("参数名: v1")) ||
                    (errMsg.Contains("列名") && errMsg.Contains("无效")))
                {
                    // In NET_VAR_CLIENT mode the wording asks for an upgrade of the server-side
                    // database.
                    if (GlobalVars.softWorkMode == GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
                    {
                        MessageBoxEx.Show(this, "当前版本软件与服务器端的数据库不兼容！\r\n"
                                                + "请及时升级服务器端的数据库！", "提示",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "当前版本软件与数据库不兼容，请及时升级数据库！", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // Any other error shows the text built by GetExceptionMsg; the error was
                    // already written to the log above.
                    MessageBoxEx.Show(this, "查询出错！\r\n"
                                            + UtilityHeper.GetExceptionMsg(err, null),
                                             "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The page state set above stays as it is even though the query failed.
                return;
            }

        }

        // 当前页码的下拉框的选择已改变的事件处理函数
        private void CurPageIndexCb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // ADD 2016-1-19 begin
            if (ChangedRowIndexList.Count > 0)
            {
                // Cancel here leaves RecQryPara.CurDispPage unchanged.
                DialogResult fRet = MessageBoxEx.Show(this, "当前页面的数据已被修改！\r\n"
                                                    + "是否先保存后再当前的操作？",
                                                    "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (fRet == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                if (fRet == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdAllRowsRecChanges();
                    }
                    catch (System.Exception err)
                    {
                        fRet = MessageBoxEx.Show(this, "保存出错！\r\n" + err.Message
                                                            + "\r\n是否继续操作？", "提示",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (fRet == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                ChangedRowIndexList.Clear();
            }
            // ADD 2016-1-19 end

            if (CurPageIndexCb.SelectedIndex == RecQryPara.TotalRecPages - 1)	// 最后一页
            {
                // The last page has index TotalRecPages - 1; with 3 pages that is index 2, where
                // Next is switched off.
                NextPageLk.Enabled = false;
            }
            else
            {
                NextPageLk.Enabled = true;
            }

            // 非第一页
            if (CurPageIndexCb.SelectedIndex > 0)
            {
                // Home and Prev are on for every page after the first.
                HomePageLk.Enabled = PrevPageLk.Enabled = true;
            }
            else                // 第一页
            {
                HomePageLk.Enabled = PrevPageLk.Enabled = false;
            }

            // The combo box index is the zero-based page index, so it is copied into the shared
            // state directly.
            RecQryPara.CurDispPage = CurPageIndexCb.SelectedIndex;

            
            try
            {
                 // Offset is page index times page size: index 2 at 50 rows per page starts at row
                 // 100.
                 this.QryRecProc(false, RecQryPara.CurDispPage * RecQryPara.DispRecCntPerPage, RecQryPara.DispRecCntPerPage);
            }
            catch (System.Exception err)
            {
                string errMsg = err.Message;
                UtilityHeper.WrErrLog("   记录查询出错，错误信息：" + err.Message);
                if ((errMsg.Contains("值不能为") && errMsg.Contains("null") && errMsg.Contains("参数名: v1")) ||
                    (errMsg.Contains("列名") && errMsg.Contains("无效")))
                {
                    if (GlobalVars.softWorkMode == GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
                    {
                        MessageBoxEx.Show(this, "当前版本软件与服务器端的数据库不兼容！\r\n"
                                                + "请及时升级服务器端的数据库！", "提示",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "当前版本软件与数据库不兼容，请及时升级数据库！", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBoxEx.Show(this, "查询出错！\r\n"
                                            + UtilityHeper.GetExceptionMsg(err, null),
                                             "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
        }

        // 首页链接的单击事件处理函数
        private void HomePageLk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ADD 2016-1-19 begin
            if (ChangedRowIndexList.Count > 0)
            {
                // Cancel keeps the current page; Yes or No goes on to the first page.
                DialogResult res = MessageBoxEx.Show(this, "当前页面的数据已被修改！\r\n"
                                                    + "是否先保存后再当前的操作？",
                                                    "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdAllRowsRecChanges();
                    }
                    catch (System.Exception err)
                    {
                        res = MessageBoxEx.Show(this, "保存出错！\r\n" + err.Message
                                                            + "\r\n是否继续操作？", "提示",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                ChangedRowIndexList.Clear();
            }
            // ADD 2016-1-19 end

            HomePageLk.Enabled = PrevPageLk.Enabled = false;
            // Next is enabled without checking TotalRecPages.
            NextPageLk.Enabled = true;

            RecQryPara.CurDispPage = 0;	// 更新当前页码为第一页
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so only the
            // query below runs.
            CurPageIndexCb.SelectedIndex = RecQryPara.CurDispPage;

            try
            {
                // The first page always starts at offset 0.
                this.QryRecProc(false, 0, RecQryPara.DispRecCntPerPage);
            }
            catch (System.Exception err)
            {
                string errMsg = err.Message;
                UtilityHeper.WrErrLog("   记录查询出错，错误信息：" + err.Message);
                if ((errMsg.Contains("值不能为") && errMsg.Contains("null") && errMsg.Contains("参数名: v1")) ||
                    (errMsg.Contains("列名") && errMsg.Contains("无效")))
                {
                    if (GlobalVars.softWorkMode == GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
                    {
                        MessageBoxEx.Show(this, "当前版本软件与服务器端的数据库不兼容！\r\n"
                                                + "请及时升级服务器端的数据库！", "提示",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "当前版本软件与数据库不兼容，请及时升级数据库！", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBoxEx.Show(this, "查询出错！\r\n"
                                            + UtilityHeper.GetExceptionMsg(err, null),
                                             "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
        }

        // 前一页链接的单击事件处理函数
        private void PrevPageLk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ADD 2016-1-19 begin
            if (ChangedRowIndexList.Count > 0)
            {
                // Same save prompt; Cancel keeps the current page and its links.
                DialogResult res = MessageBoxEx.Show(this, "当前页面的数据已被修改！\r\n"
                                                    + "是否先保存后再当前的操作？",
                                                    "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdAllRowsRecChanges();
                    }
                    catch (System.Exception err)
                    {
                        res = MessageBoxEx.Show(this, "保存出错！\r\n" + err.Message
                                                            + "\r\n是否继续操作？", "提示",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                ChangedRowIndexList.Clear();
            }
            // ADD 2016-1-19 end

            NextPageLk.Enabled = true;

            // The decrement does not check for page 0; it depends on Prev being disabled on the
            // first page.
            RecQryPara.CurDispPage--;
            CurPageIndexCb.SelectedIndex = RecQryPara.CurDispPage;

            // Going from page index 1 to 0 turns off Home and Prev.
            if (RecQryPara.CurDispPage == 0)	// 更新当前页码第一页
            {
                // 从第二页到第一页
                HomePageLk.Enabled = PrevPageLk.Enabled = false;
            }

            try
            {
                // For page index 1 at 50 rows per page the query starts at row 50.
                QryRecProc(false, RecQryPara.CurDispPage * RecQryPara.DispRecCntPerPage, RecQryPara.DispRecCntPerPage);
            }
            catch (System.Exception err)
            {
                string errMsg = err.Message;
                UtilityHeper.WrErrLog("   记录查询出错，错误信息：" + err.Message);
                if ((errMsg.Contains("值不能为") && errMsg.Contains("null") && errMsg.Contains("参数名: v1")) ||
                    (errMsg.Contains("列名") && errMsg.Contains("无效")))
                {
                    if (GlobalVars.softWorkMode == GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
                    {
                        MessageBoxEx.Show(this, "当前版本软件与服务器端的数据库不兼容！\r\n"
                                                + "请及时升级服务器端的数据库！", "提示",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "当前版本软件与数据库不兼容，请及时升级数据库！", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBoxEx.Show(this, "查询出错！\r\n"
                                            + UtilityHeper.GetExceptionMsg(err, null),
                                             "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
        }

        // 下一页链接的单击事件处理函数
        private void NextPageLk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ADD 2016-1-19 begin
            if (ChangedRowIndexList.Count > 0)
            {
                // Same save prompt; Cancel keeps the current page and its links.
                DialogResult res = MessageBoxEx.Show(this, "当前页面的数据已被修改！\r\n"
                                                    + "是否先保存后再当前的操作？",
                                                    "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdAllRowsRecChanges();
                    }
                    catch (System.Exception err)
                    {
                        res = MessageBoxEx.Show(this, "保存出错！\r\n" + err.Message
                                                            + "\r\n是否继续操作？", "提示",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                ChangedRowIndexList.Clear();
            }
            // ADD 2016-1-19 end

            HomePageLk.Enabled = PrevPageLk.Enabled = true;

            // The increment does not check the upper bound; it depends on Next being disabled on
            // the last page.
            RecQryPara.CurDispPage++;
            CurPageIndexCb.SelectedIndex = RecQryPara.CurDispPage;

            // With 3 pages, reaching index 2 turns off Next; >= also covers an index beyond the
            // last page.
            if (RecQryPara.CurDispPage >= (RecQryPara.TotalRecPages - 1))
            {
                // 从倒数第二页到最后一页
                NextPageLk.Enabled = false;
            }

            try
            {
                // For page index 2 at 20 rows per page the query starts at row 40.
                QryRecProc(false, RecQryPara.CurDispPage * RecQryPara.DispRecCntPerPage, RecQryPara.DispRecCntPerPage);
            }
            catch (System.Exception err)
            {
                string errMsg = err.Message;
                UtilityHeper.WrErrLog("   记录查询出错，错误信息：" + err.Message);
                if ((errMsg.Contains("值不能为") && errMsg.Contains("null") && errMsg.Contains("参数名: v1")) ||
                    (errMsg.Contains("列名") && errMsg.Contains("无效")))
                {
                    if (GlobalVars.softWorkMode == GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
                    {
                        MessageBoxEx.Show(this, "当前版本软件与服务器端的数据库不兼容！\r\n"
                                                + "请及时升级服务器端的数据库！", "提示",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "当前版本软件与数据库不兼容，请及时升级数据库！", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBoxEx.Show(this, "查询出错！\r\n"
                                            + UtilityHeper.GetExceptionMsg(err, null),
                                             "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
        }

        // 导出按钮的单击事件处理函数
        private void QryRstExportBtn_Click(object sender, EventArgs e)
        {
            // Nothing is exported until a query has filled the grid.
            if (QryInvoResDispDgv.RowCount == 0)
            {
                MessageBoxEx.Show(this, "请查询后再操作！", "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The timestamp adds 14 digits to the base name, down to the second, so exports made
            // in different seconds get different names.
            string fileNameNoPath = "报销数据导出" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            ExcelHelp eh = new ExcelHelp();

            // Exports grid columns from 0 to ColumnCount, so every column goes out, in Arial at
            // size 10.
            eh.DataGridViewExportExcel(fileNameNoPath, "报销记录", QryInvoResDispDgv, 0, QryInvoResDispDgv.ColumnCount,
                                        "Arial", 10);

            // Dispose runs only when the export call returns without throwing.
            eh.Dispose();
        }
    }
}
