/*
 * Sets the layout and look of the login box, the invoice entry page and the transport-ticket page,
 * and binds each control's events to handlers of this partial form.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Management;

using ZXing.Common;
using ZXing.Rendering;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using HtmlAgilityPack;

using Spire.Pdf;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

using RestSharp;

using CefSharp;
using CefSharp.WinForms;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Checksum;
using NPOI.HPSF;
using System.Net.Mail;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        /// <summary>
        /// Every control field used here must already be constructed, or the first assignment
        /// throws; images are loaded from the form's resources by key.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.linkLabel2.Location = new System.Drawing.Point(270, 193);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(75, 20);
            this.linkLabel2.TabIndex = 104;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "忘记密码?";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(215, 193);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(0, 20);
            this.label56.TabIndex = 103;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(120, 191);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(91, 24);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "记住密码";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // UserPswTb
            // 
            this.UserPswTb.BackColor = System.Drawing.Color.White;
            this.UserPswTb.Location = new System.Drawing.Point(116, 104);
            this.UserPswTb.Margin = new System.Windows.Forms.Padding(2);
            this.UserPswTb.Name = "UserPswTb";
            this.UserPswTb.PasswordChar = '*';
            this.UserPswTb.Size = new System.Drawing.Size(229, 27);
            this.UserPswTb.TabIndex = 2;
            this.UserPswTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UserPswTb_KeyPress);
            // 
            // UserJobNoTb
            // 
            this.UserJobNoTb.BackColor = System.Drawing.Color.White;
            this.UserJobNoTb.Location = new System.Drawing.Point(116, 69);
            this.UserJobNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.UserJobNoTb.Name = "UserJobNoTb";
            this.UserJobNoTb.Size = new System.Drawing.Size(229, 27);
            this.UserJobNoTb.TabIndex = 1;
            this.UserJobNoTb.TextChanged += new System.EventHandler(this.UserJobNoTb_TextChanged);
            this.UserJobNoTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UserJobNoTb_KeyPress);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(63, 107);
            this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(43, 20);
            this.label40.TabIndex = 102;
            this.label40.Text = "密码:";
            // 
            // LoginBtn
            // 
            this.LoginBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.LoginBtn.ControlState = MyCtrls.ControlState.Normal;
            this.LoginBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LoginBtn.ForeColor = System.Drawing.Color.White;
            this.LoginBtn.Location = new System.Drawing.Point(120, 141);
            this.LoginBtn.Name = "LoginBtn";
            this.LoginBtn.Radius = 11;
            this.LoginBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.LoginBtn.Size = new System.Drawing.Size(89, 32);
            this.LoginBtn.TabIndex = 0;
            this.LoginBtn.Text = "登 录";
            this.LoginBtn.UseVisualStyleBackColor = true;
            this.LoginBtn.Click += new System.EventHandler(this.button35_Click);
            // 
            // DipUserNameLab
            // 
            this.DipUserNameLab.AutoSize = true;
            this.DipUserNameLab.Location = new System.Drawing.Point(116, 41);
            this.DipUserNameLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DipUserNameLab.Name = "DipUserNameLab";
            this.DipUserNameLab.Size = new System.Drawing.Size(18, 20);
            this.DipUserNameLab.TabIndex = 99;
            this.DipUserNameLab.Text = "1";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(48, 41);
            this.label54.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(58, 20);
            this.label54.TabIndex = 100;
            this.label54.Text = "用户名:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(27, 72);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(79, 20);
            this.label39.TabIndex = 101;
            this.label39.Text = "工号/邮箱:";
            // 
            // InvoDatInputPage
            // 
            this.InvoDatInputPage.BackColor = System.Drawing.Color.White;
            this.InvoDatInputPage.Controls.Add(this.InvoDatInputPanel);
            this.InvoDatInputPage.Location = new System.Drawing.Point(0, 40);
            this.InvoDatInputPage.Margin = new System.Windows.Forms.Padding(2);
            this.InvoDatInputPage.Name = "InvoDatInputPage";
            this.InvoDatInputPage.Padding = new System.Windows.Forms.Padding(2);
            this.InvoDatInputPage.Size = new System.Drawing.Size(1211, 742);
            this.InvoDatInputPage.TabIndex = 3;
            this.InvoDatInputPage.Text = "发 票 录 入      ";
            // 
            // InvoDatInputPanel
            // 
            this.InvoDatInputPanel.BackColor = System.Drawing.Color.White;
            this.InvoDatInputPanel.Controls.Add(this.OpBtnAreaPanel);
            this.InvoDatInputPanel.Controls.Add(this.TipsPanel);
            this.InvoDatInputPanel.Controls.Add(this.InvoInputAreaGb);
            this.InvoDatInputPanel.Controls.Add(this.groupBox7);
            this.InvoDatInputPanel.Controls.Add(this.panel32);
            this.InvoDatInputPanel.Controls.Add(this.label13);
            this.InvoDatInputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvoDatInputPanel.Location = new System.Drawing.Point(2, 2);
            this.InvoDatInputPanel.Margin = new System.Windows.Forms.Padding(2);
            this.InvoDatInputPanel.Name = "InvoDatInputPanel";
            this.InvoDatInputPanel.Size = new System.Drawing.Size(1207, 738);
            this.InvoDatInputPanel.TabIndex = 2;
            // 
            // OpBtnAreaPanel
            // 
            this.OpBtnAreaPanel.Controls.Add(this.EnInvoInputCb);
            this.OpBtnAreaPanel.Controls.Add(this.InvoChkBtn);
            this.OpBtnAreaPanel.Controls.Add(this.ClearInvoInputBtn);
            this.OpBtnAreaPanel.Controls.Add(this.StartScanQrCode);
            this.OpBtnAreaPanel.Controls.Add(this.SaveInvoInfoBtn);
            this.OpBtnAreaPanel.Controls.Add(this.RdPdfInvoBtn);
            this.OpBtnAreaPanel.Controls.Add(this.InvoInputPersonBtm);
            this.OpBtnAreaPanel.Controls.Add(this.label33);
            this.OpBtnAreaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpBtnAreaPanel.Location = new System.Drawing.Point(0, 506);
            this.OpBtnAreaPanel.Name = "OpBtnAreaPanel";
            this.OpBtnAreaPanel.Size = new System.Drawing.Size(1207, 207);
            this.OpBtnAreaPanel.TabIndex = 124;
            // 
            // EnInvoInputCb
            // 
            this.EnInvoInputCb.AutoSize = true;
            this.EnInvoInputCb.Location = new System.Drawing.Point(1051, 10);
            this.EnInvoInputCb.Margin = new System.Windows.Forms.Padding(2);
            this.EnInvoInputCb.Name = "EnInvoInputCb";
            this.EnInvoInputCb.Size = new System.Drawing.Size(121, 24);
            this.EnInvoInputCb.TabIndex = 8;
            this.EnInvoInputCb.Text = "修正发票数据";
            this.EnInvoInputCb.UseVisualStyleBackColor = true;
            this.EnInvoInputCb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EnInvoInputCb_MouseClick);
            // 
            // InvoChkBtn
            // 
            this.InvoChkBtn.BackColor = System.Drawing.Color.Transparent;
            this.InvoChkBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.InvoChkBtn.ControlState = MyCtrls.ControlState.Normal;
            this.InvoChkBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InvoChkBtn.ForeColor = System.Drawing.Color.White;
            this.InvoChkBtn.Location = new System.Drawing.Point(519, 49);
            this.InvoChkBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InvoChkBtn.Name = "InvoChkBtn";
            this.InvoChkBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.InvoChkBtn.Radius = 10;
            this.InvoChkBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.InvoChkBtn.Size = new System.Drawing.Size(156, 45);
            this.InvoChkBtn.TabIndex = 1;
            this.InvoChkBtn.Text = "发票真伪查验";
            this.InvoChkBtn.UseVisualStyleBackColor = false;
            this.InvoChkBtn.Click += new System.EventHandler(this.InvoChkBtn_Click);
            // 
            // ClearInvoInputBtn
            // 
            this.ClearInvoInputBtn.BaseColor = System.Drawing.Color.PaleVioletRed;
            this.ClearInvoInputBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ClearInvoInputBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClearInvoInputBtn.ForeColor = System.Drawing.Color.White;
            this.ClearInvoInputBtn.Location = new System.Drawing.Point(849, 49);
            this.ClearInvoInputBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ClearInvoInputBtn.Name = "ClearInvoInputBtn";
            this.ClearInvoInputBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.ClearInvoInputBtn.Radius = 10;
            this.ClearInvoInputBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ClearInvoInputBtn.Size = new System.Drawing.Size(156, 45);
            this.ClearInvoInputBtn.TabIndex = 0;
            this.ClearInvoInputBtn.Text = "清 空 页 面";
            this.ClearInvoInputBtn.UseVisualStyleBackColor = true;
            this.ClearInvoInputBtn.Click += new System.EventHandler(this.ClearInvoInputBtn_Click);
            // 
            // StartScanQrCode
            // 
            this.StartScanQrCode.BaseColor = System.Drawing.Color.DarkOrange;
            this.StartScanQrCode.ControlState = MyCtrls.ControlState.Normal;
            this.StartScanQrCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartScanQrCode.ForeColor = System.Drawing.Color.White;
            this.StartScanQrCode.Location = new System.Drawing.Point(189, 49);
            this.StartScanQrCode.Margin = new System.Windows.Forms.Padding(2);
            this.StartScanQrCode.Name = "StartScanQrCode";
            this.StartScanQrCode.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.StartScanQrCode.Radius = 10;
            this.StartScanQrCode.RoundStyle = MyCtrls.RoundStyle.All;
            this.StartScanQrCode.Size = new System.Drawing.Size(156, 45);
            this.StartScanQrCode.TabIndex = 0;
            this.StartScanQrCode.Text = "开 始 扫 码";
            this.StartScanQrCode.UseVisualStyleBackColor = true;
            this.StartScanQrCode.Click += new System.EventHandler(this.StartScanQrCode_Click);
            // 
            // SaveInvoInfoBtn
            // 
            this.SaveInvoInfoBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
            this.SaveInvoInfoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SaveInvoInfoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaveInvoInfoBtn.ForeColor = System.Drawing.Color.White;
            this.SaveInvoInfoBtn.Location = new System.Drawing.Point(684, 49);
            this.SaveInvoInfoBtn.Margin = new System.Windows.Forms.Padding(2);
            this.SaveInvoInfoBtn.Name = "SaveInvoInfoBtn";
            this.SaveInvoInfoBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.SaveInvoInfoBtn.Radius = 10;
            this.SaveInvoInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SaveInvoInfoBtn.Size = new System.Drawing.Size(156, 45);
            this.SaveInvoInfoBtn.TabIndex = 0;
            this.SaveInvoInfoBtn.Text = "发 票 保 存";
            this.SaveInvoInfoBtn.UseVisualStyleBackColor = true;
            this.SaveInvoInfoBtn.Click += new System.EventHandler(this.SaveInvoInfoBtn_Click);
            // 
            // RdPdfInvoBtn
            // 
            this.RdPdfInvoBtn.BackColor = System.Drawing.Color.Transparent;
            this.RdPdfInvoBtn.BaseColor = System.Drawing.Color.DarkOrange;
            this.RdPdfInvoBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RdPdfInvoBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RdPdfInvoBtn.ForeColor = System.Drawing.Color.White;
            this.RdPdfInvoBtn.Location = new System.Drawing.Point(354, 49);
            this.RdPdfInvoBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RdPdfInvoBtn.Name = "RdPdfInvoBtn";
            this.RdPdfInvoBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.RdPdfInvoBtn.Radius = 10;
            this.RdPdfInvoBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RdPdfInvoBtn.Size = new System.Drawing.Size(156, 45);
            this.RdPdfInvoBtn.TabIndex = 1;
            this.RdPdfInvoBtn.Text = "读取发票文件";
            this.RdPdfInvoBtn.UseVisualStyleBackColor = false;
            this.RdPdfInvoBtn.Click += new System.EventHandler(this.RdPdfInvoBtn_Click);
            // 
            // InvoInputPersonBtm
            // 
            this.InvoInputPersonBtm.BackColor = System.Drawing.Color.White;
            this.InvoInputPersonBtm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InvoInputPersonBtm.Location = new System.Drawing.Point(97, 15);
            this.InvoInputPersonBtm.Margin = new System.Windows.Forms.Padding(2);
            this.InvoInputPersonBtm.Name = "InvoInputPersonBtm";
            this.InvoInputPersonBtm.ReadOnly = true;
            this.InvoInputPersonBtm.Size = new System.Drawing.Size(112, 20);
            this.InvoInputPersonBtm.TabIndex = 0;
            this.InvoInputPersonBtm.Text = "录入人";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 15);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(73, 20);
            this.label33.TabIndex = 10;
            this.label33.Text = "录入人员:";
            // 
            // TipsPanel
            // 
            this.TipsPanel.Controls.Add(this.panel28);
            this.TipsPanel.Controls.Add(this.TipsLabel);
            this.TipsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TipsPanel.Location = new System.Drawing.Point(0, 713);
            this.TipsPanel.Name = "TipsPanel";
            this.TipsPanel.Size = new System.Drawing.Size(1207, 25);
            this.TipsPanel.TabIndex = 123;
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.NoticeTipsPb);
            this.panel28.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel28.Location = new System.Drawing.Point(0, 0);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(28, 25);
            this.panel28.TabIndex = 121;
            // 
            // NoticeTipsPb
            // 
            this.NoticeTipsPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NoticeTipsPb.Dock = System.Windows.Forms.DockStyle.Left;
            this.NoticeTipsPb.Image = ((System.Drawing.Image)(resources.GetObject("NoticeTipsPb.Image")));
            this.NoticeTipsPb.Location = new System.Drawing.Point(0, 0);
            this.NoticeTipsPb.Name = "NoticeTipsPb";
            this.NoticeTipsPb.Size = new System.Drawing.Size(22, 25);
            this.NoticeTipsPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.NoticeTipsPb.TabIndex = 120;
            this.NoticeTipsPb.TabStop = false;
            // 
            // TipsLabel
            // 
            this.TipsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TipsLabel.AutoSize = true;
            this.TipsLabel.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.TipsLabel.ForeColor = System.Drawing.Color.DeepPink;
            this.TipsLabel.Location = new System.Drawing.Point(33, 3);
            this.TipsLabel.Name = "TipsLabel";
            this.TipsLabel.Size = new System.Drawing.Size(505, 20);
            this.TipsLabel.TabIndex = 119;
            this.TipsLabel.Text = "欢迎使用飞鱼电子发票台账软件！  微信扫码关注公众号，查阅软件操作说明！   ";
            this.TipsLabel.MouseEnter += new System.EventHandler(this.TipsLabel_MouseEnter);
            this.TipsLabel.MouseLeave += new System.EventHandler(this.TipsLabel_MouseLeave);
            // 
            // InvoInputAreaGb
            // 
            this.InvoInputAreaGb.BackColor = System.Drawing.Color.White;
            this.InvoInputAreaGb.Controls.Add(this.SelInvoFilePathBtn);
            this.InvoInputAreaGb.Controls.Add(this.InvoAreaDipLab);
            this.InvoInputAreaGb.Controls.Add(this.InvoInputSlvCb);
            this.InvoInputAreaGb.Controls.Add(this.InputSalerrNameTb);
            this.InvoInputAreaGb.Controls.Add(this.InputPjflCb);
            this.InvoInputAreaGb.Controls.Add(this.InputBuyerNameTb);
            this.InvoInputAreaGb.Controls.Add(this.InputBxbmCb);
            this.InvoInputAreaGb.Controls.Add(this.InputBxrmTb);
            this.InvoInputAreaGb.Controls.Add(this.InvoTypeCb);
            this.InvoInputAreaGb.Controls.Add(this.InputInvoJymTb);
            this.InvoInputAreaGb.Controls.Add(this.InputInvoIncTaxAmnttb);
            this.InvoInputAreaGb.Controls.Add(this.InputInvoDateTb);
            this.InvoInputAreaGb.Controls.Add(this.InputInvoFileNameTb);
            this.InvoInputAreaGb.Controls.Add(this.InvoExpNoteTb);
            this.InvoInputAreaGb.Controls.Add(this.InputPzhTb);
            this.InvoInputAreaGb.Controls.Add(this.InputBxrghTb);
            this.InvoInputAreaGb.Controls.Add(this.label28);
            this.InvoInputAreaGb.Controls.Add(this.InputSeTb);
            this.InvoInputAreaGb.Controls.Add(this.InputInvoNoTaxAmntTb);
            this.InvoInputAreaGb.Controls.Add(this.InputInvoNoTb);
            this.InvoInputAreaGb.Controls.Add(this.InvoDatInputDtp);
            this.InvoInputAreaGb.Controls.Add(this.InputInvoCodeTb);
            this.InvoInputAreaGb.Controls.Add(this.label18);
            this.InvoInputAreaGb.Controls.Add(this.label32);
            this.InvoInputAreaGb.Controls.Add(this.label24);
            this.InvoInputAreaGb.Controls.Add(this.label59);
            this.InvoInputAreaGb.Controls.Add(this.label34);
            this.InvoInputAreaGb.Controls.Add(this.label30);
            this.InvoInputAreaGb.Controls.Add(this.label86);
            this.InvoInputAreaGb.Controls.Add(this.label5);
            this.InvoInputAreaGb.Controls.Add(this.label31);
            this.InvoInputAreaGb.Controls.Add(this.label29);
            this.InvoInputAreaGb.Controls.Add(this.label27);
            this.InvoInputAreaGb.Controls.Add(this.label26);
            this.InvoInputAreaGb.Controls.Add(this.label25);
            this.InvoInputAreaGb.Controls.Add(this.label23);
            this.InvoInputAreaGb.Controls.Add(this.label10);
            this.InvoInputAreaGb.Controls.Add(this.label3);
            this.InvoInputAreaGb.Controls.Add(this.label17);
            this.InvoInputAreaGb.Dock = System.Windows.Forms.DockStyle.Top;
            this.InvoInputAreaGb.Location = new System.Drawing.Point(0, 133);
            this.InvoInputAreaGb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoInputAreaGb.Name = "InvoInputAreaGb";
            this.InvoInputAreaGb.Padding = new System.Windows.Forms.Padding(2);
            this.InvoInputAreaGb.Size = new System.Drawing.Size(1207, 373);
            this.InvoInputAreaGb.TabIndex = 0;
            this.InvoInputAreaGb.TabStop = false;
            this.InvoInputAreaGb.Text = "发票数据录入：";
            // 
            // SelInvoFilePathBtn
            // 
            this.SelInvoFilePathBtn.BackColor = System.Drawing.Color.Transparent;
            this.SelInvoFilePathBtn.BaseColor = System.Drawing.Color.LightCoral;
            this.SelInvoFilePathBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SelInvoFilePathBtn.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            this.SelInvoFilePathBtn.ForeColor = System.Drawing.Color.White;
            this.SelInvoFilePathBtn.Location = new System.Drawing.Point(558, 325);
            this.SelInvoFilePathBtn.Margin = new System.Windows.Forms.Padding(2);
            this.SelInvoFilePathBtn.Name = "SelInvoFilePathBtn";
            this.SelInvoFilePathBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.SelInvoFilePathBtn.Radius = 10;
            this.SelInvoFilePathBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SelInvoFilePathBtn.Size = new System.Drawing.Size(60, 28);
            this.SelInvoFilePathBtn.TabIndex = 17;
            this.SelInvoFilePathBtn.Text = "选择";
            this.SelInvoFilePathBtn.UseVisualStyleBackColor = false;
            this.SelInvoFilePathBtn.Click += new System.EventHandler(this.SelInvoFilePathBtn_Click);
            // 
            // InvoAreaDipLab
            // 
            this.InvoAreaDipLab.AutoSize = true;
            this.InvoAreaDipLab.BackColor = System.Drawing.Color.DodgerBlue;
            this.InvoAreaDipLab.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InvoAreaDipLab.ForeColor = System.Drawing.Color.White;
            this.InvoAreaDipLab.Location = new System.Drawing.Point(560, 37);
            this.InvoAreaDipLab.Name = "InvoAreaDipLab";
            this.InvoAreaDipLab.Size = new System.Drawing.Size(48, 19);
            this.InvoAreaDipLab.TabIndex = 16;
            this.InvoAreaDipLab.Text = "黑龙江";
            // 
            // InvoInputSlvCb
            // 
            this.InvoInputSlvCb.BackColor = System.Drawing.Color.White;
            this.InvoInputSlvCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InvoInputSlvCb.FormattingEnabled = true;
            this.InvoInputSlvCb.Location = new System.Drawing.Point(139, 130);
            this.InvoInputSlvCb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoInputSlvCb.Name = "InvoInputSlvCb";
            this.InvoInputSlvCb.Size = new System.Drawing.Size(415, 28);
            this.InvoInputSlvCb.TabIndex = 6;
            this.InvoInputSlvCb.SelectionChangeCommitted += new System.EventHandler(this.InputSlv_cb_SelectionChangeCommitted);
            // 
            // InputSalerrNameTb
            // 
            this.InputSalerrNameTb.BackColor = System.Drawing.Color.White;
            this.InputSalerrNameTb.Location = new System.Drawing.Point(748, 163);
            this.InputSalerrNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputSalerrNameTb.Name = "InputSalerrNameTb";
            this.InputSalerrNameTb.Size = new System.Drawing.Size(415, 27);
            this.InputSalerrNameTb.TabIndex = 9;
            // 
            // InputPjflCb
            // 
            this.InputPjflCb.BackColor = System.Drawing.Color.White;
            this.InputPjflCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputPjflCb.FormattingEnabled = true;
            this.InputPjflCb.Location = new System.Drawing.Point(139, 291);
            this.InputPjflCb.Margin = new System.Windows.Forms.Padding(2);
            this.InputPjflCb.Name = "InputPjflCb";
            this.InputPjflCb.Size = new System.Drawing.Size(415, 28);
            this.InputPjflCb.TabIndex = 14;
            // 
            // InputBuyerNameTb
            // 
            this.InputBuyerNameTb.BackColor = System.Drawing.Color.White;
            this.InputBuyerNameTb.Location = new System.Drawing.Point(748, 195);
            this.InputBuyerNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputBuyerNameTb.Name = "InputBuyerNameTb";
            this.InputBuyerNameTb.Size = new System.Drawing.Size(415, 27);
            this.InputBuyerNameTb.TabIndex = 11;
            this.InputBuyerNameTb.TextChanged += new System.EventHandler(this.InputBuyerNameTb_TextChanged);
            this.InputBuyerNameTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputBuyerNameTb_KeyDown);
            this.InputBuyerNameTb.Leave += new System.EventHandler(this.InputBuyerNameTb_Leave);
            // 
            // InputBxbmCb
            // 
            this.InputBxbmCb.BackColor = System.Drawing.Color.White;
            this.InputBxbmCb.Location = new System.Drawing.Point(139, 260);
            this.InputBxbmCb.Margin = new System.Windows.Forms.Padding(2);
            this.InputBxbmCb.Name = "InputBxbmCb";
            this.InputBxbmCb.ReadOnly = true;
            this.InputBxbmCb.Size = new System.Drawing.Size(415, 27);
            this.InputBxbmCb.TabIndex = 11;
            // 
            // InputBxrmTb
            // 
            this.InputBxrmTb.BackColor = System.Drawing.Color.White;
            this.InputBxrmTb.Location = new System.Drawing.Point(139, 195);
            this.InputBxrmTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputBxrmTb.Name = "InputBxrmTb";
            this.InputBxrmTb.Size = new System.Drawing.Size(415, 27);
            this.InputBxrmTb.TabIndex = 10;
            this.InputBxrmTb.Click += new System.EventHandler(this.InputBxrmTb_Click);
            this.InputBxrmTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox7_KeyUp);
            // 
            // InvoTypeCb
            // 
            this.InvoTypeCb.BackColor = System.Drawing.Color.White;
            this.InvoTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InvoTypeCb.FormattingEnabled = true;
            this.InvoTypeCb.Location = new System.Drawing.Point(139, 33);
            this.InvoTypeCb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoTypeCb.Name = "InvoTypeCb";
            this.InvoTypeCb.Size = new System.Drawing.Size(415, 28);
            this.InvoTypeCb.TabIndex = 0;
            this.InvoTypeCb.SelectedIndexChanged += new System.EventHandler(this.InvoTypeCb_SelectedIndexChanged);
            this.InvoTypeCb.SelectionChangeCommitted += new System.EventHandler(this.InvoTypeCb_SelectionChangeCommitted);
            // 
            // InputInvoJymTb
            // 
            this.InputInvoJymTb.BackColor = System.Drawing.Color.White;
            this.InputInvoJymTb.Location = new System.Drawing.Point(748, 98);
            this.InputInvoJymTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputInvoJymTb.Name = "InputInvoJymTb";
            this.InputInvoJymTb.Size = new System.Drawing.Size(415, 27);
            this.InputInvoJymTb.TabIndex = 5;
            this.InputInvoJymTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox23_KeyUp);
            // 
            // InputInvoIncTaxAmnttb
            // 
            this.InputInvoIncTaxAmnttb.BackColor = System.Drawing.Color.White;
            this.InputInvoIncTaxAmnttb.Location = new System.Drawing.Point(748, 131);
            this.InputInvoIncTaxAmnttb.Margin = new System.Windows.Forms.Padding(2);
            this.InputInvoIncTaxAmnttb.Name = "InputInvoIncTaxAmnttb";
            this.InputInvoIncTaxAmnttb.Size = new System.Drawing.Size(415, 27);
            this.InputInvoIncTaxAmnttb.TabIndex = 7;
            this.InputInvoIncTaxAmnttb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_Jshj_tb_KeyUp);
            // 
            // InputInvoDateTb
            // 
            this.InputInvoDateTb.BackColor = System.Drawing.Color.White;
            this.InputInvoDateTb.Location = new System.Drawing.Point(748, 66);
            this.InputInvoDateTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputInvoDateTb.Name = "InputInvoDateTb";
            this.InputInvoDateTb.Size = new System.Drawing.Size(415, 27);
            this.InputInvoDateTb.TabIndex = 3;
            this.InputInvoDateTb.Click += new System.EventHandler(this.InputInvoDate_tb_Click);
            this.InputInvoDateTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputInvoDate_tb_KeyUp);
            // 
            // InputInvoFileNameTb
            // 
            this.InputInvoFileNameTb.BackColor = System.Drawing.Color.White;
            this.InputInvoFileNameTb.Location = new System.Drawing.Point(139, 325);
            this.InputInvoFileNameTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputInvoFileNameTb.Name = "InputInvoFileNameTb";
            this.InputInvoFileNameTb.ReadOnly = true;
            this.InputInvoFileNameTb.Size = new System.Drawing.Size(415, 27);
            this.InputInvoFileNameTb.TabIndex = 15;
            // 
            // InvoExpNoteTb
            // 
            this.InvoExpNoteTb.BackColor = System.Drawing.Color.White;
            this.InvoExpNoteTb.Location = new System.Drawing.Point(748, 292);
            this.InvoExpNoteTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoExpNoteTb.Name = "InvoExpNoteTb";
            this.InvoExpNoteTb.Size = new System.Drawing.Size(415, 27);
            this.InvoExpNoteTb.TabIndex = 15;
            // 
            // InputPzhTb
            // 
            this.InputPzhTb.BackColor = System.Drawing.Color.White;
            this.InputPzhTb.Location = new System.Drawing.Point(748, 260);
            this.InputPzhTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputPzhTb.Name = "InputPzhTb";
            this.InputPzhTb.Size = new System.Drawing.Size(415, 27);
            this.InputPzhTb.TabIndex = 13;
            // 
            // InputBxrghTb
            // 
            this.InputBxrghTb.BackColor = System.Drawing.Color.White;
            this.InputBxrghTb.Location = new System.Drawing.Point(139, 227);
            this.InputBxrghTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputBxrghTb.Name = "InputBxrghTb";
            this.InputBxrghTb.ReadOnly = true;
            this.InputBxrghTb.Size = new System.Drawing.Size(415, 27);
            this.InputBxrghTb.TabIndex = 12;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label28.Location = new System.Drawing.Point(675, 263);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 20);
            this.label28.TabIndex = 10;
            this.label28.Text = "凭 证 号:";
            // 
            // InputSeTb
            // 
            this.InputSeTb.BackColor = System.Drawing.Color.White;
            this.InputSeTb.Location = new System.Drawing.Point(139, 163);
            this.InputSeTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputSeTb.Name = "InputSeTb";
            this.InputSeTb.Size = new System.Drawing.Size(415, 27);
            this.InputSeTb.TabIndex = 8;
            // 
            // InputInvoNoTaxAmntTb
            // 
            this.InputInvoNoTaxAmntTb.BackColor = System.Drawing.Color.White;
            this.InputInvoNoTaxAmntTb.Location = new System.Drawing.Point(748, 34);
            this.InputInvoNoTaxAmntTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputInvoNoTaxAmntTb.Name = "InputInvoNoTaxAmntTb";
            this.InputInvoNoTaxAmntTb.Size = new System.Drawing.Size(415, 27);
            this.InputInvoNoTaxAmntTb.TabIndex = 1;
            this.InputInvoNoTaxAmntTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox14_KeyPress);
            this.InputInvoNoTaxAmntTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox14_KeyUp);
            // 
            // InputInvoNoTb
            // 
            this.InputInvoNoTb.BackColor = System.Drawing.Color.White;
            this.InputInvoNoTb.Location = new System.Drawing.Point(139, 98);
            this.InputInvoNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputInvoNoTb.Name = "InputInvoNoTb";
            this.InputInvoNoTb.Size = new System.Drawing.Size(415, 27);
            this.InputInvoNoTb.TabIndex = 4;
            this.InputInvoNoTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox13_KeyUp);
            // 
            // InvoDatInputDtp
            // 
            this.InvoDatInputDtp.CustomFormat = "yyyy-MM-dd";
            this.InvoDatInputDtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InvoDatInputDtp.Location = new System.Drawing.Point(748, 66);
            this.InvoDatInputDtp.Margin = new System.Windows.Forms.Padding(2);
            this.InvoDatInputDtp.Name = "InvoDatInputDtp";
            this.InvoDatInputDtp.Size = new System.Drawing.Size(424, 27);
            this.InvoDatInputDtp.TabIndex = 3;
            this.InvoDatInputDtp.Value = new System.DateTime(2019, 6, 1, 15, 47, 52, 0);
            this.InvoDatInputDtp.Visible = false;
            this.InvoDatInputDtp.CloseUp += new System.EventHandler(this.dateTimePicker2_CloseUp);
            // 
            // InputInvoCodeTb
            // 
            this.InputInvoCodeTb.BackColor = System.Drawing.Color.White;
            this.InputInvoCodeTb.Location = new System.Drawing.Point(139, 66);
            this.InputInvoCodeTb.Margin = new System.Windows.Forms.Padding(2);
            this.InputInvoCodeTb.Name = "InputInvoCodeTb";
            this.InputInvoCodeTb.Size = new System.Drawing.Size(415, 27);
            this.InputInvoCodeTb.TabIndex = 2;
            this.InputInvoCodeTb.TextChanged += new System.EventHandler(this.InputInvoCode_tb_TextChanged);
            this.InputInvoCodeTb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox5_KeyUp);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label18.Location = new System.Drawing.Point(58, 37);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 20);
            this.label18.TabIndex = 11;
            this.label18.Text = "发票类型:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label32.Location = new System.Drawing.Point(668, 198);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 20);
            this.label32.TabIndex = 10;
            this.label32.Text = "购方名称:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label24.Location = new System.Drawing.Point(668, 37);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(73, 20);
            this.label24.TabIndex = 10;
            this.label24.Text = "发票金额:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label59.Location = new System.Drawing.Point(59, 263);
            this.label59.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(73, 20);
            this.label59.TabIndex = 10;
            this.label59.Text = "报销部门:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label34.Location = new System.Drawing.Point(58, 295);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(73, 20);
            this.label34.TabIndex = 10;
            this.label34.Text = "票据分类:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label30.Location = new System.Drawing.Point(65, 198);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(66, 20);
            this.label30.TabIndex = 10;
            this.label30.Text = "报 销 人:";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label86.Location = new System.Drawing.Point(13, 328);
            this.label86.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(118, 20);
            this.label86.TabIndex = 10;
            this.label86.Text = "发票源文件路径:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label5.Location = new System.Drawing.Point(43, 230);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "报销人工号:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label31.Location = new System.Drawing.Point(690, 295);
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
            this.label29.Location = new System.Drawing.Point(668, 166);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(73, 20);
            this.label29.TabIndex = 10;
            this.label29.Text = "销方名称:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label27.Location = new System.Drawing.Point(80, 134);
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
            this.label26.Location = new System.Drawing.Point(80, 166);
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
            this.label25.Location = new System.Drawing.Point(668, 134);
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
            this.label23.Location = new System.Drawing.Point(675, 101);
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
            this.label10.Location = new System.Drawing.Point(668, 69);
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
            this.label3.Location = new System.Drawing.Point(58, 101);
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
            this.label17.Location = new System.Drawing.Point(58, 69);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "发票代码:";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.White;
            this.groupBox7.Controls.Add(this.ScannerTipsAreaPanel);
            this.groupBox7.Controls.Add(this.InputWaySelPanel);
            this.groupBox7.Controls.Add(this.InvoQrCodeRdRsltTb);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(0, 10);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox7.Size = new System.Drawing.Size(1207, 123);
            this.groupBox7.TabIndex = 10;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "录入方式：";
            // 
            // ScannerTipsAreaPanel
            // 
            this.ScannerTipsAreaPanel.BackColor = System.Drawing.Color.White;
            this.ScannerTipsAreaPanel.Controls.Add(this.WxScanInputTipPanel);
            this.ScannerTipsAreaPanel.Controls.Add(this.ScannerTipsPanel);
            this.ScannerTipsAreaPanel.Location = new System.Drawing.Point(867, 26);
            this.ScannerTipsAreaPanel.Name = "ScannerTipsAreaPanel";
            this.ScannerTipsAreaPanel.Size = new System.Drawing.Size(292, 78);
            this.ScannerTipsAreaPanel.TabIndex = 127;
            this.ScannerTipsAreaPanel.VisibleChanged += new System.EventHandler( this.ScannerTipsAreaPanel_VisibleChanged);
            // 
            // WxScanInputTipPanel
            // 
            this.WxScanInputTipPanel.Controls.Add(this.WxScanInputTipsLab);
            this.WxScanInputTipPanel.Controls.Add(this.WxMiniProgPb);
            this.WxScanInputTipPanel.Location = new System.Drawing.Point(3, 3);
            this.WxScanInputTipPanel.Name = "WxScanInputTipPanel";
            this.WxScanInputTipPanel.Size = new System.Drawing.Size(168, 38);
            this.WxScanInputTipPanel.TabIndex = 128;
            this.WxScanInputTipPanel.Visible = false;
            // 
            // WxScanInputTipsLab
            // 
            this.WxScanInputTipsLab.AutoSize = true;
            this.WxScanInputTipsLab.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.WxScanInputTipsLab.Location = new System.Drawing.Point(44, 7);
            this.WxScanInputTipsLab.Name = "WxScanInputTipsLab";
            this.WxScanInputTipsLab.Size = new System.Drawing.Size(114, 20);
            this.WxScanInputTipsLab.TabIndex = 0;
            this.WxScanInputTipsLab.Text = "请使用微信扫码";
            // 
            // WxMiniProgPb
            // 
            this.WxMiniProgPb.Image = ((System.Drawing.Image)(resources.GetObject("WxMiniProgPb.Image")));
            this.WxMiniProgPb.Location = new System.Drawing.Point(2, 0);
            this.WxMiniProgPb.Name = "WxMiniProgPb";
            this.WxMiniProgPb.Size = new System.Drawing.Size(35, 35);
            this.WxMiniProgPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WxMiniProgPb.TabIndex = 3;
            this.WxMiniProgPb.TabStop = false;
            // 
            // ScannerTipsPanel
            // 
            this.ScannerTipsPanel.Controls.Add(this.ScannerTipsLab);
            this.ScannerTipsPanel.Controls.Add(this.QrBar_pb);
            this.ScannerTipsPanel.Location = new System.Drawing.Point(3, 37);
            this.ScannerTipsPanel.Name = "ScannerTipsPanel";
            this.ScannerTipsPanel.Size = new System.Drawing.Size(191, 38);
            this.ScannerTipsPanel.TabIndex = 3;
            // 
            // ScannerTipsLab
            // 
            this.ScannerTipsLab.AutoSize = true;
            this.ScannerTipsLab.ForeColor = System.Drawing.Color.DeepPink;
            this.ScannerTipsLab.Location = new System.Drawing.Point(44, 10);
            this.ScannerTipsLab.Name = "ScannerTipsLab";
            this.ScannerTipsLab.Size = new System.Drawing.Size(144, 20);
            this.ScannerTipsLab.TabIndex = 0;
            this.ScannerTipsLab.Text = "请点击开始扫码按钮";
            // 
            // QrBar_pb
            // 
            this.QrBar_pb.Image = ((System.Drawing.Image)(resources.GetObject("QrBar_pb.Image")));
            this.QrBar_pb.Location = new System.Drawing.Point(3, 0);
            this.QrBar_pb.Name = "QrBar_pb";
            this.QrBar_pb.Size = new System.Drawing.Size(35, 35);
            this.QrBar_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.QrBar_pb.TabIndex = 2;
            this.QrBar_pb.TabStop = false;
            this.QrBar_pb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.QrBar_pb_MouseDoubleClick);
            // 
            // InputWaySelPanel
            // 
            this.InputWaySelPanel.Controls.Add(this.ManualInputPanel);
            this.InputWaySelPanel.Controls.Add(this.CodeScannerInputPanel);
            this.InputWaySelPanel.Controls.Add(this.WxScanInputPanel);
            this.InputWaySelPanel.Controls.Add(this.RdPdfInputPanel);
            this.InputWaySelPanel.Location = new System.Drawing.Point(10, 25);
            this.InputWaySelPanel.Name = "InputWaySelPanel";
            this.InputWaySelPanel.Size = new System.Drawing.Size(356, 82);
            this.InputWaySelPanel.TabIndex = 126;
            // 
            // ManualInputPanel
            // 
            this.ManualInputPanel.Controls.Add(this.ManualInputPb);
            this.ManualInputPanel.Controls.Add(this.ManualInputLab);
            this.ManualInputPanel.Location = new System.Drawing.Point(3, 7);
            this.ManualInputPanel.Name = "ManualInputPanel";
            this.ManualInputPanel.Size = new System.Drawing.Size(81, 72);
            this.ManualInputPanel.TabIndex = 125;
            // 
            // ManualInputPb
            // 
            this.ManualInputPb.Image = ((System.Drawing.Image)(resources.GetObject("ManualInputPb.Image")));
            this.ManualInputPb.Location = new System.Drawing.Point(23, 4);
            this.ManualInputPb.Name = "ManualInputPb";
            this.ManualInputPb.Size = new System.Drawing.Size(40, 40);
            this.ManualInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ManualInputPb.TabIndex = 124;
            this.ManualInputPb.TabStop = false;
            this.ManualInputPb.Click += new System.EventHandler(this.ManualInputPb_Click);
            this.ManualInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.ManualInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.ManualInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // ManualInputLab
            // 
            this.ManualInputLab.AutoSize = true;
            this.ManualInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ManualInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ManualInputLab.Location = new System.Drawing.Point(17, 49);
            this.ManualInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ManualInputLab.Name = "ManualInputLab";
            this.ManualInputLab.Size = new System.Drawing.Size(51, 16);
            this.ManualInputLab.TabIndex = 10;
            this.ManualInputLab.Text = "手工录入";
            // 
            // CodeScannerInputPanel
            // 
            this.CodeScannerInputPanel.Controls.Add(this.CodeScannerInputPb);
            this.CodeScannerInputPanel.Controls.Add(this.CodeScannerInputLab);
            this.CodeScannerInputPanel.Location = new System.Drawing.Point(167, 7);
            this.CodeScannerInputPanel.Name = "CodeScannerInputPanel";
            this.CodeScannerInputPanel.Size = new System.Drawing.Size(81, 72);
            this.CodeScannerInputPanel.TabIndex = 125;
            // 
            // CodeScannerInputPb
            // 
            this.CodeScannerInputPb.Image = ((System.Drawing.Image)(resources.GetObject("CodeScannerInputPb.Image")));
            this.CodeScannerInputPb.Location = new System.Drawing.Point(21, 4);
            this.CodeScannerInputPb.Name = "CodeScannerInputPb";
            this.CodeScannerInputPb.Size = new System.Drawing.Size(40, 40);
            this.CodeScannerInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CodeScannerInputPb.TabIndex = 124;
            this.CodeScannerInputPb.TabStop = false;
            this.CodeScannerInputPb.Click += new System.EventHandler(this.CodeScannerInputPb_Click);
            this.CodeScannerInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.CodeScannerInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.CodeScannerInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // CodeScannerInputLab
            // 
            this.CodeScannerInputLab.AutoSize = true;
            this.CodeScannerInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CodeScannerInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CodeScannerInputLab.Location = new System.Drawing.Point(10, 49);
            this.CodeScannerInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CodeScannerInputLab.Name = "CodeScannerInputLab";
            this.CodeScannerInputLab.Size = new System.Drawing.Size(62, 16);
            this.CodeScannerInputLab.TabIndex = 10;
            this.CodeScannerInputLab.Text = "扫码枪录入";
            // 
            // WxScanInputPanel
            // 
            this.WxScanInputPanel.BackColor = System.Drawing.Color.White;
            this.WxScanInputPanel.Controls.Add(this.WxScanInputPb);
            this.WxScanInputPanel.Controls.Add(this.WxScanInputLab);
            this.WxScanInputPanel.Location = new System.Drawing.Point(249, 7);
            this.WxScanInputPanel.Name = "WxScanInputPanel";
            this.WxScanInputPanel.Size = new System.Drawing.Size(81, 72);
            this.WxScanInputPanel.TabIndex = 125;
            // 
            // WxScanInputPb
            // 
            this.WxScanInputPb.Image = ((System.Drawing.Image)(resources.GetObject("WxScanInputPb.Image")));
            this.WxScanInputPb.Location = new System.Drawing.Point(21, 4);
            this.WxScanInputPb.Name = "WxScanInputPb";
            this.WxScanInputPb.Size = new System.Drawing.Size(40, 40);
            this.WxScanInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WxScanInputPb.TabIndex = 124;
            this.WxScanInputPb.TabStop = false;
            this.WxScanInputPb.Click += new System.EventHandler(this.WxScanInputPb_Click);
            this.WxScanInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.WxScanInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.WxScanInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // WxScanInputLab
            // 
            this.WxScanInputLab.AutoSize = true;
            this.WxScanInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WxScanInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WxScanInputLab.Location = new System.Drawing.Point(4, 49);
            this.WxScanInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.WxScanInputLab.Name = "WxScanInputLab";
            this.WxScanInputLab.Size = new System.Drawing.Size(73, 16);
            this.WxScanInputLab.TabIndex = 10;
            this.WxScanInputLab.Text = "微信扫码录入";
            // 
            // RdPdfInputPanel
            // 
            this.RdPdfInputPanel.BackColor = System.Drawing.Color.White;
            this.RdPdfInputPanel.Controls.Add(this.RdPdfInputPb);
            this.RdPdfInputPanel.Controls.Add(this.RdPdfInputLab);
            this.RdPdfInputPanel.Location = new System.Drawing.Point(85, 7);
            this.RdPdfInputPanel.Name = "RdPdfInputPanel";
            this.RdPdfInputPanel.Size = new System.Drawing.Size(81, 72);
            this.RdPdfInputPanel.TabIndex = 125;
            // 
            // RdPdfInputPb
            // 
            this.RdPdfInputPb.Image = ((System.Drawing.Image)(resources.GetObject("RdPdfInputPb.Image")));
            this.RdPdfInputPb.Location = new System.Drawing.Point(21, 4);
            this.RdPdfInputPb.Name = "RdPdfInputPb";
            this.RdPdfInputPb.Size = new System.Drawing.Size(40, 40);
            this.RdPdfInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.RdPdfInputPb.TabIndex = 124;
            this.RdPdfInputPb.TabStop = false;
            this.RdPdfInputPb.Click += new System.EventHandler(this.RdPdfInputPb_Click);
            this.RdPdfInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.RdPdfInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.RdPdfInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // RdPdfInputLab
            // 
            this.RdPdfInputLab.AutoSize = true;
            this.RdPdfInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RdPdfInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RdPdfInputLab.Location = new System.Drawing.Point(5, 49);
            this.RdPdfInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.RdPdfInputLab.Name = "RdPdfInputLab";
            this.RdPdfInputLab.Size = new System.Drawing.Size(73, 16);
            this.RdPdfInputLab.TabIndex = 10;
            this.RdPdfInputLab.Text = "读取文件录入";
            // 
            // InvoQrCodeRdRsltTb
            // 
            this.InvoQrCodeRdRsltTb.BackColor = System.Drawing.Color.White;
            this.InvoQrCodeRdRsltTb.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.InvoQrCodeRdRsltTb.Location = new System.Drawing.Point(935, 52);
            this.InvoQrCodeRdRsltTb.Margin = new System.Windows.Forms.Padding(2);
            this.InvoQrCodeRdRsltTb.Name = "InvoQrCodeRdRsltTb";
            this.InvoQrCodeRdRsltTb.PasswordChar = '#';
            this.InvoQrCodeRdRsltTb.Size = new System.Drawing.Size(176, 27);
            this.InvoQrCodeRdRsltTb.TabIndex = 1;
            this.InvoQrCodeRdRsltTb.Visible = false;
            this.InvoQrCodeRdRsltTb.Enter += new System.EventHandler(this.InvoQrCodeRdRslt_tb_Enter);
            this.InvoQrCodeRdRsltTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvoQrCodeRdRsltTb_KeyDown);
            this.InvoQrCodeRdRsltTb.Leave += new System.EventHandler(this.InvoQrCodeRdRslt_tb_Leave);
            // 
            // panel32
            // 
            this.panel32.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel32.Location = new System.Drawing.Point(0, 0);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(1207, 10);
            this.panel32.TabIndex = 122;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 109);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 20);
            this.label13.TabIndex = 7;
            // 
            // TicketTaxCollectPage
            // 
            this.TicketTaxCollectPage.BackColor = System.Drawing.Color.White;
            this.TicketTaxCollectPage.Controls.Add(this.TicketSaveBtn);
            this.TicketTaxCollectPage.Controls.Add(this.TicketInfoClearBtn);
            this.TicketTaxCollectPage.Controls.Add(this.groupBox22);
            this.TicketTaxCollectPage.Controls.Add(this.groupBox21);
            this.TicketTaxCollectPage.Controls.Add(this.panel33);
            this.TicketTaxCollectPage.Controls.Add(this.TicketInputPersonBtm);
            this.TicketTaxCollectPage.Controls.Add(this.label100);
            this.TicketTaxCollectPage.Location = new System.Drawing.Point(0, 40);
            this.TicketTaxCollectPage.Name = "TicketTaxCollectPage";
            this.TicketTaxCollectPage.Size = new System.Drawing.Size(1211, 742);
            this.TicketTaxCollectPage.TabIndex = 10;
            this.TicketTaxCollectPage.Text = "运输服务票据录入     ";
            // 
            // TicketSaveBtn
            // 
            this.TicketSaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TicketSaveBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.TicketSaveBtn.ControlState = MyCtrls.ControlState.Normal;
            this.TicketSaveBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TicketSaveBtn.ForeColor = System.Drawing.Color.White;
            this.TicketSaveBtn.Location = new System.Drawing.Point(430, 545);
            this.TicketSaveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.TicketSaveBtn.Name = "TicketSaveBtn";
            this.TicketSaveBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.TicketSaveBtn.Radius = 10;
            this.TicketSaveBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.TicketSaveBtn.Size = new System.Drawing.Size(160, 45);
            this.TicketSaveBtn.TabIndex = 0;
            this.TicketSaveBtn.Text = "数 据 保 存";
            this.TicketSaveBtn.UseVisualStyleBackColor = true;
            this.TicketSaveBtn.Click += new System.EventHandler(this.TicketSaveBtn_Click);
            // 
            // TicketInfoClearBtn
            // 
            this.TicketInfoClearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TicketInfoClearBtn.BaseColor = System.Drawing.Color.PaleVioletRed;
            this.TicketInfoClearBtn.ControlState = MyCtrls.ControlState.Normal;
            this.TicketInfoClearBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TicketInfoClearBtn.ForeColor = System.Drawing.Color.White;
            this.TicketInfoClearBtn.Location = new System.Drawing.Point(605, 545);
            this.TicketInfoClearBtn.Margin = new System.Windows.Forms.Padding(2);
            this.TicketInfoClearBtn.Name = "TicketInfoClearBtn";
            this.TicketInfoClearBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.TicketInfoClearBtn.Radius = 10;
            this.TicketInfoClearBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.TicketInfoClearBtn.Size = new System.Drawing.Size(160, 45);
            this.TicketInfoClearBtn.TabIndex = 1;
            this.TicketInfoClearBtn.Text = "清 空 页 面";
            this.TicketInfoClearBtn.UseVisualStyleBackColor = true;
            this.TicketInfoClearBtn.Click += new System.EventHandler(this.TicketInfoClearBtm_Click);
            // 
            // groupBox22
            // 
            this.groupBox22.BackColor = System.Drawing.Color.White;
            this.groupBox22.Controls.Add(this.label103);
            this.groupBox22.Controls.Add(this.label101);
            this.groupBox22.Controls.Add(this.label102);
            this.groupBox22.Controls.Add(this.label96);
            this.groupBox22.Controls.Add(this.label95);
            this.groupBox22.Controls.Add(this.label94);
            this.groupBox22.Controls.Add(this.label93);
            this.groupBox22.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox22.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox22.Location = new System.Drawing.Point(0, 241);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(1211, 257);
            this.groupBox22.TabIndex = 19;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "税额计算说明：";
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label103.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label103.Location = new System.Drawing.Point(39, 212);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(428, 19);
            this.label103.TabIndex = 0;
            this.label103.Text = "公路、水路等其他旅客运输进项税额 = 票面金额÷(1+3%)×3%";
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label101.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label101.Location = new System.Drawing.Point(39, 151);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(338, 19);
            this.label101.TabIndex = 0;
            this.label101.Text = "铁路旅客运输进项税额 = 票面金额÷(1+9%)×9%";
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(22, 185);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(562, 20);
            this.label102.TabIndex = 0;
            this.label102.Text = "3.取得注明旅客身份信息的公路、水路等其他客票的，按照下列公式计算进项税额：";
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(22, 125);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(502, 20);
            this.label96.TabIndex = 0;
            this.label96.Text = "2.取得注明旅客身份信息的铁路车票的，为按照下列公式计算的进项税额：";
            this.label95.AutoSize = true;
        }

    }
}
