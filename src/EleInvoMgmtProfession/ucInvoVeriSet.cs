/*
 * Edits the invoice-check settings: whether to export check results to Excel automatically, and
 * the folder that export goes to. On load the controls are filled from GlobalVars.MfrmOpPara.
 * Changes stay in the controls until SubmitBtn, which writes them to those globals and the system
 * config file and then closes the hosting form. RetBtn closes that form without saving.
 */
using System;
using System.Windows.Forms;
using Utility;
using Com.Vars;
using Com.XmlOp;
namespace EleInvoMgmtProfession
{
    public partial class UcInvoVeriSet : UserControl
    {
        public UcInvoVeriSet()
        {
            InitializeComponent();
        }

        private void ChgInvoChkResSavePathBtn_Click(object sender, EventArgs e)
        {
            this.InvoCheckResSaveExcelPathTb.Text = UtilityHeper.SelectPath("选择发票查验结果保存路径");
        }

        private void UcInvoVeriSet_Load(object sender, EventArgs e)
        {
            // The host is taken from Parent, so this control must sit directly in a Form; both
            // buttons close it through ParentFrm.
            ParentFrm = (System.Windows.Forms.Form)this.Parent;
            this.InvoCheckResSaveExcelPathTb.Text = GlobalVars.MfrmOpPara.InvoChkResSaveXlsPath;
            this.CheckInvoAutoExportExcelCb.Checked = GlobalVars.MfrmOpPara.fCheckInvoAutoExportXls;
            // The path panel is enabled only while auto-export is checked, the same rule
            // CheckInvoAutoExportExcelCb_Click applies.
            this.InvoCheckResAutoSavePanel.Enabled = this.CheckInvoAutoExportExcelCb.Checked;
        }

        private void SubmitBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Each setting is written to the globals and the config file only when it differs,
                // so an unchanged dialog writes nothing.
                if (GlobalVars.MfrmOpPara.fCheckInvoAutoExportXls != this.CheckInvoAutoExportExcelCb.Checked)
                {
                    GlobalVars.MfrmOpPara.fCheckInvoAutoExportXls = this.CheckInvoAutoExportExcelCb.Checked;
                    Com.XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ChkInvoAutoExpExcel", this.CheckInvoAutoExportExcelCb.Checked.ToString());
                }
                // The trimmed text is compared and stored, so a path with trailing spaces counts
                // as equal to the stored path.
                if (this.InvoCheckResSaveExcelPathTb.Text.Trim() != GlobalVars.MfrmOpPara.InvoChkResSaveXlsPath)
                {
                    GlobalVars.MfrmOpPara.InvoChkResSaveXlsPath = this.InvoCheckResSaveExcelPathTb.Text.Trim();
                    Com.XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "InvoChkResExcelSavePath", this.InvoCheckResSaveExcelPathTb.Text.Trim());
                }
                // Close runs after both writes, so an exception from a write goes to the empty
                // catch and the form stays open.
                ParentFrm.Close();
            }
            catch
            {
            }
        }

        private void CheckInvoAutoExportExcelCb_Click(object sender, EventArgs e)
        {
            if (this.CheckInvoAutoExportExcelCb.Checked && string.IsNullOrEmpty(this.InvoCheckResSaveExcelPathTb.Text))
            {
                // Checking the box while the path is empty fills in the desktop folder as a
                // default.
                this.InvoCheckResSaveExcelPathTb.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }
            this.InvoCheckResAutoSavePanel.Enabled = this.CheckInvoAutoExportExcelCb.Checked;
        }

        private void RetBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without saving, so any edits in the controls are dropped.
                ParentFrm.Close();
            }
            catch
            {

            }
        }
    }
}
