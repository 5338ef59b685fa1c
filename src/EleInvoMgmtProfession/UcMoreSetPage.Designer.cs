namespace EleInvoMgmtProfession
{
    partial class UcMoreSetPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum MoreSetPagePassDat;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcMoreSetPage));
            this.SelTicketInputBtnPanel = new System.Windows.Forms.Panel();
            this.ExpPartmMgmntPb = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label138 = new System.Windows.Forms.Label();
            this.InvoVeriSetPb = new System.Windows.Forms.PictureBox();
            this.OptBakAndRecovPanel = new System.Windows.Forms.Panel();
            this.label144 = new System.Windows.Forms.Label();
            this.OptBakAndRecovPb = new System.Windows.Forms.PictureBox();
            this.panel27 = new System.Windows.Forms.Panel();
            this.label140 = new System.Windows.Forms.Label();
            this.UserInfoMgmntPb = new System.Windows.Forms.PictureBox();
            this.ExpPersonMgmtPanel = new System.Windows.Forms.Panel();
            this.label147 = new System.Windows.Forms.Label();
            this.InvoFileSaveSetPb = new System.Windows.Forms.PictureBox();
            this.OptSettingPanel = new System.Windows.Forms.Panel();
            this.label146 = new System.Windows.Forms.Label();
            this.CopInfoSetPb = new System.Windows.Forms.PictureBox();
            this.UserMgmtPbPanel = new System.Windows.Forms.Panel();
            this.label155 = new System.Windows.Forms.Label();
            this.ComSetPb = new System.Windows.Forms.PictureBox();
            this.InvoTypeMgmntPanel = new System.Windows.Forms.Panel();
            this.InvoTypeMgmntPb = new System.Windows.Forms.PictureBox();
            this.label136 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.FindPswPb = new System.Windows.Forms.PictureBox();
            this.ScannerSetPanel = new System.Windows.Forms.Panel();
            this.label143 = new System.Windows.Forms.Label();
            this.ScannerSetPb = new System.Windows.Forms.PictureBox();
            this.SelTicketInputBtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExpPartmMgmntPb)).BeginInit();
            this.panel25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoVeriSetPb)).BeginInit();
            this.OptBakAndRecovPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OptBakAndRecovPb)).BeginInit();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserInfoMgmntPb)).BeginInit();
            this.ExpPersonMgmtPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoFileSaveSetPb)).BeginInit();
            this.OptSettingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CopInfoSetPb)).BeginInit();
            this.UserMgmtPbPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComSetPb)).BeginInit();
            this.InvoTypeMgmntPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoTypeMgmntPb)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FindPswPb)).BeginInit();
            this.ScannerSetPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScannerSetPb)).BeginInit();
            this.SuspendLayout();
            // 
            // SelTicketInputBtnPanel
            // 
            this.SelTicketInputBtnPanel.Controls.Add(this.ExpPartmMgmntPb);
            this.SelTicketInputBtnPanel.Controls.Add(this.label1);
            this.SelTicketInputBtnPanel.Location = new System.Drawing.Point(197, 3);
            this.SelTicketInputBtnPanel.Name = "SelTicketInputBtnPanel";
            this.SelTicketInputBtnPanel.Size = new System.Drawing.Size(121, 147);
            this.SelTicketInputBtnPanel.TabIndex = 1;
            // 
            // ExpPartmMgmntPb
            // 
            this.ExpPartmMgmntPb.BackColor = System.Drawing.Color.White;
            this.ExpPartmMgmntPb.Image = ((System.Drawing.Image)(resources.GetObject("ExpPartmMgmntPb.Image")));
            this.ExpPartmMgmntPb.Location = new System.Drawing.Point(23, 15);
            this.ExpPartmMgmntPb.Name = "ExpPartmMgmntPb";
            this.ExpPartmMgmntPb.Size = new System.Drawing.Size(75, 75);
            this.ExpPartmMgmntPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ExpPartmMgmntPb.TabIndex = 0;
            this.ExpPartmMgmntPb.TabStop = false;
            this.ExpPartmMgmntPb.Click += new System.EventHandler(this.ExpPartmMgmntPb_Click);
            this.ExpPartmMgmntPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.ExpPartmMgmntPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "报销部门管理";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.label138);
            this.panel25.Controls.Add(this.InvoVeriSetPb);
            this.panel25.Location = new System.Drawing.Point(363, 3);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(121, 147);
            this.panel25.TabIndex = 2;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(9, 100);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(99, 20);
            this.label138.TabIndex = 0;
            this.label138.Text = "发票查验设定";
            // 
            // InvoVeriSetPb
            // 
            this.InvoVeriSetPb.BackColor = System.Drawing.Color.White;
            this.InvoVeriSetPb.Image = ((System.Drawing.Image)(resources.GetObject("InvoVeriSetPb.Image")));
            this.InvoVeriSetPb.Location = new System.Drawing.Point(21, 15);
            this.InvoVeriSetPb.Name = "InvoVeriSetPb";
            this.InvoVeriSetPb.Size = new System.Drawing.Size(75, 75);
            this.InvoVeriSetPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.InvoVeriSetPb.TabIndex = 0;
            this.InvoVeriSetPb.TabStop = false;
            this.InvoVeriSetPb.Click += new System.EventHandler(this.InvoVeriSetPb_Click);
            this.InvoVeriSetPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.InvoVeriSetPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // OptBakAndRecovPanel
            // 
            this.OptBakAndRecovPanel.Controls.Add(this.label144);
            this.OptBakAndRecovPanel.Controls.Add(this.OptBakAndRecovPb);
            this.OptBakAndRecovPanel.Location = new System.Drawing.Point(529, 159);
            this.OptBakAndRecovPanel.Name = "OptBakAndRecovPanel";
            this.OptBakAndRecovPanel.Size = new System.Drawing.Size(121, 147);
            this.OptBakAndRecovPanel.TabIndex = 7;
            this.OptBakAndRecovPanel.Visible = false;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(36, 100);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(48, 20);
            this.label144.TabIndex = 0;
            this.label144.Text = "备用2";
            // 
            // OptBakAndRecovPb
            // 
            this.OptBakAndRecovPb.BackColor = System.Drawing.Color.White;
            this.OptBakAndRecovPb.Image = ((System.Drawing.Image)(resources.GetObject("OptBakAndRecovPb.Image")));
            this.OptBakAndRecovPb.Location = new System.Drawing.Point(23, 17);
            this.OptBakAndRecovPb.Name = "OptBakAndRecovPb";
            this.OptBakAndRecovPb.Size = new System.Drawing.Size(75, 75);
            this.OptBakAndRecovPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.OptBakAndRecovPb.TabIndex = 0;
            this.OptBakAndRecovPb.TabStop = false;
            this.OptBakAndRecovPb.Click += new System.EventHandler(this.OptBakAndRecovPb_Click);
            this.OptBakAndRecovPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.OptBakAndRecovPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.label140);
            this.panel27.Controls.Add(this.UserInfoMgmntPb);
            this.panel27.Location = new System.Drawing.Point(197, 159);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(121, 147);
            this.panel27.TabIndex = 6;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(24, 100);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(69, 20);
            this.label140.TabIndex = 0;
            this.label140.Text = "帐号管理";
            // 
            // UserInfoMgmntPb
            // 
            this.UserInfoMgmntPb.BackColor = System.Drawing.Color.White;
            this.UserInfoMgmntPb.Image = ((System.Drawing.Image)(resources.GetObject("UserInfoMgmntPb.Image")));
            this.UserInfoMgmntPb.Location = new System.Drawing.Point(21, 17);
            this.UserInfoMgmntPb.Name = "UserInfoMgmntPb";
            this.UserInfoMgmntPb.Size = new System.Drawing.Size(75, 75);
            this.UserInfoMgmntPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.UserInfoMgmntPb.TabIndex = 0;
            this.UserInfoMgmntPb.TabStop = false;
            this.UserInfoMgmntPb.Click += new System.EventHandler(this.UserInfoMgmntPb_Click);
            this.UserInfoMgmntPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.UserInfoMgmntPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // ExpPersonMgmtPanel
            // 
            this.ExpPersonMgmtPanel.Controls.Add(this.label147);
            this.ExpPersonMgmtPanel.Controls.Add(this.InvoFileSaveSetPb);
            this.ExpPersonMgmtPanel.Location = new System.Drawing.Point(529, 3);
            this.ExpPersonMgmtPanel.Name = "ExpPersonMgmtPanel";
            this.ExpPersonMgmtPanel.Size = new System.Drawing.Size(121, 147);
            this.ExpPersonMgmtPanel.TabIndex = 3;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(24, 100);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(69, 40);
            this.label147.TabIndex = 0;
            this.label147.Text = "发票文件\r\n保存设定";
            // 
            // InvoFileSaveSetPb
            // 
            this.InvoFileSaveSetPb.BackColor = System.Drawing.Color.White;
            this.InvoFileSaveSetPb.Image = ((System.Drawing.Image)(resources.GetObject("InvoFileSaveSetPb.Image")));
            this.InvoFileSaveSetPb.Location = new System.Drawing.Point(21, 17);
            this.InvoFileSaveSetPb.Name = "InvoFileSaveSetPb";
            this.InvoFileSaveSetPb.Size = new System.Drawing.Size(75, 75);
            this.InvoFileSaveSetPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.InvoFileSaveSetPb.TabIndex = 0;
            this.InvoFileSaveSetPb.TabStop = false;
            this.InvoFileSaveSetPb.Click += new System.EventHandler(this.InvoFileSaveSetPb_Click);
            this.InvoFileSaveSetPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.InvoFileSaveSetPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // OptSettingPanel
            // 
            this.OptSettingPanel.Controls.Add(this.label146);
            this.OptSettingPanel.Controls.Add(this.CopInfoSetPb);
            this.OptSettingPanel.Location = new System.Drawing.Point(31, 159);
            this.OptSettingPanel.Name = "OptSettingPanel";
            this.OptSettingPanel.Size = new System.Drawing.Size(121, 147);
            this.OptSettingPanel.TabIndex = 5;
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(11, 100);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(99, 20);
            this.label146.TabIndex = 0;
            this.label146.Text = "公司信息设定";
            // 
            // CopInfoSetPb
            // 
            this.CopInfoSetPb.BackColor = System.Drawing.Color.White;
            this.CopInfoSetPb.Image = ((System.Drawing.Image)(resources.GetObject("CopInfoSetPb.Image")));
            this.CopInfoSetPb.Location = new System.Drawing.Point(23, 17);
            this.CopInfoSetPb.Name = "CopInfoSetPb";
            this.CopInfoSetPb.Size = new System.Drawing.Size(75, 75);
            this.CopInfoSetPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CopInfoSetPb.TabIndex = 0;
            this.CopInfoSetPb.TabStop = false;
            this.CopInfoSetPb.Click += new System.EventHandler(this.CopInfoSetPb_Click);
            this.CopInfoSetPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.CopInfoSetPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // UserMgmtPbPanel
            // 
            this.UserMgmtPbPanel.Controls.Add(this.label155);
            this.UserMgmtPbPanel.Controls.Add(this.ComSetPb);
            this.UserMgmtPbPanel.Location = new System.Drawing.Point(695, 3);
            this.UserMgmtPbPanel.Name = "UserMgmtPbPanel";
            this.UserMgmtPbPanel.Size = new System.Drawing.Size(121, 147);
            this.UserMgmtPbPanel.TabIndex = 4;
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(25, 100);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(69, 20);
            this.label155.TabIndex = 0;
            this.label155.Text = "通用设定";
            // 
            // ComSetPb
            // 
            this.ComSetPb.BackColor = System.Drawing.Color.White;
            this.ComSetPb.Image = ((System.Drawing.Image)(resources.GetObject("ComSetPb.Image")));
            this.ComSetPb.Location = new System.Drawing.Point(22, 17);
            this.ComSetPb.Name = "ComSetPb";
            this.ComSetPb.Size = new System.Drawing.Size(75, 75);
            this.ComSetPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ComSetPb.TabIndex = 0;
            this.ComSetPb.TabStop = false;
            this.ComSetPb.Click += new System.EventHandler(this.ComSetPb_Click);
            this.ComSetPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.ComSetPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // InvoTypeMgmntPanel
            // 
            this.InvoTypeMgmntPanel.Controls.Add(this.InvoTypeMgmntPb);
            this.InvoTypeMgmntPanel.Controls.Add(this.label136);
            this.InvoTypeMgmntPanel.Location = new System.Drawing.Point(31, 3);
            this.InvoTypeMgmntPanel.Name = "InvoTypeMgmntPanel";
            this.InvoTypeMgmntPanel.Size = new System.Drawing.Size(121, 147);
            this.InvoTypeMgmntPanel.TabIndex = 0;
            // 
            // InvoTypeMgmntPb
            // 
            this.InvoTypeMgmntPb.BackColor = System.Drawing.Color.White;
            this.InvoTypeMgmntPb.Image = ((System.Drawing.Image)(resources.GetObject("InvoTypeMgmntPb.Image")));
            this.InvoTypeMgmntPb.Location = new System.Drawing.Point(22, 17);
            this.InvoTypeMgmntPb.Name = "InvoTypeMgmntPb";
            this.InvoTypeMgmntPb.Size = new System.Drawing.Size(75, 70);
            this.InvoTypeMgmntPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.InvoTypeMgmntPb.TabIndex = 0;
            this.InvoTypeMgmntPb.TabStop = false;
            this.InvoTypeMgmntPb.Click += new System.EventHandler(this.InvoTypeMgmntPb_Click);
            this.InvoTypeMgmntPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.InvoTypeMgmntPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(10, 100);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(99, 20);
            this.label136.TabIndex = 0;
            this.label136.Text = "票据分类管理";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.FindPswPb);
            this.panel2.Location = new System.Drawing.Point(695, 159);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(121, 147);
            this.panel2.TabIndex = 9;
            this.panel2.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "备用3";
            // 
            // FindPswPb
            // 
            this.FindPswPb.BackColor = System.Drawing.Color.White;
            this.FindPswPb.Image = ((System.Drawing.Image)(resources.GetObject("FindPswPb.Image")));
            this.FindPswPb.Location = new System.Drawing.Point(22, 17);
            this.FindPswPb.Name = "FindPswPb";
            this.FindPswPb.Size = new System.Drawing.Size(75, 75);
            this.FindPswPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.FindPswPb.TabIndex = 0;
            this.FindPswPb.TabStop = false;
            this.FindPswPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.FindPswPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // ScannerSetPanel
            // 
            this.ScannerSetPanel.Controls.Add(this.label143);
            this.ScannerSetPanel.Controls.Add(this.ScannerSetPb);
            this.ScannerSetPanel.Location = new System.Drawing.Point(363, 159);
            this.ScannerSetPanel.Name = "ScannerSetPanel";
            this.ScannerSetPanel.Size = new System.Drawing.Size(121, 147);
            this.ScannerSetPanel.TabIndex = 8;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(16, 100);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(84, 20);
            this.label143.TabIndex = 0;
            this.label143.Text = "扫描枪设置";
            // 
            // ScannerSetPb
            // 
            this.ScannerSetPb.BackColor = System.Drawing.Color.White;
            this.ScannerSetPb.Image = ((System.Drawing.Image)(resources.GetObject("ScannerSetPb.Image")));
            this.ScannerSetPb.Location = new System.Drawing.Point(26, 22);
            this.ScannerSetPb.Name = "ScannerSetPb";
            this.ScannerSetPb.Size = new System.Drawing.Size(65, 65);
            this.ScannerSetPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ScannerSetPb.TabIndex = 0;
            this.ScannerSetPb.TabStop = false;
            this.ScannerSetPb.Click += new System.EventHandler(this.ScannerSetPb_Click);
            this.ScannerSetPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.ScannerSetPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // UcMoreSetPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SelTicketInputBtnPanel);
            this.Controls.Add(this.panel25);
            this.Controls.Add(this.OptBakAndRecovPanel);
            this.Controls.Add(this.panel27);
            this.Controls.Add(this.ExpPersonMgmtPanel);
            this.Controls.Add(this.OptSettingPanel);
            this.Controls.Add(this.UserMgmtPbPanel);
            this.Controls.Add(this.InvoTypeMgmntPanel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ScannerSetPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcMoreSetPage";
            this.Size = new System.Drawing.Size(845, 332);
            this.Load += new System.EventHandler(this.UcMoreSetPage_Load);
            this.SelTicketInputBtnPanel.ResumeLayout(false);
            this.SelTicketInputBtnPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExpPartmMgmntPb)).EndInit();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoVeriSetPb)).EndInit();
            this.OptBakAndRecovPanel.ResumeLayout(false);
            this.OptBakAndRecovPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OptBakAndRecovPb)).EndInit();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserInfoMgmntPb)).EndInit();
            this.ExpPersonMgmtPanel.ResumeLayout(false);
            this.ExpPersonMgmtPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoFileSaveSetPb)).EndInit();
            this.OptSettingPanel.ResumeLayout(false);
            this.OptSettingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CopInfoSetPb)).EndInit();
            this.UserMgmtPbPanel.ResumeLayout(false);
            this.UserMgmtPbPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComSetPb)).EndInit();
            this.InvoTypeMgmntPanel.ResumeLayout(false);
            this.InvoTypeMgmntPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoTypeMgmntPb)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FindPswPb)).EndInit();
            this.ScannerSetPanel.ResumeLayout(false);
            this.ScannerSetPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScannerSetPb)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Panel SelTicketInputBtnPanel;
        private System.Windows.Forms.PictureBox ExpPartmMgmntPb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.PictureBox InvoVeriSetPb;
        private System.Windows.Forms.Panel OptBakAndRecovPanel;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.PictureBox OptBakAndRecovPb;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.PictureBox UserInfoMgmntPb;
        private System.Windows.Forms.Panel ExpPersonMgmtPanel;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.PictureBox InvoFileSaveSetPb;
        private System.Windows.Forms.Panel OptSettingPanel;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.PictureBox CopInfoSetPb;
        private System.Windows.Forms.Panel UserMgmtPbPanel;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.PictureBox ComSetPb;
        private System.Windows.Forms.Panel InvoTypeMgmntPanel;
        private System.Windows.Forms.PictureBox InvoTypeMgmntPb;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel ScannerSetPanel;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.PictureBox FindPswPb;
        private System.Windows.Forms.PictureBox ScannerSetPb;
    }
}
