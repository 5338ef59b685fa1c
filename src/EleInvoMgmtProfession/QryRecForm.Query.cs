using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Vars;
using ElneTo.DatabaseHelp;
using MessageBoxExHelper;
using SQLiteUtil;
using Utility;

namespace EleInvoMgmtProfession
{
    public partial class QryRecForm : FormExHelper.FormEx
    {
        #region 控件声明

        private System.ComponentModel.IContainer components = null;
        private Panel panel9;
        private Panel panelMain;
        private Label MoreOpTipLab;
        private Panel HeaderPanel;
        private LinkLabel DownloadImpModelLb;
        private LinkLabel MoreQryCondLinklab;
        private Label label19;
        private Label label21;
        private Label label4;
        private TextBox QryCondInvoCodeTb;
        private Label label20;
        private Label label75;
        private Label label164;
        private Label label57;
        private Label label22;
        private Label label167;
        private Label label51;
        private Label label58;
        private MyCtrls.ButtonAdvEx Del_btn;
        private MyCtrls.ButtonAdvEx SelAllRecBtn;
        private MyCtrls.ButtonAdvEx QryRecBtn;
        private MyCtrls.ButtonAdvEx QryRstExportBtn;
        private MyCtrls.ButtonAdvEx ClearInvoQryBtn;
        private Panel panel2;
        private Label label70;
        private Label label87;
        private ComboBox CurPageIndexCb;
        private Label TotalInvoRecPagesLab;
        private Label NullLab1;
        private Label TotalInvoRecCntLab;
        private Label NullLab2;
        private LinkLabel HomePageLk;
        private LinkLabel PrevPageLk;
        private LinkLabel NextPageLk;
        private Label label1;
        private Label labelTotalAmnt;
        private ToolStripMenuItem InvoDatQryResOpTsmiModify;
        private ToolStripMenuItem InvoDatQryResOpTsmiCheck;
        private ToolStripMenuItem InvoDatQryResOpTsmiDel;
        private ToolStripMenuItem InvoDatQryResOpTsmiViewDetal;

        #endregion

        /// <summary>
        /// 分页查询参数
        /// </summary>
        public class RecQryParaClass
        {
            public int DispRecCntPerPage = 50;      //每页显示条数
            public int TotalRecCnt = 0;             //符合条件的记录总数
            public int TotalRecPages = 0;           //总页数
            public int CurDispPage = 0;             //当前页(从0开始)
        }

        static RecQryParaClass RecQryPara = new RecQryParaClass();
        /// <summary>
        /// 开始编辑前单元格的备份，结束编辑时比较是否有更改
        /// </summary>
        DataGridViewCell DgvrCellBak;
        /// <summary>
        /// 删除、导入等批量操作的进度显示
        /// </summary>
        private ProcTipsFrm ProcTipsDisp;

        public QryRecForm()
        {
            InitializeComponent();
            UtilityHeper.RaiseEventsMonoOmits(this);
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            ChangedRowIndexList = new List<int>();
            ProcTipsDisp = new ProcTipsFrm(this);
            components.Add(ProcTipsDisp);
        }

        /// <summary>
        /// 根据页面上的查询条件生成查询项
        /// </summary>
        private MsSlqMultItems[] GetQryConds()
        {
            List<MsSlqMultItems> conds = new List<MsSlqMultItems>();
            conds.Add(new MsSlqMultItems() { name = "fplx", val = qryRecInvoTypeCb.Text.Trim(), fFuzzyQuery = false });
            conds.Add(new MsSlqMultItems() { name = "fpdm", val = QryCondInvoCodeTb.Text.Trim(), fFuzzyQuery = true });
            conds.Add(new MsSlqMultItems() { name = "fphm", val = QryCondInvoNoTb.Text.Trim(), fFuzzyQuery = true });
            conds.Add(new MsSlqMultItems() { name = "pzh", val = QryExpNoTb.Text.Trim(), fFuzzyQuery = true });
            conds.Add(new MsSlqMultItems() { name = "bxrm", val = QryCondExpPersonTb.Text.Trim(), fFuzzyQuery = true });
            conds.Add(new MsSlqMultItems() { name = "bxrgh", val = QryCondExpPersonNoTb.Text.Trim(), fFuzzyQuery = false });
            conds.Add(new MsSlqMultItems() { name = "bxbm", val = QryCondExpMgmtCb.Text.Trim(), fFuzzyQuery = false });
            conds.Add(new MsSlqMultItems() { name = "lrrm", val = QryRecUserNameTb.Text.Trim(), fFuzzyQuery = false });
            conds.Add(new MsSlqMultItems() { name = GlobalVars.fOldBillExpRecDb ? "resv2" : "lrrgh", val = QryRecUserNoTb.Text.Trim(), fFuzzyQuery = false });
            //更多查询条件
            if (GlobalVars.ExtQryCondDic != null)
            {
                foreach (KeyValuePair<string, string> item in GlobalVars.ExtQryCondDic)
                {
                    conds.Add(new MsSlqMultItems() { name = item.Key, val = item.Value ?? string.Empty, fFuzzyQuery = false });
                }
            }
            return conds.ToArray();
        }

        /// <summary>
        /// 按页面上的条件查询记录，并显示指定的一页
        /// </summary>
        /// <param name="fNewQry">新的查询：重新统计记录总数和页数，显示第一页</param>
        /// <param name="StartIndex">本页第一条记录的序号</param>
        /// <param name="RecCnt">每页记录数</param>
        private void QryRecProc(bool fNewQry, int StartIndex, int RecCnt)
        {
            string dbTime = QryRecByInvoDateCb.Checked ? "kprq" : "lrrq";
            string startDate = string.Empty;
            string endDate = string.Empty;
            if (QryRecByInputDateCb.Checked || QryRecByInvoDateCb.Checked)
            {
                startDate = qryStartDate_tb.Text.Trim();
                endDate = qryEndDate_tb.Text.Trim();
            }
            MsSlqMultItems[] conds = GetQryConds();

            DataTable dt;
            int totalCnt;
            if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
            {
                totalCnt = fNewQry ? SQLiteHelper.MultCondGetRecCntBetweentnTime(SQLiteHelper.RecDbFullName, "record", dbTime, startDate, endDate, conds) : RecQryPara.TotalRecCnt;
                dt = SQLiteHelper.MultCondGetRecBtnTimeByPage(SQLiteHelper.RecDbFullName, "record", dbTime, startDate, endDate, StartIndex, RecCnt, conds);
            }
            else
            {
                dt = GetSqlServRecPage(dbTime, startDate, endDate, StartIndex, RecCnt, conds, out totalCnt);
            }

            if (fNewQry)
            {
                RecQryPara.TotalRecCnt = totalCnt;
                RecQryPara.TotalRecPages = totalCnt / RecQryPara.DispRecCntPerPage + ((totalCnt % RecQryPara.DispRecCntPerPage == 0) ? 0 : 1);
                RecQryPara.CurDispPage = 0;

                CurPageIndexCb.Items.Clear();
                for (int index = 0; index < RecQryPara.TotalRecPages; index++)     // 共n页
                {
                    CurPageIndexCb.Items.Add(index + 1);
                }
                if (CurPageIndexCb.Items.Count > 0)
                {
                    CurPageIndexCb.SelectedIndex = 0;
                }
                HomePageLk.Enabled = PrevPageLk.Enabled = false;
                NextPageLk.Enabled = RecQryPara.TotalRecPages > 1;
                TotalInvoRecPagesLab.Text = "页，共" + RecQryPara.TotalRecPages.ToString() + "页";
                TotalInvoRecCntLab.Text = "共计" + totalCnt.ToString() + "条记录";
            }

            ChangedRowIndexList.Clear();
            QryInvoResDispDgv.DataSource = dt;
            if (dt != null && dt.Columns.Count > 0)
            {
                for (int i = 0; i < QryInvoResDispDgv.Columns.Count; i++)
                {
                    DataGridViewColumn col = QryInvoResDispDgv.Columns[i];
                    if (GlobalVars.ExcelImportHeaderName != null && i < GlobalVars.ExcelImportHeaderName.Length)
                    {
                        col.HeaderText = GlobalVars.ExcelImportHeaderName[i];
                    }
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    //主键、录入信息、查验结果及更改记录不允许在表格中修改
                    switch (col.Name)
                    {
                        case "lrrq":
                        case "fpdm":
                        case "fphm":
                        case "lrrgh":
                        case "gfpp":
                        case "sfcy":
                        case "ggjl":
                        case "fpbclj":
                        case "resv1":
                        case "resv2":
                        case "id":
                            col.ReadOnly = true;
                            break;
                    }
                }
                if (QryInvoResDispDgv.Columns.Contains("fpbclj"))
                {
                    QryInvoResDispDgv.Columns["fpbclj"].HeaderText = "发票文件";
                }
            }
            QryInvoResDispDgvOpPanel.Visible = RecQryPara.TotalRecCnt > 0;
            CaculTotalAmnt();
        }

        /// <summary>
        /// SQL Server数据库：取出符合条件的记录后按日期筛选、倒序排列并分页
        /// </summary>
        private DataTable GetSqlServRecPage(string dbTime, string startDate, string endDate, int StartIndex, int RecCnt, MsSlqMultItems[] conds, out int totalCnt)
        {
            DataTable allDt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.RecDatSqlConnStr, "record", conds);
            DateTime tmpStart, tmpEnd;
            bool fByDate = DateTime.TryParse(startDate, out tmpStart) & DateTime.TryParse(endDate, out tmpEnd);
            Func<DataRow, DateTime> rowTime = (dr) => { DateTime t; DateTime.TryParse(dr[dbTime].ToString(), out t); return t; };
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow dr in allDt.Rows)
            {
                if (!fByDate || (rowTime(dr) >= tmpStart.Date && rowTime(dr) < tmpEnd.Date.AddDays(1)))
                {
                    rows.Add(dr);
                }
            }
            rows.Sort((a, b) => rowTime(b).CompareTo(rowTime(a)));
            totalCnt = rows.Count;
            DataTable pageDt = allDt.Clone();
            for (int i = StartIndex; i < rows.Count && i < StartIndex + RecCnt; i++)
            {
                pageDt.ImportRow(rows[i]);
            }
            allDt.Dispose();
            return pageDt;
        }

        // 查询按钮的单击事件处理函数
        private void QryRecBtn_Click(object sender, EventArgs e)
        {
            if (ChangedRowIndexList.Count > 0)
            {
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

            if (QryRecByInputDateCb.Checked || QryRecByInvoDateCb.Checked)
            {
                DateTime startDt, endDt;
                if (!DateTime.TryParse(qryStartDate_tb.Text.Trim(), out startDt) || !DateTime.TryParse(qryEndDate_tb.Text.Trim(), out endDt))
                {
                    MessageBoxEx.Show(this, "请选择查询的起始日期和结束日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (startDt > endDt)
                {
                    MessageBoxEx.Show(this, "查询的起始日期不能晚于结束日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (!Int32.TryParse(DispRecCntPerPageCb.Text, out RecQryPara.DispRecCntPerPage))
            {
                RecQryPara.DispRecCntPerPage = 50;
            }

            try
            {
                QryRecProc(true, 0, RecQryPara.DispRecCntPerPage);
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

            if (RecQryPara.TotalRecCnt == 0)
            {
                MessageBoxEx.Show(this, "未查询到符合条件的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 开始编辑单元格：备份原值；发票类型、报销部门、票据分类用下拉框选择
        /// </summary>
        private void QryInvoResDispDgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewCell curCell = QryInvoResDispDgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            DgvrCellBak = (DataGridViewCell)curCell.Clone();
            DgvrCellBak.Value = curCell.Value;

            object[] selItems = null;
            switch (QryInvoResDispDgv.Columns[e.ColumnIndex].Name)
            {
                case "fplx":
                    if (curCell.Value.ToString() != "财政电子票据")
                    {
                        selItems = GlobalVars.InvoTypeArr;
                    }
                    break;
                case "bxbm":
                    selItems = GlobalVars.ExpMgmtList.ToArray();
                    break;
                case "pjfl":
                    selItems = GlobalVars.ExpInvoTypeList.ToArray();
                    break;
            }
            if (selItems == null)
            {
                return;
            }

            e.Cancel = true;    //不进入文本编辑，离开单元格时再记录更改
            QryInvoResDispDgvCb.Items.Clear();
            QryInvoResDispDgvCb.Items.AddRange(selItems);
            Rectangle rect = QryInvoResDispDgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            QryInvoResDispDgvCb.Location = rect.Location;
            QryInvoResDispDgvCb.Width = rect.Width;
            QryInvoResDispDgvCb.SelectedIndex = QryInvoResDispDgvCb.Items.IndexOf(curCell.Value.ToString());
            QryInvoResDispDgvCb.Visible = true;
            QryInvoResDispDgvCb.Focus();
        }

        /// <summary>
        /// 离开单元格：下拉框选择的单元格未进入编辑状态，此时按结束编辑处理(校验权限并记录更改的行)
        /// </summary>
        private void QryInvoResDispDgv_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            QryInvoResDispDgvCb.Visible = false;
            if (DgvrCellBak != null && !QryInvoResDispDgv.IsCurrentCellInEditMode)
            {
                QryInvoResDispDgv_CellEndEdit(sender, e);
            }
        }

        /// <summary>
        /// 表格中右击弹出更多操作菜单，右击的行未选中时只选中该行
        /// </summary>
        private void QryInvoResDispDgv_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (!QryInvoResDispDgv.Rows[e.RowIndex].Selected)
            {
                QryInvoResDispDgv.ClearSelection();
                QryInvoResDispDgv.Rows[e.RowIndex].Selected = true;
            }
            e.ContextMenuStrip = InvoDatQryResOpCms;
        }

        private void InvoDatQryResOpTsmiModify_Click(object sender, EventArgs e)
        {
            SelAllRecBtn_Click(sender, e);
        }

        /// <summary>
        /// 查验选中的发票，查验结果保存后由InvoVeriSaveAndRetEventHandler写回记录
        /// </summary>
        private void InvoDatQryResOpTsmiCheck_Click(object sender, EventArgs e)
        {
            if (QryInvoResDispDgv.SelectedRows.Count != 1)
            {
                MessageBoxEx.Show(this, "请选择需要查验的一行记录！\r\n鼠标单击左侧的序号即可选中数据行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataGridViewRow selRow = QryInvoResDispDgv.SelectedRows[0];
            string typeStr = selRow.Cells["fplx"].Value.ToString().Trim();
            if (typeStr == "区块链电子发票" || typeStr == "通用电子发票" || Array.IndexOf(GlobalVars.InvoTypeArr, typeStr) < 0)
            {
                MessageBoxEx.Show(this, "当前软件版本暂不支持查验“" + typeStr + "”类型的发票", "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            VeriInvoSelRowIndex = selRow.Index;
            GlobalVars.InvoVeriRes.VeriBuyerName = string.Empty;
            GlobalVars.InvoVeriRes.VeriBuyerTaxNum = string.Empty;
            GlobalVars.InvoVeriRes.VeriSellerName = string.Empty;
            GlobalVars.InvoVeriRes.VeriNoTaxAmnt = string.Empty;
            GlobalVars.InvoVeriRes.VeriTaxAmnt = string.Empty;
            GlobalVars.InvoVeriRes.VeriIncTaxAmnt = string.Empty;
            GlobalVars.InvoVeriRes.VeriTaxRate = string.Empty;
            GlobalVars.InvoVeriRes.VerifyOk = false;
            GlobalVars.InvoVeriRes.VeriResDisp = string.Empty;

            GlobalVars.QueryParas.fpdm = selRow.Cells["fpdm"].Value.ToString().Trim();
            GlobalVars.QueryParas.fphm = selRow.Cells["fphm"].Value.ToString().Trim();
            GlobalVars.QueryParas.kprq = selRow.Cells["kprq"].Value.ToString().Trim();
            GlobalVars.QueryParas.ExcelExportDefPath = GlobalVars.MfrmOpPara.InvoChkResSaveXlsPath;
            GlobalVars.QueryParas.fAutoExportExcel = GlobalVars.MfrmOpPara.fCheckInvoAutoExportXls;
            if (typeStr == "增值税专用发票" || typeStr == "增值税电子专用发票" || typeStr == "机动车销售统一发票")
            {
                GlobalVars.QueryParas.jym = selRow.Cells["fpje"].Value.ToString().Trim();     //专票查验用不含税金额
            }
            else if (typeStr == "二手车销售统一发票")
            {
                GlobalVars.QueryParas.jym = selRow.Cells["jshj"].Value.ToString().Trim();
            }
            else
            {
                string jym = selRow.Cells["jym"].Value.ToString().Trim();
                GlobalVars.QueryParas.jym = jym.Length > 6 ? jym.Substring(jym.Length - 6, 6) : jym;    //校验码后6位
            }
            GlobalVars.QueryParas.OrgFrmName = GlobalVars.OrgFrmEnum.QRY_FRM;

            if (GlobalVars.WbCheckInvoForm == null || GlobalVars.WbCheckInvoForm.IsDisposed)
            {
                GlobalVars.WbCheckInvoForm = new InvoVeriForm();
            }
            InvoVeriForm.QryFrmInvoVeriSaveRetEvent += InvoVeriSaveAndRetEventHandler;
            InvoVeriForm.fNeedUpdInvoVeriDat = true;
            GlobalVars.WbCheckInvoForm.Show();
        }
    }
}
