namespace EleInvoMgmtProfession {
    partial class ViewInvoDetailForm {
        ///// <summary>
        ///// Required designer variable.
        ///// </summary>
        private System.ComponentModel.IContainer components = null;

        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///// <summary>
        ///// Required method for Designer support - do not modify
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewInvoDetailForm));
            this.InvoDataGb = new System.Windows.Forms.GroupBox();
            this.InvoBuyerMatchCb = new System.Windows.Forms.ComboBox();
            this.InvoExpTypeTb = new System.Windows.Forms.ComboBox();
            this.InvoInputDateTb = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.InputPersonTb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ExpPersonNameTb = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.InvoTaxRateTb = new System.Windows.Forms.ComboBox();
            this.InvoTypeTb = new System.Windows.Forms.ComboBox();
            this.ExpDepartmentTb = new System.Windows.Forms.TextBox();
            this.InvoBuyerNameTb = new System.Windows.Forms.TextBox();
            this.SalerrNameTb = new System.Windows.Forms.TextBox();
            this.InvoChecksumTb = new System.Windows.Forms.TextBox();
            this.InvoTotalAmntTb = new System.Windows.Forms.TextBox();
            this.InvoDateTb = new System.Windows.Forms.TextBox();
            this.ChgInvoFilePathBtn = new MyCtrls.ButtonAdvEx();
            this.InputPersonNoTb = new System.Windows.Forms.TextBox();
            this.InputWayTb = new System.Windows.Forms.TextBox();
            this.ChangeRecdTb = new System.Windows.Forms.TextBox();
            this.InvoCheckResTb = new System.Windows.Forms.TextBox();
            this.InvoNameTb = new System.Windows.Forms.TextBox();
            this.NoteTb = new System.Windows.Forms.TextBox();
            this.VoucherNoTb = new System.Windows.Forms.TextBox();
            this.ExpPersonJobNoTb = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.InvoBuyerTaxNoTb = new System.Windows.Forms.TextBox();
            this.InvoTaxAmntTb = new System.Windows.Forms.TextBox();
            this.InvoAmntWithoutTaxTb = new System.Windows.Forms.TextBox();
            this.InvoNoTb = new System.Windows.Forms.TextBox();
            this.InvoDateSelDtp = new System.Windows.Forms.DateTimePicker();
            this.InvoCodeTb = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.OpBtnPanel = new System.Windows.Forms.Panel();
            this.UpdateInvoInfoBtn = new MyCtrls.ButtonAdvEx();
            this.EnChgInvoDateCb = new System.Windows.Forms.CheckBox();
            this.RepeatInputPb = new System.Windows.Forms.PictureBox();
            this.ClosePageBtn = new MyCtrls.ButtonAdvEx();
            this.ViewOrgInvoFileBtn = new MyCtrls.ButtonAdvEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.InvoDataGb.SuspendLayout();
            this.OpBtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatInputPb)).BeginInit();
            this.SuspendLayout();
            // 
            // InvoDataGb
            // 
            this.InvoDataGb.BackColor = System.Drawing.Color.White;
            this.InvoDataGb.Controls.Add(this.InvoBuyerMatchCb);
            this.InvoDataGb.Controls.Add(this.InvoExpTypeTb);
            this.InvoDataGb.Controls.Add(this.InvoInputDateTb);
            this.InvoDataGb.Controls.Add(this.label1);
            this.InvoDataGb.Controls.Add(this.InputPersonTb);
            this.InvoDataGb.Controls.Add(this.label4);
            this.InvoDataGb.Controls.Add(this.ExpPersonNameTb);
            this.InvoDataGb.Controls.Add(this.label30);
            this.InvoDataGb.Controls.Add(this.InvoTaxRateTb);
            this.InvoDataGb.Controls.Add(this.InvoTypeTb);
            this.InvoDataGb.Controls.Add(this.ExpDepartmentTb);
            this.InvoDataGb.Controls.Add(this.InvoBuyerNameTb);
            this.InvoDataGb.Controls.Add(this.SalerrNameTb);
            this.InvoDataGb.Controls.Add(this.InvoChecksumTb);
            this.InvoDataGb.Controls.Add(this.InvoTotalAmntTb);
            this.InvoDataGb.Controls.Add(this.InvoDateTb);
            this.InvoDataGb.Controls.Add(this.ChgInvoFilePathBtn);
            this.InvoDataGb.Controls.Add(this.InputPersonNoTb);
            this.InvoDataGb.Controls.Add(this.InputWayTb);
            this.InvoDataGb.Controls.Add(this.ChangeRecdTb);
            this.InvoDataGb.Controls.Add(this.InvoCheckResTb);
            this.InvoDataGb.Controls.Add(this.InvoNameTb);
            this.InvoDataGb.Controls.Add(this.NoteTb);
            this.InvoDataGb.Controls.Add(this.VoucherNoTb);
            this.InvoDataGb.Controls.Add(this.ExpPersonJobNoTb);
            this.InvoDataGb.Controls.Add(this.label28);
            this.InvoDataGb.Controls.Add(this.InvoBuyerTaxNoTb);
            this.InvoDataGb.Controls.Add(this.InvoTaxAmntTb);
            this.InvoDataGb.Controls.Add(this.InvoAmntWithoutTaxTb);
            this.InvoDataGb.Controls.Add(this.InvoNoTb);
            this.InvoDataGb.Controls.Add(this.InvoDateSelDtp);
            this.InvoDataGb.Controls.Add(this.InvoCodeTb);
            this.InvoDataGb.Controls.Add(this.label18);
            this.InvoDataGb.Controls.Add(this.label24);
            this.InvoDataGb.Controls.Add(this.label8);
            this.InvoDataGb.Controls.Add(this.label59);
            this.InvoDataGb.Controls.Add(this.label6);
            this.InvoDataGb.Controls.Add(this.label9);
            this.InvoDataGb.Controls.Add(this.label7);
            this.InvoDataGb.Controls.Add(this.label2);
            this.InvoDataGb.Controls.Add(this.label34);
            this.InvoDataGb.Controls.Add(this.label86);
            this.InvoDataGb.Controls.Add(this.label5);
            this.InvoDataGb.Controls.Add(this.label12);
            this.InvoDataGb.Controls.Add(this.label31);
            this.InvoDataGb.Controls.Add(this.label29);
            this.InvoDataGb.Controls.Add(this.label11);
            this.InvoDataGb.Controls.Add(this.label27);
            this.InvoDataGb.Controls.Add(this.label26);
            this.InvoDataGb.Controls.Add(this.label25);
            this.InvoDataGb.Controls.Add(this.label23);
            this.InvoDataGb.Controls.Add(this.label10);
            this.InvoDataGb.Controls.Add(this.label3);
            this.InvoDataGb.Controls.Add(this.label17);
            this.InvoDataGb.Dock = System.Windows.Forms.DockStyle.Top;
            this.InvoDataGb.Location = new System.Drawing.Point(0, 40);
            this.InvoDataGb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoDataGb.Name = "InvoDataGb";
            this.InvoDataGb.Padding = new System.Windows.Forms.Padding(2);
            this.InvoDataGb.Size = new System.Drawing.Size(1183, 446);
            this.InvoDataGb.TabIndex = 0;
            this.InvoDataGb.TabStop = false;
            // 
            // InvoBuyerMatchCb
            // 
            this.InvoBuyerMatchCb.BackColor  = System.Drawing.Color.White;
            this.InvoBuyerMatchCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InvoBuyerMatchCb.Enabled = false;
            this.InvoBuyerMatchCb.FormattingEnabled = true;
            this.InvoBuyerMatchCb.Items.AddRange(new object[] { "", "是", "否" });
            this.InvoBuyerMatchCb.Location = new System.Drawing.Point(735, 367);
            this.InvoBuyerMatchCb.Name = "InvoBuyerMatchCb";
            this.InvoBuyerMatchCb.Size = new System.Drawing.Size(415, 28);
            this.InvoBuyerMatchCb.TabIndex = 23;
            // 
            // InvoExpTypeTb
            // 
            this.InvoExpTypeTb.BackColor = System.Drawing.Color.White;
            this.InvoExpTypeTb.Enabled = false;
            this.InvoExpTypeTb.FormattingEnabled = true;
            this.InvoExpTypeTb.Location = new System.Drawing.Point(124, 274);
            this.InvoExpTypeTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoExpTypeTb.Name = "InvoExpTypeTb";
            this.InvoExpTypeTb.Size = new System.Drawing.Size(415, 28);
            this.InvoExpTypeTb.TabIndex = 16;
            // 
            // InvoInputDateTb
            // 
            this.InvoInputDateTb.BackColor = System.Drawing.Color.White;
            this.InvoInputDateTb.Location = new System.Drawing.Point(124, 337);
            this.InvoInputDateTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoInputDateTb.Name = "InvoInputDateTb";
            this.InvoInputDateTb.ReadOnly = true;
            this.InvoInputDateTb.Size = new System.Drawing.Size(415, 27);
            this.InvoInputDateTb.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label1.Location = new System.Drawing.Point(41, 340);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "录入日期:";
            // 
            // InputPersonTb
            // 
            this.InputPersonTb.BackColor = System.Drawing.Color.White;
            this.InputPersonTb.Location = new System.Drawing.Point(124, 306);
            this.InputPersonTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputPersonTb.Name = "InputPersonTb";
            this.InputPersonTb.ReadOnly = true;
            this.InputPersonTb.Size = new System.Drawing.Size(415, 27);
            this.InputPersonTb.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label4.Location = new System.Drawing.Point(41, 309);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "录入人员:";
            // 
            // ExpPersonNameTb
            // 
            this.ExpPersonNameTb.BackColor = System.Drawing.Color.White;
            this.ExpPersonNameTb.Location = new System.Drawing.Point(124, 212);
            this.ExpPersonNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.ExpPersonNameTb.Name = "ExpPersonNameTb";
            this.ExpPersonNameTb.ReadOnly = true;
            this.ExpPersonNameTb.Size = new System.Drawing.Size(415, 27);
            this.ExpPersonNameTb.TabIndex = 12;
            this.ExpPersonNameTb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ExpPersonNameTb_MouseClick);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label30.Location = new System.Drawing.Point(41, 215);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(73, 20);
            this.label30.TabIndex = 10;
            this.label30.Text = "报销人员:";
            // 
            // InvoTaxRateTb
            // 
            this.InvoTaxRateTb.BackColor = System.Drawing.Color.White;
            this.InvoTaxRateTb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InvoTaxRateTb.Enabled = false;
            this.InvoTaxRateTb.FormattingEnabled = true;
            this.InvoTaxRateTb.Items.AddRange(new object[] {
            "0%",
            "1%",
            "2%",
            "3%",
            "4%",
            "5%",
            "6%",
            "7%",
            "8%",
            "9%",
            "10%",
            "11%",
            "12%",
            "13%",
            "14%",
            "15%",
            "16%",
            "17%",
            "不征税",
            "免税",
            "***"});
            this.InvoTaxRateTb.Location = new System.Drawing.Point(124, 118);
            this.InvoTaxRateTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoTaxRateTb.Name = "InvoTaxRateTb";
            this.InvoTaxRateTb.Size = new System.Drawing.Size(415, 28);
            this.InvoTaxRateTb.TabIndex = 6;
            this.InvoTaxRateTb.SelectionChangeCommitted += new System.EventHandler(this.InvoTaxRateTb_SelectionChangeCommitted);
            // 
            // InvoTypeTb
            // 
            this.InvoTypeTb.BackColor = System.Drawing.Color.White;
            this.InvoTypeTb.Enabled = false;
            this.InvoTypeTb.FormattingEnabled = true;
            this.InvoTypeTb.Location = new System.Drawing.Point(124, 24);
            this.InvoTypeTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoTypeTb.Name = "InvoTypeTb";
            this.InvoTypeTb.Size = new System.Drawing.Size(415, 28);
            this.InvoTypeTb.TabIndex = 0;
            // 
            // ExpDepartmentTb
            // 
            this.ExpDepartmentTb.BackColor = System.Drawing.Color.White;
            this.ExpDepartmentTb.Location = new System.Drawing.Point(735, 212);
            this.ExpDepartmentTb.Margin = new System.Windows.Forms.Padding(2);
            this.ExpDepartmentTb.Name = "ExpDepartmentTb";
            this.ExpDepartmentTb.ReadOnly = true;
            this.ExpDepartmentTb.Size = new System.Drawing.Size(415, 27);
            this.ExpDepartmentTb.TabIndex = 13;
            // 
            // InvoBuyerNameTb
            // 
            this.InvoBuyerNameTb.BackColor = System.Drawing.Color.White;
            this.InvoBuyerNameTb.Location = new System.Drawing.Point(735, 181);
            this.InvoBuyerNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoBuyerNameTb.Name = "InvoBuyerNameTb";
            this.InvoBuyerNameTb.ReadOnly = true;
            this.InvoBuyerNameTb.Size = new System.Drawing.Size(415, 27);
            this.InvoBuyerNameTb.TabIndex = 11;
            this.InvoBuyerNameTb.TextChanged += new System.EventHandler(this.InvoBuyerNameTb_TextChanged);
            this.InvoBuyerNameTb.Leave += new System.EventHandler(this.InvoBuyerNameTb_Leave);
            // 
            // SalerrNameTb
            // 
            this.SalerrNameTb.BackColor = System.Drawing.Color.White;
            this.SalerrNameTb.Location = new System.Drawing.Point(735, 150);
            this.SalerrNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.SalerrNameTb.Name = "SalerrNameTb";
            this.SalerrNameTb.ReadOnly = true;
            this.SalerrNameTb.Size = new System.Drawing.Size(415, 27);
            this.SalerrNameTb.TabIndex = 9;
            // 
            // InvoChecksumTb
            // 
            this.InvoChecksumTb.BackColor = System.Drawing.Color.White;
            this.InvoChecksumTb.Location = new System.Drawing.Point(735, 87);
            this.InvoChecksumTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoChecksumTb.Name = "InvoChecksumTb";
            this.InvoChecksumTb.ReadOnly = true;
            this.InvoChecksumTb.Size = new System.Drawing.Size(415, 27);
            this.InvoChecksumTb.TabIndex = 5;
            // 
            // InvoTotalAmntTb
            // 
            this.InvoTotalAmntTb.BackColor = System.Drawing.Color.White;
            this.InvoTotalAmntTb.Location = new System.Drawing.Point(735, 119);
            this.InvoTotalAmntTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoTotalAmntTb.Name = "InvoTotalAmntTb";
            this.InvoTotalAmntTb.ReadOnly = true;
            this.InvoTotalAmntTb.Size = new System.Drawing.Size(415, 27);
            this.InvoTotalAmntTb.TabIndex = 7;
            this.InvoTotalAmntTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvoTotalAmntTb_KeyPress);
            this.InvoTotalAmntTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvoTotalAmntTb_KeyUp);
            // 
            // InvoDateTb
            // 
            this.InvoDateTb.BackColor = System.Drawing.Color.White;
            this.InvoDateTb.Location = new System.Drawing.Point(735, 56);
            this.InvoDateTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoDateTb.Name = "InvoDateTb";
            this.InvoDateTb.ReadOnly = true;
            this.InvoDateTb.Size = new System.Drawing.Size(415, 27);
            this.InvoDateTb.TabIndex = 3;
            this.InvoDateTb.Click += new System.EventHandler(this.InvoDateTb_Click);
            // 
            // ChgInvoFilePathBtn
            // 
            this.ChgInvoFilePathBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
            this.ChgInvoFilePathBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ChgInvoFilePathBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChgInvoFilePathBtn.ForeColor = System.Drawing.Color.White;
            this.ChgInvoFilePathBtn.Location = new System.Drawing.Point(544, 398);
            this.ChgInvoFilePathBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ChgInvoFilePathBtn.Name = "ChgInvoFilePathBtn";
            this.ChgInvoFilePathBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.ChgInvoFilePathBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ChgInvoFilePathBtn.Size = new System.Drawing.Size(75, 28);
            this.ChgInvoFilePathBtn.TabIndex = 26;
            this.ChgInvoFilePathBtn.Text = "选择 ";
            this.ChgInvoFilePathBtn.UseVisualStyleBackColor = true;
            this.ChgInvoFilePathBtn.Visible = false;
            this.ChgInvoFilePathBtn.Click += new System.EventHandler(this.ChgInvoFilePathBtn_Click);
            // 
            // InputPersonNoTb
            // 
            this.InputPersonNoTb.BackColor = System.Drawing.Color.White;
            this.InputPersonNoTb.Location = new System.Drawing.Point(735, 337);
            this.InputPersonNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputPersonNoTb.Name = "InputPersonNoTb";
            this.InputPersonNoTb.ReadOnly = true;
            this.InputPersonNoTb.Size = new System.Drawing.Size(415, 27);
            this.InputPersonNoTb.TabIndex = 21;
            this.InputPersonNoTb.TextChanged += new System.EventHandler(this.InputPersonNoTb_TextChanged);
            this.InputPersonNoTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputPersonNoTb_KeyPress);
            // 
            // InputWayTb
            // 
            this.InputWayTb.BackColor = System.Drawing.Color.White;
            this.InputWayTb.Location = new System.Drawing.Point(735, 306);
            this.InputWayTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputWayTb.Name = "InputWayTb";
            this.InputWayTb.ReadOnly = true;
            this.InputWayTb.Size = new System.Drawing.Size(415, 27);
            this.InputWayTb.TabIndex = 19;
            // 
            // ChangeRecdTb
            // 
            this.ChangeRecdTb.BackColor = System.Drawing.Color.White;
            this.ChangeRecdTb.Location = new System.Drawing.Point(735, 399);
            this.ChangeRecdTb.Margin = new System.Windows.Forms.Padding(2);
            this.ChangeRecdTb.Name = "ChangeRecdTb";
            this.ChangeRecdTb.ReadOnly = true;
            this.ChangeRecdTb.Size = new System.Drawing.Size(415, 27);
            this.ChangeRecdTb.TabIndex = 25;
            // 
            // InvoCheckResTb
            // 
            this.InvoCheckResTb.BackColor = System.Drawing.Color.White;
            this.InvoCheckResTb.Location = new System.Drawing.Point(124, 368);
            this.InvoCheckResTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoCheckResTb.Name = "InvoCheckResTb";
            this.InvoCheckResTb.ReadOnly = true;
            this.InvoCheckResTb.Size = new System.Drawing.Size(415, 27);
            this.InvoCheckResTb.TabIndex = 22;
            // 
            // InvoNameTb
            // 
            this.InvoNameTb.BackColor = System.Drawing.Color.White;
            this.InvoNameTb.Location = new System.Drawing.Point(124, 399);
            this.InvoNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoNameTb.Name = "InvoNameTb";
            this.InvoNameTb.ReadOnly = true;
            this.InvoNameTb.Size = new System.Drawing.Size(415, 27);
            this.InvoNameTb.TabIndex = 24;
            // 
            // NoteTb
            // 
            this.NoteTb.BackColor = System.Drawing.Color.White;
            this.NoteTb.Location = new System.Drawing.Point(735, 275);
            this.NoteTb.Margin = new System.Windows.Forms.Padding(2);
            this.NoteTb.Name = "NoteTb";
            this.NoteTb.ReadOnly = true;
            this.NoteTb.Size = new System.Drawing.Size(415, 27);
            this.NoteTb.TabIndex = 17;
            // 
            // VoucherNoTb
            // 
            this.VoucherNoTb.BackColor = System.Drawing.Color.White;
            this.VoucherNoTb.Location = new System.Drawing.Point(735, 243);
            this.VoucherNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.VoucherNoTb.Name = "VoucherNoTb";
            this.VoucherNoTb.ReadOnly = true;
            this.VoucherNoTb.Size = new System.Drawing.Size(415, 27);
            this.VoucherNoTb.TabIndex = 15;
            // 
            // ExpPersonJobNoTb
            // 
            this.ExpPersonJobNoTb.BackColor = System.Drawing.Color.White;
            this.ExpPersonJobNoTb.Location = new System.Drawing.Point(124, 243);
            this.ExpPersonJobNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.ExpPersonJobNoTb.Name = "ExpPersonJobNoTb";
            this.ExpPersonJobNoTb.ReadOnly = true;
            this.ExpPersonJobNoTb.Size = new System.Drawing.Size(415, 27);
            this.ExpPersonJobNoTb.TabIndex = 14;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label28.Location = new System.Drawing.Point(668, 246);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(58, 20);
            this.label28.TabIndex = 10;
            this.label28.Text = "凭证号:";
            // 
            // InvoBuyerTaxNoTb
            // 
            this.InvoBuyerTaxNoTb.BackColor = System.Drawing.Color.White;
            this.InvoBuyerTaxNoTb.Location = new System.Drawing.Point(124, 181);
            this.InvoBuyerTaxNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoBuyerTaxNoTb.Name = "InvoBuyerTaxNoTb";
            this.InvoBuyerTaxNoTb.ReadOnly = true;
            this.InvoBuyerTaxNoTb.Size = new System.Drawing.Size(415, 27);
            this.InvoBuyerTaxNoTb.TabIndex = 10;
            this.InvoBuyerTaxNoTb.TextChanged += new System.EventHandler(this.InvoBuyerTaxNoTb_TextChanged);
            this.InvoBuyerTaxNoTb.Leave += new System.EventHandler(this.InvoBuyerTaxNoTb_Leave);
            // 
            // InvoTaxAmntTb
            // 
            this.InvoTaxAmntTb.BackColor = System.Drawing.Color.White;
            this.InvoTaxAmntTb.Location = new System.Drawing.Point(124, 150);
            this.InvoTaxAmntTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoTaxAmntTb.Name = "InvoTaxAmntTb";
            this.InvoTaxAmntTb.ReadOnly = true;
            this.InvoTaxAmntTb.Size = new System.Drawing.Size(415, 27);
            this.InvoTaxAmntTb.TabIndex = 8;
            this.InvoTaxAmntTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvoTaxAmntTb_KeyPress);
            // 
            // InvoAmntWithoutTaxTb
            // 
            this.InvoAmntWithoutTaxTb.BackColor = System.Drawing.Color.White;
            this.InvoAmntWithoutTaxTb.Location = new System.Drawing.Point(735, 25);
            this.InvoAmntWithoutTaxTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoAmntWithoutTaxTb.Name = "InvoAmntWithoutTaxTb";
            this.InvoAmntWithoutTaxTb.ReadOnly = true;
            this.InvoAmntWithoutTaxTb.Size = new System.Drawing.Size(415, 27);
            this.InvoAmntWithoutTaxTb.TabIndex = 1;
            this.InvoAmntWithoutTaxTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvoAmntWithoutTaxTb_KeyPress);
            this.InvoAmntWithoutTaxTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvoAmntWithoutTaxTb_KeyUp);
            // 
            // InvoNoTb
            // 
            this.InvoNoTb.BackColor = System.Drawing.Color.White;
            this.InvoNoTb.Location = new System.Drawing.Point(124, 87);
            this.InvoNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoNoTb.Name = "InvoNoTb";
            this.InvoNoTb.ReadOnly = true;
            this.InvoNoTb.Size = new System.Drawing.Size(415, 27);
            this.InvoNoTb.TabIndex = 4;
            // 
            // InvoDateSelDtp
            // 
            this.InvoDateSelDtp.CustomFormat = "yyyy-MM-dd";
            this.InvoDateSelDtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InvoDateSelDtp.Location = new System.Drawing.Point(735, 56);
            this.InvoDateSelDtp.Margin = new System.Windows.Forms.Padding(2);
            this.InvoDateSelDtp.Name = "InvoDateSelDtp";
            this.InvoDateSelDtp.Size = new System.Drawing.Size(415, 27);
            this.InvoDateSelDtp.TabIndex = 3;
            this.InvoDateSelDtp.Value = new System.DateTime(2019, 6, 1, 15, 47, 52, 0);
            this.InvoDateSelDtp.Visible = false;
            this.InvoDateSelDtp.CloseUp += new System.EventHandler(this.dateTimePicker2_CloseUp);
            // 
            // InvoCodeTb
            // 
            this.InvoCodeTb.BackColor = System.Drawing.Color.White;
            this.InvoCodeTb.Location = new System.Drawing.Point(124, 56);
            this.InvoCodeTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoCodeTb.Name = "InvoCodeTb";
            this.InvoCodeTb.ReadOnly = true;
            this.InvoCodeTb.Size = new System.Drawing.Size(415, 27);
            this.InvoCodeTb.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label18.Location = new System.Drawing.Point(41, 28);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 20);
            this.label18.TabIndex = 11;
            this.label18.Text = "发票类型:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label24.Location = new System.Drawing.Point(653, 28);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(73, 20);
            this.label24.TabIndex = 10;
            this.label24.Text = "发票金额:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label8.Location = new System.Drawing.Point(653, 402);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "更改记录:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label59.Location = new System.Drawing.Point(653, 215);
            this.label59.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(73, 20);
            this.label59.TabIndex = 10;
            this.label59.Text = "报销部门:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label6.Location = new System.Drawing.Point(653, 371);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "购方匹配:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label9.Location = new System.Drawing.Point(638, 340);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "录入人工号:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label7.Location = new System.Drawing.Point(41, 371);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "查验结果:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label2.Location = new System.Drawing.Point(653, 309);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "录入方式:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label34.Location = new System.Drawing.Point(41, 278);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(73, 20);
            this.label34.TabIndex = 10;
            this.label34.Text = "票据分类:";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label86.Location = new System.Drawing.Point(11, 402);
            this.label86.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(103, 20);
            this.label86.TabIndex = 10;
            this.label86.Text = "发票保存路径:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label5.Location = new System.Drawing.Point(26, 246);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "报销人工号:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label12.Location = new System.Drawing.Point(653, 184);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 20);
            this.label12.TabIndex = 10;
            this.label12.Text = "购方名称:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label31.Location = new System.Drawing.Point(675, 278);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(51, 20);
            this.label31.TabIndex = 10;
            this.label31.Text = "备  注:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label29.Location = new System.Drawing.Point(653, 153);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(73, 20);
            this.label29.TabIndex = 10;
            this.label29.Text = "销方名称:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label11.Location = new System.Drawing.Point(41, 184);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "购方税号:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label27.Location = new System.Drawing.Point(63, 122);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(51, 20);
            this.label27.TabIndex = 10;
            this.label27.Text = "税  率:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label26.Location = new System.Drawing.Point(63, 153);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(51, 20);
            this.label26.TabIndex = 10;
            this.label26.Text = "税  额:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label25.Location = new System.Drawing.Point(653, 122);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(73, 20);
            this.label25.TabIndex = 10;
            this.label25.Text = "价税合计:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label23.Location = new System.Drawing.Point(660, 90);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(66, 20);
            this.label23.TabIndex = 10;
            this.label23.Text = "校 验 码:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label10.Location = new System.Drawing.Point(653, 59);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 20);
            this.label10.TabIndex = 10;
            this.label10.Text = "开票日期:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label3.Location = new System.Drawing.Point(41, 90);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "发票号码:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label17.Location = new System.Drawing.Point(41, 59);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "发票代码:";
            // 
            // OpBtnPanel
            // 
            this.OpBtnPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.OpBtnPanel.Controls.Add(this.UpdateInvoInfoBtn);
            this.OpBtnPanel.Controls.Add(this.EnChgInvoDateCb);
            this.OpBtnPanel.Controls.Add(this.RepeatInputPb);
            this.OpBtnPanel.Controls.Add(this.ClosePageBtn);
            this.OpBtnPanel.Controls.Add(this.ViewOrgInvoFileBtn);
            this.OpBtnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpBtnPanel.Location = new System.Drawing.Point(0, 486);
            this.OpBtnPanel.Name = "OpBtnPanel";
            this.OpBtnPanel.Size = new System.Drawing.Size(1183, 94);
            this.OpBtnPanel.TabIndex = 123;
            // 
            // UpdateInvoInfoBtn
            // 
            this.UpdateInvoInfoBtn.BackColor = System.Drawing.Color.Transparent;
            this.UpdateInvoInfoBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.UpdateInvoInfoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.UpdateInvoInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UpdateInvoInfoBtn.ForeColor = System.Drawing.Color.White;
            this.UpdateInvoInfoBtn.Location = new System.Drawing.Point(388, 19);
            this.UpdateInvoInfoBtn.Margin = new System.Windows.Forms.Padding(2);
            this.UpdateInvoInfoBtn.Name = "UpdateInvoInfoBtn";
            this.UpdateInvoInfoBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.UpdateInvoInfoBtn.Radius = 16;
            this.UpdateInvoInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.UpdateInvoInfoBtn.Size = new System.Drawing.Size(135, 45);
            this.UpdateInvoInfoBtn.TabIndex = 0;
            this.UpdateInvoInfoBtn.Text = "更新发票信息";
            this.UpdateInvoInfoBtn.UseVisualStyleBackColor = false;
            this.UpdateInvoInfoBtn.Click += new System.EventHandler(this.UpdateInvoInfoBtn_Click);
            // 
            // EnChgInvoDateCb
            // 
            this.EnChgInvoDateCb.AutoSize = true;
            this.EnChgInvoDateCb.Location = new System.Drawing.Point(998, 30);
            this.EnChgInvoDateCb.Name = "EnChgInvoDateCb";
            this.EnChgInvoDateCb.Size = new System.Drawing.Size(121, 24);
            this.EnChgInvoDateCb.TabIndex = 3;
            this.EnChgInvoDateCb.Text = "开启修改功能";
            this.EnChgInvoDateCb.UseVisualStyleBackColor = true;
            this.EnChgInvoDateCb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EnChgInvoDateCb_MouseClick);
            // 
            // RepeatInputPb
            // 
            this.RepeatInputPb.BackColor = System.Drawing.Color.Transparent;
            this.RepeatInputPb.Image = ((System.Drawing.Image)(resources.GetObject("RepeatInputPb.Image")));
            this.RepeatInputPb.Location = new System.Drawing.Point(359, -1);
            this.RepeatInputPb.Name = "RepeatInputPb";
            this.RepeatInputPb.Size = new System.Drawing.Size(139, 85);
            this.RepeatInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.RepeatInputPb.TabIndex = 125;
            this.RepeatInputPb.TabStop = false;
            // 
            // ClosePageBtn
            // 
            this.ClosePageBtn.BaseColor = System.Drawing.Color.PaleVioletRed;
            this.ClosePageBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ClosePageBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClosePageBtn.ForeColor = System.Drawing.Color.White;
            this.ClosePageBtn.Location = new System.Drawing.Point(674, 19);
            this.ClosePageBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ClosePageBtn.Name = "ClosePageBtn";
            this.ClosePageBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.ClosePageBtn.Radius = 16;
            this.ClosePageBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ClosePageBtn.Size = new System.Drawing.Size(135, 45);
            this.ClosePageBtn.TabIndex = 2;
            this.ClosePageBtn.Text = "关 闭";
            this.ClosePageBtn.UseVisualStyleBackColor = true;
            this.ClosePageBtn.Click += new System.EventHandler(this.ClosePageBtn_Click);
            // 
            // ViewOrgInvoFileBtn
            // 
            this.ViewOrgInvoFileBtn.BackColor = System.Drawing.Color.Transparent;
            this.ViewOrgInvoFileBtn.BaseColor = System.Drawing.Color.LightSeaGreen;
            this.ViewOrgInvoFileBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ViewOrgInvoFileBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ViewOrgInvoFileBtn.ForeColor = System.Drawing.Color.White;
            this.ViewOrgInvoFileBtn.Location = new System.Drawing.Point(531, 19);
            this.ViewOrgInvoFileBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ViewOrgInvoFileBtn.Name = "ViewOrgInvoFileBtn";
            this.ViewOrgInvoFileBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.ViewOrgInvoFileBtn.Radius = 16;
            this.ViewOrgInvoFileBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ViewOrgInvoFileBtn.Size = new System.Drawing.Size(135, 45);
            this.ViewOrgInvoFileBtn.TabIndex = 1;
            this.ViewOrgInvoFileBtn.Text = "查看发票文件";
            this.ViewOrgInvoFileBtn.UseVisualStyleBackColor = false;
            this.ViewOrgInvoFileBtn.Click += new System.EventHandler(this.ViewOrgInvoFileBtn_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ViewInvoDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderBottomColor = System.Drawing.Color.Silver;
            this.BorderLeftColor = System.Drawing.Color.DarkGray;
            this.BorderRightColor = System.Drawing.Color.DarkGray;
            this.BorderTopColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1183, 580);
            this.Controls.Add(this.OpBtnPanel);
            this.Controls.Add(this.InvoDataGb);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxBtnVisible = false;
            this.MaximizeBox = false;
            this.MinBtnVisible = false;
            this.MinimizeBox = false;
            this.Name = "ViewInvoDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "发票报销详情查看";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ViewInvoDetailForm_FormClosed);
            this.Load += new System.EventHandler(this.ViewInvoDetailForm_Load);
            this.Shown += new System.EventHandler(this.ViewInvoDetailForm_Shown);
            this.Controls.SetChildIndex(this.InvoDataGb, 0);
            this.Controls.SetChildIndex(this.OpBtnPanel, 0);
            this.InvoDataGb.ResumeLayout(false);
            this.InvoDataGb.PerformLayout();
            this.OpBtnPanel.ResumeLayout(false);
            this.OpBtnPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatInputPb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        private System.Windows.Forms.GroupBox InvoDataGb;
        private System.Windows.Forms.TextBox ExpDepartmentTb;
        private System.Windows.Forms.TextBox SalerrNameTb;
        private System.Windows.Forms.TextBox InvoChecksumTb;
        private System.Windows.Forms.TextBox InvoTotalAmntTb;
        private System.Windows.Forms.TextBox InvoDateTb;
        private System.Windows.Forms.TextBox InputWayTb;
        private System.Windows.Forms.TextBox ChangeRecdTb;
        private System.Windows.Forms.TextBox InvoCheckResTb;
        private System.Windows.Forms.TextBox InputPersonTb;
        private System.Windows.Forms.TextBox InvoInputDateTb;
        private System.Windows.Forms.TextBox InvoNameTb;
        private System.Windows.Forms.TextBox NoteTb;
        private System.Windows.Forms.TextBox VoucherNoTb;
        private System.Windows.Forms.TextBox ExpPersonJobNoTb;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox ExpPersonNameTb;
        private System.Windows.Forms.TextBox InvoTaxAmntTb;
        private System.Windows.Forms.TextBox InvoAmntWithoutTaxTb;
        private System.Windows.Forms.TextBox InvoNoTb;
        private System.Windows.Forms.DateTimePicker InvoDateSelDtp;
        private System.Windows.Forms.TextBox InvoCodeTb;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label17;
        private MyCtrls.ButtonAdvEx ViewOrgInvoFileBtn;
        private MyCtrls.ButtonAdvEx UpdateInvoInfoBtn;
        private MyCtrls.ButtonAdvEx ClosePageBtn;
        private System.Windows.Forms.CheckBox EnChgInvoDateCb;
        private MyCtrls.ButtonAdvEx ChgInvoFilePathBtn;
        private System.Windows.Forms.ComboBox InvoTypeTb;
        private System.Windows.Forms.ComboBox InvoTaxRateTb;
        private System.Windows.Forms.ComboBox InvoExpTypeTb;
        private System.Windows.Forms.TextBox InputPersonNoTb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox InvoBuyerNameTb;
        private System.Windows.Forms.TextBox InvoBuyerTaxNoTb;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox RepeatInputPb;
        private System.Windows.Forms.ComboBox InvoBuyerMatchCb;
        private System.Windows.Forms.Panel OpBtnPanel;
    }
}
