/*
 * Builds several tab pages' controls and wires their events to handlers.
 */
namespace EleInvoicePrint {
	public partial class Form1 {
		private void InitializeComponentPart4() {
			System.ComponentModel.ComponentResourceManager resources;
			resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();

			this.UserMgmtUserPswTb.Location = new System.Drawing.Point(347, 11);
			this.UserMgmtUserPswTb.Margin = new System.Windows.Forms.Padding(2);
			this.UserMgmtUserPswTb.Name = "UserMgmtUserPswTb";
			this.UserMgmtUserPswTb.Size = new System.Drawing.Size(103, 25);
			this.UserMgmtUserPswTb.TabIndex = 2;
			// 
			// ManulIputPermCb
			// 
			this.ManulIputPermCb.AutoSize = true;
			this.ManulIputPermCb.Location = new System.Drawing.Point(54, 49);
			this.ManulIputPermCb.Margin = new System.Windows.Forms.Padding(2);
			this.ManulIputPermCb.Name = "ManulIputPermCb";
			this.ManulIputPermCb.Size = new System.Drawing.Size(91, 24);
			this.ManulIputPermCb.TabIndex = 5;
			this.ManulIputPermCb.Text = "手工录入";
			this.ManulIputPermCb.UseVisualStyleBackColor = true;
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
			this.ExpPersonManagePage.Padding = new System.Windows.Forms.Padding(2);
			this.ExpPersonManagePage.Size = new System.Drawing.Size(1211, 712);
			this.ExpPersonManagePage.TabIndex = 0;
			this.ExpPersonManagePage.Text = "报 销 人 员      ";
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
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.LemonChiffon;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ExpPersonMgmtDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.ExpPersonMgmtDgv.ColumnHeadersHeight = 26;
			this.ExpPersonMgmtDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.Color.DarkSlateGray;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.SkyBlue;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ExpPersonMgmtDgv.DefaultCellStyle = dataGridViewCellStyle12;
			this.ExpPersonMgmtDgv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ExpPersonMgmtDgv.EnableHeadersVisualStyles = false;
			this.ExpPersonMgmtDgv.Location = new System.Drawing.Point(2, 76);
			this.ExpPersonMgmtDgv.Margin = new System.Windows.Forms.Padding(2);
			this.ExpPersonMgmtDgv.Name = "ExpPersonMgmtDgv";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ExpPersonMgmtDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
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
			this.panel2.Margin = new System.Windows.Forms.Padding(2);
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
			this.textBox44.Margin = new System.Windows.Forms.Padding(2);
			this.textBox44.Name = "textBox44";
			this.textBox44.Size = new System.Drawing.Size(142, 27);
			this.textBox44.TabIndex = 2;
			// 
			// BxrGlBmSelCb
			// 
			this.BxrGlBmSelCb.BackColor = System.Drawing.Color.White;
			this.BxrGlBmSelCb.FormattingEnabled = true;
			this.BxrGlBmSelCb.Location = new System.Drawing.Point(258, 37);
			this.BxrGlBmSelCb.Margin = new System.Windows.Forms.Padding(2);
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
			this.textBox25.Margin = new System.Windows.Forms.Padding(2);
			this.textBox25.Name = "textBox25";
			this.textBox25.Size = new System.Drawing.Size(142, 27);
			this.textBox25.TabIndex = 3;
			// 
			// textBox24
			// 
			this.textBox24.BackColor = System.Drawing.Color.White;
			this.textBox24.Location = new System.Drawing.Point(55, 7);
			this.textBox24.Margin = new System.Windows.Forms.Padding(2);
			this.textBox24.Name = "textBox24";
			this.textBox24.Size = new System.Drawing.Size(142, 27);
			this.textBox24.TabIndex = 0;
			// 
			// textBox20
			// 
			this.textBox20.BackColor = System.Drawing.Color.White;
			this.textBox20.Location = new System.Drawing.Point(258, 7);
			this.textBox20.Margin = new System.Windows.Forms.Padding(2);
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
			this.ClientConnStatePage.Text = "客户端连接      ";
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
			this.panel7.Location = new System.Drawing.Point(3, 78);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(1205, 551);
			this.panel7.TabIndex = 18;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.ClientConnHistoryMsgTb);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.Location = new System.Drawing.Point(328, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.groupBox4.Size = new System.Drawing.Size(877, 551);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "历史消息：";
			// 
			// ClientConnHistoryMsgTb
			// 
			this.ClientConnHistoryMsgTb.BackColor = System.Drawing.Color.White;
			this.ClientConnHistoryMsgTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ClientConnHistoryMsgTb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ClientConnHistoryMsgTb.Location = new System.Drawing.Point(3, 30);
			this.ClientConnHistoryMsgTb.Multiline = true;
			this.ClientConnHistoryMsgTb.Name = "ClientConnHistoryMsgTb";
			this.ClientConnHistoryMsgTb.ReadOnly = true;
			this.ClientConnHistoryMsgTb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ClientConnHistoryMsgTb.Size = new System.Drawing.Size(871, 518);
			this.ClientConnHistoryMsgTb.TabIndex = 2;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.OnlineClientListLb);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.groupBox2.Size = new System.Drawing.Size(328, 551);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "当前在线的客户端列表：";
			// 
			// OnlineClientListLb
			// 
			this.OnlineClientListLb.BackColor = System.Drawing.Color.White;
			this.OnlineClientListLb.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.OnlineClientListLb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OnlineClientListLb.FormattingEnabled = true;
			this.OnlineClientListLb.ItemHeight = 20;
			this.OnlineClientListLb.Location = new System.Drawing.Point(3, 30);
			this.OnlineClientListLb.Name = "OnlineClientListLb";
			this.OnlineClientListLb.Size = new System.Drawing.Size(322, 518);
			this.OnlineClientListLb.TabIndex = 0;
			this.OnlineClientListLb.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnlineClientListLb_MouseUp);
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
			this.panel41.Size = new System.Drawing.Size(1205, 55);
			this.panel41.TabIndex = 17;
			// 
			// label159
			// 
			this.label159.AutoSize = true;
			this.label159.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label159.Location = new System.Drawing.Point(335, 20);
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
			this.ClientMaxCntLab.Location = new System.Drawing.Point(206, 20);
			this.ClientMaxCntLab.Name = "ClientMaxCntLab";
			this.ClientMaxCntLab.Size = new System.Drawing.Size(18, 20);
			this.ClientMaxCntLab.TabIndex = 16;
			this.ClientMaxCntLab.Text = "0";
			// 
			// label158
			// 
			this.label158.AutoSize = true;
			this.label158.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label158.Location = new System.Drawing.Point(15, 20);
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
			this.ClientOnlineCntLab.Location = new System.Drawing.Point(504, 20);
			this.ClientOnlineCntLab.Name = "ClientOnlineCntLab";
			this.ClientOnlineCntLab.Size = new System.Drawing.Size(18, 20);
			this.ClientOnlineCntLab.TabIndex = 16;
			this.ClientOnlineCntLab.Text = "0";
			// 
			// groupBox32
			// 
			this.groupBox32.BackColor = System.Drawing.Color.White;
			this.groupBox32.Controls.Add(this.ServSocketIpDispTb);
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
			// ServSocketIpDispTb
			// 
			this.ServSocketIpDispTb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ServSocketIpDispTb.FormattingEnabled = true;
			this.ServSocketIpDispTb.Location = new System.Drawing.Point(128, 29);
			this.ServSocketIpDispTb.Name = "ServSocketIpDispTb";
			this.ServSocketIpDispTb.Size = new System.Drawing.Size(191, 28);
			this.ServSocketIpDispTb.TabIndex = 23;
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
			this.groupBox15.Controls.Add(this.buttonEx15);
			this.groupBox15.Controls.Add(this.linkLabel3);
			this.groupBox15.Controls.Add(this.textBox10);
			this.groupBox15.Controls.Add(this.textBox26);
			this.groupBox15.Controls.Add(this.label61);
			this.groupBox15.Controls.Add(this.label64);
			this.groupBox15.Location = new System.Drawing.Point(384, 178);
			this.groupBox15.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox15.Size = new System.Drawing.Size(442, 191);
			this.groupBox15.TabIndex = 1;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "找回密码";
			// 
			// buttonEx15
			// 
			this.buttonEx15.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
			this.buttonEx15.ControlState = MyCtrls.ControlState.Normal;
			this.buttonEx15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.buttonEx15.ForeColor = System.Drawing.Color.White;
			this.buttonEx15.Location = new System.Drawing.Point(149, 140);
			this.buttonEx15.Name = "buttonEx15";
			this.buttonEx15.Radius = 10;
			this.buttonEx15.RoundStyle = MyCtrls.RoundStyle.All;
			this.buttonEx15.Size = new System.Drawing.Size(176, 32);
			this.buttonEx15.TabIndex = 2;
			this.buttonEx15.Text = "找 回 密 码";
			this.buttonEx15.UseVisualStyleBackColor = true;
			this.buttonEx15.Click += new System.EventHandler(this.button46_Click);
			// 
			// linkLabel3
			// 
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.Location = new System.Drawing.Point(331, 101);
			this.linkLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(39, 20);
			this.linkLabel3.TabIndex = 3;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "说明";
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(149, 96);
			this.textBox10.Margin = new System.Windows.Forms.Padding(2);
			this.textBox10.Name = "textBox10";
			this.textBox10.PasswordChar = '*';
			this.textBox10.Size = new System.Drawing.Size(176, 27);
			this.textBox10.TabIndex = 1;
			// 
			// textBox26
			// 
			this.textBox26.Location = new System.Drawing.Point(149, 62);
			this.textBox26.Margin = new System.Windows.Forms.Padding(2);
			this.textBox26.Name = "textBox26";
			this.textBox26.Size = new System.Drawing.Size(176, 27);
			this.textBox26.TabIndex = 0;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(96, 101);
			this.label61.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(43, 20);
			this.label61.TabIndex = 0;
			this.label61.Text = "密码:";
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(96, 68);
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
			this.getSoftAuth.Margin = new System.Windows.Forms.Padding(4);
			this.getSoftAuth.Name = "getSoftAuth";
			this.getSoftAuth.Padding = new System.Windows.Forms.Padding(4);
			this.getSoftAuth.Size = new System.Drawing.Size(1211, 742);
			this.getSoftAuth.TabIndex = 2;
			this.getSoftAuth.Text = "软 件 授 权      ";
			this.getSoftAuth.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBox18);
			this.panel3.Controls.Add(this.groupBox10);
			this.panel3.Controls.Add(this.groupBox9);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(4, 4);
			this.panel3.Margin = new System.Windows.Forms.Padding(4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1203, 734);
			this.panel3.TabIndex = 0;
			// 
			// groupBox18
			// 
			this.groupBox18.BackColor = System.Drawing.Color.White;
			this.groupBox18.Controls.Add(this.flowLayoutPanel1);
			this.groupBox18.Controls.Add(this.wxgzhTip_lb);
			this.groupBox18.Controls.Add(this.wxgzh_pb);
			this.groupBox18.Controls.Add(this.ReActiveLabel);
			this.groupBox18.Controls.Add(this.qqQrTips_lb);
			this.groupBox18.Controls.Add(this.QQ_chat2_pb);
			this.groupBox18.Controls.Add(this.qqChat_pb);
			this.groupBox18.Controls.Add(this.qqChatTips_lb);
			this.groupBox18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.groupBox18.Location = new System.Drawing.Point(0, 283);
			this.groupBox18.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox18.Size = new System.Drawing.Size(1203, 451);
			this.groupBox18.TabIndex = 4;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "联系我们";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(23, 38);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(530, 216);
			this.flowLayoutPanel1.TabIndex = 117;
			// 
			// wxgzhTip_lb
			// 
			this.wxgzhTip_lb.AutoSize = true;
			this.wxgzhTip_lb.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.wxgzhTip_lb.ForeColor = System.Drawing.Color.DimGray;
			this.wxgzhTip_lb.Location = new System.Drawing.Point(1012, 176);
			this.wxgzhTip_lb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.wxgzhTip_lb.Name = "wxgzhTip_lb";
			this.wxgzhTip_lb.Size = new System.Drawing.Size(114, 40);
			this.wxgzhTip_lb.TabIndex = 116;
			this.wxgzhTip_lb.Text = "微信扫一扫关注\r\n飞鱼软件公众号";
			// 
			// wxgzh_pb
			// 
			this.wxgzh_pb.BackColor = System.Drawing.Color.White;
			this.wxgzh_pb.Location = new System.Drawing.Point(1018, 66);
			this.wxgzh_pb.Margin = new System.Windows.Forms.Padding(2);
			this.wxgzh_pb.Name = "wxgzh_pb";
			this.wxgzh_pb.Size = new System.Drawing.Size(105, 105);
			this.wxgzh_pb.TabIndex = 115;
			this.wxgzh_pb.TabStop = false;
			// 
			// ReActiveLabel
			// 
			this.ReActiveLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ReActiveLabel.AutoSize = true;
			this.ReActiveLabel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.ReActiveLabel.ForeColor = System.Drawing.Color.DimGray;
			this.ReActiveLabel.Location = new System.Drawing.Point(17, 390);
			this.ReActiveLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.ReActiveLabel.Name = "ReActiveLabel";
			this.ReActiveLabel.Size = new System.Drawing.Size(384, 40);
			this.ReActiveLabel.TabIndex = 114;
			this.ReActiveLabel.Text = "说明：已激活的用户，如果更改软件运行模式，\r\n请重新获取电脑ID或加密锁ID，联系服务人员重新授权！";
			this.ReActiveLabel.Visible = false;
			// 
			// qqQrTips_lb
			// 
			this.qqQrTips_lb.AutoSize = true;
			this.qqQrTips_lb.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.qqQrTips_lb.ForeColor = System.Drawing.Color.DimGray;
			this.qqQrTips_lb.Location = new System.Drawing.Point(883, 176);
			this.qqQrTips_lb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.qqQrTips_lb.Name = "qqQrTips_lb";
			this.qqQrTips_lb.Size = new System.Drawing.Size(84, 40);
			this.qqQrTips_lb.TabIndex = 114;
			this.qqQrTips_lb.Text = "微信扫一扫\r\n  在线沟通";
			// 
			// QQ_chat2_pb
			// 
			this.QQ_chat2_pb.BackColor = System.Drawing.Color.White;
			this.QQ_chat2_pb.Location = new System.Drawing.Point(873, 66);
			this.QQ_chat2_pb.Margin = new System.Windows.Forms.Padding(2);
			this.QQ_chat2_pb.Name = "QQ_chat2_pb";
			this.QQ_chat2_pb.Size = new System.Drawing.Size(105, 105);
			this.QQ_chat2_pb.TabIndex = 113;
			this.QQ_chat2_pb.TabStop = false;
			// 
			// qqChat_pb
			// 
			this.qqChat_pb.Image = ((System.Drawing.Image)(resources.GetObject("qqChat_pb.Image")));
			this.qqChat_pb.Location = new System.Drawing.Point(1005, 408);
			this.qqChat_pb.Name = "qqChat_pb";
			this.qqChat_pb.Size = new System.Drawing.Size(75, 25);
			this.qqChat_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.qqChat_pb.TabIndex = 112;
			this.qqChat_pb.TabStop = false;
			this.qqChat_pb.Click += new System.EventHandler(this.QQ_ChatPicBox_Click);
			// 
			// qqChatTips_lb
			// 
			this.qqChatTips_lb.AutoSize = true;
			this.qqChatTips_lb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.qqChatTips_lb.Location = new System.Drawing.Point(923, 410);
			this.qqChatTips_lb.Name = "qqChatTips_lb";
			this.qqChatTips_lb.Size = new System.Drawing.Size(67, 20);
			this.qqChatTips_lb.TabIndex = 11;
			this.qqChatTips_lb.Text = "QQ服务:";
			// 
			// groupBox10
			// 
			this.groupBox10.BackColor = System.Drawing.Color.White;
			this.groupBox10.Controls.Add(this.UsbAuthMsgTb);
			this.groupBox10.Controls.Add(this.label11);
			this.groupBox10.Controls.Add(this.textBox8);
			this.groupBox10.Controls.Add(this.label16);
			this.groupBox10.Controls.Add(this.textBox7);
			this.groupBox10.Controls.Add(this.RdUkBtn);
			this.groupBox10.Controls.Add(this.ViewUkProdIdBtn);
			this.groupBox10.Controls.Add(this.label15);
			this.groupBox10.Controls.Add(this.RdUkIdBtn);
			this.groupBox10.Controls.Add(this.PasteUkAuthInfoBtn);
			this.groupBox10.Controls.Add(this.CopyUkIdBtn);
			this.groupBox10.Controls.Add(this.AuthCurUkBtn);
			this.groupBox10.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox10.Location = new System.Drawing.Point(0, 121);
			this.groupBox10.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox10.Size = new System.Drawing.Size(1203, 162);
			this.groupBox10.TabIndex = 3;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "绑定加密锁";
			// 
			// UsbAuthMsgTb
			// 
			this.UsbAuthMsgTb.BackColor = System.Drawing.Color.White;
			this.UsbAuthMsgTb.Location = new System.Drawing.Point(81, 73);
			this.UsbAuthMsgTb.Margin = new System.Windows.Forms.Padding(4);
			this.UsbAuthMsgTb.Name = "UsbAuthMsgTb";
			this.UsbAuthMsgTb.Size = new System.Drawing.Size(867, 27);
			this.UsbAuthMsgTb.TabIndex = 3;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(2, 76);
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
			this.textBox8.Location = new System.Drawing.Point(128, 108);
			this.textBox8.Margin = new System.Windows.Forms.Padding(4);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(820, 27);
			this.textBox8.TabIndex = 6;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(2, 115);
			this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(118, 20);
			this.label16.TabIndex = 2;
			this.label16.Text = "加密锁出厂编码:";
			// 
			// textBox7
			// 
			this.textBox7.BackColor = System.Drawing.Color.White;
			this.textBox7.Enabled = false;
			this.textBox7.Location = new System.Drawing.Point(81, 38);
			this.textBox7.Margin = new System.Windows.Forms.Padding(4);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(867, 27);
			this.textBox7.TabIndex = 0;
			// 
			// RdUkBtn
			// 
			this.RdUkBtn.BackColor = System.Drawing.Color.Transparent;
			this.RdUkBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
			this.RdUkBtn.ControlState = MyCtrls.ControlState.Normal;
			this.RdUkBtn.ForeColor = System.Drawing.Color.White;
			this.RdUkBtn.Location = new System.Drawing.Point(1046, 105);
			this.RdUkBtn.Margin = new System.Windows.Forms.Padding(4);
			this.RdUkBtn.Name = "RdUkBtn";
			this.RdUkBtn.Radius = 12;
			this.RdUkBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.RdUkBtn.Size = new System.Drawing.Size(80, 32);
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
			this.ViewUkProdIdBtn.Location = new System.Drawing.Point(962, 105);
			this.ViewUkProdIdBtn.Margin = new System.Windows.Forms.Padding(4);
			this.ViewUkProdIdBtn.Name = "ViewUkProdIdBtn";
			this.ViewUkProdIdBtn.Radius = 12;
			this.ViewUkProdIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.ViewUkProdIdBtn.Size = new System.Drawing.Size(80, 32);
			this.ViewUkProdIdBtn.TabIndex = 7;
			this.ViewUkProdIdBtn.Text = "查看";
			this.ViewUkProdIdBtn.UseVisualStyleBackColor = false;
			this.ViewUkProdIdBtn.Click += new System.EventHandler(this.button20_Click);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(2, 45);
			this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(73, 20);
			this.label15.TabIndex = 2;
			this.label15.Text = "加密锁ID:";
			// 
			// RdUkIdBtn
			// 
			this.RdUkIdBtn.BackColor = System.Drawing.Color.Transparent;
			this.RdUkIdBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
			this.RdUkIdBtn.ControlState = MyCtrls.ControlState.Normal;
			this.RdUkIdBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RdUkIdBtn.ForeColor = System.Drawing.Color.White;
			this.RdUkIdBtn.Location = new System.Drawing.Point(962, 35);
			this.RdUkIdBtn.Margin = new System.Windows.Forms.Padding(4);
			this.RdUkIdBtn.Name = "RdUkIdBtn";
			this.RdUkIdBtn.Radius = 12;
			this.RdUkIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.RdUkIdBtn.Size = new System.Drawing.Size(80, 32);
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
			this.PasteUkAuthInfoBtn.ForeColor = System.Drawing.Color.White;
			this.PasteUkAuthInfoBtn.Location = new System.Drawing.Point(962, 70);
			this.PasteUkAuthInfoBtn.Margin = new System.Windows.Forms.Padding(4);
			this.PasteUkAuthInfoBtn.Name = "PasteUkAuthInfoBtn";
			this.PasteUkAuthInfoBtn.Radius = 12;
			this.PasteUkAuthInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.PasteUkAuthInfoBtn.Size = new System.Drawing.Size(80, 32);
			this.PasteUkAuthInfoBtn.TabIndex = 4;
			this.PasteUkAuthInfoBtn.Text = "粘贴";
			this.PasteUkAuthInfoBtn.UseVisualStyleBackColor = false;
			this.PasteUkAuthInfoBtn.Click += new System.EventHandler(this.button17_Click);
			// 
			// CopyUkIdBtn
			// 
			this.CopyUkIdBtn.BackColor = System.Drawing.Color.Transparent;
			this.CopyUkIdBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
			this.CopyUkIdBtn.ControlState = MyCtrls.ControlState.Normal;
			this.CopyUkIdBtn.ForeColor = System.Drawing.Color.White;
			this.CopyUkIdBtn.Location = new System.Drawing.Point(1046, 35);
			this.CopyUkIdBtn.Margin = new System.Windows.Forms.Padding(4);
			this.CopyUkIdBtn.Name = "CopyUkIdBtn";
			this.CopyUkIdBtn.Radius = 12;
			this.CopyUkIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.CopyUkIdBtn.Size = new System.Drawing.Size(80, 32);
			this.CopyUkIdBtn.TabIndex = 2;
			this.CopyUkIdBtn.Text = "复制";
			this.CopyUkIdBtn.UseVisualStyleBackColor = false;
			this.CopyUkIdBtn.Click += new System.EventHandler(this.button18_Click);
			// 
			// AuthCurUkBtn
			// 
			this.AuthCurUkBtn.BackColor = System.Drawing.Color.Transparent;
			this.AuthCurUkBtn.BaseColor = System.Drawing.Color.LightSalmon;
			this.AuthCurUkBtn.ControlState = MyCtrls.ControlState.Normal;
			this.AuthCurUkBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AuthCurUkBtn.ForeColor = System.Drawing.Color.White;
			this.AuthCurUkBtn.Location = new System.Drawing.Point(1046, 70);
			this.AuthCurUkBtn.Margin = new System.Windows.Forms.Padding(4);
			this.AuthCurUkBtn.Name = "AuthCurUkBtn";
			this.AuthCurUkBtn.Radius = 12;
			this.AuthCurUkBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.AuthCurUkBtn.Size = new System.Drawing.Size(80, 32);
			this.AuthCurUkBtn.TabIndex = 5;
			this.AuthCurUkBtn.Text = "授权";
			this.AuthCurUkBtn.UseVisualStyleBackColor = false;
			this.AuthCurUkBtn.Click += new System.EventHandler(this.button19_Click);
			// 
			// groupBox9
			// 
			this.groupBox9.BackColor = System.Drawing.Color.White;
			this.groupBox9.Controls.Add(this.textBox3);
			this.groupBox9.Controls.Add(this.label2);
			this.groupBox9.Controls.Add(this.textBox2);
			this.groupBox9.Controls.Add(this.label1);
			this.groupBox9.Controls.Add(this.RdPcIdBtn);
			this.groupBox9.Controls.Add(this.PastePcAuthInfoBtn);
			this.groupBox9.Controls.Add(this.CopyPcIdBtn);
			this.groupBox9.Controls.Add(this.AuthCurPcBtn);
			this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox9.Location = new System.Drawing.Point(0, 0);
			this.groupBox9.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox9.Size = new System.Drawing.Size(1203, 121);
			this.groupBox9.TabIndex = 3;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "绑定当前电脑";
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.Color.White;
			this.textBox3.Location = new System.Drawing.Point(80, 69);
			this.textBox3.Margin = new System.Windows.Forms.Padding(4);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(868, 27);
			this.textBox3.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 74);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "授权码:";
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.White;
			this.textBox2.Enabled = false;
			this.textBox2.Location = new System.Drawing.Point(80, 33);
			this.textBox2.Margin = new System.Windows.Forms.Padding(4);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(868, 27);
			this.textBox2.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 40);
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
			this.RdPcIdBtn.Location = new System.Drawing.Point(962, 26);
			this.RdPcIdBtn.Margin = new System.Windows.Forms.Padding(4);
			this.RdPcIdBtn.Name = "RdPcIdBtn";
			this.RdPcIdBtn.Radius = 12;
			this.RdPcIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.RdPcIdBtn.Size = new System.Drawing.Size(80, 32);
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
			this.PastePcAuthInfoBtn.Location = new System.Drawing.Point(962, 62);
			this.PastePcAuthInfoBtn.Margin = new System.Windows.Forms.Padding(4);
			this.PastePcAuthInfoBtn.Name = "PastePcAuthInfoBtn";
			this.PastePcAuthInfoBtn.Radius = 12;
			this.PastePcAuthInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.PastePcAuthInfoBtn.Size = new System.Drawing.Size(80, 32);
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
			this.CopyPcIdBtn.Location = new System.Drawing.Point(1046, 26);
			this.CopyPcIdBtn.Margin = new System.Windows.Forms.Padding(4);
			this.CopyPcIdBtn.Name = "CopyPcIdBtn";
			this.CopyPcIdBtn.Radius = 12;
			this.CopyPcIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.CopyPcIdBtn.Size = new System.Drawing.Size(80, 32);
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
			this.AuthCurPcBtn.Location = new System.Drawing.Point(1046, 62);
			this.AuthCurPcBtn.Margin = new System.Windows.Forms.Padding(4);
			this.AuthCurPcBtn.Name = "AuthCurPcBtn";
			this.AuthCurPcBtn.Radius = 12;
			this.AuthCurPcBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.AuthCurPcBtn.Size = new System.Drawing.Size(80, 32);
			this.AuthCurPcBtn.TabIndex = 5;
			this.AuthCurPcBtn.Text = "授权";
			this.AuthCurPcBtn.UseVisualStyleBackColor = false;
			this.AuthCurPcBtn.Click += new System.EventHandler(this.button4_Click);
			// 
			// InvoCheckPage
			// 
			this.InvoCheckPage.Controls.Add(this.InvoChkTabCtl);
			this.InvoCheckPage.Location = new System.Drawing.Point(0, 40);
			this.InvoCheckPage.Name = "InvoCheckPage";
			this.InvoCheckPage.Size = new System.Drawing.Size(1211, 742);
			this.InvoCheckPage.TabIndex = 11;
			this.InvoCheckPage.Text = "发 票 查 验      ";
			this.InvoCheckPage.UseVisualStyleBackColor = true;
			// 
			// InvoChkTabCtl
			// 
			this.InvoChkTabCtl.closebuttonc = System.Drawing.Color.White;
			this.InvoChkTabCtl.closebuttonfill = System.Drawing.SystemColors.ControlDark;
			this.InvoChkTabCtl.closebuttonfocuse = System.Drawing.Color.White;
			this.InvoChkTabCtl.Controls.Add(this.InputYzmPage);
			this.InvoChkTabCtl.Controls.Add(this.CheckResPage);
			this.InvoChkTabCtl.DefaultPage = null;
			this.InvoChkTabCtl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InvoChkTabCtl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.InvoChkTabCtl.ItemSize = new System.Drawing.Size(100, 22);
			this.InvoChkTabCtl.Location = new System.Drawing.Point(0, 0);
			this.InvoChkTabCtl.Multiline = true;
			this.InvoChkTabCtl.Name = "InvoChkTabCtl";
			this.InvoChkTabCtl.SelectedIndex = 0;
			this.InvoChkTabCtl.Showclose_button = true;
			this.InvoChkTabCtl.Size = new System.Drawing.Size(1211, 742);
			this.InvoChkTabCtl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.InvoChkTabCtl.TabControlBackColor = System.Drawing.Color.White;
			this.InvoChkTabCtl.TabControlItemSize = new System.Drawing.Size(100, 22);
			this.InvoChkTabCtl.TabIndex = 27;
			this.InvoChkTabCtl.TitleFontColor = System.Drawing.Color.White;
			this.InvoChkTabCtl.TitleMoveColor = System.Drawing.Color.LightSalmon;
			this.InvoChkTabCtl.TitleSelectedColor = System.Drawing.Color.Turquoise;
			this.InvoChkTabCtl.TitleTextLeft = 5;
			// 
			// InputYzmPage
			// 
			this.InputYzmPage.BackColor = System.Drawing.Color.White;
			this.InputYzmPage.Controls.Add(this.AuxToolsGb);
			this.InputYzmPage.Controls.Add(this.groupBox25);
			this.InputYzmPage.Location = new System.Drawing.Point(0, 22);
			this.InputYzmPage.Name = "InputYzmPage";
			this.InputYzmPage.Padding = new System.Windows.Forms.Padding(3);
			this.InputYzmPage.Size = new System.Drawing.Size(1211, 720);
			this.InputYzmPage.TabIndex = 0;
			this.InputYzmPage.Text = "输入验证码      ";
			// 
			// AuxToolsGb
			// 
			this.AuxToolsGb.Controls.Add(this.OnlyDispDestWordPic);
			this.AuxToolsGb.Controls.Add(this.ResizePicPb);
			this.AuxToolsGb.Controls.Add(this.CloseAuxToolsBtn);
			this.AuxToolsGb.Controls.Add(this.UndoBtn);
			this.AuxToolsGb.Controls.Add(this.OnlyDispDestWordBtn);
			this.AuxToolsGb.Controls.Add(this.ResizePicPbBtn);
			this.AuxToolsGb.Location = new System.Drawing.Point(256, 265);
			this.AuxToolsGb.Name = "AuxToolsGb";
			this.AuxToolsGb.Size = new System.Drawing.Size(688, 272);
			this.AuxToolsGb.TabIndex = 26;
			this.AuxToolsGb.TabStop = false;
			this.AuxToolsGb.Text = "辅助工具：";
			this.AuxToolsGb.Visible = false;
			// 
			// OnlyDispDestWordPic
			// 
			this.OnlyDispDestWordPic.Location = new System.Drawing.Point(462, 23);
			this.OnlyDispDestWordPic.Name = "OnlyDispDestWordPic";
			this.OnlyDispDestWordPic.Size = new System.Drawing.Size(226, 96);
			this.OnlyDispDestWordPic.TabIndex = 0;
			this.OnlyDispDestWordPic.TabStop = false;
			// 
			// ResizePicPb
			// 
			this.ResizePicPb.Location = new System.Drawing.Point(0, 23);
			this.ResizePicPb.Name = "ResizePicPb";
			this.ResizePicPb.Size = new System.Drawing.Size(135, 53);
			this.ResizePicPb.TabIndex = 0;
			this.ResizePicPb.TabStop = false;
			// 
			// CloseAuxToolsBtn
			// 
			this.CloseAuxToolsBtn.BaseColor = System.Drawing.Color.DarkOrange;
			this.CloseAuxToolsBtn.ControlState = MyCtrls.ControlState.Normal;
			this.CloseAuxToolsBtn.ForeColor = System.Drawing.Color.White;
			this.CloseAuxToolsBtn.ImageWidth = 12;
			this.CloseAuxToolsBtn.Location = new System.Drawing.Point(299, 219);
			this.CloseAuxToolsBtn.Name = "CloseAuxToolsBtn";
			this.CloseAuxToolsBtn.Radius = 10;
			this.CloseAuxToolsBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.CloseAuxToolsBtn.Size = new System.Drawing.Size(133, 37);
			this.CloseAuxToolsBtn.TabIndex = 1;
			this.CloseAuxToolsBtn.Text = "收起辅助工具";
			this.CloseAuxToolsBtn.UseVisualStyleBackColor = true;
			this.CloseAuxToolsBtn.Click += new System.EventHandler(this.CloseAuxToolsBtn_Click);
			// 
			// UndoBtn
			// 
			this.UndoBtn.BaseColor = System.Drawing.Color.DarkGray;
			this.UndoBtn.ControlState = MyCtrls.ControlState.Normal;
			this.UndoBtn.ForeColor = System.Drawing.Color.White;
			this.UndoBtn.ImageWidth = 12;
			this.UndoBtn.Location = new System.Drawing.Point(155, 219);
			this.UndoBtn.Name = "UndoBtn";
			this.UndoBtn.Radius = 10;
			this.UndoBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.UndoBtn.Size = new System.Drawing.Size(133, 37);
			this.UndoBtn.TabIndex = 1;
			this.UndoBtn.Text = "还原验证码 ";
			this.UndoBtn.UseVisualStyleBackColor = true;
			this.UndoBtn.Click += new System.EventHandler(this.UndoBtn_Click);
			// 
			// OnlyDispDestWordBtn
			// 
			this.OnlyDispDestWordBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
			this.OnlyDispDestWordBtn.ControlState = MyCtrls.ControlState.Normal;
			this.OnlyDispDestWordBtn.ForeColor = System.Drawing.Color.White;
			this.OnlyDispDestWordBtn.ImageWidth = 12;
			this.OnlyDispDestWordBtn.Location = new System.Drawing.Point(443, 219);
			this.OnlyDispDestWordBtn.Name = "OnlyDispDestWordBtn";
			this.OnlyDispDestWordBtn.Radius = 10;
			this.OnlyDispDestWordBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.OnlyDispDestWordBtn.Size = new System.Drawing.Size(133, 37);
			this.OnlyDispDestWordBtn.TabIndex = 1;
			this.OnlyDispDestWordBtn.Text = "只显示目标文字";
			this.OnlyDispDestWordBtn.UseVisualStyleBackColor = true;
			this.OnlyDispDestWordBtn.Click += new System.EventHandler(this.OnlyDispDestWordBtn_Click);
			// 
			// ResizePicPbBtn
			// 
			this.ResizePicPbBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
			this.ResizePicPbBtn.ControlState = MyCtrls.ControlState.Normal;
			this.ResizePicPbBtn.ForeColor = System.Drawing.Color.White;
			this.ResizePicPbBtn.ImageWidth = 12;
			this.ResizePicPbBtn.Location = new System.Drawing.Point(11, 219);
			this.ResizePicPbBtn.Name = "ResizePicPbBtn";
			this.ResizePicPbBtn.Radius = 10;
			this.ResizePicPbBtn.RoundStyle = MyCtrls.RoundStyle.All;
			this.ResizePicPbBtn.Size = new System.Drawing.Size(133, 37);
			this.ResizePicPbBtn.TabIndex = 1;
			this.ResizePicPbBtn.Text = "放大验证码 ";
			this.ResizePicPbBtn.UseVisualStyleBackColor = true;
			this.ResizePicPbBtn.Click += new System.EventHandler(this.ResizePicPbBtn_Click);
			// 
			// groupBox25
			// 
			this.groupBox25.Controls.Add(this.IpuntChkCodeRetBtn);
		}
	}
}
