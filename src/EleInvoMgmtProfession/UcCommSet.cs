/*
 * A settings panel placed directly on a host Form that mirrors the shared option flags in
 * GlobalVars.MfrmOpPara. On Load it copies each flag and the month count into the check boxes and
 * the numeric box. On confirm it compares every control with its global value, and for each one
 * that differs it updates the global and writes the new value as text under its own key to the
 * configuration file, then closes the host form. The return button closes the form without writing
 * anything. Load must run before either button, because it is what captures the host form.
 */
using System;
using System.Windows.Forms;
using Com.Vars;
using Spire.Pdf;
using Com.XmlOp;
using MyCtrls;

namespace EleInvoMgmtProfession
{
    public partial class UcCommSet : UserControl
    {
        /// <summary>
        /// Null until Load runs, so both buttons depend on Load having happened first.
        /// </summary>
        private Form ParentFrm = null;
        public UcCommSet()
        {
            InitializeComponent();
        }
        private void RetBtn_Click(object sender, EventArgs e)
        {
            // Closing here saves nothing, so edits made in the panel are dropped. Any exception,
            // such as a null ParentFrm, is swallowed and the click does nothing.
            try
            {                 
                ParentFrm.Close();
            }
            catch
            {
            }
        }

        private void UcCommSet_Load(object sender, EventArgs e)
        {
            // The cast only works when the control's direct parent is a Form. If the control sits
            // inside another container, this throws InvalidCastException and the rest of Load is
            // skipped.
            ParentFrm = (Form)this.Parent;
            this.ChkBuyerMsgEnCb.Checked = GlobalVars.MfrmOpPara.fChkBuyerMsgEn;
            this.KeepLastInvoSlCb.Checked = GlobalVars.MfrmOpPara.fKeepLastInvoSlv;
            this.KeepLastInvoBuyerNameCb.Checked = GlobalVars.MfrmOpPara.fKeepLastInvoBuyerName;
            this.KeepLastVochNoCb.Checked = GlobalVars.MfrmOpPara.fKeepLastVochNo;
            this.CloseNoticeCb.Checked = GlobalVars.MfrmOpPara.fCloseNotice;
            this.MainFrmMaxEnCb.Checked = GlobalVars.MfrmOpPara.fMainFrmMaxEn;
            this.SaveInvoNoTipCb.Checked = GlobalVars.MfrmOpPara.fSaveInvoNoTip;
            this.VoucherNoAddCb.Checked = GlobalVars.MfrmOpPara.fVoucherNoAdd;
            // In NET_VAR_CLIENT mode the backup option is shown unchecked and locked, whatever is
            // stored. Submit skips it in the same mode, so the stored flag stays untouched.
            if (GlobalVars.softWorkMode == GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
            {
                this.EnAutoBackupDbCb.Checked = false;
                this.EnAutoBackupDbCb.Enabled = false;
            }
            else
            {
                this.EnAutoBackupDbCb.Checked = GlobalVars.MfrmOpPara.fEnAutoBackupDbCloseWin;
            }
            //+--------------------+
            //| 报销入账时限辅助提醒 
            InvoDateNotCurYearTipCb.Checked = GlobalVars.MfrmOpPara.fBillDateNotCurYearTip;
            // Checking this box raises CheckedChanged, which enables OvMouthSetNud. The designer
            // creates the numeric box disabled, so if the stored flag is false no event fires and
            // it stays disabled.
            this.InvoDateBeforCurMouthTipCb.Checked = GlobalVars.MfrmOpPara.fBillDateNotCurMouthTip;
            // The designer limits the box to 1 through 11. A stored value outside that range, such
            // as 0 or 12, makes this assignment throw ArgumentOutOfRangeException.
            // ExpPersonAllowNullCb would then never be loaded.
            OvMouthSetNud.Value = GlobalVars.MfrmOpPara.BillDataAndCurMouthDiff;
            //录入设置
            this.ExpPersonAllowNullCb.Checked = GlobalVars.MfrmOpPara.fExpPersonAllowNull;
        }
        private void SubmitBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only options that changed are written. Each key is a separate write, and
                // bool.ToString() stores "True" or "False".
                if (GlobalVars.MfrmOpPara.fChkBuyerMsgEn != this.ChkBuyerMsgEnCb.Checked)
                {
                    GlobalVars.MfrmOpPara.fChkBuyerMsgEn = this.ChkBuyerMsgEnCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ChkBuyerInfo", this.ChkBuyerMsgEnCb.Checked.ToString());
                }
                if (this.KeepLastInvoSlCb.Checked != GlobalVars.MfrmOpPara.fKeepLastInvoSlv)
                {
                    GlobalVars.MfrmOpPara.fKeepLastInvoSlv = this.KeepLastInvoSlCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "KeepLastTaxRate", this.KeepLastInvoSlCb.Checked.ToString());
                }
                if (this.KeepLastInvoBuyerNameCb.Checked != GlobalVars.MfrmOpPara.fKeepLastInvoBuyerName)
                {
                    GlobalVars.MfrmOpPara.fKeepLastInvoBuyerName = this.KeepLastInvoBuyerNameCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "KeepLastInvoBuyerName", this.KeepLastInvoBuyerNameCb.Checked.ToString());
                }
                if (this.KeepLastVochNoCb.Checked != GlobalVars.MfrmOpPara.fKeepLastVochNo)
                {
                    GlobalVars.MfrmOpPara.fKeepLastVochNo = this.KeepLastVochNoCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "KeepLastVochNo", this.KeepLastVochNoCb.Checked.ToString());
                }
                if (this.CloseNoticeCb.Checked != GlobalVars.MfrmOpPara.fCloseNotice)
                {
                    GlobalVars.MfrmOpPara.fCloseNotice = this.CloseNoticeCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "fCloseDispNotice", this.CloseNoticeCb.Checked.ToString());
                }
                if (this.MainFrmMaxEnCb.Checked != GlobalVars.MfrmOpPara.fMainFrmMaxEn)
                {
                    GlobalVars.MfrmOpPara.fMainFrmMaxEn = this.MainFrmMaxEnCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "FormMaxEn", this.MainFrmMaxEnCb.Checked.ToString());
                }
                if (this.SaveInvoNoTipCb.Checked != GlobalVars.MfrmOpPara.fSaveInvoNoTip)
                {
                    GlobalVars.MfrmOpPara.fSaveInvoNoTip = this.SaveInvoNoTipCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "NotNotifyAfterSave", this.SaveInvoNoTipCb.Checked.ToString());
                }
                if (this.VoucherNoAddCb.Checked != GlobalVars.MfrmOpPara.fVoucherNoAdd)
                {
                    GlobalVars.MfrmOpPara.fVoucherNoAdd = this.VoucherNoAddCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "VouchersNoAdd", this.VoucherNoAddCb.Checked.ToString());
                }
                // Mirrors the lock in Load: in client mode the backup flag is neither updated nor
                // written, even if the box state somehow differs.
                if ((GlobalVars.softWorkMode != GlobalVars.SoftWorkModeEnum.NET_VAR_CLIENT)
                    && (this.EnAutoBackupDbCb.Checked != GlobalVars.MfrmOpPara.fEnAutoBackupDbCloseWin))
                {
                    GlobalVars.MfrmOpPara.fEnAutoBackupDbCloseWin = this.EnAutoBackupDbCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "AutoBackupDbCloseWin", this.EnAutoBackupDbCb.Checked.ToString());
                }
                //+--------------------+
                //| 报销入账时限辅助提醒 
                if (InvoDateNotCurYearTipCb.Checked != GlobalVars.MfrmOpPara.fBillDateNotCurYearTip)
                {
                    GlobalVars.MfrmOpPara.fBillDateNotCurYearTip = InvoDateNotCurYearTipCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "BillDateNotCurYearChk", InvoDateNotCurYearTipCb.Checked.ToString());
                }
                if (this.InvoDateBeforCurMouthTipCb.Checked != GlobalVars.MfrmOpPara.fBillDateNotCurMouthTip)
                {
                    GlobalVars.MfrmOpPara.fBillDateNotCurMouthTip = this.InvoDateBeforCurMouthTipCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "BillDateDiffCurMouthChk", this.InvoDateBeforCurMouthTipCb.Checked.ToString());
                }
                // The box holds whole numbers from 1 to 11, so the cast loses nothing. For
                // example, 3 is stored as "3" under BillDateDiffCurMouthVal.
                if ((int)OvMouthSetNud.Value != GlobalVars.MfrmOpPara.BillDataAndCurMouthDiff)
                {
                    GlobalVars.MfrmOpPara.BillDataAndCurMouthDiff = (int)OvMouthSetNud.Value;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "BillDateDiffCurMouthVal", GlobalVars.MfrmOpPara.BillDataAndCurMouthDiff.ToString());
                }
                // 录入设置
                if (ExpPersonAllowNullCb.Checked!= GlobalVars.MfrmOpPara.fExpPersonAllowNull)
                {
                    GlobalVars.MfrmOpPara.fExpPersonAllowNull = ExpPersonAllowNullCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ExpPersAllowNull", ExpPersonAllowNullCb.Checked.ToString());
                }
                // Reached only if every write succeeded. If a write throws, the catch swallows it
                // and the form stays open. Options handled earlier are already changed in memory
                // and in the file, while later ones are not.
                ParentFrm.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hooked to Click, not CheckedChanged, so setting Checked in Load shows no prompt. Turning
        /// the check on requires CopInfoDt to hold at least one row. Otherwise a message is shown
        /// and the box is unchecked again, and that reset does not raise Click a second time.
        /// </summary>
        private void ChkBuyerMsgEnCb_Click(object sender, EventArgs e)
        {
            if (this.ChkBuyerMsgEnCb.Checked)
            {
                if ((GlobalVars.CopInfoDt == null) || (GlobalVars.CopInfoDt.Rows.Count == 0))
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "请先添加公司信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ChkBuyerMsgEnCb.Checked = false;
                }
            }
        }

        private void InvoDateBeforCurMouthTipCb_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the month count editable only while the month reminder is on. This also runs
            // when Load restores a checked state.
            OvMouthSetNud.Enabled = InvoDateBeforCurMouthTipCb.Checked;
        }
    }
}
