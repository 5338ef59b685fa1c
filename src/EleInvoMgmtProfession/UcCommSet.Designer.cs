namespace EleInvoMgmtProfession
{
    partial class UcCommSet
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.CloseNoticeCb = new System.Windows.Forms.CheckBox();
            this.KeepLastInvoBuyerNameCb = new System.Windows.Forms.CheckBox();
            this.KeepLastInvoSlCb = new System.Windows.Forms.CheckBox();
            this.ChkBuyerMsgEnCb = new System.Windows.Forms.CheckBox();
            this.MainFrmMaxEnCb = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RetBtn = new MyCtrls.ButtonAdvEx();
            this.SubmitBtn = new MyCtrls.ButtonAdvEx();
            this.VoucherNoAddCb = new System.Windows.Forms.CheckBox();
            this.SaveInvoNoTipCb = new System.Windows.Forms.CheckBox();
            this.EnAutoBackupDbCb = new System.Windows.Forms.CheckBox();
            this.KeepLastVochNoCb = new System.Windows.Forms.CheckBox();
            this.OvMouthSetNud = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.InvoDateNotCurYearTipCb = new System.Windows.Forms.CheckBox();
            this.InvoDateBeforCurMouthTipCb = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.InputSetGb = new System.Windows.Forms.GroupBox();
            this.ExpPersonAllowNullCb = new System.Windows.Forms.CheckBox();
            this.SysSetGb = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OvMouthSetNud)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.InputSetGb.SuspendLayout();
            this.SysSetGb.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseNoticeCb
            // 
            this.CloseNoticeCb.AutoSize = true;
            this.CloseNoticeCb.Location = new System.Drawing.Point(358, 30);
            this.CloseNoticeCb.Margin = new System.Windows.Forms.Padding(2);
            this.CloseNoticeCb.Name = "CloseNoticeCb";
            this.CloseNoticeCb.Size = new System.Drawing.Size(151, 24);
            this.CloseNoticeCb.TabIndex = 4;
            this.CloseNoticeCb.Text = "关闭系统消息通知";
            this.CloseNoticeCb.UseVisualStyleBackColor = true;
            // 
            // KeepLastInvoBuyerNameCb
            // 
            this.KeepLastInvoBuyerNameCb.AutoSize = true;
            this.KeepLastInvoBuyerNameCb.Location = new System.Drawing.Point(25, 67);
            this.KeepLastInvoBuyerNameCb.Margin = new System.Windows.Forms.Padding(2);
            this.KeepLastInvoBuyerNameCb.Name = "KeepLastInvoBuyerNameCb";
            this.KeepLastInvoBuyerNameCb.Size = new System.Drawing.Size(256, 24);
            this.KeepLastInvoBuyerNameCb.TabIndex = 3;
            this.KeepLastInvoBuyerNameCb.Text = "扫码时保留上一张发票的销方名称";
            this.KeepLastInvoBuyerNameCb.UseVisualStyleBackColor = true;
            // 
            // KeepLastInvoSlCb
            // 
            this.KeepLastInvoSlCb.AutoSize = true;
            this.KeepLastInvoSlCb.Location = new System.Drawing.Point(25, 35);
            this.KeepLastInvoSlCb.Margin = new System.Windows.Forms.Padding(2);
            this.KeepLastInvoSlCb.Name = "KeepLastInvoSlCb";
            this.KeepLastInvoSlCb.Size = new System.Drawing.Size(226, 24);
            this.KeepLastInvoSlCb.TabIndex = 2;
            this.KeepLastInvoSlCb.Text = "扫码时保留上一张发票的税率";
            this.KeepLastInvoSlCb.UseVisualStyleBackColor = true;
            // 
            // ChkBuyerMsgEnCb
            // 
            this.ChkBuyerMsgEnCb.AutoSize = true;
            this.ChkBuyerMsgEnCb.Location = new System.Drawing.Point(358, 35);
            this.ChkBuyerMsgEnCb.Margin = new System.Windows.Forms.Padding(2);
            this.ChkBuyerMsgEnCb.Name = "ChkBuyerMsgEnCb";
            this.ChkBuyerMsgEnCb.Size = new System.Drawing.Size(121, 24);
            this.ChkBuyerMsgEnCb.TabIndex = 0;
            this.ChkBuyerMsgEnCb.Text = "购方信息核对";
            this.ChkBuyerMsgEnCb.UseVisualStyleBackColor = true;
            this.ChkBuyerMsgEnCb.Click += new System.EventHandler(this.ChkBuyerMsgEnCb_Click);
            // 
            // MainFrmMaxEnCb
            // 
            this.MainFrmMaxEnCb.AutoSize = true;
            this.MainFrmMaxEnCb.Location = new System.Drawing.Point(25, 62);
            this.MainFrmMaxEnCb.Margin = new System.Windows.Forms.Padding(2);
            this.MainFrmMaxEnCb.Name = "MainFrmMaxEnCb";
            this.MainFrmMaxEnCb.Size = new System.Drawing.Size(136, 24);
            this.MainFrmMaxEnCb.TabIndex = 5;
            this.MainFrmMaxEnCb.Text = "窗体最大化使能";
            this.MainFrmMaxEnCb.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.RetBtn);
            this.panel1.Controls.Add(this.SubmitBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 439);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(679, 60);
            this.panel1.TabIndex = 8;
            // 
            // RetBtn
            // 
            this.RetBtn.BaseColor = System.Drawing.Color.LightSalmon;
            this.RetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RetBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RetBtn.ForeColor = System.Drawing.Color.White;
            this.RetBtn.Location = new System.Drawing.Point(349, 5);
            this.RetBtn.Name = "RetBtn";
            this.RetBtn.Radius = 10;
            this.RetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RetBtn.Size = new System.Drawing.Size(90, 35);
            this.RetBtn.TabIndex = 1;
            this.RetBtn.Text = "返 回";
            this.RetBtn.UseVisualStyleBackColor = true;
            this.RetBtn.Click += new System.EventHandler(this.RetBtn_Click);
            // 
            // SubmitBtn
            // 
            this.SubmitBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.SubmitBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SubmitBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SubmitBtn.ForeColor = System.Drawing.Color.White;
            this.SubmitBtn.Location = new System.Drawing.Point(244, 5);
            this.SubmitBtn.Name = "SubmitBtn";
            this.SubmitBtn.Radius = 10;
            this.SubmitBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SubmitBtn.Size = new System.Drawing.Size(90, 35);
            this.SubmitBtn.TabIndex = 0;
            this.SubmitBtn.Text = "确 定";
            this.SubmitBtn.UseVisualStyleBackColor = true;
            this.SubmitBtn.Click += new System.EventHandler(this.SubmitBtn_Click);
            // 
            // VoucherNoAddCb
            // 
            this.VoucherNoAddCb.AutoSize = true;
            this.VoucherNoAddCb.Location = new System.Drawing.Point(25, 131);
            this.VoucherNoAddCb.Margin = new System.Windows.Forms.Padding(2);
            this.VoucherNoAddCb.Name = "VoucherNoAddCb";
            this.VoucherNoAddCb.Size = new System.Drawing.Size(151, 24);
            this.VoucherNoAddCb.TabIndex = 8;
            this.VoucherNoAddCb.Text = "保存后凭证号加一";
            this.VoucherNoAddCb.UseVisualStyleBackColor = true;
            // 
            // SaveInvoNoTipCb
            // 
            this.SaveInvoNoTipCb.AutoSize = true;
            this.SaveInvoNoTipCb.Location = new System.Drawing.Point(358, 67);
            this.SaveInvoNoTipCb.Margin = new System.Windows.Forms.Padding(2);
            this.SaveInvoNoTipCb.Name = "SaveInvoNoTipCb";
            this.SaveInvoNoTipCb.Size = new System.Drawing.Size(121, 24);
            this.SaveInvoNoTipCb.TabIndex = 7;
            this.SaveInvoNoTipCb.Text = "保存时不提示";
            this.SaveInvoNoTipCb.UseVisualStyleBackColor = true;
            // 
            // EnAutoBackupDbCb
            // 
            this.EnAutoBackupDbCb.AutoSize = true;
            this.EnAutoBackupDbCb.Location = new System.Drawing.Point(25, 30);
            this.EnAutoBackupDbCb.Margin = new System.Windows.Forms.Padding(2);
            this.EnAutoBackupDbCb.Name = "EnAutoBackupDbCb";
            this.EnAutoBackupDbCb.Size = new System.Drawing.Size(211, 24);
            this.EnAutoBackupDbCb.TabIndex = 5;
            this.EnAutoBackupDbCb.Text = "退出系统时自动备份数据库";
            this.EnAutoBackupDbCb.UseVisualStyleBackColor = true;
            // 
            // KeepLastVochNoCb
            // 
            this.KeepLastVochNoCb.AutoSize = true;
            this.KeepLastVochNoCb.Location = new System.Drawing.Point(25, 99);
            this.KeepLastVochNoCb.Margin = new System.Windows.Forms.Padding(2);
            this.KeepLastVochNoCb.Name = "KeepLastVochNoCb";
            this.KeepLastVochNoCb.Size = new System.Drawing.Size(166, 24);
            this.KeepLastVochNoCb.TabIndex = 3;
            this.KeepLastVochNoCb.Text = "保留上一次的凭证号";
            this.KeepLastVochNoCb.UseVisualStyleBackColor = true;
            // 
            // OvMouthSetNud
            // 
            this.OvMouthSetNud.Enabled = false;
            this.OvMouthSetNud.Location = new System.Drawing.Point(217, 62);
            this.OvMouthSetNud.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.OvMouthSetNud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OvMouthSetNud.Name = "OvMouthSetNud";
            this.OvMouthSetNud.Size = new System.Drawing.Size(70, 27);
            this.OvMouthSetNud.TabIndex = 9;
            this.OvMouthSetNud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.InvoDateNotCurYearTipCb);
            this.groupBox1.Controls.Add(this.InvoDateBeforCurMouthTipCb);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.OvMouthSetNud);
            this.groupBox1.Location = new System.Drawing.Point(52, 308);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 105);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报销入账时限辅助提醒";
            // 
            // InvoDateNotCurYearTipCb
            // 
            this.InvoDateNotCurYearTipCb.AutoSize = true;
            this.InvoDateNotCurYearTipCb.Location = new System.Drawing.Point(25, 32);
            this.InvoDateNotCurYearTipCb.Name = "InvoDateNotCurYearTipCb";
            this.InvoDateNotCurYearTipCb.Size = new System.Drawing.Size(262, 24);
            this.InvoDateNotCurYearTipCb.TabIndex = 10;
            this.InvoDateNotCurYearTipCb.Text = "发票/财政票据跨年报销入账时提醒";
            this.InvoDateNotCurYearTipCb.UseVisualStyleBackColor = true;
            // 
            // InvoDateBeforCurMouthTipCb
            // 
            this.InvoDateBeforCurMouthTipCb.AutoSize = true;
            this.InvoDateBeforCurMouthTipCb.Location = new System.Drawing.Point(25, 63);
            this.InvoDateBeforCurMouthTipCb.Name = "InvoDateBeforCurMouthTipCb";
            this.InvoDateBeforCurMouthTipCb.Size = new System.Drawing.Size(187, 24);
            this.InvoDateBeforCurMouthTipCb.TabIndex = 10;
            this.InvoDateBeforCurMouthTipCb.Text = "发票/财政票据日期超过";
            this.InvoDateBeforCurMouthTipCb.UseVisualStyleBackColor = true;
            this.InvoDateBeforCurMouthTipCb.CheckedChanged += new System.EventHandler(this.InvoDateBeforCurMouthTipCb_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(293, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "月时提醒";
            // 
            // InputSetGb
            // 
            this.InputSetGb.Controls.Add(this.ChkBuyerMsgEnCb);
            this.InputSetGb.Controls.Add(this.KeepLastInvoSlCb);
            this.InputSetGb.Controls.Add(this.ExpPersonAllowNullCb);
            this.InputSetGb.Controls.Add(this.VoucherNoAddCb);
            this.InputSetGb.Controls.Add(this.KeepLastInvoBuyerNameCb);
            this.InputSetGb.Controls.Add(this.SaveInvoNoTipCb);
            this.InputSetGb.Controls.Add(this.KeepLastVochNoCb);
            this.InputSetGb.Location = new System.Drawing.Point(52, 13);
            this.InputSetGb.Name = "InputSetGb";
            this.InputSetGb.Size = new System.Drawing.Size(578, 177);
            this.InputSetGb.TabIndex = 11;
            this.InputSetGb.TabStop = false;
            this.InputSetGb.Text = "录入设置";
            // 
            // ExpPersonAllowNullCb
            // 
            this.ExpPersonAllowNullCb.AutoSize = true;
            this.ExpPersonAllowNullCb.Location = new System.Drawing.Point(358, 99);
            this.ExpPersonAllowNullCb.Margin = new System.Windows.Forms.Padding(2);
            this.ExpPersonAllowNullCb.Name = "ExpPersonAllowNullCb";
            this.ExpPersonAllowNullCb.Size = new System.Drawing.Size(121, 24);
            this.ExpPersonAllowNullCb.TabIndex = 8;
            this.ExpPersonAllowNullCb.Text = "报销人可为空";
            this.ExpPersonAllowNullCb.UseVisualStyleBackColor = true;
            // 
            // SysSetGb
            // 
            this.SysSetGb.Controls.Add(this.EnAutoBackupDbCb);
            this.SysSetGb.Controls.Add(this.CloseNoticeCb);
            this.SysSetGb.Controls.Add(this.MainFrmMaxEnCb);
            this.SysSetGb.Location = new System.Drawing.Point(52, 199);
            this.SysSetGb.Name = "SysSetGb";
            this.SysSetGb.Size = new System.Drawing.Size(578, 96);
            this.SysSetGb.TabIndex = 12;
            this.SysSetGb.TabStop = false;
            this.SysSetGb.Text = "系统设定";
            // 
            // UcCommSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SysSetGb);
            this.Controls.Add(this.InputSetGb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcCommSet";
            this.Size = new System.Drawing.Size(679, 499);
            this.Load += new System.EventHandler(this.UcCommSet_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OvMouthSetNud)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.InputSetGb.ResumeLayout(false);
            this.InputSetGb.PerformLayout();
            this.SysSetGb.ResumeLayout(false);
            this.SysSetGb.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox CloseNoticeCb;
        private System.Windows.Forms.CheckBox KeepLastInvoBuyerNameCb;
        private System.Windows.Forms.CheckBox KeepLastInvoSlCb;
        private System.Windows.Forms.CheckBox ChkBuyerMsgEnCb;
        private System.Windows.Forms.CheckBox MainFrmMaxEnCb;
        private System.Windows.Forms.Panel panel1;
        private MyCtrls.ButtonAdvEx RetBtn;
        private MyCtrls.ButtonAdvEx SubmitBtn;
        private System.Windows.Forms.CheckBox VoucherNoAddCb;
        private System.Windows.Forms.CheckBox SaveInvoNoTipCb;
        private System.Windows.Forms.CheckBox EnAutoBackupDbCb;
        private System.Windows.Forms.CheckBox KeepLastVochNoCb;
        private System.Windows.Forms.NumericUpDown OvMouthSetNud;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox InvoDateNotCurYearTipCb;
        private System.Windows.Forms.CheckBox InvoDateBeforCurMouthTipCb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox InputSetGb;
        private System.Windows.Forms.GroupBox SysSetGb;
        private System.Windows.Forms.CheckBox ExpPersonAllowNullCb;
    }
}
