using System;
using System.Drawing;
using System.Windows.Forms;

namespace EleInvoicePrint
{
    partial class TmpFrm
    {
        //注意:以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器修改它。
        //不要使用代码编辑器修改它。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TmpFrm));
			this.EleBillNoTb.Location = new System.Drawing.Point(141, 74);
			this.EleBillNoTb.Margin = new System.Windows.Forms.Padding(2);
			this.EleBillNoTb.Name = "EleBillNoTb";
			this.EleBillNoTb.Size = new System.Drawing.Size(415, 27);
			this.EleBillNoTb.TabIndex = 4;
			//
			//EleBillDateDtp
			//
			this.EleBillDateDtp.CustomFormat = "yyyy-MM-dd";
			this.EleBillDateDtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.EleBillDateDtp.Location = new System.Drawing.Point(751, 74);
			this.EleBillDateDtp.Margin = new System.Windows.Forms.Padding(2);
			this.EleBillDateDtp.Name = "EleBillDateDtp";
			this.EleBillDateDtp.Size = new System.Drawing.Size(424, 27);
			this.EleBillDateDtp.TabIndex = 3;
			this.EleBillDateDtp.Value = new System.DateTime(2019, 6, 1, 15, 47, 52, 0);
			this.EleBillDateDtp.Visible = false;
			this.EleBillDateDtp.CloseUp += EleBillDateDtp_CloseUp;
			this.EleBillCodeTb.BackColor = System.Drawing.Color.White;
			this.EleBillCodeTb.Location = new System.Drawing.Point(141, 42);
			this.EleBillCodeTb.Margin = new System.Windows.Forms.Padding(2);
			this.EleBillCodeTb.Name = "EleBillCodeTb";
			this.EleBillCodeTb.Size = new System.Drawing.Size(415, 27);
			this.EleBillCodeTb.TabIndex = 2;
			this.EleBillCodeTb.TextChanged += new System.EventHandler(this.EleBillCodeTb_TextChanged);
			//
			//label22
			//
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label22.Location = new System.Drawing.Point(62, 109);
			this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(73, 20);
			this.label22.TabIndex = 10;
			this.label22.Text = "票据金额:";
			//
			//label50
			//
			this.label50.AutoSize = true;
			this.label50.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label50.Location = new System.Drawing.Point(62, 208);
			this.label50.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(73, 20);
			this.label50.TabIndex = 10;
			this.label50.Text = "报销部门:";
			//
			//label51
			//
			this.label51.AutoSize = true;
			this.label51.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label51.Location = new System.Drawing.Point(62, 240);
			this.label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(73, 20);
			this.label51.TabIndex = 10;
			this.label51.Text = "票据分类:";
		
			this.label57.AutoSize = true;
			this.label57.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label57.Location = new System.Drawing.Point(69, 143);
			this.label57.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(66, 20);
			this.label57.TabIndex = 10;
			this.label57.Text = "报 销 人:";
			//
			//label58
			//
			this.label58.AutoSize = true;
			this.label58.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label58.Location = new System.Drawing.Point(17, 273);
			this.label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(118, 20);
			this.label58.TabIndex = 10;
			this.label58.Text = "票据源文件路径:";
			//
			//label70
			//
			this.label70.AutoSize = true;
			this.label70.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label70.Location = new System.Drawing.Point(47, 175);
			this.label70.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(88, 20);
			this.label70.TabIndex = 10;
			this.label70.Text = "报销人工号:";
			//
			//label72
			//
			this.label72.AutoSize = true;
			this.label72.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label72.Location = new System.Drawing.Point(691, 240);
			this.label72.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(51, 20);
			this.label72.TabIndex = 10;
			this.label72.Text = "备  注:";
			//
			//label109
			//
			this.label109.AutoSize = true;
			this.label109.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label109.Location = new System.Drawing.Point(659, 175);
			this.label109.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label109.Name = "label109";
			this.label109.Size = new System.Drawing.Size(88, 20);
			this.label109.TabIndex = 10;
			this.label109.Text = "交款人税号:";
			//
			//label87
			//
			this.label87.AutoSize = true;
			this.label87.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label87.Location = new System.Drawing.Point(669, 109);
			this.label87.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(73, 20);
			this.label87.TabIndex = 10;
			this.label87.Text = "收款单位:";
			//
			//label134
			//
			this.label134.AutoSize = true;
			this.label134.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label134.Location = new System.Drawing.Point(676, 143);
			this.label134.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label134.Name = "label134";
			this.label134.Size = new System.Drawing.Size(66, 20);
			this.label134.TabIndex = 10;
			this.label134.Text = "交 款 人:";
			//
			//label156
			//
			this.label156.AutoSize = true;
			this.label156.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label156.Location = new System.Drawing.Point(676, 45);
			this.label156.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label156.Name = "label156";
			this.label156.Size = new System.Drawing.Size(66, 20);
			this.label156.TabIndex = 10;
			this.label156.Text = "校 验 码:";
			//
			//label157
			//
			this.label157.AutoSize = true;
			this.label157.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label157.Location = new System.Drawing.Point(669, 77);
			this.label157.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label157.Name = "label157";
			this.label157.Size = new System.Drawing.Size(73, 20);
			this.label157.TabIndex = 10;
			this.label157.Text = "开票日期:";
			//
			//label164
			//
			this.label164.AutoSize = true;
			this.label164.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label164.Location = new System.Drawing.Point(62, 77);
			this.label164.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label164.Name = "label164";
			this.label164.Size = new System.Drawing.Size(73, 20);
			this.label164.TabIndex = 10;
			this.label164.Text = "票据号码:";
			//
			//label166
			//
			this.label166.AutoSize = true;
			this.label166.ForeColor = System.Drawing.Color.FromArgb(157,82,36);
			this.label166.Location = new System.Drawing.Point(62, 45);
			this.label166.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label166.Name = "label166";
			this.label166.Size = new System.Drawing.Size(73, 20);
			this.label166.TabIndex = 10;
			this.label166.Text = "票据代码:";
			//
			//groupBox6
			//
			this.groupBox6.BackColor = Color.White;
			this.groupBox6.Controls.Add(this.EleBillScannerTipsAreaPanel);
			this.groupBox6.Controls.Add(this.EleBillInputWaySelPanel);
			this.groupBox6.Controls.Add(this.EleBillQrCodeOrgDatTb);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox6.Location = new System.Drawing.Point(3, 13);
			this.groupBox6.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox6.Size = new System.Drawing.Size(1205, 123);
			this.groupBox6.TabIndex = 124;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "录入方式：";
			//
			//EleBillScannerTipsAreaPanel
			//
			EleBillScannerTipsAreaPanel.BackColor = Color.White;
			EleBillScannerTipsAreaPanel.Controls.Add(this.EleBillWxScanInputTipPanel);
			EleBillScannerTipsAreaPanel.Controls.Add(this.EleBillScannerTipsPanel);
			EleBillScannerTipsAreaPanel.Location = new System.Drawing.Point(825, 26);
			EleBillScannerTipsAreaPanel.Name = "EleBillScannerTipsAreaPanel";
			EleBillScannerTipsAreaPanel.Size = new System.Drawing.Size(336, 78);
			EleBillScannerTipsAreaPanel.TabIndex = 127;
			EleBillScannerTipsAreaPanel.VisibleChanged += new EventHandler(EleBillScannerTipsAreaPanel_VisibleChanged);

			//
			//EleBillWxScanInputTipPanel
			//
			EleBillWxScanInputTipPanel.Controls.Add(this.EleBillWxScanInputTipsLab);
			EleBillWxScanInputTipPanel.Controls.Add(this.pictureBox4);
			EleBillWxScanInputTipPanel.Location = new System.Drawing.Point(3, 3);
			EleBillWxScanInputTipPanel.Name = "EleBillWxScanInputTipPanel";
			EleBillWxScanInputTipPanel.Size = new System.Drawing.Size(168, 38);
			EleBillWxScanInputTipPanel.TabIndex = 128;
			EleBillWxScanInputTipPanel.Visible = false;
			//
			//EleBillWxScanInputTipsLab
			//
			EleBillWxScanInputTipsLab.AutoSize = true;
			EleBillWxScanInputTipsLab.ForeColor = Color.MediumVioletRed;
			EleBillWxScanInputTipsLab.Location = new System.Drawing.Point(44, 7);
			EleBillWxScanInputTipsLab.Name = "EleBillWxScanInputTipsLab";
			EleBillWxScanInputTipsLab.Size = new System.Drawing.Size(114, 20);
			EleBillWxScanInputTipsLab.TabIndex = 0;
			EleBillWxScanInputTipsLab.Text = "请使用微信扫码";
			//
			//pictureBox4
			//
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			pictureBox4.Location = new System.Drawing.Point(2, 0);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new System.Drawing.Size(35, 35);
			pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureBox4.TabIndex = 3;
			pictureBox4.TabStop = false;
			//
			//EleBillScannerTipsPanel
			//
			EleBillScannerTipsPanel.Controls.Add(this.EleBillScannerTipsLab);
			EleBillScannerTipsPanel.Controls.Add(this.pictureBox5);
			EleBillScannerTipsPanel.Location = new System.Drawing.Point(3, 37);
			EleBillScannerTipsPanel.Name = "EleBillScannerTipsPanel";
			EleBillScannerTipsPanel.Size = new System.Drawing.Size(191, 38);
			EleBillScannerTipsPanel.TabIndex = 3;
			//
			//EleBillScannerTipsLab
			//
			
			EleBillScannerTipsLab.AutoSize = true;
			EleBillScannerTipsLab.ForeColor = System.Drawing.Color.DeepPink;
			EleBillScannerTipsLab.Location = new System.Drawing.Point(44, 10);
			EleBillScannerTipsLab.Name = "EleBillScannerTipsLab";
			EleBillScannerTipsLab.Size = new System.Drawing.Size(144, 20);
			EleBillScannerTipsLab.TabIndex = 0;
			EleBillScannerTipsLab.Text = "请点击开始扫码按钮";
			//
			//pictureBox5
			//
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			pictureBox5.Location = new System.Drawing.Point(3, 0);
			pictureBox5.Name = "pictureBox5";
			pictureBox5.Size = new System.Drawing.Size(35, 35);
			pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureBox5.TabIndex = 2;
			pictureBox5.TabStop = false;
			//
			//EleBillInputWaySelPanel
			//
			EleBillInputWaySelPanel.Controls.Add(this.EleBillManulInputPanel);
			EleBillInputWaySelPanel.Controls.Add(this.EleBillCodeScannerInputPanel);
			EleBillInputWaySelPanel.Controls.Add(this.EleBillWxScanrInputPanel);
			EleBillInputWaySelPanel.Controls.Add(this.EleBillRdPdfInputPanel);
			EleBillInputWaySelPanel.Location = new System.Drawing.Point(10, 25);
			EleBillInputWaySelPanel.Name = "EleBillInputWaySelPanel";
			EleBillInputWaySelPanel.Size = new System.Drawing.Size(356, 82);
			EleBillInputWaySelPanel.TabIndex = 126;
			//
			//EleBillManulInputPanel
			//
			EleBillManulInputPanel.Controls.Add(this.EleBillManulInputPb);
			EleBillManulInputPanel.Controls.Add(this.EleBillManualInputLab);
			EleBillManulInputPanel.Location = new System.Drawing.Point(3, 7);
			EleBillManulInputPanel.Name = "EleBillManulInputPanel";
			EleBillManulInputPanel.Size = new System.Drawing.Size(81, 72);
			EleBillManulInputPanel.TabIndex = 125;
			//
			//EleBillManulInputPb
			//
			this.EleBillManulInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillManulInputPb.Image")));
			EleBillManulInputPb.Location = new System.Drawing.Point(23, 4);
			EleBillManulInputPb.Name = "EleBillManulInputPb";
			EleBillManulInputPb.Size = new System.Drawing.Size(40, 40);
			EleBillManulInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			EleBillManulInputPb.TabIndex = 124;
			EleBillManulInputPb.TabStop = false;
			toolTip1.SetToolTip(EleBillManulInputPb, "点击选择手工填写方式录入");
			EleBillManulInputPb.Click += EleBillManulInputPb_Click;
			EleBillManulInputPb.MouseClick += Obj_MouseClick;
			EleBillManulInputPb.MouseEnter += Obj_MouseEnter;
			EleBillManulInputPb.MouseLeave += Obj_MouseLeave;
			//
			//EleBillManualInputLab
			//
			this.EleBillManualInputLab.AutoSize = true;
			this.EleBillManualInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.EleBillManualInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
			this.EleBillManualInputLab.Location = new System.Drawing.Point(17, 49);
			this.EleBillManualInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.EleBillManualInputLab.Name = "EleBillManualInputLab";
			this.EleBillManualInputLab.Size = new System.Drawing.Size(51, 16);
			this.EleBillManualInputLab.TabIndex = 10;
			this.EleBillManualInputLab.Text = "手工录入";
			//
			//EleBillCodeScannerInputPanel
			//
			EleBillCodeScannerInputPanel.Controls.Add(this.EleBillCodeScannerInputPb);
			EleBillCodeScannerInputPanel.Controls.Add(this.EleBillCodeScannerInputLab);
			EleBillCodeScannerInputPanel.Location = new System.Drawing.Point(167, 7);
			EleBillCodeScannerInputPanel.Name = "EleBillCodeScannerInputPanel";
			EleBillCodeScannerInputPanel.Size = new System.Drawing.Size(81, 72);
			EleBillCodeScannerInputPanel.TabIndex = 125;
			//
			//EleBillCodeScannerInputPb
			//
			this.EleBillCodeScannerInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillCodeScannerInputPb.Image")));
			EleBillCodeScannerInputPb.Location = new System.Drawing.Point(21, 4);
			EleBillCodeScannerInputPb.Name = "EleBillCodeScannerInputPb";
			EleBillCodeScannerInputPb.Size = new System.Drawing.Size(40, 40);
			EleBillCodeScannerInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			EleBillCodeScannerInputPb.TabIndex = 124;
			EleBillCodeScannerInputPb.TabStop = false;
			toolTip1.SetToolTip(EleBillCodeScannerInputPb, "点击选择扫码枪/扫码器扫码方式录入");
			EleBillCodeScannerInputPb.Click += EleBillCodeScannerInputPb_Click;
			EleBillCodeScannerInputPb.MouseClick += Obj_MouseClick;
			EleBillCodeScannerInputPb.MouseEnter += Obj_MouseEnter;
			EleBillCodeScannerInputPb.MouseLeave += Obj_MouseLeave;
			//
			//EleBillCodeScannerInputLab
			//
			this.EleBillCodeScannerInputLab.AutoSize = true;
			this.EleBillCodeScannerInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.EleBillCodeScannerInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
			this.EleBillCodeScannerInputLab.Location = new System.Drawing.Point(10, 49);
			this.EleBillCodeScannerInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.EleBillCodeScannerInputLab.Name = "EleBillCodeScannerInputLab";
			this.EleBillCodeScannerInputLab.Size = new System.Drawing.Size(62, 16);
			this.EleBillCodeScannerInputLab.TabIndex = 10;
			this.EleBillCodeScannerInputLab.Text = "扫码枪录入";
			//
			//EleBillWxScanrInputPanel
			//
			EleBillWxScanrInputPanel.BackColor = Color.White;
			EleBillWxScanrInputPanel.Controls.Add(this.EleBillWxScanrInputPb);
			EleBillWxScanrInputPanel.Controls.Add(this.EleBillWxScanrInputLab);
			EleBillWxScanrInputPanel.Location = new System.Drawing.Point(249, 7);
			EleBillWxScanrInputPanel.Name = "EleBillWxScanrInputPanel";
			EleBillWxScanrInputPanel.Size = new System.Drawing.Size(81, 72);
			EleBillWxScanrInputPanel.TabIndex = 125;
			//
			//EleBillWxScanrInputPb
			//
			this.EleBillWxScanrInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillWxScanrInputPb.Image")));
			EleBillWxScanrInputPb.Location = new System.Drawing.Point(21, 4);
			EleBillWxScanrInputPb.Name = "EleBillWxScanrInputPb";
			EleBillWxScanrInputPb.Size = new System.Drawing.Size(40, 40);
			EleBillWxScanrInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			EleBillWxScanrInputPb.TabIndex = 124;
			EleBillWxScanrInputPb.TabStop = false;
			toolTip1.SetToolTip(EleBillWxScanrInputPb, "点击选择微信小程序扫码方式录入");
			EleBillWxScanrInputPb.Click += EleBillWxScanrInputPb_Click;
			EleBillWxScanrInputPb.MouseClick += Obj_MouseClick;
			EleBillWxScanrInputPb.MouseEnter += Obj_MouseEnter;
			EleBillWxScanrInputPb.MouseLeave += Obj_MouseLeave;
			//
			//EleBillWxScanrInputLab
			//
			EleBillWxScanrInputLab.AutoSize = true;
			EleBillWxScanrInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			EleBillWxScanrInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
			EleBillWxScanrInputLab.Location = new System.Drawing.Point(4, 49);
			EleBillWxScanrInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			EleBillWxScanrInputLab.Name = "EleBillWxScanrInputLab";
			EleBillWxScanrInputLab.Size = new System.Drawing.Size(73, 16);
			EleBillWxScanrInputLab.TabIndex = 10;
			EleBillWxScanrInputLab.Text = "微信扫码录入";
			//
			//EleBillRdPdfInputPanel
			//
			EleBillRdPdfInputPanel.BackColor = Color.White;
			EleBillRdPdfInputPanel.Controls.Add(this.EleBillRdPdfInputPb);
			EleBillRdPdfInputPanel.Controls.Add(this.EleBillRdPdfInputLab);
			EleBillRdPdfInputPanel.Location = new System.Drawing.Point(85, 7);
			EleBillRdPdfInputPanel.Name = "EleBillRdPdfInputPanel";
			EleBillRdPdfInputPanel.Size = new System.Drawing.Size(81, 72);
			EleBillRdPdfInputPanel.TabIndex = 125;
			//
			//EleBillRdPdfInputPb
			//
			this.EleBillRdPdfInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillRdPdfInputPb.Image")));
			EleBillRdPdfInputPb.Location = new System.Drawing.Point(21, 4);
			EleBillRdPdfInputPb.Name = "EleBillRdPdfInputPb";
			EleBillRdPdfInputPb.Size = new System.Drawing.Size(40, 40);
			EleBillRdPdfInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			EleBillRdPdfInputPb.TabIndex = 124;
			EleBillRdPdfInputPb.TabStop = false;
			toolTip1.SetToolTip(EleBillRdPdfInputPb, "点击选择读取PDF发票文件方式录入");
			EleBillRdPdfInputPb.Click += EleBillRdPdfInputPb_Click;
			EleBillRdPdfInputPb.MouseClick += Obj_MouseClick;
			EleBillRdPdfInputPb.MouseEnter += Obj_MouseEnter;
			EleBillRdPdfInputPb.MouseLeave += Obj_MouseLeave;
			//
			//EleBillRdPdfInputLab
			//
			this.EleBillRdPdfInputLab.AutoSize = true;
			this.EleBillRdPdfInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.EleBillRdPdfInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
			this.EleBillRdPdfInputLab.Location = new System.Drawing.Point(5, 49);
			this.EleBillRdPdfInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.EleBillRdPdfInputLab.Name = "EleBillRdPdfInputLab";
			this.EleBillRdPdfInputLab.Size = new System.Drawing.Size(72, 16);
			this.EleBillRdPdfInputLab.TabIndex = 10;
			this.EleBillRdPdfInputLab.Text = "读取PDF录入";
			//
			//EleBillQrCodeOrgDatTb
			//
			this.EleBillQrCodeOrgDatTb.BackColor = System.Drawing.Color.White;
			this.EleBillQrCodeOrgDatTb.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.EleBillQrCodeOrgDatTb.Location = new System.Drawing.Point(911, 52);
			this.EleBillQrCodeOrgDatTb.Margin = new System.Windows.Forms.Padding(2);
			this.EleBillQrCodeOrgDatTb.Name = "EleBillQrCodeOrgDatTb";
			this.EleBillQrCodeOrgDatTb.PasswordChar = '#';
			this.EleBillQrCodeOrgDatTb.Size = new System.Drawing.Size(176, 27);
			this.EleBillQrCodeOrgDatTb.TabIndex = 1;
			this.EleBillQrCodeOrgDatTb.Visible = false;
			this.EleBillQrCodeOrgDatTb.Enter += this.EleBillQrCodeOrgDatTb_Enter;
			this.EleBillQrCodeOrgDatTb.KeyDown += this.EleBillQrCodeOrgDatTb_KeyDown;
			this.EleBillQrCodeOrgDatTb.Leave += this.EleBillQrCodeOrgDatTb_Leave;
			//
			//panel48
			//
			panel48.Dock = System.Windows.Forms.DockStyle.Top;
			panel48.Location = new System.Drawing.Point(3, 3);
			panel48.Name = "panel48";
			panel48.Size = new System.Drawing.Size(1205, 10);
			panel48.TabIndex = 125;
			//
			//panel42
			//
			panel42.BackColor = System.Drawing.Color.Gray;
			panel42.Location = new System.Drawing.Point(101, 81);
			panel42.Name = "panel42";
			panel42.Size = new System.Drawing.Size(819, 221);
			panel42.TabIndex = 0;
			//
			//tabPage2
			//
			this.tabPage2.Location = new System.Drawing.Point(4, 32);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(412, 164);
			this.tabPage2.TabIndex = 0;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			//tabPage3
			//
			this.tabPage3.Location = new System.Drawing.Point(4, 32);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(412, 164);
			this.tabPage3.TabIndex = 1;
			this.tabPage3.Text = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			//CurVerDisp_tssl
			//
			this.CurVerDisp_tssl.DoubleClickEnabled = true;
			this.CurVerDisp_tssl.ForeColor = Color.FromArgb(40,34,33);
			this.CurVerDisp_tssl.Name = "CurVerDisp_tssl";
			this.CurVerDisp_tssl.Size = new System.Drawing.Size(130 , 20);
			this.CurVerDisp_tssl.Text = "当前版本:2.1.10.0";
			this.CurVerDisp_tssl.DoubleClick += new EventHandler(CurVerDisp_tssl_DoubleClick);
			//
			//WorkModeTssl
			//
			this.WorkModeTssl.ForeColor = Color.FromArgb(40,34,33);
			this.WorkModeTssl.Name = "WorkModeTssl";
			this.WorkModeTssl.Size = new System.Drawing.Size(169 , 20);
			this.WorkModeTssl.Text = "工作模式:网络版-服务器";
			this.toolStripStatusLabel4.ForeColor = Color.FromArgb(40,34,33);
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new System.Drawing.Size(73 , 20);
			this.toolStripStatusLabel4.Text = "当前用户:";
			//
			//toolStripStatusLabel3
			//
			this.toolStripStatusLabel3.ForeColor = Color.FromArgb(40,34,33);
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(84 , 20);
			this.toolStripStatusLabel3.Text = "登录用户名";
			//
			//timer1
			//
			this.timer1.Interval = 300;
			this.timer1.Tick += this.timer1_Tick;
			//
			//timer2
			//
			this.timer2.Interval = 20;
			this.timer2.Tick += this.timer2_Tick;
			//
			//statusStrip1
			//
			this.statusStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.statusStrip1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.CurVerDisp_tssl, this.WorkModeTssl, this.toolStripStatusLabel4, this.toolStripStatusLabel3, this.ErrTipsTssl, this.DbAutoBakIndicateTsddbtn, this.QqTssl, this.TelTssl });
			this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.statusStrip1.Location = new System.Drawing.Point(0, 824);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
			this.statusStrip1.Size = new System.Drawing.Size(1211, 26);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 10;
			this.statusStrip1.Text = "statusStrip1";
			//
			//ErrTipsTssl
			//
			this.ErrTipsTssl.BackColor = System.Drawing.Color.Transparent;
			this.ErrTipsTssl.ForeColor = Color.FromArgb(40,34,33);
			this.ErrTipsTssl.Name = "ErrTipsTssl";
			this.ErrTipsTssl.Size = new System.Drawing.Size(69, 20);
			this.ErrTipsTssl.Text = "连接状态";
			//
			//DbAutoBakIndicateTsddbtn
			//
			this.DbAutoBakIndicateTsddbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DbAutoBakIndicateTsddbtn.Enabled = false;
			this.DbAutoBakIndicateTsddbtn.ForeColor = System.Drawing.Color.DimGray;
			this.DbAutoBakIndicateTsddbtn.Image = ((System.Drawing.Image)(resources.GetObject("DbAutoBakIndicateTsddbtn.Image")));
			this.DbAutoBakIndicateTsddbtn.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.DbAutoBakIndicateTsddbtn.Name = "DbAutoBakIndicateTsddbtn";
			this.DbAutoBakIndicateTsddbtn.ShowDropDownArrow = false;
			this.DbAutoBakIndicateTsddbtn.Size = new System.Drawing.Size(24, 24);
			this.DbAutoBakIndicateTsddbtn.Text = "自动备份";
			this.DbAutoBakIndicateTsddbtn.ToolTipText = "自动备份状态指示";
			//
			//QqTssl
			//
			this.QqTssl.Font = new System.Drawing.Font("微软雅黑 Light", 8f,System.Drawing.FontStyle.Italic);
			this.QqTssl.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.QqTssl.Name = "QqTssl";
			this.QqTssl.Size = new System.Drawing.Size(118, 20);
			this.QqTssl.Text = "QQ: 100000000";
			this.QqTssl.Visible = false;
			//
			//TelTssl
			//
			this.TelTssl.Font = new System.Drawing.Font("微软雅黑 Light", 8f, System.Drawing.FontStyle.Italic);
			this.TelTssl.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.TelTssl.Name = "TelTssl";
			this.TelTssl.Size = new System.Drawing.Size(117, 20);
			this.TelTssl.Text = "Tel: 10000000000";

			this.TelTssl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//TipsScrollTimer
			//
			this.TipsScrollTimer.Enabled = true;
			this.TipsScrollTimer.Interval = 17;
			this.TipsScrollTimer.Tick += TipsScrollTimer_Tick;
			//
			//JudgeServEndDateTime
			//
			JudgeServEndDateTime.Tick += SocketHeartbeatTmr_Tick;
			//
			//AutoBakDbCheckTimer
			//
			AutoBakDbCheckTimer.Tick += new EventHandler(this.AutoBakDbCheckTimer_Tick);
			//
			//ExperMgmtCms
			//
			ExperMgmtCms.ImageScalingSize = new System.Drawing.Size(20, 20);
			ExperMgmtCms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ExperMgmtTsmiDel });
			ExperMgmtCms.Name = "ExperMgmtCms";
			ExperMgmtCms.Size = new System.Drawing.Size(139, 28);
			//
			//ExperMgmtTsmiDel
			//
			ExperMgmtTsmiDel.Name = "ExperMgmtTsmiDel";
			ExperMgmtTsmiDel.Size = new System.Drawing.Size(138, 24);
			ExperMgmtTsmiDel.Text = "删除选择";
			ExperMgmtTsmiDel.Click += new EventHandler(ExperMgmtTsmiDel_Click);
			//
			//OperCms
			//
			OperCms.ImageScalingSize = new System.Drawing.Size(20, 20);
			OperCms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {OperCmsDelTspmi, 查看密码ToolStripMenuItem, 导出ToolStripMenuItem});
			OperCms.Name = "OperCms";
			OperCms.Size = new System.Drawing.Size(169, 76);
			//
			//OperCmsDelTspmi
			//
			OperCmsDelTspmi.Name="OperCmsDelTspmi";
			OperCmsDelTspmi.Size = new System.Drawing.Size(168, 24);
			OperCmsDelTspmi.Text="删除选择";
			OperCmsDelTspmi.Click += OperCmsDelTspmi_Click;

			//
			//查看密码ToolStripMenuItem
			//
			查看密码ToolStripMenuItem.Name="查看密码ToolStripMenuItem";
			查看密码ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
			查看密码ToolStripMenuItem.Text="查看密码";
			查看密码ToolStripMenuItem.Click += 查看密码ToolStripMenuItem_Click;

			//
			//导出ToolStripMenuItem
			//
			导出ToolStripMenuItem.Name="导出ToolStripMenuItem";
			导出ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
			导出ToolStripMenuItem.Text="导出查询结果";
			导出ToolStripMenuItem.Click += 导出ToolStripMenuItem_Click;

			//
			//notifyIcon1
			//
			this.notifyIcon1.ContextMenuStrip = this.SysCms;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)resources.GetObject("notifyIcon1.Icon"));
			this.notifyIcon1.Text = "notifyIcon1";
			this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
			//
			//SysCms
			//
			this.SysCms.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.SysCms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.OpenWindowsTsmi, this.CloseWindowsTsmi });
			this.SysCms.Name = "SysCms";
			this.SysCms.Size = new System.Drawing.Size(109, 52);
			//
			//OpenWindowsTsmi
			//
			this.OpenWindowsTsmi.Name = "OpenWindowsTsmi";
			this.OpenWindowsTsmi.Size = new System.Drawing.Size(108, 24);
			this.OpenWindowsTsmi.Text = "打开";
			this.OpenWindowsTsmi.Click += OpenWindowsTsmi_Click;
			//
			//CloseWindowsTsmi
			//
			this.CloseWindowsTsmi.Name = "CloseWindowsTsmi";
			this.CloseWindowsTsmi.Size = new System.Drawing.Size(108, 24);
			this.CloseWindowsTsmi.Text = "退出";
			this.CloseWindowsTsmi.Click += CloseWindowsTsmi_Click;

			//
			//timer4
			//
			timer4.Interval = 120;
			timer4.Tick += timer4_Tick;
			//
			//WxMiniProgPbFlashTimer
			//
			this.WxMiniProgPbFlashTimer.Interval = 500;
			this.WxMiniProgPbFlashTimer.Tick += new EventHandler(this.WxMiniProgPbFlashTimer_Tick);
			//
			//ChkUsbKeyStateTimer
			//
			this.ChkUsbKeyStateTimer.Interval = 30000;
			this.ChkUsbKeyStateTimer.Tick += new EventHandler(this.ChkUsbKeyStateTimer_Tick);
			//
			//SocketClientHandleCms
			//
			this.SocketClientHandleCms.ImageScalingSize = new System.Drawing.Size(20, 20);
        }
    }
}
