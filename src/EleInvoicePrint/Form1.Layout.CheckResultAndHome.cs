#pragma warning disable CS0618

using System;

namespace EleInvoicePrint {
    public partial class Form1 {
        private void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox25.Controls.Add(this.AuxToolsBtn);
            this.groupBox25.Controls.Add(this.RefreshChkCodeBtn);
            this.groupBox25.Controls.Add(this.buttonEx18);
            this.groupBox25.Controls.Add(this.yzmTb);
            this.groupBox25.Controls.Add(this.InvoCheckCodePb);
            this.groupBox25.Controls.Add(this.label62);
            this.groupBox25.Controls.Add(this.chkCodeColorLabel);
            this.groupBox25.Location = new System.Drawing.Point(256, 30);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(688, 218);
            this.groupBox25.TabIndex = 25;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "发票查验图片验证码：";
            // 
            // IpuntChkCodeRetBtn
            // 
            this.IpuntChkCodeRetBtn.BaseColor = System.Drawing.Color.DarkGray;
            this.IpuntChkCodeRetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.IpuntChkCodeRetBtn.ForeColor = System.Drawing.Color.White;
            this.IpuntChkCodeRetBtn.Location = new System.Drawing.Point(280, 159);
            this.IpuntChkCodeRetBtn.Name = "IpuntChkCodeRetBtn";
            this.IpuntChkCodeRetBtn.Radius = 10;
            this.IpuntChkCodeRetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.IpuntChkCodeRetBtn.Size = new System.Drawing.Size(98, 37);
            this.IpuntChkCodeRetBtn.TabIndex = 25;
            this.IpuntChkCodeRetBtn.Text = "返 回 ";
            this.IpuntChkCodeRetBtn.UseVisualStyleBackColor = true;
            this.IpuntChkCodeRetBtn.Click += new System.EventHandler(this.IpuntChkCodeRetBtn_Click);
            // 
            // AuxToolsBtn
            // 
            this.AuxToolsBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.AuxToolsBtn.ControlState = MyCtrls.ControlState.Normal;
            this.AuxToolsBtn.ForeColor = System.Drawing.Color.White;
            this.AuxToolsBtn.ImageWidth = 12;
            this.AuxToolsBtn.Location = new System.Drawing.Point(391, 159);
            this.AuxToolsBtn.Name = "AuxToolsBtn";
            this.AuxToolsBtn.Radius = 10;
            this.AuxToolsBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.AuxToolsBtn.Size = new System.Drawing.Size(98, 37);
            this.AuxToolsBtn.TabIndex = 1;
            this.AuxToolsBtn.Text = "辅助工具 ";
            this.AuxToolsBtn.UseVisualStyleBackColor = true;
            this.AuxToolsBtn.Click += new System.EventHandler(this.AuxToolsBtn_Click);
            // 
            // RefreshChkCodeBtn
            // 
            this.RefreshChkCodeBtn.BaseColor = System.Drawing.Color.LightSeaGreen;
            this.RefreshChkCodeBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RefreshChkCodeBtn.ForeColor = System.Drawing.Color.White;
            this.RefreshChkCodeBtn.ImageWidth = 12;
            this.RefreshChkCodeBtn.Location = new System.Drawing.Point(67, 91);
            this.RefreshChkCodeBtn.Name = "RefreshChkCodeBtn";
            this.RefreshChkCodeBtn.Radius = 10;
            this.RefreshChkCodeBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RefreshChkCodeBtn.Size = new System.Drawing.Size(107, 37);
            this.RefreshChkCodeBtn.TabIndex = 1;
            this.RefreshChkCodeBtn.Text = "刷新验证码 ";
            this.RefreshChkCodeBtn.UseVisualStyleBackColor = true;
            this.RefreshChkCodeBtn.Click += new System.EventHandler(this.RefreshChkCodeBtn_Click);
            // 
            // buttonEx18
            // 
            this.buttonEx18.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
            this.buttonEx18.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx18.ForeColor = System.Drawing.Color.White;
            this.buttonEx18.ImageWidth = 12;
            this.buttonEx18.Location = new System.Drawing.Point(169, 159);
            this.buttonEx18.Name = "buttonEx18";
            this.buttonEx18.Radius = 10;
            this.buttonEx18.RoundStyle = MyCtrls.RoundStyle.All;
            this.buttonEx18.Size = new System.Drawing.Size(98, 37);
            this.buttonEx18.TabIndex = 1;
            this.buttonEx18.Text = "查 验 ";
            this.buttonEx18.UseVisualStyleBackColor = true;
            this.buttonEx18.Click += new System.EventHandler(this.buttonEx18_Click);
            // 
            // yzmTb
            // 
            this.yzmTb.BackColor = System.Drawing.Color.White;
            this.yzmTb.Location = new System.Drawing.Point(180, 48);
            this.yzmTb.Name = "yzmTb";
            this.yzmTb.Size = new System.Drawing.Size(135, 27);
            this.yzmTb.TabIndex = 24;
            // 
            // InvoCheckCodePb
            // 
            this.InvoCheckCodePb.Location = new System.Drawing.Point(180, 81);
            this.InvoCheckCodePb.Name = "InvoCheckCodePb";
            this.InvoCheckCodePb.Size = new System.Drawing.Size(135, 53);
            this.InvoCheckCodePb.TabIndex = 0;
            this.InvoCheckCodePb.TabStop = false;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label62.Location = new System.Drawing.Point(116, 51);
            this.label62.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(58, 20);
            this.label62.TabIndex = 19;
            this.label62.Text = "验证码:";
            // 
            // chkCodeColorLabel
            // 
            this.chkCodeColorLabel.AutoSize = true;
            this.chkCodeColorLabel.BackColor = System.Drawing.Color.LightGray;
            this.chkCodeColorLabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCodeColorLabel.ForeColor = System.Drawing.Color.Red;
            this.chkCodeColorLabel.Location = new System.Drawing.Point(332, 97);
            this.chkCodeColorLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chkCodeColorLabel.Name = "chkCodeColorLabel";
            this.chkCodeColorLabel.Size = new System.Drawing.Size(52, 27);
            this.chkCodeColorLabel.TabIndex = 20;
            this.chkCodeColorLabel.Text = "红色";
            // 
            // CheckResPage
            // 
            this.CheckResPage.BackColor = System.Drawing.Color.White;
            this.CheckResPage.Controls.Add(this.panel16);
            this.CheckResPage.Controls.Add(this.panel13);
            this.CheckResPage.Controls.Add(this.panel11);
            this.CheckResPage.Location = new System.Drawing.Point(0, 22);
            this.CheckResPage.Name = "CheckResPage";
            this.CheckResPage.Padding = new System.Windows.Forms.Padding(3);
            this.CheckResPage.Size = new System.Drawing.Size(1211, 720);
            this.CheckResPage.TabIndex = 1;
            this.CheckResPage.Text = "查验结果      ";
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Linen;
            this.panel16.Controls.Add(this.CheckInvoListDgv);
            this.panel16.Controls.Add(this.hjAgfmcPanel);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(3, 121);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(1205, 511);
            this.panel16.TabIndex = 28;
            // 
            // CheckInvoListDgv
            // 
            this.CheckInvoListDgv.AllowUserToAddRows = false;
            this.CheckInvoListDgv.AllowUserToDeleteRows = false;
            this.CheckInvoListDgv.AllowUserToResizeRows = false;
            this.CheckInvoListDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CheckInvoListDgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.CheckInvoListDgv.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CheckInvoListDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.CheckInvoListDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CheckInvoListDgv.DefaultCellStyle = dataGridViewCellStyle27;
            this.CheckInvoListDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckInvoListDgv.GridColor = System.Drawing.Color.WhiteSmoke;
            this.CheckInvoListDgv.HeadersColor = System.Drawing.Color.White;
            this.CheckInvoListDgv.Location = new System.Drawing.Point(0, 0);
            this.CheckInvoListDgv.Name = "CheckInvoListDgv";
            this.CheckInvoListDgv.RowTemplate.Height = 27;
            this.CheckInvoListDgv.Size = new System.Drawing.Size(1205, 354);
            this.CheckInvoListDgv.TabIndex = 26;
            this.CheckInvoListDgv.MouseLeave += new System.EventHandler(this.CheckInvoListDgv_MouseLeave);
            // 
            // hjAgfmcPanel
            // 
            this.hjAgfmcPanel.BackColor = System.Drawing.Color.MistyRose;
            this.hjAgfmcPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hjAgfmcPanel.Controls.Add(this.panel23);
            this.hjAgfmcPanel.Controls.Add(this.panel21);
            this.hjAgfmcPanel.Controls.Add(this.hjPanel);
            this.hjAgfmcPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hjAgfmcPanel.Location = new System.Drawing.Point(0, 354);
            this.hjAgfmcPanel.Name = "hjAgfmcPanel";
            this.hjAgfmcPanel.Size = new System.Drawing.Size(1205, 157);
            this.hjAgfmcPanel.TabIndex = 27;
            // 
            // panel23
            // 
            this.panel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel23.Controls.Add(this.ChkResInvoNoteTb);
            this.panel23.Controls.Add(this.panel24);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Location = new System.Drawing.Point(717, 35);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(486, 120);
            this.panel23.TabIndex = 28;
            // 
            // ChkResInvoNoteTb
            // 
            this.ChkResInvoNoteTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoNoteTb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChkResInvoNoteTb.Location = new System.Drawing.Point(35, 0);
            this.ChkResInvoNoteTb.Name = "ChkResInvoNoteTb";
            this.ChkResInvoNoteTb.Size = new System.Drawing.Size(449, 118);
            this.ChkResInvoNoteTb.TabIndex = 1;
            this.ChkResInvoNoteTb.Text = "";
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.White;
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel24.Controls.Add(this.label122);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel24.Location = new System.Drawing.Point(0, 0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(35, 118);
            this.panel24.TabIndex = 0;
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label122.Location = new System.Drawing.Point(5, 26);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(24, 60);
            this.label122.TabIndex = 0;
            this.label122.Text = "备\r\n\r\n注";
            // 
            // panel21
            // 
            this.panel21.BackColor = System.Drawing.Color.White;
            this.panel21.Controls.Add(this.ChkResSalerBakAccTb);
            this.panel21.Controls.Add(this.label111);
            this.panel21.Controls.Add(this.ChkResSalerTaxNoTb);
            this.panel21.Controls.Add(this.label110);
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Controls.Add(this.ChkResSalerNameTb);
            this.panel21.Controls.Add(this.label109);
            this.panel21.Controls.Add(this.label108);
            this.panel21.Controls.Add(this.ChkResSalerAddrTb);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel21.Location = new System.Drawing.Point(0, 35);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(717, 120);
            this.panel21.TabIndex = 27;
            // 
            // ChkResSalerBakAccTb
            // 
            this.ChkResSalerBakAccTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResSalerBakAccTb.BackColor = System.Drawing.Color.White;
            this.ChkResSalerBakAccTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResSalerBakAccTb.Location = new System.Drawing.Point(145, 89);
            this.ChkResSalerBakAccTb.Name = "ChkResSalerBakAccTb";
            this.ChkResSalerBakAccTb.ReadOnly = true;
            this.ChkResSalerBakAccTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResSalerBakAccTb.TabIndex = 24;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label111.Location = new System.Drawing.Point(38, 89);
            this.label111.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(103, 20);
            this.label111.TabIndex = 19;
            this.label111.Text = "开户行及账号:";
            // 
            // ChkResSalerTaxNoTb
            // 
            this.ChkResSalerTaxNoTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResSalerTaxNoTb.BackColor = System.Drawing.Color.White;
            this.ChkResSalerTaxNoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResSalerTaxNoTb.Location = new System.Drawing.Point(145, 35);
            this.ChkResSalerTaxNoTb.Name = "ChkResSalerTaxNoTb";
            this.ChkResSalerTaxNoTb.ReadOnly = true;
            this.ChkResSalerTaxNoTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResSalerTaxNoTb.TabIndex = 24;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label110.Location = new System.Drawing.Point(68, 62);
            this.label110.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(73, 20);
            this.label110.TabIndex = 19;
            this.label110.Text = "地址电话:";
            // 
            // panel22
            // 
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.label121);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(35, 120);
            this.panel22.TabIndex = 1;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label121.Location = new System.Drawing.Point(5, 6);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(24, 100);
            this.label121.TabIndex = 0;
            this.label121.Text = "销\r\n\r\n售\r\n\r\n方";
            // 
            // ChkResSalerNameTb
            // 
            this.ChkResSalerNameTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResSalerNameTb.BackColor = System.Drawing.Color.White;
            this.ChkResSalerNameTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResSalerNameTb.Location = new System.Drawing.Point(145, 8);
            this.ChkResSalerNameTb.Name = "ChkResSalerNameTb";
            this.ChkResSalerNameTb.ReadOnly = true;
            this.ChkResSalerNameTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResSalerNameTb.TabIndex = 24;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label109.Location = new System.Drawing.Point(38, 35);
            this.label109.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(103, 20);
            this.label109.TabIndex = 19;
            this.label109.Text = "纳税人识别号:";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label108.Location = new System.Drawing.Point(90, 8);
            this.label108.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(51, 20);
            this.label108.TabIndex = 19;
            this.label108.Text = "名  称:";
            // 
            // ChkResSalerAddrTb
            // 
            this.ChkResSalerAddrTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResSalerAddrTb.BackColor = System.Drawing.Color.White;
            this.ChkResSalerAddrTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResSalerAddrTb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChkResSalerAddrTb.Location = new System.Drawing.Point(145, 62);
            this.ChkResSalerAddrTb.Name = "ChkResSalerAddrTb";
            this.ChkResSalerAddrTb.ReadOnly = true;
            this.ChkResSalerAddrTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResSalerAddrTb.TabIndex = 24;
            // 
            // hjPanel
            // 
            this.hjPanel.BackColor = System.Drawing.Color.White;
            this.hjPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hjPanel.Controls.Add(this.ChkResInvoAmntTb);
            this.hjPanel.Controls.Add(this.ChkResInvoTaxAmntTb);
            this.hjPanel.Controls.Add(this.ChkResInvoTaxAndAmntTb);
            this.hjPanel.Controls.Add(this.label118);
            this.hjPanel.Controls.Add(this.label117);
            this.hjPanel.Controls.Add(this.label116);
            this.hjPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.hjPanel.Location = new System.Drawing.Point(0, 0);
            this.hjPanel.Name = "hjPanel";
            this.hjPanel.Size = new System.Drawing.Size(1203, 35);
            this.hjPanel.TabIndex = 26;
            // 
            // ChkResInvoAmntTb
            // 
            this.ChkResInvoAmntTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoAmntTb.Location = new System.Drawing.Point(597, 6);
            this.ChkResInvoAmntTb.Name = "ChkResInvoAmntTb";
            this.ChkResInvoAmntTb.Size = new System.Drawing.Size(100, 20);
            this.ChkResInvoAmntTb.TabIndex = 27;
            this.ChkResInvoAmntTb.Text = "100.0";
            // 
            // ChkResInvoTaxAmntTb
            // 
            this.ChkResInvoTaxAmntTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoTaxAmntTb.Location = new System.Drawing.Point(808, 6);
            this.ChkResInvoTaxAmntTb.Name = "ChkResInvoTaxAmntTb";
            this.ChkResInvoTaxAmntTb.Size = new System.Drawing.Size(100, 20);
            this.ChkResInvoTaxAmntTb.TabIndex = 26;
            this.ChkResInvoTaxAmntTb.Text = "30.0";
            // 
            // ChkResInvoTaxAndAmntTb
            // 
            this.ChkResInvoTaxAndAmntTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoTaxAndAmntTb.Location = new System.Drawing.Point(1007, 6);
            this.ChkResInvoTaxAndAmntTb.Name = "ChkResInvoTaxAndAmntTb";
            this.ChkResInvoTaxAndAmntTb.Size = new System.Drawing.Size(100, 20);
            this.ChkResInvoTaxAndAmntTb.TabIndex = 25;
            this.ChkResInvoTaxAndAmntTb.Text = "130.0";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label118.Location = new System.Drawing.Point(928, 6);
            this.label118.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(73, 20);
            this.label118.TabIndex = 19;
            this.label118.Text = "价税合计:";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label117.Location = new System.Drawing.Point(729, 6);
            this.label117.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(73, 20);
            this.label117.TabIndex = 19;
            this.label117.Text = "税额合计:";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label116.Location = new System.Drawing.Point(503, 6);
            this.label116.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(88, 20);
            this.label116.TabIndex = 19;
            this.label116.Text = "不含税合计:";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.InvoChkReturnBtn);
            this.panel13.Controls.Add(this.ExportInvoChkResBtn);
            this.panel13.Controls.Add(this.SaveInvoChkResBtn);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(3, 632);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1205, 85);
            this.panel13.TabIndex = 27;
            // 
            // InvoChkReturnBtn
            // 
            this.InvoChkReturnBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InvoChkReturnBtn.BaseColor = System.Drawing.Color.Gray;
            this.InvoChkReturnBtn.ControlState = MyCtrls.ControlState.Normal;
            this.InvoChkReturnBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InvoChkReturnBtn.ForeColor = System.Drawing.Color.White;
            this.InvoChkReturnBtn.Location = new System.Drawing.Point(549, 32);
            this.InvoChkReturnBtn.Name = "InvoChkReturnBtn";
            this.InvoChkReturnBtn.Radius = 10;
            this.InvoChkReturnBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.InvoChkReturnBtn.Size = new System.Drawing.Size(139, 40);
            this.InvoChkReturnBtn.TabIndex = 1;
            this.InvoChkReturnBtn.Text = " 返 回 ";
            this.InvoChkReturnBtn.UseVisualStyleBackColor = true;
            this.InvoChkReturnBtn.Click += new System.EventHandler(this.InvoChkReturnBtn_Click);
            // 
            // ExportInvoChkResBtn
            // 
            this.ExportInvoChkResBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExportInvoChkResBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.ExportInvoChkResBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ExportInvoChkResBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ExportInvoChkResBtn.ForeColor = System.Drawing.Color.White;
            this.ExportInvoChkResBtn.Location = new System.Drawing.Point(701, 32);
            this.ExportInvoChkResBtn.Name = "ExportInvoChkResBtn";
            this.ExportInvoChkResBtn.Radius = 10;
            this.ExportInvoChkResBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ExportInvoChkResBtn.Size = new System.Drawing.Size(139, 40);
            this.ExportInvoChkResBtn.TabIndex = 1;
            this.ExportInvoChkResBtn.Text = " 导出Excel  ";
            this.ExportInvoChkResBtn.UseVisualStyleBackColor = true;
            this.ExportInvoChkResBtn.Click += new System.EventHandler(this.ExportInvoChkResBtn_Click);
            // 
            // SaveInvoChkResBtn
            // 
            this.SaveInvoChkResBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveInvoChkResBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
            this.SaveInvoChkResBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SaveInvoChkResBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaveInvoChkResBtn.ForeColor = System.Drawing.Color.White;
            this.SaveInvoChkResBtn.Location = new System.Drawing.Point(397, 32);
            this.SaveInvoChkResBtn.Name = "SaveInvoChkResBtn";
            this.SaveInvoChkResBtn.Radius = 18;
            this.SaveInvoChkResBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SaveInvoChkResBtn.Size = new System.Drawing.Size(139, 40);
            this.SaveInvoChkResBtn.TabIndex = 2;
            this.SaveInvoChkResBtn.Text = " 保存查验结果  ";
            this.SaveInvoChkResBtn.UseVisualStyleBackColor = true;
            this.SaveInvoChkResBtn.Click += new System.EventHandler(this.SaveInvoChkResBtn_Click);
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.panel20);
            this.panel11.Controls.Add(this.panel19);
            this.panel11.Controls.Add(this.panel17);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1205, 118);
            this.panel11.TabIndex = 25;
            // 
            // panel20
            // 
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.label123);
            this.panel20.Controls.Add(this.label120);
            this.panel20.Controls.Add(this.ChkResInvoChkCntTb);
            this.panel20.Controls.Add(this.ChkResIfInvalidTb);
            this.panel20.Controls.Add(this.label107);
            this.panel20.Controls.Add(this.ChkResInvoMachineNoTb);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel20.Location = new System.Drawing.Point(972, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(231, 116);
            this.panel20.TabIndex = 28;
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label123.Location = new System.Drawing.Point(3, 61);
            this.label123.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(73, 20);
            this.label123.TabIndex = 19;
            this.label123.Text = "查验次数:";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label120.Location = new System.Drawing.Point(2, 35);
            this.label120.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(73, 20);
            this.label120.TabIndex = 19;
            this.label120.Text = "发票状态:";
            // 
            // ChkResInvoChkCntTb
            // 
            this.ChkResInvoChkCntTb.BackColor = System.Drawing.Color.White;
            this.ChkResInvoChkCntTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoChkCntTb.ForeColor = System.Drawing.Color.Red;
            this.ChkResInvoChkCntTb.Location = new System.Drawing.Point(79, 61);
            this.ChkResInvoChkCntTb.Name = "ChkResInvoChkCntTb";
            this.ChkResInvoChkCntTb.ReadOnly = true;
            this.ChkResInvoChkCntTb.Size = new System.Drawing.Size(145, 20);
            this.ChkResInvoChkCntTb.TabIndex = 24;
            // 
            // ChkResIfInvalidTb
            // 
            this.ChkResIfInvalidTb.BackColor = System.Drawing.Color.White;
            this.ChkResIfInvalidTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResIfInvalidTb.ForeColor = System.Drawing.Color.Red;
            this.ChkResIfInvalidTb.Location = new System.Drawing.Point(78, 35);
            this.ChkResIfInvalidTb.Name = "ChkResIfInvalidTb";
            this.ChkResIfInvalidTb.ReadOnly = true;
            this.ChkResIfInvalidTb.Size = new System.Drawing.Size(145, 20);
            this.ChkResIfInvalidTb.TabIndex = 24;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label107.Location = new System.Drawing.Point(2, 7);
            this.label107.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(73, 20);
            this.label107.TabIndex = 19;
            this.label107.Text = "机器编号:";
            // 
            // ChkResInvoMachineNoTb
            // 
            this.ChkResInvoMachineNoTb.BackColor = System.Drawing.Color.White;
            this.ChkResInvoMachineNoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoMachineNoTb.Location = new System.Drawing.Point(78, 7);
            this.ChkResInvoMachineNoTb.Name = "ChkResInvoMachineNoTb";
            this.ChkResInvoMachineNoTb.ReadOnly = true;
            this.ChkResInvoMachineNoTb.Size = new System.Drawing.Size(145, 20);
            this.ChkResInvoMachineNoTb.TabIndex = 24;
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.label106);
            this.panel19.Controls.Add(this.ChkResInvoCodeTb);
            this.panel19.Controls.Add(this.label105);
            this.panel19.Controls.Add(this.label104);
            this.panel19.Controls.Add(this.ChkResInvoChkCodeTb);
            this.panel19.Controls.Add(this.ChkResInvoNoTb);
            this.panel19.Controls.Add(this.ChkResInvoDateTb);
            this.panel19.Controls.Add(this.label80);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(717, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(486, 116);
            this.panel19.TabIndex = 27;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label106.Location = new System.Drawing.Point(4, 7);
            this.label106.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(73, 20);
            this.label106.TabIndex = 19;
            this.label106.Text = "发票代码:";
            // 
            // ChkResInvoCodeTb
            // 
            this.ChkResInvoCodeTb.BackColor = System.Drawing.Color.White;
            this.ChkResInvoCodeTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoCodeTb.Location = new System.Drawing.Point(80, 7);
            this.ChkResInvoCodeTb.Name = "ChkResInvoCodeTb";
            this.ChkResInvoCodeTb.ReadOnly = true;
            this.ChkResInvoCodeTb.Size = new System.Drawing.Size(145, 20);
            this.ChkResInvoCodeTb.TabIndex = 24;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label105.Location = new System.Drawing.Point(11, 87);
            this.label105.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(66, 20);
            this.label105.TabIndex = 19;
            this.label105.Text = "校 验 码:";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label104.Location = new System.Drawing.Point(4, 35);
            this.label104.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(73, 20);
            this.label104.TabIndex = 19;
            this.label104.Text = "发票号码:";
            // 
            // ChkResInvoChkCodeTb
            // 
            this.ChkResInvoChkCodeTb.BackColor = System.Drawing.Color.White;
            this.ChkResInvoChkCodeTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoChkCodeTb.Location = new System.Drawing.Point(80, 87);
            this.ChkResInvoChkCodeTb.Name = "ChkResInvoChkCodeTb";
            this.ChkResInvoChkCodeTb.ReadOnly = true;
            this.ChkResInvoChkCodeTb.Size = new System.Drawing.Size(145, 20);
            this.ChkResInvoChkCodeTb.TabIndex = 24;
            // 
            // ChkResInvoNoTb
            // 
            this.ChkResInvoNoTb.BackColor = System.Drawing.Color.White;
            this.ChkResInvoNoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoNoTb.Location = new System.Drawing.Point(80, 35);
            this.ChkResInvoNoTb.Name = "ChkResInvoNoTb";
            this.ChkResInvoNoTb.ReadOnly = true;
            this.ChkResInvoNoTb.Size = new System.Drawing.Size(145, 20);
            this.ChkResInvoNoTb.TabIndex = 24;
            // 
            // ChkResInvoDateTb
            // 
            this.ChkResInvoDateTb.BackColor = System.Drawing.Color.White;
            this.ChkResInvoDateTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResInvoDateTb.Location = new System.Drawing.Point(80, 61);
            this.ChkResInvoDateTb.Name = "ChkResInvoDateTb";
            this.ChkResInvoDateTb.ReadOnly = true;
            this.ChkResInvoDateTb.Size = new System.Drawing.Size(145, 20);
            this.ChkResInvoDateTb.TabIndex = 24;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label80.Location = new System.Drawing.Point(4, 61);
            this.label80.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(73, 20);
            this.label80.TabIndex = 19;
            this.label80.Text = "开票日期:";
            // 
            // panel17
            // 
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Controls.Add(this.ChkResBuyerBakAcctTb);
            this.panel17.Controls.Add(this.label112);
            this.panel17.Controls.Add(this.label114);
            this.panel17.Controls.Add(this.panel18);
            this.panel17.Controls.Add(this.ChkResBuyerTaxNoTb);
            this.panel17.Controls.Add(this.ChkResBuyerAddrNoTb);
            this.panel17.Controls.Add(this.ChkResBuyerNameTb);
            this.panel17.Controls.Add(this.label113);
            this.panel17.Controls.Add(this.label115);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(717, 116);
            this.panel17.TabIndex = 26;
            // 
            // ChkResBuyerBakAcctTb
            // 
            this.ChkResBuyerBakAcctTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResBuyerBakAcctTb.BackColor = System.Drawing.Color.White;
            this.ChkResBuyerBakAcctTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResBuyerBakAcctTb.Location = new System.Drawing.Point(145, 87);
            this.ChkResBuyerBakAcctTb.Name = "ChkResBuyerBakAcctTb";
            this.ChkResBuyerBakAcctTb.ReadOnly = true;
            this.ChkResBuyerBakAcctTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResBuyerBakAcctTb.TabIndex = 24;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label112.Location = new System.Drawing.Point(46, 61);
            this.label112.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(96, 20);
            this.label112.TabIndex = 19;
            this.label112.Text = "地 址、电 话:";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label114.Location = new System.Drawing.Point(39, 88);
            this.label114.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(103, 20);
            this.label114.TabIndex = 19;
            this.label114.Text = "开户行及账号:";
            // 
            // panel18
            // 
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Controls.Add(this.label119);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(35, 114);
            this.panel18.TabIndex = 0;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label119.Location = new System.Drawing.Point(5, 6);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(24, 100);
            this.label119.TabIndex = 0;
            this.label119.Text = "购\r\n\r\n买\r\n\r\n方";
            // 
            // ChkResBuyerTaxNoTb
            // 
            this.ChkResBuyerTaxNoTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResBuyerTaxNoTb.BackColor = System.Drawing.Color.White;
            this.ChkResBuyerTaxNoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResBuyerTaxNoTb.Location = new System.Drawing.Point(145, 35);
            this.ChkResBuyerTaxNoTb.Name = "ChkResBuyerTaxNoTb";
            this.ChkResBuyerTaxNoTb.ReadOnly = true;
            this.ChkResBuyerTaxNoTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResBuyerTaxNoTb.TabIndex = 24;
            // 
            // ChkResBuyerAddrNoTb
            // 
            this.ChkResBuyerAddrNoTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResBuyerAddrNoTb.BackColor = System.Drawing.Color.White;
            this.ChkResBuyerAddrNoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResBuyerAddrNoTb.Location = new System.Drawing.Point(145, 61);
            this.ChkResBuyerAddrNoTb.Name = "ChkResBuyerAddrNoTb";
            this.ChkResBuyerAddrNoTb.ReadOnly = true;
            this.ChkResBuyerAddrNoTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResBuyerAddrNoTb.TabIndex = 24;
            // 
            // ChkResBuyerNameTb
            // 
            this.ChkResBuyerNameTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkResBuyerNameTb.BackColor = System.Drawing.Color.White;
            this.ChkResBuyerNameTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChkResBuyerNameTb.Location = new System.Drawing.Point(145, 7);
            this.ChkResBuyerNameTb.Name = "ChkResBuyerNameTb";
            this.ChkResBuyerNameTb.ReadOnly = true;
            this.ChkResBuyerNameTb.Size = new System.Drawing.Size(560, 20);
            this.ChkResBuyerNameTb.TabIndex = 24;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label113.Location = new System.Drawing.Point(91, 7);
            this.label113.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(51, 20);
            this.label113.TabIndex = 19;
            this.label113.Text = "名  称:";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label115.Location = new System.Drawing.Point(39, 34);
            this.label115.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(103, 20);
            this.label115.TabIndex = 19;
            this.label115.Text = "纳税人识别号:";
            // 
            // HomePage
            // 
            this.HomePage.BackColor = System.Drawing.Color.White;
            this.HomePage.Controls.Add(this.panel26);
            this.HomePage.Controls.Add(this.groupBox26);
            this.HomePage.Controls.Add(this.panel31);
            this.HomePage.Location = new System.Drawing.Point(0, 40);
            this.HomePage.Name = "HomePage";
            this.HomePage.Padding = new System.Windows.Forms.Padding(3);
            this.HomePage.Size = new System.Drawing.Size(1211, 742);
            this.HomePage.TabIndex = 12;
            this.HomePage.Text = "主 页       ";
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.panel37);
            this.panel26.Controls.Add(this.groupBox27);
            this.panel26.Controls.Add(this.panel30);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel26.Location = new System.Drawing.Point(3, 378);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(1205, 361);
            this.panel26.TabIndex = 123;
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.UsbKeyIdDispLab2);
            this.panel37.Controls.Add(this.linkLabel1);
            this.panel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel37.Location = new System.Drawing.Point(0, 265);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(1205, 96);
            this.panel37.TabIndex = 129;
            // 
            // UsbKeyIdDispLab2
            // 
            this.UsbKeyIdDispLab2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UsbKeyIdDispLab2.AutoSize = true;
            this.UsbKeyIdDispLab2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UsbKeyIdDispLab2.ForeColor = System.Drawing.Color.Coral;
            this.UsbKeyIdDispLab2.Location = new System.Drawing.Point(6, 68);
            this.UsbKeyIdDispLab2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.UsbKeyIdDispLab2.Name = "UsbKeyIdDispLab2";
            this.UsbKeyIdDispLab2.Size = new System.Drawing.Size(221, 20);
            this.UsbKeyIdDispLab2.TabIndex = 105;
            this.UsbKeyIdDispLab2.Text = "加密锁ID: D245BE13F783F92C";
            this.UsbKeyIdDispLab2.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.linkLabel1.Location = new System.Drawing.Point(900, 68);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(288, 20);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "访问网站|使用说明|版本检测|360误报处理";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.label20);
            this.groupBox27.Controls.Add(this.label8);
            this.groupBox27.Controls.Add(this.label151);
            this.groupBox27.Controls.Add(this.label150);
            this.groupBox27.Controls.Add(this.wxgzh2_pb);
            this.groupBox27.Controls.Add(this.label149);
            this.groupBox27.Controls.Add(this.wxgzhTip2_lb);
            this.groupBox27.Controls.Add(this.label153);
            this.groupBox27.Controls.Add(this.label148);
            this.groupBox27.Controls.Add(this.label154);
            this.groupBox27.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox27.Location = new System.Drawing.Point(0, 40);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(1205, 225);
            this.groupBox27.TabIndex = 128;
            this.groupBox27.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.Gray;
            this.label20.Location = new System.Drawing.Point(3, 187);
            this.label20.Name = "label20";
            this.label20.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label20.Size = new System.Drawing.Size(745, 24);
            this.label20.TabIndex = 127;
            this.label20.Text = "    发票真伪查验支持增值发票和区块链发票；地方通用发票、运输服务票据和财政电子票据类暂不支持查验。";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(3, 164);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label8.Size = new System.Drawing.Size(153, 23);
            this.label8.TabIndex = 126;
            this.label8.Text = "4、票据查验说明：";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Dock = System.Windows.Forms.DockStyle.Top;
            this.label151.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label151.ForeColor = System.Drawing.Color.Gray;
            this.label151.Location = new System.Drawing.Point(3, 140);
            this.label151.Name = "label151";
            this.label151.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label151.Size = new System.Drawing.Size(775, 24);
            this.label151.TabIndex = 0;
            this.label151.Text = "    行政事业性收费基金专用票据、罚没票据、捐赠票据、社会团体会费票据、医疗票据和省统一财务收款收据等；";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Dock = System.Windows.Forms.DockStyle.Top;
            this.label150.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label150.ForeColor = System.Drawing.Color.DimGray;
            this.label150.Location = new System.Drawing.Point(3, 117);
            this.label150.Name = "label150";
            this.label150.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label150.Size = new System.Drawing.Size(258, 23);
            this.label150.TabIndex = 0;
            this.label150.Text = "3、支持录入的财政电子票据类型：";
            // 
            // wxgzh2_pb
            // 
            this.wxgzh2_pb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wxgzh2_pb.Location = new System.Drawing.Point(1082, 105);
            this.wxgzh2_pb.Margin = new System.Windows.Forms.Padding(2);
            this.wxgzh2_pb.Name = "wxgzh2_pb";
            this.wxgzh2_pb.Size = new System.Drawing.Size(95, 95);
            this.wxgzh2_pb.TabIndex = 124;
            this.wxgzh2_pb.TabStop = false;
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Dock = System.Windows.Forms.DockStyle.Top;
            this.label149.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label149.ForeColor = System.Drawing.Color.Gray;
            this.label149.Location = new System.Drawing.Point(3, 93);
            this.label149.Name = "label149";
            this.label149.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label149.Size = new System.Drawing.Size(355, 24);
            this.label149.TabIndex = 0;
            this.label149.Text = "    火车票、飞机票、公路客运票和水路客运票等；";
            // 
            // wxgzhTip2_lb
            // 
            this.wxgzhTip2_lb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wxgzhTip2_lb.AutoSize = true;
            this.wxgzhTip2_lb.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wxgzhTip2_lb.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.wxgzhTip2_lb.Location = new System.Drawing.Point(1075, 62);
            this.wxgzhTip2_lb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.wxgzhTip2_lb.Name = "wxgzhTip2_lb";
            this.wxgzhTip2_lb.Size = new System.Drawing.Size(107, 40);
            this.wxgzhTip2_lb.TabIndex = 125;
            this.wxgzhTip2_lb.Text = "关注微信公众号\r\n  查阅操作说明";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Dock = System.Windows.Forms.DockStyle.Top;
            this.label153.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label153.ForeColor = System.Drawing.Color.DimGray;
            this.label153.Location = new System.Drawing.Point(3, 70);
            this.label153.Name = "label153";
            this.label153.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label153.Size = new System.Drawing.Size(258, 23);
            this.label153.TabIndex = 0;
            this.label153.Text = "2、支持录入的运输服务票据类型：";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Dock = System.Windows.Forms.DockStyle.Top;
            this.label148.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label148.ForeColor = System.Drawing.Color.Gray;
            this.label148.Location = new System.Drawing.Point(3, 46);
            this.label148.Name = "label148";
            this.label148.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label148.Size = new System.Drawing.Size(850, 24);
            this.label148.TabIndex = 0;
            this.label148.Text = "    增值税电子普票发票、增值电子专用发票、增值税普票发票、增值税专用发票、区块链电子发票和部分地区通用电子发票；";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Dock = System.Windows.Forms.DockStyle.Top;
            this.label154.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label154.ForeColor = System.Drawing.Color.DimGray;
            this.label154.Location = new System.Drawing.Point(3, 23);
            this.label154.Name = "label154";
            this.label154.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
            this.label154.Size = new System.Drawing.Size(198, 23);
            this.label154.TabIndex = 0;
            this.label154.Text = "1、支持录入的发票类型：\r\n";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.pictureBox1);
            this.panel30.Controls.Add(this.label152);
            this.panel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel30.Location = new System.Drawing.Point(0, 0);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(1205, 40);
            this.panel30.TabIndex = 126;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 113;
            this.pictureBox1.TabStop = false;
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label152.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label152.Location = new System.Drawing.Point(43, 7);
            this.label152.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(52, 27);
            this.label152.TabIndex = 111;
            this.label152.Text = "说明";
            // 
            // groupBox26
            // 
            this.groupBox26.BackColor = System.Drawing.Color.White;
            this.groupBox26.Controls.Add(this.SelTicketInputBtnPanel);
            this.groupBox26.Controls.Add(this.panel25);
            this.groupBox26.Controls.Add(this.DbMgmtPanel);
            this.groupBox26.Controls.Add(this.QQ_ChatPicBox);
            this.groupBox26.Controls.Add(this.ClientMgmntPagePanel);
            this.groupBox26.Controls.Add(this.ExpPersonMgmtPanel);
            this.groupBox26.Controls.Add(this.OptSettingPanel);
            this.groupBox26.Controls.Add(this.UserMgmtPbPanel);
            this.groupBox26.Controls.Add(this.EleBillIputPagePanel);
            this.groupBox26.Controls.Add(this.panel29);
            this.groupBox26.Controls.Add(this.SelInvoInputBtnPanel);
            this.groupBox26.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox26.Location = new System.Drawing.Point(3, 43);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(1205, 335);
            this.groupBox26.TabIndex = 120;
            this.groupBox26.TabStop = false;
            // 
            // SelTicketInputBtnPanel
            // 
            this.SelTicketInputBtnPanel.Controls.Add(this.label142);
            this.SelTicketInputBtnPanel.Controls.Add(this.TicketInputPagePb);
            this.SelTicketInputBtnPanel.Location = new System.Drawing.Point(359, 12);
            this.SelTicketInputBtnPanel.Name = "SelTicketInputBtnPanel";
            this.SelTicketInputBtnPanel.Size = new System.Drawing.Size(121, 147);
            this.SelTicketInputBtnPanel.TabIndex = 1;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(11, 102);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(99, 40);
            this.label142.TabIndex = 1;
            this.label142.Text = "运输服务进项\r\n税额抵扣归集";
            // 
            // TicketInputPagePb
            // 
            this.TicketInputPagePb.BackColor = System.Drawing.Color.White;
            this.TicketInputPagePb.Image = ((System.Drawing.Image)(resources.GetObject("TicketInputPagePb.Image")));
            this.TicketInputPagePb.Location = new System.Drawing.Point(23, 17);
            this.TicketInputPagePb.Name = "TicketInputPagePb";
            this.TicketInputPagePb.Size = new System.Drawing.Size(75, 75);
            this.TicketInputPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TicketInputPagePb.TabIndex = 0;
            this.TicketInputPagePb.TabStop = false;
            this.TicketInputPagePb.Click += new System.EventHandler(this.TicketInputPagePb_Click);
            this.TicketInputPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.TicketInputPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.label138);
            this.panel25.Controls.Add(this.QryRecPagePb);
            this.panel25.Location = new System.Drawing.Point(691, 12);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(121, 147);
            this.panel25.TabIndex = 1;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(24, 102);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(69, 20);
            this.label138.TabIndex = 1;
            this.label138.Text = "查询统计";
            // 
            // QryRecPagePb
            // 
            this.QryRecPagePb.BackColor = System.Drawing.Color.White;
            this.QryRecPagePb.Image = ((System.Drawing.Image)(resources.GetObject("QryRecPagePb.Image")));
            this.QryRecPagePb.Location = new System.Drawing.Point(21, 17);
            this.QryRecPagePb.Name = "QryRecPagePb";
            this.QryRecPagePb.Size = new System.Drawing.Size(75, 75);
            this.QryRecPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.QryRecPagePb.TabIndex = 0;
            this.QryRecPagePb.TabStop = false;
            this.QryRecPagePb.Click += new System.EventHandler(this.QryRecPagePb_Click);
            this.QryRecPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.QryRecPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // DbMgmtPanel
            // 
            this.DbMgmtPanel.Controls.Add(this.label144);
            this.DbMgmtPanel.Controls.Add(this.DbMgmtPagePb);
            this.DbMgmtPanel.Location = new System.Drawing.Point(359, 168);
            this.DbMgmtPanel.Name = "DbMgmtPanel";
            this.DbMgmtPanel.Size = new System.Drawing.Size(121, 147);
            this.DbMgmtPanel.TabIndex = 1;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(18, 102);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(84, 20);
            this.label144.TabIndex = 1;
            this.label144.Text = "数据库管理";
            // 
            // DbMgmtPagePb
            // 
            this.DbMgmtPagePb.BackColor = System.Drawing.Color.White;
            this.DbMgmtPagePb.Image = ((System.Drawing.Image)(resources.GetObject("DbMgmtPagePb.Image")));
            this.DbMgmtPagePb.Location = new System.Drawing.Point(23, 19);
            this.DbMgmtPagePb.Name = "DbMgmtPagePb";
            this.DbMgmtPagePb.Size = new System.Drawing.Size(75, 75);
            this.DbMgmtPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DbMgmtPagePb.TabIndex = 0;
            this.DbMgmtPagePb.TabStop = false;
            this.DbMgmtPagePb.Click += new System.EventHandler(this.DbMgmtPagePb_Click);
            this.DbMgmtPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.DbMgmtPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // QQ_ChatPicBox
            // 
            this.QQ_ChatPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.QQ_ChatPicBox.Image = ((System.Drawing.Image)(resources.GetObject("QQ_ChatPicBox.Image")));
            this.QQ_ChatPicBox.Location = new System.Drawing.Point(1107, 293);
            this.QQ_ChatPicBox.Name = "QQ_ChatPicBox";
            this.QQ_ChatPicBox.Size = new System.Drawing.Size(77, 22);
            this.QQ_ChatPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.QQ_ChatPicBox.TabIndex = 119;
            this.QQ_ChatPicBox.TabStop = false;
            this.QQ_ChatPicBox.Click += new System.EventHandler(this.QQ_ChatPicBox_Click);
            // 
            // ClientMgmntPagePanel
            // 
            this.ClientMgmntPagePanel.Controls.Add(this.label140);
            this.ClientMgmntPagePanel.Controls.Add(this.ClientMgmntPagePb);
            this.ClientMgmntPagePanel.Location = new System.Drawing.Point(525, 168);
            this.ClientMgmntPagePanel.Name = "ClientMgmntPagePanel";
            this.ClientMgmntPagePanel.Size = new System.Drawing.Size(121, 147);
            this.ClientMgmntPagePanel.TabIndex = 1;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(16, 102);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(84, 20);
            this.label140.TabIndex = 1;
            this.label140.Text = "客户端管理";
            // 
            // ClientMgmntPagePb
            // 
            this.ClientMgmntPagePb.BackColor = System.Drawing.Color.White;
            this.ClientMgmntPagePb.Image = ((System.Drawing.Image)(resources.GetObject("ClientMgmntPagePb.Image")));
            this.ClientMgmntPagePb.Location = new System.Drawing.Point(21, 19);
            this.ClientMgmntPagePb.Name = "ClientMgmntPagePb";
            this.ClientMgmntPagePb.Size = new System.Drawing.Size(75, 75);
            this.ClientMgmntPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ClientMgmntPagePb.TabIndex = 0;
            this.ClientMgmntPagePb.TabStop = false;
            this.ClientMgmntPagePb.Click += new System.EventHandler(this.ClientMgmntPagePb_Click);
            this.ClientMgmntPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.ClientMgmntPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // ExpPersonMgmtPanel
            // 
            this.ExpPersonMgmtPanel.Controls.Add(this.label147);
            this.ExpPersonMgmtPanel.Controls.Add(this.ExpPersonMgmtPagePb);
            this.ExpPersonMgmtPanel.Location = new System.Drawing.Point(857, 12);
            this.ExpPersonMgmtPanel.Name = "ExpPersonMgmtPanel";
            this.ExpPersonMgmtPanel.Size = new System.Drawing.Size(121, 147);
            this.ExpPersonMgmtPanel.TabIndex = 1;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(9, 102);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(99, 20);
            this.label147.TabIndex = 1;
            this.label147.Text = "报销人员管理";
            // 
            // ExpPersonMgmtPagePb
            // 
            this.ExpPersonMgmtPagePb.BackColor = System.Drawing.Color.White;
            this.ExpPersonMgmtPagePb.Image = ((System.Drawing.Image)(resources.GetObject("ExpPersonMgmtPagePb.Image")));
            this.ExpPersonMgmtPagePb.Location = new System.Drawing.Point(21, 17);
            this.ExpPersonMgmtPagePb.Name = "ExpPersonMgmtPagePb";
            this.ExpPersonMgmtPagePb.Size = new System.Drawing.Size(75, 75);
        }
    }
}
