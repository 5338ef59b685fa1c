/*
 * Imports invoice records from an Excel sheet into the "record" table of either a SQLite file or
 * SQL Server, and handles related events of the query form. The import checks the sheet's header
 * against GlobalVars.ExcelImportHeaderName and builds a target DataTable whose column order
 * matches the sheet. It then skips duplicates and rows with no key, fills defaults, and writes the
 * rows in batches of 100. The other handlers open a detail dialog for the selected grid row, clean
 * up the shared detail-form references in GlobalVars when those dialogs or this form close, offer
 * to save pending edits before closing, write a sample import template, and drive a combo box that
 * edits grid cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SQLiteUtil;
using Com.Vars;
using Utility;
using ElneTo.DatabaseHelp;
using System.Threading;
using System.Data.SQLite;
using Newtonsoft.Json;
using RestSharp;
using ControlExs.ControlExs;

namespace EleInvoMgmtProfession

{
    public partial class QryRecForm : FormExHelper.FormEx
    {
        /// <summary>
        /// Runs the whole import synchronously on the UI thread. The user confirms the expected
        /// header, picks a file, and the header is validated by count and name. Each row is then
        /// converted into invoInfoTable and flushed to the database every 100 rows, with any
        /// remainder flushed after the loop. Finally the counts of imported, duplicate and rejected
        /// rows are reported.
        /// </summary>
        private void QryRstImportBtn_Click(object sender, EventArgs e)
        {
            // Collects one line per duplicate row. It is shown in the result dialog only when
            // repeatRows > 0.
            string errInfos = "";
            // Collects one line per row that has neither an invoice code nor an invoice number. It
            // is shown only when failRows > 0.
            string emptyInfos = "";


            // Despite its name, this flag is true once a column label for header j has been found
            // in ExcelHeader2NoDic.
            bool fNoFindHeader = false;
            string existHeadInfos = "";
            //主要用于显示 没找到表头名称的

            for (int j = 0; j < GlobalVars.ExcelImportHeaderName.Length; j++)
            {
                fNoFindHeader = false;
                // ExcelHeader2NoDic maps a column label to a 1-based column number, so header j is
                // matched by the value j + 1. If no label maps to that number, the hint falls back
                // to "第N列".
                foreach (var item in GlobalVars.ExcelHeader2NoDic)
                {
                    if (item.Value == (j + 1))
                    {
                        existHeadInfos += item.Key + "列：“" + GlobalVars.ExcelImportHeaderName[j] + "”\r\n";
                        fNoFindHeader = true;
                        break;
                    }
                }
                if (!fNoFindHeader)
                {
                    existHeadInfos += "第" + (j + 1) + "列“" + GlobalVars.ExcelImportHeaderName[j] + "”\r\n";

                }
            }




            // Shows the required header list before the file dialog. Choosing Cancel ends the
            // import with nothing read.
            if (MessageBoxExHelper.MessageBoxEx.Show(this, "所选导入的Excel文件需要满足以下格式\r\n第一行为表头，表头内容如下：\r\n" + existHeadInfos, "导入提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                return;
            }


            // An empty path means no file was chosen.
            string path = UtilityHeper.SelectFile("选择Excel格式发票数据", "Excel文件| *.xls; *xlsx");

            if (path.Equals(string.Empty))
            {
                return;
            }

            ExcelHelper.ExcelHelp myExcelHelp = null;

            DataTable invoExcelTable = null;
            try
            {

                myExcelHelp = new ExcelHelper.ExcelHelp();
                // The ExcelHelp instance is kept so it can be disposed on every exit path after
                // this point.
                invoExcelTable = myExcelHelp.ExcelToTable(path);

            }
            catch (Exception ex)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "发票数据导入出错\r\n" + UtilityHeper.GetExceptionMsg(ex) + "", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (myExcelHelp != null)
                {
                    myExcelHelp.Dispose();
                }
                return;
            }


            // The column count must equal the number of required headers exactly. Values are later
            // copied by position, so an extra or missing column would shift every field.
            if (invoExcelTable.Columns.Count != GlobalVars.ExcelImportHeaderName.Length)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "Excel数据格式不对!\r\n导入要求应该" + GlobalVars.ExcelImportHeaderName.Length + "列，所选的Excel列数为" + invoExcelTable.Columns.Count + "列\r\n请确认！", "导入失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                invoExcelTable.Dispose();
                myExcelHelp.Dispose();
                return;
            }
            string errHeaderName = "";
            for (int i = 0; i < invoExcelTable.Columns.Count; i++)
            {
                // Each trimmed column name must equal the required header at the same index. The
                // header order is therefore enforced, not just the set of headers.
                if (!invoExcelTable.Columns[i].ColumnName.Trim().Equals(GlobalVars.ExcelImportHeaderName[i]))
                {

                    // FirstOrDefault on the dictionary yields a default pair with a null key when
                    // no label maps to column i + 1. The null check below then falls back to a
                    // numeric label.
                    errHeaderName = GlobalVars.ExcelHeader2NoDic.FirstOrDefault(q => q.Value == i + 1).Key;
                    if (string.IsNullOrEmpty(errHeaderName))
                    {
                        errHeaderName = "第" + (i + 1);
                    }
                    MessageBoxExHelper.MessageBoxEx.Show(this, "Excel数据格式不对！\r\n" + errHeaderName + "列的表头名称与要求的表头名称不符！\r\n导入要求的列头名称为“" + GlobalVars.ExcelImportHeaderName[i] + "”，所选的Excel列头名称为“" + invoExcelTable.Columns[i].ColumnName + "\r\n请确认！", "导入失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    invoExcelTable.Dispose();
                    myExcelHelp.Dispose();
                    return;
                }
            }

            // This table is the buffer passed to the bulk insert. Its column names come from the
            // database layout, and its column order must match the Excel column order because
            // cells are copied by index j.
            DataTable invoInfoTable = new DataTable();
            invoInfoTable.TableName = "invoData";

            // For the older record layout, names from InvoDbHeaderNameArr are copied up to and
            // including "lrrm". The seven fixed columns that follow then give the Excel columns
            // after the entry person their target fields.
            if (GlobalVars.fOldBillExpRecDb)
            {
                foreach (var q in GlobalVars.InvoDbHeaderNameArr)
                {
                    DataColumn InvoDatCol = new DataColumn();
                    InvoDatCol.ColumnName = q;
                    invoInfoTable.Columns.Add(InvoDatCol);
                    if (q == "lrrm")
                    {
                        break;
                    }
                }

                DataColumn pgdlxCol = new DataColumn();
                pgdlxCol.ColumnName = "resv2";
                invoInfoTable.Columns.Add(pgdlxCol);

                DataColumn lrfsCol = new DataColumn();
                lrfsCol.ColumnName = "lrfs";
                invoInfoTable.Columns.Add(lrfsCol);

                DataColumn sfcyCol = new DataColumn();
                sfcyCol.ColumnName = "sfcy";
                invoInfoTable.Columns.Add(sfcyCol);

                DataColumn ggjlCol = new DataColumn();
                ggjlCol.ColumnName = "ggjl";
                invoInfoTable.Columns.Add(ggjlCol);

                DataColumn lrry1Col = new DataColumn();
                lrry1Col.ColumnName = "resv3";
                invoInfoTable.Columns.Add(lrry1Col);

                DataColumn lrry1gh = new DataColumn();
                lrry1gh.ColumnName = "resv4";
                invoInfoTable.Columns.Add(lrry1gh);

                DataColumn lrrmCol = new DataColumn();
                lrrmCol.ColumnName = "resv1";
                invoInfoTable.Columns.Add(lrrmCol);
            }
            else
            {
                // For the newer layout, every name in InvoDbHeaderNameNewArr is used, with "lrrgh"
                // inserted directly after "lrrm".
                foreach (var q in GlobalVars.InvoDbHeaderNameNewArr)
                {
                    DataColumn InvoDatCol = new DataColumn();
                    InvoDatCol.ColumnName = q;
                    invoInfoTable.Columns.Add(InvoDatCol);
                    if (q == "lrrm")
                    {
                        invoInfoTable.Columns.Add("lrrgh");  //录入人工号列紧随录入人员，与Excel列顺序一致
                    }
                }
            }


            // loadRows is both the number of buffered rows and the index of the next row in
            // invoInfoTable. It returns to 0 whenever the buffer is flushed and cleared.
            int loadRows = 0;
            int successRows = 0;
            int failRows = 0;
            int repeatRows = 0;

            DataTable InvoTable = new DataTable();

            // All existing records are loaded once before the loop and are used only for the
            // duplicate lookup. Rows inserted during this run are not added to InvoTable.
            if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
            {
                InvoTable = SQLiteHelper.GetTabAllRecord(SQLiteHelper.RecDbFullName, "record");
            }
            else
            {
                InvoTable = SqlServerHelp.GetTabAllRecord(SqlServerHelp.RecDatSqlConnStr, "record");
            }

            // Holds "code,number" keys of rows accepted from this file. It catches duplicates
            // inside the sheet itself, which InvoTable cannot see.
            List<string> repeatInvoList = new List<string>();

            string curInvoCode = "";
            string curInvoNo = "";
            // Shows the progress display sized to the sheet's row count. It is hidden again either
            // after the loop or when a batch insert fails.
            ProcTipsDisp.ProcStatDisp(true, invoExcelTable.Rows.Count, "  正在导入Excel报销记录数据， 请稍后....");
            DateTime tmpDat = new DateTime();
            for (int i = 0; i < invoExcelTable.Rows.Count; i++)
            {
                // The short sleep and DoEvents keep the window responsive, so the progress display
                // can repaint and its stop request can be set during the loop.
                Thread.Sleep(2);
                Application.DoEvents();

                // A stop request is consumed by resetting the flag and ends the loop. Rows already
                // buffered are still written by the flush after the loop.
                if (ProcTipsDisp.StopCurOp)
                {
                    ProcTipsDisp.StopCurOp = false;
                    break;
                }
                ProcTipsDisp.UpdProgBarVal(i + 1);

                // Column 2 holds the invoice code and column 3 the invoice number. Together they
                // form the duplicate key.
                curInvoCode = invoExcelTable.Rows[i][2].ToString().Trim();
                curInvoNo = invoExcelTable.Rows[i][3].ToString().Trim();


                // Single quotes are doubled so that a quote inside the code or number cannot end
                // the string literal in the DataTable.Select filter. A row that matches an
                // existing record, or a key already accepted from this file, counts as a repeat
                // and is skipped.
                if (InvoTable.Select("fpdm='" + curInvoCode.Replace("'", "''") + "' and fphm='" + curInvoNo.Replace("'", "''") + "'").Length != 0)
                {
                    repeatRows++;
                    errInfos += "第" + (i + 1) + "行，发票代码：" + curInvoCode + "，发票号码：" + curInvoNo + Environment.NewLine;
                    continue;
                }
                else if (repeatInvoList.Contains(curInvoCode + "," + curInvoNo))
                {
                    repeatRows++;
                    errInfos += "第" + (i + 1) + "行，发票代码：" + curInvoCode + "，发票号码：" + curInvoNo + Environment.NewLine;
                    continue;
                }

                // A row is rejected only when both code and number are empty. One of them alone is
                // enough to import the row. This check runs after the duplicate checks, so an
                // all-empty row that matches a stored record with empty keys is counted as a
                // repeat instead.
                if (curInvoCode.Equals(string.Empty) && curInvoNo.Equals(string.Empty))
                {
                    failRows++;
                    emptyInfos += "第" + (i + 1) + "行，缺少发票代码和发票号码关键信息！" + Environment.NewLine;
                    continue;
                }

                // The key is recorded and a blank row appended before any field is filled, so
                // Rows[loadRows] below addresses this new row.
                repeatInvoList.Add(curInvoCode + "," + curInvoNo);
                invoInfoTable.Rows.Add();

                // The entry time in column 0 falls back to the current time when it is blank or
                // cannot be parsed. Otherwise it is normalised to "yyyy-MM-dd HH:mm:ss".
                if (invoExcelTable.Rows[i][0].ToString().Trim().Equals(string.Empty))
                {
                    invoInfoTable.Rows[loadRows][0] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (DateTime.TryParse(invoExcelTable.Rows[i][0].ToString().Trim(), out tmpDat))
                {
                    invoInfoTable.Rows[loadRows][0] = tmpDat.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    invoInfoTable.Rows[loadRows][0] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }

                string strValue = "";
                // Column 0 is handled above, so copying starts at 1. The source column name picks
                // any special handling, and the value goes to the same index in the target table.
                for (int j = 1; j < invoExcelTable.Columns.Count; j++)
                {
                    strValue = invoExcelTable.Rows[i][j].ToString().Trim();


                    switch (invoExcelTable.Columns[j].ColumnName)
                    {
                        // An invoice date with a time part is reduced to "yyyy-MM-dd". A blank or
                        // unparsable date is stored as an empty string, not as the current date.
                        case "开票日期":
                            if (string.IsNullOrEmpty(strValue))
                            {
                                invoInfoTable.Rows[loadRows][j] = "";
                            }
                            else if (DateTime.TryParse(strValue, out tmpDat))
                            {
                                invoInfoTable.Rows[loadRows][j] = tmpDat.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                invoInfoTable.Rows[loadRows][j] = "";
                            }
                            break;
                        // The entry person is replaced by the current operator's name when either
                        // this cell or the following staff-number cell is empty. This relies on
                        // the validated header order placing the staff number right after the
                        // name.
                        case "录入人员":
                            if (string.IsNullOrEmpty(strValue) || string.IsNullOrEmpty(invoExcelTable.Rows[i][j + 1].ToString()))
                            {
                                invoInfoTable.Rows[loadRows][j] = GlobalVars.opUserMsg.name;
                            }
                            else
                            {
                                invoInfoTable.Rows[loadRows][j] = strValue;
                            }
                            break;

                        // This mirrors the name case using the preceding cell. The name and staff
                        // number therefore either both come from the sheet or both come from the
                        // current operator; a sheet that fills only one of them keeps neither.
                        case "录入人工号":
                            if (string.IsNullOrEmpty(strValue) || string.IsNullOrEmpty(invoExcelTable.Rows[i][j - 1].ToString()))
                            {
                                invoInfoTable.Rows[loadRows][j] = GlobalVars.opUserMsg.id;
                            }
                            else
                            {
                                invoInfoTable.Rows[loadRows][j] = strValue;
                            }
                            break;

                        // A blank entry method defaults to "Excel导入".
                        case "录入方式":
                            if (string.IsNullOrEmpty(strValue))
                            {
                                invoInfoTable.Rows[loadRows][j] = "Excel导入";
                            }
                            else
                            {
                                invoInfoTable.Rows[loadRows][j] = strValue;
                            }
                            break;

                        // All other columns are stored as trimmed text without conversion.
                        default:
                            invoInfoTable.Rows[loadRows][j] = strValue;
                            break;
                    }

                }
                loadRows++;
                // A batch is flushed each time 100 rows have been buffered. For example, 250
                // accepted rows give flushes after the 100th and 200th rows, and the last 50 are
                // written by the block after the loop.
                if (loadRows % 100 == 0 || i == invoExcelTable.Rows.Count)
                {
                    // The counter is reset before the insert. This keeps it consistent with the
                    // Rows.Clear below, which restarts the buffer at index 0.
                    loadRows = 0;
                    try
                    {
                        if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                        {
                            SQLiteHelper.InsertDataBulkWay(SQLiteHelper.RecDbFullName, "record", invoInfoTable);
                        }
                        else
                        {
                            SqlServerHelp.InsertDataBulkWay(SqlServerHelp.RecDatSqlConnStr, "record", invoInfoTable);
                        }

                        // Success is counted per flushed batch from the buffer size, so rows count
                        // as imported only after their batch has been inserted.
                        successRows += invoInfoTable.Rows.Count;
                        invoInfoTable.Rows.Clear();

                    }
                    catch (Exception ie)
                    {
                        // When a batch fails, the import ends here. Batches inserted before it
                        // stay in the database, and no result summary is shown.
                        ProcTipsDisp.ProcStatDisp(false, 0, "");
                        myExcelHelp.Dispose();
                        MessageBoxExHelper.MessageBoxEx.Show(this, "导入出错！\r\n" + UtilityHeper.GetExceptionMsg(ie) + "", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }
                }
            }
            ProcTipsDisp.ProcStatDisp(false, 0, "");

            // Writes the rows left after the last full batch of 100, including those buffered
            // before a stop request.
            if (loadRows > 0)
            {
                loadRows = 0;
                try
                {

                    if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                    {
                        SQLiteHelper.InsertDataBulkWay(SQLiteHelper.RecDbFullName, "record", invoInfoTable);
                    }
                    else
                    {
                        SqlServerHelp.InsertDataBulkWay(SqlServerHelp.RecDatSqlConnStr, "record", invoInfoTable);
                    }

                    successRows += invoInfoTable.Rows.Count;
                    invoInfoTable.Rows.Clear();

                }
                catch (Exception ie)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "导入出错！\r\n" + UtilityHeper.GetExceptionMsg(ie) + "", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    myExcelHelp.Dispose();
                    return;
                }
            }
            // Any processed row leads to a report. If all three counts are zero, for example with
            // an empty sheet or a stop before the first row, the failure message below is shown
            // instead.
            if (successRows > 0 || repeatRows > 0 || failRows > 0)
            {
                // With no repeats and no rejected rows, a simple count message is enough.
                // Otherwise the detailed result dialog is used.
                if (repeatRows == 0 && failRows == 0)
                {
                    string idolgInfos = "成功导入" + successRows.ToString() + "条数据！";
                    MessageBoxExHelper.MessageBoxEx.Show(this, idolgInfos, "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // LogInfoDic is shared by BatchOpResDispFrm. It is cleared first, then filled
                    // with pairs in which true marks a heading line and false marks the text under
                    // it.
                    BatchOpResDispFrm.LogInfoDic.Clear();
                    string idolgInfos = "成功导入" + successRows.ToString() + "条数据，存在" + repeatRows.ToString() + "条重复数据，" + failRows.ToString() + "条数据不符合要求的数据！" + Environment.NewLine + Environment.NewLine;
                    BatchOpResDispFrm.LogInfoDic.Add("本次导入结果如下：", true);
                    BatchOpResDispFrm.LogInfoDic.Add(idolgInfos, false);
                    if (repeatRows > 0)
                    {
                        BatchOpResDispFrm.LogInfoDic.Add("重复的数据：", true);
                        BatchOpResDispFrm.LogInfoDic.Add(errInfos, false);
                    }

                    if (failRows > 0)
                    {
                        BatchOpResDispFrm.LogInfoDic.Add("不符合要求的数据：", true);
                        BatchOpResDispFrm.LogInfoDic.Add(emptyInfos, false);
                    }
                    using (BatchOpResDispFrm loadFrm = new BatchOpResDispFrm())
                    {
                        loadFrm.Text = "Excel数据导入结果";
                        // Centres the result dialog over this form. For example, a form at X = 100
                        // with width 800 and a dialog of width 400 gives X = 100 + 400 - 200 =
                        // 300.
                        int tmpX = this.Location.X + this.Width / 2 - loadFrm.Width / 2;
                        int tmpY = this.Location.Y + this.Height / 2 - loadFrm.Height / 2;
                        loadFrm.StartPosition = FormStartPosition.Manual;
                        loadFrm.Location = new Point(tmpX, tmpY);
                        loadFrm.ShowDialog();
                    }
                }
            }
            else
            {
                // Closes the Excel helper on the normal completion path. The early returns above
                // dispose it themselves.
                MessageBoxExHelper.MessageBoxEx.Show(this, "Excel中数据导入失败！\r\n请检查Excel文件的表头和数据是否符合要求！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            myExcelHelp.Dispose();
        }

        /// <summary>
        /// The two date-filter check boxes exclude each other. Checking either one enables the date
        /// range boxes. The boxes are cleared and disabled only when neither filter remains
        /// checked.
        /// </summary>
        private void QryRecByInputDateCb_Click(object sender, EventArgs e)
        {
            if (QryRecByInputDateCb.Checked)
            {
                QryRecByInvoDateCb.Checked = false;
                qryStartDate_tb.Enabled = true;
                qryEndDate_tb.Enabled = true;

            }
            else
            {
                if (!QryRecByInvoDateCb.Checked)
                {
                    qryStartDate_tb.Clear();
                    qryEndDate_tb.Clear();
                    qryStartDate_tb.Enabled = false;
                    qryEndDate_tb.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same rule as the input-date check box, applied from the invoice-date side.
        /// </summary>
        private void QryRecByInvoDateCb_Click(object sender, EventArgs e)
        {
            if (QryRecByInvoDateCb.Checked)
            {
                QryRecByInputDateCb.Checked = false;
                qryStartDate_tb.Enabled = true;
                qryEndDate_tb.Enabled = true;

            }
            else
            {
                if (!QryRecByInvoDateCb.Checked)
                {
                    qryStartDate_tb.Clear();
                    qryEndDate_tb.Clear();
                    qryStartDate_tb.Enabled = false;
                    qryEndDate_tb.Enabled = false;
                }
            }

        }

        /// <summary>
        /// The context-menu delete reuses the delete button handler with null arguments.
        /// </summary>
        private void InvoDatQryResOpTsmiDel_Click(object sender, EventArgs e)
        {
            Del_btn_Click(null, null);

        }

        /// <summary>
        /// Exactly one grid row must be selected. Multiple selections and no selection are rejected
        /// with different hints.
        /// </summary>
        private void InvoDatQryResOpTsmiViewDetal_Click(object sender, EventArgs e)
        {
            if (QryInvoResDispDgv.SelectedRows.Count > 1)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "请选择需要查看的数据行！\r\n不要选择多行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (QryInvoResDispDgv.SelectedRows.Count == 0)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "请选择需要查看的数据行！\r\n鼠标单击左侧的序号即可选中数据行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Grid cell 1 holds the invoice type, cell 2 the code and cell 3 the number.
            object objInvoType = QryInvoResDispDgv.SelectedRows[0].Cells[1].Value;

            if (objInvoType == null || string.IsNullOrEmpty(objInvoType.ToString()))
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "此张票据缺少关键数据！\r\n无票据类型！", "查看提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (GlobalVars.TicketTypeDic.Keys.Contains(objInvoType.ToString().Trim()))
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "当前版本不支持查看“" + objInvoType.ToString().Trim() + "”的详情！", "查看提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Types listed in GlobalVars.TicketTypeDic were rejected above. The remaining type is
            // set as a static value on both detail form classes before either dialog is created.
            ViewEleBillDetailForm.SelInvoType = ViewInvoDetailForm.SelInvoType = objInvoType.ToString().Trim();

            // "财政电子票据" opens the electronic bill dialog, which requires type, code and number to
            // be present.
            if (ViewEleBillDetailForm.SelInvoType == "财政电子票据")
            {
                ViewEleBillDetailForm.SelInvoCode = QryInvoResDispDgv.SelectedRows[0].Cells[2].Value.ToString();
                ViewEleBillDetailForm.SelInvoNo = QryInvoResDispDgv.SelectedRows[0].Cells[3].Value.ToString();
                if (string.IsNullOrEmpty(ViewEleBillDetailForm.SelInvoType) || string.IsNullOrEmpty(ViewEleBillDetailForm.SelInvoCode) || string.IsNullOrEmpty(ViewEleBillDetailForm.SelInvoNo))
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "此张票据缺少关键数据！\r\n未找到票据类型、票据代码和票据号码！", "查看提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                GlobalVars.EleBillDetailForm = new ViewEleBillDetailForm();
                GlobalVars.EleBillDetailForm.FormClosed += DetailForm_FormClosed;

                GlobalVars.EleBillDetailForm.ShowDialog();//打开查看窗体
            }
            else
            {
                // Every other type opens the invoice detail dialog. The code may be empty only for
                // the two fully electronic invoice types named below; all other types need a code
                // as well as a number.
                ViewInvoDetailForm.SelInvoCode = QryInvoResDispDgv.SelectedRows[0].Cells[2].Value.ToString();
                ViewInvoDetailForm.SelInvoNo = QryInvoResDispDgv.SelectedRows[0].Cells[3].Value.ToString();
                //增加对增值税电子发票的检查
                if (string.IsNullOrEmpty(ViewInvoDetailForm.SelInvoType) || string.IsNullOrEmpty(ViewInvoDetailForm.SelInvoNo) ||
                    ((string.IsNullOrEmpty(ViewInvoDetailForm.SelInvoCode)) && (ViewInvoDetailForm.SelInvoType != "电子发票（增值税专用发票）" && ViewInvoDetailForm.SelInvoType != "电子发票（普通发票）")))
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "此张票据缺少关键数据！\r\n未找到票据类型、票据代码和票据号码！", "查看提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // The dialog is stored in GlobalVars so DetailForm_FormClosed can tell which
                // dialog closed, and so QryRecForm_FormClosed can close it if it is still open.
                GlobalVars.detailForm = new ViewInvoDetailForm();
                GlobalVars.detailForm.FormClosed += DetailForm_FormClosed;

                GlobalVars.detailForm.ShowDialog();//打开查看窗体
            }


        }

        //窗口子窗口关闭时触发
        public void DetailForm_FormClosed(object sender, FormClosedEventArgs e)
        {

            //如果是关闭增值税发票窗口
            if (sender == GlobalVars.detailForm)
            {
                //如果是重复入账
                if (ViewInvoDetailForm.fRepeatInput)
                {
                    // A repeated-entry result takes precedence and is only reset. The "data
                    // changed" prompt is shown only when there was no repeat. Both flags are
                    // static, so they are cleared here to keep them from affecting the next
                    // dialog.
                    ViewInvoDetailForm.fRepeatInput = false;
                }
                else if (ViewInvoDetailForm.fNeedUpdateMainForm) //发票更新提示
                {
                    ViewInvoDetailForm.fNeedUpdateMainForm = false;
                    MessageBoxExHelper.MessageBoxEx.Show(this, "票据数据已修改，请重新查询更新结果！");
                }

                try
                {
                    // The closed dialog is disposed and the global reference set to null, so later
                    // checks in this form see no open dialog. Any exception from this cleanup is
                    // ignored.
                    GlobalVars.detailForm.Dispose();
                    GlobalVars.detailForm = null;

                }
                catch { }
            }
            else
            {
                //如果是重复入账
                if (ViewEleBillDetailForm.fRepeatInput)
                {
                    // Same flag handling as above, for the electronic bill dialog. Any sender
                    // other than GlobalVars.detailForm is treated as that dialog.
                    ViewEleBillDetailForm.fRepeatInput = false;
                }
                else if (ViewEleBillDetailForm.fNeedUpdateMainForm) //发票更新提示
                {
                    ViewEleBillDetailForm.fNeedUpdateMainForm = false;
                    MessageBoxExHelper.MessageBoxEx.Show(this, "财政电子票据数据已修改，请重新查询更新结果！");
                }
                try
                {
                    // Disposes the electronic bill dialog and clears its global reference; errors
                    // are ignored as above.
                    GlobalVars.EleBillDetailForm.Dispose();
                    GlobalVars.EleBillDetailForm = null;

                }
                catch { }
            }



        }

        /// <summary>
        /// Shows a 1-based row number in each row header whenever a row's state changes.
        /// </summary>
        private void QryInvoResDispDgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = $"{e.Row.Index + 1}";
        }

        /// <summary>
        /// When this form closes, it hides the shared check window, closes any detail dialog still
        /// open, clears the extra query conditions and disposes itself. Each close step logs its
        /// own error and continues, so one failure does not stop the rest.
        /// </summary>
        private void QryRecForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared check window is only hidden, not closed, so its global reference stays
            // usable elsewhere.
            if (GlobalVars.WbCheckInvoForm != null)
            {

                try
                {
                    GlobalVars.WbCheckInvoForm.Visible = false;

                }
                catch (Exception er)
                {
                    Console.WriteLine("QryRecForm_FormClosed 窗体关闭出错   GloabVars.WbCheckInvoForm.Visible = false ：" + er.Message);

                }
            }

            if (GlobalVars.EleBillDetailForm != null && !GlobalVars.EleBillDetailForm.IsDisposed)
            {
                try
                {
                    GlobalVars.EleBillDetailForm.Close();
                }
                catch (Exception er)
                {
                    Console.WriteLine("GloabVars.EleBillDetailForm 窗体关闭出错：" + er.Message);

                }

            }

            if (GlobalVars.detailForm != null && !GlobalVars.detailForm.IsDisposed)
            {
                try
                {
                    GlobalVars.detailForm.Close();
                }
                catch (Exception er)
                {
                    Console.WriteLine("GloabVars.detailForm 窗体关闭出错：" + er.Message);

                }

            }

            // ExtQryCondDic is global. Clearing it keeps these query conditions from carrying over
            // to the next instance of this form.
            GlobalVars.ExtQryCondDic.Clear();

            this.Dispose();

        }

        /// <summary>
        /// Unsaved edits are tracked in ChangedRowIndexList. Closing with pending edits asks Yes,
        /// No or Cancel first.
        /// </summary>
        private void QryRecForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ChangedRowIndexList.Count>0)
            {
                DialogResult OpRes = MessageBoxExHelper.MessageBoxEx.Show(this, "当前页面的数据已被修改！\r\n是否先保存后再当前的操作？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the form open and leaves the change list intact.
                if (OpRes == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (OpRes == DialogResult.Yes)
                {
                    try
                    {
                        // Yes saves every changed row. If saving fails, the user can still choose
                        // to close; answering No to that question cancels the close.
                        UpdAllRowsRecChanges();
                    }
                    catch(Exception er)
                    {
                        OpRes = MessageBoxExHelper.MessageBoxEx.Show(this, "保存出错！\r\n"+er.Message+"\r\n是否继续操作？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (OpRes == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }

                    }
                }
                // This is reached after No, after a successful save, or after a failed save that
                // the user chose to accept. Clearing the list means any unsaved edits are dropped
                // without a further prompt.
                ChangedRowIndexList.Clear();


            }

        }

        /// <summary>
        /// Writes a sample import workbook into the chosen folder. It contains the required header
        /// row, two example rows and usage notes, saved under a fixed file name.
        /// </summary>
        private void DownloadImpModelLb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string path = UtilityHeper.SelectPath("选择导入模板保存路径");
            if (path.Equals(string.Empty))
            {
                return;
            }
            ExcelHelper.ExcelHelp myExcelHelp = null;
            NPOI.SS.UserModel.ICellStyle styleNormal = null;
            try
            {
                myExcelHelp = new ExcelHelper.ExcelHelp();
                // The cell style is created from the workbook exposed statically by ExcelHelp. The
                // helper must therefore be constructed first.
                styleNormal = ExcelHelper.ExcelHelp.obook.CreateCellStyle();
            }

            catch (Exception ex)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "操作出错！\r\n" + UtilityHeper.GetExceptionMsg(ex) + "", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Header row 0 is written from the same header array the import checks against, so a
            // saved template passes the header validation.
            for (int i = 0; i < GlobalVars.ExcelImportHeaderName.Length; i++)
            {
                myExcelHelp.SetCollumWdith(i, 12);

                myExcelHelp.SetValue(0, i, GlobalVars.ExcelImportHeaderName[i], styleNormal);
            }


            // Rows 1 and 2 are sample records that fill columns 0 to 24 in the order the import
            // expects.
            myExcelHelp.SetValue(1, 0, "2019-09-09 12:13:08", styleNormal);
            myExcelHelp.SetValue(1, 1, "增值税电子普通发票", styleNormal);
            myExcelHelp.SetValue(1, 2, "032001700116", styleNormal);
            myExcelHelp.SetValue(1, 3, "10623419", styleNormal);
            myExcelHelp.SetValue(1, 4, "100.00", styleNormal);
            myExcelHelp.SetValue(1, 5, "2019-04-03", styleNormal);
            myExcelHelp.SetValue(1, 6, "04621166275011558239", styleNormal);
            myExcelHelp.SetValue(1, 7, "3%", styleNormal);
            myExcelHelp.SetValue(1, 8, "3.00", styleNormal);
            myExcelHelp.SetValue(1, 9, "103.00", styleNormal);
            myExcelHelp.SetValue(1, 10, "南京长江第二大桥收费站", styleNormal);
            myExcelHelp.SetValue(1, 11, "记1907001", styleNormal);
            myExcelHelp.SetValue(1, 12, "员工甲", styleNormal);
            myExcelHelp.SetValue(1, 13, "1901020", styleNormal);
            myExcelHelp.SetValue(1, 14, "服务部", styleNormal);
            myExcelHelp.SetValue(1, 15, "过路费", styleNormal);
            myExcelHelp.SetValue(1, 16, "导入模板测试项目", styleNormal);
            myExcelHelp.SetValue(1, 17, "是", styleNormal);
            myExcelHelp.SetValue(1, 18, "admin", styleNormal);
            myExcelHelp.SetValue(1, 19, "001", styleNormal);
            myExcelHelp.SetValue(1, 20, "扫码录入", styleNormal);
            myExcelHelp.SetValue(1, 21, "未查验", styleNormal);
            myExcelHelp.SetValue(1, 22, "", styleNormal);
            myExcelHelp.SetValue(1, 23, "XXX公司", styleNormal);
            myExcelHelp.SetValue(1, 24, "91260T019999XXXXXX", styleNormal);


            myExcelHelp.SetValue(2, 0, "2019-09-09 12:18:08", styleNormal);
            myExcelHelp.SetValue(2, 1, "增值税电子普通发票", styleNormal);
            myExcelHelp.SetValue(2, 2, "032001710126", styleNormal);
            myExcelHelp.SetValue(2, 3, "10963406", styleNormal);
            myExcelHelp.SetValue(2, 4, "100.00", styleNormal);
            myExcelHelp.SetValue(2, 5, "2019-05-18", styleNormal);
            myExcelHelp.SetValue(2, 6, "04621166275011508735", styleNormal);
            myExcelHelp.SetValue(2, 7, "3%", styleNormal);
            myExcelHelp.SetValue(2, 8, "3.00", styleNormal);
            myExcelHelp.SetValue(2, 9, "103.00", styleNormal);
            myExcelHelp.SetValue(2, 10, "南京长江第二大桥收费站", styleNormal);
            myExcelHelp.SetValue(2, 11, "记1907001", styleNormal);
            myExcelHelp.SetValue(2, 12, "员工乙", styleNormal);
            myExcelHelp.SetValue(2, 13, "1901020", styleNormal);
            myExcelHelp.SetValue(2, 14, "服务部", styleNormal);
            myExcelHelp.SetValue(2, 15, "过路费", styleNormal);
            myExcelHelp.SetValue(2, 16, "导入模板测试项目", styleNormal);
            myExcelHelp.SetValue(2, 17, "否", styleNormal);
            myExcelHelp.SetValue(2, 18, "录入员1", styleNormal);
            myExcelHelp.SetValue(2, 19, "003", styleNormal);
            myExcelHelp.SetValue(2, 20, "读取PDF发票", styleNormal);
            myExcelHelp.SetValue(2, 21, "已查验", styleNormal);
            myExcelHelp.SetValue(2, 22, "", styleNormal);
            myExcelHelp.SetValue(2, 23, "XXX有限公司", styleNormal);
            myExcelHelp.SetValue(2, 24, "91260T018888XXXXXX", styleNormal);

            // The notes occupy zero-based rows 4 to 8, which are sheet rows 5 to 9, the range the
            // last note asks the user to delete before importing.
            myExcelHelp.SetValue(4, 0, "说明：", styleNormal);

            myExcelHelp.SetValue(5, 0, "1、“发票类型、发票号码、发票金额、开票日期、校验码、报销人员、报销人工号、是否查验”为必填项，其它项选填；", styleNormal);
            myExcelHelp.SetValue(6, 0, "2、表头顺序不可更改；", styleNormal);
            myExcelHelp.SetValue(7, 0, "3、“是否查验” 请填“是”或“否”；", styleNormal);

            myExcelHelp.SetValue(8, 0, "4、制作导入数据时请删除此模板中的第5行至第9行的说明文字！", styleNormal);





            try
            {

                string fName = "发票数据导入模板.xls";
                // The success message appears only when ExportToExcel returns true. A false result
                // produces no message at all.
                if (myExcelHelp.ExportToExcel(path + "\\" + fName))
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "发票数据导入模板下载成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "发票数据导入模板下载失败\r\n" + UtilityHeper.GetExceptionMsg(ex) + "", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myExcelHelp.Dispose();
        }

        /// <summary>
        /// The cell-editing combo box is hidden as soon as it loses focus.
        /// </summary>
        private void QryInvoResDispDgvCb_Leave(object sender, EventArgs e)
        {
            QryInvoResDispDgvCb.Visible = false;
        }

        /// <summary>
        /// Commits a combo box choice to the grid's current cell, then hides the combo box.
        /// </summary>
        private void QryInvoResDispDgvCb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The cell is written only when the chosen text differs from the current value, so
            // picking the same value does not raise a cell value change.
            if (QryInvoResDispDgvCb.SelectedItem.ToString() != QryInvoResDispDgv.CurrentCell.Value.ToString())
            {
                QryInvoResDispDgv.CurrentCell.Value = QryInvoResDispDgvCb.SelectedItem;
            }

            QryInvoResDispDgvCb.Visible = false;

         
        }
    }
}
