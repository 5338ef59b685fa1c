/*
 * Manages reimbursement staff records stored in the bxr_msg table and the related department list
 * in bxbmMsg, working against either SQLite or SQL Server depending on DbType. The query handler
 * fills ExpPersonMgmtDgv, and the add and import handlers call it again afterwards to refresh the
 * grid. The add, modify and query handlers share five input controls: textBox44 (name initials),
 * textBox20 (name), textBox24 (employee number), textBox25 (position) and BxrGlBmSelCb
 * (department). Adding or importing a new department also updates the in-memory ExpMgmtList and
 * the department combo box, so they stay in step with bxbmMsg. The file also holds the
 * invoice-date picker handlers, which swap a text box and a DateTimePicker in and out of view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Management;
using System.Windows.Forms;
using Newtonsoft.Json;
using RestSharp;
using ExcelHelper;
using FormExHelper;
using SQLiteUtil;
using ElneTo.DatabaseHelp;
using Utility;
using ElneTo;
using System.IO.Compression;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        /// <summary>
        /// Query handler. It returns every staff record when all five input boxes are blank, and
        /// otherwise runs a multi-condition query built from them. It is also called with null
        /// arguments from the add and import handlers to refresh the grid.
        /// </summary>
        private void QryExperInfoBtn_Click(object sender, EventArgs e)
        {
            DataTable tmpdt = new DataTable();
            // Unbinds the old result first, so a failed or empty query leaves no stale rows on
            // screen.
            if (ExpPersonMgmtDgv.DataSource != null)
                ExpPersonMgmtDgv.DataSource = null;

            // Users without staff-management permission get a read-only grid; nothing in this
            // handler sets it back to editable.
            if (!opUserMsg.fBxrManagePerm)
                ExpPersonMgmtDgv.ReadOnly = true;

            // Every database path below needs a live connection. The wording of the message
            // depends on whether the program runs as a network client or against a local database.
            if (!CheckDbConnState())
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！\r\n请检查服务器端软件是否已开启！", "查询提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("数据库连接失败！\r\n请尝试重启软件！\r\n若多次尝试无效，请联系软件服务人员！", "查询提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // The all-blank test uses trimmed text, so boxes holding only spaces count as blank
            // and take the full-table branch.
            if (textBox44.Text.Trim().Equals(string.Empty) && textBox20.Text.Trim().Equals(string.Empty) && textBox24.Text.Trim().Equals(string.Empty) && textBox25.Text.Trim().Equals(string.Empty) && BxrGlBmSelCb.Text.Trim().Equals(string.Empty))
            {
                #region 查询所有记录
                try
                {
                    // On an exception the message is shown and tmpdt stays the empty table created
                    // above, so the code below reports "no matching record".
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        tmpdt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "bxr_msg");
                    }
                    else
                    {
                        tmpdt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "bxr_msg");
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show("查询异常！\r\n" + ee.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
            else
            {
                #region 多条件查询
                // One entry per input box, in grid column order. Each carries a column name, the
                // trimmed text and fFuzzyQuery set to false.
                MsSlqMultItems[] condition = new MsSlqMultItems[5];
                condition[0] = new MsSlqMultItems();
                condition[0].name = "bxrmjp";
                condition[0].val = textBox44.Text.Trim();
                condition[0].fFuzzyQuery = false;
                condition[1] = new MsSlqMultItems();
                condition[1].name = "bxrm";
                condition[1].val = textBox20.Text.Trim();
                condition[1].fFuzzyQuery = false;
                condition[2] = new MsSlqMultItems();
                condition[2].name = "bxrgh";
                condition[2].val = textBox24.Text.Trim();
                condition[1].fFuzzyQuery = false;
                condition[3] = new MsSlqMultItems();
                condition[3].name = "bxrzw";
                condition[3].val = textBox25.Text.Trim();
                condition[3].fFuzzyQuery = false;
                condition[4] = new MsSlqMultItems();
                condition[4].name = "bxrbm";
                condition[4].val = BxrGlBmSelCb.Text.Trim();
                condition[4].fFuzzyQuery = false;
                try
                {
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        tmpdt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.CfgDbFullName, "bxr_msg", condition);
                    }
                    else
                    {
                        tmpdt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", condition);
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show("查询异常！\r\n" + ee.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
            // A result is bound only if it has rows and at least four columns. The header renames
            // below look columns up by their database names.
            if (tmpdt.Rows != null && tmpdt.Rows.Count > 0 && tmpdt.Columns.Count >= 4)
            {
                #region 批量查询
                ExpPersonMgmtDgv.DataSource = tmpdt.DefaultView;
                ExpPersonMgmtDgv.Columns["bxrmjp"].HeaderText = "姓名简拼";
                ExpPersonMgmtDgv.Columns["bxrm"].HeaderText = "姓名";
                ExpPersonMgmtDgv.Columns["bxrgh"].HeaderText = "工号";
                ExpPersonMgmtDgv.Columns["bxrzw"].HeaderText = "职位";
                ExpPersonMgmtDgv.Columns["bxrbm"].HeaderText = "部门";
                // The employee number is the key used by the modify handler, so it cannot be
                // edited in the grid.
                ExpPersonMgmtDgv.Columns["bxrgh"].ReadOnly = true;
                ExpPersonMgmtDgv.RowHeadersWidth = 60;
                ExpPersonMgmtLab.Visible = false;
                tmpdt.Dispose();
                UtilityHeper.SetDgvDispNoFlash(ref ExpPersonMgmtDgv);
                #endregion
            }
            else
            {
                // The label is shown in place of the grid when nothing matched.
                ExpPersonMgmtLab.Visible = true;
                MessageBox.Show("未查询到匹配的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Modify handler. It updates the name initials, name, position and department of the
        /// bxr_msg row whose bxrgh equals the employee number typed in textBox24.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            if (!CheckDbConnState())
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！\r\n请检查服务器端软件是否已开启！", "修改提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("数据库连接失败！\r\n请尝试重启软件！\r\n若多次尝试无效，请联系软件服务人员！", "修改提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // A query must have filled the grid and exactly one row must be selected before any
            // field validation runs.
            if (ExpPersonMgmtDgv.RowCount == 0)
            {
                MessageBox.Show("请先查询后再修改！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ExpPersonMgmtDgv.SelectedRows.Count != 1)
            {
                MessageBox.Show("请从下表中选中一行进行修改！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Name, department, initials and employee number are required, checked in that order.
            // The first empty one gets focus and the handler stops.
            if (textBox20.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox20.Focus();
                return;
            }
            if (BxrGlBmSelCb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("部门不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BxrGlBmSelCb.Focus();
                return;
            }
            if (textBox44.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名简称不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox44.Focus();
                return;
            }
            if (textBox24.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox24.Focus();
                return;
            }
            //查询原信息中是否存在该工号
            try
            {
                // The typed employee number must already exist, because it is the key of the
                // update. A number with no match stops the handler with a message saying numbers
                // cannot be changed and must be changed by adding a new record.
                bool fTmp = false;
                if (DbType == dbTypeEnum.SQLITE)
                {
                    fTmp = SQLiteHelper.MatchItemValue(SQLiteHelper.CfgDbFullName, "bxr_msg", "bxrgh", textBox24.Text.Trim());
                }
                else
                {
                    fTmp = SqlServerHelp.MatchItemValue(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", "bxrgh", textBox24.Text.Trim());
                }
                if (!fTmp)
                {
                    MessageBox.Show("无法查询到当前工号所对应的员工信息！\r\n员工工号创建后无法修改，只能通过新增员工信息方式进行变更！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox24.Focus();
                    return;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("查询数据库出错！\r\n" + ee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            string oVal = ExpPersonMgmtDgv.SelectedRows[0].Cells[0].Value.ToString();
            
            // bxrgh is left out of the new values, so the employee number itself is never changed
            // by this update.
            MsSlqMultItems[] newVals = new MsSlqMultItems[4];
            for (int i = 0; i < 4; i++)
                newVals[i] = new MsSlqMultItems();

            newVals[0].name = "bxrmjp";
            newVals[0].val = textBox44.Text.Trim();
            newVals[1].name = "bxrm";
            newVals[1].val = textBox20.Text.Trim();
            newVals[2].name = "bxrzw";
            newVals[2].val = textBox25.Text.Trim();
            newVals[3].name = "bxrbm";
            newVals[3].val = BxrGlBmSelCb.Text.Trim();
            try
            {
                bool fTmp = false;
                if (DbType == dbTypeEnum.SQLITE)
                {
                    // UpdateValue is given the key column bxrgh and the typed number as the row
                    // selector, plus the four new column values.
                    fTmp = SQLiteHelper.UpdateValue(SQLiteHelper.CfgDbFullName, "bxr_msg", "bxrgh", textBox24.Text.Trim(), newVals);
                }
                else
                {
                    fTmp = SqlServerHelp.UpdateValue(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", "bxrgh", textBox24.Text.Trim(), newVals);
                }
                // Only on a true result are the inputs cleared and success reported; a false
                // result shows nothing.
                if (fTmp)
                {
                    InputBxrmTb.Refresh();
                    textBox20.Clear();
                    textBox24.Clear();
                    textBox25.Clear();
                    textBox44.Clear();
                    BxrGlBmSelCb.Text = string.Empty;
                    MessageBox.Show("更改成功！\r\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("查询异常！\r\n" + ee.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            newVals = null;
        }

        /// <summary>
        /// Add handler. It validates the inputs, rejects a duplicate employee number, and inserts a
        /// new bxr_msg row. It also registers a department that is not yet known, then refreshes
        /// the grid.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            if (!CheckDbConnState())
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！\r\n请检查服务器端软件是否已开启！", "增加提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("数据库连接失败！\r\n请尝试重启软件！\r\n若多次尝试无效，请联系软件服务人员！", "增加提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // Same required-field checks and order as the modify handler.
            if (textBox20.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox20.Focus();
                return;
            }
            if (BxrGlBmSelCb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("部门不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BxrGlBmSelCb.Focus();
                return;
            }
            if (textBox44.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("姓名简称不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox44.Focus();
                return;
            }
            if (textBox24.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox24.Focus();
                return;
            }
            try
            {
                bool fTmp = false;
                // Here the meaning of the match is reversed from the modify handler: an existing
                // employee number blocks the insert. For example, typing "A01" when bxr_msg
                // already holds bxrgh "A01" shows the "already exists" message and puts focus on
                // textBox24.
                if (DbType == dbTypeEnum.SQLITE)
                {
                    fTmp = SQLiteHelper.MatchItemValue(SQLiteHelper.CfgDbFullName, "bxr_msg", "bxrgh", textBox24.Text.Trim());
                }
                else
                {
                    fTmp = SqlServerHelp.MatchItemValue(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", "bxrgh", textBox24.Text.Trim());
                }
                if (fTmp)
                {
                    MessageBox.Show("工号：" + textBox24.Text.Trim() + "已存在，请确认！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox24.Focus();
                    return;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("查询数据库出错！\r\n" + ee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Values for all five columns, including bxrgh, in the same order as the grid columns.
            MsSlqMultItems[] newVals = new MsSlqMultItems[5];
            for (int i = 0; i < 5; i++)
                newVals[i] = new MsSlqMultItems();

            newVals[0].name = "bxrmjp";
            newVals[0].val = textBox44.Text.Trim();
            newVals[1].name = "bxrm";
            newVals[1].val = textBox20.Text.Trim();
            newVals[2].name = "bxrgh";
            newVals[2].val = textBox24.Text.Trim();
            newVals[3].name = "bxrzw";
            newVals[3].val = textBox25.Text.Trim();
            newVals[4].name = "bxrbm";
            newVals[4].val = BxrGlBmSelCb.Text.Trim();
            try
            {
                bool fTmp = false;
                if (DbType == dbTypeEnum.SQLITE)
                {
                    fTmp = SQLiteHelper.InsertNewVals(SQLiteHelper.CfgDbFullName, "bxr_msg", newVals);
                }
                else
                {
                    fTmp = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", newVals);
                }
                if (fTmp)
                {
                    // A department not yet in ExpMgmtList is added in three places: the list, the
                    // combo box items, and the bxbm column of bxbmMsg. This keeps later lookups
                    // and the import handler's department check consistent.
                    if (!ExpMgmtList.Contains(BxrGlBmSelCb.Text.Trim()))
                    {
                        //更新报销部门list和下拉选择框
                        ExpMgmtList.Add(BxrGlBmSelCb.Text.Trim());
                        BxrGlBmSelCb.Items.Add(BxrGlBmSelCb.Text.Trim());
                        MsSlqMultItems newVal = new MsSlqMultItems();
                        newVal.name = "bxbm";
                        newVal.val = BxrGlBmSelCb.Text.Trim();
                        if (DbType == dbTypeEnum.SQLITE)
                        {
                            fTmp = SQLiteHelper.InsertNewVals(SQLiteHelper.CfgDbFullName, "bxbmMsg", new MsSlqMultItems[] { newVal });
                        }
                        else
                        {
                            fTmp = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg", new MsSlqMultItems[] { newVal });
                        }
                    }
                    // The clear handler runs before the refresh, because QryExperInfoBtn_Click
                    // uses these same input boxes as its filters.
                    ClearExpPersonQryBtn_Click(null, null);
                    QryExperInfoBtn_Click(null, null);
                    MessageBox.Show("添加成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The inputs are cleared again after the refresh, so the next entry starts
                    // blank.
                    textBox20.Clear();
                    textBox24.Clear();
                    textBox25.Clear();
                    textBox44.Clear();
                    BxrGlBmSelCb.Text = string.Empty;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Export handler. It writes every bxr_msg record to 报销人员数据表.xls in a folder the user
        /// picks, with a header row followed by one sheet row per record.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            //选择导出的excel文件保存路径
            string savePath = SelectPath("选择导出文件保存路径");
            // An empty path from SelectPath is treated as a cancelled folder choice.
            if (savePath.Equals(string.Empty))
                return;
            DataTable tmpdt = new DataTable();
            #region 读取数据
            try
            {
                if (DbType == dbTypeEnum.SQLITE)
                {
                    tmpdt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "bxr_msg");
                }
                else
                {
                    tmpdt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "bxr_msg");
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("查询异常！\r\n" + ee.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
            // Nothing is written when the read failed or the table is empty, and no message is
            // shown in that case.
            if (tmpdt != null && tmpdt.Rows != null && tmpdt.Rows.Count > 0 && tmpdt.Columns.Count > 0)
            {
                #region 导出
                ExcelHelp tmpXlsHelp;
                NPOI.SS.UserModel.ICellStyle tmpCellStyle;
                try
                {
                    // The style comes from the static ExcelHelp.obook, so the helper is
                    // constructed first. Failure of either step ends the export.
                    tmpXlsHelp = new ExcelHelp();
                    tmpCellStyle = ExcelHelp.obook.CreateCellStyle();
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Header labels in row 0, matching the five grid headers.
                tmpXlsHelp.SetValue(0, 0, "姓名简拼", tmpCellStyle);
                tmpXlsHelp.SetCollumWdith(0, 10);
                tmpXlsHelp.SetValue(0, 1, "姓名", tmpCellStyle);
                tmpXlsHelp.SetCollumWdith(0, 10);
                tmpXlsHelp.SetValue(0, 2, "工号", tmpCellStyle);
                tmpXlsHelp.SetCollumWdith(1, 16);
                tmpXlsHelp.SetValue(0, 3, "职位", tmpCellStyle);
                tmpXlsHelp.SetCollumWdith(2, 12);
                tmpXlsHelp.SetValue(0, 4, "部门", tmpCellStyle);
                tmpXlsHelp.SetCollumWdith(3, 12);
                // Data goes in sheet row i + 1, below the header, and is read by column position 0
                // to 4. With three records, sheet rows 1 to 3 are filled. This relies on bxr_msg
                // returning its columns in the order initials, name, number, position, department.
                for (int i = 0; i < tmpdt.Rows.Count; i++)
                {
                    tmpXlsHelp.SetValue(i + 1, 0, tmpdt.Rows[i][0].ToString(), tmpCellStyle);
                    tmpXlsHelp.SetValue(i + 1, 1, tmpdt.Rows[i][1].ToString(), tmpCellStyle);
                    tmpXlsHelp.SetValue(i + 1, 2, tmpdt.Rows[i][2].ToString(), tmpCellStyle);
                    tmpXlsHelp.SetValue(i + 1, 3, tmpdt.Rows[i][3].ToString(), tmpCellStyle);
                    tmpXlsHelp.SetValue(i + 1, 4, tmpdt.Rows[i][4].ToString(), tmpCellStyle);
                }

                #region 保存到文件
                try
                {
                    string FileName = "报销人员数据表.xls";
                    // The file name is appended to the chosen folder with a backslash. Success is
                    // reported only when ExportToExcel returns true.
                    if (tmpXlsHelp.ExportToExcel(savePath + @"\" + FileName))
                        MessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ee)
                {
                    MessageBox.Show("导出失败\r\n" + ee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                tmpXlsHelp.Dispose();
                #endregion

                #endregion
                tmpdt.Dispose();
            }
        }

        /// <summary>
        /// Import handler. It loads an Excel sheet whose first five columns must be headed 姓名简拼,
        /// 姓名, 工号, 职位 and 部门. Rows whose employee number is new are bulk-inserted into bxr_msg, and
        /// departments not yet known are bulk-inserted into bxbmMsg.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            // The required layout is shown before anything else; Cancel stops the import.
            if (MessageBox.Show("所选导入的Excel文件需要满足以下格式\r\n第一行为表头\r\n第一列为“姓名简拼”\r\n第二列为“姓名”\r\n第三列为“工号”\r\n第四列为“职位”\r\n第五列为“部门”\r\n", "导入提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                return;
            if (!CheckDbConnState())
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！\r\n请检查服务器端软件是否已开启！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("数据库连接失败！\r\n请尝试重启软件！\r\n若多次尝试无效，请联系软件服务人员！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            string filePath = SelectFile("选择Excel格式的报销人员信息表", "Excel文件| *.xls; *xlsx");
            if (filePath.Equals(string.Empty))
                return;
            ExcelHelp excelHelper;
            try
            {
                excelHelper = new ExcelHelp();
            }
            catch (Exception ee)
            {
                MessageBox.Show("导入出错！\r\n" + ee.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable excelDt = excelHelper.ExcelToTable(filePath);

            // The header names of the first five columns must match exactly. A sheet with fewer
            // than five columns, or with any header out of place, is rejected before the database
            // is read.
            if (excelDt.Columns.Count < 5 || (!excelDt.Columns[0].ColumnName.Equals("姓名简拼") ||
                !excelDt.Columns[1].ColumnName.Equals("姓名") || !excelDt.Columns[2].ColumnName.Equals("工号") ||
                !excelDt.Columns[3].ColumnName.Equals("职位") || !excelDt.Columns[4].ColumnName.Equals("部门")))
            {
                MessageBox.Show("所选的Excel表格不符合导入要求！\r\n请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                excelDt.Dispose();
                excelHelper.Dispose();
                return;
            }

            #region 获取原表中的工号和已有的部门信息
            // bxrBmList holds departments first seen in this file, and insertDt collects them for
            // bxbmMsg, with j counting its rows. yGhList holds employee numbers already accepted
            // from this file.
            List<string> bxrBmList = new List<string>();
            DataTable bxrBmDt = new DataTable();
            DataTable insertDt = new DataTable();
            insertDt.TableName = "tmpExpDptmntDt";
            DataColumn dc = new DataColumn();
            dc.ColumnName = "bxbm";
            insertDt.Columns.Add(dc);
            int j = 0;
            List<string> yGhList = new List<string>();//原表已有工号
            DataTable ydt = new DataTable();
            #endregion
            try
            {
                if (DbType == dbTypeEnum.SQLITE)
                {
                    // The existing staff and department tables are loaded once, so each Excel row
                    // is checked against them in memory rather than with a query per row.
                    ydt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "bxr_msg");
                    bxrBmDt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "bxbmMsg");
                }
                else
                {
                    ydt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "bxr_msg");
                    bxrBmDt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg");
                }
            }
            catch (Exception ee)
            {
                excelDt.Dispose();
                excelHelper.Dispose();
                MessageBox.Show("导入出错！\r\n" + ee.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Staging table with the bxr_msg column names, filled row by row and bulk-inserted in
            // one call. z counts its rows.
            DataTable tmpdt = new DataTable();//用于保存允许导入的数据
            tmpdt.TableName = "tmpDt";
            dc = new DataColumn();
            dc.ColumnName = "bxrmjp";
            tmpdt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "bxrm";
            tmpdt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "bxrgh";
            tmpdt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "bxrzw";
            tmpdt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "bxrbm";
            tmpdt.Columns.Add(dc);
            int z = 0, notInOkCnt = 0;
            for (int ee = 0; ee < excelDt.Rows.Count; ee++)//遍历检查并保存允许导入的数据
            {
                // A row needs a name (column 1), an employee number (column 2) and a department
                // (column 4). Rows failing this are not counted as duplicates.
                if (!string.IsNullOrEmpty(excelDt.Rows[ee][1].ToString().Trim()) &&
                   !string.IsNullOrEmpty(excelDt.Rows[ee][2].ToString().Trim()) &&
                   !string.IsNullOrEmpty(excelDt.Rows[ee][4].ToString().Trim()))
                {
                    // yGhList catches a number repeated within the file, so only its first
                    // occurrence is imported.
                    if (yGhList.Contains(excelDt.Rows[ee][2].ToString()))//工号已存在则跳过
                    {
                        notInOkCnt++;
                        continue;
                    }
                    else
                    {
                        // Single quotes are doubled because the value is embedded in a
                        // DataTable.Select string literal. For example, O'1 becomes bxrgh='O''1'.
                        if (ydt.Select("bxrgh='" + excelDt.Rows[ee][2].ToString().Replace("'", "''") + "'").Length > 0)
                        {
                            notInOkCnt++;
                            continue;
                        }
                        yGhList.Add(excelDt.Rows[ee][2].ToString());
                        // Rows.Add() appends an empty row, and z equals the number of rows before
                        // it, so Rows[z] is the row just added.
                        tmpdt.Rows.Add();
                        // Blank initials are generated from the name with
                        // UtilityHeper.GetSpellCode; otherwise the trimmed initials from the sheet
                        // are kept.
                        tmpdt.Rows[z]["bxrmjp"] = excelDt.Rows[ee][0].ToString().Trim() == "" ? UtilityHeper.GetSpellCode(excelDt.Rows[ee][1].ToString().Trim()) : excelDt.Rows[ee][0].ToString().Trim();
                        tmpdt.Rows[z]["bxrm"] = excelDt.Rows[ee][1].ToString();
                        tmpdt.Rows[z]["bxrgh"] = excelDt.Rows[ee][2].ToString();
                        tmpdt.Rows[z]["bxrzw"] = excelDt.Rows[ee][3].ToString();
                        tmpdt.Rows[z]["bxrbm"] = excelDt.Rows[ee][4].ToString();
                        z++;

                        // A department is queued once, and only when it is neither already queued
                        // from this file nor present in bxbmMsg. Department values are trimmed
                        // here, unlike the staff values stored above.
                        if (!bxrBmList.Contains(excelDt.Rows[ee][4].ToString().Trim()) &&
                            bxrBmDt.Select("bxbm='" + excelDt.Rows[ee][4].ToString().Trim().Replace("'", "''") + "'").Length == 0)
                        {
                            bxrBmList.Add(excelDt.Rows[ee][4].ToString().Trim());
                            insertDt.Rows.Add();
                            insertDt.Rows[j]["bxbm"] = excelDt.Rows[ee][4].ToString().Trim();
                            j++;
                        }
                    }
                }
            }
            if (z > 0)
            {
                try
                {
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        SQLiteHelper.InsertDataBulkWay(SQLiteHelper.CfgDbFullName, "bxr_msg", tmpdt);
                        // The department insert runs only if at least one new department was
                        // found, and only after the staff insert succeeded.
                        if (j > 0)
                            SQLiteHelper.InsertDataBulkWay(SQLiteHelper.CfgDbFullName, "bxbmMsg", insertDt);
                    }
                    else
                    {
                        SqlServerHelp.InsertDataBulkWay(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", tmpdt);
                        if (j > 0)
                            SqlServerHelp.InsertDataBulkWay(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg", insertDt);
                    }
                    // The combo box and ExpMgmtList are updated only after both inserts return
                    // without an exception, then the grid is refreshed.
                    foreach (string iitem in bxrBmList)
                    {
                        BxrGlBmSelCb.Items.Add(iitem);
                        Form1.ExpMgmtList.Add(iitem);
                    }
                    QryExperInfoBtn_Click(null, null);
                }
                catch (Exception ee)
                {
                    excelDt.Dispose();
                    excelHelper.Dispose();
                    MessageBox.Show("导入出错！\r\n" + ee.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Worked example: 10 sheet rows, 2 missing a required field, 1 number already in
            // bxr_msg and 7 imported. This gives z=7, notInOkCnt=1, and a third figure of 10-7=3,
            // which counts the duplicate as well as the 2 incomplete rows.
            MessageBox.Show("成功导入" + z + "条数据！\r\n已跳过" + notInOkCnt + "条重复数据！\r\n表格中有条" + (excelDt.Rows.Count - z) + "数据不符合要求！", "导入提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Scanning itself is done by StartScanQrCodeHandler.
        /// </summary>
        private void StartScanQrCode_Click(object sender, EventArgs e)
        {
            StartScanQrCodeHandler();
        }

        /// <summary>
        /// Runs when the date picker's calendar closes. It copies the chosen date into the text
        /// box, then swaps the picker back out for the text box.
        /// </summary>
        private void dateTimePicker2_CloseUp(object sender, EventArgs e)
        {
            // InvoDate holds the picker value saved when the picker was opened. The text box is
            // rewritten only when the user picked a different date, so reopening and closing
            // without a change leaves it untouched.
            if (InvoDate != InvoDatInputDtp.Value)//为避免过量更新控件，只有两次选择不一致时才更新开票日期
                InputInvoDateTb.Text = InvoDatInputDtp.Text;
            InvoDatInputDtp.Visible = false;
            InputInvoDateTb.Visible = true;
        }

        /// <summary>
        /// Clicking the invoice-date text box swaps in the date picker and opens its calendar,
        /// provided the box is editable and the user may enter data by hand.
        /// </summary>
        private void InputInvoDate_tb_Click(object sender, EventArgs e)
        {
            if (InputInvoDateTb.ReadOnly)
                return;

            // Users lacking manual-input permission are refused, except the one whose id is "001".
            if (!opUserMsg.fManInputPerm && opUserMsg.id != "001")
            {
                MessageBox.Show(opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The current value is saved before the picker is shown, so the CloseUp handler can
            // tell whether the date changed.
            InvoDate = InvoDatInputDtp.Value;
            InputInvoDateTb.Visible = false;
            InvoDatInputDtp.Visible = true;
            InvoDatInputDtp.Focus();
            // F4 opens a DateTimePicker's drop-down calendar. The picker must have focus first,
            // which is why Focus() is called just before.
            SendKeys.Send("{F4}");
        }
    }
}
