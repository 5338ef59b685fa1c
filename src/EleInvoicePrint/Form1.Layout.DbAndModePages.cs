/*
 * Sets layout, text, images and click and hover handlers for the navigation tiles and for the
 * database, run-mode, extra-settings and receipt-entry pages. Every control it touches is a Form1
 * field, so each must already be constructed before this runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MyCtrls;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Threading;
using System.Data.Odbc;
using System.Data.OleDb;
using FormExHelper;
using ZXing;
using ZXing.Common;
using System.Security.Cryptography.X509Certificates;


namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        #region -- 组件初始化分解代码 --
        /// <summary>
        /// Images are loaded from Form1's resource file.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ExpPersonMgmtPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ExpPersonMgmtPagePb.TabIndex = 0;
            this.ExpPersonMgmtPagePb.TabStop = false;
            this.ExpPersonMgmtPagePb.Click += new System.EventHandler(this.ExpPersonMgmtPagePb_Click);
            this.ExpPersonMgmtPagePb.MouseEnter += new System.EventHandler(Obj_MouseEnter);
            this.ExpPersonMgmtPagePb.MouseLeave += new System.EventHandler(Obj_MouseLeave);
            this.OptSettingPanel.Controls.Add(this.label146);
            this.OptSettingPanel.Controls.Add(this.OptSettingPagePb);
            this.OptSettingPanel.Location = new System.Drawing.Point(691, 168);
            this.OptSettingPanel.Name = "OptSettingPanel";
            this.OptSettingPanel.Size = new System.Drawing.Size(121, 147);
            this.OptSettingPanel.TabIndex = 1;
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(26, 102);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(69, 20);
            this.label146.TabIndex = 1;
            this.label146.Text = "更多设定";
            // 
            // OptSettingPagePb
            // 
            this.OptSettingPagePb.BackColor = System.Drawing.Color.White;
            this.OptSettingPagePb.Image = ((System.Drawing.Image)(resources.GetObject("OptSettingPagePb.Image")));
            this.OptSettingPagePb.Location = new System.Drawing.Point(23, 19);
            this.OptSettingPagePb.Name = "OptSettingPagePb";
            this.OptSettingPagePb.Size = new System.Drawing.Size(75, 75);
            this.OptSettingPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.OptSettingPagePb.TabIndex = 0;
            this.OptSettingPagePb.TabStop = false;
            this.OptSettingPagePb.Click += new System.EventHandler(this.OptSettingPagePb_Click);
            this.OptSettingPagePb.MouseEnter += new System.EventHandler(Obj_MouseEnter);
            this.OptSettingPagePb.MouseLeave += new System.EventHandler(Obj_MouseLeave);
            // 
            // UserMgmtPbPanel
            // 
            this.UserMgmtPbPanel.Controls.Add(this.label155);
            this.UserMgmtPbPanel.Controls.Add(this.UserMgmtBtnPb);
            this.UserMgmtPbPanel.Location = new System.Drawing.Point(193, 168);
            this.UserMgmtPbPanel.Name = "UserMgmtPbPanel";
            this.UserMgmtPbPanel.Size = new System.Drawing.Size(121, 147);
            this.UserMgmtPbPanel.TabIndex = 1;
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(25, 102);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(69, 20);
            this.label155.TabIndex = 1;
            this.label155.Text = "用户管理";
            // 
            // UserMgmtBtnPb
            // 
            this.UserMgmtBtnPb.BackColor = System.Drawing.Color.White;
            this.UserMgmtBtnPb.Image = ((System.Drawing.Image)(resources.GetObject("UserMgmtBtnPb.Image")));
            this.UserMgmtBtnPb.Location = new System.Drawing.Point(22, 19);
            this.UserMgmtBtnPb.Name = "UserMgmtBtnPb";
            this.UserMgmtBtnPb.Size = new System.Drawing.Size(75, 75);
            this.UserMgmtBtnPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.UserMgmtBtnPb.TabIndex = 0;
            this.UserMgmtBtnPb.TabStop = false;
            this.UserMgmtBtnPb.Click += new System.EventHandler(this.UserMgmtBtnPb_Click);
            this.UserMgmtBtnPb.MouseEnter += new System.EventHandler(Obj_MouseEnter);
            this.UserMgmtBtnPb.MouseLeave += new System.EventHandler(Obj_MouseLeave);
            // 
            // EleBillIputPagePanel
            // 
            this.EleBillIputPagePanel.Controls.Add(this.EleBillIputPagePb);
            this.EleBillIputPagePanel.Controls.Add(this.label4);
            this.EleBillIputPagePanel.Location = new System.Drawing.Point(525, 12);
            this.EleBillIputPagePanel.Name = "EleBillIputPagePanel";
            this.EleBillIputPagePanel.Size = new System.Drawing.Size(121, 147);
            this.EleBillIputPagePanel.TabIndex = 1;
            // 
            // EleBillIputPagePb
            // 
            this.EleBillIputPagePb.BackColor = System.Drawing.Color.White;
            this.EleBillIputPagePb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillIputPagePb.Image")));
            this.EleBillIputPagePb.Location = new System.Drawing.Point(21, 17);
            this.EleBillIputPagePb.Name = "EleBillIputPagePb";
            this.EleBillIputPagePb.Size = new System.Drawing.Size(75, 75);
            this.EleBillIputPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EleBillIputPagePb.TabIndex = 120;
            this.EleBillIputPagePb.TabStop = false;
            this.EleBillIputPagePb.Click += new System.EventHandler(this.EleBillIputPagePb_Click);
            this.EleBillIputPagePb.MouseEnter += new System.EventHandler(Obj_MouseEnter);
            this.EleBillIputPagePb.MouseLeave += new System.EventHandler(Obj_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "财政票据录入";
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.label143);
            this.panel29.Controls.Add(this.LogoutPb);
            this.panel29.Location = new System.Drawing.Point(857, 168);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(121, 147);
            this.panel29.TabIndex = 1;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(24, 102);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(69, 20);
            this.label143.TabIndex = 1;
            this.label143.Text = "退出登录";
            // 
            // LogoutPb
            // 
            this.LogoutPb.BackColor = System.Drawing.Color.White;
            this.LogoutPb.Image = ((System.Drawing.Image)(resources.GetObject("LogoutPb.Image")));
            this.LogoutPb.Location = new System.Drawing.Point(21, 19);
            this.LogoutPb.Name = "LogoutPb";
            this.LogoutPb.Size = new System.Drawing.Size(75, 75);
            this.LogoutPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoutPb.TabIndex = 0;
            this.LogoutPb.TabStop = false;
            this.LogoutPb.Click += new System.EventHandler(this.LogoutPb_Click);
            this.LogoutPb.MouseEnter += new System.EventHandler(Obj_MouseEnter);
            this.LogoutPb.MouseLeave += new System.EventHandler(Obj_MouseLeave);
            // 
            // SelInvoInputBtnPanel
            // 
            this.SelInvoInputBtnPanel.Controls.Add(this.InvoInputPagePb);
            this.SelInvoInputBtnPanel.Controls.Add(this.label136);
            this.SelInvoInputBtnPanel.Location = new System.Drawing.Point(193, 12);
            this.SelInvoInputBtnPanel.Name = "SelInvoInputBtnPanel";
            this.SelInvoInputBtnPanel.Size = new System.Drawing.Size(121, 147);
            this.SelInvoInputBtnPanel.TabIndex = 1;
            // 
            // InvoInputPagePb
            // 
            this.InvoInputPagePb.BackColor = System.Drawing.Color.White;
            this.InvoInputPagePb.Image = ((System.Drawing.Image)(resources.GetObject("InvoInputPagePb.Image")));
            this.InvoInputPagePb.Location = new System.Drawing.Point(22, 17);
            this.InvoInputPagePb.Name = "InvoInputPagePb";
            this.InvoInputPagePb.Size = new System.Drawing.Size(75, 75);
            this.InvoInputPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.InvoInputPagePb.TabIndex = 0;
            this.InvoInputPagePb.TabStop = false;
            this.InvoInputPagePb.Click += new System.EventHandler(this.InvoInputPagePb_Click);
            this.InvoInputPagePb.MouseEnter += new System.EventHandler(Obj_MouseEnter);
            this.InvoInputPagePb.MouseLeave += new System.EventHandler(Obj_MouseLeave);
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(10, 102);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(99, 20);
            this.label136.TabIndex = 1;
            this.label136.Text = "发票数据录入";
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.pictureBox2);
            this.panel31.Controls.Add(this.label145);
            this.panel31.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel31.Location = new System.Drawing.Point(3, 3);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(1205, 40);
            this.panel31.TabIndex = 121;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 112;
            this.pictureBox2.TabStop = false;
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label145.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label145.Location = new System.Drawing.Point(43, 7);
            this.label145.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(92, 27);
            this.label145.TabIndex = 111;
            this.label145.Text = "系统导航";
            // 
            // dbMgmtPage
            // 
            this.dbMgmtPage.Controls.Add(this.DbBackupGroupBox);
            this.dbMgmtPage.Controls.Add(this.MiniSqlDbOpGb);
            this.dbMgmtPage.Controls.Add(this.panel34);
            this.dbMgmtPage.Controls.Add(this.ManulBakupGroupbox);
            this.dbMgmtPage.Location = new System.Drawing.Point(0, 40);
            this.dbMgmtPage.Name = "dbMgmtPage";
            this.dbMgmtPage.Size = new System.Drawing.Size(1211, 742);
            this.dbMgmtPage.TabIndex = 9;
            this.dbMgmtPage.Text = "数据库管理      ";
            this.dbMgmtPage.UseVisualStyleBackColor = true;
            // 
            // DbBackupGroupBox
            // 
            this.DbBackupGroupBox.BackColor = System.Drawing.Color.White;
            this.DbBackupGroupBox.Controls.Add(this.DbAutoBakResvFilesCntNumUd);
            this.DbBackupGroupBox.Controls.Add(this.RefreshAutoBakDbPlanStatBtn);
            this.DbBackupGroupBox.Controls.Add(this.OpenAutoBakDbPlanBtn);
            this.DbBackupGroupBox.Controls.Add(this.CloseAutoBakDbPlanBtn);
            this.DbBackupGroupBox.Controls.Add(this.AutoBakDbStatIndicateBtn);
            this.DbBackupGroupBox.Controls.Add(this.UpdAutoBakDbPlanBtn);
            this.DbBackupGroupBox.Controls.Add(this.ChgAutoBakDbPlanPathBtn);
            this.DbBackupGroupBox.Controls.Add(this.DbAutoBakupWeekCb);
            this.DbBackupGroupBox.Controls.Add(this.DbAutoBakupDTP);
            this.DbBackupGroupBox.Controls.Add(this.label78);
            this.DbBackupGroupBox.Controls.Add(this.label69);
            this.DbBackupGroupBox.Controls.Add(this.label79);
            this.DbBackupGroupBox.Controls.Add(this.label81);
            this.DbBackupGroupBox.Controls.Add(this.label82);
            this.DbBackupGroupBox.Controls.Add(this.SqlAutoBakupPathTb);
            this.DbBackupGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DbBackupGroupBox.Location = new System.Drawing.Point(0, 150);
            this.DbBackupGroupBox.Name = "DbBackupGroupBox";
            this.DbBackupGroupBox.Size = new System.Drawing.Size(1211, 426);
            this.DbBackupGroupBox.TabIndex = 114;
            this.DbBackupGroupBox.TabStop = false;
            this.DbBackupGroupBox.Text = "数据库自动备份计划";
            // 
            // DbAutoBakResvFilesCntNumUd
            // 
            this.DbAutoBakResvFilesCntNumUd.BackColor = System.Drawing.Color.White;
            this.DbAutoBakResvFilesCntNumUd.Location = new System.Drawing.Point(456, 45);
            this.DbAutoBakResvFilesCntNumUd.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.DbAutoBakResvFilesCntNumUd.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DbAutoBakResvFilesCntNumUd.Name = "DbAutoBakResvFilesCntNumUd";
            this.DbAutoBakResvFilesCntNumUd.Size = new System.Drawing.Size(106, 27);
            this.DbAutoBakResvFilesCntNumUd.TabIndex = 114;
            this.DbAutoBakResvFilesCntNumUd.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // RefreshAutoBakDbPlanStatBtn
            // 
            this.RefreshAutoBakDbPlanStatBtn.BaseColor = System.Drawing.Color.Goldenrod;
            this.RefreshAutoBakDbPlanStatBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RefreshAutoBakDbPlanStatBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RefreshAutoBakDbPlanStatBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.RefreshAutoBakDbPlanStatBtn.Location = new System.Drawing.Point(708, 146);
            this.RefreshAutoBakDbPlanStatBtn.Name = "RefreshAutoBakDbPlanStatBtn";
            this.RefreshAutoBakDbPlanStatBtn.Radius = 10;
            this.RefreshAutoBakDbPlanStatBtn.RoundStyle = RoundStyle.All;
            this.RefreshAutoBakDbPlanStatBtn.Size = new System.Drawing.Size(118, 35);
            this.RefreshAutoBakDbPlanStatBtn.TabIndex = 113;
            this.RefreshAutoBakDbPlanStatBtn.Text = "刷  新 状 态";
            this.RefreshAutoBakDbPlanStatBtn.UseVisualStyleBackColor = true;
            this.RefreshAutoBakDbPlanStatBtn.Click += new System.EventHandler(this.RefreshAutoBakDbPlanStatBtn_Click);
            // 
            // OpenAutoBakDbPlanBtn
            // 
            this.OpenAutoBakDbPlanBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.OpenAutoBakDbPlanBtn.ControlState = MyCtrls.ControlState.Normal;
            this.OpenAutoBakDbPlanBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OpenAutoBakDbPlanBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.OpenAutoBakDbPlanBtn.Location = new System.Drawing.Point(833, 146);
            this.OpenAutoBakDbPlanBtn.Name = "OpenAutoBakDbPlanBtn";
            this.OpenAutoBakDbPlanBtn.Radius = 10;
            this.OpenAutoBakDbPlanBtn.RoundStyle = RoundStyle.All;
            this.OpenAutoBakDbPlanBtn.Size = new System.Drawing.Size(118, 35);
            this.OpenAutoBakDbPlanBtn.TabIndex = 113;
            this.OpenAutoBakDbPlanBtn.Text = "开 启 计 划 ";
            this.OpenAutoBakDbPlanBtn.UseVisualStyleBackColor = true;
            this.OpenAutoBakDbPlanBtn.Click += new System.EventHandler(this.OpenAutoBakDbPlanBtn_Click);
            // 
            // CloseAutoBakDbPlanBtn
            // 
            this.CloseAutoBakDbPlanBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.CloseAutoBakDbPlanBtn.ControlState = MyCtrls.ControlState.Normal;
            this.CloseAutoBakDbPlanBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CloseAutoBakDbPlanBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.CloseAutoBakDbPlanBtn.Location = new System.Drawing.Point(958, 146);
            this.CloseAutoBakDbPlanBtn.Name = "CloseAutoBakDbPlanBtn";
            this.CloseAutoBakDbPlanBtn.Radius = 10;
            this.CloseAutoBakDbPlanBtn.RoundStyle = RoundStyle.All;
            this.CloseAutoBakDbPlanBtn.Size = new System.Drawing.Size(118, 35);
            this.CloseAutoBakDbPlanBtn.TabIndex = 113;
            this.CloseAutoBakDbPlanBtn.Text = "关 闭 计 划  ";
            this.CloseAutoBakDbPlanBtn.UseVisualStyleBackColor = true;
            this.CloseAutoBakDbPlanBtn.Click += new System.EventHandler(this.CloseAutoBakDbPlanBtn_Click);
            // 
            // AutoBakDbStatIndicateBtn
            // 
            this.AutoBakDbStatIndicateBtn.BaseColor = System.Drawing.Color.DimGray;
            this.AutoBakDbStatIndicateBtn.ControlState = MyCtrls.ControlState.Normal;
            this.AutoBakDbStatIndicateBtn.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.AutoBakDbStatIndicateBtn.ForeColor = System.Drawing.Color.Black;
            this.AutoBakDbStatIndicateBtn.ImageWidth = 12;
            this.AutoBakDbStatIndicateBtn.Location = new System.Drawing.Point(173, 139);
            this.AutoBakDbStatIndicateBtn.Name = "AutoBakDbStatIndicateBtn";
            this.AutoBakDbStatIndicateBtn.Radius = 35;
            this.AutoBakDbStatIndicateBtn.RoundStyle = RoundStyle.All;
            this.AutoBakDbStatIndicateBtn.Size = new System.Drawing.Size(35, 35);
            this.AutoBakDbStatIndicateBtn.TabIndex = 113;
            this.AutoBakDbStatIndicateBtn.UseVisualStyleBackColor = true;
            // 
            // UpdAutoBakDbPlanBtn
            // 
            this.UpdAutoBakDbPlanBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.UpdAutoBakDbPlanBtn.ControlState = MyCtrls.ControlState.Normal;
            this.UpdAutoBakDbPlanBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UpdAutoBakDbPlanBtn.ForeColor = System.Drawing.Color.White;
            this.UpdAutoBakDbPlanBtn.Location = new System.Drawing.Point(1083, 146);
            this.UpdAutoBakDbPlanBtn.Name = "UpdAutoBakDbPlanBtn";
            this.UpdAutoBakDbPlanBtn.Radius = 10;
            this.UpdAutoBakDbPlanBtn.RoundStyle = RoundStyle.All;
            this.UpdAutoBakDbPlanBtn.Size = new System.Drawing.Size(115, 35);
            this.UpdAutoBakDbPlanBtn.TabIndex = 113;
            this.UpdAutoBakDbPlanBtn.Text = "更 新 计 划 ";
            this.UpdAutoBakDbPlanBtn.UseVisualStyleBackColor = true;
            this.UpdAutoBakDbPlanBtn.Click += new System.EventHandler(this.UpdateAutoBakupPlanBtn_Click);
            // 
            // ChgAutoBakDbPlanPathBtn
            // 
            this.ChgAutoBakDbPlanPathBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ChgAutoBakDbPlanPathBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ChgAutoBakDbPlanPathBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChgAutoBakDbPlanPathBtn.ForeColor = System.Drawing.Color.White;
            this.ChgAutoBakDbPlanPathBtn.Location = new System.Drawing.Point(1073, 86);
            this.ChgAutoBakDbPlanPathBtn.Name = "ChgAutoBakDbPlanPathBtn";
            this.ChgAutoBakDbPlanPathBtn.Radius = 10;
            this.ChgAutoBakDbPlanPathBtn.RoundStyle = RoundStyle.All;
            this.ChgAutoBakDbPlanPathBtn.Size = new System.Drawing.Size(125, 35);
            this.ChgAutoBakDbPlanPathBtn.TabIndex = 113;
            this.ChgAutoBakDbPlanPathBtn.Text = "更 改 路 径 ";
            this.ChgAutoBakDbPlanPathBtn.UseVisualStyleBackColor = true;
            this.ChgAutoBakDbPlanPathBtn.Click += new System.EventHandler(this.ChgAutoBakDbPlanPathBtn_Click);
            // 
            // DbAutoBakupWeekCb
            // 
            this.DbAutoBakupWeekCb.BackColor = System.Drawing.Color.White;
            this.DbAutoBakupWeekCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DbAutoBakupWeekCb.FormattingEnabled = true;
            this.DbAutoBakupWeekCb.Items.AddRange(new object[] {
            "每天",
            "周日",
            "周一",
            "周二",
            "周三",
            "周四",
            "周五",
            "周六"});
            this.DbAutoBakupWeekCb.Location = new System.Drawing.Point(128, 44);
            this.DbAutoBakupWeekCb.Name = "DbAutoBakupWeekCb";
            this.DbAutoBakupWeekCb.Size = new System.Drawing.Size(80, 28);
            this.DbAutoBakupWeekCb.TabIndex = 0;
            // 
            // DbAutoBakupDTP
            // 
            this.DbAutoBakupDTP.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DbAutoBakupDTP.Location = new System.Drawing.Point(219, 45);
            this.DbAutoBakupDTP.Name = "DbAutoBakupDTP";
            this.DbAutoBakupDTP.ShowUpDown = true;
            this.DbAutoBakupDTP.Size = new System.Drawing.Size(107, 27);
            this.DbAutoBakupDTP.TabIndex = 1;
            this.DbAutoBakupDTP.Value = new System.DateTime(2019, 8, 10, 12, 0, 0, 0);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(347, 48);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(103, 20);
            this.label78.TabIndex = 2;
            this.label78.Text = "备份保留份数:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.label69.Location = new System.Drawing.Point(20, 244);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(413, 100);
            this.label69.TabIndex = 112;
            this.label69.Text = "说明：\r\n1、为保证数据安全，建议开启自动备份计划；\r\n2、自动备份路径建议不要选择C盘（只有C盘的电脑除外）；" +
    "\r\n3、更改备份计划任务后，请单击“更新计划”按钮生效。\r\n4、自动备份计划只有在软件运行中才能执行。";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label79.ForeColor = System.Drawing.Color.Tomato;
            this.label79.Location = new System.Drawing.Point(18, 146);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(144, 19);
            this.label79.TabIndex = 112;
            this.label79.Text = "自动备份计划状态：";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(18, 95);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(103, 20);
            this.label81.TabIndex = 112;
            this.label81.Text = "自动备份路径:";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(18, 48);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(103, 20);
            this.label82.TabIndex = 112;
            this.label82.Text = "备份计划任务:";
            // 
            // SqlAutoBakupPathTb
            // 
            this.SqlAutoBakupPathTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SqlAutoBakupPathTb.BackColor = System.Drawing.Color.White;
            this.SqlAutoBakupPathTb.Location = new System.Drawing.Point(128, 90);
            this.SqlAutoBakupPathTb.Name = "SqlAutoBakupPathTb";
            this.SqlAutoBakupPathTb.ReadOnly = true;
            this.SqlAutoBakupPathTb.Size = new System.Drawing.Size(922, 27);
            this.SqlAutoBakupPathTb.TabIndex = 3;
            // 
            // MiniSqlDbOpGb
            // 
            this.MiniSqlDbOpGb.BackColor = System.Drawing.Color.White;
            this.MiniSqlDbOpGb.Controls.Add(this.CheckMinisqlLinkBtn);
            this.MiniSqlDbOpGb.Controls.Add(this.OpenMinisqlBtn);
            this.MiniSqlDbOpGb.Controls.Add(this.RepairMiniSqlDbBtn);
            this.MiniSqlDbOpGb.Controls.Add(this.StopMiniSqlBtn);
            this.MiniSqlDbOpGb.Controls.Add(this.ShutdownMinsqlBtn);
            this.MiniSqlDbOpGb.Controls.Add(this.LoadMinsqlBtn);
            this.MiniSqlDbOpGb.Controls.Add(this.SqlDbPort_tb);
            this.MiniSqlDbOpGb.Controls.Add(this.label83);
            this.MiniSqlDbOpGb.Controls.Add(this.ServDbIpTb);
            this.MiniSqlDbOpGb.Controls.Add(this.label84);
            this.MiniSqlDbOpGb.Dock = System.Windows.Forms.DockStyle.Top;
            this.MiniSqlDbOpGb.Location = new System.Drawing.Point(0, 8);
            this.MiniSqlDbOpGb.Name = "MiniSqlDbOpGb";
            this.MiniSqlDbOpGb.Size = new System.Drawing.Size(1211, 142);
            this.MiniSqlDbOpGb.TabIndex = 113;
            this.MiniSqlDbOpGb.TabStop = false;
            this.MiniSqlDbOpGb.Text = "数据库设定（MiniSql版）";
            // 
            // CheckMinisqlLinkBtn
            // 
            this.CheckMinisqlLinkBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.CheckMinisqlLinkBtn.ControlState = MyCtrls.ControlState.Normal;
            this.CheckMinisqlLinkBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CheckMinisqlLinkBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.CheckMinisqlLinkBtn.Location = new System.Drawing.Point(1043, 38);
            this.CheckMinisqlLinkBtn.Name = "CheckMinisqlLinkBtn";
            this.CheckMinisqlLinkBtn.Radius = 10;
            this.CheckMinisqlLinkBtn.RoundStyle = RoundStyle.All;
            this.CheckMinisqlLinkBtn.Size = new System.Drawing.Size(115, 35);
            this.CheckMinisqlLinkBtn.TabIndex = 113;
            this.CheckMinisqlLinkBtn.Text = "检 测 连 接 ";
            this.CheckMinisqlLinkBtn.UseVisualStyleBackColor = true;
            this.CheckMinisqlLinkBtn.Click += new System.EventHandler(this.CheckMinisqlLinkBtn_Click);
            // 
            // OpenMinisqlBtn
            // 
            this.OpenMinisqlBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.OpenMinisqlBtn.ControlState = MyCtrls.ControlState.Normal;
            this.OpenMinisqlBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OpenMinisqlBtn.ForeColor = System.Drawing.Color.White;
            this.OpenMinisqlBtn.Location = new System.Drawing.Point(922, 38);
            this.OpenMinisqlBtn.Name = "OpenMinisqlBtn";
            this.OpenMinisqlBtn.Radius = 10;
            this.OpenMinisqlBtn.RoundStyle = RoundStyle.All;
            this.OpenMinisqlBtn.Size = new System.Drawing.Size(115, 35);
            this.OpenMinisqlBtn.TabIndex = 113;
            this.OpenMinisqlBtn.Text = "开  启 ";
            this.OpenMinisqlBtn.UseVisualStyleBackColor = true;
            this.OpenMinisqlBtn.Click += new System.EventHandler(this.OpenMinisqlBtn_Click);
            // 
            // RepairMiniSqlDbBtn
            // 
            this.RepairMiniSqlDbBtn.BaseColor = System.Drawing.Color.Goldenrod;
            this.RepairMiniSqlDbBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RepairMiniSqlDbBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RepairMiniSqlDbBtn.ForeColor = System.Drawing.Color.White;
            this.RepairMiniSqlDbBtn.Location = new System.Drawing.Point(1043, 76);
            this.RepairMiniSqlDbBtn.Name = "RepairMiniSqlDbBtn";
            this.RepairMiniSqlDbBtn.Radius = 10;
            this.RepairMiniSqlDbBtn.RoundStyle = RoundStyle.All;
            this.RepairMiniSqlDbBtn.Size = new System.Drawing.Size(115, 35);
            this.RepairMiniSqlDbBtn.TabIndex = 113;
            this.RepairMiniSqlDbBtn.Text = "修  复";
            this.RepairMiniSqlDbBtn.UseVisualStyleBackColor = true;
            this.RepairMiniSqlDbBtn.Click += new System.EventHandler(this.RepairMiniSqlDbBtn_Click);
            // 
            // StopMiniSqlBtn
            // 
            this.StopMiniSqlBtn.BaseColor = System.Drawing.Color.Goldenrod;
            this.StopMiniSqlBtn.ControlState = MyCtrls.ControlState.Normal;
            this.StopMiniSqlBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StopMiniSqlBtn.ForeColor = System.Drawing.Color.White;
            this.StopMiniSqlBtn.Location = new System.Drawing.Point(922, 76);
            this.StopMiniSqlBtn.Name = "StopMiniSqlBtn";
            this.StopMiniSqlBtn.Radius = 10;
            this.StopMiniSqlBtn.RoundStyle = RoundStyle.All;
            this.StopMiniSqlBtn.Size = new System.Drawing.Size(115, 35);
            this.StopMiniSqlBtn.TabIndex = 113;
            this.StopMiniSqlBtn.Text = "停  止 ";
            this.StopMiniSqlBtn.UseVisualStyleBackColor = true;
            this.StopMiniSqlBtn.Click += new System.EventHandler(this.StopMiniSqlBtn_Click);
            // 
            // ShutdownMinsqlBtn
            // 
            this.ShutdownMinsqlBtn.BaseColor = System.Drawing.Color.Goldenrod;
            this.ShutdownMinsqlBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ShutdownMinsqlBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShutdownMinsqlBtn.ForeColor = System.Drawing.Color.White;
            this.ShutdownMinsqlBtn.Location = new System.Drawing.Point(795, 76);
            this.ShutdownMinsqlBtn.Name = "ShutdownMinsqlBtn";
            this.ShutdownMinsqlBtn.Radius = 10;
            this.ShutdownMinsqlBtn.RoundStyle = RoundStyle.All;
            this.ShutdownMinsqlBtn.Size = new System.Drawing.Size(121, 35);
            this.ShutdownMinsqlBtn.TabIndex = 113;
            this.ShutdownMinsqlBtn.Text = "关闭数据库  ";
            this.ShutdownMinsqlBtn.UseVisualStyleBackColor = true;
            this.ShutdownMinsqlBtn.Click += new System.EventHandler(this.ShutdownMinsqlBtn_Click);
            // 
            // LoadMinsqlBtn
            // 
            this.LoadMinsqlBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.LoadMinsqlBtn.ControlState = MyCtrls.ControlState.Normal;
            this.LoadMinsqlBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LoadMinsqlBtn.ForeColor = System.Drawing.Color.White;
            this.LoadMinsqlBtn.Location = new System.Drawing.Point(795, 38);
            this.LoadMinsqlBtn.Name = "LoadMinsqlBtn";
            this.LoadMinsqlBtn.Radius = 10;
            this.LoadMinsqlBtn.RoundStyle = RoundStyle.All;
            this.LoadMinsqlBtn.Size = new System.Drawing.Size(121, 35);
            this.LoadMinsqlBtn.TabIndex = 113;
            this.LoadMinsqlBtn.Text = "加载数据库  ";
            this.LoadMinsqlBtn.UseVisualStyleBackColor = true;
            this.LoadMinsqlBtn.Click += new System.EventHandler(this.LoadMinsqlBtn_Click);
            // 
            // SqlDbPort_tb
            // 
            this.SqlDbPort_tb.BackColor = System.Drawing.Color.White;
            this.SqlDbPort_tb.Location = new System.Drawing.Point(142, 80);
            this.SqlDbPort_tb.Name = "SqlDbPort_tb";
            this.SqlDbPort_tb.ReadOnly = true;
            this.SqlDbPort_tb.Size = new System.Drawing.Size(216, 27);
            this.SqlDbPort_tb.TabIndex = 1;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(46, 83);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(88, 20);
            this.label83.TabIndex = 112;
            this.label83.Text = "数据库端口:";
            // 
            // ServDbIpTb
            // 
            this.ServDbIpTb.BackColor = System.Drawing.Color.White;
            this.ServDbIpTb.Location = new System.Drawing.Point(142, 42);
            this.ServDbIpTb.Name = "ServDbIpTb";
            this.ServDbIpTb.ReadOnly = true;
            this.ServDbIpTb.Size = new System.Drawing.Size(216, 27);
            this.ServDbIpTb.TabIndex = 0;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(23, 45);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(111, 20);
            this.label84.TabIndex = 110;
            this.label84.Text = "本机(服务器)IP:";
            // 
            // panel34
            // 
            this.panel34.BackColor = System.Drawing.Color.White;
            this.panel34.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel34.Location = new System.Drawing.Point(0, 0);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(1211, 8);
            this.panel34.TabIndex = 117;
            // 
            // ManulBakupGroupbox
            // 
            this.ManulBakupGroupbox.BackColor = System.Drawing.Color.White;
            this.ManulBakupGroupbox.Controls.Add(this.groupBox3);
            this.ManulBakupGroupbox.Controls.Add(this.groupBox1);
            this.ManulBakupGroupbox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ManulBakupGroupbox.Location = new System.Drawing.Point(0, 576);
            this.ManulBakupGroupbox.Name = "ManulBakupGroupbox";
            this.ManulBakupGroupbox.Size = new System.Drawing.Size(1211, 166);
            this.ManulBakupGroupbox.TabIndex = 115;
            this.ManulBakupGroupbox.TabStop = false;
            this.ManulBakupGroupbox.Text = "数据库还原与手动备份";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonEx27);
            this.groupBox3.Controls.Add(this.buttonEx26);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(298, 36);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(260, 89);
            this.groupBox3.TabIndex = 119;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "系统设定数据库";
            // 
            // buttonEx27
            // 
            this.buttonEx27.BaseColor = System.Drawing.Color.Goldenrod;
            this.buttonEx27.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx27.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx27.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.buttonEx27.Location = new System.Drawing.Point(24, 36);
            this.buttonEx27.Name = "buttonEx27";
            this.buttonEx27.Radius = 10;
            this.buttonEx27.RoundStyle = RoundStyle.All;
            this.buttonEx27.Size = new System.Drawing.Size(93, 35);
            this.buttonEx27.TabIndex = 113;
            this.buttonEx27.Text = "恢  复";
            this.buttonEx27.UseVisualStyleBackColor = true;
            this.buttonEx27.Click += new System.EventHandler(this.button14_Click);
            // 
            // buttonEx26
            // 
            this.buttonEx26.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.buttonEx26.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx26.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx26.ForeColor = System.Drawing.Color.White;
            this.buttonEx26.Location = new System.Drawing.Point(138, 36);
            this.buttonEx26.Name = "buttonEx26";
            this.buttonEx26.Radius = 10;
            this.buttonEx26.RoundStyle = RoundStyle.All;
            this.buttonEx26.Size = new System.Drawing.Size(93, 35);
            this.buttonEx26.TabIndex = 113;
            this.buttonEx26.Text = "备  份";
            this.buttonEx26.UseVisualStyleBackColor = true;
            this.buttonEx26.Click += new System.EventHandler(this.button13_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonEx29);
            this.groupBox1.Controls.Add(this.buttonEx28);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(17, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 89);
            this.groupBox1.TabIndex = 119;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "票据数据数据库";
            // 
            // buttonEx29
            // 
            this.buttonEx29.BaseColor = System.Drawing.Color.Goldenrod;
            this.buttonEx29.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx29.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx29.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.buttonEx29.Location = new System.Drawing.Point(21, 36);
            this.buttonEx29.Name = "buttonEx29";
            this.buttonEx29.Radius = 10;
            this.buttonEx29.RoundStyle = RoundStyle.All;
            this.buttonEx29.Size = new System.Drawing.Size(93, 35);
            this.buttonEx29.TabIndex = 113;
            this.buttonEx29.Text = "恢  复";
            this.buttonEx29.UseVisualStyleBackColor = true;
            this.buttonEx29.Click += new System.EventHandler(this.button25_Click);
            // 
            // buttonEx28
            // 
            this.buttonEx28.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.buttonEx28.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx28.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx28.ForeColor = System.Drawing.Color.White;
            this.buttonEx28.Location = new System.Drawing.Point(126, 36);
            this.buttonEx28.Name = "buttonEx28";
            this.buttonEx28.Radius = 10;
            this.buttonEx28.RoundStyle = RoundStyle.All;
            this.buttonEx28.Size = new System.Drawing.Size(93, 35);
            this.buttonEx28.TabIndex = 113;
            this.buttonEx28.Text = "备  份";
            this.buttonEx28.UseVisualStyleBackColor = true;
            this.buttonEx28.Click += new System.EventHandler(this.button15_Click);
            // 
            // SoftRunModeSelPage
            // 
            this.SoftRunModeSelPage.Controls.Add(this.panel39);
            this.SoftRunModeSelPage.Controls.Add(this.panel38);
            this.SoftRunModeSelPage.Location = new System.Drawing.Point(0, 40);
            this.SoftRunModeSelPage.Name = "SoftRunModeSelPage";
            this.SoftRunModeSelPage.Padding = new System.Windows.Forms.Padding(3);
            this.SoftRunModeSelPage.Size = new System.Drawing.Size(1211, 742);
            this.SoftRunModeSelPage.TabIndex = 13;
            this.SoftRunModeSelPage.Text = "模 式 设 定      ";
            this.SoftRunModeSelPage.UseVisualStyleBackColor = true;
            // 
            // panel39
            // 
            this.panel39.BackColor = System.Drawing.Color.White;
            this.panel39.Controls.Add(this.SelMorePcRunModeTips);
            this.panel39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel39.Location = new System.Drawing.Point(3, 639);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(1205, 100);
            this.panel39.TabIndex = 1;
            // 
            // SelMorePcRunModeTips
            // 
            this.SelMorePcRunModeTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SelMorePcRunModeTips.AutoSize = true;
            this.SelMorePcRunModeTips.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelMorePcRunModeTips.ForeColor = System.Drawing.Color.Tomato;
            this.SelMorePcRunModeTips.Location = new System.Drawing.Point(289, 47);
            this.SelMorePcRunModeTips.Name = "SelMorePcRunModeTips";
            this.SelMorePcRunModeTips.Size = new System.Drawing.Size(624, 19);
            this.SelMorePcRunModeTips.TabIndex = 1;
            this.SelMorePcRunModeTips.Text = "注：选择联机模式运行时，一个网络内只能有一台电脑作为服务器，其他电脑设定为客户端。";
            this.SelMorePcRunModeTips.Visible = false;
            // 
            // panel38
            // 
            this.panel38.BackColor = System.Drawing.Color.White;
            this.panel38.Controls.Add(this.panel44);
            this.panel38.Controls.Add(this.panel43);
            this.panel38.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel38.Location = new System.Drawing.Point(3, 3);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(1205, 636);
            this.panel38.TabIndex = 0;
            // 
            // panel44
            // 
            this.panel44.BackColor = System.Drawing.Color.White;
            this.panel44.Controls.Add(this.panel51);
            this.panel44.Controls.Add(this.panel50);
            this.panel44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel44.Location = new System.Drawing.Point(0, 189);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(1205, 447);
            this.panel44.TabIndex = 18;
            // 
            // panel51
            // 
            this.panel51.BackColor = System.Drawing.Color.White;
            this.panel51.Controls.Add(this.DbTypeSelGb);
            this.panel51.Controls.Add(this.DbPortSetGb);
            this.panel51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel51.Location = new System.Drawing.Point(0, 0);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(1205, 296);
            this.panel51.TabIndex = 20;
            // 
            // DbTypeSelGb
            // 
            this.DbTypeSelGb.Controls.Add(this.label85);
            this.DbTypeSelGb.Controls.Add(this.SelSQLiteRb);
            this.DbTypeSelGb.Controls.Add(this.SelMIniSqlRb);
            this.DbTypeSelGb.Dock = System.Windows.Forms.DockStyle.Left;
            this.DbTypeSelGb.Location = new System.Drawing.Point(0, 0);
            this.DbTypeSelGb.Name = "DbTypeSelGb";
            this.DbTypeSelGb.Size = new System.Drawing.Size(592, 296);
            this.DbTypeSelGb.TabIndex = 16;
            this.DbTypeSelGb.TabStop = false;
            this.DbTypeSelGb.Text = "数据库类型选择";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.label85.Location = new System.Drawing.Point(19, 102);
            this.label85.Margin = new System.Windows.Forms.Padding(3);
            this.label85.Name = "label85";
            this.label85.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label85.Size = new System.Drawing.Size(565, 162);
            this.label85.TabIndex = 1;
            this.label85.Text = resources.GetString("label85.Text");
            // 
            // SelSQLiteRb
            // 
            this.SelSQLiteRb.AutoSize = true;
            this.SelSQLiteRb.Checked = true;
            this.SelSQLiteRb.Location = new System.Drawing.Point(25, 65);
            this.SelSQLiteRb.Name = "SelSQLiteRb";
            this.SelSQLiteRb.Size = new System.Drawing.Size(123, 24);
            this.SelSQLiteRb.TabIndex = 0;
            this.SelSQLiteRb.TabStop = true;
            this.SelSQLiteRb.Text = "SQLite数据库";
            this.SelSQLiteRb.UseVisualStyleBackColor = true;
            this.SelSQLiteRb.Click += new System.EventHandler(this.SelSQLiteRb_Click);
            // 
            // SelMIniSqlRb
            // 
            this.SelMIniSqlRb.AutoSize = true;
            this.SelMIniSqlRb.Location = new System.Drawing.Point(25, 32);
            this.SelMIniSqlRb.Name = "SelMIniSqlRb";
            this.SelMIniSqlRb.Size = new System.Drawing.Size(130, 24);
            this.SelMIniSqlRb.TabIndex = 0;
            this.SelMIniSqlRb.Text = "MiniSql数据库";
            this.SelMIniSqlRb.UseVisualStyleBackColor = true;
            this.SelMIniSqlRb.Click += new System.EventHandler(this.SelMIniSqlRb_Click);
            // 
            // DbPortSetGb
            // 
            this.DbPortSetGb.Controls.Add(this.DbPortTb);
            this.DbPortSetGb.Controls.Add(this.label162);
            this.DbPortSetGb.Controls.Add(this.label160);
            this.DbPortSetGb.Dock = System.Windows.Forms.DockStyle.Right;
            this.DbPortSetGb.Location = new System.Drawing.Point(616, 0);
            this.DbPortSetGb.Name = "DbPortSetGb";
            this.DbPortSetGb.Size = new System.Drawing.Size(589, 296);
            this.DbPortSetGb.TabIndex = 15;
            this.DbPortSetGb.TabStop = false;
            this.DbPortSetGb.Text = "MiniSql数据库端口设定";
            // 
            // DbPortTb
            // 
            this.DbPortTb.BackColor = System.Drawing.Color.White;
            this.DbPortTb.Location = new System.Drawing.Point(137, 42);
            this.DbPortTb.Name = "DbPortTb";
            this.DbPortTb.Size = new System.Drawing.Size(165, 27);
            this.DbPortTb.TabIndex = 1;
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label162.Location = new System.Drawing.Point(25, 81);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(444, 20);
            this.label162.TabIndex = 1;
            this.label162.Text = "数据库端口与其他软件数据库有冲突时需要修改，默认不需修改！";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(23, 45);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(103, 20);
            this.label160.TabIndex = 1;
            this.label160.Text = "数据库端口号:";
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.CheckSocketConnModeSetBtn);
            this.panel50.Controls.Add(this.SoftModeSetBtn);
            this.panel50.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel50.Location = new System.Drawing.Point(0, 296);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(1205, 151);
            this.panel50.TabIndex = 19;
            // 
            // CheckSocketConnModeSetBtn
            // 
            this.CheckSocketConnModeSetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.CheckSocketConnModeSetBtn.Enabled = false;
            this.CheckSocketConnModeSetBtn.ForeColor = System.Drawing.Color.White;
            this.CheckSocketConnModeSetBtn.Location = new System.Drawing.Point(622, 60);
            this.CheckSocketConnModeSetBtn.Name = "CheckSocketConnModeSetBtn";
            this.CheckSocketConnModeSetBtn.Radius = 18;
            this.CheckSocketConnModeSetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.CheckSocketConnModeSetBtn.Size = new System.Drawing.Size(172, 43);
            this.CheckSocketConnModeSetBtn.TabIndex = 16;
            this.CheckSocketConnModeSetBtn.Text = "检查服务器连接";
            this.CheckSocketConnModeSetBtn.UseVisualStyleBackColor = true;
            this.CheckSocketConnModeSetBtn.Click += new System.EventHandler(this.CheckSocketConnModeSetBtn_Click);
            // 
            // SoftModeSetBtn
            // 
            this.SoftModeSetBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.SoftModeSetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SoftModeSetBtn.ForeColor = System.Drawing.Color.White;
            this.SoftModeSetBtn.Location = new System.Drawing.Point(387, 60);
            this.SoftModeSetBtn.Name = "SoftModeSetBtn";
            this.SoftModeSetBtn.Radius = 20;
            this.SoftModeSetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SoftModeSetBtn.Size = new System.Drawing.Size(172, 43);
            this.SoftModeSetBtn.TabIndex = 13;
            this.SoftModeSetBtn.Text = "设  定 ";
            this.SoftModeSetBtn.UseVisualStyleBackColor = true;
            this.SoftModeSetBtn.Click += new System.EventHandler(this.SoftModeSetBtn_Click);
            // 
            // panel43
            // 
            this.panel43.BackColor = System.Drawing.Color.White;
            this.panel43.Controls.Add(this.ServOrClientSelGb);
            this.panel43.Controls.Add(this.SingleOrMoreSelGb);
            this.panel43.Controls.Add(this.IpAndPortSetGb);
            this.panel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel43.Location = new System.Drawing.Point(0, 0);
            this.panel43.Name = "panel43";
            this.panel43.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel43.Size = new System.Drawing.Size(1205, 189);
            this.panel43.TabIndex = 17;
            // 
            // ServOrClientSelGb
            // 
            this.ServOrClientSelGb.Controls.Add(this.selClient_rb);
            this.ServOrClientSelGb.Controls.Add(this.selServ_rb);
            this.ServOrClientSelGb.Controls.Add(this.label163);
            this.ServOrClientSelGb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ServOrClientSelGb.Enabled = false;
            this.ServOrClientSelGb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ServOrClientSelGb.Location = new System.Drawing.Point(311, 10);
            this.ServOrClientSelGb.Name = "ServOrClientSelGb";
            this.ServOrClientSelGb.Size = new System.Drawing.Size(305, 179);
            this.ServOrClientSelGb.TabIndex = 9;
            this.ServOrClientSelGb.TabStop = false;
            this.ServOrClientSelGb.Text = "角色选择";
            // 
            // selClient_rb
            // 
            this.selClient_rb.AutoSize = true;
            this.selClient_rb.Checked = true;
            this.selClient_rb.Location = new System.Drawing.Point(29, 72);
            this.selClient_rb.Name = "selClient_rb";
            this.selClient_rb.Size = new System.Drawing.Size(150, 24);
            this.selClient_rb.TabIndex = 3;
            this.selClient_rb.TabStop = true;
            this.selClient_rb.Text = "选择本机为客户端";
            this.selClient_rb.UseVisualStyleBackColor = true;
            this.selClient_rb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.selClient_rb_MouseClick);
            // 
            // selServ_rb
            // 
            this.selServ_rb.AutoSize = true;
            this.selServ_rb.Location = new System.Drawing.Point(29, 39);
            this.selServ_rb.Name = "selServ_rb";
            this.selServ_rb.Size = new System.Drawing.Size(150, 24);
            this.selServ_rb.TabIndex = 2;
            this.selServ_rb.Text = "选择本机为服务器";
            this.selServ_rb.UseVisualStyleBackColor = true;
            this.selServ_rb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.selServ_rb_MouseClick);
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(6, 99);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(0, 20);
            this.label163.TabIndex = 1;
            // 
            // SingleOrMoreSelGb
            // 
            this.SingleOrMoreSelGb.Controls.Add(this.SelNetVer);
            this.SingleOrMoreSelGb.Controls.Add(this.SelSingleVer);
            this.SingleOrMoreSelGb.Dock = System.Windows.Forms.DockStyle.Left;
            this.SingleOrMoreSelGb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SingleOrMoreSelGb.Location = new System.Drawing.Point(0, 10);
            this.SingleOrMoreSelGb.Name = "SingleOrMoreSelGb";
            this.SingleOrMoreSelGb.Size = new System.Drawing.Size(311, 179);
            this.SingleOrMoreSelGb.TabIndex = 10;
            this.SingleOrMoreSelGb.TabStop = false;
            this.SingleOrMoreSelGb.Text = "工作模式选择";
            // 
            // SelNetVer
            // 
            this.SelNetVer.AutoSize = true;
            this.SelNetVer.Location = new System.Drawing.Point(25, 72);
            this.SelNetVer.Name = "SelNetVer";
            this.SelNetVer.Size = new System.Drawing.Size(225, 24);
            this.SelNetVer.TabIndex = 1;
            this.SelNetVer.Text = "联机版（多台电脑联机使用）";
            this.SelNetVer.UseVisualStyleBackColor = true;
            this.SelNetVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelNetVer_MouseClick);
            // 
            // SelSingleVer
            // 
            this.SelSingleVer.AutoSize = true;
            this.SelSingleVer.Checked = true;
            this.SelSingleVer.Location = new System.Drawing.Point(25, 39);
            this.SelSingleVer.Name = "SelSingleVer";
            this.SelSingleVer.Size = new System.Drawing.Size(225, 24);
            this.SelSingleVer.TabIndex = 0;
            this.SelSingleVer.TabStop = true;
            this.SelSingleVer.Text = "单机版（单台电脑独立使用）";
            this.SelSingleVer.UseVisualStyleBackColor = true;
            this.SelSingleVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelSingleVer_MouseClick);
            // 
            // IpAndPortSetGb
            // 
            this.IpAndPortSetGb.Controls.Add(this.label77);
            this.IpAndPortSetGb.Controls.Add(this.ServIpTb);
            this.IpAndPortSetGb.Controls.Add(this.ServIpLb);
            this.IpAndPortSetGb.Controls.Add(this.ServPortLab);
            this.IpAndPortSetGb.Controls.Add(this.ServPortTb);
            this.IpAndPortSetGb.Controls.Add(this.CurPcIpDispTb);
            this.IpAndPortSetGb.Dock = System.Windows.Forms.DockStyle.Right;
            this.IpAndPortSetGb.Location = new System.Drawing.Point(616, 10);
            this.IpAndPortSetGb.Name = "IpAndPortSetGb";
            this.IpAndPortSetGb.Size = new System.Drawing.Size(589, 179);
            this.IpAndPortSetGb.TabIndex = 14;
            this.IpAndPortSetGb.TabStop = false;
            this.IpAndPortSetGb.Text = "服务器IP与端口设定";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.label77.Location = new System.Drawing.Point(16, 100);
            this.label77.Margin = new System.Windows.Forms.Padding(3);
            this.label77.Name = "label77";
            this.label77.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label77.Size = new System.Drawing.Size(393, 62);
            this.label77.TabIndex = 1;
            this.label77.Text = "说明：\r\n1、联机版工作模式，服务器需指定端口号；\r\n2、联机版工作模式，客户端需输入服务器指定的端口号。";
            // 
            // ServIpTb
            // 
            this.ServIpTb.BackColor = System.Drawing.Color.White;
            this.ServIpTb.Location = new System.Drawing.Point(128, 33);
            this.ServIpTb.Name = "ServIpTb";
            this.ServIpTb.Size = new System.Drawing.Size(165, 27);
            this.ServIpTb.TabIndex = 1;
            // 
            // ServIpLb
            // 
            this.ServIpLb.AutoSize = true;
            this.ServIpLb.Location = new System.Drawing.Point(14, 36);
            this.ServIpLb.Name = "ServIpLb";
            this.ServIpLb.Size = new System.Drawing.Size(101, 20);
            this.ServIpLb.TabIndex = 1;
            this.ServIpLb.Text = "服务器IP地址:";
            // 
            // ServPortLab
            // 
            this.ServPortLab.AutoSize = true;
            this.ServPortLab.Location = new System.Drawing.Point(14, 66);
            this.ServPortLab.Name = "ServPortLab";
            this.ServPortLab.Size = new System.Drawing.Size(103, 20);
            this.ServPortLab.TabIndex = 1;
            this.ServPortLab.Text = "服务器端口号:";
            // 
            // ServPortTb
            // 
            this.ServPortTb.BackColor = System.Drawing.Color.White;
            this.ServPortTb.Location = new System.Drawing.Point(128, 63);
            this.ServPortTb.Name = "ServPortTb";
            this.ServPortTb.Size = new System.Drawing.Size(165, 27);
            this.ServPortTb.TabIndex = 1;
            // 
            // CurPcIpDispTb
            // 
            this.CurPcIpDispTb.BackColor = System.Drawing.Color.White;
            this.CurPcIpDispTb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurPcIpDispTb.Location = new System.Drawing.Point(128, 32);
            this.CurPcIpDispTb.Name = "CurPcIpDispTb";
            this.CurPcIpDispTb.Size = new System.Drawing.Size(165, 28);
            this.CurPcIpDispTb.TabIndex = 2;
            // 
            // MoreSetPage
            // 
            this.MoreSetPage.BackColor = System.Drawing.Color.White;
            this.MoreSetPage.Controls.Add(this.MoreSetGb);
            this.MoreSetPage.Controls.Add(this.panel60);
            this.MoreSetPage.Location = new System.Drawing.Point(0, 40);
            this.MoreSetPage.Name = "MoreSetPage";
            this.MoreSetPage.Padding = new System.Windows.Forms.Padding(3);
            this.MoreSetPage.Size = new System.Drawing.Size(1211, 742);
            this.MoreSetPage.TabIndex = 14;
            this.MoreSetPage.Text = "更 多 设 定       ";
            // 
            // MoreSetGb
            // 
            this.MoreSetGb.BackColor = System.Drawing.Color.White;
            this.MoreSetGb.Controls.Add(this.MoreSetPageUc);
            this.MoreSetGb.Dock = System.Windows.Forms.DockStyle.Top;
            this.MoreSetGb.Location = new System.Drawing.Point(3, 43);
            this.MoreSetGb.Name = "MoreSetGb";
            this.MoreSetGb.Size = new System.Drawing.Size(1205, 366);
            this.MoreSetGb.TabIndex = 122;
            this.MoreSetGb.TabStop = false;
            // 
            // MoreSetPageUc
            // 
            this.MoreSetPageUc.BackColor = System.Drawing.Color.White;
            this.MoreSetPageUc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MoreSetPageUc.Location = new System.Drawing.Point(166, 26);
            this.MoreSetPageUc.Name = "MoreSetPageUc";
            this.MoreSetPageUc.Size = new System.Drawing.Size(844, 321);
            this.MoreSetPageUc.TabIndex = 0;
            // 
            // panel60
            // 
            this.panel60.BackColor = System.Drawing.Color.White;
            this.panel60.Controls.Add(this.pictureBox14);
            this.panel60.Controls.Add(this.label75);
            this.panel60.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel60.Location = new System.Drawing.Point(3, 3);
            this.panel60.Name = "panel60";
            this.panel60.Size = new System.Drawing.Size(1205, 40);
            this.panel60.TabIndex = 123;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
            this.pictureBox14.Location = new System.Drawing.Point(0, 0);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(40, 40);
            this.pictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox14.TabIndex = 112;
            this.pictureBox14.TabStop = false;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label75.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.label75.Location = new System.Drawing.Point(43, 7);
            this.label75.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(92, 27);
            this.label75.TabIndex = 111;
            this.label75.Text = "系统导航";
            // 
            // EleBillDatInputPage
            // 
            this.EleBillDatInputPage.Controls.Add(this.panel9);
            this.EleBillDatInputPage.Controls.Add(this.EleBillIputDatClearBtn);
            this.EleBillDatInputPage.Controls.Add(this.EnModifyEleBillDatCb);
            this.EleBillDatInputPage.Controls.Add(this.EleBillStartScanQrCodeBtn);
            this.EleBillDatInputPage.Controls.Add(this.EleBillDatSaveBtn);
            this.EleBillDatInputPage.Controls.Add(this.EleBillStartRdPdfBtn);
            this.EleBillDatInputPage.Controls.Add(this.EleBillInputPersonTb);
            this.EleBillDatInputPage.Controls.Add(this.label173);
            this.EleBillDatInputPage.Controls.Add(this.EleBillInputAreaGb);
            this.EleBillDatInputPage.Controls.Add(this.groupBox6);
            this.EleBillDatInputPage.Controls.Add(this.panel48);
            this.EleBillDatInputPage.Location = new System.Drawing.Point(0, 40);
            this.EleBillDatInputPage.Name = "EleBillDatInputPage";
            this.EleBillDatInputPage.Padding = new System.Windows.Forms.Padding(3);
            this.EleBillDatInputPage.Size = new System.Drawing.Size(1211, 742);
            this.EleBillDatInputPage.TabIndex = 15;
            this.EleBillDatInputPage.Text = "财政票据录入      ";
            this.EleBillDatInputPage.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel15);
            this.panel9.Controls.Add(this.EleBillTipsLab);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(3, 711);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1205, 28);
            this.panel9.TabIndex = 132;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.EleBillNoticeTipsPb);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(32, 28);
            this.panel15.TabIndex = 121;
            // 
            // EleBillNoticeTipsPb
            // 
            this.EleBillNoticeTipsPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EleBillNoticeTipsPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EleBillNoticeTipsPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillNoticeTipsPb.Image")));
            this.EleBillNoticeTipsPb.Location = new System.Drawing.Point(4, 2);
            this.EleBillNoticeTipsPb.Name = "EleBillNoticeTipsPb";
            this.EleBillNoticeTipsPb.Size = new System.Drawing.Size(22, 22);
            this.EleBillNoticeTipsPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EleBillNoticeTipsPb.TabIndex = 120;
            this.EleBillNoticeTipsPb.TabStop = false;
            // 
            // EleBillTipsLab
            // 
            this.EleBillTipsLab.AutoSize = true;
            this.EleBillTipsLab.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.EleBillTipsLab.ForeColor = System.Drawing.Color.DarkOrange;
            this.EleBillTipsLab.Location = new System.Drawing.Point(34, 4);
            this.EleBillTipsLab.Name = "EleBillTipsLab";
            this.EleBillTipsLab.Size = new System.Drawing.Size(505, 20);
            this.EleBillTipsLab.TabIndex = 119;
            this.EleBillTipsLab.Text = "欢迎使用braletia软件！  微信扫码关注公众号，查阅软件操作说明！   ";
            this.EleBillTipsLab.MouseEnter += new System.EventHandler(this.TipsLabel_MouseEnter);
            this.EleBillTipsLab.MouseLeave += new System.EventHandler(this.TipsLabel_MouseLeave);
            // 
            // EleBillIputDatClearBtn
            // 
            this.EleBillIputDatClearBtn.BaseColor = System.Drawing.Color.PaleVioletRed;
            this.EleBillIputDatClearBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillIputDatClearBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillIputDatClearBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillIputDatClearBtn.Location = new System.Drawing.Point(790, 575);
            this.EleBillIputDatClearBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillIputDatClearBtn.Name = "EleBillIputDatClearBtn";
            this.EleBillIputDatClearBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillIputDatClearBtn.Radius = 10;
            this.EleBillIputDatClearBtn.RoundStyle = RoundStyle.All;
            this.EleBillIputDatClearBtn.Size = new System.Drawing.Size(160, 45);
            this.EleBillIputDatClearBtn.TabIndex = 126;
            this.EleBillIputDatClearBtn.Text = "清 空 页 面";
            this.EleBillIputDatClearBtn.UseVisualStyleBackColor = true;
            this.EleBillIputDatClearBtn.Click += new System.EventHandler(this.EleBillIputDatClearBtn_Click);
            // 
            // EnModifyEleBillDatCb
            // 
            this.EnModifyEleBillDatCb.AutoSize = true;
            this.EnModifyEleBillDatCb.Location = new System.Drawing.Point(1035, 510);
            this.EnModifyEleBillDatCb.Margin = new System.Windows.Forms.Padding(2);
            this.EnModifyEleBillDatCb.Name = "EnModifyEleBillDatCb";
            this.EnModifyEleBillDatCb.Size = new System.Drawing.Size(121, 24);
            this.EnModifyEleBillDatCb.TabIndex = 8;
            this.EnModifyEleBillDatCb.Text = "修正票据数据";
            this.EnModifyEleBillDatCb.UseVisualStyleBackColor = true;
            this.EnModifyEleBillDatCb.Click += new System.EventHandler(this.EnModifyEleBillDatCb_Click);
            // 
            // EleBillStartScanQrCodeBtn
            // 
            this.EleBillStartScanQrCodeBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.EleBillStartScanQrCodeBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillStartScanQrCodeBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
        #endregion
    }
}
