/*
 * Lays out the ticket entry form, tax formula notes and settings tabs.
 */
using System;
using System.Collections.Generic;

namespace EleInvoicePrint
{
    public partial class TmpFrm : FormExHelper.FormEx
    {
        /// <summary>
        /// The date text box and the hidden date picker share one spot and tab index 3.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label95.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label95.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label95.Location = new System.Drawing.Point(39, 90);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(406, 19);
            this.label95.TabIndex = 0;
            this.label95.Text = "航空旅客运输进项税额 = (票价+燃油附加费)÷(1+9%)×9%";
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(22, 65);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(592, 20);
            this.label94.TabIndex = 0;
            this.label94.Text = "1.取得注明旅客身份信息的航空运输电子客票行程单的，为按照下列公式计算进项税额：";
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(21, 36);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(729, 20);
            this.label93.TabIndex = 0;
            this.label93.Text = "纳税人购进国内旅客运输服务（火车票、飞机票、公路客运票和水路客运票等），其进项税额计算公式如下：";
            // 
            // groupBox21
            // 
            this.groupBox21.BackColor = System.Drawing.Color.White;
            this.groupBox21.Controls.Add(this.ChgTicketTaxAmountCkb);
            this.groupBox21.Controls.Add(this.TicketTypeCb);
            this.groupBox21.Controls.Add(this.TicketDateTb);
            this.groupBox21.Controls.Add(this.TicketExpNoteTb);
            this.groupBox21.Controls.Add(this.TicketExpDeptmtTb);
            this.groupBox21.Controls.Add(this.TicketExpNoTb);
            this.groupBox21.Controls.Add(this.TicketExpPersonTb);
            this.groupBox21.Controls.Add(this.TicketExpPersonJopNoTb);
            this.groupBox21.Controls.Add(this.label7);
            this.groupBox21.Controls.Add(this.TicketNoTb);
            this.groupBox21.Controls.Add(this.TicketTaxAmountTb);
            this.groupBox21.Controls.Add(this.TicketDateDtb);
            this.groupBox21.Controls.Add(this.TicketAmountTb);
            this.groupBox21.Controls.Add(this.label12);
            this.groupBox21.Controls.Add(this.label14);
            this.groupBox21.Controls.Add(this.label66);
            this.groupBox21.Controls.Add(this.label76);
            this.groupBox21.Controls.Add(this.label88);
            this.groupBox21.Controls.Add(this.label90);
            this.groupBox21.Controls.Add(this.label97);
            this.groupBox21.Controls.Add(this.TicketExpPersonTipLab);
            this.groupBox21.Controls.Add(this.FuelAddCostsLabel);
            this.groupBox21.Controls.Add(this.label98);
            this.groupBox21.Controls.Add(this.label99);
            this.groupBox21.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox21.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox21.Location = new System.Drawing.Point(0, 8);
            this.groupBox21.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox21.Size = new System.Drawing.Size(1211, 233);
            this.groupBox21.TabIndex = 12;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "运输服务票据录入：";
            // 
            // ChgTicketTaxAmountCkb
            // 
            this.ChgTicketTaxAmountCkb.AutoSize = true;
            this.ChgTicketTaxAmountCkb.BackColor = System.Drawing.Color.Transparent;
            this.ChgTicketTaxAmountCkb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChgTicketTaxAmountCkb.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ChgTicketTaxAmountCkb.Location = new System.Drawing.Point(522, 98);
            this.ChgTicketTaxAmountCkb.Margin = new System.Windows.Forms.Padding(2);
            this.ChgTicketTaxAmountCkb.Name = "ChgTicketTaxAmountCkb";
            this.ChgTicketTaxAmountCkb.Size = new System.Drawing.Size(61, 24);
            this.ChgTicketTaxAmountCkb.TabIndex = 16;
            this.ChgTicketTaxAmountCkb.Text = "修正";
            this.ChgTicketTaxAmountCkb.UseVisualStyleBackColor = false;
            this.ChgTicketTaxAmountCkb.CheckedChanged += new System.EventHandler(this.ChgTicketTaxAmountCkb_CheckedChanged);
            this.ChgTicketTaxAmountCkb.Click += new System.EventHandler(this.ChgTicketTaxAmountCkb_Click);
            // 
            // TicketTypeCb
            // 
            this.TicketTypeCb.BackColor = System.Drawing.Color.White;
            this.TicketTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TicketTypeCb.FormattingEnabled = true;
            this.TicketTypeCb.Location = new System.Drawing.Point(125, 34);
            this.TicketTypeCb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketTypeCb.Name = "TicketTypeCb";
            this.TicketTypeCb.Size = new System.Drawing.Size(380, 28);
            this.TicketTypeCb.TabIndex = 0;
            this.TicketTypeCb.SelectedIndexChanged += new System.EventHandler(this.TicketTypeCb_SelectedIndexChanged);
            // 
            // TicketDateTb
            // 
            this.TicketDateTb.BackColor = System.Drawing.Color.White;
            this.TicketDateTb.Location = new System.Drawing.Point(763, 66);
            this.TicketDateTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketDateTb.Name = "TicketDateTb";
            this.TicketDateTb.Size = new System.Drawing.Size(380, 27);
            this.TicketDateTb.TabIndex = 3;
            this.TicketDateTb.Click += new System.EventHandler(this.TicketDateTb_Click);
            this.TicketDateTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketDateTb_KeyPress);
            // 
            // TicketExpNoteTb
            // 
            this.TicketExpNoteTb.BackColor = System.Drawing.Color.White;
            this.TicketExpNoteTb.Location = new System.Drawing.Point(763, 159);
            this.TicketExpNoteTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpNoteTb.Name = "TicketExpNoteTb";
            this.TicketExpNoteTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpNoteTb.TabIndex = 9;
            // 
            // TicketExpDeptmtTb
            // 
            this.TicketExpDeptmtTb.BackColor = System.Drawing.Color.White;
            this.TicketExpDeptmtTb.Location = new System.Drawing.Point(763, 128);
            this.TicketExpDeptmtTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpDeptmtTb.Name = "TicketExpDeptmtTb";
            this.TicketExpDeptmtTb.ReadOnly = true;
            this.TicketExpDeptmtTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpDeptmtTb.TabIndex = 7;
            // 
            // TicketExpNoTb
            // 
            this.TicketExpNoTb.Location = new System.Drawing.Point(763, 97);
            this.TicketExpNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpNoTb.Name = "TicketExpNoTb";
            this.TicketExpNoTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpNoTb.TabIndex = 6;
            // 
            // TicketExpPersonTb
            // 
            this.TicketExpPersonTb.BackColor = System.Drawing.Color.White;
            this.TicketExpPersonTb.Location = new System.Drawing.Point(125, 128);
            this.TicketExpPersonTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpPersonTb.Name = "TicketExpPersonTb";
            this.TicketExpPersonTb.ReadOnly = true;
            this.TicketExpPersonTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpPersonTb.TabIndex = 12;
            this.TicketExpPersonTb.Click += new System.EventHandler(this.TicketExpPersonTb_Click);
            this.TicketExpPersonTb.Enter += new System.EventHandler(this.TicketExpPersonTb_Enter);
            this.TicketExpPersonTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketExpPersonTb_KeyPress);
            this.TicketExpPersonTb.Leave += new System.EventHandler(this.TicketExpPersonTb_Leave);
            // 
            // TicketExpPersonJopNoTb
            // 
            this.TicketExpPersonJopNoTb.BackColor = System.Drawing.Color.White;
            this.TicketExpPersonJopNoTb.Location = new System.Drawing.Point(125, 159);
            this.TicketExpPersonJopNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpPersonJopNoTb.Name = "TicketExpPersonJopNoTb";
            this.TicketExpPersonJopNoTb.ReadOnly = true;
            this.TicketExpPersonJopNoTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpPersonJopNoTb.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label7.Location = new System.Drawing.Point(698, 100);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "凭证号:";
            // 
            // TicketNoTb
            // 
            this.TicketNoTb.BackColor = System.Drawing.Color.White;
            this.TicketNoTb.Location = new System.Drawing.Point(763, 35);
            this.TicketNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketNoTb.Name = "TicketNoTb";
            this.TicketNoTb.Size = new System.Drawing.Size(380, 27);
            this.TicketNoTb.TabIndex = 1;
            // 
            // TicketTaxAmountTb
            // 
            this.TicketTaxAmountTb.BackColor = System.Drawing.Color.White;
            this.TicketTaxAmountTb.Location = new System.Drawing.Point(125, 97);
            this.TicketTaxAmountTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketTaxAmountTb.Name = "TicketTaxAmountTb";
            this.TicketTaxAmountTb.ReadOnly = true;
            this.TicketTaxAmountTb.Size = new System.Drawing.Size(380, 27);
            this.TicketTaxAmountTb.TabIndex = 4;
            this.TicketTaxAmountTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketTaxAmountTb_KeyPress);
            this.TicketTaxAmountTb.Leave += new System.EventHandler(this.TicketTaxAmountTb_Leave);
            // 
            // TicketDateDtb
            // 
            this.TicketDateDtb.CustomFormat = "yyyy-MM-dd";
            this.TicketDateDtb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TicketDateDtb.Location = new System.Drawing.Point(763, 66);
            this.TicketDateDtb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketDateDtb.Name = "TicketDateDtb";
            this.TicketDateDtb.Size = new System.Drawing.Size(394, 27);
            this.TicketDateDtb.TabIndex = 3;
            this.TicketDateDtb.Value = new System.DateTime(2020, 3, 3, 0, 0, 0, 0);
            this.TicketDateDtb.Visible = false;
            this.TicketDateDtb.CloseUp += new System.EventHandler(this.TicketDateDtb_CloseUp);
            // 
            // TicketAmountTb
            // 
            this.TicketAmountTb.BackColor = System.Drawing.Color.White;
            this.TicketAmountTb.Location = new System.Drawing.Point(125, 66);
            this.TicketAmountTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketAmountTb.Name = "TicketAmountTb";
            this.TicketAmountTb.Size = new System.Drawing.Size(380, 27);
            this.TicketAmountTb.TabIndex = 2;
            this.TicketAmountTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketAmountTb_KeyPress);
            this.TicketAmountTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TicketAmountTb_KeyUp);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label12.Location = new System.Drawing.Point(44, 38);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 20);
            this.label12.TabIndex = 11;
            this.label12.Text = "票据类型:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label14.Location = new System.Drawing.Point(683, 38);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "票据号码:";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label66.Location = new System.Drawing.Point(683, 131);
            this.label66.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(73, 20);
            this.label66.TabIndex = 10;
            this.label66.Text = "报销部门:";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label76.Location = new System.Drawing.Point(29, 131);
            this.label76.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(88, 20);
            this.label76.TabIndex = 10;
            this.label76.Text = "报销人姓名:";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label88.Location = new System.Drawing.Point(29, 162);
            this.label88.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(88, 20);
            this.label88.TabIndex = 10;
            this.label88.Text = "报销人工号:";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label90.Location = new System.Drawing.Point(713, 162);
            this.label90.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(43, 20);
            this.label90.TabIndex = 10;
            this.label90.Text = "备注:";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label97.Location = new System.Drawing.Point(683, 69);
            this.label97.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(73, 20);
            this.label97.TabIndex = 10;
            this.label97.Text = "开票日期:";
            // 
            // TicketExpPersonTipLab
            // 
            this.TicketExpPersonTipLab.AutoSize = true;
            this.TicketExpPersonTipLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TicketExpPersonTipLab.ForeColor = System.Drawing.Color.OrangeRed;
            this.TicketExpPersonTipLab.Location = new System.Drawing.Point(516, 132);
            this.TicketExpPersonTipLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.TicketExpPersonTipLab.Name = "TicketExpPersonTipLab";
            this.TicketExpPersonTipLab.Size = new System.Drawing.Size(111, 19);
            this.TicketExpPersonTipLab.TabIndex = 10;
            this.TicketExpPersonTipLab.Text = "(票上旅客姓名)";
            this.TicketExpPersonTipLab.Visible = false;
            // 
            // FuelAddCostsLabel
            // 
            this.FuelAddCostsLabel.AutoSize = true;
            this.FuelAddCostsLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FuelAddCostsLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.FuelAddCostsLabel.Location = new System.Drawing.Point(516, 70);
            this.FuelAddCostsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.FuelAddCostsLabel.Name = "FuelAddCostsLabel";
            this.FuelAddCostsLabel.Size = new System.Drawing.Size(111, 19);
            this.FuelAddCostsLabel.TabIndex = 10;
            this.FuelAddCostsLabel.Text = "(含燃油附加费)";
            this.FuelAddCostsLabel.Visible = false;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label98.Location = new System.Drawing.Point(44, 100);
            this.label98.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(73, 20);
            this.label98.TabIndex = 10;
            this.label98.Text = "进项税额:";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label99.Location = new System.Drawing.Point(44, 69);
            this.label99.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(73, 20);
            this.label99.TabIndex = 10;
            this.label99.Text = "票面金额:";
            // 
            // panel33
            // 
            this.panel33.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel33.Location = new System.Drawing.Point(0, 0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(1211, 8);
            this.panel33.TabIndex = 22;
            // 
            // TicketInputPersonBtm
            // 
            this.TicketInputPersonBtm.BackColor = System.Drawing.Color.White;
            this.TicketInputPersonBtm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TicketInputPersonBtm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TicketInputPersonBtm.Location = new System.Drawing.Point(109, 525);
            this.TicketInputPersonBtm.Margin = new System.Windows.Forms.Padding(2);
            this.TicketInputPersonBtm.Name = "TicketInputPersonBtm";
            this.TicketInputPersonBtm.ReadOnly = true;
            this.TicketInputPersonBtm.Size = new System.Drawing.Size(112, 20);
            this.TicketInputPersonBtm.TabIndex = 13;
            this.TicketInputPersonBtm.Text = "录入人";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label100.Location = new System.Drawing.Point(27, 525);
            this.label100.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(73, 20);
            this.label100.TabIndex = 18;
            this.label100.Text = "录入人员:";
            // 
            // MoreSettingPage
            // 
            this.MoreSettingPage.Controls.Add(this.panel5);
            this.MoreSettingPage.Location = new System.Drawing.Point(0, 40);
            this.MoreSettingPage.Margin = new System.Windows.Forms.Padding(2);
            this.MoreSettingPage.Name = "MoreSettingPage";
            this.MoreSettingPage.Size = new System.Drawing.Size(1211, 742);
            this.MoreSettingPage.TabIndex = 4;
            this.MoreSettingPage.Text = "子选项设置      ";
            this.MoreSettingPage.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.tabControl2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1211, 742);
            this.panel5.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.closebuttonc = System.Drawing.Color.White;
            this.tabControl2.closebuttonfill = System.Drawing.SystemColors.ControlDark;
            this.tabControl2.closebuttonfocuse = System.Drawing.Color.White;
            this.tabControl2.Controls.Add(this.CopInfoSetPage);
            this.tabControl2.Controls.Add(this.userInfoManagePage);
            this.tabControl2.Controls.Add(this.operInfoManagePage);
            this.tabControl2.Controls.Add(this.ExpPersonManagePage);
            this.tabControl2.Controls.Add(this.ClientConnStatePage);
            this.tabControl2.Controls.Add(this.findPsw);
            this.tabControl2.DefaultPage = null;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl2.ItemSize = new System.Drawing.Size(120, 30);
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Showclose_button = true;
            this.tabControl2.Size = new System.Drawing.Size(1211, 742);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl2.TabControlBackColor = System.Drawing.Color.White;
            this.tabControl2.TabControlItemSize = new System.Drawing.Size(120, 30);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.TitleMoveColor = System.Drawing.Color.BlanchedAlmond;
            this.tabControl2.TitleSelectedColor = System.Drawing.Color.PaleTurquoise;
            this.tabControl2.TitleTextLeft = 3;
            this.tabControl2.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl2_Selecting);
            // 
            // CopInfoSetPage
            // 
            this.CopInfoSetPage.BackColor = System.Drawing.Color.White;
            this.CopInfoSetPage.Controls.Add(this.CopQryDispDgv);
            this.CopInfoSetPage.Controls.Add(this.panel55);
            this.CopInfoSetPage.Location = new System.Drawing.Point(0, 30);
            this.CopInfoSetPage.Name = "CopInfoSetPage";
            this.CopInfoSetPage.Padding = new System.Windows.Forms.Padding(3);
            this.CopInfoSetPage.Size = new System.Drawing.Size(1211, 712);
            this.CopInfoSetPage.TabIndex = 4;
            this.CopInfoSetPage.Text = "公司信息设置      ";
            // 
            // CopQryDispDgv
            // 
            this.CopQryDispDgv.AllowUserToAddRows = false;
            this.CopQryDispDgv.AllowUserToDeleteRows = false;
            this.CopQryDispDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CopQryDispDgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.CopQryDispDgv.BackgroundColor = System.Drawing.Color.White;
            this.CopQryDispDgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.PowderBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CopQryDispDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.CopQryDispDgv.ColumnHeadersHeight = 26;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CopQryDispDgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.CopQryDispDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CopQryDispDgv.EnableHeadersVisualStyles = false;
            this.CopQryDispDgv.Location = new System.Drawing.Point(3, 57);
            this.CopQryDispDgv.Margin = new System.Windows.Forms.Padding(2);
            this.CopQryDispDgv.Name = "CopQryDispDgv";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CopQryDispDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.CopQryDispDgv.RowHeadersWidth = 51;
            this.CopQryDispDgv.RowTemplate.Height = 40;
            this.CopQryDispDgv.Size = new System.Drawing.Size(1205, 652);
            this.CopQryDispDgv.TabIndex = 8;
            this.CopQryDispDgv.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.CopQryDispDgv_RowStateChanged);
            // 
            // panel55
            // 
            this.panel55.BackColor = System.Drawing.Color.White;
            this.panel55.Controls.Add(this.DelBuyerMsgBtn);
            this.panel55.Controls.Add(this.CurGfmc_tb);
            this.panel55.Controls.Add(this.ClearCopInfoQryBtn);
            this.panel55.Controls.Add(this.CopInfoQry);
            this.panel55.Controls.Add(this.GsxxSetBtn);
            this.panel55.Controls.Add(this.label92);
            this.panel55.Controls.Add(this.CurGfsh_tb);
            this.panel55.Controls.Add(this.label89);
            this.panel55.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel55.Location = new System.Drawing.Point(3, 3);
            this.panel55.Name = "panel55";
            this.panel55.Size = new System.Drawing.Size(1205, 54);
            this.panel55.TabIndex = 1;
            // 
            // DelBuyerMsgBtn
            // 
            this.DelBuyerMsgBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(67)))), ((int)(((byte)(64)))));
            this.DelBuyerMsgBtn.ControlState = MyCtrls.ControlState.Normal;
            this.DelBuyerMsgBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DelBuyerMsgBtn.ForeColor = System.Drawing.Color.White;
            this.DelBuyerMsgBtn.Location = new System.Drawing.Point(1053, 8);
            this.DelBuyerMsgBtn.Name = "DelBuyerMsgBtn";
            this.DelBuyerMsgBtn.Radius = 10;
            this.DelBuyerMsgBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.DelBuyerMsgBtn.Size = new System.Drawing.Size(100, 32);
            this.DelBuyerMsgBtn.TabIndex = 5;
            this.DelBuyerMsgBtn.Text = "删 除 ";
            this.DelBuyerMsgBtn.UseVisualStyleBackColor = true;
            this.DelBuyerMsgBtn.Click += new System.EventHandler(this.DelBuyerMsgBtm_Click);
            // 
            // CurGfmc_tb
            // 
            this.CurGfmc_tb.BackColor = System.Drawing.Color.White;
            this.CurGfmc_tb.Location = new System.Drawing.Point(83, 11);
            this.CurGfmc_tb.Name = "CurGfmc_tb";
            this.CurGfmc_tb.Size = new System.Drawing.Size(354, 27);
            this.CurGfmc_tb.TabIndex = 0;
            // 
            // ClearCopInfoQryBtn
            // 
            this.ClearCopInfoQryBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ClearCopInfoQryBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ClearCopInfoQryBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClearCopInfoQryBtn.ForeColor = System.Drawing.Color.White;
            this.ClearCopInfoQryBtn.Location = new System.Drawing.Point(845, 8);
            this.ClearCopInfoQryBtn.Name = "ClearCopInfoQryBtn";
            this.ClearCopInfoQryBtn.Radius = 10;
            this.ClearCopInfoQryBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ClearCopInfoQryBtn.Size = new System.Drawing.Size(100, 32);
            this.ClearCopInfoQryBtn.TabIndex = 3;
            this.ClearCopInfoQryBtn.Text = "清空页面";
            this.ClearCopInfoQryBtn.UseVisualStyleBackColor = true;
            this.ClearCopInfoQryBtn.Click += new System.EventHandler(this.ClearCopInfoQryBtn_Click);
            // 
            // CopInfoQry
            // 
            this.CopInfoQry.BaseColor = System.Drawing.Color.DarkOrange;
            this.CopInfoQry.ControlState = MyCtrls.ControlState.Normal;
            this.CopInfoQry.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CopInfoQry.ForeColor = System.Drawing.Color.White;
            this.CopInfoQry.Location = new System.Drawing.Point(741, 8);
            this.CopInfoQry.Name = "CopInfoQry";
            this.CopInfoQry.Radius = 10;
            this.CopInfoQry.RoundStyle = MyCtrls.RoundStyle.All;
            this.CopInfoQry.Size = new System.Drawing.Size(100, 32);
            this.CopInfoQry.TabIndex = 2;
            this.CopInfoQry.Text = "查 询";
            this.CopInfoQry.UseVisualStyleBackColor = true;
            this.CopInfoQry.Click += new System.EventHandler(this.CopInfoQry_Click);
            // 
            // GsxxSetBtn
            // 
            this.GsxxSetBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.GsxxSetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.GsxxSetBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GsxxSetBtn.ForeColor = System.Drawing.Color.White;
            this.GsxxSetBtn.Location = new System.Drawing.Point(949, 8);
            this.GsxxSetBtn.Name = "GsxxSetBtn";
            this.GsxxSetBtn.Radius = 10;
            this.GsxxSetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.GsxxSetBtn.Size = new System.Drawing.Size(100, 32);
            this.GsxxSetBtn.TabIndex = 4;
            this.GsxxSetBtn.Text = "增 加";
            this.GsxxSetBtn.UseVisualStyleBackColor = true;
            this.GsxxSetBtn.Click += new System.EventHandler(this.gsxx_set_btm_Click);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(446, 14);
            this.label92.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(73, 20);
            this.label92.TabIndex = 5;
            this.label92.Text = "公司税号:";
            // 
            // CurGfsh_tb
            // 
            this.CurGfsh_tb.BackColor = System.Drawing.Color.White;
            this.CurGfsh_tb.Location = new System.Drawing.Point(524, 11);
            this.CurGfsh_tb.Name = "CurGfsh_tb";
            this.CurGfsh_tb.Size = new System.Drawing.Size(186, 27);
            this.CurGfsh_tb.TabIndex = 1;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(5, 14);
            this.label89.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(73, 20);
            this.label89.TabIndex = 4;
            this.label89.Text = "公司名称:";
            // 
            // userInfoManagePage
            // 
            this.userInfoManagePage.BackColor = System.Drawing.Color.White;
            this.userInfoManagePage.Controls.Add(this.panel8);
            this.userInfoManagePage.Location = new System.Drawing.Point(0, 30);
            this.userInfoManagePage.Margin = new System.Windows.Forms.Padding(2);
            this.userInfoManagePage.Name = "userInfoManagePage";
            this.userInfoManagePage.Size = new System.Drawing.Size(1211, 712);
            this.userInfoManagePage.TabIndex = 2;
            this.userInfoManagePage.Text = "账 号 管 理      ";
            // 
            // panel8
            // 
            this.panel8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel8.Controls.Add(this.groupBox17);
            this.panel8.Controls.Add(this.groupBox8);
            this.panel8.Controls.Add(this.groupBox16);
            this.panel8.Location = new System.Drawing.Point(320, 40);
            this.panel8.Margin = new System.Windows.Forms.Padding(2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(570, 612);
            this.panel8.TabIndex = 0;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label63);
            this.groupBox17.Controls.Add(this.label41);
            this.groupBox17.Controls.Add(this.ChgEmailBtn);
            this.groupBox17.Controls.Add(this.ModifyRepNewPswTb);
            this.groupBox17.Controls.Add(this.label43);
            this.groupBox17.Controls.Add(this.ModifyNewPswTb);
            this.groupBox17.Controls.Add(this.ModifyOldPswTb);
            this.groupBox17.Controls.Add(this.label44);
            this.groupBox17.Location = new System.Drawing.Point(23, 161);
            this.groupBox17.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox17.Size = new System.Drawing.Size(514, 196);
            this.groupBox17.TabIndex = 9;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "修改密码";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(59, 124);
            this.label63.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(0, 20);
            this.label63.TabIndex = 3;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(14, 31);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(88, 20);
            this.label41.TabIndex = 3;
            this.label41.Text = "输入旧密码:";
            // 
            // ChgEmailBtn
            // 
            this.ChgEmailBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ChgEmailBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ChgEmailBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChgEmailBtn.ForeColor = System.Drawing.Color.White;
            this.ChgEmailBtn.ImageWidth = 26;
            this.ChgEmailBtn.Location = new System.Drawing.Point(110, 134);
            this.ChgEmailBtn.Name = "ChgEmailBtn";
            this.ChgEmailBtn.Radius = 10;
            this.ChgEmailBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ChgEmailBtn.Size = new System.Drawing.Size(142, 38);
            this.ChgEmailBtn.TabIndex = 0;
            this.ChgEmailBtn.Text = "更改密码";
            this.ChgEmailBtn.UseVisualStyleBackColor = true;
            this.ChgEmailBtn.Click += new System.EventHandler(this.button36_Click);
            // 
            // ModifyRepNewPswTb
            // 
            this.ModifyRepNewPswTb.BackColor = System.Drawing.Color.White;
            this.ModifyRepNewPswTb.Location = new System.Drawing.Point(110, 90);
            this.ModifyRepNewPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyRepNewPswTb.Name = "ModifyRepNewPswTb";
            this.ModifyRepNewPswTb.PasswordChar = '*';
            this.ModifyRepNewPswTb.Size = new System.Drawing.Size(294, 27);
            this.ModifyRepNewPswTb.TabIndex = 2;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(14, 62);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(88, 20);
            this.label43.TabIndex = 3;
            this.label43.Text = "输入新密码:";
            // 
            // ModifyNewPswTb
            // 
            this.ModifyNewPswTb.BackColor = System.Drawing.Color.White;
            this.ModifyNewPswTb.Location = new System.Drawing.Point(110, 59);
            this.ModifyNewPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyNewPswTb.Name = "ModifyNewPswTb";
            this.ModifyNewPswTb.PasswordChar = '*';
            this.ModifyNewPswTb.Size = new System.Drawing.Size(294, 27);
            this.ModifyNewPswTb.TabIndex = 1;
            // 
            // ModifyOldPswTb
            // 
            this.ModifyOldPswTb.BackColor = System.Drawing.Color.White;
            this.ModifyOldPswTb.Location = new System.Drawing.Point(110, 28);
            this.ModifyOldPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyOldPswTb.Name = "ModifyOldPswTb";
            this.ModifyOldPswTb.PasswordChar = '*';
            this.ModifyOldPswTb.Size = new System.Drawing.Size(294, 27);
            this.ModifyOldPswTb.TabIndex = 0;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(14, 92);
            this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(88, 20);
            this.label44.TabIndex = 3;
            this.label44.Text = "重复新密码:";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.getEmailLklab);
            this.groupBox8.Controls.Add(this.label65);
            this.groupBox8.Controls.Add(this.label111);
            this.groupBox8.Controls.Add(this.verifyCodeTb);
            this.groupBox8.Controls.Add(this.bindEmailTb);
            this.groupBox8.Controls.Add(this.bindEmailBtn);
            this.groupBox8.Location = new System.Drawing.Point(23, 371);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox8.Size = new System.Drawing.Size(514, 176);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "绑定邮箱";
            // 
            // getEmailLklab
            // 
            this.getEmailLklab.AutoSize = true;
            this.getEmailLklab.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.getEmailLklab.Location = new System.Drawing.Point(409, 50);
            this.getEmailLklab.Name = "getEmailLklab";
            this.getEmailLklab.Size = new System.Drawing.Size(84, 20);
            this.getEmailLklab.TabIndex = 5;
            this.getEmailLklab.TabStop = true;
            this.getEmailLklab.Text = "获取验证码";
            this.getEmailLklab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.getEmailLklab_LinkClicked);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(44, 77);
            this.label65.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(58, 20);
            this.label65.TabIndex = 4;
            this.label65.Text = "验证码:";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(59, 46);
            this.label111.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(43, 20);
            this.label111.TabIndex = 4;
            this.label111.Text = "邮箱:";
            // 
            // verifyCodeTb
            // 
            this.verifyCodeTb.BackColor = System.Drawing.Color.White;
            this.verifyCodeTb.Location = new System.Drawing.Point(110, 74);
            this.verifyCodeTb.Margin = new System.Windows.Forms.Padding(2);
            this.verifyCodeTb.Name = "verifyCodeTb";
            this.verifyCodeTb.Size = new System.Drawing.Size(294, 27);
            this.verifyCodeTb.TabIndex = 3;
            // 
            // bindEmailTb
            // 
            this.bindEmailTb.BackColor = System.Drawing.Color.White;
            this.bindEmailTb.Location = new System.Drawing.Point(110, 43);
            this.bindEmailTb.Margin = new System.Windows.Forms.Padding(2);
            this.bindEmailTb.Name = "bindEmailTb";
            this.bindEmailTb.Size = new System.Drawing.Size(294, 27);
            this.bindEmailTb.TabIndex = 3;
            this.bindEmailTb.TextChanged += new System.EventHandler(this.EmailTb_TextChanged);
            // 
            // bindEmailBtn
            // 
            this.bindEmailBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.bindEmailBtn.ControlState = MyCtrls.ControlState.Normal;
            this.bindEmailBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bindEmailBtn.ForeColor = System.Drawing.Color.White;
            this.bindEmailBtn.ImageWidth = 26;
            this.bindEmailBtn.Location = new System.Drawing.Point(110, 119);
            this.bindEmailBtn.Name = "bindEmailBtn";
            this.bindEmailBtn.Radius = 10;
            this.bindEmailBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.bindEmailBtn.Size = new System.Drawing.Size(142, 38);
            this.bindEmailBtn.TabIndex = 0;
            this.bindEmailBtn.Text = "绑定邮箱";
            this.bindEmailBtn.UseVisualStyleBackColor = true;
            this.bindEmailBtn.Click += new System.EventHandler(this.bindEmailBtn_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label48);
            this.groupBox16.Controls.Add(this.label53);
            this.groupBox16.Controls.Add(this.label71);
            this.groupBox16.Controls.Add(this.label42);
            this.groupBox16.Controls.Add(this.EmailDispLab);
            this.groupBox16.Controls.Add(this.UserIdDispLab);
            this.groupBox16.Location = new System.Drawing.Point(23, 19);
            this.groupBox16.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox16.Size = new System.Drawing.Size(514, 130);
            this.groupBox16.TabIndex = 8;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "当前已登录用户信息";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(18, 38);
            this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(58, 20);
            this.label48.TabIndex = 4;
            this.label48.Text = "操作员:";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(91, 38);
            this.label53.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(37, 20);
            this.label53.TabIndex = 0;
            this.label53.Text = "test";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(32, 88);
            this.label71.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(43, 20);
            this.label71.TabIndex = 4;
            this.label71.Text = "邮箱:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(32, 62);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(43, 20);
            this.label42.TabIndex = 4;
            this.label42.Text = "工号:";
            // 
            // EmailDispLab
            // 
            this.EmailDispLab.AutoSize = true;
            this.EmailDispLab.Location = new System.Drawing.Point(91, 88);
            this.EmailDispLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EmailDispLab.Name = "EmailDispLab";
            this.EmailDispLab.Size = new System.Drawing.Size(132, 20);
            this.EmailDispLab.TabIndex = 1;
            this.EmailDispLab.Text = "admin@163.com";
            // 
            // UserIdDispLab
            // 
            this.UserIdDispLab.AutoSize = true;
            this.UserIdDispLab.Location = new System.Drawing.Point(91, 62);
            this.UserIdDispLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.UserIdDispLab.Name = "UserIdDispLab";
            this.UserIdDispLab.Size = new System.Drawing.Size(45, 20);
            this.UserIdDispLab.TabIndex = 1;
            this.UserIdDispLab.Text = "1901";
            // 
            // operInfoManagePage
            // 
            this.operInfoManagePage.BackColor = System.Drawing.Color.White;
            this.operInfoManagePage.Controls.Add(this.UserMgmtDgvTipLab);
            this.operInfoManagePage.Controls.Add(this.UserInfoDgvCb);
            this.operInfoManagePage.Controls.Add(this.UserMgmtDgv);
            this.operInfoManagePage.Controls.Add(this.panel12);
            this.operInfoManagePage.Location = new System.Drawing.Point(0, 30);
            this.operInfoManagePage.Margin = new System.Windows.Forms.Padding(2);
            this.operInfoManagePage.Name = "operInfoManagePage";
            this.operInfoManagePage.Size = new System.Drawing.Size(1211, 712);
            this.operInfoManagePage.TabIndex = 3;
            this.operInfoManagePage.Text = "操作人员管理      ";
            // 
            // UserMgmtDgvTipLab
            // 
            this.UserMgmtDgvTipLab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.UserMgmtDgvTipLab.AutoSize = true;
            this.UserMgmtDgvTipLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserMgmtDgvTipLab.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.UserMgmtDgvTipLab.Location = new System.Drawing.Point(488, 338);
            this.UserMgmtDgvTipLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.UserMgmtDgvTipLab.Name = "UserMgmtDgvTipLab";
            this.UserMgmtDgvTipLab.Size = new System.Drawing.Size(234, 20);
            this.UserMgmtDgvTipLab.TabIndex = 10;
            this.UserMgmtDgvTipLab.Text = "查询后单击鼠标右键选择更多功能";
            // 
            // UserInfoDgvCb
            // 
            this.UserInfoDgvCb.BackColor = System.Drawing.Color.White;
            this.UserInfoDgvCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserInfoDgvCb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UserInfoDgvCb.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserInfoDgvCb.FormattingEnabled = true;
            this.UserInfoDgvCb.Items.AddRange(new object[] {
            "",
            "Y",
            "N"});
            this.UserInfoDgvCb.Location = new System.Drawing.Point(19, 174);
            this.UserInfoDgvCb.Name = "UserInfoDgvCb";
            this.UserInfoDgvCb.Size = new System.Drawing.Size(116, 27);
            this.UserInfoDgvCb.TabIndex = 14;
            this.UserInfoDgvCb.Visible = false;
            this.UserInfoDgvCb.SelectionChangeCommitted += new System.EventHandler(this.UserInfoDgvCb_SelectionChangeCommitted);
            this.UserInfoDgvCb.DropDownClosed += new System.EventHandler(this.UserInfoDgvCb_DropDownClosed);
            this.UserInfoDgvCb.Leave += new System.EventHandler(this.UserInfoDgvCb_Leave);
            // 
            // UserMgmtDgv
            // 
            this.UserMgmtDgv.AllowUserToAddRows = false;
            this.UserMgmtDgv.AllowUserToDeleteRows = false;
            this.UserMgmtDgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.UserMgmtDgv.BackgroundColor = System.Drawing.Color.White;
            this.UserMgmtDgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.UserMgmtDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.UserMgmtDgv.ColumnHeadersHeight = 26;
            this.UserMgmtDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.UserMgmtDgv.DefaultCellStyle = dataGridViewCellStyle5;
            this.UserMgmtDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserMgmtDgv.EnableHeadersVisualStyles = false;
            this.UserMgmtDgv.Location = new System.Drawing.Point(0, 151);
            this.UserMgmtDgv.Margin = new System.Windows.Forms.Padding(2);
            this.UserMgmtDgv.Name = "UserMgmtDgv";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.UserMgmtDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.UserMgmtDgv.RowHeadersWidth = 51;
            this.UserMgmtDgv.RowTemplate.Height = 27;
            this.UserMgmtDgv.Size = new System.Drawing.Size(1211, 561);
            this.UserMgmtDgv.TabIndex = 13;
            this.UserMgmtDgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.UserMgmtDgv_CellBeginEdit);
            this.UserMgmtDgv.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridView3_CellContextMenuStripNeeded);
            this.UserMgmtDgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserMgmtDgv_CellDoubleClick);
            this.UserMgmtDgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserMgmtDgv_CellEndEdit);
            this.UserMgmtDgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.UserMgmtDgv_CellFormatting);
            this.UserMgmtDgv.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserMgmtDgv_CellLeave);
            this.UserMgmtDgv.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.UserMgmtDgv_EditingControlShowing);
            this.UserMgmtDgv.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.UserMgmtDgv_RowStateChanged);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.groupBox9);
            this.panel12.Controls.Add(this.panel11);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(2);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1211, 151);
            this.panel12.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.ManulIputPermCb);
            this.groupBox9.Controls.Add(this.ScanIputPermCb);
            this.groupBox9.Controls.Add(this.RdPdfIputPermCb);
            this.groupBox9.Controls.Add(this.BillerMgmtPermCb);
            this.groupBox9.Controls.Add(this.DelRecPermCb);
            this.groupBox9.Controls.Add(this.ModifyRecPermCb);
            this.groupBox9.Controls.Add(this.QryOwnInputRecCb);
            this.groupBox9.Controls.Add(this.SetAdminPermCb);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(0, 55);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(1211, 96);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "新增人员操作权限";
            // 
            // ManulIputPermCb
            // 
            this.ManulIputPermCb.AutoSize = true;
            this.ManulIputPermCb.Location = new System.Drawing.Point(19, 29);
            this.ManulIputPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.ManulIputPermCb.Name = "ManulIputPermCb";
            this.ManulIputPermCb.Size = new System.Drawing.Size(151, 24);
            this.ManulIputPermCb.TabIndex = 5;
            this.ManulIputPermCb.Text = "允许手工方式录入";
            this.ManulIputPermCb.UseVisualStyleBackColor = true;
            // 
            // ScanIputPermCb
            // 
            this.ScanIputPermCb.AutoSize = true;
            this.ScanIputPermCb.Location = new System.Drawing.Point(215, 29);
            this.ScanIputPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.ScanIputPermCb.Name = "ScanIputPermCb";
            this.ScanIputPermCb.Size = new System.Drawing.Size(151, 24);
            this.ScanIputPermCb.TabIndex = 6;
            this.ScanIputPermCb.Text = "允许扫码方式录入";
            this.ScanIputPermCb.UseVisualStyleBackColor = true;
            // 
            // RdPdfIputPermCb
            // 
            this.RdPdfIputPermCb.AutoSize = true;
            this.RdPdfIputPermCb.Location = new System.Drawing.Point(456, 29);
            this.RdPdfIputPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.RdPdfIputPermCb.Name = "RdPdfIputPermCb";
            this.RdPdfIputPermCb.Size = new System.Drawing.Size(211, 24);
            this.RdPdfIputPermCb.TabIndex = 7;
            this.RdPdfIputPermCb.Text = "允许读取发票文件方式录入";
            this.RdPdfIputPermCb.UseVisualStyleBackColor = true;
            // 
            // BillerMgmtPermCb
            // 
            this.BillerMgmtPermCb.AutoSize = true;
            this.BillerMgmtPermCb.Location = new System.Drawing.Point(712, 29);
            this.BillerMgmtPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.BillerMgmtPermCb.Name = "BillerMgmtPermCb";
            this.BillerMgmtPermCb.Size = new System.Drawing.Size(121, 24);
            this.BillerMgmtPermCb.TabIndex = 7;
            this.BillerMgmtPermCb.Text = "报销人员管理";
            this.BillerMgmtPermCb.UseVisualStyleBackColor = true;
            // 
            // DelRecPermCb
            // 
            this.DelRecPermCb.AutoSize = true;
            this.DelRecPermCb.Location = new System.Drawing.Point(19, 58);
            this.DelRecPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.DelRecPermCb.Name = "DelRecPermCb";
            this.DelRecPermCb.Size = new System.Drawing.Size(151, 24);
            this.DelRecPermCb.TabIndex = 8;
            this.DelRecPermCb.Text = "允许报销记录删除";
            this.DelRecPermCb.UseVisualStyleBackColor = true;
            // 
            // ModifyRecPermCb
            // 
            this.ModifyRecPermCb.AutoSize = true;
            this.ModifyRecPermCb.Location = new System.Drawing.Point(215, 58);
            this.ModifyRecPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyRecPermCb.Name = "ModifyRecPermCb";
            this.ModifyRecPermCb.Size = new System.Drawing.Size(151, 24);
            this.ModifyRecPermCb.TabIndex = 9;
            this.ModifyRecPermCb.Text = "允许修改报销记录";
            this.ModifyRecPermCb.UseVisualStyleBackColor = true;
            // 
            // QryOwnInputRecCb
            // 
            this.QryOwnInputRecCb.AutoSize = true;
            this.QryOwnInputRecCb.Location = new System.Drawing.Point(456, 58);
            this.QryOwnInputRecCb.Margin = new System.Windows.Forms.Padding(2);
            this.QryOwnInputRecCb.Name = "QryOwnInputRecCb";
            this.QryOwnInputRecCb.Size = new System.Drawing.Size(196, 24);
            this.QryOwnInputRecCb.TabIndex = 11;
            this.QryOwnInputRecCb.Text = "仅查询本用户录入的数据";
            this.QryOwnInputRecCb.UseVisualStyleBackColor = true;
            this.QryOwnInputRecCb.Click += new System.EventHandler(this.QryOwnInputRecCb_Click);
            // 
            // SetAdminPermCb
            // 
            this.SetAdminPermCb.AutoSize = true;
            this.SetAdminPermCb.Location = new System.Drawing.Point(712, 58);
            this.SetAdminPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.SetAdminPermCb.Name = "SetAdminPermCb";
            this.SetAdminPermCb.Size = new System.Drawing.Size(106, 24);
            this.SetAdminPermCb.TabIndex = 10;
            this.SetAdminPermCb.Text = "管理员权限";
            this.SetAdminPermCb.UseVisualStyleBackColor = true;
            this.SetAdminPermCb.Click += new System.EventHandler(this.SetAdminPermCb_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label52);
            this.panel11.Controls.Add(this.UserMgmtUserPswTb);
            this.panel11.Controls.Add(this.ImportOperInfoBtn);
            this.panel11.Controls.Add(this.label60);
            this.panel11.Controls.Add(this.QryOperInfoBtn);
            this.panel11.Controls.Add(this.label47);
            this.panel11.Controls.Add(this.AddOperInfoBtn);
            this.panel11.Controls.Add(this.UserMgmtUserNameTb);
            this.panel11.Controls.Add(this.ClearOperInfoQryResBtn);
            this.panel11.Controls.Add(this.label49);
            this.panel11.Controls.Add(this.UserMgmtUserEmailTb);
            this.panel11.Controls.Add(this.UserMgmtUserIdTb);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1211, 55);
            this.panel11.TabIndex = 15;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(8, 21);
            this.label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(43, 20);
            this.label52.TabIndex = 9;
            this.label52.Text = "工号:";
            // 
            // UserMgmtUserPswTb
            // 
            this.UserMgmtUserPswTb.BackColor = System.Drawing.Color.White;
            this.UserMgmtUserPswTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserMgmtUserPswTb.Location = new System.Drawing.Point(350, 19);
            this.UserMgmtUserPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.UserMgmtUserPswTb.Name = "UserMgmtUserPswTb";
            this.UserMgmtUserPswTb.Size = new System.Drawing.Size(103, 25);
            this.UserMgmtUserPswTb.TabIndex = 2;
            // 
            // ImportOperInfoBtn
            // 
            this.ImportOperInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ImportOperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ImportOperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ImportOperInfoBtn.ForeColor = System.Drawing.Color.White;
            this.ImportOperInfoBtn.Location = new System.Drawing.Point(1106, 12);
            this.ImportOperInfoBtn.Name = "ImportOperInfoBtn";
            this.ImportOperInfoBtn.Radius = 10;
            this.ImportOperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ImportOperInfoBtn.Size = new System.Drawing.Size(95, 32);
            this.ImportOperInfoBtn.TabIndex = 13;
            this.ImportOperInfoBtn.Text = "导 入";
            this.ImportOperInfoBtn.UseVisualStyleBackColor = true;
            this.ImportOperInfoBtn.Click += new System.EventHandler(this.ImportOperInfoBtn_Click);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(463, 21);
            this.label60.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label60.Name = "label60";
        }
    }
}
