/*
 * A partial form class that queries stored invoice records into a grid, lets the user edit them,
 * and reconciles one grid row with the result of an online invoice verification. When the
 * verification dialog raises its save event, the handler compares each verified field with the
 * selected row, asks the user about conflicts, and writes the chosen values to the "record" table
 * in SQLite or SQL Server, matched on fpdm and fphm. Load and Shown fill the paging size, the
 * combo items, and the user fields, which depend on permissions and licence state. The date text
 * boxes swap places with date pickers. The clear and save buttons handle unsaved edits, whose row
 * indices are kept in ChangedRowIndexList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ControlExs.ControlExs.DataGridView;
using ElneTo.DatabaseHelp;
using Com.Vars;
using Com.XmlOp;
using Utility;
using MyCtrls;
using CefSharp.WinForms;
using Newtonsoft.Json;
using CefSharp;
using Newtonsoft.Json.Linq;
using HtmlAgilityPack;
using Newtonsoft.Json.Serialization;

namespace EleInvoMgmtProfession
{
    public partial class QryRecForm : FormExHelper.FormEx
    {
        /// <summary>
        /// Start and end dates for the invoice-date query, set to now on Load and updated when the
        /// user opens a date picker.
        /// </summary>
        private DateTime InvoDatQryStartDate;
        private DateTime InvoDatQryEndDate;
        private DataGridViewEx QryInvoResDispDgv;
        private ComboBox QryInvoResDispDgvCb;
        private CheckBox QryRecByInvoDateCb;
        private TextBox QryExpNoTb;
        private CheckBox QryRecByInputDateCb;
        private TextBox QryRecUserNoTb;
        private TextBox QryRecUserNameTb;
        private TextBox QryCondExpPersonNoTb;
        private TextBox QryCondExpPersonTb;
        private TextBox QryCondInvoNoTb;
        private ButtonAdvEx QryRstImportBtn;
        private ComboBox qryRecInvoTypeCb;
        private ComboBox QryCondExpMgmtCb;
        private MyCtrls.TextBoxEx qryEndDate_tb;
        private DateTimePicker dateTimePicker3;
        private MyCtrls.TextBoxEx qryStartDate_tb;
        private DateTimePicker dateTimePicker1;
        private FlowLayoutPanel QryInvoResDispDgvOpPanel;
        private ComboBox DispRecCntPerPageCb;
        private ContextMenuStrip InvoDatQryResOpCms;
        private CheckBox ViewTotalAmntCb;
        private ToolTip toolTip1;
        private PictureBox SelectedMoreQryCodDispPb;
        /// <summary>
        /// Indices of grid rows with unsaved edits; the clear and save buttons check and empty it,
        /// and a successful verification save removes its own row.
        /// </summary>
        List<int> ChangedRowIndexList;
        /// <summary>
        /// Grid row the verification handler reads and updates; it is static, so it must hold the
        /// verified row's index before the verification form raises its save event.
        /// </summary>
        static int VeriInvoSelRowIndex;
        /// <summary>
        /// Handles the verification form's return; sender carries an InvoVeriFormRetValEnum, and
        /// only SAVE_ADN_RET leads to any comparison or database write.
        /// </summary>
        void InvoVeriSaveAndRetEventHandler(object sender, EventArgs e)
        {
            // Unsubscribes at once, so the handler fires at most once per subscription even when
            // it returns early; each new verification must subscribe again.
            InvoVeriForm.QryFrmInvoVeriSaveRetEvent -= InvoVeriSaveAndRetEventHandler;
            string resVeriGfmc = string.Empty;
            string resVeriGfsh = string.Empty;

            if ((InvoVeriForm.InvoVeriFormRetValEnum)sender == InvoVeriForm.InvoVeriFormRetValEnum.SAVE_ADN_RET)
            {
                string resVeriGfmcKeyName = string.Empty;
                string resVeriGfmhKeyName = string.Empty;
                string resVeriInvNo = string.Empty;

                // The invoice number is used as the update key below; it stays empty when the fphm
                // cell is null.
                if (QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["fphm"].Value != null)
                {
                    resVeriInvNo = QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["fphm"].Value.ToString().Trim();
                }

                // Only the user named in lrrm, user id "001", or a user with the admin flag may
                // save; anyone else gets an error and the method returns before any field is
                // queued.
                if (!QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["lrrm"].Value.ToString().Trim().Equals(GlobalVars.opUserMsg.name) && GlobalVars.opUserMsg.id != "001" && GlobalVars.opUserMsg.fIsAdminPermCb==false)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "您不是此张发票的录入者，无法保存查验结果!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Slots have fixed meanings: 0 seller name, 1 tax rate, 2 tax amount, 3 total
                // including tax, 4 buyer name, 5 buyer tax number, 6 gfpp match flag, 7 sfcy; a
                // slot whose name is never set marks a field that is not changed.
                MsSlqMultItems[] tmpUpdItems = new MsSlqMultItems[8];
                for (int i = 0; i < tmpUpdItems.Length; i++)
                {
                    tmpUpdItems[i] = new MsSlqMultItems();
                }
                // Every field below follows one pattern, applied only when the verified value is
                // non-blank: an empty cell takes the verified value without a prompt, and a
                // different value raises Yes/No/Cancel. Yes queues and shows the verified value,
                // No keeps the stored value and goes on, and Cancel ends the method with no
                // database write.
                if (GlobalVars.InvoVeriRes.VeriSellerName.Trim().Length > 0)
                {
                    if (QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["xfmc"].Value == null || QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["xfmc"].Value.ToString().Trim().Equals(string.Empty))
                    {
                        tmpUpdItems[0].name = "xfmc";
                        tmpUpdItems[0].val = GlobalVars.InvoVeriRes.VeriSellerName;
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["xfmc"].Value = GlobalVars.InvoVeriRes.VeriSellerName;
                    }
                    else
                    {
                        if (!QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["xfmc"].Value.ToString().Trim().Equals(GlobalVars.InvoVeriRes.VeriSellerName))
                        {
                            DialogResult tmpResult = MessageBoxExHelper.MessageBoxEx.Show(this, "注意！！！\r\n本系统中销方信息与查验的销方信息不一致！\r\n本系统中的购方信息为：" + QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["xfmc"].Value + "\r\n从发票查验平台查询到的购方信息为：" + GlobalVars.InvoVeriRes.VeriSellerName + "\r\n请注意核验已存档的报销发票！\r\n是否修改本系统中的记录？",
                                                                            "查验提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            // Cancel clears VerifyOk and leaves; any cells already overwritten by
                            // earlier steps keep their new values in the grid.
                            if (tmpResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                GlobalVars.InvoVeriRes.VerifyOk = false;
                                return;
                            }
                            if (tmpResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                tmpUpdItems[0].name = "xfmc";
                                tmpUpdItems[0].val = GlobalVars.InvoVeriRes.VeriSellerName;
                                QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["xfmc"].Value = GlobalVars.InvoVeriRes.VeriSellerName;
                            }
                        }
                    }
                }
                // Unlike the other fields, the tax rate is not written to the grid here; the sl
                // cell shows the verified rate only after the save succeeds.
                if (GlobalVars.InvoVeriRes.VeriTaxRate.Trim().Length > 0)
                {
                    if (QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["sl"].Value.ToString().Trim().Equals(string.Empty))
                    {
                        tmpUpdItems[1].name = "sl";
                        tmpUpdItems[1].val = GlobalVars.InvoVeriRes.VeriTaxRate;
                    }
                    else
                    {
                        if (!QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["sl"].Value.ToString().Trim().Equals(GlobalVars.InvoVeriRes.VeriTaxRate))
                        {
                            DialogResult tmpResult = MessageBoxExHelper.MessageBoxEx.Show(this, "注意！！！\r\n系统中税率与查验的税率不一致！\r\n本系统中的税率为：" + QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["sl"].Value + "\r\n从发票查验平台查询到的税率为：" + GlobalVars.InvoVeriRes.VeriTaxRate + "\r\n查验返回的税率仅为发票商品行第一行的税率，如果发票为混合税率，返回税率仅为参考！" + "\r\n是否修改本系统中的记录？",
                                                                            "查验提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (tmpResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                GlobalVars.InvoVeriRes.VerifyOk = false;
                                return;
                            }
                            if (tmpResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                tmpUpdItems[1].name = "sl";
                                tmpUpdItems[1].val = GlobalVars.InvoVeriRes.VeriTaxRate;
                            }
                        }

                    }
                }
                if (GlobalVars.InvoVeriRes.VeriTaxAmnt.Trim().Length > 0)
                {
                    if (QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["se"].Value == null || QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["se"].Value.ToString().Trim().Equals(string.Empty))
                    {
                        tmpUpdItems[2].name = "se";
                        tmpUpdItems[2].val = GlobalVars.InvoVeriRes.VeriTaxAmnt;
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["se"].Value = GlobalVars.InvoVeriRes.VeriTaxAmnt;
                    }
                    else
                    {
                        if (!QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["se"].Value.ToString().Trim().Equals(GlobalVars.InvoVeriRes.VeriTaxAmnt))
                        {
                            DialogResult tmpResult = MessageBoxExHelper.MessageBoxEx.Show(this, "注意！！！\r\n本系统中税额与查验的税额不一致！\r\n本系统中的税额为：" + QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["se"].Value + "\r\n从发票查验平台查询到的税额为：" + GlobalVars.InvoVeriRes.VeriTaxAmnt + "\r\n请注意核验已存档的报销发票！" + "\r\n是否修改本系统中的记录？",
                                                                            "查验提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            // Cancel leaves without a database write; unlike the seller and
                            // tax-rate branches, it does not change VerifyOk.
                            if (tmpResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                return;
                            }
                            if (tmpResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                tmpUpdItems[2].name = "se";
                                tmpUpdItems[2].val = GlobalVars.InvoVeriRes.VeriTaxAmnt;
                                QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["se"].Value = GlobalVars.InvoVeriRes.VeriTaxAmnt;
                            }
                        }
                    }
                }
                if (GlobalVars.InvoVeriRes.VeriIncTaxAmnt.Trim().Length > 0)
                {
                    if (QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["jshj"].Value == null || QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["jshj"].Value.ToString().Trim().Equals(string.Empty))
                    {
                        tmpUpdItems[3].name = "jshj";
                        tmpUpdItems[3].val = GlobalVars.InvoVeriRes.VeriIncTaxAmnt;
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["jshj"].Value = GlobalVars.InvoVeriRes.VeriIncTaxAmnt;
                    }
                    else
                    {
                        if (!QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["jshj"].Value.ToString().Trim().Equals(GlobalVars.InvoVeriRes.VeriIncTaxAmnt))
                        {
                            DialogResult tmpResult = MessageBoxExHelper.MessageBoxEx.Show(this, "注意！！！\r\n本系统中价税合计与查验的价税合计不一致！\r\n本系统中的价税合计为：" + QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["jshj"].Value + "\r\n从发票查验平台查询到的价税合计为：" + GlobalVars.InvoVeriRes.VeriIncTaxAmnt + "\r\n请注意核验已存档的报销发票！" + "\r\n是否修改本系统中的记录？",
                                                                            "查验提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (tmpResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                return;
                            }
                            if (tmpResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                tmpUpdItems[3].name = "jshj";
                                tmpUpdItems[3].val = GlobalVars.InvoVeriRes.VeriIncTaxAmnt;
                                QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["jshj"].Value = GlobalVars.InvoVeriRes.VeriIncTaxAmnt;
                            }
                        }
                    }

                }
                // Buyer name goes to resv3 when fOldBillExpRecDb is set and to gfmc otherwise, so
                // the same logic serves both record table layouts.
                resVeriGfmc = GlobalVars.InvoVeriRes.VeriBuyerName.Trim();
                if (resVeriGfmc.Trim() != "")
                {
                    if (Com.Vars.GlobalVars.fOldBillExpRecDb)
                    {
                        resVeriGfmcKeyName = "resv3";
                    }
                    else
                    {
                        resVeriGfmcKeyName = "gfmc";
                    }
                    if (string.IsNullOrEmpty(QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmcKeyName].Value.ToString().Trim()))
                    {
                        tmpUpdItems[4].name = resVeriGfmcKeyName;
                        tmpUpdItems[4].val = resVeriGfmc;
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmcKeyName].Value = resVeriGfmc;
                    }
                    else
                    {
                        if (!QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmcKeyName].Value.ToString().Trim().Equals(resVeriGfmc))
                        {
                            DialogResult tmpResult = MessageBoxExHelper.MessageBoxEx.Show(this, "注意！！！\r\n本系统中发票购方名称与查验的购方名称不一致！\r\n本系统中的购方名称为：" + QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmcKeyName].Value + "\r\n从发票查验平台查询到的购方名称为：" + resVeriGfmc + "\r\n请注意核验已存档的报销发票！" + "\r\n是否修改本系统中的记录？",
                                                                               "查验提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (tmpResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                return;
                            }
                            if (tmpResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                tmpUpdItems[4].name = resVeriGfmcKeyName;
                                tmpUpdItems[4].val = resVeriGfmc;
                                QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmcKeyName].Value = resVeriGfmc;
                            }
                        }
                    }
                }
                // Buyer tax number follows the same layout switch, using resv4 for the old layout
                // and gfsh otherwise.
                resVeriGfsh = GlobalVars.InvoVeriRes.VeriBuyerTaxNum.Trim();
                if (resVeriGfsh.Trim() != "")
                {
                    if (GlobalVars.fOldBillExpRecDb)
                    {
                        resVeriGfmhKeyName = "resv4";
                    }
                    else
                    {
                        resVeriGfmhKeyName = "gfsh";
                    }
                    if (string.IsNullOrEmpty(QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmhKeyName].Value.ToString().Trim()))
                    {
                        tmpUpdItems[5].name = resVeriGfmhKeyName;
                        tmpUpdItems[5].val = resVeriGfsh;
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmhKeyName].Value = resVeriGfsh;
                    }
                    else
                    {
                        if (!QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmhKeyName].Value.ToString().Trim().Equals(resVeriGfsh))
                        {
                            DialogResult tmpResult = MessageBoxExHelper.MessageBoxEx.Show(this, "注意！！！\r\n本系统中发票购方税号与查验的购方税号不一致！\r\n本系统中的购方税号为：" + QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmhKeyName].Value + "\r\n从发票查验平台查询到的购方税号为：" + resVeriGfsh + "\r\n请注意核验已存档的报销发票！" + "\r\n是否修改本系统中的记录？",
                                                                               "查验提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (tmpResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                return;
                            }
                            if (tmpResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                tmpUpdItems[5].name = resVeriGfmhKeyName;
                                tmpUpdItems[5].val = resVeriGfsh;
                                QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells[resVeriGfmhKeyName].Value = resVeriGfsh;
                            }
                        }
                    }
                }
                //检查购方信息是否为本公司信息
                if (GlobalVars.MfrmOpPara.fChkBuyerMsgEn && !string.IsNullOrEmpty(resVeriGfmc))
                {
                    tmpUpdItems[6].name = "gfpp";
                    DataRow[] filteredRows;
                    bool useTaxNoEn = false;
                    if (!string.IsNullOrEmpty(resVeriGfsh))
                    {
                        useTaxNoEn = true;
                    }
                    if (useTaxNoEn == true)
                    {
                        // With a tax number, both must match, for example gsmc='A' and gssh='X';
                        // quotes are passed through ReplaceQuotChars before being embedded in the
                        // DataTable.Select filter text.
                        filteredRows = GlobalVars.CopInfoDt.Select("gsmc='" + Utility.UtilityHeper.ReplaceQuotChars(resVeriGfmc) + "' and gssh='" + Utility.UtilityHeper.ReplaceQuotChars(resVeriGfsh) + "'");
                    }
                    else
                    {
                        filteredRows = GlobalVars.CopInfoDt.Select("gsmc='" + Utility.UtilityHeper.ReplaceQuotChars(resVeriGfmc) + "'");
                    }
                    // Zero matching rows stores "否" and one or more stores "是"; the grid cell is
                    // set at once, before the database write.
                    if (filteredRows == null || filteredRows.Length == 0)
                    {
                        tmpUpdItems[6].val = "否";
                    }
                    else
                    {
                        tmpUpdItems[6].val = "是";
                    }
                    QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["gfpp"].Value = tmpUpdItems[6].val;
                }

                //更新查验情况
                tmpUpdItems[7].name = "sfcy";
                // sfcy is always queued with the verification result text, so each save records
                // the verification state even if the user rejected every field change.
                tmpUpdItems[7].val = GlobalVars.InvoVeriRes.VeriResDisp;

                bool tmpRes = false;
                // Both branches update the "record" rows whose fpdm and fphm equal the selected
                // row's values; SQLite uses the local record database file, and other database
                // types use the SQL Server record connection string.
                if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                {
                    MsSlqMultConds[] tmpSrcCond = new MsSlqMultConds[2];
                    for (int i = 0; i < tmpSrcCond.Length; i++)
                    {
                        tmpSrcCond[i] = new MsSlqMultConds();
                    }
                    tmpSrcCond[0].name = "fpdm";
                    tmpSrcCond[0].val = QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["fpdm"].Value.ToString().Trim();
                    tmpSrcCond[1].name = "fphm";
                    tmpSrcCond[1].val = resVeriInvNo;
                    tmpRes = SQLiteUtil.SQLiteHelper.UpdateValue(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", tmpSrcCond, tmpUpdItems);
                }
                else
                {
                    MsSlqMultConds[] tmpSrcCond = new MsSlqMultConds[2];
                    for (int i = 0; i < tmpSrcCond.Length; i++)
                    {
                        tmpSrcCond[i] = new MsSlqMultConds();
                    }
                    tmpSrcCond[0].name = "fpdm";
                    tmpSrcCond[0].val = QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["fpdm"].Value.ToString().Trim();
                    tmpSrcCond[1].name = "fphm";
                    tmpSrcCond[1].val = resVeriInvNo;
                    tmpRes = SqlServerHelp.UpdateValue(SqlServerHelp.RecDatSqlConnStr, "record", tmpSrcCond, tmpUpdItems);
                }
                // On success the row is dropped from the pending-edit list, so the clear and save
                // prompts no longer count it. On failure no message is shown, and cell values
                // already set above stay in the grid.
                if (tmpRes == true)
                {
                    if (ChangedRowIndexList.Contains(VeriInvoSelRowIndex))
                    {
                        ChangedRowIndexList.Remove(VeriInvoSelRowIndex);
                    }
                    // Slots 0 to 3 are checked by name; a set name means that field was queued, so
                    // its grid cell is refreshed with the verified value, which is where sl first
                    // gets updated.
                    if (tmpUpdItems[0].name != null && tmpUpdItems[0].name != string.Empty)
                    {
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["xfmc"].Value = GlobalVars.InvoVeriRes.VeriSellerName;
                    }
                    if (tmpUpdItems[1].name != null && tmpUpdItems[1].name != string.Empty)
                    {
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["sl"].Value = GlobalVars.InvoVeriRes.VeriTaxRate;
                    }
                    if (tmpUpdItems[2].name != null && tmpUpdItems[2].name != string.Empty)
                    {
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["se"].Value = GlobalVars.InvoVeriRes.VeriTaxAmnt;
                    }
                    if (tmpUpdItems[3].name != null && tmpUpdItems[3].name != string.Empty)
                    {
                        QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["jshj"].Value = GlobalVars.InvoVeriRes.VeriIncTaxAmnt;
                    }
                    QryInvoResDispDgv.Rows[VeriInvoSelRowIndex].Cells["sfcy"].Value = GlobalVars.InvoVeriRes.VeriResDisp;

                    MessageBoxExHelper.MessageBoxEx.Show(this, "查验结果保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// The configured DispRecCntPerPage value is used as a combo index, not a count. For
        /// example, "2" selects the third item, and a missing or unparsable value gives 0, the
        /// first item; the page size itself is then parsed from that item's text.
        /// </summary>
        private void QryRecForm_Load(object sender, EventArgs e)
        {
            InvoDatQryStartDate = InvoDatQryEndDate = DateTime.Now;
            string tmpCfgStr = SystemConfigHelper.GetConfigData(GlobalVars.sysCfgFileName, "DispRecCntPerPage", string.Empty);
            int tmpCfgVal = 0;
            int.TryParse(tmpCfgStr, out tmpCfgVal);
            DispRecCntPerPageCb.SelectedIndex = tmpCfgVal;
            RecQryPara.DispRecCntPerPage = int.Parse(DispRecCntPerPageCb.Text);

            // Adding the combo box as a child control of the grid lets it be drawn over the grid
            // cells.
            QryInvoResDispDgv.Controls.Add(QryInvoResDispDgvCb);
            dateTimePicker1.Value=dateTimePicker3.Value= DateTime.Now;
        }

        private void QryRecForm_Shown(object sender, EventArgs e)
        {
            // Items are cleared first so repeated Shown events do not duplicate types; the extra
            // entry is always appended after the global invoice types.
            qryRecInvoTypeCb.Items.Clear();
            qryRecInvoTypeCb.Items.AddRange(Com.Vars.GlobalVars.InvoTypeArr);
            qryRecInvoTypeCb.Items.Add("财政电子票据");

            QryCondExpMgmtCb.Items.AddRange(Com.Vars.GlobalVars.ExpMgmtList.ToArray());

            // Users limited to their own data get their name and id filled in and locked; others
            // get empty, editable fields.
            if (GlobalVars.opUserMsg.fOnlyQryOwnInputDatPerm == true)
            {
                QryRecUserNameTb.Text = GlobalVars.opUserMsg.name;
                QryRecUserNameTb.Enabled = false;
                QryRecUserNoTb.Text = GlobalVars.opUserMsg.id;
                QryRecUserNoTb.Enabled = false;
            }
            else
            {
                QryRecUserNameTb.Clear();
                QryRecUserNameTb.Enabled = true;
                QryRecUserNoTb.Clear();
                QryRecUserNoTb.Enabled = true;
            }

            // When the licence has expired, the trial has ended, or use is not allowed, import and
            // the result context menu are disabled, except in network client mode.
            if (Com.Vars.GlobalVars.CurSoftAuthState == Com.Vars.GlobalVars.SoftAuthState.PckeyAuthTimeEnd || Com.Vars.GlobalVars.CurSoftAuthState == Com.Vars.GlobalVars.SoftAuthState.TrialEnd
                || Com.Vars.GlobalVars.CurSoftAuthState == Com.Vars.GlobalVars.SoftAuthState.UkeyAuthTimeEnd || Com.Vars.GlobalVars.CurSoftAuthState == Com.Vars.GlobalVars.SoftAuthState.SoftNoAllowedUse)
            {
                if (GlobalVars.softWorkMode != GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
                {
                    QryRstImportBtn.Enabled = InvoDatQryResOpCms.Enabled = false;
                }
            }

            // Tooltip setup is wrapped so that a failure here is only written to the console and
            // does not stop the form from showing.
            try
            {
                toolTip1.SetToolTip(SelectedMoreQryCodDispPb, "已设定更多查询条件；" + Environment.NewLine + "如取消请点左边链接打开设定界面！");
                toolTip1.SetToolTip(ViewTotalAmntCb, "勾选后可以查看当前本页面的票据金额合计！");
            }
            catch (Exception tmpSex)
            {
                Console.WriteLine(tmpSex.Message);
            }
        }

        /// <summary>
        /// The text box hides and the picker takes its place; sending F4 after focusing the picker
        /// opens its drop-down calendar at once. The start date captured here is the picker value
        /// at the moment of the click, before the user chooses a date.
        /// </summary>
        private void qryStartDate_tb_Click(object sender, EventArgs e)
        {
            qryStartDate_tb.Visible = false;
            dateTimePicker1.Visible = true;
            dateTimePicker1.Focus();
            SendKeys.Send("{F4}");
            InvoDatQryStartDate = dateTimePicker1.Value;
        }

        /// <summary>
        /// When the calendar closes, the chosen date text goes back into the text box and the
        /// controls swap back.
        /// </summary>
        private void dateTimePicker1_CloseUp(object sender, EventArgs e)
        {
            qryStartDate_tb.Text = dateTimePicker1.Text;
            dateTimePicker1.Visible = false;
            qryStartDate_tb.Visible = true;
        }
        /// <summary>
        /// Same swap for the end date, using the second picker.
        /// </summary>
        private void qryEndDate_tb_Click(object sender, EventArgs e)
        {
            qryEndDate_tb.Visible = false;
            dateTimePicker3.Visible = true;
            dateTimePicker3.Focus();
            SendKeys.Send("{F4}");
            InvoDatQryEndDate = dateTimePicker3.Value;
        }
        private void dateTimePicker3_CloseUp(object sender, EventArgs e)
        {
            qryEndDate_tb.Text = dateTimePicker3.Text;
            dateTimePicker3.Visible = false;
            qryEndDate_tb.Visible = true;
        }

        /// <summary>
        /// With unsaved edits, Cancel aborts the clear and Yes tries to save first. A failed save
        /// asks whether to go on, and No stops with the edits still pending. Yes, No, or continuing
        /// after an error all empty the pending list before the clear proceeds.
        /// </summary>
        private void ClearInvoQryBtn_Click(object sender, EventArgs e)
        {
            if (ChangedRowIndexList.Count > 0)
            {
                DialogResult tmpRetVal1 = MessageBoxExHelper.MessageBoxEx.Show(this, "当前页面的数据已被修改\r\n是否先保存后再当前的操作？",
                                  "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (tmpRetVal1 == DialogResult.Cancel)
                {
                    return;
                }
                if (tmpRetVal1 == DialogResult.Yes)
                {
                    try
                    {
                        UpdAllRowsRecChanges();
                    }
                    catch (Exception tmpSex1)
                    {
                        tmpRetVal1 = MessageBoxExHelper.MessageBoxEx.Show(this, "保存出错！\r\n" + tmpSex1.Message + "\r\n是否继续操作？",
                                "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (tmpRetVal1 == DialogResult.No)
                        {
                            return;
                        }
                    }

                }
                ChangedRowIndexList.Clear();
            }
            // Unbinding the grid drops the current results before the query fields are reset.
            if (QryInvoResDispDgv.DataSource != null)
            {
                QryInvoResDispDgv.DataSource = null;
            }
            // ExtQryCondDic is a global store of extra query conditions; emptying it and hiding
            // the indicator picture keeps the screen in step with the cleared state.
            Com.Vars.GlobalVars.ExtQryCondDic.Clear();
            SelectedMoreQryCodDispPb.Visible = false;

            qryRecInvoTypeCb.SelectedIndex = -1;
            qryStartDate_tb.Clear();
            qryEndDate_tb.Clear();
            QryCondExpMgmtCb.Text = string.Empty;
            qryEndDate_tb.Clear();
            QryCondExpPersonTb.Clear();
            QryCondInvoNoTb.Clear();
            QryRecUserNameTb.Clear();
            QryExpNoTb.Clear();
            QryCondExpPersonNoTb.Clear();
            QryRecByInputDateCb.Checked = QryRecByInvoDateCb.Checked = false;
            QryInvoResDispDgvOpPanel.Visible = false;
        }

        /// <summary>
        /// Save button, which acts only when the grid has rows. The success message appears only
        /// when UpdAllRowsRecChanges returns true, but the pending list is cleared whenever no
        /// exception occurs. After an exception the list is kept, so those rows are still offered
        /// for saving.
        /// </summary>
        private void SelAllRecBtn_Click(object sender, EventArgs e)
        {
            if (QryInvoResDispDgv.RowCount > 0)
            {
                try
                {
                    if (UpdAllRowsRecChanges() == true)
                    {

                        MessageBoxExHelper.MessageBoxEx.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    ChangedRowIndexList.Clear();
                }
                catch (Exception tmpSex)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "保存出错！\r\n" + Utility.UtilityHeper.GetExceptionMsg(tmpSex, null),
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
