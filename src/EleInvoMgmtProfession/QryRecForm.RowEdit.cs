/*
 * Edits, saves and totals rows of the query result grid on QryRecForm. The end-edit handler
 * compares each edited cell with the value kept in DgvrCellBak before the edit, checks who may
 * change the row and the date format, and adds the row index to ChangedRowIndexList.
 * UpdAllRowsRecChanges then calls UpdSingleRowRecChanges for each listed row. That method reloads
 * the stored record by its fpdm and fphm values, compares the editable columns and writes only the
 * ones that differ, using SQLite or SQL Server according to GlobalVars.DbType. A checkbox controls
 * a label that sums the fpje, se and jshj columns, and the remaining handlers switch hints and
 * tooltips, close the progress displays and release components.
 */
using System;
using System.Web;
using System.Data;
using System.Windows.Forms;
using ControlExs.ControlExs.DataGridView;
using System.Drawing.Imaging;
using FormExHelper;
using MessageBoxExHelper;
using System.Data.Odbc;
using Com.Vars;
using PrivonorUtility;
using ElneTo.DatabaseHelp;
using System.Threading;

namespace EleInvoMgmtProfession
{
    public partial class QryRecForm : FormEx
    {
        /// <summary>
        /// 点击页面空白处隐藏列表框动作
        /// </summary>
        private void QryInvoResDispDgvCb_DropDownClosed(object sender, EventArgs e)
        {
            // Hides the combo box as soon as its drop-down list closes, so it does not stay drawn
            // over the grid after a choice is made or dismissed.
            QryInvoResDispDgvCb.Visible = false;
        }

        /// <summary>
        /// "合计当前页共选中xx张发票"(原"统计当前页表格可见金额")喜选处理函数
        /// </summary>
        private void ViewTotalAmntCb_Click(object sender, EventArgs e)
        {
            // Recomputes the totals and shows or hides them to match the checkbox state the click
            // has just set.
            CaculTotalAmnt();
        }

        /// <summary>
        /// "合计当前页共选中xx张发票"统计计算函数(原Caculate Total Amount Of Current Displaydatagridview)
        /// </summary>
        private void CaculTotalAmnt()
        {
            // An empty grid forces the checkbox off, so the last line of this method hides the
            // label even if the user has just ticked the box.
            if (QryInvoResDispDgv.RowCount == 0)
            {
                ViewTotalAmntCb.Checked = false;
            }
            else
            {                
                if (ViewTotalAmntCb.Checked)
                {
                    decimal weishuijia, shuie, hanshuijia;
                    // The three running sums start at zero, so a grid whose cells all fail to
                    // parse shows 0.00 for each sum.
                    weishuijia = shuie = hanshuijia = 0.0M;
                    decimal temp1, temp2, temp3;
                    // Iterates every row in Rows, not only the selected ones. A cell that is null,
                    // empty or not parseable as decimal is skipped instead of failing: fpje cells
                    // "10.5", "" and "abc" add up to 10.5.
                    foreach (DataGridViewRow dgvr in QryInvoResDispDgv.Rows)
                    {
                        var val1 = dgvr.Cells["fpje"].Value;
                        if (val1 != null && !string.IsNullOrEmpty(val1.ToString()) && decimal.TryParse(val1.ToString(), out temp1))
                        { weishuijia += temp1; }

                        var val2 = dgvr.Cells["se"].Value;
                        if (val2 != null && !string.IsNullOrEmpty(val2.ToString()) && decimal.TryParse(val2.ToString(), out temp2))
                        { shuie += temp2; }

                        var val3 = dgvr.Cells["jshj"].Value;
                        if (val3 != null && !string.IsNullOrEmpty(val3.ToString()) && decimal.TryParse(val3.ToString(), out temp3))
                        { hanshuijia += temp3; }
                    }

                    // Format "f2" gives two decimals, so 10.5 shows as 10.50. The label lists the
                    // jshj sum first, then the fpje sum, then the se sum.
                    labelTotalAmnt.Text = string.Format("含税:{0}  未税:{1}  税额:{2}", hanshuijia.ToString("f2"), weishuijia.ToString("f2"), shuie.ToString("f2"));
                }
            }
            // Visibility follows the checkbox on both paths, including the empty-grid path that
            // cleared it above.
            labelTotalAmnt.Visible = ViewTotalAmntCb.Checked;
        }        

        /// <summary>
        /// 表格数据源更改时切换“更多操作”提示的显示
        /// </summary>
        private void QryInvoResDispDgv_DataSourceChanged(object sender,EventArgs e)
        {
            // A null data source shows the "more operations" hint, and any bound source hides it.
            if (QryInvoResDispDgv.DataSource == null)
            {
                MoreOpTipLab.Visible = true;
                return;
            }
            else
            {
                MoreOpTipLab.Visible = false;
            }
        }

        /// <summary>
        /// 更新单行记录
        /// </summary>        
        /// <exception cref="SystemException">可处理的异常：在执行前出错，如字段填写不符合要求等。</exception>
        /// <exception cref="ApplicationException">不可处理的异常：可能的原因是与数据源连接出错、异常指令等。</exception>
        /// <returns>是否保存成功（无更改时视为成功）</returns>
        private bool UpdSingleRowRecChanges(int RowIndex)
        {
            // ComName and ComSh hold column names chosen by GlobalVars.fOldBillExpRecDb.
            // ComNameVal and ComShVal hold the trimmed grid text of those columns.
            string ComName, ComSh;
            string ComNameVal, ComShVal;
            //在哪行更改    
            string fpdm = QryInvoResDispDgv.Rows[RowIndex].Cells["fpdm"].Value.ToString().Trim();
            string fphm = QryInvoResDispDgv.Rows[RowIndex].Cells["fphm"].Value.ToString().Trim();   
 
            //判断是否最终更改了的标记
            bool fIsUpd = false;//记录是否被更改
            // Stays false when no stored record matches the key pair, so a missing record is
            // reported as a failed save.
            bool fSucc = false;//是否保存成功
            bool fNeedAddCopList = false;//需要保存到企业名片
            DataTable dt = new DataTable();
            //找出原始记录
            MsSlqMultItems[] MsSlqTjCondArr = new MsSlqMultItems[2];
            for (int i = 0; i < MsSlqTjCondArr.Length; i++)
            {
                MsSlqTjCondArr[i] = new MsSlqMultItems();
                MsSlqTjCondArr[i].fFuzzyQuery = false;
            }
            MsSlqTjCondArr[0].name = "fpdm";
            MsSlqTjCondArr[0].val = fpdm;
            MsSlqTjCondArr[1].name = "fphm";
            MsSlqTjCondArr[1].val = fphm;
            // The same lookup goes to the SQLite file or to the SQL Server connection string,
            // depending on the configured database type.
            if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
            {
                dt = SQLiteUtil.SQLiteHelper.MultCondGetTabRecord(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", MsSlqTjCondArr);
            }
            else
            {
                dt = ElneTo.DatabaseHelp.SqlServerHelp.MultCondGetTabRecord(ElneTo.DatabaseHelp.SqlServerHelp.RecDatSqlConnStr, "record", MsSlqTjCondArr);
            }            
         
            //存在该记录才处理
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                // Once a record is found, success is the default. A row with no differing column
                // therefore counts as saved without any write.
                fSucc = true;//记录存在，无更改时视为成功
                //如果有更改
                //发票类别
                MsSlqMultItems[] MsSlqTjValArr = new MsSlqMultItems[26];
                for (int i = 0; i < MsSlqTjValArr.Length; i++)
                {
                    MsSlqTjValArr[i] = new MsSlqMultItems();
                    MsSlqTjValArr[i].name = string.Empty;
                }
                Console.WriteLine(dt.Rows[0]["fplx"].ToString());
                // The comparison is an ordinal string match between the stored value's ToString,
                // which is not trimmed, and the trimmed grid text. A format difference also counts
                // as a change: stored "100.00" against edited "100" is treated as an edit.
                if (!dt.Rows[0]["fplx"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["fplx"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[1].name = "fplx";
                    MsSlqTjValArr[1].val = QryInvoResDispDgv.Rows[RowIndex].Cells["fplx"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //发票金额
                if (!dt.Rows[0]["fpje"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["fpje"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[4].name = "fpje";
                    MsSlqTjValArr[4].val = QryInvoResDispDgv.Rows[RowIndex].Cells["fpje"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //开票日期
                if (!dt.Rows[0]["kprq"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["kprq"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[5].name = "kprq";
                    MsSlqTjValArr[5].val = QryInvoResDispDgv.Rows[RowIndex].Cells["kprq"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //校验码
                if (!dt.Rows[0]["jym"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["jym"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[6].name = "jym";
                    MsSlqTjValArr[6].val = QryInvoResDispDgv.Rows[RowIndex].Cells["jym"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //税率
                if (!dt.Rows[0]["sl"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["sl"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[7].name = "sl";
                    MsSlqTjValArr[7].val = QryInvoResDispDgv.Rows[RowIndex].Cells["sl"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //税额
                if (!dt.Rows[0]["se"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["se"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[8].name = "se";
                    MsSlqTjValArr[8].val = QryInvoResDispDgv.Rows[RowIndex].Cells["se"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //价税合计
                if (!dt.Rows[0]["jshj"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["jshj"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[9].name = "jshj";
                    MsSlqTjValArr[9].val = QryInvoResDispDgv.Rows[RowIndex].Cells["jshj"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //销方名称
                if (!dt.Rows[0]["xfmc"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["xfmc"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[10].name = "xfmc";
                    MsSlqTjValArr[10].val = QryInvoResDispDgv.Rows[RowIndex].Cells["xfmc"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //凭证号
                if (!dt.Rows[0]["pzh"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["pzh"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[11].name = "pzh";
                    MsSlqTjValArr[11].val = QryInvoResDispDgv.Rows[RowIndex].Cells["pzh"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //报销人名
                if (!dt.Rows[0]["bxrm"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["bxrm"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[12].name = "bxrm";
                    MsSlqTjValArr[12].val = QryInvoResDispDgv.Rows[RowIndex].Cells["bxrm"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //报销人工号
                if (!dt.Rows[0]["bxrgh"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["bxrgh"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[13].name = "bxrgh";
                    MsSlqTjValArr[13].val = QryInvoResDispDgv.Rows[RowIndex].Cells["bxrgh"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //报销部门
                if (!dt.Rows[0]["bxbm"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["bxbm"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[14].name = "bxbm";
                    MsSlqTjValArr[14].val = QryInvoResDispDgv.Rows[RowIndex].Cells["bxbm"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //票据分类
                if (!dt.Rows[0]["pjfl"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["pjfl"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[15].name = "pjfl";
                    MsSlqTjValArr[15].val = QryInvoResDispDgv.Rows[RowIndex].Cells["pjfl"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //备注
                if (!dt.Rows[0]["bz"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["bz"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[16].name = "bz";
                    MsSlqTjValArr[16].val = QryInvoResDispDgv.Rows[RowIndex].Cells["bz"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //录入人名
                if (!dt.Rows[0]["lrrm"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["lrrm"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[18].name = "lrrm";
                    MsSlqTjValArr[18].val = QryInvoResDispDgv.Rows[RowIndex].Cells["lrrm"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //录入方式
                if (!dt.Rows[0]["lrfs"].ToString().Equals(QryInvoResDispDgv.Rows[RowIndex].Cells["lrfs"].Value.ToString().Trim()))
                {
                    MsSlqTjValArr[19].name = "lrfs";
                    MsSlqTjValArr[19].val = QryInvoResDispDgv.Rows[RowIndex].Cells["lrfs"].Value.ToString().Trim();
                    fIsUpd = true;
                }
                //购方名称
                ComName = string.Format(GlobalVars.fOldBillExpRecDb ? "resv3" : "gfmc");
                ComNameVal = QryInvoResDispDgv.Rows[RowIndex].Cells[ComName].Value.ToString().Trim();
                if (!dt.Rows[0][ComName].ToString().Equals(ComNameVal))
                {
                    MsSlqTjValArr[24].name = ComName;
                    MsSlqTjValArr[24].val = ComNameVal;
                    fIsUpd = true;
                    // A change to the company name or to the tax number sets fNeedAddCopList,
                    // which decides below whether slot 17 is filled.
                    fNeedAddCopList = true;
                }
                //购方税号
                ComSh = string.Format(GlobalVars.fOldBillExpRecDb ? "resv4" : "gfsh");
                ComShVal = QryInvoResDispDgv.Rows[RowIndex].Cells[ComSh].Value.ToString().Trim();
                if (!dt.Rows[0][ComSh].ToString().Equals(ComShVal))
                {
                    MsSlqTjValArr[25].name = ComSh;
                    MsSlqTjValArr[25].val = ComShVal;
                    fIsUpd = true;
                    fNeedAddCopList = true;
                }

                // Slot 17 ("gfpp") is written only when a company field changed and
                // GlobalVars.MfrmOpPara.fChkBuyerMsgEn is on. Its value is "是" when
                // GlobalVars.CopInfoDt has no matching entry and "否" when it has one.
                if (fNeedAddCopList && GlobalVars.MfrmOpPara.fChkBuyerMsgEn)
                {
                    MsSlqTjValArr[17].name = "gfpp";
                    //判断是否存在于企业名片中
                    if (QryInvoResDispDgv.Rows[RowIndex].Cells["fplx"].Value.ToString() == "区块链电子发票")
                    {
                        DataRow[] drs = GlobalVars.CopInfoDt.Select("gsmc='" + Utility.UtilityHeper.ReplaceQuotChars(ComNameVal) + "'");
                        if (drs == null || drs.Length == 0)
                        {
                            //不存在时视为新企业
                            MsSlqTjValArr[17].val = "是";

                        }
                        else
                        {
                            //存在时视为旧企业
                            MsSlqTjValArr[17].val = "否";
                        }                        
                    }
                    else
                    {
                        DataRow[] drs = GlobalVars.CopInfoDt.Select("gsmc='" + Utility.UtilityHeper.ReplaceQuotChars(ComNameVal) + "' and gssh='" + Utility.UtilityHeper.ReplaceQuotChars(ComShVal) + "'");
                        if (drs == null || drs.Length == 0)
                        {
                            //不存在时视为新企业
                            MsSlqTjValArr[17].val = "是";

                        }
                        else
                        {
                            //存在时视为旧企业
                            MsSlqTjValArr[17].val = "否";
                        }
                    }
                }

                //判断是否更新了，如更新了则继续，如果没有更新则放弃后续操作
                if (fIsUpd)
                {
                    //更改记录
                    MsSlqTjValArr[20].name = "ggjl";
                    // The change note is the operator's name in 【】, followed by the local time in
                    // yyyy-MM-dd HH:mm:ss format and "更改".
                    MsSlqTjValArr[20].val = "【" + GlobalVars.opUserMsg.name + "】" + DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss") + "更改";
                    // The grid cell is updated before the write, so it shows the new note even
                    // when the write then returns false.
                    QryInvoResDispDgv.Rows[RowIndex].Cells["ggjl"].Value = MsSlqTjValArr[20].val;

                    //条件
                    MsSlqMultConds[] MsSlqTjCondArr1 = new MsSlqMultConds[2];
                    for (int i = 0; i < MsSlqTjCondArr1.Length; i++)
                    {
                        MsSlqTjCondArr1[i] = new MsSlqMultConds();
                    }
                    MsSlqTjCondArr1[0].name = "fpdm";
                    MsSlqTjCondArr1[0].val = fpdm;
                    MsSlqTjCondArr1[1].name = "fphm";
                    MsSlqTjCondArr1[1].val = fphm;
                    // From here the method's result is whatever the chosen backend's UpdateValue
                    // returns.
                    if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                    {
                        fSucc = SQLiteUtil.SQLiteHelper.UpdateValue(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", MsSlqTjCondArr1, MsSlqTjValArr);
                    }
                    else
                    {
                        fSucc = ElneTo.DatabaseHelp.SqlServerHelp.UpdateValue(ElneTo.DatabaseHelp.SqlServerHelp.RecDatSqlConnStr, "record", MsSlqTjCondArr1, MsSlqTjValArr);
                    }
                }
                dt.Dispose();
            }
            return fSucc;
        }

        /// <summary>
        /// 更新所有记录
        /// </summary>        
        /// <exception cref="SystemException">可处理的异常：在执行前出错，如字段填写不符合要求等。</exception>
        /// <exception cref="ApplicationException">不可处理的异常：可能的原因是与数据源连接出错、异常指令等。</exception>
        /// <returns>是否保存成功</returns>
        private bool UpdAllRowsRecChanges()
        {
            //无修改时直接返回保存成功
            if (ChangedRowIndexList.Count == 0)
            {
                // With nothing recorded as changed, the method reports success without touching
                // the database.
                return true;
            }
            int SuccCnt = 0;//保存成功计数
            // Rows are saved in the order they were first edited. The indexes are grid row
            // positions captured at edit time.
            foreach (int rIdx in ChangedRowIndexList)
            {
                // The 20 ms pause and DoEvents between rows let the window handle pending messages
                // while many rows are saved.
                System.Threading.Thread.Sleep(20);
                System.Windows.Forms.Application.DoEvents();
                // An exception from any row stops the loop and is rethrown with a 1-based row
                // number, so rIdx 4 is reported as 第5行. Rows saved before it stay saved.
                try
                {
                    if (UpdSingleRowRecChanges(rIdx))
                    {
                        SuccCnt++;
                    }
                }
                catch (System.Exception exc)
                {
                    throw new System.Exception("保存第" + (rIdx + 1).ToString() + "行数据时出错！" + "\r\n" + exc.Message);
                }
            }
            // Success only when every row saved. A partial result throws with both counts, e.g. 3
            // of 5 saved gives "保存成功3条" and "还有2条". Zero saved also throws, so this method never
            // returns false.
            if (SuccCnt == ChangedRowIndexList.Count)
            {
                return true;
            }
            else if (SuccCnt > 0)
            {
                throw new System.Exception("保存成功" + SuccCnt.ToString() + "条修改记录！" + "\r\n" + "还有" + (ChangedRowIndexList.Count - SuccCnt).ToString() + "条记录保存失败！");
            }
            throw new System.Exception("成功保存0条修改记录！");
        }

        /// <summary>
        /// 单元格结束编辑事件处理函数
        /// 校验修改权限及日期格式，并记录更改过的行
        /// </summary>
        private void QryInvoResDispDgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Compares the cell's value after editing with the backup kept in DgvrCellBak. An
            // unchanged value only clears the backup at the end.
            if (!QryInvoResDispDgv.CurrentCell.Value.Equals(DgvrCellBak.Value))
            {
                // The edit is kept only when the row's lrrm matches the operator's name, the
                // operator id is "001", or fIsAdminPermCb is set. Otherwise the old value is
                // restored and the row is not recorded.
                if (!QryInvoResDispDgv.CurrentRow.Cells["lrrm"].Value.ToString().Trim().Equals(GlobalVars.opUserMsg.name) && GlobalVars.opUserMsg.id != "001" && !GlobalVars.opUserMsg.fIsAdminPermCb)
                {
                    MessageBoxEx.Show(this, "您不是此张票据的录入者，无法修改本条记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    QryInvoResDispDgv.CurrentCell.Value = DgvrCellBak.Value;
                    DgvrCellBak = null;
                    return;
                }
                // A kprq edit must pass IsDateStr. On success the cell is rewritten with the
                // string dts it returns, and on failure the old value is restored.
                if (QryInvoResDispDgv.Columns[e.ColumnIndex].Name == "kprq")
                {
                    string dts;
                    if (!Utility.UtilityHeper.IsDateStr(QryInvoResDispDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out dts))
                    {
                        MessageBoxEx.Show(this, "输入的日期格式错误！" + "\r\n" + "日期请参照“1990-01-01”格式填写!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        QryInvoResDispDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = DgvrCellBak.Value;//恢复单元格原数值
                        DgvrCellBak = null;//将暂存的单元格变量清空
                        return;
                    }
                    else
                    {
                        QryInvoResDispDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dts;
                    }
                }
                //记录更改过的行
                if (!ChangedRowIndexList.Contains(e.RowIndex))
                {
                    ChangedRowIndexList.Add(e.RowIndex);
                }
            }
            // Clears the backup on every path that reaches here, so the next edit starts from a
            // fresh value.
            DgvrCellBak = null;
        }

        /// <summary>
        /// 鼠标进入单元格提示选择整行记录
        /// </summary>        
        private void QryInvoResDispDgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // ColumnIndex -1 means the row header column. Within it, a RowIndex of -1 is the
            // top-left corner cell, which gets the select-all hint. Any exception while setting
            // the tooltips is ignored.
            if (e != null && e.ColumnIndex == -1)
            {
                try
                {
                    if (e.RowIndex >= 0)
                    {
                        QryInvoResDispDgv.Rows[e.RowIndex].HeaderCell.ToolTipText = "鼠标单击此序号可以选中一行记录！" + "\r\n" + "选中一行后，鼠标上下拖动可选中多行记录！";
                    }
                    else
                    {
                        QryInvoResDispDgv.TopLeftHeaderCell.ToolTipText = "鼠标单击此单元格可以选中当前页面的所有记录行！";
                    }
                }
                catch { } 
            }
        }

        /// <summary>
        /// 关闭处理提示的显示
        /// </summary>            
        private void CloseProcTipsFrmEventHandler(object sender, EventArgs e)
        {
            try
            {
                // Turns off both the progress-status display and the wait display. Any exception
                // is swallowed, so closing never breaks the caller.
                ProcTipsDisp.ProcStatDisp(false, 0, "");
                ProcTipsDisp.WaitProcDisp(false, "");
            }
            catch { }
        }

        /// <summary>
        /// 点击“更多操作”提示控件触发事件
        /// </summary>
        private void MoreOpTipLab_Click(object sender, EventArgs e)
        {
            string TpiStr = "查询后鼠标在表格中鼠标右击可弹出更多操作菜单！";
            // Shows the right-click hint next to the label through toolTip1 instead of opening a
            // dialog.
            Utility.UtilityHeper.ShowTooltip(MoreOpTipLab, toolTip1, TpiStr, 1500);
        }

        /// <summary>
        /// 表格行表头列双击弹出查询详细结果
        /// </summary>        
        private void QryInvoResDispDgv_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on a row header reuses the detail-view menu handler and passes on the
            // same sender and mouse arguments.
            InvoDatQryResOpTsmiViewDetal_Click(sender, e);
        }

        /// <summary>
        /// 释放使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose. The base class is
            // always given the chance to clean up afterward.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }   
}
