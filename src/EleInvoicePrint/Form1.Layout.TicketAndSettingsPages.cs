/*
 * Lays out ticket-entry, company, account and user-permission settings controls, and wires their
 * event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();

            this.label95.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label95.ForeColor = System.Drawing.Color.LightSeaGreen;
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
            this.groupBox21.Text = "运输服务进项税额抵扣数据录入：";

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

            this.TicketTypeCb.BackColor = System.Drawing.Color.White;
            this.TicketTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TicketTypeCb.FormattingEnabled = true;
            this.TicketTypeCb.Location = new System.Drawing.Point(125, 34);
            this.TicketTypeCb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketTypeCb.Name = "TicketTypeCb";
            this.TicketTypeCb.Size = new System.Drawing.Size(380, 28);
            this.TicketTypeCb.TabIndex = 0;
            this.TicketTypeCb.SelectedIndexChanged += new System.EventHandler(this.TicketTypeCb_SelectedIndexChanged);

            this.TicketDateTb.BackColor = System.Drawing.Color.White;
            this.TicketDateTb.Location = new System.Drawing.Point(763, 65);
            this.TicketDateTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketDateTb.Name = "TicketDateTb";
            this.TicketDateTb.Size = new System.Drawing.Size(380, 27);
            this.TicketDateTb.TabIndex = 3;
            this.TicketDateTb.Click += new System.EventHandler(this.TicketDateTb_Click);
            this.TicketDateTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketDateTb_KeyPress);

            this.TicketExpNoteTb.BackColor = System.Drawing.Color.White;
            this.TicketExpNoteTb.Location = new System.Drawing.Point(763, 161);
            this.TicketExpNoteTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpNoteTb.Name = "TicketExpNoteTb";
            this.TicketExpNoteTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpNoteTb.TabIndex = 9;

            this.TicketExpDeptmtTb.BackColor = System.Drawing.Color.White;
            this.TicketExpDeptmtTb.Location = new System.Drawing.Point(763, 131);
            this.TicketExpDeptmtTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpDeptmtTb.Name = "TicketExpDeptmtTb";
            this.TicketExpDeptmtTb.ReadOnly = true;
            this.TicketExpDeptmtTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpDeptmtTb.TabIndex = 7;

            this.TicketExpNoTb.Location = new System.Drawing.Point(763, 97);
            this.TicketExpNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpNoTb.Name = "TicketExpNoTb";
            this.TicketExpNoTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpNoTb.TabIndex = 6;

            this.TicketExpPersonTb.BackColor = System.Drawing.Color.White;
            this.TicketExpPersonTb.Location = new System.Drawing.Point(125, 131);
            this.TicketExpPersonTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpPersonTb.Name = "TicketExpPersonTb";
            this.TicketExpPersonTb.ReadOnly = true;
            this.TicketExpPersonTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpPersonTb.TabIndex = 12;
            this.TicketExpPersonTb.Click += new System.EventHandler(this.TicketExpPersonTb_Click);
            this.TicketExpPersonTb.Enter += new System.EventHandler(this.TicketExpPersonTb_Enter);
            this.TicketExpPersonTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketExpPersonTb_KeyPress);
            this.TicketExpPersonTb.Leave += new System.EventHandler(this.TicketExpPersonTb_Leave);

            this.TicketExpPersonJopNoTb.BackColor = System.Drawing.Color.White;
            this.TicketExpPersonJopNoTb.Location = new System.Drawing.Point(125, 161);
            this.TicketExpPersonJopNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketExpPersonJopNoTb.Name = "TicketExpPersonJopNoTb";
            this.TicketExpPersonJopNoTb.ReadOnly = true;
            this.TicketExpPersonJopNoTb.Size = new System.Drawing.Size(380, 27);
            this.TicketExpPersonJopNoTb.TabIndex = 8;

            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label7.Location = new System.Drawing.Point(698, 102);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "凭证号:";

            this.TicketNoTb.BackColor = System.Drawing.Color.White;
            this.TicketNoTb.Location = new System.Drawing.Point(763, 33);
            this.TicketNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketNoTb.Name = "TicketNoTb";
            this.TicketNoTb.Size = new System.Drawing.Size(380, 27);
            this.TicketNoTb.TabIndex = 1;

            this.TicketTaxAmountTb.BackColor = System.Drawing.Color.White;
            this.TicketTaxAmountTb.Location = new System.Drawing.Point(125, 97);
            this.TicketTaxAmountTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketTaxAmountTb.Name = "TicketTaxAmountTb";
            this.TicketTaxAmountTb.ReadOnly = true;
            this.TicketTaxAmountTb.Size = new System.Drawing.Size(380, 27);
            this.TicketTaxAmountTb.TabIndex = 4;
            this.TicketTaxAmountTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketTaxAmountTb_KeyPress);
            this.TicketTaxAmountTb.Leave += new System.EventHandler(this.TicketTaxAmountTb_Leave);

            this.TicketDateDtb.CustomFormat = "yyyy-MM-dd";
            this.TicketDateDtb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TicketDateDtb.Location = new System.Drawing.Point(763, 65);
            this.TicketDateDtb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketDateDtb.Name = "TicketDateDtb";
            this.TicketDateDtb.Size = new System.Drawing.Size(394, 27);
            this.TicketDateDtb.TabIndex = 3;
            this.TicketDateDtb.Value = new System.DateTime(2020, 3, 3, 0, 0, 0, 0);
            this.TicketDateDtb.Visible = false;
            this.TicketDateDtb.CloseUp += new System.EventHandler(this.TicketDateDtb_CloseUp);

            this.TicketAmountTb.BackColor = System.Drawing.Color.White;
            this.TicketAmountTb.Location = new System.Drawing.Point(125, 65);
            this.TicketAmountTb.Margin = new System.Windows.Forms.Padding(2);
            this.TicketAmountTb.Name = "TicketAmountTb";
            this.TicketAmountTb.Size = new System.Drawing.Size(380, 27);
            this.TicketAmountTb.TabIndex = 2;
            this.TicketAmountTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TicketAmountTb_KeyPress);
            this.TicketAmountTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TicketAmountTb_KeyUp);

            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label12.Location = new System.Drawing.Point(44, 38);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 20);
            this.label12.TabIndex = 11;
            this.label12.Text = "票据类型:";

            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label14.Location = new System.Drawing.Point(683, 38);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "票据号码:";

            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label66.Location = new System.Drawing.Point(683, 134);
            this.label66.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(73, 20);
            this.label66.TabIndex = 10;
            this.label66.Text = "报销部门:";

            this.label76.AutoSize = true;
            this.label76.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label76.Location = new System.Drawing.Point(29, 134);
            this.label76.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(88, 20);
            this.label76.TabIndex = 10;
            this.label76.Text = "报销人姓名:";

            this.label88.AutoSize = true;
            this.label88.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label88.Location = new System.Drawing.Point(29, 166);
            this.label88.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(88, 20);
            this.label88.TabIndex = 10;
            this.label88.Text = "报销人工号:";

            this.label90.AutoSize = true;
            this.label90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label90.Location = new System.Drawing.Point(713, 166);
            this.label90.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(43, 20);
            this.label90.TabIndex = 10;
            this.label90.Text = "备注:";

            this.label97.AutoSize = true;
            this.label97.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label97.Location = new System.Drawing.Point(683, 70);
            this.label97.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(73, 20);
            this.label97.TabIndex = 10;
            this.label97.Text = "开票日期:";

            this.TicketExpPersonTipLab.AutoSize = true;
            this.TicketExpPersonTipLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TicketExpPersonTipLab.ForeColor = System.Drawing.Color.OrangeRed;
            this.TicketExpPersonTipLab.Location = new System.Drawing.Point(516, 135);
            this.TicketExpPersonTipLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.TicketExpPersonTipLab.Name = "TicketExpPersonTipLab";
            this.TicketExpPersonTipLab.Size = new System.Drawing.Size(111, 19);
            this.TicketExpPersonTipLab.TabIndex = 10;
            this.TicketExpPersonTipLab.Text = "(票上旅客姓名)";
            this.TicketExpPersonTipLab.Visible = false;

            this.FuelAddCostsLabel.AutoSize = true;
            this.FuelAddCostsLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FuelAddCostsLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.FuelAddCostsLabel.Location = new System.Drawing.Point(516, 68);
            this.FuelAddCostsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.FuelAddCostsLabel.Name = "FuelAddCostsLabel";
            this.FuelAddCostsLabel.Size = new System.Drawing.Size(111, 19);
            this.FuelAddCostsLabel.TabIndex = 10;
            this.FuelAddCostsLabel.Text = "(含燃油附加费)";
            this.FuelAddCostsLabel.Visible = false;

            this.label98.AutoSize = true;
            this.label98.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label98.Location = new System.Drawing.Point(44, 102);
            this.label98.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(73, 20);
            this.label98.TabIndex = 10;
            this.label98.Text = "进项税额:";

            this.label99.AutoSize = true;
            this.label99.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label99.Location = new System.Drawing.Point(44, 70);
            this.label99.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(73, 20);
            this.label99.TabIndex = 10;
            this.label99.Text = "票面金额:";

            this.panel33.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel33.Location = new System.Drawing.Point(0, 0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(1211, 8);
            this.panel33.TabIndex = 22;

            this.TicketInputPersonBtm.BackColor = System.Drawing.Color.White;
            this.TicketInputPersonBtm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TicketInputPersonBtm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TicketInputPersonBtm.Location = new System.Drawing.Point(103, 560);
            this.TicketInputPersonBtm.Margin = new System.Windows.Forms.Padding(2);
            this.TicketInputPersonBtm.Name = "TicketInputPersonBtm";
            this.TicketInputPersonBtm.ReadOnly = true;
            this.TicketInputPersonBtm.Size = new System.Drawing.Size(112, 20);
            this.TicketInputPersonBtm.TabIndex = 13;
            this.TicketInputPersonBtm.Text = "录入人";

            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label100.Location = new System.Drawing.Point(21, 560);
            this.label100.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(73, 20);
            this.label100.TabIndex = 18;
            this.label100.Text = "录入人员:";

            this.MoreSettingPage.Controls.Add(this.panel5);
            this.MoreSettingPage.Location = new System.Drawing.Point(0, 40);
            this.MoreSettingPage.Margin = new System.Windows.Forms.Padding(2);
            this.MoreSettingPage.Name = "MoreSettingPage";
            this.MoreSettingPage.Size = new System.Drawing.Size(1211, 742);
            this.MoreSettingPage.TabIndex = 4;
            this.MoreSettingPage.Text = "更 多 设 置      ";
            this.MoreSettingPage.UseVisualStyleBackColor = true;

            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.tabControl2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1211, 742);
            this.panel5.TabIndex = 0;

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

            this.CopInfoSetPage.BackColor = System.Drawing.Color.White;
            this.CopInfoSetPage.Controls.Add(this.CopQryDispDgv);
            this.CopInfoSetPage.Controls.Add(this.panel55);
            this.CopInfoSetPage.Location = new System.Drawing.Point(0, 30);
            this.CopInfoSetPage.Name = "CopInfoSetPage";
            this.CopInfoSetPage.Padding = new System.Windows.Forms.Padding(3);
            this.CopInfoSetPage.Size = new System.Drawing.Size(1211, 712);
            this.CopInfoSetPage.TabIndex = 4;
            this.CopInfoSetPage.Text = "公司信息设置      ";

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
            this.CopQryDispDgv.RowTemplate.Height = 40;
            this.CopQryDispDgv.Size = new System.Drawing.Size(1205, 652);
            this.CopQryDispDgv.TabIndex = 8;
            this.CopQryDispDgv.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.CopQryDispDgv_RowStateChanged);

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

            this.CurGfmc_tb.BackColor = System.Drawing.Color.White;
            this.CurGfmc_tb.Location = new System.Drawing.Point(83, 11);
            this.CurGfmc_tb.Name = "CurGfmc_tb";
            this.CurGfmc_tb.Size = new System.Drawing.Size(354, 27);
            this.CurGfmc_tb.TabIndex = 0;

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

            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(446, 14);
            this.label92.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(73, 20);
            this.label92.TabIndex = 5;
            this.label92.Text = "公司税号:";

            this.CurGfsh_tb.BackColor = System.Drawing.Color.White;
            this.CurGfsh_tb.Location = new System.Drawing.Point(524, 11);
            this.CurGfsh_tb.Name = "CurGfsh_tb";
            this.CurGfsh_tb.Size = new System.Drawing.Size(186, 27);
            this.CurGfsh_tb.TabIndex = 1;

            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(5, 14);
            this.label89.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(73, 20);
            this.label89.TabIndex = 4;
            this.label89.Text = "公司名称:";

            this.userInfoManagePage.BackColor = System.Drawing.Color.White;
            this.userInfoManagePage.Controls.Add(this.panel8);
            this.userInfoManagePage.Location = new System.Drawing.Point(0, 30);
            this.userInfoManagePage.Margin = new System.Windows.Forms.Padding(2);
            this.userInfoManagePage.Name = "userInfoManagePage";
            this.userInfoManagePage.Size = new System.Drawing.Size(1211, 712);
            this.userInfoManagePage.TabIndex = 2;
            this.userInfoManagePage.Text = "账 号 管 理      ";

            this.panel8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel8.Controls.Add(this.groupBox17);
            this.panel8.Controls.Add(this.groupBox16);
            this.panel8.Location = new System.Drawing.Point(404, 111);
            this.panel8.Margin = new System.Windows.Forms.Padding(2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(403, 439);
            this.panel8.TabIndex = 0;

            this.groupBox17.Controls.Add(this.label65);
            this.groupBox17.Controls.Add(this.label63);
            this.groupBox17.Controls.Add(this.label41);
            this.groupBox17.Controls.Add(this.ChgEmailBtn);
            this.groupBox17.Controls.Add(this.ModifyRepNewPswTb);
            this.groupBox17.Controls.Add(this.label43);
            this.groupBox17.Controls.Add(this.ModifyNewPswTb);
            this.groupBox17.Controls.Add(this.EmailTb);
            this.groupBox17.Controls.Add(this.ModifyOldPswTb);
            this.groupBox17.Controls.Add(this.label44);
            this.groupBox17.Location = new System.Drawing.Point(23, 153);
            this.groupBox17.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox17.Size = new System.Drawing.Size(348, 266);
            this.groupBox17.TabIndex = 9;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "修改密码";

            this.label65.AutoSize = true;
            this.label65.ForeColor = System.Drawing.Color.Tomato;
            this.label65.Location = new System.Drawing.Point(18, 221);
            this.label65.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(294, 20);
            this.label65.TabIndex = 3;
            this.label65.Text = "说明：如果仅修改邮箱时不用输入新密码。\r\n";

            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(59, 124);
            this.label63.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(43, 20);
            this.label63.TabIndex = 3;
            this.label63.Text = "邮箱:";

            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(14, 31);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(88, 20);
            this.label41.TabIndex = 3;
            this.label41.Text = "输入旧密码:";

            this.ChgEmailBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ChgEmailBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ChgEmailBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChgEmailBtn.ForeColor = System.Drawing.Color.White;
            this.ChgEmailBtn.ImageWidth = 26;
            this.ChgEmailBtn.Location = new System.Drawing.Point(110, 167);
            this.ChgEmailBtn.Name = "ChgEmailBtn";
            this.ChgEmailBtn.Radius = 10;
            this.ChgEmailBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ChgEmailBtn.Size = new System.Drawing.Size(216, 38);
            this.ChgEmailBtn.TabIndex = 0;
            this.ChgEmailBtn.Text = "更  改";
            this.ChgEmailBtn.UseVisualStyleBackColor = true;
            this.ChgEmailBtn.Click += new System.EventHandler(this.button36_Click);

            this.ModifyRepNewPswTb.BackColor = System.Drawing.Color.White;
            this.ModifyRepNewPswTb.Location = new System.Drawing.Point(110, 90);
            this.ModifyRepNewPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyRepNewPswTb.Name = "ModifyRepNewPswTb";
            this.ModifyRepNewPswTb.PasswordChar = '*';
            this.ModifyRepNewPswTb.Size = new System.Drawing.Size(216, 27);
            this.ModifyRepNewPswTb.TabIndex = 2;

            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(14, 62);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(88, 20);
            this.label43.TabIndex = 3;
            this.label43.Text = "输入新密码:";

            this.ModifyNewPswTb.BackColor = System.Drawing.Color.White;
            this.ModifyNewPswTb.Location = new System.Drawing.Point(110, 59);
            this.ModifyNewPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyNewPswTb.Name = "ModifyNewPswTb";
            this.ModifyNewPswTb.PasswordChar = '*';
            this.ModifyNewPswTb.Size = new System.Drawing.Size(216, 27);
            this.ModifyNewPswTb.TabIndex = 1;

            this.EmailTb.BackColor = System.Drawing.Color.White;
            this.EmailTb.Location = new System.Drawing.Point(110, 121);
            this.EmailTb.Margin = new System.Windows.Forms.Padding(2);
            this.EmailTb.Name = "EmailTb";
            this.EmailTb.Size = new System.Drawing.Size(216, 27);
            this.EmailTb.TabIndex = 3;

            this.ModifyOldPswTb.BackColor = System.Drawing.Color.White;
            this.ModifyOldPswTb.Location = new System.Drawing.Point(110, 28);
            this.ModifyOldPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyOldPswTb.Name = "ModifyOldPswTb";
            this.ModifyOldPswTb.PasswordChar = '*';
            this.ModifyOldPswTb.Size = new System.Drawing.Size(216, 27);
            this.ModifyOldPswTb.TabIndex = 0;

            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(14, 92);
            this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(88, 20);
            this.label44.TabIndex = 3;
            this.label44.Text = "重复新密码:";

            this.groupBox16.Controls.Add(this.label48);
            this.groupBox16.Controls.Add(this.label53);
            this.groupBox16.Controls.Add(this.label71);
            this.groupBox16.Controls.Add(this.label42);
            this.groupBox16.Controls.Add(this.EmailDispLab);
            this.groupBox16.Controls.Add(this.label45);
            this.groupBox16.Location = new System.Drawing.Point(23, 19);
            this.groupBox16.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox16.Size = new System.Drawing.Size(348, 118);
            this.groupBox16.TabIndex = 8;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "当前已登录用户信息";

            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(18, 38);
            this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(58, 20);
            this.label48.TabIndex = 4;
            this.label48.Text = "操作员:";

            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(91, 38);
            this.label53.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(37, 20);
            this.label53.TabIndex = 0;
            this.label53.Text = "test";

            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(32, 88);
            this.label71.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(43, 20);
            this.label71.TabIndex = 4;
            this.label71.Text = "邮箱:";

            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(32, 62);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(43, 20);
            this.label42.TabIndex = 4;
            this.label42.Text = "工号:";

            this.EmailDispLab.AutoSize = true;
            this.EmailDispLab.Location = new System.Drawing.Point(91, 88);
            this.EmailDispLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EmailDispLab.Name = "EmailDispLab";
            this.EmailDispLab.Size = new System.Drawing.Size(132, 20);
            this.EmailDispLab.TabIndex = 1;
            this.EmailDispLab.Text = "admin@mail.example";

            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(91, 62);
            this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(45, 20);
            this.label45.TabIndex = 1;
            this.label45.Text = "1901";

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
            this.operInfoManagePage.Text = "用 户 管 理      ";

            this.UserMgmtDgvTipLab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.UserMgmtDgvTipLab.AutoSize = true;
            this.UserMgmtDgvTipLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserMgmtDgvTipLab.ForeColor = System.Drawing.Color.Silver;
            this.UserMgmtDgvTipLab.Location = new System.Drawing.Point(488, 325);
            this.UserMgmtDgvTipLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.UserMgmtDgvTipLab.Name = "UserMgmtDgvTipLab";
            this.UserMgmtDgvTipLab.Size = new System.Drawing.Size(234, 20);
            this.UserMgmtDgvTipLab.TabIndex = 10;
            this.UserMgmtDgvTipLab.Text = "查询后单击鼠标右键选择更多功能";

            this.UserInfoDgvCb.BackColor = System.Drawing.Color.White;
            this.UserInfoDgvCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserInfoDgvCb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UserInfoDgvCb.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserInfoDgvCb.FormattingEnabled = true;
            this.UserInfoDgvCb.Items.AddRange(new object[] {
            "",
            "Y",
            "N"});
            this.UserInfoDgvCb.Location = new System.Drawing.Point(17, 115);
            this.UserInfoDgvCb.Name = "UserInfoDgvCb";
            this.UserInfoDgvCb.Size = new System.Drawing.Size(116, 27);
            this.UserInfoDgvCb.TabIndex = 14;
            this.UserInfoDgvCb.Visible = false;
            this.UserInfoDgvCb.SelectionChangeCommitted += new System.EventHandler(this.UserInfoDgvCb_SelectionChangeCommitted);
            this.UserInfoDgvCb.DropDownClosed += new System.EventHandler(this.UserInfoDgvCb_DropDownClosed);
            this.UserInfoDgvCb.Leave += new System.EventHandler(this.UserInfoDgvCb_Leave);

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
            this.UserMgmtDgv.Location = new System.Drawing.Point(0, 78);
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
            this.UserMgmtDgv.RowTemplate.Height = 27;
            this.UserMgmtDgv.Size = new System.Drawing.Size(1211, 634);
            this.UserMgmtDgv.TabIndex = 13;
            this.UserMgmtDgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.UserMgmtDgv_CellBeginEdit);
            this.UserMgmtDgv.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridView3_CellContextMenuStripNeeded);
            this.UserMgmtDgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserMgmtDgv_CellEndEdit);
            this.UserMgmtDgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.UserMgmtDgv_CellFormatting);
            this.UserMgmtDgv.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserMgmtDgv_CellLeave);
            this.UserMgmtDgv.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.UserMgmtDgv_EditingControlShowing);
            this.UserMgmtDgv.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.UserMgmtDgv_RowStateChanged);

            this.panel12.Controls.Add(this.ImportOperInfoBtn);
            this.panel12.Controls.Add(this.ExportOperInfoBtn);
            this.panel12.Controls.Add(this.QryOperInfoBtn);
            this.panel12.Controls.Add(this.AddOperInfoBtn);
            this.panel12.Controls.Add(this.ClearOperInfoQryResBtn);
            this.panel12.Controls.Add(this.ScanIputPermCb);
            this.panel12.Controls.Add(this.UserMgmtUserEmailTb);
            this.panel12.Controls.Add(this.UserMgmtUserIdTb);
            this.panel12.Controls.Add(this.label49);
            this.panel12.Controls.Add(this.UserMgmtUserNameTb);
            this.panel12.Controls.Add(this.label46);
            this.panel12.Controls.Add(this.label52);
            this.panel12.Controls.Add(this.label47);
            this.panel12.Controls.Add(this.label60);
            this.panel12.Controls.Add(this.QryOwnInputRecCb);
            this.panel12.Controls.Add(this.ChgSysCfgPermCb);
            this.panel12.Controls.Add(this.ModifyRecPermCb);
            this.panel12.Controls.Add(this.DelRecPermCb);
            this.panel12.Controls.Add(this.RdPdfIputPermCb);
            this.panel12.Controls.Add(this.BillerMgmtPermCb);
            this.panel12.Controls.Add(this.UserMgmtUserPswTb);
            this.panel12.Controls.Add(this.ManulIputPermCb);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(2);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1211, 78);
            this.panel12.TabIndex = 0;

            this.ImportOperInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ImportOperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ImportOperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ImportOperInfoBtn.ForeColor = System.Drawing.Color.White;
            this.ImportOperInfoBtn.Location = new System.Drawing.Point(1103, 39);
            this.ImportOperInfoBtn.Name = "ImportOperInfoBtn";
            this.ImportOperInfoBtn.Radius = 10;
            this.ImportOperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ImportOperInfoBtn.Size = new System.Drawing.Size(95, 32);
            this.ImportOperInfoBtn.TabIndex = 13;
            this.ImportOperInfoBtn.Text = "导 入";
            this.ImportOperInfoBtn.UseVisualStyleBackColor = true;
            this.ImportOperInfoBtn.Click += new System.EventHandler(this.ImportOperInfoBtn_Click);

            this.ExportOperInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ExportOperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ExportOperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ExportOperInfoBtn.ForeColor = System.Drawing.Color.White;
            this.ExportOperInfoBtn.Location = new System.Drawing.Point(1103, 4);
            this.ExportOperInfoBtn.Name = "ExportOperInfoBtn";
            this.ExportOperInfoBtn.Radius = 10;
            this.ExportOperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ExportOperInfoBtn.Size = new System.Drawing.Size(95, 32);
            this.ExportOperInfoBtn.TabIndex = 12;
            this.ExportOperInfoBtn.Text = "导 出 ";
            this.ExportOperInfoBtn.UseVisualStyleBackColor = true;
            this.ExportOperInfoBtn.Click += new System.EventHandler(this.ExportOperInfoBtn_Click);

            this.QryOperInfoBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.QryOperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.QryOperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.QryOperInfoBtn.ForeColor = System.Drawing.Color.White;
            this.QryOperInfoBtn.Location = new System.Drawing.Point(803, 4);
            this.QryOperInfoBtn.Name = "QryOperInfoBtn";
            this.QryOperInfoBtn.Radius = 10;
            this.QryOperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.QryOperInfoBtn.Size = new System.Drawing.Size(95, 32);
            this.QryOperInfoBtn.TabIndex = 0;
            this.QryOperInfoBtn.Text = "查 询 ";
            this.QryOperInfoBtn.UseVisualStyleBackColor = true;
            this.QryOperInfoBtn.Click += new System.EventHandler(this.button42_Click);

            this.AddOperInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.AddOperInfoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.AddOperInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddOperInfoBtn.ForeColor = System.Drawing.Color.White;
            this.AddOperInfoBtn.Location = new System.Drawing.Point(1003, 4);
            this.AddOperInfoBtn.Name = "AddOperInfoBtn";
            this.AddOperInfoBtn.Radius = 10;
            this.AddOperInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.AddOperInfoBtn.Size = new System.Drawing.Size(95, 32);
            this.AddOperInfoBtn.TabIndex = 0;
            this.AddOperInfoBtn.Text = "增 加";
            this.AddOperInfoBtn.UseVisualStyleBackColor = true;
            this.AddOperInfoBtn.Click += new System.EventHandler(this.button37_Click);

            this.ClearOperInfoQryResBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ClearOperInfoQryResBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ClearOperInfoQryResBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClearOperInfoQryResBtn.ForeColor = System.Drawing.Color.White;
            this.ClearOperInfoQryResBtn.Location = new System.Drawing.Point(903, 4);
            this.ClearOperInfoQryResBtn.Name = "ClearOperInfoQryResBtn";
            this.ClearOperInfoQryResBtn.Radius = 10;
            this.ClearOperInfoQryResBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ClearOperInfoQryResBtn.Size = new System.Drawing.Size(95, 32);
            this.ClearOperInfoQryResBtn.TabIndex = 0;
            this.ClearOperInfoQryResBtn.Text = "清空页面";
            this.ClearOperInfoQryResBtn.UseVisualStyleBackColor = true;
            this.ClearOperInfoQryResBtn.Click += new System.EventHandler(this.button44_Click);

            this.ScanIputPermCb.AutoSize = true;
            this.ScanIputPermCb.Location = new System.Drawing.Point(154, 49);
            this.ScanIputPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.ScanIputPermCb.Name = "ScanIputPermCb";
            this.ScanIputPermCb.Size = new System.Drawing.Size(91, 24);
            this.ScanIputPermCb.TabIndex = 6;
            this.ScanIputPermCb.Text = "扫码录入";
            this.ScanIputPermCb.UseVisualStyleBackColor = true;

            this.UserMgmtUserEmailTb.BackColor = System.Drawing.Color.White;
            this.UserMgmtUserEmailTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserMgmtUserEmailTb.Location = new System.Drawing.Point(508, 11);
            this.UserMgmtUserEmailTb.Margin = new System.Windows.Forms.Padding(2);
            this.UserMgmtUserEmailTb.Name = "UserMgmtUserEmailTb";
            this.UserMgmtUserEmailTb.Size = new System.Drawing.Size(257, 25);
            this.UserMgmtUserEmailTb.TabIndex = 3;

            this.UserMgmtUserIdTb.BackColor = System.Drawing.Color.White;
            this.UserMgmtUserIdTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserMgmtUserIdTb.Location = new System.Drawing.Point(52, 11);
            this.UserMgmtUserIdTb.Margin = new System.Windows.Forms.Padding(2);
            this.UserMgmtUserIdTb.Name = "UserMgmtUserIdTb";
            this.UserMgmtUserIdTb.Size = new System.Drawing.Size(78, 25);
            this.UserMgmtUserIdTb.TabIndex = 0;

            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(139, 13);
            this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(58, 20);
            this.label49.TabIndex = 9;
            this.label49.Text = "用户名:";

            this.UserMgmtUserNameTb.BackColor = System.Drawing.Color.White;
            this.UserMgmtUserNameTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserMgmtUserNameTb.Location = new System.Drawing.Point(202, 11);
            this.UserMgmtUserNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.UserMgmtUserNameTb.Name = "UserMgmtUserNameTb";
            this.UserMgmtUserNameTb.Size = new System.Drawing.Size(84, 25);
            this.UserMgmtUserNameTb.TabIndex = 1;

            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(5, 51);
            this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(43, 20);
            this.label46.TabIndex = 4;
            this.label46.Text = "权限:";

            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(5, 13);
            this.label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(43, 20);
            this.label52.TabIndex = 9;
            this.label52.Text = "工号:";

            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(299, 13);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(43, 20);
            this.label47.TabIndex = 1;
            this.label47.Text = "密码:";

            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(460, 13);
            this.label60.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(43, 20);
            this.label60.TabIndex = 9;
            this.label60.Text = "邮箱:";

            this.QryOwnInputRecCb.AutoSize = true;
            this.QryOwnInputRecCb.Location = new System.Drawing.Point(842, 49);
            this.QryOwnInputRecCb.Margin = new System.Windows.Forms.Padding(2);
            this.QryOwnInputRecCb.Name = "QryOwnInputRecCb";
            this.QryOwnInputRecCb.Size = new System.Drawing.Size(211, 24);
            this.QryOwnInputRecCb.TabIndex = 11;
            this.QryOwnInputRecCb.Text = "仅查询登录用户的录入数据";
            this.QryOwnInputRecCb.UseVisualStyleBackColor = true;

            this.ChgSysCfgPermCb.AutoSize = true;
            this.ChgSysCfgPermCb.Location = new System.Drawing.Point(712, 49);
            this.ChgSysCfgPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.ChgSysCfgPermCb.Name = "ChgSysCfgPermCb";
            this.ChgSysCfgPermCb.Size = new System.Drawing.Size(121, 24);
            this.ChgSysCfgPermCb.TabIndex = 10;
            this.ChgSysCfgPermCb.Text = "选项设定更改";
            this.ChgSysCfgPermCb.UseVisualStyleBackColor = true;

            this.ModifyRecPermCb.AutoSize = true;
            this.ModifyRecPermCb.Location = new System.Drawing.Point(612, 49);
            this.ModifyRecPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.ModifyRecPermCb.Name = "ModifyRecPermCb";
            this.ModifyRecPermCb.Size = new System.Drawing.Size(91, 24);
            this.ModifyRecPermCb.TabIndex = 9;
            this.ModifyRecPermCb.Text = "记录修改";
            this.ModifyRecPermCb.UseVisualStyleBackColor = true;

            this.DelRecPermCb.AutoSize = true;
            this.DelRecPermCb.Location = new System.Drawing.Point(512, 49);
            this.DelRecPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.DelRecPermCb.Name = "DelRecPermCb";
            this.DelRecPermCb.Size = new System.Drawing.Size(91, 24);
            this.DelRecPermCb.TabIndex = 8;
            this.DelRecPermCb.Text = "记录删除";
            this.DelRecPermCb.UseVisualStyleBackColor = true;

            this.RdPdfIputPermCb.AutoSize = true;
            this.RdPdfIputPermCb.Location = new System.Drawing.Point(254, 49);
            this.RdPdfIputPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.RdPdfIputPermCb.Name = "RdPdfIputPermCb";
            this.RdPdfIputPermCb.Size = new System.Drawing.Size(119, 24);
            this.RdPdfIputPermCb.TabIndex = 7;
            this.RdPdfIputPermCb.Text = "读取PDF录入";
            this.RdPdfIputPermCb.UseVisualStyleBackColor = true;

            this.BillerMgmtPermCb.AutoSize = true;
            this.BillerMgmtPermCb.Location = new System.Drawing.Point(382, 49);
            this.BillerMgmtPermCb.Margin = new System.Windows.Forms.Padding(2);
            this.BillerMgmtPermCb.Name = "BillerMgmtPermCb";
            this.BillerMgmtPermCb.Size = new System.Drawing.Size(121, 24);
            this.BillerMgmtPermCb.TabIndex = 7;
            this.BillerMgmtPermCb.Text = "报销人员管理";
            this.BillerMgmtPermCb.UseVisualStyleBackColor = true;

            this.UserMgmtUserPswTb.BackColor = System.Drawing.Color.White;
            this.UserMgmtUserPswTb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
    }
}
