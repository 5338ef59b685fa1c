/*
 * Sets position, size, text, colour and event handlers for the database, backup, run-mode,
 * more-settings and bill-entry controls, loading some texts and images from resources.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FormExHelper;
using System.Net.Sockets;
using HtmlAgilityPack;
using CefSharp;
using CefSharp.WinForms;
using System.Security.Permissions;
using Newtonsoft.Json;
using System.Data.SQLite;

namespace EleInvoicePrint
{
    public partial class TmpFrm : FormEx
    {
        /// <summary>
        /// Only sets properties and hooks up events, so every control field it touches must already
        /// be created before this method runs.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TmpFrm));
            this.ShutdownMinsqlBtn.BaseColor = System.Drawing.Color.Goldenrod;
            this.ShutdownMinsqlBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ShutdownMinsqlBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShutdownMinsqlBtn.ForeColor = System.Drawing.Color.White;
            this.ShutdownMinsqlBtn.Location = new System.Drawing.Point(795, 65);
            this.ShutdownMinsqlBtn.Name = "ShutdownMinsqlBtn";
            this.ShutdownMinsqlBtn.Radius = 10;
            this.ShutdownMinsqlBtn.RoundStyle = MyCtrls.RoundStyle.All;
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
            this.LoadMinsqlBtn.Location = new System.Drawing.Point(795, 27);
            this.LoadMinsqlBtn.Name = "LoadMinsqlBtn";
            this.LoadMinsqlBtn.Radius = 10;
            this.LoadMinsqlBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.LoadMinsqlBtn.Size = new System.Drawing.Size(121, 35);
            this.LoadMinsqlBtn.TabIndex = 113;
            this.LoadMinsqlBtn.Text = "加载数据库  ";
            this.LoadMinsqlBtn.UseVisualStyleBackColor = true;
            this.LoadMinsqlBtn.Click += new System.EventHandler(this.LoadMinsqlBtn_Click);
            // 
            // SqlDbPortTb
            // 
            this.SqlDbPortTb.BackColor = System.Drawing.Color.White;
            this.SqlDbPortTb.Location = new System.Drawing.Point(142, 72);
            this.SqlDbPortTb.Name = "SqlDbPortTb";
            this.SqlDbPortTb.ReadOnly = true;
            this.SqlDbPortTb.Size = new System.Drawing.Size(216, 27);
            this.SqlDbPortTb.TabIndex = 1;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(46, 75);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(88, 20);
            this.label83.TabIndex = 112;
            this.label83.Text = "数据库端口:";
            // 
            // ServDbIpTb
            // 
            this.ServDbIpTb.BackColor = System.Drawing.Color.White;
            this.ServDbIpTb.Location = new System.Drawing.Point(142, 36);
            this.ServDbIpTb.Name = "ServDbIpTb";
            this.ServDbIpTb.ReadOnly = true;
            this.ServDbIpTb.Size = new System.Drawing.Size(216, 27);
            this.ServDbIpTb.TabIndex = 0;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(23, 39);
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
            this.ManulBakupGroupbox.Controls.Add(this.groupBox5);
            this.ManulBakupGroupbox.Controls.Add(this.SysCfgRestoreAndBackupGb);
            this.ManulBakupGroupbox.Controls.Add(this.groupBox3);
            this.ManulBakupGroupbox.Controls.Add(this.groupBox1);
            this.ManulBakupGroupbox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ManulBakupGroupbox.Location = new System.Drawing.Point(0, 588);
            this.ManulBakupGroupbox.Name = "ManulBakupGroupbox";
            this.ManulBakupGroupbox.Padding = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.ManulBakupGroupbox.Size = new System.Drawing.Size(1211, 154);
            this.ManulBakupGroupbox.TabIndex = 115;
            this.ManulBakupGroupbox.TabStop = false;
            this.ManulBakupGroupbox.Text = "还原与手动备份";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.EnAutoBackupDbCb);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(774, 35);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(434, 116);
            this.groupBox5.TabIndex = 120;
            this.groupBox5.TabStop = false;
            // 
            // EnAutoBackupDbCb
            // 
            this.EnAutoBackupDbCb.AutoSize = true;
            this.EnAutoBackupDbCb.Location = new System.Drawing.Point(13, 45);
            this.EnAutoBackupDbCb.Margin = new System.Windows.Forms.Padding(2);
            this.EnAutoBackupDbCb.Name = "EnAutoBackupDbCb";
            this.EnAutoBackupDbCb.Size = new System.Drawing.Size(211, 24);
            this.EnAutoBackupDbCb.TabIndex = 120;
            this.EnAutoBackupDbCb.Text = "退出系统时自动备份数据库";
            this.toolTip1.SetToolTip(this.EnAutoBackupDbCb, "建议勾选");
            this.EnAutoBackupDbCb.UseVisualStyleBackColor = true;
            this.EnAutoBackupDbCb.Click += new System.EventHandler(this.EnAutoBackupDbCb_Click);
            // 
            // SysCfgRestoreAndBackupGb
            // 
            this.SysCfgRestoreAndBackupGb.Controls.Add(this.SysCfgRestoreBtn);
            this.SysCfgRestoreAndBackupGb.Controls.Add(this.SysCfgBakBtn);
            this.SysCfgRestoreAndBackupGb.Dock = System.Windows.Forms.DockStyle.Left;
            this.SysCfgRestoreAndBackupGb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SysCfgRestoreAndBackupGb.Location = new System.Drawing.Point(517, 35);
            this.SysCfgRestoreAndBackupGb.Name = "SysCfgRestoreAndBackupGb";
            this.SysCfgRestoreAndBackupGb.Size = new System.Drawing.Size(257, 116);
            this.SysCfgRestoreAndBackupGb.TabIndex = 121;
            this.SysCfgRestoreAndBackupGb.TabStop = false;
            this.SysCfgRestoreAndBackupGb.Text = "软件选项配置";
            // 
            // SysCfgRestoreBtn
            // 
            this.SysCfgRestoreBtn.BaseColor = System.Drawing.Color.Goldenrod;
            this.SysCfgRestoreBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SysCfgRestoreBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SysCfgRestoreBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.SysCfgRestoreBtn.Location = new System.Drawing.Point(15, 38);
            this.SysCfgRestoreBtn.Name = "SysCfgRestoreBtn";
            this.SysCfgRestoreBtn.Radius = 10;
            this.SysCfgRestoreBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SysCfgRestoreBtn.Size = new System.Drawing.Size(105, 35);
            this.SysCfgRestoreBtn.TabIndex = 113;
            this.SysCfgRestoreBtn.Text = "恢复还原";
            this.SysCfgRestoreBtn.UseVisualStyleBackColor = true;
            this.SysCfgRestoreBtn.Click += new System.EventHandler(this.SysCfgRestoreBtn_Click);
            // 
            // SysCfgBakBtn
            // 
            this.SysCfgBakBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.SysCfgBakBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SysCfgBakBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SysCfgBakBtn.ForeColor = System.Drawing.Color.White;
            this.SysCfgBakBtn.Location = new System.Drawing.Point(129, 38);
            this.SysCfgBakBtn.Name = "SysCfgBakBtn";
            this.SysCfgBakBtn.Radius = 10;
            this.SysCfgBakBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SysCfgBakBtn.Size = new System.Drawing.Size(105, 35);
            this.SysCfgBakBtn.TabIndex = 113;
            this.SysCfgBakBtn.Text = "手动备份";
            this.SysCfgBakBtn.UseVisualStyleBackColor = true;
            this.SysCfgBakBtn.Click += new System.EventHandler(this.SysCfgBakBtn_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonEx27);
            this.groupBox3.Controls.Add(this.buttonEx26);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(260, 35);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(257, 116);
            this.groupBox3.TabIndex = 119;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "系统参数数据库";
            // 
            // buttonEx27
            // 
            this.buttonEx27.BaseColor = System.Drawing.Color.Goldenrod;
            this.buttonEx27.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx27.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx27.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.buttonEx27.Location = new System.Drawing.Point(15, 38);
            this.buttonEx27.Name = "buttonEx27";
            this.buttonEx27.Radius = 10;
            this.buttonEx27.RoundStyle = MyCtrls.RoundStyle.All;
            this.buttonEx27.Size = new System.Drawing.Size(105, 35);
            this.buttonEx27.TabIndex = 113;
            this.buttonEx27.Text = "恢复还原";
            this.buttonEx27.UseVisualStyleBackColor = true;
            this.buttonEx27.Click += new System.EventHandler(this.button14_Click);
            // 
            // buttonEx26
            // 
            this.buttonEx26.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.buttonEx26.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx26.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx26.ForeColor = System.Drawing.Color.White;
            this.buttonEx26.Location = new System.Drawing.Point(129, 38);
            this.buttonEx26.Name = "buttonEx26";
            this.buttonEx26.Radius = 10;
            this.buttonEx26.RoundStyle = MyCtrls.RoundStyle.All;
            this.buttonEx26.Size = new System.Drawing.Size(105, 35);
            this.buttonEx26.TabIndex = 113;
            this.buttonEx26.Text = "手动备份";
            this.buttonEx26.UseVisualStyleBackColor = true;
            this.buttonEx26.Click += new System.EventHandler(this.button13_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonEx29);
            this.groupBox1.Controls.Add(this.buttonEx28);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(3, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(257, 116);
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
            this.buttonEx29.Location = new System.Drawing.Point(13, 38);
            this.buttonEx29.Name = "buttonEx29";
            this.buttonEx29.Radius = 10;
            this.buttonEx29.RoundStyle = MyCtrls.RoundStyle.All;
            this.buttonEx29.Size = new System.Drawing.Size(105, 35);
            this.buttonEx29.TabIndex = 113;
            this.buttonEx29.Text = "恢复还原";
            this.buttonEx29.UseVisualStyleBackColor = true;
            this.buttonEx29.Click += new System.EventHandler(this.button25_Click);
            // 
            // buttonEx28
            // 
            this.buttonEx28.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.buttonEx28.ControlState = MyCtrls.ControlState.Normal;
            this.buttonEx28.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx28.ForeColor = System.Drawing.Color.White;
            this.buttonEx28.Location = new System.Drawing.Point(127, 38);
            this.buttonEx28.Name = "buttonEx28";
            this.buttonEx28.Radius = 10;
            this.buttonEx28.RoundStyle = MyCtrls.RoundStyle.All;
            this.buttonEx28.Size = new System.Drawing.Size(105, 35);
            this.buttonEx28.TabIndex = 113;
            this.buttonEx28.Text = "手动备份";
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
            this.panel39.Location = new System.Drawing.Point(3, 654);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(1205, 85);
            this.panel39.TabIndex = 1;
            // 
            // SelMorePcRunModeTips
            // 
            this.SelMorePcRunModeTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SelMorePcRunModeTips.AutoSize = true;
            this.SelMorePcRunModeTips.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelMorePcRunModeTips.ForeColor = System.Drawing.Color.Tomato;
            this.SelMorePcRunModeTips.Location = new System.Drawing.Point(149, 18);
            this.SelMorePcRunModeTips.Name = "SelMorePcRunModeTips";
            this.SelMorePcRunModeTips.Size = new System.Drawing.Size(969, 19);
            this.SelMorePcRunModeTips.TabIndex = 1;
            this.SelMorePcRunModeTips.Text = "注意：选择联机模式运行时，一个网络内只能有一台电脑作为服务器，其他电脑设定为客户端，且服务器端电脑的内网IP建" +
    "议改为固定的静态IP。";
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
            this.panel38.Size = new System.Drawing.Size(1205, 651);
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
            this.panel44.Size = new System.Drawing.Size(1205, 462);
            this.panel44.TabIndex = 18;
            // 
            // panel51
            // 
            this.panel51.BackColor = System.Drawing.Color.White;
            this.panel51.Controls.Add(this.panel4);
            this.panel51.Controls.Add(this.DbTypeSelGb);
            this.panel51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel51.Location = new System.Drawing.Point(0, 0);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(1205, 311);
            this.panel51.TabIndex = 20;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.DbAutoBkSetGb);
            this.panel4.Controls.Add(this.DbPortSetGb);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(599, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(606, 311);
            this.panel4.TabIndex = 17;
            // 
            // DbAutoBkSetGb
            // 
            this.DbAutoBkSetGb.Controls.Add(this.SoftRunModeSelPageDbAutoBkPathSelBtn);
            this.DbAutoBkSetGb.Controls.Add(this.label106);
            this.DbAutoBkSetGb.Controls.Add(this.SoftRunModeSelPageDbAutoBkPathTb);
            this.DbAutoBkSetGb.Controls.Add(this.label107);
            this.DbAutoBkSetGb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DbAutoBkSetGb.Location = new System.Drawing.Point(0, 119);
            this.DbAutoBkSetGb.Name = "DbAutoBkSetGb";
            this.DbAutoBkSetGb.Size = new System.Drawing.Size(606, 192);
            this.DbAutoBkSetGb.TabIndex = 16;
            this.DbAutoBkSetGb.TabStop = false;
            this.DbAutoBkSetGb.Text = "数据库自动备份设置";
            // 
            // SoftRunModeSelPageDbAutoBkPathSelBtn
            // 
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.BackColor = System.Drawing.Color.Transparent;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.BaseColor = System.Drawing.Color.LightCoral;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.ForeColor = System.Drawing.Color.White;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Location = new System.Drawing.Point(519, 63);
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Margin = new System.Windows.Forms.Padding(2);
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Name = "SoftRunModeSelPageDbAutoBkPathSelBtn";
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Radius = 10;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Size = new System.Drawing.Size(76, 30);
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.TabIndex = 49;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Text = "选择/更改";
            this.toolTip1.SetToolTip(this.SoftRunModeSelPageDbAutoBkPathSelBtn, "点击此按钮选择或更改软件数据库字段备份文件的保存路径");
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.UseVisualStyleBackColor = false;
            this.SoftRunModeSelPageDbAutoBkPathSelBtn.Click += new System.EventHandler(this.SoftRunModeSelPageDbAutoBkPathSelBtn_Click);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.ForeColor = System.Drawing.Color.Gray;
            this.label106.Location = new System.Drawing.Point(19, 107);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(573, 60);
            this.label106.TabIndex = 1;
            this.label106.Text = "说明：\r\n1、自动备份路径建议不要选择系统盘！\r\n2、登录软件后建议开启自动定时备份和关闭软件自动备份等功能，并定期手工备份！";
            // 
            // SoftRunModeSelPageDbAutoBkPathTb
            // 
            this.SoftRunModeSelPageDbAutoBkPathTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SoftRunModeSelPageDbAutoBkPathTb.BackColor = System.Drawing.Color.White;
            this.SoftRunModeSelPageDbAutoBkPathTb.Location = new System.Drawing.Point(19, 65);
            this.SoftRunModeSelPageDbAutoBkPathTb.Name = "SoftRunModeSelPageDbAutoBkPathTb";
            this.SoftRunModeSelPageDbAutoBkPathTb.ReadOnly = true;
            this.SoftRunModeSelPageDbAutoBkPathTb.Size = new System.Drawing.Size(486, 27);
            this.SoftRunModeSelPageDbAutoBkPathTb.TabIndex = 47;
            // 
            // label107
            // 
            this.label107.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(19, 38);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(148, 20);
            this.label107.TabIndex = 48;
            this.label107.Text = "数据库自动备份路径:";
            // 
            // DbPortSetGb
            // 
            this.DbPortSetGb.Controls.Add(this.DbPortTb);
            this.DbPortSetGb.Controls.Add(this.label162);
            this.DbPortSetGb.Controls.Add(this.label160);
            this.DbPortSetGb.Dock = System.Windows.Forms.DockStyle.Top;
            this.DbPortSetGb.Location = new System.Drawing.Point(0, 0);
            this.DbPortSetGb.Name = "DbPortSetGb";
            this.DbPortSetGb.Size = new System.Drawing.Size(606, 119);
            this.DbPortSetGb.TabIndex = 15;
            this.DbPortSetGb.TabStop = false;
            this.DbPortSetGb.Text = "MiniSql数据库端口设定";
            // 
            // DbPortTb
            // 
            this.DbPortTb.BackColor = System.Drawing.Color.White;
            this.DbPortTb.Location = new System.Drawing.Point(128, 35);
            this.DbPortTb.Name = "DbPortTb";
            this.DbPortTb.Size = new System.Drawing.Size(174, 27);
            this.DbPortTb.TabIndex = 1;
            this.toolTip1.SetToolTip(this.DbPortTb, "请正确填写服务器端电脑的MiniSql数据库的端口号");
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.ForeColor = System.Drawing.Color.Gray;
            this.label162.Location = new System.Drawing.Point(19, 74);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(444, 20);
            this.label162.TabIndex = 1;
            this.label162.Text = "数据库端口与其他软件数据库有冲突时需要修改，默认不需修改！";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(17, 38);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(103, 20);
            this.label160.TabIndex = 1;
            this.label160.Text = "数据库端口号:";
            // 
            // DbTypeSelGb
            // 
            this.DbTypeSelGb.Controls.Add(this.label85);
            this.DbTypeSelGb.Controls.Add(this.SelSQLiteRb);
            this.DbTypeSelGb.Controls.Add(this.SelMIniSqlRb);
            this.DbTypeSelGb.Dock = System.Windows.Forms.DockStyle.Left;
            this.DbTypeSelGb.Location = new System.Drawing.Point(0, 0);
            this.DbTypeSelGb.Name = "DbTypeSelGb";
            this.DbTypeSelGb.Size = new System.Drawing.Size(599, 311);
            this.DbTypeSelGb.TabIndex = 16;
            this.DbTypeSelGb.TabStop = false;
            this.DbTypeSelGb.Text = "数据库类型选择";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.ForeColor = System.Drawing.Color.Gray;
            this.label85.Location = new System.Drawing.Point(19, 112);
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
            this.toolTip1.SetToolTip(this.SelSQLiteRb, "单机版时，推荐选择此类型数据库");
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
            this.toolTip1.SetToolTip(this.SelMIniSqlRb, "单机版时，不推荐选择此类型数据库");
            this.SelMIniSqlRb.UseVisualStyleBackColor = true;
            this.SelMIniSqlRb.Click += new System.EventHandler(this.SelMIniSqlRb_Click);
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.CheckSocketConnModeSetBtn);
            this.panel50.Controls.Add(this.SoftModeSetBtn);
            this.panel50.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel50.Location = new System.Drawing.Point(0, 311);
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
            this.CheckSocketConnModeSetBtn.Size = new System.Drawing.Size(150, 43);
            this.CheckSocketConnModeSetBtn.TabIndex = 16;
            this.CheckSocketConnModeSetBtn.Text = "检查服务器连接";
            this.toolTip1.SetToolTip(this.CheckSocketConnModeSetBtn, "点击此按钮检查本机与服务器端电脑的的连接状态");
            this.CheckSocketConnModeSetBtn.UseVisualStyleBackColor = true;
            this.CheckSocketConnModeSetBtn.Click += new System.EventHandler(this.CheckSocketConnModeSetBtn_Click);
            // 
            // SoftModeSetBtn
            // 
            this.SoftModeSetBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.SoftModeSetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SoftModeSetBtn.ForeColor = System.Drawing.Color.White;
            this.SoftModeSetBtn.Location = new System.Drawing.Point(417, 60);
            this.SoftModeSetBtn.Name = "SoftModeSetBtn";
            this.SoftModeSetBtn.Radius = 20;
            this.SoftModeSetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SoftModeSetBtn.Size = new System.Drawing.Size(150, 43);
            this.SoftModeSetBtn.TabIndex = 13;
            this.SoftModeSetBtn.Text = "设  定 ";
            this.toolTip1.SetToolTip(this.SoftModeSetBtn, "点击设定按钮，软件将使用以上新的配置重启软件");
            this.SoftModeSetBtn.UseVisualStyleBackColor = true;
            this.SoftModeSetBtn.Click += new System.EventHandler(this.SoftModeSetBtn_Click);
            // 
            // panel43
            // 
            this.panel43.BackColor = System.Drawing.Color.White;
            this.panel43.Controls.Add(this.IpAndPortSetGb);
            this.panel43.Controls.Add(this.ServOrClientSelGb);
            this.panel43.Controls.Add(this.SingleOrMoreSelGb);
            this.panel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel43.Location = new System.Drawing.Point(0, 0);
            this.panel43.Name = "panel43";
            this.panel43.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel43.Size = new System.Drawing.Size(1205, 189);
            this.panel43.TabIndex = 17;
            // 
            // IpAndPortSetGb
            // 
            this.IpAndPortSetGb.Controls.Add(this.label77);
            this.IpAndPortSetGb.Controls.Add(this.ServIpTb);
            this.IpAndPortSetGb.Controls.Add(this.ServIpLb);
            this.IpAndPortSetGb.Controls.Add(this.ServPortLab);
            this.IpAndPortSetGb.Controls.Add(this.ServPortTb);
            this.IpAndPortSetGb.Controls.Add(this.CurPcIpDispCb);
            this.IpAndPortSetGb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IpAndPortSetGb.Location = new System.Drawing.Point(599, 10);
            this.IpAndPortSetGb.Name = "IpAndPortSetGb";
            this.IpAndPortSetGb.Size = new System.Drawing.Size(606, 179);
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
            // CurPcIpDispCb
            // 
            this.CurPcIpDispCb.BackColor = System.Drawing.Color.White;
            this.CurPcIpDispCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurPcIpDispCb.Location = new System.Drawing.Point(128, 32);
            this.CurPcIpDispCb.Name = "CurPcIpDispCb";
            this.CurPcIpDispCb.Size = new System.Drawing.Size(165, 28);
            this.CurPcIpDispCb.TabIndex = 2;
            // 
            // ServOrClientSelGb
            // 
            this.ServOrClientSelGb.Controls.Add(this.RbSelClientRole);
            this.ServOrClientSelGb.Controls.Add(this.RbSelServRole);
            this.ServOrClientSelGb.Controls.Add(this.label163);
            this.ServOrClientSelGb.Dock = System.Windows.Forms.DockStyle.Left;
            this.ServOrClientSelGb.Enabled = false;
            this.ServOrClientSelGb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ServOrClientSelGb.Location = new System.Drawing.Point(311, 10);
            this.ServOrClientSelGb.Name = "ServOrClientSelGb";
            this.ServOrClientSelGb.Size = new System.Drawing.Size(288, 179);
            this.ServOrClientSelGb.TabIndex = 9;
            this.ServOrClientSelGb.TabStop = false;
            this.ServOrClientSelGb.Text = "角色选择";
            // 
            // RbSelClientRole
            // 
            this.RbSelClientRole.AutoSize = true;
            this.RbSelClientRole.Checked = true;
            this.RbSelClientRole.Location = new System.Drawing.Point(29, 72);
            this.RbSelClientRole.Name = "RbSelClientRole";
            this.RbSelClientRole.Size = new System.Drawing.Size(150, 24);
            this.RbSelClientRole.TabIndex = 3;
            this.RbSelClientRole.TabStop = true;
            this.RbSelClientRole.Text = "选择本机为客户端";
            this.toolTip1.SetToolTip(this.RbSelClientRole, "勾选后可以设定本机作为客户端端，需要在右边正确填写服务器端电脑的IP和端口号");
            this.RbSelClientRole.UseVisualStyleBackColor = true;
            this.RbSelClientRole.Click += new System.EventHandler(this.RbSelClientRole_Click);
            // 
            // RbSelServRole
            // 
            this.RbSelServRole.AutoSize = true;
            this.RbSelServRole.Location = new System.Drawing.Point(29, 39);
            this.RbSelServRole.Name = "RbSelServRole";
            this.RbSelServRole.Size = new System.Drawing.Size(150, 24);
            this.RbSelServRole.TabIndex = 2;
            this.RbSelServRole.Text = "选择本机为服务器";
            this.toolTip1.SetToolTip(this.RbSelServRole, "勾选后可以设定本机作为服务器端，其他电脑作为客户端");
            this.RbSelServRole.UseVisualStyleBackColor = true;
            this.RbSelServRole.Click += new System.EventHandler(this.RbSelServRole_Click);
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
            this.toolTip1.SetToolTip(this.SelNetVer, "勾选后，软件将以多台电脑联机模式运行");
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
            this.toolTip1.SetToolTip(this.SelSingleVer, "勾选后，软件将以单机模式运行");
            this.SelSingleVer.UseVisualStyleBackColor = true;
            this.SelSingleVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelSingleVer_MouseClick);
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
            this.MoreSetGb.Size = new System.Drawing.Size(1205, 391);
            this.MoreSetGb.TabIndex = 122;
            this.MoreSetGb.TabStop = false;
            // 
            // MoreSetPageUc
            // 
            this.MoreSetPageUc.BackColor = System.Drawing.Color.White;
            this.MoreSetPageUc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MoreSetPageUc.Location = new System.Drawing.Point(185, 16);
            this.MoreSetPageUc.Name = "MoreSetPageUc";
            this.MoreSetPageUc.Size = new System.Drawing.Size(840, 328);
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
            this.EleBillDatInputPage.Controls.Add(this.EnModifyEleBillDatCb);
            this.EleBillDatInputPage.Controls.Add(this.panel9);
            this.EleBillDatInputPage.Controls.Add(this.EleBillIputDatClearBtn);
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
            // EnModifyEleBillDatCb
            // 
            this.EnModifyEleBillDatCb.AutoSize = true;
            this.EnModifyEleBillDatCb.Location = new System.Drawing.Point(1077, 499);
            this.EnModifyEleBillDatCb.Margin = new System.Windows.Forms.Padding(2);
            this.EnModifyEleBillDatCb.Name = "EnModifyEleBillDatCb";
            this.EnModifyEleBillDatCb.Size = new System.Drawing.Size(121, 24);
            this.EnModifyEleBillDatCb.TabIndex = 8;
            this.EnModifyEleBillDatCb.Text = "修正票据数据";
            this.toolTip1.SetToolTip(this.EnModifyEleBillDatCb, "当录入的数据存在错误时，勾选此选项后允许手工修正");
            this.EnModifyEleBillDatCb.UseVisualStyleBackColor = true;
            this.EnModifyEleBillDatCb.Click += new System.EventHandler(this.EnModifyEleBillDatCb_Click);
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
            this.EleBillIputDatClearBtn.Location = new System.Drawing.Point(785, 575);
            this.EleBillIputDatClearBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillIputDatClearBtn.Name = "EleBillIputDatClearBtn";
            this.EleBillIputDatClearBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillIputDatClearBtn.Radius = 10;
            this.EleBillIputDatClearBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillIputDatClearBtn.Size = new System.Drawing.Size(156, 45);
            this.EleBillIputDatClearBtn.TabIndex = 126;
            this.EleBillIputDatClearBtn.Text = "清 空 页 面";
            this.EleBillIputDatClearBtn.UseVisualStyleBackColor = true;
            this.EleBillIputDatClearBtn.Click += new System.EventHandler(this.EleBillIputDatClearBtn_Click);
            // 
            // EleBillStartScanQrCodeBtn
            // 
            this.EleBillStartScanQrCodeBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.EleBillStartScanQrCodeBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillStartScanQrCodeBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillStartScanQrCodeBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillStartScanQrCodeBtn.Location = new System.Drawing.Point(287, 575);
            this.EleBillStartScanQrCodeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillStartScanQrCodeBtn.Name = "EleBillStartScanQrCodeBtn";
            this.EleBillStartScanQrCodeBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillStartScanQrCodeBtn.Radius = 10;
            this.EleBillStartScanQrCodeBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillStartScanQrCodeBtn.Size = new System.Drawing.Size(156, 45);
            this.EleBillStartScanQrCodeBtn.TabIndex = 127;
            this.EleBillStartScanQrCodeBtn.Text = "开 始 扫 码";
            this.EleBillStartScanQrCodeBtn.UseVisualStyleBackColor = true;
            this.EleBillStartScanQrCodeBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EleBillStartScanQrCodeBtn_MouseClick);
            // 
            // EleBillDatSaveBtn
            // 
            this.EleBillDatSaveBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
            this.EleBillDatSaveBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillDatSaveBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillDatSaveBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillDatSaveBtn.Location = new System.Drawing.Point(619, 575);
            this.EleBillDatSaveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillDatSaveBtn.Name = "EleBillDatSaveBtn";
            this.EleBillDatSaveBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillDatSaveBtn.Radius = 10;
            this.EleBillDatSaveBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillDatSaveBtn.Size = new System.Drawing.Size(156, 45);
            this.EleBillDatSaveBtn.TabIndex = 128;
            this.EleBillDatSaveBtn.Text = "票 据 保 存";
            this.EleBillDatSaveBtn.UseVisualStyleBackColor = true;
            this.EleBillDatSaveBtn.Click += new System.EventHandler(this.EleBillDatSaveBtn_Click);
            // 
            // EleBillStartRdPdfBtn
            // 
            this.EleBillStartRdPdfBtn.BackColor = System.Drawing.Color.Transparent;
            this.EleBillStartRdPdfBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.EleBillStartRdPdfBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillStartRdPdfBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillStartRdPdfBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillStartRdPdfBtn.Location = new System.Drawing.Point(453, 575);
            this.EleBillStartRdPdfBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillStartRdPdfBtn.Name = "EleBillStartRdPdfBtn";
            this.EleBillStartRdPdfBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillStartRdPdfBtn.Radius = 10;
            this.EleBillStartRdPdfBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillStartRdPdfBtn.Size = new System.Drawing.Size(156, 45);
            this.EleBillStartRdPdfBtn.TabIndex = 130;
            this.EleBillStartRdPdfBtn.Text = "读取PDF票据";
            this.EleBillStartRdPdfBtn.UseVisualStyleBackColor = false;
            this.EleBillStartRdPdfBtn.Click += new System.EventHandler(this.EleBillStartRdPdfBtn_Click);
            // 
            // EleBillInputPersonTb
            // 
            this.EleBillInputPersonTb.BackColor = System.Drawing.Color.White;
            this.EleBillInputPersonTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EleBillInputPersonTb.Location = new System.Drawing.Point(119, 514);
            this.EleBillInputPersonTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillInputPersonTb.Name = "EleBillInputPersonTb";
            this.EleBillInputPersonTb.ReadOnly = true;
            this.EleBillInputPersonTb.Size = new System.Drawing.Size(112, 20);
            this.EleBillInputPersonTb.TabIndex = 129;
            this.EleBillInputPersonTb.Text = "录入人";
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(37, 514);
            this.label173.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(73, 20);
            this.label173.TabIndex = 131;
            this.label173.Text = "录入人员:";
            // 
            // EleBillInputAreaGb
            // 
            this.EleBillInputAreaGb.BackColor = System.Drawing.Color.White;
            this.EleBillInputAreaGb.Controls.Add(this.EleBillSelInvoFilePathBtn);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillAreaDipLab);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillSellerTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillExpTypeTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillExpDptmntTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillExpPersonTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillChkCodeTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillBuyerTaxNoTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillBuyerNameTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillDateTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillFileSavePathTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillExpNoteTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillVoucherNoTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillExpPersonNoTb);
            this.EleBillInputAreaGb.Controls.Add(this.label19);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillAmountTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillNoTb);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillDateDtp);
            this.EleBillInputAreaGb.Controls.Add(this.EleBillCodeTb);
            this.EleBillInputAreaGb.Controls.Add(this.label22);
            this.EleBillInputAreaGb.Controls.Add(this.label50);
            this.EleBillInputAreaGb.Controls.Add(this.label51);
            this.EleBillInputAreaGb.Controls.Add(this.label57);
            this.EleBillInputAreaGb.Controls.Add(this.label58);
            this.EleBillInputAreaGb.Controls.Add(this.label70);
            this.EleBillInputAreaGb.Controls.Add(this.label72);
            this.EleBillInputAreaGb.Controls.Add(this.label109);
            this.EleBillInputAreaGb.Controls.Add(this.label87);
            this.EleBillInputAreaGb.Controls.Add(this.label134);
            this.EleBillInputAreaGb.Controls.Add(this.label156);
            this.EleBillInputAreaGb.Controls.Add(this.label157);
            this.EleBillInputAreaGb.Controls.Add(this.label164);
            this.EleBillInputAreaGb.Controls.Add(this.label166);
            this.EleBillInputAreaGb.Dock = System.Windows.Forms.DockStyle.Top;
            this.EleBillInputAreaGb.Location = new System.Drawing.Point(3, 136);
            this.EleBillInputAreaGb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillInputAreaGb.Name = "EleBillInputAreaGb";
            this.EleBillInputAreaGb.Padding = new System.Windows.Forms.Padding(2);
            this.EleBillInputAreaGb.Size = new System.Drawing.Size(1205, 349);
            this.EleBillInputAreaGb.TabIndex = 123;
            this.EleBillInputAreaGb.TabStop = false;
            this.EleBillInputAreaGb.Text = "财政票据数据录入：";
            // 
            // EleBillSelInvoFilePathBtn
            // 
            this.EleBillSelInvoFilePathBtn.BackColor = System.Drawing.Color.Transparent;
            this.EleBillSelInvoFilePathBtn.BaseColor = System.Drawing.Color.LightCoral;
            this.EleBillSelInvoFilePathBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillSelInvoFilePathBtn.Font = new System.Drawing.Font("微软雅黑", 8.9F);
            this.EleBillSelInvoFilePathBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillSelInvoFilePathBtn.Location = new System.Drawing.Point(562, 269);
            this.EleBillSelInvoFilePathBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillSelInvoFilePathBtn.Name = "EleBillSelInvoFilePathBtn";
            this.EleBillSelInvoFilePathBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillSelInvoFilePathBtn.Radius = 10;
            this.EleBillSelInvoFilePathBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillSelInvoFilePathBtn.Size = new System.Drawing.Size(60, 28);
            this.EleBillSelInvoFilePathBtn.TabIndex = 17;
            this.EleBillSelInvoFilePathBtn.Text = "选择";
            this.EleBillSelInvoFilePathBtn.UseVisualStyleBackColor = false;
            this.EleBillSelInvoFilePathBtn.Click += new System.EventHandler(this.EleBillSelInvoFilePathBtn_Click);
            // 
            // EleBillAreaDipLab
            // 
            this.EleBillAreaDipLab.AutoSize = true;
            this.EleBillAreaDipLab.BackColor = System.Drawing.Color.DodgerBlue;
            this.EleBillAreaDipLab.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillAreaDipLab.ForeColor = System.Drawing.Color.White;
            this.EleBillAreaDipLab.Location = new System.Drawing.Point(558, 45);
            this.EleBillAreaDipLab.Name = "EleBillAreaDipLab";
            this.EleBillAreaDipLab.Size = new System.Drawing.Size(48, 19);
            this.EleBillAreaDipLab.TabIndex = 16;
            this.EleBillAreaDipLab.Text = "黑龙江";
            // 
            // EleBillSellerTb
            // 
            this.EleBillSellerTb.BackColor = System.Drawing.Color.White;
            this.EleBillSellerTb.Location = new System.Drawing.Point(751, 106);
            this.EleBillSellerTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillSellerTb.Name = "EleBillSellerTb";
            this.EleBillSellerTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillSellerTb.TabIndex = 9;
            this.EleBillSellerTb.TextChanged += new System.EventHandler(this.InputSalerrNameTb_TextChanged);
            this.EleBillSellerTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputSalerrNameTb_KeyDown);
            this.EleBillSellerTb.Leave += new System.EventHandler(this.InputSalerrNameTb_Leave);
            // 
            // EleBillExpTypeTb
            // 
            this.EleBillExpTypeTb.BackColor = System.Drawing.Color.White;
            this.EleBillExpTypeTb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EleBillExpTypeTb.FormattingEnabled = true;
            this.EleBillExpTypeTb.Location = new System.Drawing.Point(141, 236);
            this.EleBillExpTypeTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillExpTypeTb.Name = "EleBillExpTypeTb";
            this.EleBillExpTypeTb.Size = new System.Drawing.Size(415, 28);
            this.EleBillExpTypeTb.TabIndex = 14;
            // 
            // EleBillExpDptmntTb
            // 
            this.EleBillExpDptmntTb.BackColor = System.Drawing.Color.White;
            this.EleBillExpDptmntTb.Location = new System.Drawing.Point(141, 205);
            this.EleBillExpDptmntTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillExpDptmntTb.Name = "EleBillExpDptmntTb";
            this.EleBillExpDptmntTb.ReadOnly = true;
            this.EleBillExpDptmntTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillExpDptmntTb.TabIndex = 11;
            this.EleBillExpDptmntTb.TextChanged += new System.EventHandler(this.InputBxbmCb_TextChanged);
            this.EleBillExpDptmntTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputBxbmCb_KeyDown);
            this.EleBillExpDptmntTb.Leave += new System.EventHandler(this.InputBxbmCb_Leave);
            // 
            // EleBillExpPersonTb
            // 
            this.EleBillExpPersonTb.BackColor = System.Drawing.Color.White;
            this.EleBillExpPersonTb.Location = new System.Drawing.Point(140, 140);
            this.EleBillExpPersonTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillExpPersonTb.Name = "EleBillExpPersonTb";
            this.EleBillExpPersonTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillExpPersonTb.TabIndex = 10;
            this.EleBillExpPersonTb.Click += new System.EventHandler(this.EleBillExpPersonTb_Click);
            this.EleBillExpPersonTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EleBillExpPersonTb_KeyPress);
            // 
            // EleBillChkCodeTb
            // 
            this.EleBillChkCodeTb.BackColor = System.Drawing.Color.White;
            this.EleBillChkCodeTb.Location = new System.Drawing.Point(751, 42);
            this.EleBillChkCodeTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillChkCodeTb.Name = "EleBillChkCodeTb";
            this.EleBillChkCodeTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillChkCodeTb.TabIndex = 5;
            // 
            // EleBillBuyerTaxNoTb
            // 
            this.EleBillBuyerTaxNoTb.BackColor = System.Drawing.Color.White;
            this.EleBillBuyerTaxNoTb.Location = new System.Drawing.Point(751, 172);
            this.EleBillBuyerTaxNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillBuyerTaxNoTb.Name = "EleBillBuyerTaxNoTb";
            this.EleBillBuyerTaxNoTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillBuyerTaxNoTb.TabIndex = 7;
            this.EleBillBuyerTaxNoTb.ReadOnlyChanged += new System.EventHandler(this.InputBuyerNameTb_ReadOnlyChanged);
            this.EleBillBuyerTaxNoTb.TextChanged += new System.EventHandler(this.InputBuyerNameTb_TextChanged);
            this.EleBillBuyerTaxNoTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputBuyerNameTb_KeyDown);
            this.EleBillBuyerTaxNoTb.Leave += new System.EventHandler(this.InputBuyerNameTb_Leave);
            // 
            // EleBillBuyerNameTb
            // 
            this.EleBillBuyerNameTb.BackColor = System.Drawing.Color.White;
            this.EleBillBuyerNameTb.Location = new System.Drawing.Point(751, 140);
            this.EleBillBuyerNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillBuyerNameTb.Name = "EleBillBuyerNameTb";
            this.EleBillBuyerNameTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillBuyerNameTb.TabIndex = 7;
            this.EleBillBuyerNameTb.ReadOnlyChanged += new System.EventHandler(this.InputBuyerNameTb_ReadOnlyChanged);
            this.EleBillBuyerNameTb.TextChanged += new System.EventHandler(this.InputBuyerNameTb_TextChanged);
            this.EleBillBuyerNameTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputBuyerNameTb_KeyDown);
            this.EleBillBuyerNameTb.Leave += new System.EventHandler(this.InputBuyerNameTb_Leave);
            // 
            // EleBillDateTb
            // 
            this.EleBillDateTb.BackColor = System.Drawing.Color.White;
            this.EleBillDateTb.Location = new System.Drawing.Point(751, 74);
            this.EleBillDateTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillDateTb.Name = "EleBillDateTb";
            this.EleBillDateTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillDateTb.TabIndex = 3;
            this.EleBillDateTb.Click += new System.EventHandler(this.EleBillDateTb_Click);
            // 
            // EleBillFileSavePathTb
            // 
            this.EleBillFileSavePathTb.BackColor = System.Drawing.Color.White;
            this.EleBillFileSavePathTb.Location = new System.Drawing.Point(141, 270);
            this.EleBillFileSavePathTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillFileSavePathTb.Name = "EleBillFileSavePathTb";
            this.EleBillFileSavePathTb.ReadOnly = true;
            this.EleBillFileSavePathTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillFileSavePathTb.TabIndex = 15;
            this.EleBillFileSavePathTb.TextChanged += new System.EventHandler(this.EleBillFileSavePathTb_TextChanged);
            // 
            // EleBillExpNoteTb
            // 
            this.EleBillExpNoteTb.BackColor = System.Drawing.Color.White;
            this.EleBillExpNoteTb.Location = new System.Drawing.Point(751, 237);
            this.EleBillExpNoteTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillExpNoteTb.Name = "EleBillExpNoteTb";
            this.EleBillExpNoteTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillExpNoteTb.TabIndex = 15;
            // 
            // EleBillVoucherNoTb
            // 
            this.EleBillVoucherNoTb.BackColor = System.Drawing.Color.White;
            this.EleBillVoucherNoTb.Location = new System.Drawing.Point(751, 205);
            this.EleBillVoucherNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillVoucherNoTb.Name = "EleBillVoucherNoTb";
            this.EleBillVoucherNoTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillVoucherNoTb.TabIndex = 13;
            // 
            // EleBillExpPersonNoTb
            // 
            this.EleBillExpPersonNoTb.BackColor = System.Drawing.Color.White;
            this.EleBillExpPersonNoTb.Location = new System.Drawing.Point(141, 172);
            this.EleBillExpPersonNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillExpPersonNoTb.Name = "EleBillExpPersonNoTb";
            this.EleBillExpPersonNoTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillExpPersonNoTb.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label19.Location = new System.Drawing.Point(676, 208);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 20);
            this.label19.TabIndex = 10;
            this.label19.Text = "凭 证 号:";
            // 
            // EleBillAmountTb
            // 
            this.EleBillAmountTb.BackColor = System.Drawing.Color.White;
            this.EleBillAmountTb.Location = new System.Drawing.Point(140, 106);
            this.EleBillAmountTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillAmountTb.Name = "EleBillAmountTb";
            this.EleBillAmountTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillAmountTb.TabIndex = 1;
            // 
            // EleBillNoTb
            // 
            this.EleBillNoTb.BackColor = System.Drawing.Color.White;
        }
    }
}
