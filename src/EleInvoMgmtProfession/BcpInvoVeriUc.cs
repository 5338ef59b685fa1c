using System;
using System.Windows.Forms;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 区块链电子发票查验结果显示控件：显示扫码时从税局区块链发票平台取得的发票数据(VerResBak)
    /// </summary>
    public class BcpInvoVeriUc : UserControl
    {
        /// <summary>
        /// 为true时表示尚无从税局平台取得的数据，需扫描发票二维码联网查询
        /// </summary>
        public bool NeedHttpQry = true;
        /// <summary>
        /// 扫码时取得的区块链发票数据
        /// </summary>
        public BcInvoHelper.BcInvoVeriResClass VerResBak = null;

        private Form ParentFrm = null;
        private Label VeriResLab;
        private ListView VeriResLv;
        private MyCtrls.ButtonAdvEx RetBtn;

        public BcpInvoVeriUc()
        {
            InitializeComponent();
        }

        private void BcpInvoVeriUc_Load(object sender, EventArgs e)
        {
            ParentFrm = this.Parent as Form;
            VeriResLv.Items.Clear();
            if (NeedHttpQry || VerResBak == null || string.IsNullOrEmpty(VerResBak.BcfpNo))
            {
                VeriResLab.Text = "未取得此张区块链电子发票的平台数据！\r\n请使用扫码枪扫描发票二维码后再查验。";
                VeriResLab.ForeColor = System.Drawing.Color.Red;
                return;
            }
            bool fNormal = string.IsNullOrEmpty(VerResBak.BcfpState) || VerResBak.BcfpState == "已开票";
            VeriResLab.Text = fNormal ? "查验结果：与税务机关区块链电子发票平台数据一致" : "查验结果：发票状态异常（" + VerResBak.BcfpState + "）";
            VeriResLab.ForeColor = fNormal ? System.Drawing.Color.SeaGreen : System.Drawing.Color.Red;
            string[,] items = {
                { "发票类型", VerResBak.BcInvoDispName },
                { "所属地区", VerResBak.BcInvoRegion },
                { "发票代码", VerResBak.BcfpCode },
                { "发票号码", VerResBak.BcfpNo },
                { "开票日期", VerResBak.BcfpDate },
                { "金    额", VerResBak.BcfpAmnt },
                { "税    额", VerResBak.BcfpTaxAmnt },
                { "价税合计", VerResBak.BcfpTaxAndAmnt },
                { "校 验 码", VerResBak.BcfpHashCode },
                { "销方名称", VerResBak.BcfpSelerName },
                { "销方税号", VerResBak.BcfpSellerTaxNo },
                { "购方名称", VerResBak.BcfpBuyerName },
                { "发票状态", VerResBak.BcfpState }
            };
            for (int i = 0; i < items.GetLength(0); i++)
            {
                VeriResLv.Items.Add(new ListViewItem(new string[] { items[i, 0], items[i, 1] ?? string.Empty }));
            }
        }

        private void RetBtn_Click(object sender, EventArgs e)
        {
            if (ParentFrm != null)
            {
                ParentFrm.Close();
            }
        }

        private void InitializeComponent()
        {
            this.VeriResLab = new System.Windows.Forms.Label();
            this.VeriResLv = new System.Windows.Forms.ListView();
            this.RetBtn = new MyCtrls.ButtonAdvEx();
            this.SuspendLayout();
            // 
            // VeriResLab
            // 
            this.VeriResLab.Location = new System.Drawing.Point(12, 8);
            this.VeriResLab.Name = "VeriResLab";
            this.VeriResLab.Size = new System.Drawing.Size(496, 44);
            this.VeriResLab.TabIndex = 0;
            // 
            // VeriResLv
            // 
            this.VeriResLv.Columns.Add("项目", 100);
            this.VeriResLv.Columns.Add("内容", 380);
            this.VeriResLv.FullRowSelect = true;
            this.VeriResLv.GridLines = true;
            this.VeriResLv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.VeriResLv.Location = new System.Drawing.Point(12, 56);
            this.VeriResLv.Name = "VeriResLv";
            this.VeriResLv.Size = new System.Drawing.Size(496, 330);
            this.VeriResLv.TabIndex = 1;
            this.VeriResLv.View = System.Windows.Forms.View.Details;
            // 
            // RetBtn
            // 
            this.RetBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.RetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RetBtn.ForeColor = System.Drawing.Color.White;
            this.RetBtn.Location = new System.Drawing.Point(428, 396);
            this.RetBtn.Name = "RetBtn";
            this.RetBtn.Radius = 10;
            this.RetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RetBtn.Size = new System.Drawing.Size(80, 32);
            this.RetBtn.TabIndex = 2;
            this.RetBtn.Text = "返 回";
            this.RetBtn.UseVisualStyleBackColor = true;
            this.RetBtn.Click += new System.EventHandler(this.RetBtn_Click);
            // 
            // BcpInvoVeriUc
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.VeriResLab);
            this.Controls.Add(this.VeriResLv);
            this.Controls.Add(this.RetBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BcpInvoVeriUc";
            this.Size = new System.Drawing.Size(520, 440);
            this.Load += new System.EventHandler(this.BcpInvoVeriUc_Load);
            this.ResumeLayout(false);
        }
    }
}
