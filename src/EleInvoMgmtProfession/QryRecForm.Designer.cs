namespace EleInvoMgmtProfession
{
    public partial class QryRecForm : FormExHelper.FormEx
    {

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QryRecForm));
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.QryInvoResDispDgvCb = new System.Windows.Forms.ComboBox();
            this.MoreOpTipLab = new System.Windows.Forms.Label();
            this.QryInvoResDispDgv = new ControlExs.ControlExs.DataGridView.DataGridViewEx();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.SelectedMoreQryCodDispPb = new System.Windows.Forms.PictureBox();
            this.DownloadImpModelLb = new System.Windows.Forms.LinkLabel();
            this.MoreQryCondLinklab = new System.Windows.Forms.LinkLabel();
            this.QryRecByInvoDateCb = new System.Windows.Forms.CheckBox();
            this.QryRecByInputDateCb = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.qryEndDate_tb = new MyCtrls.TextBoxEx();
            this.qryStartDate_tb = new MyCtrls.TextBoxEx();
            this.QryExpNoTb = new System.Windows.Forms.TextBox();
            this.QryRecUserNoTb = new System.Windows.Forms.TextBox();
            this.QryRecUserNameTb = new System.Windows.Forms.TextBox();
            this.QryCondExpPersonNoTb = new System.Windows.Forms.TextBox();
            this.QryCondExpPersonTb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.QryCondInvoCodeTb = new System.Windows.Forms.TextBox();
            this.QryCondInvoNoTb = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.qryRecInvoTypeCb = new System.Windows.Forms.ComboBox();
            this.QryCondExpMgmtCb = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label164 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label167 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.QryRstImportBtn = new MyCtrls.ButtonAdvEx();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.Del_btn = new MyCtrls.ButtonAdvEx();
            this.SelAllRecBtn = new MyCtrls.ButtonAdvEx();
            this.QryRecBtn = new MyCtrls.ButtonAdvEx();
            this.QryRstExportBtn = new MyCtrls.ButtonAdvEx();
            this.ClearInvoQryBtn = new MyCtrls.ButtonAdvEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.QryInvoResDispDgvOpPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label70 = new System.Windows.Forms.Label();
            this.DispRecCntPerPageCb = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.CurPageIndexCb = new System.Windows.Forms.ComboBox();
            this.TotalInvoRecPagesLab = new System.Windows.Forms.Label();
            this.NullLab1 = new System.Windows.Forms.Label();
            this.TotalInvoRecCntLab = new System.Windows.Forms.Label();
            this.NullLab2 = new System.Windows.Forms.Label();
            this.HomePageLk = new System.Windows.Forms.LinkLabel();
            this.PrevPageLk = new System.Windows.Forms.LinkLabel();
            this.NextPageLk = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.ViewTotalAmntCb = new System.Windows.Forms.CheckBox();
            this.labelTotalAmnt = new System.Windows.Forms.Label();
            this.InvoDatQryResOpCms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InvoDatQryResOpTsmiModify = new System.Windows.Forms.ToolStripMenuItem();
            this.InvoDatQryResOpTsmiCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.InvoDatQryResOpTsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.InvoDatQryResOpTsmiViewDetal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel9.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QryInvoResDispDgv)).BeginInit();
            this.HeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedMoreQryCodDispPb)).BeginInit();
            this.QryInvoResDispDgvOpPanel.SuspendLayout();
            this.InvoDatQryResOpCms.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panelMain);
            this.panel9.Controls.Add(this.panel2);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 42);
            this.panel9.Margin = new System.Windows.Forms.Padding(2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1402, 747);
            this.panel9.TabIndex = 2;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.QryInvoResDispDgvCb);
            this.panelMain.Controls.Add(this.MoreOpTipLab);
            this.panelMain.Controls.Add(this.QryInvoResDispDgv);
            this.panelMain.Controls.Add(this.HeaderPanel);
            this.panelMain.Location = new System.Drawing.Point(0, 25);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1402, 722);
            this.panelMain.TabIndex = 28;
            // 
            // QryInvoResDispDgvCb
            // 
            this.QryInvoResDispDgvCb.BackColor = System.Drawing.Color.White;
            this.QryInvoResDispDgvCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.QryInvoResDispDgvCb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.QryInvoResDispDgvCb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.QryInvoResDispDgvCb.FormattingEnabled = true;
            this.QryInvoResDispDgvCb.Location = new System.Drawing.Point(20, 122);
            this.QryInvoResDispDgvCb.Name = "QryInvoResDispDgvCb";
            this.QryInvoResDispDgvCb.Size = new System.Drawing.Size(116, 28);
            this.QryInvoResDispDgvCb.TabIndex = 21;
            this.QryInvoResDispDgvCb.Visible = false;
            this.QryInvoResDispDgvCb.SelectionChangeCommitted += new System.EventHandler(this.QryInvoResDispDgvCb_SelectionChangeCommitted);
            this.QryInvoResDispDgvCb.DropDownClosed += new System.EventHandler(this.QryInvoResDispDgvCb_DropDownClosed);
            this.QryInvoResDispDgvCb.Leave += new System.EventHandler(this.QryInvoResDispDgvCb_Leave);
            // 
            // MoreOpTipLab
            // 
            this.MoreOpTipLab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.MoreOpTipLab.AutoSize = true;
            this.MoreOpTipLab.Font = new System.Drawing.Font("微软雅黑", 8.8F, System.Drawing.FontStyle.Italic);
            this.MoreOpTipLab.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.MoreOpTipLab.Location = new System.Drawing.Point(566, 354);
            this.MoreOpTipLab.Name = "MoreOpTipLab";
            this.MoreOpTipLab.Size = new System.Drawing.Size(264, 20);
            this.MoreOpTipLab.TabIndex = 27;
            this.MoreOpTipLab.Text = "查询后单击鼠标右键选择更多操作菜单";
            this.MoreOpTipLab.Click += new System.EventHandler(this.MoreOpTipLab_Click);
            // 
            // QryInvoResDispDgv
            // 
            this.QryInvoResDispDgv.AllowUserToAddRows = false;
            this.QryInvoResDispDgv.AllowUserToResizeRows = false;
            this.QryInvoResDispDgv.BackgroundColor = System.Drawing.Color.White;
            this.QryInvoResDispDgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.QryInvoResDispDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.QryInvoResDispDgv.ColumnHeadersHeight = 28;
            this.QryInvoResDispDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.QryInvoResDispDgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.QryInvoResDispDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QryInvoResDispDgv.EnableHeadersVisualStyles = false;
            this.QryInvoResDispDgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.QryInvoResDispDgv.HeadersColor = System.Drawing.Color.BlanchedAlmond;
            this.QryInvoResDispDgv.Location = new System.Drawing.Point(0, 99);
            this.QryInvoResDispDgv.Margin = new System.Windows.Forms.Padding(2);
            this.QryInvoResDispDgv.Name = "QryInvoResDispDgv";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.QryInvoResDispDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.QryInvoResDispDgv.RowHeadersWidth = 51;
            this.QryInvoResDispDgv.RowTemplate.Height = 23;
            this.QryInvoResDispDgv.Size = new System.Drawing.Size(1402, 623);
            this.QryInvoResDispDgv.TabIndex = 1;
            this.QryInvoResDispDgv.VirtualMode = true;
            this.QryInvoResDispDgv.DataSourceChanged += new System.EventHandler(this.QryInvoResDispDgv_DataSourceChanged);
            this.QryInvoResDispDgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.QryInvoResDispDgv_CellBeginEdit);
            this.QryInvoResDispDgv.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.QryInvoResDispDgv_CellContextMenuStripNeeded);
            this.QryInvoResDispDgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.QryInvoResDispDgv_CellEndEdit);
            this.QryInvoResDispDgv.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.QryInvoResDispDgv_CellLeave);
            this.QryInvoResDispDgv.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.QryInvoResDispDgv_CellMouseEnter);
            this.QryInvoResDispDgv.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.QryInvoResDispDgv_RowHeaderMouseDoubleClick);
            this.QryInvoResDispDgv.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.QryInvoResDispDgv_RowStateChanged);
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.White;
            this.HeaderPanel.Controls.Add(this.SelectedMoreQryCodDispPb);
            this.HeaderPanel.Controls.Add(this.DownloadImpModelLb);
            this.HeaderPanel.Controls.Add(this.MoreQryCondLinklab);
            this.HeaderPanel.Controls.Add(this.QryRecByInvoDateCb);
            this.HeaderPanel.Controls.Add(this.QryRecByInputDateCb);
            this.HeaderPanel.Controls.Add(this.label19);
            this.HeaderPanel.Controls.Add(this.label21);
            this.HeaderPanel.Controls.Add(this.qryEndDate_tb);
            this.HeaderPanel.Controls.Add(this.qryStartDate_tb);
            this.HeaderPanel.Controls.Add(this.QryExpNoTb);
            this.HeaderPanel.Controls.Add(this.QryRecUserNoTb);
            this.HeaderPanel.Controls.Add(this.QryRecUserNameTb);
            this.HeaderPanel.Controls.Add(this.QryCondExpPersonNoTb);
            this.HeaderPanel.Controls.Add(this.QryCondExpPersonTb);
            this.HeaderPanel.Controls.Add(this.label4);
            this.HeaderPanel.Controls.Add(this.QryCondInvoCodeTb);
            this.HeaderPanel.Controls.Add(this.QryCondInvoNoTb);
            this.HeaderPanel.Controls.Add(this.label20);
            this.HeaderPanel.Controls.Add(this.qryRecInvoTypeCb);
            this.HeaderPanel.Controls.Add(this.QryCondExpMgmtCb);
            this.HeaderPanel.Controls.Add(this.label75);
            this.HeaderPanel.Controls.Add(this.label164);
            this.HeaderPanel.Controls.Add(this.label57);
            this.HeaderPanel.Controls.Add(this.label22);
            this.HeaderPanel.Controls.Add(this.label167);
            this.HeaderPanel.Controls.Add(this.label51);
            this.HeaderPanel.Controls.Add(this.label58);
            this.HeaderPanel.Controls.Add(this.QryRstImportBtn);
            this.HeaderPanel.Controls.Add(this.dateTimePicker3);
            this.HeaderPanel.Controls.Add(this.dateTimePicker1);
            this.HeaderPanel.Controls.Add(this.Del_btn);
            this.HeaderPanel.Controls.Add(this.SelAllRecBtn);
            this.HeaderPanel.Controls.Add(this.QryRecBtn);
            this.HeaderPanel.Controls.Add(this.QryRstExportBtn);
            this.HeaderPanel.Controls.Add(this.ClearInvoQryBtn);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(1402, 99);
            this.HeaderPanel.TabIndex = 2;
            // 
            // SelectedMoreQryCodDispPb
            // 
            this.SelectedMoreQryCodDispPb.Image = ((System.Drawing.Image)(resources.GetObject("SelectedMoreQryCodDispPb.Image")));
            this.SelectedMoreQryCodDispPb.Location = new System.Drawing.Point(979, 72);
            this.SelectedMoreQryCodDispPb.Name = "SelectedMoreQryCodDispPb";
            this.SelectedMoreQryCodDispPb.Size = new System.Drawing.Size(21, 21);
            this.SelectedMoreQryCodDispPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SelectedMoreQryCodDispPb.TabIndex = 21;
            this.SelectedMoreQryCodDispPb.TabStop = false;
            this.SelectedMoreQryCodDispPb.Visible = false;
            // 
            // DownloadImpModelLb
            // 
            this.DownloadImpModelLb.AutoSize = true;
            this.DownloadImpModelLb.Location = new System.Drawing.Point(750, 72);
            this.DownloadImpModelLb.Name = "DownloadImpModelLb";
            this.DownloadImpModelLb.Size = new System.Drawing.Size(99, 20);
            this.DownloadImpModelLb.TabIndex = 13;
            this.DownloadImpModelLb.TabStop = true;
            this.DownloadImpModelLb.Text = "下载导入模版";
            this.DownloadImpModelLb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DownloadImpModelLb_LinkClicked);
            // 
            // MoreQryCondLinklab
            // 
            this.MoreQryCondLinklab.AutoSize = true;
            this.MoreQryCondLinklab.Location = new System.Drawing.Point(874, 73);
            this.MoreQryCondLinklab.Name = "MoreQryCondLinklab";
            this.MoreQryCondLinklab.Size = new System.Drawing.Size(99, 20);
            this.MoreQryCondLinklab.TabIndex = 14;
            this.MoreQryCondLinklab.TabStop = true;
            this.MoreQryCondLinklab.Text = "更多查询条件";
            this.MoreQryCondLinklab.VisitedLinkColor = System.Drawing.Color.Blue;
            this.MoreQryCondLinklab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MoreQryCondLinklab_LinkClicked);
            // 
            // QryRecByInvoDateCb
            // 
            this.QryRecByInvoDateCb.AutoSize = true;
            this.QryRecByInvoDateCb.Location = new System.Drawing.Point(512, 69);
            this.QryRecByInvoDateCb.Name = "QryRecByInvoDateCb";
            this.QryRecByInvoDateCb.Size = new System.Drawing.Size(91, 24);
            this.QryRecByInvoDateCb.TabIndex = 12;
            this.QryRecByInvoDateCb.Text = "开票日期";
            this.QryRecByInvoDateCb.UseVisualStyleBackColor = true;
            this.QryRecByInvoDateCb.Click += new System.EventHandler(this.QryRecByInvoDateCb_Click);
            // 
            // QryRecByInputDateCb
            // 
            this.QryRecByInputDateCb.AutoSize = true;
            this.QryRecByInputDateCb.Location = new System.Drawing.Point(412, 69);
            this.QryRecByInputDateCb.Name = "QryRecByInputDateCb";
            this.QryRecByInputDateCb.Size = new System.Drawing.Size(91, 24);
            this.QryRecByInputDateCb.TabIndex = 11;
            this.QryRecByInputDateCb.Text = "录入日期";
            this.QryRecByInputDateCb.UseVisualStyleBackColor = true;
            this.QryRecByInputDateCb.Click += new System.EventHandler(this.QryRecByInputDateCb_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 71);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 20);
            this.label19.TabIndex = 1;
            this.label19.Text = "查询日期:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(224, 71);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(24, 20);
            this.label21.TabIndex = 1;
            this.label21.Text = "至";
            // 
            // qryEndDate_tb
            // 
            this.qryEndDate_tb.BackColor = System.Drawing.Color.White;
            this.qryEndDate_tb.Enabled = false;
            this.qryEndDate_tb.Location = new System.Drawing.Point(261, 68);
            this.qryEndDate_tb.Margin = new System.Windows.Forms.Padding(2);
            this.qryEndDate_tb.Name = "qryEndDate_tb";
            this.qryEndDate_tb.Size = new System.Drawing.Size(133, 27);
            this.qryEndDate_tb.TabIndex = 10;
            this.qryEndDate_tb.WaterText = "结束日期";
            this.qryEndDate_tb.Click += new System.EventHandler(this.qryEndDate_tb_Click);
            // 
            // qryStartDate_tb
            // 
            this.qryStartDate_tb.BackColor = System.Drawing.Color.White;
            this.qryStartDate_tb.Enabled = false;
            this.qryStartDate_tb.Location = new System.Drawing.Point(86, 68);
            this.qryStartDate_tb.Margin = new System.Windows.Forms.Padding(2);
            this.qryStartDate_tb.Name = "qryStartDate_tb";
            this.qryStartDate_tb.Size = new System.Drawing.Size(133, 27);
            this.qryStartDate_tb.TabIndex = 9;
            this.qryStartDate_tb.WaterText = "起始日期";
            this.qryStartDate_tb.Click += new System.EventHandler(this.qryStartDate_tb_Click);
            // 
            // QryExpNoTb
            // 
            this.QryExpNoTb.BackColor = System.Drawing.Color.White;
            this.QryExpNoTb.Location = new System.Drawing.Point(892, 6);
            this.QryExpNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.QryExpNoTb.Name = "QryExpNoTb";
            this.QryExpNoTb.Size = new System.Drawing.Size(113, 27);
            this.QryExpNoTb.TabIndex = 3;
            // 
            // QryRecUserNoTb
            // 
            this.QryRecUserNoTb.BackColor = System.Drawing.Color.White;
            this.QryRecUserNoTb.Location = new System.Drawing.Point(892, 36);
            this.QryRecUserNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.QryRecUserNoTb.Name = "QryRecUserNoTb";
            this.QryRecUserNoTb.Size = new System.Drawing.Size(113, 27);
            this.QryRecUserNoTb.TabIndex = 8;
            // 
            // QryRecUserNameTb
            // 
            this.QryRecUserNameTb.BackColor = System.Drawing.Color.White;
            this.QryRecUserNameTb.Location = new System.Drawing.Point(691, 36);
            this.QryRecUserNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.QryRecUserNameTb.Name = "QryRecUserNameTb";
            this.QryRecUserNameTb.Size = new System.Drawing.Size(113, 27);
            this.QryRecUserNameTb.TabIndex = 7;
            // 
            // QryCondExpPersonNoTb
            // 
            this.QryCondExpPersonNoTb.BackColor = System.Drawing.Color.White;
            this.QryCondExpPersonNoTb.Location = new System.Drawing.Point(278, 36);
            this.QryCondExpPersonNoTb.Margin = new System.Windows.Forms.Padding(4);
            this.QryCondExpPersonNoTb.Name = "QryCondExpPersonNoTb";
            this.QryCondExpPersonNoTb.Size = new System.Drawing.Size(105, 27);
            this.QryCondExpPersonNoTb.TabIndex = 5;
            // 
            // QryCondExpPersonTb
            // 
            this.QryCondExpPersonTb.BackColor = System.Drawing.Color.White;
            this.QryCondExpPersonTb.Location = new System.Drawing.Point(86, 36);
            this.QryCondExpPersonTb.Margin = new System.Windows.Forms.Padding(2);
            this.QryCondExpPersonTb.Name = "QryCondExpPersonTb";
            this.QryCondExpPersonTb.Size = new System.Drawing.Size(105, 27);
            this.QryCondExpPersonTb.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 39);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 13;
            this.label4.Text = "报销工号:";
            // 
            // QryCondInvoCodeTb
            // 
            this.QryCondInvoCodeTb.BackColor = System.Drawing.Color.White;
            this.QryCondInvoCodeTb.Location = new System.Drawing.Point(471, 6);
            this.QryCondInvoCodeTb.Margin = new System.Windows.Forms.Padding(2);
            this.QryCondInvoCodeTb.Name = "QryCondInvoCodeTb";
            this.QryCondInvoCodeTb.Size = new System.Drawing.Size(130, 27);
            this.QryCondInvoCodeTb.TabIndex = 1;
            // 
            // QryCondInvoNoTb
            // 
            this.QryCondInvoNoTb.BackColor = System.Drawing.Color.White;
            this.QryCondInvoNoTb.Location = new System.Drawing.Point(691, 6);
            this.QryCondInvoNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.QryCondInvoNoTb.Name = "QryCondInvoNoTb";
            this.QryCondInvoNoTb.Size = new System.Drawing.Size(113, 27);
            this.QryCondInvoNoTb.TabIndex = 2;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(392, 39);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(73, 20);
            this.label20.TabIndex = 1;
            this.label20.Text = "报销部门:";
            // 
            // qryRecInvoTypeCb
            // 
            this.qryRecInvoTypeCb.BackColor = System.Drawing.Color.White;
            this.qryRecInvoTypeCb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qryRecInvoTypeCb.FormattingEnabled = true;
            this.qryRecInvoTypeCb.Location = new System.Drawing.Point(86, 5);
            this.qryRecInvoTypeCb.Margin = new System.Windows.Forms.Padding(2);
            this.qryRecInvoTypeCb.Name = "qryRecInvoTypeCb";
            this.qryRecInvoTypeCb.Size = new System.Drawing.Size(297, 28);
            this.qryRecInvoTypeCb.TabIndex = 0;
            // 
            // QryCondExpMgmtCb
            // 
            this.QryCondExpMgmtCb.BackColor = System.Drawing.Color.White;
            this.QryCondExpMgmtCb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.QryCondExpMgmtCb.FormattingEnabled = true;
            this.QryCondExpMgmtCb.Location = new System.Drawing.Point(471, 35);
            this.QryCondExpMgmtCb.Margin = new System.Windows.Forms.Padding(2);
            this.QryCondExpMgmtCb.Name = "QryCondExpMgmtCb";
            this.QryCondExpMgmtCb.Size = new System.Drawing.Size(130, 28);
            this.QryCondExpMgmtCb.TabIndex = 6;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(8, 9);
            this.label75.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(73, 20);
            this.label75.TabIndex = 1;
            this.label75.Text = "票据类型:";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(814, 39);
            this.label164.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(73, 20);
            this.label164.TabIndex = 1;
            this.label164.Text = "录入工号:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(612, 39);
            this.label57.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(73, 20);
            this.label57.TabIndex = 1;
            this.label57.Text = "录入人员:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 39);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(73, 20);
            this.label22.TabIndex = 1;
            this.label22.Text = "报销人名:";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(392, 9);
            this.label167.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(73, 20);
            this.label167.TabIndex = 2;
            this.label167.Text = "发票代码:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(612, 9);
            this.label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(73, 20);
            this.label51.TabIndex = 2;
            this.label51.Text = "发票号码:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(821, 9);
            this.label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(66, 20);
            this.label58.TabIndex = 1;
            this.label58.Text = "凭 证 号:";
            // 
            // QryRstImportBtn
            // 
            this.QryRstImportBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.QryRstImportBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.QryRstImportBtn.ControlState = MyCtrls.ControlState.Normal;
            this.QryRstImportBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.QryRstImportBtn.ForeColor = System.Drawing.Color.White;
            this.QryRstImportBtn.Location = new System.Drawing.Point(1307, 48);
            this.QryRstImportBtn.Name = "QryRstImportBtn";
            this.QryRstImportBtn.Radius = 10;
            this.QryRstImportBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.QryRstImportBtn.Size = new System.Drawing.Size(90, 36);
            this.QryRstImportBtn.TabIndex = 20;
            this.QryRstImportBtn.Text = "导 入";
            this.QryRstImportBtn.UseVisualStyleBackColor = true;
            this.QryRstImportBtn.Click += new System.EventHandler(this.QryRstImportBtn_Click);
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new System.Drawing.Point(261, 68);
            this.dateTimePicker3.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(133, 27);
            this.dateTimePicker3.TabIndex = 3;
            this.dateTimePicker3.Value = new System.DateTime(2019, 6, 1, 15, 47, 52, 0);
            this.dateTimePicker3.Visible = false;
            this.dateTimePicker3.CloseUp += new System.EventHandler(this.dateTimePicker3_CloseUp);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(86, 68);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(133, 27);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.Value = new System.DateTime(2019, 6, 1, 15, 47, 52, 0);
            this.dateTimePicker1.Visible = false;
            this.dateTimePicker1.CloseUp += new System.EventHandler(this.dateTimePicker1_CloseUp);
            // 
            // Del_btn
            // 
            this.Del_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Del_btn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(67)))), ((int)(((byte)(64)))));
            this.Del_btn.ControlState = MyCtrls.ControlState.Normal;
            this.Del_btn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Del_btn.ForeColor = System.Drawing.Color.White;
            this.Del_btn.Location = new System.Drawing.Point(1213, 48);
            this.Del_btn.Name = "Del_btn";
            this.Del_btn.Radius = 10;
            this.Del_btn.RoundStyle = MyCtrls.RoundStyle.All;
            this.Del_btn.Size = new System.Drawing.Size(90, 36);
            this.Del_btn.TabIndex = 19;
            this.Del_btn.Text = "删除选择";
            this.Del_btn.UseVisualStyleBackColor = true;
            this.Del_btn.Click += new System.EventHandler(this.Del_btn_Click);
            // 
            // SelAllRecBtn
            // 
            this.SelAllRecBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SelAllRecBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.SelAllRecBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SelAllRecBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelAllRecBtn.ForeColor = System.Drawing.Color.White;
            this.SelAllRecBtn.Location = new System.Drawing.Point(1213, 7);
            this.SelAllRecBtn.Name = "SelAllRecBtn";
            this.SelAllRecBtn.Radius = 10;
            this.SelAllRecBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SelAllRecBtn.Size = new System.Drawing.Size(90, 36);
            this.SelAllRecBtn.TabIndex = 16;
            this.SelAllRecBtn.Text = "保存修改";
            this.SelAllRecBtn.UseVisualStyleBackColor = true;
            this.SelAllRecBtn.Click += new System.EventHandler(this.SelAllRecBtn_Click);
            // 
            // QryRecBtn
            // 
            this.QryRecBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.QryRecBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.QryRecBtn.ControlState = MyCtrls.ControlState.Normal;
            this.QryRecBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.QryRecBtn.ForeColor = System.Drawing.Color.White;
            this.QryRecBtn.Location = new System.Drawing.Point(1120, 48);
            this.QryRecBtn.Name = "QryRecBtn";
            this.QryRecBtn.Radius = 10;
            this.QryRecBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.QryRecBtn.Size = new System.Drawing.Size(90, 36);
            this.QryRecBtn.TabIndex = 18;
            this.QryRecBtn.Text = "查 询";
            this.QryRecBtn.UseVisualStyleBackColor = true;
            this.QryRecBtn.Click += new System.EventHandler(this.QryRecBtn_Click);
            // 
            // QryRstExportBtn
            // 
            this.QryRstExportBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.QryRstExportBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.QryRstExportBtn.ControlState = MyCtrls.ControlState.Normal;
            this.QryRstExportBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.QryRstExportBtn.ForeColor = System.Drawing.Color.White;
            this.QryRstExportBtn.Location = new System.Drawing.Point(1307, 7);
            this.QryRstExportBtn.Name = "QryRstExportBtn";
            this.QryRstExportBtn.Radius = 10;
            this.QryRstExportBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.QryRstExportBtn.Size = new System.Drawing.Size(90, 36);
            this.QryRstExportBtn.TabIndex = 17;
            this.QryRstExportBtn.Text = "导 出";
            this.QryRstExportBtn.UseVisualStyleBackColor = true;
            this.QryRstExportBtn.Click += new System.EventHandler(this.QryRstExportBtn_Click);
            // 
            // ClearInvoQryBtn
            // 
            this.ClearInvoQryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearInvoQryBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ClearInvoQryBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ClearInvoQryBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClearInvoQryBtn.ForeColor = System.Drawing.Color.White;
            this.ClearInvoQryBtn.Location = new System.Drawing.Point(1120, 7);
            this.ClearInvoQryBtn.Name = "ClearInvoQryBtn";
            this.ClearInvoQryBtn.Radius = 10;
            this.ClearInvoQryBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ClearInvoQryBtn.Size = new System.Drawing.Size(90, 36);
            this.ClearInvoQryBtn.TabIndex = 15;
            this.ClearInvoQryBtn.Text = "清空页面";
            this.ClearInvoQryBtn.UseVisualStyleBackColor = true;
            this.ClearInvoQryBtn.Click += new System.EventHandler(this.ClearInvoQryBtn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Turquoise;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1402, 25);
            this.panel2.TabIndex = 24;
            // 
            // QryInvoResDispDgvOpPanel
            // 
            this.QryInvoResDispDgvOpPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.label70);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.DispRecCntPerPageCb);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.label87);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.CurPageIndexCb);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.TotalInvoRecPagesLab);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.NullLab1);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.TotalInvoRecCntLab);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.NullLab2);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.HomePageLk);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.PrevPageLk);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.NextPageLk);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.label1);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.ViewTotalAmntCb);
            this.QryInvoResDispDgvOpPanel.Controls.Add(this.labelTotalAmnt);
            this.QryInvoResDispDgvOpPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.QryInvoResDispDgvOpPanel.Location = new System.Drawing.Point(0, 789);
            this.QryInvoResDispDgvOpPanel.Name = "QryInvoResDispDgvOpPanel";
            this.QryInvoResDispDgvOpPanel.Size = new System.Drawing.Size(1402, 32);
            this.QryInvoResDispDgvOpPanel.TabIndex = 22;
            this.QryInvoResDispDgvOpPanel.Visible = false;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Dock = System.Windows.Forms.DockStyle.Left;
            this.label70.Location = new System.Drawing.Point(3, 5);
            this.label70.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(73, 27);
            this.label70.TabIndex = 19;
            this.label70.Text = "每页条数:";
            // 
            // DispRecCntPerPageCb
            // 
            this.DispRecCntPerPageCb.Dock = System.Windows.Forms.DockStyle.Left;
            this.DispRecCntPerPageCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DispRecCntPerPageCb.Font = new System.Drawing.Font("宋体", 8F);
            this.DispRecCntPerPageCb.FormattingEnabled = true;
            this.DispRecCntPerPageCb.Items.AddRange(new object[] {
            "30",
            "50",
            "70",
            "100",
            "150",
            "200",
            "300",
            "500",
            "1000",
            "3000",
            "5000",
            "8000",
            "10000",
            "20000"});
            this.DispRecCntPerPageCb.Location = new System.Drawing.Point(82, 5);
            this.DispRecCntPerPageCb.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.DispRecCntPerPageCb.Name = "DispRecCntPerPageCb";
            this.DispRecCntPerPageCb.Size = new System.Drawing.Size(80, 21);
            this.DispRecCntPerPageCb.TabIndex = 20;
            this.DispRecCntPerPageCb.SelectionChangeCommitted += new System.EventHandler(this.DispRecCntPerPageCb_SelectionChangeCommitted);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Dock = System.Windows.Forms.DockStyle.Left;
            this.label87.Location = new System.Drawing.Point(168, 5);
            this.label87.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(28, 27);
            this.label87.TabIndex = 19;
            this.label87.Text = " 第";
            // 
            // CurPageIndexCb
            // 
            this.CurPageIndexCb.BackColor = System.Drawing.Color.White;
            this.CurPageIndexCb.Dock = System.Windows.Forms.DockStyle.Left;
            this.CurPageIndexCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurPageIndexCb.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CurPageIndexCb.Font = new System.Drawing.Font("宋体", 8F);
            this.CurPageIndexCb.FormattingEnabled = true;
            this.CurPageIndexCb.Location = new System.Drawing.Point(202, 5);
            this.CurPageIndexCb.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.CurPageIndexCb.Name = "CurPageIndexCb";
            this.CurPageIndexCb.Size = new System.Drawing.Size(65, 21);
            this.CurPageIndexCb.TabIndex = 20;
            this.CurPageIndexCb.SelectionChangeCommitted += new System.EventHandler(this.CurPageIndexCb_SelectionChangeCommitted);
            // 
            // TotalInvoRecPagesLab
            // 
            this.TotalInvoRecPagesLab.AutoSize = true;
            this.TotalInvoRecPagesLab.Dock = System.Windows.Forms.DockStyle.Left;
            this.TotalInvoRecPagesLab.Location = new System.Drawing.Point(273, 5);
            this.TotalInvoRecPagesLab.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.TotalInvoRecPagesLab.Name = "TotalInvoRecPagesLab";
            this.TotalInvoRecPagesLab.Size = new System.Drawing.Size(76, 27);
            this.TotalInvoRecPagesLab.TabIndex = 19;
            this.TotalInvoRecPagesLab.Text = "页，共*页";
            // 
            // NullLab1
            // 
            this.NullLab1.AutoSize = true;
            this.NullLab1.Dock = System.Windows.Forms.DockStyle.Left;
            this.NullLab1.Location = new System.Drawing.Point(355, 5);
            this.NullLab1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.NullLab1.Name = "NullLab1";
            this.NullLab1.Size = new System.Drawing.Size(13, 27);
            this.NullLab1.TabIndex = 21;
            this.NullLab1.Text = " ";
            // 
            // TotalInvoRecCntLab
            // 
            this.TotalInvoRecCntLab.AutoSize = true;
            this.TotalInvoRecCntLab.Dock = System.Windows.Forms.DockStyle.Left;
            this.TotalInvoRecCntLab.Location = new System.Drawing.Point(374, 5);
            this.TotalInvoRecCntLab.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.TotalInvoRecCntLab.Name = "TotalInvoRecCntLab";
            this.TotalInvoRecCntLab.Size = new System.Drawing.Size(91, 27);
            this.TotalInvoRecCntLab.TabIndex = 19;
            this.TotalInvoRecCntLab.Text = "共计*条记录";
            // 
            // NullLab2
            // 
            this.NullLab2.AutoSize = true;
            this.NullLab2.Dock = System.Windows.Forms.DockStyle.Left;
            this.NullLab2.Location = new System.Drawing.Point(471, 5);
            this.NullLab2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.NullLab2.Name = "NullLab2";
            this.NullLab2.Size = new System.Drawing.Size(13, 27);
            this.NullLab2.TabIndex = 22;
            this.NullLab2.Text = " ";
            // 
            // HomePageLk
            // 
            this.HomePageLk.AutoSize = true;
            this.HomePageLk.Dock = System.Windows.Forms.DockStyle.Left;
            this.HomePageLk.LinkColor = System.Drawing.Color.Blue;
            this.HomePageLk.Location = new System.Drawing.Point(490, 5);
            this.HomePageLk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.HomePageLk.Name = "HomePageLk";
            this.HomePageLk.Size = new System.Drawing.Size(39, 27);
            this.HomePageLk.TabIndex = 16;
            this.HomePageLk.TabStop = true;
            this.HomePageLk.Text = "首页";
            this.HomePageLk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HomePageLk_LinkClicked);
            // 
            // PrevPageLk
            // 
            this.PrevPageLk.AutoSize = true;
            this.PrevPageLk.Dock = System.Windows.Forms.DockStyle.Left;
            this.PrevPageLk.Location = new System.Drawing.Point(535, 5);
            this.PrevPageLk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.PrevPageLk.Name = "PrevPageLk";
            this.PrevPageLk.Size = new System.Drawing.Size(54, 27);
            this.PrevPageLk.TabIndex = 16;
            this.PrevPageLk.TabStop = true;
            this.PrevPageLk.Text = "上一页";
            this.PrevPageLk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PrevPageLk_LinkClicked);
            // 
            // NextPageLk
            // 
            this.NextPageLk.AutoSize = true;
            this.NextPageLk.Dock = System.Windows.Forms.DockStyle.Left;
            this.NextPageLk.Location = new System.Drawing.Point(595, 5);
            this.NextPageLk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.NextPageLk.Name = "NextPageLk";
            this.NextPageLk.Size = new System.Drawing.Size(54, 27);
            this.NextPageLk.TabIndex = 16;
            this.NextPageLk.TabStop = true;
            this.NextPageLk.Text = "下一页";
            this.NextPageLk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NextPageLk_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(655, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 27);
            this.label1.TabIndex = 27;
            this.label1.Text = " ";
            // 
            // ViewTotalAmntCb
            // 
            this.ViewTotalAmntCb.AutoSize = true;
            this.ViewTotalAmntCb.Dock = System.Windows.Forms.DockStyle.Left;
            this.ViewTotalAmntCb.Location = new System.Drawing.Point(674, 5);
            this.ViewTotalAmntCb.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.ViewTotalAmntCb.Name = "ViewTotalAmntCb";
            this.ViewTotalAmntCb.Size = new System.Drawing.Size(91, 24);
            this.ViewTotalAmntCb.TabIndex = 25;
            this.ViewTotalAmntCb.Text = "查看合计";
            this.ViewTotalAmntCb.UseVisualStyleBackColor = true;
            this.ViewTotalAmntCb.Click += new System.EventHandler(this.ViewTotalAmntCb_Click);
            // 
            // labelTotalAmnt
            // 
            this.labelTotalAmnt.AutoSize = true;
            this.labelTotalAmnt.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTotalAmnt.Location = new System.Drawing.Point(771, 5);
            this.labelTotalAmnt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelTotalAmnt.Name = "labelTotalAmnt";
            this.labelTotalAmnt.Size = new System.Drawing.Size(91, 27);
            this.labelTotalAmnt.TabIndex = 28;
            this.labelTotalAmnt.Text = "共计*条记录";
            // 
            // InvoDatQryResOpCms
            // 
            this.InvoDatQryResOpCms.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.InvoDatQryResOpCms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InvoDatQryResOpTsmiModify,
            this.InvoDatQryResOpTsmiCheck,
            this.InvoDatQryResOpTsmiDel,
            this.InvoDatQryResOpTsmiViewDetal});
            this.InvoDatQryResOpCms.Name = "InvoDatQryResOpCms";
            this.InvoDatQryResOpCms.Size = new System.Drawing.Size(139, 100);
            // 
            // InvoDatQryResOpTsmiModify
            // 
            this.InvoDatQryResOpTsmiModify.Name = "InvoDatQryResOpTsmiModify";
            this.InvoDatQryResOpTsmiModify.Size = new System.Drawing.Size(138, 24);
            this.InvoDatQryResOpTsmiModify.Text = "保存修改";
            this.InvoDatQryResOpTsmiModify.Click += new System.EventHandler(this.InvoDatQryResOpTsmiModify_Click);
            // 
            // InvoDatQryResOpTsmiCheck
            // 
            this.InvoDatQryResOpTsmiCheck.Name = "InvoDatQryResOpTsmiCheck";
            this.InvoDatQryResOpTsmiCheck.Size = new System.Drawing.Size(138, 24);
            this.InvoDatQryResOpTsmiCheck.Text = "查验发票";
            this.InvoDatQryResOpTsmiCheck.Click += new System.EventHandler(this.InvoDatQryResOpTsmiCheck_Click);
            // 
            // InvoDatQryResOpTsmiDel
            // 
            this.InvoDatQryResOpTsmiDel.Name = "InvoDatQryResOpTsmiDel";
            this.InvoDatQryResOpTsmiDel.Size = new System.Drawing.Size(138, 24);
            this.InvoDatQryResOpTsmiDel.Text = "删除记录";
            this.InvoDatQryResOpTsmiDel.Click += new System.EventHandler(this.InvoDatQryResOpTsmiDel_Click);
            // 
            // InvoDatQryResOpTsmiViewDetal
            // 
            this.InvoDatQryResOpTsmiViewDetal.Name = "InvoDatQryResOpTsmiViewDetal";
            this.InvoDatQryResOpTsmiViewDetal.Size = new System.Drawing.Size(138, 24);
            this.InvoDatQryResOpTsmiViewDetal.Text = "查看详情";
            this.InvoDatQryResOpTsmiViewDetal.Click += new System.EventHandler(this.InvoDatQryResOpTsmiViewDetal_Click);
            // 
            // QryRecForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderBottomColor = System.Drawing.Color.DarkGray;
            this.BorderLeftColor = System.Drawing.Color.DarkGray;
            this.BorderRightColor = System.Drawing.Color.DarkGray;
            this.BorderTopColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1402, 821);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.QryInvoResDispDgvOpPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormIconImage = ((System.Drawing.Image)(resources.GetObject("$this.FormIconImage")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxBtnEnable = true;
            this.Name = "QryRecForm";
            this.Text = "历史记录查询";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QryRecForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QryRecForm_FormClosed);
            this.Load += new System.EventHandler(this.QryRecForm_Load);
            this.Shown += new System.EventHandler(this.QryRecForm_Shown);
            this.Controls.SetChildIndex(this.QryInvoResDispDgvOpPanel, 0);
            this.Controls.SetChildIndex(this.panel9, 0);
            this.panel9.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QryInvoResDispDgv)).EndInit();
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedMoreQryCodDispPb)).EndInit();
            this.QryInvoResDispDgvOpPanel.ResumeLayout(false);
            this.QryInvoResDispDgvOpPanel.PerformLayout();
            this.InvoDatQryResOpCms.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
