  /*
   * Sets layout properties and event handlers for controls the form declares elsewhere.
   */
  namespace EleInvoicePrint
    {
    	public partial class TmpFrm : FormExHelper.FormEx
    	{
    		#region InitializeComponentPart4
    		
    		void InitializeComponentPart4()
    		{
    			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TmpFrm));
    			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
    			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
    			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
    			System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem(new string[] {
    			"192.168.31.121",
    			"88666",
    			"12053750",
    			"测试用户"}, -1);
    			this.label60.Size = new System.Drawing.Size(43, 20);
    			this.label60.TabIndex = 9;
    			this.label60.Text = "邮箱:";
    			// 
    			// QryOperInfoBtn
    			// 
    			this.QryOperInfoBtn.BaseColor = System.Drawing.Color.DarkOrange;
    			this.QryOperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.QryOperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.QryOperInfoBtn.ForeColor = System.Drawing.Color.White;
    			this.QryOperInfoBtn.Location = new System.Drawing.Point(806, 12);
    			this.QryOperInfoBtn.Name = "QryOperInfoBtn";
    			this.QryOperInfoBtn.Radius = 10;
    			this.QryOperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.QryOperInfoBtn.Size = new System.Drawing.Size(95, 32);
    			this.QryOperInfoBtn.TabIndex = 0;
    			this.QryOperInfoBtn.Text = "查 询 ";
    			this.QryOperInfoBtn.UseVisualStyleBackColor = true;
    			this.QryOperInfoBtn.Click += new System.EventHandler(this.button42_Click);
    			// 
    			// label47
    			// 
    			this.label47.AutoSize = true;
    			this.label47.Location = new System.Drawing.Point(302, 21);
    			this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label47.Name = "label47";
    			this.label47.Size = new System.Drawing.Size(43, 20);
    			this.label47.TabIndex = 1;
    			this.label47.Text = "密码:";
    			// 
    			// AddOperInfoBtn
    			// 
    			this.AddOperInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.AddOperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.AddOperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.AddOperInfoBtn.ForeColor = System.Drawing.Color.White;
    			this.AddOperInfoBtn.Location = new System.Drawing.Point(1006, 12);
    			this.AddOperInfoBtn.Name = "AddOperInfoBtn";
    			this.AddOperInfoBtn.Radius = 10;
    			this.AddOperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.AddOperInfoBtn.Size = new System.Drawing.Size(95, 32);
    			this.AddOperInfoBtn.TabIndex = 0;
    			this.AddOperInfoBtn.Text = "增 加";
    			this.AddOperInfoBtn.UseVisualStyleBackColor = true;
    			this.AddOperInfoBtn.Click += new System.EventHandler(this.button37_Click);
    			// 
    			// UserMgmtUserNameTb
    			// 
    			this.UserMgmtUserNameTb.BackColor = System.Drawing.Color.White;
    			this.UserMgmtUserNameTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.UserMgmtUserNameTb.Location = new System.Drawing.Point(205, 19);
    			this.UserMgmtUserNameTb.Margin = new System.Windows.Forms.Padding(2);
    			this.UserMgmtUserNameTb.Name = "UserMgmtUserNameTb";
    			this.UserMgmtUserNameTb.Size = new System.Drawing.Size(84, 25);
    			this.UserMgmtUserNameTb.TabIndex = 1;
    			// 
    			// ClearOperInfoQryResBtn
    			// 
    			this.ClearOperInfoQryResBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.ClearOperInfoQryResBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.ClearOperInfoQryResBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.ClearOperInfoQryResBtn.ForeColor = System.Drawing.Color.White;
    			this.ClearOperInfoQryResBtn.Location = new System.Drawing.Point(906, 12);
    			this.ClearOperInfoQryResBtn.Name = "ClearOperInfoQryResBtn";
    			this.ClearOperInfoQryResBtn.Radius = 10;
    			this.ClearOperInfoQryResBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.ClearOperInfoQryResBtn.Size = new System.Drawing.Size(95, 32);
    			this.ClearOperInfoQryResBtn.TabIndex = 0;
    			this.ClearOperInfoQryResBtn.Text = "清空页面";
    			this.ClearOperInfoQryResBtn.UseVisualStyleBackColor = true;
    			this.ClearOperInfoQryResBtn.Click += new System.EventHandler(this.button44_Click);
    			// 
    			// label49
    			// 
    			this.label49.AutoSize = true;
    			this.label49.Location = new System.Drawing.Point(142, 21);
    			this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label49.Name = "label49";
    			this.label49.Size = new System.Drawing.Size(58, 20);
    			this.label49.TabIndex = 9;
    			this.label49.Text = "用户名:";
    			// 
    			// UserMgmtUserEmailTb
    			// 
    			this.UserMgmtUserEmailTb.BackColor = System.Drawing.Color.White;
    			this.UserMgmtUserEmailTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.UserMgmtUserEmailTb.Location = new System.Drawing.Point(511, 19);
    			this.UserMgmtUserEmailTb.Margin = new System.Windows.Forms.Padding(2);
    			this.UserMgmtUserEmailTb.Name = "UserMgmtUserEmailTb";
    			this.UserMgmtUserEmailTb.Size = new System.Drawing.Size(257, 25);
    			this.UserMgmtUserEmailTb.TabIndex = 3;
    			// 
    			// UserMgmtUserIdTb
    			// 
    			this.UserMgmtUserIdTb.BackColor = System.Drawing.Color.White;
    			this.UserMgmtUserIdTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.UserMgmtUserIdTb.Location = new System.Drawing.Point(55, 19);
    			this.UserMgmtUserIdTb.Margin = new System.Windows.Forms.Padding(2);
    			this.UserMgmtUserIdTb.Name = "UserMgmtUserIdTb";
    			this.UserMgmtUserIdTb.Size = new System.Drawing.Size(78, 25);
    			this.UserMgmtUserIdTb.TabIndex = 0;
    			// 
    			// ExpPersonManagePage
    			// 
    			this.ExpPersonManagePage.BackColor = System.Drawing.Color.White;
    			this.ExpPersonManagePage.Controls.Add(this.BxbmSelDgvCb);
    			this.ExpPersonManagePage.Controls.Add(this.ExpPersonMgmtLab);
    			this.ExpPersonManagePage.Controls.Add(this.ExpPersonMgmtDgv);
    			this.ExpPersonManagePage.Controls.Add(this.panel2);
    			this.ExpPersonManagePage.Location = new System.Drawing.Point(0, 30);
    			this.ExpPersonManagePage.Margin = new System.Windows.Forms.Padding(2);
    			this.ExpPersonManagePage.Name = "ExpPersonManagePage";
    			this.ExpPersonManagePage.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.ExpPersonManagePage.Size = new System.Drawing.Size(1211, 712);
    			this.ExpPersonManagePage.TabIndex = 0;
    			this.ExpPersonManagePage.Text = "报销人员管理       ";
    			// 
    			// BxbmSelDgvCb
    			// 
    			this.BxbmSelDgvCb.BackColor = System.Drawing.Color.White;
    			this.BxbmSelDgvCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    			this.BxbmSelDgvCb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    			this.BxbmSelDgvCb.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.BxbmSelDgvCb.FormattingEnabled = true;
    			this.BxbmSelDgvCb.Items.AddRange(new object[] {
    			"",
    			"Y",
    			"N"});
    			this.BxbmSelDgvCb.Location = new System.Drawing.Point(12, 101);
    			this.BxbmSelDgvCb.Name = "BxbmSelDgvCb";
    			this.BxbmSelDgvCb.Size = new System.Drawing.Size(116, 27);
    			this.BxbmSelDgvCb.TabIndex = 15;
    			this.BxbmSelDgvCb.Visible = false;
    			this.BxbmSelDgvCb.SelectionChangeCommitted += new System.EventHandler(this.BxbmSelDgvCb_SelectionChangeCommitted);
    			this.BxbmSelDgvCb.DropDownClosed += new System.EventHandler(this.BxbmSelDgvCb_DropDownClosed);
    			this.BxbmSelDgvCb.Leave += new System.EventHandler(this.BxbmSelDgvCb_Leave);
    			// 
    			// ExpPersonMgmtLab
    			// 
    			this.ExpPersonMgmtLab.Anchor = System.Windows.Forms.AnchorStyles.None;
    			this.ExpPersonMgmtLab.AutoSize = true;
    			this.ExpPersonMgmtLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.ExpPersonMgmtLab.ForeColor = System.Drawing.Color.DeepSkyBlue;
    			this.ExpPersonMgmtLab.Location = new System.Drawing.Point(477, 313);
    			this.ExpPersonMgmtLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.ExpPersonMgmtLab.Name = "ExpPersonMgmtLab";
    			this.ExpPersonMgmtLab.Size = new System.Drawing.Size(234, 20);
    			this.ExpPersonMgmtLab.TabIndex = 11;
    			this.ExpPersonMgmtLab.Text = "查询后单击鼠标右键选择更多功能";
    			// 
    			// ExpPersonMgmtDgv
    			// 
    			this.ExpPersonMgmtDgv.AllowUserToAddRows = false;
    			this.ExpPersonMgmtDgv.AllowUserToDeleteRows = false;
    			this.ExpPersonMgmtDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
    			this.ExpPersonMgmtDgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
    			this.ExpPersonMgmtDgv.BackgroundColor = System.Drawing.Color.White;
    			this.ExpPersonMgmtDgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
    			dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
    			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    			this.ExpPersonMgmtDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
    			this.ExpPersonMgmtDgv.ColumnHeadersHeight = 26;
    			this.ExpPersonMgmtDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
    			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DarkSlateGray;
    			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SkyBlue;
    			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
    			this.ExpPersonMgmtDgv.DefaultCellStyle = dataGridViewCellStyle2;
    			this.ExpPersonMgmtDgv.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.ExpPersonMgmtDgv.EnableHeadersVisualStyles = false;
    			this.ExpPersonMgmtDgv.Location = new System.Drawing.Point(2, 76);
    			this.ExpPersonMgmtDgv.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.ExpPersonMgmtDgv.Name = "ExpPersonMgmtDgv";
    			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    			dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
    			dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
    			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    			this.ExpPersonMgmtDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
    			this.ExpPersonMgmtDgv.RowHeadersWidth = 51;
    			this.ExpPersonMgmtDgv.RowTemplate.Height = 27;
    			this.ExpPersonMgmtDgv.Size = new System.Drawing.Size(1207, 634);
    			this.ExpPersonMgmtDgv.TabIndex = 7;
    			this.ExpPersonMgmtDgv.VirtualMode = true;
    			this.ExpPersonMgmtDgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.ExpPersonMgmtDgv_CellBeginEdit);
    			this.ExpPersonMgmtDgv.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridView2_CellContextMenuStripNeeded);
    			this.ExpPersonMgmtDgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExpPersonMgmtDgv_CellEndEdit);
    			this.ExpPersonMgmtDgv.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExpPersonMgmtDgv_CellLeave);
    			this.ExpPersonMgmtDgv.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.ExpPersonMgmtDgv_RowStateChanged);
    			// 
    			// panel2
    			// 
    			this.panel2.BackColor = System.Drawing.Color.White;
    			this.panel2.Controls.Add(this.buttonEx7);
    			this.panel2.Controls.Add(this.buttonEx6);
    			this.panel2.Controls.Add(this.ClearExpPersonQryBtn);
    			this.panel2.Controls.Add(this.buttonEx3);
    			this.panel2.Controls.Add(this.buttonEx1);
    			this.panel2.Controls.Add(this.QryExperInfoBtn);
    			this.panel2.Controls.Add(this.label6);
    			this.panel2.Controls.Add(this.textBox44);
    			this.panel2.Controls.Add(this.BxrGlBmSelCb);
    			this.panel2.Controls.Add(this.label38);
    			this.panel2.Controls.Add(this.label37);
    			this.panel2.Controls.Add(this.label36);
    			this.panel2.Controls.Add(this.label35);
    			this.panel2.Controls.Add(this.textBox25);
    			this.panel2.Controls.Add(this.textBox24);
    			this.panel2.Controls.Add(this.textBox20);
    			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
    			this.panel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.panel2.Location = new System.Drawing.Point(2, 2);
    			this.panel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.panel2.Name = "panel2";
    			this.panel2.Size = new System.Drawing.Size(1207, 74);
    			this.panel2.TabIndex = 8;
    			// 
    			// buttonEx7
    			// 
    			this.buttonEx7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.buttonEx7.ControlState = MyCtrls.ControlState.Normal;
    			this.buttonEx7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.buttonEx7.ForeColor = System.Drawing.Color.White;
    			this.buttonEx7.Location = new System.Drawing.Point(982, 38);
    			this.buttonEx7.Name = "buttonEx7";
    			this.buttonEx7.Radius = 10;
    			this.buttonEx7.RoundStyle = MyCtrls.RoundStyle.All;
    			this.buttonEx7.Size = new System.Drawing.Size(104, 32);
    			this.buttonEx7.TabIndex = 9;
    			this.buttonEx7.Text = "导 出 ";
    			this.buttonEx7.UseVisualStyleBackColor = true;
    			this.buttonEx7.Click += new System.EventHandler(this.button29_Click);
    			// 
    			// buttonEx6
    			// 
    			this.buttonEx6.BaseColor = System.Drawing.Color.LightSeaGreen;
    			this.buttonEx6.ControlState = MyCtrls.ControlState.Normal;
    			this.buttonEx6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.buttonEx6.ForeColor = System.Drawing.Color.White;
    			this.buttonEx6.Location = new System.Drawing.Point(1090, 38);
    			this.buttonEx6.Name = "buttonEx6";
    			this.buttonEx6.Radius = 10;
    			this.buttonEx6.RoundStyle = MyCtrls.RoundStyle.All;
    			this.buttonEx6.Size = new System.Drawing.Size(104, 32);
    			this.buttonEx6.TabIndex = 10;
    			this.buttonEx6.Text = "导入模板  ";
    			this.buttonEx6.UseVisualStyleBackColor = true;
    			this.buttonEx6.Click += new System.EventHandler(this.button7_Click);
    			// 
    			// ClearExpPersonQryBtn
    			// 
    			this.ClearExpPersonQryBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.ClearExpPersonQryBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.ClearExpPersonQryBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.ClearExpPersonQryBtn.ForeColor = System.Drawing.Color.White;
    			this.ClearExpPersonQryBtn.Location = new System.Drawing.Point(874, 4);
    			this.ClearExpPersonQryBtn.Name = "ClearExpPersonQryBtn";
    			this.ClearExpPersonQryBtn.Radius = 10;
    			this.ClearExpPersonQryBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.ClearExpPersonQryBtn.Size = new System.Drawing.Size(104, 32);
    			this.ClearExpPersonQryBtn.TabIndex = 5;
    			this.ClearExpPersonQryBtn.Text = "清空页面";
    			this.ClearExpPersonQryBtn.UseVisualStyleBackColor = true;
    			this.ClearExpPersonQryBtn.Click += new System.EventHandler(this.ClearExpPersonQryBtn_Click);
    			// 
    			// buttonEx3
    			// 
    			this.buttonEx3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.buttonEx3.ControlState = MyCtrls.ControlState.Normal;
    			this.buttonEx3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.buttonEx3.ForeColor = System.Drawing.Color.White;
    			this.buttonEx3.Location = new System.Drawing.Point(1090, 4);
    			this.buttonEx3.Name = "buttonEx3";
    			this.buttonEx3.Radius = 10;
    			this.buttonEx3.RoundStyle = MyCtrls.RoundStyle.All;
    			this.buttonEx3.Size = new System.Drawing.Size(104, 32);
    			this.buttonEx3.TabIndex = 7;
    			this.buttonEx3.Text = "导 入";
    			this.buttonEx3.UseVisualStyleBackColor = true;
    			this.buttonEx3.Click += new System.EventHandler(this.button28_Click);
    			// 
    			// buttonEx1
    			// 
    			this.buttonEx1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.buttonEx1.ControlState = MyCtrls.ControlState.Normal;
    			this.buttonEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.buttonEx1.ForeColor = System.Drawing.Color.White;
    			this.buttonEx1.Location = new System.Drawing.Point(982, 4);
    			this.buttonEx1.Name = "buttonEx1";
    			this.buttonEx1.Radius = 10;
    			this.buttonEx1.RoundStyle = MyCtrls.RoundStyle.All;
    			this.buttonEx1.Size = new System.Drawing.Size(104, 32);
    			this.buttonEx1.TabIndex = 6;
    			this.buttonEx1.Text = "增 加";
    			this.buttonEx1.UseVisualStyleBackColor = true;
    			this.buttonEx1.Click += new System.EventHandler(this.button30_Click);
    			// 
    			// QryExperInfoBtn
    			// 
    			this.QryExperInfoBtn.BaseColor = System.Drawing.Color.DarkOrange;
    			this.QryExperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.QryExperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.QryExperInfoBtn.ForeColor = System.Drawing.Color.White;
    			this.QryExperInfoBtn.Location = new System.Drawing.Point(874, 38);
    			this.QryExperInfoBtn.Name = "QryExperInfoBtn";
    			this.QryExperInfoBtn.Radius = 10;
    			this.QryExperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.QryExperInfoBtn.Size = new System.Drawing.Size(104, 32);
    			this.QryExperInfoBtn.TabIndex = 8;
    			this.QryExperInfoBtn.Text = "查 询 ";
    			this.QryExperInfoBtn.UseVisualStyleBackColor = true;
    			this.QryExperInfoBtn.Click += new System.EventHandler(this.QryExperInfoBtn_Click);
    			// 
    			// label6
    			// 
    			this.label6.AutoSize = true;
    			this.label6.Location = new System.Drawing.Point(462, 10);
    			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label6.Name = "label6";
    			this.label6.Size = new System.Drawing.Size(73, 20);
    			this.label6.TabIndex = 10;
    			this.label6.Text = "姓名简拼:";
    			// 
    			// textBox44
    			// 
    			this.textBox44.BackColor = System.Drawing.Color.White;
    			this.textBox44.Location = new System.Drawing.Point(542, 7);
    			this.textBox44.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.textBox44.Name = "textBox44";
    			this.textBox44.Size = new System.Drawing.Size(142, 27);
    			this.textBox44.TabIndex = 2;
    			// 
    			// BxrGlBmSelCb
    			// 
    			this.BxrGlBmSelCb.BackColor = System.Drawing.Color.White;
    			this.BxrGlBmSelCb.FormattingEnabled = true;
    			this.BxrGlBmSelCb.Location = new System.Drawing.Point(258, 37);
    			this.BxrGlBmSelCb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.BxrGlBmSelCb.Name = "BxrGlBmSelCb";
    			this.BxrGlBmSelCb.Size = new System.Drawing.Size(187, 28);
    			this.BxrGlBmSelCb.TabIndex = 4;
    			// 
    			// label38
    			// 
    			this.label38.AutoSize = true;
    			this.label38.Location = new System.Drawing.Point(208, 41);
    			this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label38.Name = "label38";
    			this.label38.Size = new System.Drawing.Size(43, 20);
    			this.label38.TabIndex = 9;
    			this.label38.Text = "部门:";
    			// 
    			// label37
    			// 
    			this.label37.AutoSize = true;
    			this.label37.Location = new System.Drawing.Point(5, 41);
    			this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label37.Name = "label37";
    			this.label37.Size = new System.Drawing.Size(43, 20);
    			this.label37.TabIndex = 1;
    			this.label37.Text = "职位:";
    			// 
    			// label36
    			// 
    			this.label36.AutoSize = true;
    			this.label36.Location = new System.Drawing.Point(5, 10);
    			this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label36.Name = "label36";
    			this.label36.Size = new System.Drawing.Size(43, 20);
    			this.label36.TabIndex = 9;
    			this.label36.Text = "工号:";
    			// 
    			// label35
    			// 
    			this.label35.AutoSize = true;
    			this.label35.Location = new System.Drawing.Point(208, 10);
    			this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label35.Name = "label35";
    			this.label35.Size = new System.Drawing.Size(43, 20);
    			this.label35.TabIndex = 2;
    			this.label35.Text = "姓名:";
    			// 
    			// textBox25
    			// 
    			this.textBox25.BackColor = System.Drawing.Color.White;
    			this.textBox25.Location = new System.Drawing.Point(55, 38);
    			this.textBox25.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.textBox25.Name = "textBox25";
    			this.textBox25.Size = new System.Drawing.Size(142, 27);
    			this.textBox25.TabIndex = 3;
    			// 
    			// textBox24
    			// 
    			this.textBox24.BackColor = System.Drawing.Color.White;
    			this.textBox24.Location = new System.Drawing.Point(55, 7);
    			this.textBox24.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.textBox24.Name = "textBox24";
    			this.textBox24.Size = new System.Drawing.Size(142, 27);
    			this.textBox24.TabIndex = 0;
    			// 
    			// textBox20
    			// 
    			this.textBox20.BackColor = System.Drawing.Color.White;
    			this.textBox20.Location = new System.Drawing.Point(258, 7);
    			this.textBox20.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.textBox20.Name = "textBox20";
    			this.textBox20.Size = new System.Drawing.Size(187, 27);
    			this.textBox20.TabIndex = 1;
    			this.textBox20.TextChanged += new System.EventHandler(this.textBox20_TextChanged);
    			// 
    			// ClientConnStatePage
    			// 
    			this.ClientConnStatePage.BackColor = System.Drawing.Color.White;
    			this.ClientConnStatePage.Controls.Add(this.groupBox29);
    			this.ClientConnStatePage.Controls.Add(this.groupBox32);
    			this.ClientConnStatePage.Controls.Add(this.panel40);
    			this.ClientConnStatePage.Location = new System.Drawing.Point(0, 30);
    			this.ClientConnStatePage.Name = "ClientConnStatePage";
    			this.ClientConnStatePage.Size = new System.Drawing.Size(1211, 712);
    			this.ClientConnStatePage.TabIndex = 6;
    			this.ClientConnStatePage.Text = "客户端管理      ";
    			// 
    			// groupBox29
    			// 
    			this.groupBox29.BackColor = System.Drawing.Color.White;
    			this.groupBox29.Controls.Add(this.panel7);
    			this.groupBox29.Controls.Add(this.panel41);
    			this.groupBox29.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.groupBox29.Location = new System.Drawing.Point(0, 80);
    			this.groupBox29.Name = "groupBox29";
    			this.groupBox29.Size = new System.Drawing.Size(1211, 632);
    			this.groupBox29.TabIndex = 19;
    			this.groupBox29.TabStop = false;
    			this.groupBox29.Text = "客户端信息";
    			// 
    			// panel7
    			// 
    			this.panel7.Controls.Add(this.groupBox4);
    			this.panel7.Controls.Add(this.groupBox2);
    			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.panel7.Location = new System.Drawing.Point(3, 82);
    			this.panel7.Name = "panel7";
    			this.panel7.Size = new System.Drawing.Size(1205, 547);
    			this.panel7.TabIndex = 18;
    			// 
    			// groupBox4
    			// 
    			this.groupBox4.Controls.Add(this.ClientConnHistoryMsgTb);
    			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.groupBox4.Location = new System.Drawing.Point(526, 0);
    			this.groupBox4.Name = "groupBox4";
    			this.groupBox4.Padding = new System.Windows.Forms.Padding(5, 10, 3, 3);
    			this.groupBox4.Size = new System.Drawing.Size(679, 547);
    			this.groupBox4.TabIndex = 4;
    			this.groupBox4.TabStop = false;
    			this.groupBox4.Text = "历史消息：";
    			// 
    			// ClientConnHistoryMsgTb
    			// 
    			this.ClientConnHistoryMsgTb.BackColor = System.Drawing.Color.White;
    			this.ClientConnHistoryMsgTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
    			this.ClientConnHistoryMsgTb.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.ClientConnHistoryMsgTb.Location = new System.Drawing.Point(5, 30);
    			this.ClientConnHistoryMsgTb.Multiline = true;
    			this.ClientConnHistoryMsgTb.Name = "ClientConnHistoryMsgTb";
    			this.ClientConnHistoryMsgTb.ReadOnly = true;
    			this.ClientConnHistoryMsgTb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    			this.ClientConnHistoryMsgTb.Size = new System.Drawing.Size(671, 514);
    			this.ClientConnHistoryMsgTb.TabIndex = 2;
    			this.ClientConnHistoryMsgTb.TextChanged += new System.EventHandler(this.ClientConnHistoryMsgTb_TextChanged);
    			// 
    			// groupBox2
    			// 
    			this.groupBox2.Controls.Add(this.OnlineClientLv);
    			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
    			this.groupBox2.Location = new System.Drawing.Point(0, 0);
    			this.groupBox2.Name = "groupBox2";
    			this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
    			this.groupBox2.Size = new System.Drawing.Size(526, 547);
    			this.groupBox2.TabIndex = 3;
    			this.groupBox2.TabStop = false;
    			this.groupBox2.Text = "当前在线的客户端列表：";
    			// 
    			// OnlineClientLv
    			// 
    			this.OnlineClientLv.BackColor = System.Drawing.Color.White;
    			this.OnlineClientLv.BorderStyle = System.Windows.Forms.BorderStyle.None;
    			this.OnlineClientLv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
    			this.IpCol,
    			this.PortCol,
    			this.UserIdCol,
    			this.UerNameCol});
    			this.OnlineClientLv.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.OnlineClientLv.FullRowSelect = true;
    			this.OnlineClientLv.GridLines = true;
    			this.OnlineClientLv.HideSelection = false;
    			this.OnlineClientLv.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
    			listViewItem28});
    			this.OnlineClientLv.Location = new System.Drawing.Point(3, 30);
    			this.OnlineClientLv.MultiSelect = false;
    			this.OnlineClientLv.Name = "OnlineClientLv";
    			this.OnlineClientLv.Scrollable = false;
    			this.OnlineClientLv.Size = new System.Drawing.Size(520, 514);
    			this.OnlineClientLv.TabIndex = 0;
    			this.OnlineClientLv.UseCompatibleStateImageBehavior = false;
    			this.OnlineClientLv.View = System.Windows.Forms.View.Details;
    			this.OnlineClientLv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnlineClientListLb_MouseUp);
    			// 
    			// IpCol
    			// 
    			this.IpCol.Text = "IP地址";
    			this.IpCol.Width = 145;
    			// 
    			// PortCol
    			// 
    			this.PortCol.Text = "端口";
    			this.PortCol.Width = 85;
    			// 
    			// UserIdCol
    			// 
    			this.UserIdCol.Text = "工号";
    			this.UserIdCol.Width = 98;
    			// 
    			// UerNameCol
    			// 
    			this.UerNameCol.Text = "用户名";
    			this.UerNameCol.Width = 195;
    			// 
    			// panel41
    			// 
    			this.panel41.Controls.Add(this.label159);
    			this.panel41.Controls.Add(this.ClientMaxCntLab);
    			this.panel41.Controls.Add(this.label158);
    			this.panel41.Controls.Add(this.ClientOnlineCntLab);
    			this.panel41.Dock = System.Windows.Forms.DockStyle.Top;
    			this.panel41.Location = new System.Drawing.Point(3, 23);
    			this.panel41.Name = "panel41";
    			this.panel41.Size = new System.Drawing.Size(1205, 59);
    			this.panel41.TabIndex = 17;
    			// 
    			// label159
    			// 
    			this.label159.AutoSize = true;
    			this.label159.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.label159.Location = new System.Drawing.Point(335, 17);
    			this.label159.Name = "label159";
    			this.label159.Size = new System.Drawing.Size(163, 20);
    			this.label159.TabIndex = 16;
    			this.label159.Text = "当前在线客户端的台数:";
    			// 
    			// ClientMaxCntLab
    			// 
    			this.ClientMaxCntLab.AutoSize = true;
    			this.ClientMaxCntLab.BackColor = System.Drawing.Color.White;
    			this.ClientMaxCntLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.ClientMaxCntLab.Location = new System.Drawing.Point(206, 17);
    			this.ClientMaxCntLab.Name = "ClientMaxCntLab";
    			this.ClientMaxCntLab.Size = new System.Drawing.Size(18, 20);
    			this.ClientMaxCntLab.TabIndex = 16;
    			this.ClientMaxCntLab.Text = "0";
    			// 
    			// label158
    			// 
    			this.label158.AutoSize = true;
    			this.label158.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.label158.Location = new System.Drawing.Point(15, 17);
    			this.label158.Name = "label158";
    			this.label158.Size = new System.Drawing.Size(178, 20);
    			this.label158.TabIndex = 16;
    			this.label158.Text = "允许同时在线的客户端数:";
    			// 
    			// ClientOnlineCntLab
    			// 
    			this.ClientOnlineCntLab.AutoSize = true;
    			this.ClientOnlineCntLab.BackColor = System.Drawing.Color.White;
    			this.ClientOnlineCntLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.ClientOnlineCntLab.Location = new System.Drawing.Point(508, 17);
    			this.ClientOnlineCntLab.Name = "ClientOnlineCntLab";
    			this.ClientOnlineCntLab.Size = new System.Drawing.Size(18, 20);
    			this.ClientOnlineCntLab.TabIndex = 16;
    			this.ClientOnlineCntLab.Text = "0";
    			// 
    			// groupBox32
    			// 
    			this.groupBox32.BackColor = System.Drawing.Color.White;
    			this.groupBox32.Controls.Add(this.StartSocketServBtn);
    			this.groupBox32.Controls.Add(this.ServSocketIpDispTb);
    			this.groupBox32.Controls.Add(this.SocketServStateLab);
    			this.groupBox32.Controls.Add(this.label108);
    			this.groupBox32.Controls.Add(this.label165);
    			this.groupBox32.Controls.Add(this.ServSocketPortDispTb);
    			this.groupBox32.Controls.Add(this.label161);
    			this.groupBox32.Dock = System.Windows.Forms.DockStyle.Top;
    			this.groupBox32.Location = new System.Drawing.Point(0, 10);
    			this.groupBox32.Name = "groupBox32";
    			this.groupBox32.Size = new System.Drawing.Size(1211, 70);
    			this.groupBox32.TabIndex = 18;
    			this.groupBox32.TabStop = false;
    			this.groupBox32.Text = "服务器/本机信息";
    			// 
    			// StartSocketServBtn
    			// 
    			this.StartSocketServBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.StartSocketServBtn.ForeColor = System.Drawing.Color.White;
    			this.StartSocketServBtn.Location = new System.Drawing.Point(1087, 25);
    			this.StartSocketServBtn.Name = "StartSocketServBtn";
    			this.StartSocketServBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.StartSocketServBtn.Size = new System.Drawing.Size(88, 35);
    			this.StartSocketServBtn.TabIndex = 24;
    			this.StartSocketServBtn.Text = "启动服务";
    			this.StartSocketServBtn.UseVisualStyleBackColor = true;
    			this.StartSocketServBtn.Visible = false;
    			this.StartSocketServBtn.Click += new System.EventHandler(this.StartSocketServBtn_Click);
    			// 
    			// ServSocketIpDispTb
    			// 
    			this.ServSocketIpDispTb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    			this.ServSocketIpDispTb.FormattingEnabled = true;
    			this.ServSocketIpDispTb.Location = new System.Drawing.Point(128, 29);
    			this.ServSocketIpDispTb.Name = "ServSocketIpDispTb";
    			this.ServSocketIpDispTb.Size = new System.Drawing.Size(191, 28);
    			this.ServSocketIpDispTb.TabIndex = 23;
    			// 
    			// SocketServStateLab
    			// 
    			this.SocketServStateLab.AutoSize = true;
    			this.SocketServStateLab.Location = new System.Drawing.Point(783, 33);
    			this.SocketServStateLab.Name = "SocketServStateLab";
    			this.SocketServStateLab.Size = new System.Drawing.Size(39, 20);
    			this.SocketServStateLab.TabIndex = 21;
    			this.SocketServStateLab.Text = "正常";
    			// 
    			// label108
    			// 
    			this.label108.AutoSize = true;
    			this.label108.Location = new System.Drawing.Point(686, 33);
    			this.label108.Name = "label108";
    			this.label108.Size = new System.Drawing.Size(88, 20);
    			this.label108.TabIndex = 21;
    			this.label108.Text = "服务器状态:";
    			// 
    			// label165
    			// 
    			this.label165.AutoSize = true;
    			this.label165.Location = new System.Drawing.Point(344, 33);
    			this.label165.Name = "label165";
    			this.label165.Size = new System.Drawing.Size(103, 20);
    			this.label165.TabIndex = 21;
    			this.label165.Text = "服务器端口号:";
    			// 
    			// ServSocketPortDispTb
    			// 
    			this.ServSocketPortDispTb.BackColor = System.Drawing.Color.White;
    			this.ServSocketPortDispTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
    			this.ServSocketPortDispTb.Location = new System.Drawing.Point(458, 33);
    			this.ServSocketPortDispTb.Name = "ServSocketPortDispTb";
    			this.ServSocketPortDispTb.ReadOnly = true;
    			this.ServSocketPortDispTb.Size = new System.Drawing.Size(165, 20);
    			this.ServSocketPortDispTb.TabIndex = 22;
    			this.ServSocketPortDispTb.Text = "6638";
    			// 
    			// label161
    			// 
    			this.label161.AutoSize = true;
    			this.label161.Location = new System.Drawing.Point(15, 32);
    			this.label161.Name = "label161";
    			this.label161.Size = new System.Drawing.Size(101, 20);
    			this.label161.TabIndex = 20;
    			this.label161.Text = "服务器IP地址:";
    			// 
    			// panel40
    			// 
    			this.panel40.BackColor = System.Drawing.Color.White;
    			this.panel40.Dock = System.Windows.Forms.DockStyle.Top;
    			this.panel40.Location = new System.Drawing.Point(0, 0);
    			this.panel40.Name = "panel40";
    			this.panel40.Size = new System.Drawing.Size(1211, 10);
    			this.panel40.TabIndex = 20;
    			// 
    			// findPsw
    			// 
    			this.findPsw.Controls.Add(this.panel14);
    			this.findPsw.Location = new System.Drawing.Point(0, 30);
    			this.findPsw.Margin = new System.Windows.Forms.Padding(2);
    			this.findPsw.Name = "findPsw";
    			this.findPsw.Size = new System.Drawing.Size(1211, 712);
    			this.findPsw.TabIndex = 8;
    			this.findPsw.Text = " 密 码 找 回       ";
    			this.findPsw.UseVisualStyleBackColor = true;
    			// 
    			// panel14
    			// 
    			this.panel14.BackColor = System.Drawing.Color.White;
    			this.panel14.Controls.Add(this.groupBox15);
    			this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.panel14.Location = new System.Drawing.Point(0, 0);
    			this.panel14.Margin = new System.Windows.Forms.Padding(2);
    			this.panel14.Name = "panel14";
    			this.panel14.Size = new System.Drawing.Size(1211, 712);
    			this.panel14.TabIndex = 0;
    			// 
    			// groupBox15
    			// 
    			this.groupBox15.Controls.Add(this.getEmailLk2Lab);
    			this.groupBox15.Controls.Add(this.buttonEx15);
    			this.groupBox15.Controls.Add(this.verifyCode2Tb);
    			this.groupBox15.Controls.Add(this.FindPswEmailTb);
    			this.groupBox15.Controls.Add(this.label61);
    			this.groupBox15.Controls.Add(this.label64);
    			this.groupBox15.Location = new System.Drawing.Point(384, 178);
    			this.groupBox15.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.groupBox15.Name = "groupBox15";
    			this.groupBox15.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.groupBox15.Size = new System.Drawing.Size(448, 216);
    			this.groupBox15.TabIndex = 1;
    			this.groupBox15.TabStop = false;
    			this.groupBox15.Text = "找回密码";
    			// 
    			// getEmailLk2Lab
    			// 
    			this.getEmailLk2Lab.AutoSize = true;
    			this.getEmailLk2Lab.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
    			this.getEmailLk2Lab.Location = new System.Drawing.Point(331, 68);
    			this.getEmailLk2Lab.Name = "getEmailLk2Lab";
    			this.getEmailLk2Lab.Size = new System.Drawing.Size(84, 20);
    			this.getEmailLk2Lab.TabIndex = 6;
    			this.getEmailLk2Lab.TabStop = true;
    			this.getEmailLk2Lab.Text = "获取验证码";
    			this.getEmailLk2Lab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.getEmailLk2Lab_LinkClicked);
    			// 
    			// buttonEx15
    			// 
    			this.buttonEx15.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.buttonEx15.ControlState = MyCtrls.ControlState.Normal;
    			this.buttonEx15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.buttonEx15.ForeColor = System.Drawing.Color.White;
    			this.buttonEx15.Location = new System.Drawing.Point(108, 143);
    			this.buttonEx15.Name = "buttonEx15";
    			this.buttonEx15.Radius = 10;
    			this.buttonEx15.RoundStyle = MyCtrls.RoundStyle.All;
    			this.buttonEx15.Size = new System.Drawing.Size(176, 41);
    			this.buttonEx15.TabIndex = 2;
    			this.buttonEx15.Text = "找 回 密 码";
    			this.buttonEx15.UseVisualStyleBackColor = true;
    			this.buttonEx15.Click += new System.EventHandler(this.button46_Click);
    			// 
    			// verifyCode2Tb
    			// 
    			this.verifyCode2Tb.Location = new System.Drawing.Point(108, 99);
    			this.verifyCode2Tb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.verifyCode2Tb.Name = "verifyCode2Tb";
    			this.verifyCode2Tb.PasswordChar = '*';
    			this.verifyCode2Tb.Size = new System.Drawing.Size(218, 27);
    			this.verifyCode2Tb.TabIndex = 1;
    			// 
    			// FindPswEmailTb
    			// 
    			this.FindPswEmailTb.Location = new System.Drawing.Point(108, 65);
    			this.FindPswEmailTb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.FindPswEmailTb.Name = "FindPswEmailTb";
    			this.FindPswEmailTb.Size = new System.Drawing.Size(218, 27);
    			this.FindPswEmailTb.TabIndex = 0;
    			this.FindPswEmailTb.TextChanged += new System.EventHandler(this.FindPswEmailTb_TextChanged);
    			// 
    			// label61
    			// 
    			this.label61.AutoSize = true;
    			this.label61.Location = new System.Drawing.Point(40, 106);
    			this.label61.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label61.Name = "label61";
    			this.label61.Size = new System.Drawing.Size(58, 20);
    			this.label61.TabIndex = 0;
    			this.label61.Text = "验证码:";
    			// 
    			// label64
    			// 
    			this.label64.AutoSize = true;
    			this.label64.Location = new System.Drawing.Point(55, 71);
    			this.label64.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    			this.label64.Name = "label64";
    			this.label64.Size = new System.Drawing.Size(43, 20);
    			this.label64.TabIndex = 0;
    			this.label64.Text = "邮箱:";
    			// 
    			// getSoftAuth
    			// 
    			this.getSoftAuth.Controls.Add(this.panel3);
    			this.getSoftAuth.Location = new System.Drawing.Point(0, 40);
    			this.getSoftAuth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.getSoftAuth.Name = "getSoftAuth";
    			this.getSoftAuth.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.getSoftAuth.Size = new System.Drawing.Size(1211, 742);
    			this.getSoftAuth.TabIndex = 2;
    			this.getSoftAuth.Text = "软 件 授 权      ";
    			this.getSoftAuth.UseVisualStyleBackColor = true;
    			// 
    			// panel3
    			// 
    			this.panel3.Controls.Add(this.UkeyDispPanel);
    			this.panel3.Controls.Add(this.PcInfoGb);
    			this.panel3.Controls.Add(this.UkeyInfoGb);
    			this.panel3.Controls.Add(this.AuthPageContactUsGb);
    			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.panel3.Location = new System.Drawing.Point(4, 4);
    			this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.panel3.Name = "panel3";
    			this.panel3.Size = new System.Drawing.Size(1203, 734);
    			this.panel3.TabIndex = 0;
    			// 
    			// UkeyDispPanel
    			// 
    			this.UkeyDispPanel.BackColor = System.Drawing.Color.Transparent;
    			this.UkeyDispPanel.Controls.Add(this.ViewUkeyInfoBtn);
    			this.UkeyDispPanel.Controls.Add(this.NoUkeyBtn);
    			this.UkeyDispPanel.Controls.Add(this.InsertedUkeyBtn);
    			this.UkeyDispPanel.Controls.Add(this.InsertUkeyTipsLab);
    			this.UkeyDispPanel.Controls.Add(this.pictureBox6);
    			this.UkeyDispPanel.Controls.Add(this.label46);
    			this.UkeyDispPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    			this.UkeyDispPanel.Location = new System.Drawing.Point(0, 0);
    			this.UkeyDispPanel.Name = "UkeyDispPanel";
    			this.UkeyDispPanel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
    			this.UkeyDispPanel.Size = new System.Drawing.Size(1203, 296);
    			this.UkeyDispPanel.TabIndex = 118;
    			// 
    			// ViewUkeyInfoBtn
    			// 
    			this.ViewUkeyInfoBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
    			this.ViewUkeyInfoBtn.BackColor = System.Drawing.Color.Transparent;
    			this.ViewUkeyInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.ViewUkeyInfoBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.ViewUkeyInfoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    			this.ViewUkeyInfoBtn.ForeColor = System.Drawing.Color.White;
    			this.ViewUkeyInfoBtn.Location = new System.Drawing.Point(662, 138);
    			this.ViewUkeyInfoBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.ViewUkeyInfoBtn.Name = "ViewUkeyInfoBtn";
    			this.ViewUkeyInfoBtn.Radius = 12;
    			this.ViewUkeyInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.ViewUkeyInfoBtn.Size = new System.Drawing.Size(109, 39);
    			this.ViewUkeyInfoBtn.TabIndex = 4;
    			this.ViewUkeyInfoBtn.Text = "查看U盾信息";
    			this.ViewUkeyInfoBtn.UseVisualStyleBackColor = false;
    			this.ViewUkeyInfoBtn.Click += new System.EventHandler(this.ViewUkeyInfoBtn_Click);
    			// 
    			// NoUkeyBtn
    			// 
    			this.NoUkeyBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
    			this.NoUkeyBtn.BackColor = System.Drawing.Color.Transparent;
    			this.NoUkeyBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.NoUkeyBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.NoUkeyBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    			this.NoUkeyBtn.ForeColor = System.Drawing.Color.White;
    			this.NoUkeyBtn.Location = new System.Drawing.Point(662, 44);
    			this.NoUkeyBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.NoUkeyBtn.Name = "NoUkeyBtn";
    			this.NoUkeyBtn.Radius = 12;
    			this.NoUkeyBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.NoUkeyBtn.Size = new System.Drawing.Size(109, 39);
    			this.NoUkeyBtn.TabIndex = 4;
    			this.NoUkeyBtn.Text = "没有U盾";
    			this.NoUkeyBtn.UseVisualStyleBackColor = false;
    			this.NoUkeyBtn.Click += new System.EventHandler(this.NoUkeyBtn_Click);
    			// 
    			// InsertedUkeyBtn
    			// 
    			this.InsertedUkeyBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
    			this.InsertedUkeyBtn.BackColor = System.Drawing.Color.Transparent;
    			this.InsertedUkeyBtn.BaseColor = System.Drawing.Color.Tomato;
    			this.InsertedUkeyBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.InsertedUkeyBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    			this.InsertedUkeyBtn.ForeColor = System.Drawing.Color.White;
    			this.InsertedUkeyBtn.Location = new System.Drawing.Point(662, 91);
    			this.InsertedUkeyBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.InsertedUkeyBtn.Name = "InsertedUkeyBtn";
    			this.InsertedUkeyBtn.Radius = 12;
    			this.InsertedUkeyBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.InsertedUkeyBtn.Size = new System.Drawing.Size(109, 39);
    			this.InsertedUkeyBtn.TabIndex = 4;
    			this.InsertedUkeyBtn.Text = "已插入U盾";
    			this.InsertedUkeyBtn.UseVisualStyleBackColor = false;
    			this.InsertedUkeyBtn.Click += new System.EventHandler(this.InsertedUkeyBtn_Click);
    			// 
    			// InsertUkeyTipsLab
    			// 
    			this.InsertUkeyTipsLab.Anchor = System.Windows.Forms.AnchorStyles.None;
    			this.InsertUkeyTipsLab.AutoSize = true;
    			this.InsertUkeyTipsLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.InsertUkeyTipsLab.ForeColor = System.Drawing.Color.DarkOrange;
    			this.InsertUkeyTipsLab.Location = new System.Drawing.Point(526, 206);
    			this.InsertUkeyTipsLab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    			this.InsertUkeyTipsLab.Name = "InsertUkeyTipsLab";
    			this.InsertUkeyTipsLab.Size = new System.Drawing.Size(81, 19);
    			this.InsertUkeyTipsLab.TabIndex = 3;
    			this.InsertUkeyTipsLab.Text = "请插入U盾";
    			// 
    			// pictureBox6
    			// 
    			this.pictureBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
    			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
    			this.pictureBox6.Location = new System.Drawing.Point(475, 8);
    			this.pictureBox6.Name = "pictureBox6";
    			this.pictureBox6.Size = new System.Drawing.Size(182, 192);
    			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    			this.pictureBox6.TabIndex = 0;
    			this.pictureBox6.TabStop = false;
    			// 
    			// label46
    			// 
    			this.label46.AutoSize = true;
    			this.label46.Dock = System.Windows.Forms.DockStyle.Bottom;
    			this.label46.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.label46.ForeColor = System.Drawing.Color.DimGray;
    			this.label46.Location = new System.Drawing.Point(5, 268);
    			this.label46.Name = "label46";
    			this.label46.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
    			this.label46.Size = new System.Drawing.Size(530, 28);
    			this.label46.TabIndex = 21;
    			this.label46.Text = "说明：软件为单机版软件，可通过绑定电脑或U盾授权两种方式授权使用软件！";
    			// 
    			// PcInfoGb
    			// 
    			this.PcInfoGb.BackColor = System.Drawing.Color.White;
    			this.PcInfoGb.Controls.Add(this.textBox3);
    			this.PcInfoGb.Controls.Add(this.label21);
    			this.PcInfoGb.Controls.Add(this.label2);
    			this.PcInfoGb.Controls.Add(this.AuthPageKeyidTb);
    			this.PcInfoGb.Controls.Add(this.label1);
    			this.PcInfoGb.Controls.Add(this.RdPcIdBtn);
    			this.PcInfoGb.Controls.Add(this.PastePcAuthInfoBtn);
    			this.PcInfoGb.Controls.Add(this.CopyPcIdBtn);
    			this.PcInfoGb.Controls.Add(this.AuthCurPcBtn);
    			this.PcInfoGb.Dock = System.Windows.Forms.DockStyle.Bottom;
    			this.PcInfoGb.Location = new System.Drawing.Point(0, 296);
    			this.PcInfoGb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.PcInfoGb.Name = "PcInfoGb";
    			this.PcInfoGb.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.PcInfoGb.Size = new System.Drawing.Size(1203, 126);
    			this.PcInfoGb.TabIndex = 3;
    			this.PcInfoGb.TabStop = false;
    			this.PcInfoGb.Text = "绑定当前电脑";
    			this.PcInfoGb.Visible = false;
    			// 
    			// textBox3
    			// 
    			this.textBox3.BackColor = System.Drawing.Color.White;
    			this.textBox3.Location = new System.Drawing.Point(89, 58);
    			this.textBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.textBox3.Name = "textBox3";
    			this.textBox3.Size = new System.Drawing.Size(859, 27);
    			this.textBox3.TabIndex = 3;
    			// 
    			// label21
    			// 
    			this.label21.AutoSize = true;
    			this.label21.Dock = System.Windows.Forms.DockStyle.Bottom;
    			this.label21.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
    			this.label21.Location = new System.Drawing.Point(2, 99);
    			this.label21.Name = "label21";
    			this.label21.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
    			this.label21.Size = new System.Drawing.Size(389, 25);
    			this.label21.TabIndex = 112;
    			this.label21.Text = "绑定当前电脑硬件，授权期间不可更换电脑及电脑硬件！";
    			// 
    			// label2
    			// 
    			this.label2.AutoSize = true;
    			this.label2.Location = new System.Drawing.Point(19, 61);
    			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    			this.label2.Name = "label2";
    			this.label2.Size = new System.Drawing.Size(58, 20);
    			this.label2.TabIndex = 2;
    			this.label2.Text = "授权码:";
    			// 
    			// AuthPageKeyidTb
    			// 
    			this.AuthPageKeyidTb.BackColor = System.Drawing.Color.White;
    			this.AuthPageKeyidTb.Enabled = false;
    			this.AuthPageKeyidTb.Location = new System.Drawing.Point(89, 27);
    			this.AuthPageKeyidTb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.AuthPageKeyidTb.Name = "AuthPageKeyidTb";
    			this.AuthPageKeyidTb.Size = new System.Drawing.Size(859, 27);
    			this.AuthPageKeyidTb.TabIndex = 0;
    			// 
    			// label1
    			// 
    			this.label1.AutoSize = true;
    			this.label1.Location = new System.Drawing.Point(19, 30);
    			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    			this.label1.Name = "label1";
    			this.label1.Size = new System.Drawing.Size(58, 20);
    			this.label1.TabIndex = 2;
    			this.label1.Text = "电脑ID:";
    			// 
    			// RdPcIdBtn
    			// 
    			this.RdPcIdBtn.BackColor = System.Drawing.Color.Transparent;
    			this.RdPcIdBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.RdPcIdBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.RdPcIdBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    			this.RdPcIdBtn.ForeColor = System.Drawing.Color.White;
    			this.RdPcIdBtn.Location = new System.Drawing.Point(962, 25);
    			this.RdPcIdBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.RdPcIdBtn.Name = "RdPcIdBtn";
    			this.RdPcIdBtn.Radius = 12;
    			this.RdPcIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.RdPcIdBtn.Size = new System.Drawing.Size(80, 30);
    			this.RdPcIdBtn.TabIndex = 1;
    			this.RdPcIdBtn.Text = "获取";
    			this.RdPcIdBtn.UseVisualStyleBackColor = false;
    			this.RdPcIdBtn.Click += new System.EventHandler(this.button3_Click);
    			// 
    			// PastePcAuthInfoBtn
    			// 
    			this.PastePcAuthInfoBtn.BackColor = System.Drawing.Color.Transparent;
    			this.PastePcAuthInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.PastePcAuthInfoBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.PastePcAuthInfoBtn.ForeColor = System.Drawing.Color.White;
    			this.PastePcAuthInfoBtn.Location = new System.Drawing.Point(962, 56);
    			this.PastePcAuthInfoBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.PastePcAuthInfoBtn.Name = "PastePcAuthInfoBtn";
    			this.PastePcAuthInfoBtn.Radius = 12;
    			this.PastePcAuthInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.PastePcAuthInfoBtn.Size = new System.Drawing.Size(80, 30);
    			this.PastePcAuthInfoBtn.TabIndex = 4;
    			this.PastePcAuthInfoBtn.Text = "粘贴";
    			this.PastePcAuthInfoBtn.UseVisualStyleBackColor = false;
    			this.PastePcAuthInfoBtn.Click += new System.EventHandler(this.button6_Click);
    			// 
    			// CopyPcIdBtn
    			// 
    			this.CopyPcIdBtn.BackColor = System.Drawing.Color.Transparent;
    			this.CopyPcIdBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.CopyPcIdBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.CopyPcIdBtn.ForeColor = System.Drawing.Color.White;
    			this.CopyPcIdBtn.Location = new System.Drawing.Point(1046, 25);
    			this.CopyPcIdBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.CopyPcIdBtn.Name = "CopyPcIdBtn";
    			this.CopyPcIdBtn.Radius = 12;
    			this.CopyPcIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.CopyPcIdBtn.Size = new System.Drawing.Size(80, 30);
    			this.CopyPcIdBtn.TabIndex = 2;
    			this.CopyPcIdBtn.Text = "复制";
    			this.CopyPcIdBtn.UseVisualStyleBackColor = false;
    			this.CopyPcIdBtn.Click += new System.EventHandler(this.button5_Click);
    			// 
    			// AuthCurPcBtn
    			// 
    			this.AuthCurPcBtn.BackColor = System.Drawing.Color.Transparent;
    			this.AuthCurPcBtn.BaseColor = System.Drawing.Color.LightSalmon;
    			this.AuthCurPcBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.AuthCurPcBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    			this.AuthCurPcBtn.ForeColor = System.Drawing.Color.White;
    			this.AuthCurPcBtn.Location = new System.Drawing.Point(1046, 56);
    			this.AuthCurPcBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.AuthCurPcBtn.Name = "AuthCurPcBtn";
    			this.AuthCurPcBtn.Radius = 12;
    			this.AuthCurPcBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.AuthCurPcBtn.Size = new System.Drawing.Size(80, 30);
    			this.AuthCurPcBtn.TabIndex = 5;
    			this.AuthCurPcBtn.Text = "授权";
    			this.AuthCurPcBtn.UseVisualStyleBackColor = false;
    			this.AuthCurPcBtn.Click += new System.EventHandler(this.button4_Click);
    			// 
    			// UkeyInfoGb
    			// 
    			this.UkeyInfoGb.BackColor = System.Drawing.Color.White;
    			this.UkeyInfoGb.Controls.Add(this.UsbAuthMsgTb);
    			this.UkeyInfoGb.Controls.Add(this.label45);
    			this.UkeyInfoGb.Controls.Add(this.label11);
    			this.UkeyInfoGb.Controls.Add(this.textBox8);
    			this.UkeyInfoGb.Controls.Add(this.label16);
    			this.UkeyInfoGb.Controls.Add(this.AuthPageUsbKeyidTb);
    			this.UkeyInfoGb.Controls.Add(this.RdUkBtn);
    			this.UkeyInfoGb.Controls.Add(this.ViewUkProdIdBtn);
    			this.UkeyInfoGb.Controls.Add(this.label15);
    			this.UkeyInfoGb.Controls.Add(this.RdUkIdBtn);
    			this.UkeyInfoGb.Controls.Add(this.PasteUkAuthInfoBtn);
    			this.UkeyInfoGb.Controls.Add(this.CopyUkIdBtn);
    			this.UkeyInfoGb.Controls.Add(this.AuthCurUkBtn);
    			this.UkeyInfoGb.Dock = System.Windows.Forms.DockStyle.Bottom;
    			this.UkeyInfoGb.Location = new System.Drawing.Point(0, 422);
    			this.UkeyInfoGb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.UkeyInfoGb.Name = "UkeyInfoGb";
    			this.UkeyInfoGb.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
    			this.UkeyInfoGb.Size = new System.Drawing.Size(1203, 163);
    			this.UkeyInfoGb.TabIndex = 3;
    			this.UkeyInfoGb.TabStop = false;
    			this.UkeyInfoGb.Text = "U盾授权";
    			this.UkeyInfoGb.Visible = false;
    			// 
    			// UsbAuthMsgTb
    			// 
    			this.UsbAuthMsgTb.BackColor = System.Drawing.Color.White;
    			this.UsbAuthMsgTb.Location = new System.Drawing.Point(89, 62);
    			this.UsbAuthMsgTb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.UsbAuthMsgTb.Name = "UsbAuthMsgTb";
    			this.UsbAuthMsgTb.Size = new System.Drawing.Size(859, 27);
    			this.UsbAuthMsgTb.TabIndex = 3;
    			// 
    			// label45
    			// 
    			this.label45.AutoSize = true;
    			this.label45.Dock = System.Windows.Forms.DockStyle.Bottom;
    			this.label45.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    			this.label45.ForeColor = System.Drawing.Color.DodgerBlue;
    			this.label45.Location = new System.Drawing.Point(2, 136);
    			this.label45.Name = "label45";
    			this.label45.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
    			this.label45.Size = new System.Drawing.Size(321, 25);
    			this.label45.TabIndex = 112;
    			this.label45.Text = "通过U盾授权软件，使用软件前必须插入U盾！";
    			// 
    			// label11
    			// 
    			this.label11.AutoSize = true;
    			this.label11.Location = new System.Drawing.Point(23, 65);
    			this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    			this.label11.Name = "label11";
    			this.label11.Size = new System.Drawing.Size(58, 20);
    			this.label11.TabIndex = 2;
    			this.label11.Text = "授权码:";
    			// 
    			// textBox8
    			// 
    			this.textBox8.BackColor = System.Drawing.Color.White;
    			this.textBox8.Enabled = false;
    			this.textBox8.Location = new System.Drawing.Point(106, 95);
    			this.textBox8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.textBox8.Name = "textBox8";
    			this.textBox8.Size = new System.Drawing.Size(842, 27);
    			this.textBox8.TabIndex = 6;
    			// 
    			// label16
    			// 
    			this.label16.AutoSize = true;
    			this.label16.Location = new System.Drawing.Point(23, 98);
    			this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    			this.label16.Name = "label16";
    			this.label16.Size = new System.Drawing.Size(75, 20);
    			this.label16.TabIndex = 2;
    			this.label16.Text = "U盾SN码:";
    			// 
    			// AuthPageUsbKeyidTb
    			// 
    			this.AuthPageUsbKeyidTb.BackColor = System.Drawing.Color.White;
    			this.AuthPageUsbKeyidTb.Enabled = false;
    			this.AuthPageUsbKeyidTb.Location = new System.Drawing.Point(89, 30);
    			this.AuthPageUsbKeyidTb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.AuthPageUsbKeyidTb.Name = "AuthPageUsbKeyidTb";
    			this.AuthPageUsbKeyidTb.Size = new System.Drawing.Size(859, 27);
    			this.AuthPageUsbKeyidTb.TabIndex = 0;
    			// 
    			// RdUkBtn
    			// 
    			this.RdUkBtn.BackColor = System.Drawing.Color.Transparent;
    			this.RdUkBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.RdUkBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.RdUkBtn.ForeColor = System.Drawing.Color.White;
    			this.RdUkBtn.Location = new System.Drawing.Point(1046, 93);
    			this.RdUkBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.RdUkBtn.Name = "RdUkBtn";
    			this.RdUkBtn.Radius = 12;
    			this.RdUkBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.RdUkBtn.Size = new System.Drawing.Size(80, 30);
    			this.RdUkBtn.TabIndex = 7;
    			this.RdUkBtn.Text = "读锁";
    			this.RdUkBtn.UseVisualStyleBackColor = false;
    			this.RdUkBtn.Click += new System.EventHandler(this.ChkUsbKeyStateTimer_Tick);
    			// 
    			// ViewUkProdIdBtn
    			// 
    			this.ViewUkProdIdBtn.BackColor = System.Drawing.Color.Transparent;
    			this.ViewUkProdIdBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.ViewUkProdIdBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.ViewUkProdIdBtn.ForeColor = System.Drawing.Color.White;
    			this.ViewUkProdIdBtn.Location = new System.Drawing.Point(962, 93);
    			this.ViewUkProdIdBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.ViewUkProdIdBtn.Name = "ViewUkProdIdBtn";
    			this.ViewUkProdIdBtn.Radius = 12;
    			this.ViewUkProdIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.ViewUkProdIdBtn.Size = new System.Drawing.Size(80, 30);
    			this.ViewUkProdIdBtn.TabIndex = 7;
    			this.ViewUkProdIdBtn.Text = "查看";
    			this.ViewUkProdIdBtn.UseVisualStyleBackColor = false;
    			this.ViewUkProdIdBtn.Click += new System.EventHandler(this.button20_Click);
    			// 
    			// label15
    			// 
    			this.label15.AutoSize = true;
    			this.label15.Location = new System.Drawing.Point(23, 33);
    			this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    			this.label15.Name = "label15";
    			this.label15.Size = new System.Drawing.Size(54, 20);
    			this.label15.TabIndex = 2;
    			this.label15.Text = "U盾ID:";
    			// 
    			// RdUkIdBtn
    			// 
    			this.RdUkIdBtn.BackColor = System.Drawing.Color.Transparent;
    			this.RdUkIdBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.RdUkIdBtn.ControlState = MyCtrls.ControlState.Normal;
    			this.RdUkIdBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    			this.RdUkIdBtn.ForeColor = System.Drawing.Color.White;
    			this.RdUkIdBtn.Location = new System.Drawing.Point(962, 28);
    			this.RdUkIdBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
    			this.RdUkIdBtn.Name = "RdUkIdBtn";
    			this.RdUkIdBtn.Radius = 12;
    			this.RdUkIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
    			this.RdUkIdBtn.Size = new System.Drawing.Size(80, 30);
    			this.RdUkIdBtn.TabIndex = 1;
    			this.RdUkIdBtn.Text = "获取";
    			this.RdUkIdBtn.UseVisualStyleBackColor = false;
    			this.RdUkIdBtn.Click += new System.EventHandler(this.button16_Click);
    			// 
    			// PasteUkAuthInfoBtn
    			// 
    			this.PasteUkAuthInfoBtn.BackColor = System.Drawing.Color.Transparent;
    			this.PasteUkAuthInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
    			this.PasteUkAuthInfoBtn.ControlState = MyCtrls.ControlState.Normal;
    		}
    		
    		#endregion
    	}
    }
