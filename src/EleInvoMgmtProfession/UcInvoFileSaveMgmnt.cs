using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Vars;
using Com.XmlOp;
using Utility;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 发票文件辅助存档设定：是否自动归档发票文件、保存方式(本机/共享文件夹)、保存路径、共享文件夹账号及重命名方式。
    /// 确定时只写入有更改的项到配置文件，并同步到主窗口使用的设定值。
    /// </summary>
    public class UcInvoFileSaveMgmnt : UserControl
    {
        /// <summary>
        /// 重命名时可附加到“发票代码_发票号码”之后的项目
        /// </summary>
        private static readonly string[] RenameOptItems = { "报销人员", "报销工号", "报销部门", "凭证号", "票据分类" };

        private Form ParentFrm = null;
        private List<CheckBox> RenameOptCbList = new List<CheckBox>();

        private CheckBox AutoSaveInvoFileCb;
        private Panel SaveSetPanel;
        private RadioButton LocalSaveRb;
        private RadioButton RemoteSaveRb;
        private Label InvoSavePathLab;
        private TextBox InvoSavePathTb;
        private MyCtrls.ButtonAdvEx SelInvoSavePathBtn;
        private Label EbSavePathLab;
        private TextBox EbSavePathTb;
        private MyCtrls.ButtonAdvEx SelEbSavePathBtn;
        private Label ServUserNameLab;
        private TextBox ServUserNameTb;
        private Label ServPswLab;
        private TextBox ServPswTb;
        private CheckBox RenameInvoFileCb;
        private FlowLayoutPanel RenameOptPanel;
        private MyCtrls.ButtonAdvEx SubmitBtn;
        private MyCtrls.ButtonAdvEx RetBtn;

        public UcInvoFileSaveMgmnt()
        {
            InitializeComponent();
        }

        private void UcInvoFileSaveMgmnt_Load(object sender, EventArgs e)
        {
            ParentFrm = (Form)this.Parent;
            AutoSaveInvoFileCb.Checked = GlobalVars.MfrmOpPara.fAutoSavePdfFile;
            RemoteSaveRb.Checked = GlobalVars.MfrmOpPara.InvoFileSaveWay == EleInvoicePrint.Form1.InvoFileSaveWayEnum.REMOTE_SAVE.ToString();
            LocalSaveRb.Checked = !RemoteSaveRb.Checked;
            //网络版只能保存到共享文件夹
            LocalSaveRb.Enabled = EleInvoicePrint.Form1.softWorkMode == EleInvoicePrint.Form1.softWorkModeEnum.SINGLE_VAR;
            InvoSavePathTb.Text = GlobalVars.MfrmOpPara.InvoFileSavePath;
            EbSavePathTb.Text = GlobalVars.MfrmOpPara.EleBillFileSavePath;
            ServUserNameTb.Text = GlobalVars.MfrmOpPara.SharePathLoginUn;
            ServPswTb.Text = GlobalVars.MfrmOpPara.SharePathLoginPsw;
            RenameInvoFileCb.Checked = GlobalVars.MfrmOpPara.fRenameInvoFile;
            List<string> selOpts = new List<string>((EleInvoicePrint.Form1.RenameInvoFileOptStr ?? string.Empty).Split('_'));
            foreach (CheckBox cb in RenameOptCbList)
            {
                cb.Checked = selOpts.Contains(cb.Text);
            }
            RefreshCtrlState(null, null);
        }

        private void RefreshCtrlState(object sender, EventArgs e)
        {
            SaveSetPanel.Enabled = AutoSaveInvoFileCb.Checked;
            ServUserNameTb.Enabled = ServPswTb.Enabled = RemoteSaveRb.Checked;
            RenameOptPanel.Enabled = RenameInvoFileCb.Checked;
        }

        private void SelInvoSavePathBtn_Click(object sender, EventArgs e)
        {
            string path = UtilityHeper.SelectPath("选择发票文件保存路径");
            if (!string.IsNullOrEmpty(path))
            {
                InvoSavePathTb.Text = path;
            }
        }

        private void SelEbSavePathBtn_Click(object sender, EventArgs e)
        {
            string path = UtilityHeper.SelectPath("选择财政电子票据文件保存路径");
            if (!string.IsNullOrEmpty(path))
            {
                EbSavePathTb.Text = path;
            }
        }

        private void SubmitBtn_Click(object sender, EventArgs e)
        {
            if (AutoSaveInvoFileCb.Checked && (InvoSavePathTb.Text.Trim().Length == 0 || EbSavePathTb.Text.Trim().Length == 0))
            {
                MessageBoxExHelper.MessageBoxEx.Show(this.ParentFrm, "请设定发票文件及财政电子票据文件的保存路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                if (AutoSaveInvoFileCb.Checked != GlobalVars.MfrmOpPara.fAutoSavePdfFile)
                {
                    GlobalVars.MfrmOpPara.fAutoSavePdfFile = AutoSaveInvoFileCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "AutoSaveInvoFile", AutoSaveInvoFileCb.Checked.ToString());
                }
                string saveWay = (RemoteSaveRb.Checked ? EleInvoicePrint.Form1.InvoFileSaveWayEnum.REMOTE_SAVE : EleInvoicePrint.Form1.InvoFileSaveWayEnum.LOCAL_SAVE).ToString();
                if (saveWay != GlobalVars.MfrmOpPara.InvoFileSaveWay)
                {
                    GlobalVars.MfrmOpPara.InvoFileSaveWay = saveWay;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "SelSaveMode", RemoteSaveRb.Checked ? "1" : "0");
                }
                if (InvoSavePathTb.Text.Trim() != GlobalVars.MfrmOpPara.InvoFileSavePath)
                {
                    GlobalVars.MfrmOpPara.InvoFileSavePath = InvoSavePathTb.Text.Trim();
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "InvoOrgFileSavePath", GlobalVars.MfrmOpPara.InvoFileSavePath);
                }
                if (EbSavePathTb.Text.Trim() != GlobalVars.MfrmOpPara.EleBillFileSavePath)
                {
                    GlobalVars.MfrmOpPara.EleBillFileSavePath = EbSavePathTb.Text.Trim();
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "EbOrgFileSavePath", GlobalVars.MfrmOpPara.EleBillFileSavePath);
                }
                if (ServUserNameTb.Text.Trim() != GlobalVars.MfrmOpPara.SharePathLoginUn)
                {
                    GlobalVars.MfrmOpPara.SharePathLoginUn = ServUserNameTb.Text.Trim();
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "FileServUsername", GlobalVars.MfrmOpPara.SharePathLoginUn);
                }
                if (ServPswTb.Text != GlobalVars.MfrmOpPara.SharePathLoginPsw)
                {
                    GlobalVars.MfrmOpPara.SharePathLoginPsw = ServPswTb.Text;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "FileServPsw", GlobalVars.MfrmOpPara.SharePathLoginPsw);
                }
                if (RenameInvoFileCb.Checked != GlobalVars.MfrmOpPara.fRenameInvoFile)
                {
                    GlobalVars.MfrmOpPara.fRenameInvoFile = RenameInvoFileCb.Checked;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "RenameInvoFile", RenameInvoFileCb.Checked.ToString());
                }
                List<string> selOpts = new List<string>();
                foreach (CheckBox cb in RenameOptCbList)
                {
                    if (cb.Checked)
                    {
                        selOpts.Add(cb.Text);
                    }
                }
                string optStr = string.Join("_", selOpts.ToArray());
                if (optStr != (EleInvoicePrint.Form1.RenameInvoFileOptStr ?? string.Empty))
                {
                    EleInvoicePrint.Form1.RenameInvoFileOptStr = optStr;
                    GlobalVars.MfrmOpPara.RenameInvoFileOpt = optStr.Length > 0 ? new General.Utility.EncryptHelper().AESEncrypt(optStr) : string.Empty;
                    SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "RenameInvoFileOpt", GlobalVars.MfrmOpPara.RenameInvoFileOpt);
                }
                ParentFrm.Close();
            }
            catch (Exception ex)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this.ParentFrm, "保存设定出错！\r\n" + UtilityHeper.GetExceptionMsg(ex, null), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RetBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ParentFrm.Close();
            }
            catch
            {
            }
        }

        private static MyCtrls.ButtonAdvEx NewBtn(string BtnText, int LocX, int LocY, EventHandler ClickHandler)
        {
            MyCtrls.ButtonAdvEx btn = new MyCtrls.ButtonAdvEx();
            btn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            btn.ControlState = MyCtrls.ControlState.Normal;
            btn.ForeColor = System.Drawing.Color.White;
            btn.Location = new System.Drawing.Point(LocX, LocY);
            btn.Radius = 10;
            btn.RoundStyle = MyCtrls.RoundStyle.All;
            btn.Size = new System.Drawing.Size(80, 32);
            btn.Text = BtnText;
            btn.UseVisualStyleBackColor = true;
            btn.Click += ClickHandler;
            return btn;
        }

        private static Label NewLab(string LabText, int LocX, int LocY)
        {
            Label lab = new Label();
            lab.AutoSize = true;
            lab.Location = new System.Drawing.Point(LocX, LocY);
            lab.Text = LabText;
            return lab;
        }

        private void InitializeComponent()
        {
            this.AutoSaveInvoFileCb = new System.Windows.Forms.CheckBox();
            this.SaveSetPanel = new System.Windows.Forms.Panel();
            this.LocalSaveRb = new System.Windows.Forms.RadioButton();
            this.RemoteSaveRb = new System.Windows.Forms.RadioButton();
            this.InvoSavePathTb = new System.Windows.Forms.TextBox();
            this.EbSavePathTb = new System.Windows.Forms.TextBox();
            this.ServUserNameTb = new System.Windows.Forms.TextBox();
            this.ServPswTb = new System.Windows.Forms.TextBox();
            this.RenameInvoFileCb = new System.Windows.Forms.CheckBox();
            this.RenameOptPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SaveSetPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoSaveInvoFileCb
            // 
            this.AutoSaveInvoFileCb.AutoSize = true;
            this.AutoSaveInvoFileCb.Location = new System.Drawing.Point(16, 12);
            this.AutoSaveInvoFileCb.Name = "AutoSaveInvoFileCb";
            this.AutoSaveInvoFileCb.Text = "保存票据时自动归档发票文件(PDF/OFD)";
            this.AutoSaveInvoFileCb.Click += new System.EventHandler(this.RefreshCtrlState);
            // 
            // LocalSaveRb / RemoteSaveRb
            // 
            this.LocalSaveRb.AutoSize = true;
            this.LocalSaveRb.Location = new System.Drawing.Point(8, 6);
            this.LocalSaveRb.Name = "LocalSaveRb";
            this.LocalSaveRb.Text = "保存到本机文件夹";
            this.LocalSaveRb.CheckedChanged += new System.EventHandler(this.RefreshCtrlState);
            this.RemoteSaveRb.AutoSize = true;
            this.RemoteSaveRb.Location = new System.Drawing.Point(200, 6);
            this.RemoteSaveRb.Name = "RemoteSaveRb";
            this.RemoteSaveRb.Text = "保存到局域网共享文件夹";
            this.RemoteSaveRb.CheckedChanged += new System.EventHandler(this.RefreshCtrlState);
            // 
            // 保存路径及共享文件夹账号
            // 
            this.InvoSavePathLab = NewLab("发票文件保存路径:", 8, 44);
            this.InvoSavePathTb.Location = new System.Drawing.Point(150, 40);
            this.InvoSavePathTb.Name = "InvoSavePathTb";
            this.InvoSavePathTb.Size = new System.Drawing.Size(330, 27);
            this.SelInvoSavePathBtn = NewBtn("选 择", 490, 38, this.SelInvoSavePathBtn_Click);
            this.EbSavePathLab = NewLab("财政票据保存路径:", 8, 84);
            this.EbSavePathTb.Location = new System.Drawing.Point(150, 80);
            this.EbSavePathTb.Name = "EbSavePathTb";
            this.EbSavePathTb.Size = new System.Drawing.Size(330, 27);
            this.SelEbSavePathBtn = NewBtn("选 择", 490, 78, this.SelEbSavePathBtn_Click);
            this.ServUserNameLab = NewLab("共享文件夹用户名:", 8, 124);
            this.ServUserNameTb.Location = new System.Drawing.Point(150, 120);
            this.ServUserNameTb.Name = "ServUserNameTb";
            this.ServUserNameTb.Size = new System.Drawing.Size(150, 27);
            this.ServPswLab = NewLab("密码:", 310, 124);
            this.ServPswTb.Location = new System.Drawing.Point(360, 120);
            this.ServPswTb.Name = "ServPswTb";
            this.ServPswTb.PasswordChar = '*';
            this.ServPswTb.Size = new System.Drawing.Size(120, 27);
            // 
            // RenameInvoFileCb / RenameOptPanel
            // 
            this.RenameInvoFileCb.AutoSize = true;
            this.RenameInvoFileCb.Location = new System.Drawing.Point(8, 162);
            this.RenameInvoFileCb.Name = "RenameInvoFileCb";
            this.RenameInvoFileCb.Text = "归档时将文件重命名为“发票代码_发票号码”，并附加：";
            this.RenameInvoFileCb.Click += new System.EventHandler(this.RefreshCtrlState);
            this.RenameOptPanel.Location = new System.Drawing.Point(26, 190);
            this.RenameOptPanel.Name = "RenameOptPanel";
            this.RenameOptPanel.Size = new System.Drawing.Size(544, 34);
            foreach (string optItem in RenameOptItems)
            {
                CheckBox optCb = new CheckBox();
                optCb.AutoSize = true;
                optCb.Text = optItem;
                this.RenameOptPanel.Controls.Add(optCb);
                RenameOptCbList.Add(optCb);
            }
            // 
            // SaveSetPanel
            // 
            this.SaveSetPanel.Controls.Add(this.LocalSaveRb);
            this.SaveSetPanel.Controls.Add(this.RemoteSaveRb);
            this.SaveSetPanel.Controls.Add(this.InvoSavePathLab);
            this.SaveSetPanel.Controls.Add(this.InvoSavePathTb);
            this.SaveSetPanel.Controls.Add(this.SelInvoSavePathBtn);
            this.SaveSetPanel.Controls.Add(this.EbSavePathLab);
            this.SaveSetPanel.Controls.Add(this.EbSavePathTb);
            this.SaveSetPanel.Controls.Add(this.SelEbSavePathBtn);
            this.SaveSetPanel.Controls.Add(this.ServUserNameLab);
            this.SaveSetPanel.Controls.Add(this.ServUserNameTb);
            this.SaveSetPanel.Controls.Add(this.ServPswLab);
            this.SaveSetPanel.Controls.Add(this.ServPswTb);
            this.SaveSetPanel.Controls.Add(this.RenameInvoFileCb);
            this.SaveSetPanel.Controls.Add(this.RenameOptPanel);
            this.SaveSetPanel.Location = new System.Drawing.Point(8, 40);
            this.SaveSetPanel.Name = "SaveSetPanel";
            this.SaveSetPanel.Size = new System.Drawing.Size(580, 232);
            // 
            // 按钮
            // 
            this.SubmitBtn = NewBtn("确 定", 410, 284, this.SubmitBtn_Click);
            this.RetBtn = NewBtn("返 回", 500, 284, this.RetBtn_Click);
            // 
            // UcInvoFileSaveMgmnt
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.AutoSaveInvoFileCb);
            this.Controls.Add(this.SaveSetPanel);
            this.Controls.Add(this.SubmitBtn);
            this.Controls.Add(this.RetBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcInvoFileSaveMgmnt";
            this.Size = new System.Drawing.Size(600, 330);
            this.Load += new System.EventHandler(this.UcInvoFileSaveMgmnt_Load);
            this.SaveSetPanel.ResumeLayout(false);
            this.SaveSetPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
