namespace EleInvoMgmtProfession
{
    partial class UcScannerSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.RetBtn = new MyCtrls.ButtonAdvEx();
            this.SubmitBtn = new MyCtrls.ButtonAdvEx();
            this.SelScannerMode2Cb = new System.Windows.Forms.CheckBox();
            this.SelScannerMode1Cb = new System.Windows.Forms.CheckBox();
            this.ScannerDelaysetNud = new System.Windows.Forms.NumericUpDown();
            this.SelScannerModeSetGb = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CheckInvoAfterQrInputCb = new System.Windows.Forms.CheckBox();
            this.AutoSaveAfterQrInputCb = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.GbUsbScannerModeSet = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbUsbBrScanner = new System.Windows.Forms.RadioButton();
            this.rbRs232Scanner = new System.Windows.Forms.RadioButton();
            this.PbChkQrCode = new System.Windows.Forms.PictureBox();
            this.GbRs232ScannerSet = new System.Windows.Forms.GroupBox();
            this.BtnOpenComPort = new MyCtrls.ButtonAdvEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CbParityBits = new System.Windows.Forms.ComboBox();
            this.CbStopBits = new System.Windows.Forms.ComboBox();
            this.CbDataBits = new System.Windows.Forms.ComboBox();
            this.CbBandRate = new System.Windows.Forms.ComboBox();
            this.CbComPortNo = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScannerDelaysetNud)).BeginInit();
            this.SelScannerModeSetGb.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.GbUsbScannerModeSet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbChkQrCode)).BeginInit();
            this.GbRs232ScannerSet.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.RetBtn);
            this.panel1.Controls.Add(this.SubmitBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 449);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(726, 57);
            this.panel1.TabIndex = 8;
            // 
            // RetBtn
            // 
            this.RetBtn.BaseColor = System.Drawing.Color.LightSalmon;
            this.RetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RetBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RetBtn.ForeColor = System.Drawing.Color.White;
            this.RetBtn.Location = new System.Drawing.Point(365, 6);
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
            this.SubmitBtn.Location = new System.Drawing.Point(260, 6);
            this.SubmitBtn.Name = "SubmitBtn";
            this.SubmitBtn.Radius = 10;
            this.SubmitBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SubmitBtn.Size = new System.Drawing.Size(90, 35);
            this.SubmitBtn.TabIndex = 0;
            this.SubmitBtn.Text = "确 定";
            this.SubmitBtn.UseVisualStyleBackColor = true;
            this.SubmitBtn.Click += new System.EventHandler(this.SubmitBtn_Click);
            // 
            // SelScannerMode2Cb
            // 
            this.SelScannerMode2Cb.AutoSize = true;
            this.SelScannerMode2Cb.Location = new System.Drawing.Point(25, 32);
            this.SelScannerMode2Cb.Margin = new System.Windows.Forms.Padding(2);
            this.SelScannerMode2Cb.Name = "SelScannerMode2Cb";
            this.SelScannerMode2Cb.Size = new System.Drawing.Size(166, 24);
            this.SelScannerMode2Cb.TabIndex = 7;
            this.SelScannerMode2Cb.Text = "扫码枪录入手动模式";
            this.SelScannerMode2Cb.UseVisualStyleBackColor = true;
            this.SelScannerMode2Cb.Click += new System.EventHandler(this.SelScannerMode2Cb_Click);
            // 
            // SelScannerMode1Cb
            // 
            this.SelScannerMode1Cb.AutoSize = true;
            this.SelScannerMode1Cb.Location = new System.Drawing.Point(25, 63);
            this.SelScannerMode1Cb.Margin = new System.Windows.Forms.Padding(2);
            this.SelScannerMode1Cb.Name = "SelScannerMode1Cb";
            this.SelScannerMode1Cb.Size = new System.Drawing.Size(226, 24);
            this.SelScannerMode1Cb.TabIndex = 7;
            this.SelScannerMode1Cb.Text = "扫码枪录入自动模式（推荐）";
            this.SelScannerMode1Cb.UseVisualStyleBackColor = true;
            this.SelScannerMode1Cb.Click += new System.EventHandler(this.SelScannerMode1Cb_Click);
            // 
            // ScannerDelaysetNud
            // 
            this.ScannerDelaysetNud.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ScannerDelaysetNud.Location = new System.Drawing.Point(80, 28);
            this.ScannerDelaysetNud.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.ScannerDelaysetNud.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ScannerDelaysetNud.Name = "ScannerDelaysetNud";
            this.ScannerDelaysetNud.Size = new System.Drawing.Size(110, 27);
            this.ScannerDelaysetNud.TabIndex = 11;
            this.ScannerDelaysetNud.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // SelScannerModeSetGb
            // 
            this.SelScannerModeSetGb.Controls.Add(this.ScannerDelaysetNud);
            this.SelScannerModeSetGb.Controls.Add(this.label1);
            this.SelScannerModeSetGb.Location = new System.Drawing.Point(25, 95);
            this.SelScannerModeSetGb.Name = "SelScannerModeSetGb";
            this.SelScannerModeSetGb.Size = new System.Drawing.Size(235, 71);
            this.SelScannerModeSetGb.TabIndex = 13;
            this.SelScannerModeSetGb.TabStop = false;
            this.SelScannerModeSetGb.Text = "自动模式参数设定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "修正值:";
            // 
            // CheckInvoAfterQrInputCb
            // 
            this.CheckInvoAfterQrInputCb.AutoSize = true;
            this.CheckInvoAfterQrInputCb.Location = new System.Drawing.Point(25, 32);
            this.CheckInvoAfterQrInputCb.Margin = new System.Windows.Forms.Padding(2);
            this.CheckInvoAfterQrInputCb.Name = "CheckInvoAfterQrInputCb";
            this.CheckInvoAfterQrInputCb.Size = new System.Drawing.Size(136, 24);
            this.CheckInvoAfterQrInputCb.TabIndex = 14;
            this.CheckInvoAfterQrInputCb.Text = "扫码后自动查验";
            this.CheckInvoAfterQrInputCb.UseVisualStyleBackColor = true;
            this.CheckInvoAfterQrInputCb.Click += new System.EventHandler(this.CheckInvoAfterQrInputCb_Click);
            // 
            // AutoSaveAfterQrInputCb
            // 
            this.AutoSaveAfterQrInputCb.AutoSize = true;
            this.AutoSaveAfterQrInputCb.Location = new System.Drawing.Point(305, 32);
            this.AutoSaveAfterQrInputCb.Margin = new System.Windows.Forms.Padding(2);
            this.AutoSaveAfterQrInputCb.Name = "AutoSaveAfterQrInputCb";
            this.AutoSaveAfterQrInputCb.Size = new System.Drawing.Size(136, 24);
            this.AutoSaveAfterQrInputCb.TabIndex = 15;
            this.AutoSaveAfterQrInputCb.Text = "扫码后自动保存";
            this.AutoSaveAfterQrInputCb.UseVisualStyleBackColor = true;
            this.AutoSaveAfterQrInputCb.Click += new System.EventHandler(this.AutoSaveAfterQrInputCb_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CheckInvoAfterQrInputCb);
            this.groupBox2.Controls.Add(this.AutoSaveAfterQrInputCb);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 375);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(726, 74);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "扫码后执行动作";
            // 
            // GbUsbScannerModeSet
            // 
            this.GbUsbScannerModeSet.Controls.Add(this.label8);
            this.GbUsbScannerModeSet.Controls.Add(this.SelScannerMode2Cb);
            this.GbUsbScannerModeSet.Controls.Add(this.SelScannerMode1Cb);
            this.GbUsbScannerModeSet.Controls.Add(this.SelScannerModeSetGb);
            this.GbUsbScannerModeSet.Dock = System.Windows.Forms.DockStyle.Left;
            this.GbUsbScannerModeSet.Location = new System.Drawing.Point(0, 0);
            this.GbUsbScannerModeSet.Name = "GbUsbScannerModeSet";
            this.GbUsbScannerModeSet.Size = new System.Drawing.Size(289, 236);
            this.GbUsbScannerModeSet.TabIndex = 17;
            this.GbUsbScannerModeSet.TabStop = false;
            this.GbUsbScannerModeSet.Text = "USB扫码枪设定";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label8.ForeColor = System.Drawing.Color.Tomato;
            this.label8.Location = new System.Drawing.Point(3, 193);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(219, 40);
            this.label8.TabIndex = 14;
            this.label8.Text = "选择自动模式扫码时\r\n请将输入法切为英文输入状态！";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(726, 139);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "扫码枪类型选择";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.ForeColor = System.Drawing.Color.LightSlateGray;
            this.richTextBox1.Location = new System.Drawing.Point(161, 23);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(562, 113);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "说明：\n1、串口扫码枪需要额外的参数设置，在使用过程中不受电脑中文输入法影响；\n2、USB接口扫码枪无需额外设置，即插即用，但在使用自动模式时可能会受到部分中文输入法影响！";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbUsbBrScanner);
            this.panel3.Controls.Add(this.rbRs232Scanner);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(3, 23);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(158, 113);
            this.panel3.TabIndex = 2;
            // 
            // rbUsbBrScanner
            // 
            this.rbUsbBrScanner.AutoSize = true;
            this.rbUsbBrScanner.Checked = true;
            this.rbUsbBrScanner.Location = new System.Drawing.Point(22, 26);
            this.rbUsbBrScanner.Name = "rbUsbBrScanner";
            this.rbUsbBrScanner.Size = new System.Drawing.Size(104, 24);
            this.rbUsbBrScanner.TabIndex = 0;
            this.rbUsbBrScanner.TabStop = true;
            this.rbUsbBrScanner.Text = "USB扫码枪";
            this.rbUsbBrScanner.UseVisualStyleBackColor = true;
            this.rbUsbBrScanner.Click += new System.EventHandler(this.rbUsbBrScanner_Click);
            // 
            // rbRs232Scanner
            // 
            this.rbRs232Scanner.AutoSize = true;
            this.rbRs232Scanner.Location = new System.Drawing.Point(22, 62);
            this.rbRs232Scanner.Name = "rbRs232Scanner";
            this.rbRs232Scanner.Size = new System.Drawing.Size(105, 24);
            this.rbRs232Scanner.TabIndex = 0;
            this.rbRs232Scanner.Text = "串口扫码枪";
            this.rbRs232Scanner.UseVisualStyleBackColor = true;
            this.rbRs232Scanner.Click += new System.EventHandler(this.rbRs232Scanner_Click);
            // 
            // PbChkQrCode
            // 
            this.PbChkQrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PbChkQrCode.Location = new System.Drawing.Point(313, 84);
            this.PbChkQrCode.Name = "PbChkQrCode";
            this.PbChkQrCode.Size = new System.Drawing.Size(120, 120);
            this.PbChkQrCode.TabIndex = 1;
            this.PbChkQrCode.TabStop = false;
            this.PbChkQrCode.Visible = false;
            // 
            // GbRs232ScannerSet
            // 
            this.GbRs232ScannerSet.Controls.Add(this.PbChkQrCode);
            this.GbRs232ScannerSet.Controls.Add(this.BtnOpenComPort);
            this.GbRs232ScannerSet.Controls.Add(this.label7);
            this.GbRs232ScannerSet.Controls.Add(this.label6);
            this.GbRs232ScannerSet.Controls.Add(this.label5);
            this.GbRs232ScannerSet.Controls.Add(this.label4);
            this.GbRs232ScannerSet.Controls.Add(this.label3);
            this.GbRs232ScannerSet.Controls.Add(this.label2);
            this.GbRs232ScannerSet.Controls.Add(this.CbParityBits);
            this.GbRs232ScannerSet.Controls.Add(this.CbStopBits);
            this.GbRs232ScannerSet.Controls.Add(this.CbDataBits);
            this.GbRs232ScannerSet.Controls.Add(this.CbBandRate);
            this.GbRs232ScannerSet.Controls.Add(this.CbComPortNo);
            this.GbRs232ScannerSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbRs232ScannerSet.Enabled = false;
            this.GbRs232ScannerSet.Location = new System.Drawing.Point(289, 0);
            this.GbRs232ScannerSet.Name = "GbRs232ScannerSet";
            this.GbRs232ScannerSet.Size = new System.Drawing.Size(437, 236);
            this.GbRs232ScannerSet.TabIndex = 19;
            this.GbRs232ScannerSet.TabStop = false;
            this.GbRs232ScannerSet.Text = "串口扫码枪设定";
            // 
            // BtnOpenComPort
            // 
            this.BtnOpenComPort.BaseColor = System.Drawing.Color.PaleVioletRed;
            this.BtnOpenComPort.ControlState = MyCtrls.ControlState.Normal;
            this.BtnOpenComPort.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOpenComPort.ForeColor = System.Drawing.Color.White;
            this.BtnOpenComPort.Location = new System.Drawing.Point(220, 32);
            this.BtnOpenComPort.Margin = new System.Windows.Forms.Padding(2);
            this.BtnOpenComPort.Name = "BtnOpenComPort";
            this.BtnOpenComPort.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnOpenComPort.Radius = 4;
            this.BtnOpenComPort.RoundStyle = MyCtrls.RoundStyle.All;
            this.BtnOpenComPort.Size = new System.Drawing.Size(80, 28);
            this.BtnOpenComPort.TabIndex = 3;
            this.BtnOpenComPort.Text = "检查串口";
            this.BtnOpenComPort.UseVisualStyleBackColor = true;
            this.BtnOpenComPort.Click += new System.EventHandler(this.BtnOpenComPort_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label7.ForeColor = System.Drawing.Color.Tomato;
            this.label7.Location = new System.Drawing.Point(3, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(294, 20);
            this.label7.TabIndex = 2;
            this.label7.Text = "更改设定后请扫描右侧的二维码进行校准！";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 20);
            this.label6.TabIndex = 1;
            this.label6.Text = "校验位：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = "停止位：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "数据位：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "波特率：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "串口号：";
            // 
            // CbParityBits
            // 
            this.CbParityBits.FormattingEnabled = true;
            this.CbParityBits.Location = new System.Drawing.Point(94, 157);
            this.CbParityBits.Name = "CbParityBits";
            this.CbParityBits.Size = new System.Drawing.Size(121, 28);
            this.CbParityBits.TabIndex = 0;
            this.CbParityBits.SelectionChangeCommitted += new System.EventHandler(this.CbParityBits_SelectionChangeCommitted);
            // 
            // CbStopBits
            // 
            this.CbStopBits.FormattingEnabled = true;
            this.CbStopBits.Location = new System.Drawing.Point(94, 126);
            this.CbStopBits.Name = "CbStopBits";
            this.CbStopBits.Size = new System.Drawing.Size(121, 28);
            this.CbStopBits.TabIndex = 0;
            this.CbStopBits.SelectionChangeCommitted += new System.EventHandler(this.CbStopBits_SelectionChangeCommitted);
            // 
            // CbDataBits
            // 
            this.CbDataBits.FormattingEnabled = true;
            this.CbDataBits.Location = new System.Drawing.Point(94, 94);
            this.CbDataBits.Name = "CbDataBits";
            this.CbDataBits.Size = new System.Drawing.Size(121, 28);
            this.CbDataBits.TabIndex = 0;
            this.CbDataBits.SelectionChangeCommitted += new System.EventHandler(this.CbDataBits_SelectionChangeCommitted);
            // 
            // CbBandRate
            // 
            this.CbBandRate.FormattingEnabled = true;
            this.CbBandRate.Location = new System.Drawing.Point(94, 63);
            this.CbBandRate.Name = "CbBandRate";
            this.CbBandRate.Size = new System.Drawing.Size(121, 28);
            this.CbBandRate.TabIndex = 0;
            this.CbBandRate.SelectionChangeCommitted += new System.EventHandler(this.CbBandRate_SelectionChangeCommitted);
            // 
            // CbComPortNo
            // 
            this.CbComPortNo.FormattingEnabled = true;
            this.CbComPortNo.Location = new System.Drawing.Point(94, 32);
            this.CbComPortNo.Name = "CbComPortNo";
            this.CbComPortNo.Size = new System.Drawing.Size(121, 28);
            this.CbComPortNo.TabIndex = 0;
            this.CbComPortNo.SelectionChangeCommitted += new System.EventHandler(this.CbComPortNo_SelectionChangeCommitted);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.GbRs232ScannerSet);
            this.panel2.Controls.Add(this.GbUsbScannerModeSet);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 139);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(726, 236);
            this.panel2.TabIndex = 20;
            // 
            // UcScannerSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcScannerSet";
            this.Size = new System.Drawing.Size(726, 506);
            this.Load += new System.EventHandler(this.UcCommSet_Load);
            this.ParentChanged += new System.EventHandler(this.UcScannerSet_ParentChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScannerDelaysetNud)).EndInit();
            this.SelScannerModeSetGb.ResumeLayout(false);
            this.SelScannerModeSetGb.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.GbUsbScannerModeSet.ResumeLayout(false);
            this.GbUsbScannerModeSet.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbChkQrCode)).EndInit();
            this.GbRs232ScannerSet.ResumeLayout(false);
            this.GbRs232ScannerSet.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private MyCtrls.ButtonAdvEx RetBtn;
        private MyCtrls.ButtonAdvEx SubmitBtn;
        private System.Windows.Forms.CheckBox SelScannerMode2Cb;
        private System.Windows.Forms.CheckBox SelScannerMode1Cb;
        private System.Windows.Forms.NumericUpDown ScannerDelaysetNud;
        private System.Windows.Forms.GroupBox SelScannerModeSetGb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox CheckInvoAfterQrInputCb;
        private System.Windows.Forms.CheckBox AutoSaveAfterQrInputCb;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox GbUsbScannerModeSet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbRs232Scanner;
        private System.Windows.Forms.RadioButton rbUsbBrScanner;
        private System.Windows.Forms.GroupBox GbRs232ScannerSet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CbParityBits;
        private System.Windows.Forms.ComboBox CbStopBits;
        private System.Windows.Forms.ComboBox CbDataBits;
        private System.Windows.Forms.ComboBox CbBandRate;
        private System.Windows.Forms.ComboBox CbComPortNo;
        private System.Windows.Forms.PictureBox PbChkQrCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private MyCtrls.ButtonAdvEx BtnOpenComPort;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel panel3;
    }
}
