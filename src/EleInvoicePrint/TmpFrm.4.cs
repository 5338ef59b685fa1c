/*
 * Sets the layout, texts and click handlers for the home page tiles, the contact box and the
 * backup page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCtrls;
using FormExHelper;
using System.Net.Sockets;

using HtmlAgilityPack;

using Newtonsoft.Json;
using RestSharp;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using System.Management;
using System.Resources;

namespace EleInvoicePrint
{
    public partial class TmpFrm : FormEx
    {
       
        #region 代码部分，开发时不可见
        /// <summary>
        /// Images are looked up in the form's resources by control-name keys, so renaming a control
        /// means renaming its key too.
        /// </summary>
        private void InitializeComponentPart5()
       {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TmpFrm));
           this.PasteUkAuthInfoBtn.ForeColor = System.Drawing.Color.White;
           this.PasteUkAuthInfoBtn.Location = new System.Drawing.Point(962, 60);
           this.PasteUkAuthInfoBtn.Margin = new System.Windows.Forms.Padding(4);
           this.PasteUkAuthInfoBtn.Name = "PasteUkAuthInfoBtn";
           this.PasteUkAuthInfoBtn.Radius = 12;
           this.PasteUkAuthInfoBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.PasteUkAuthInfoBtn.Size = new System.Drawing.Size(80, 30);
           this.PasteUkAuthInfoBtn.TabIndex = 4;
           this.PasteUkAuthInfoBtn.Text = "粘贴";
           this.PasteUkAuthInfoBtn.UseVisualStyleBackColor = false;
           this.PasteUkAuthInfoBtn.Click += new System.EventHandler(this.button17_Click);
           // 
           // CopyUkIdBtn
           // 
           this.CopyUkIdBtn.BackColor = System.Drawing.Color.Transparent;
           this.CopyUkIdBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
           this.CopyUkIdBtn.ControlState = MyCtrls.ControlState.Normal;
           this.CopyUkIdBtn.ForeColor = System.Drawing.Color.White;
           this.CopyUkIdBtn.Location = new System.Drawing.Point(1046, 28);
           this.CopyUkIdBtn.Margin = new System.Windows.Forms.Padding(4);
           this.CopyUkIdBtn.Name = "CopyUkIdBtn";
           this.CopyUkIdBtn.Radius = 12;
           this.CopyUkIdBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.CopyUkIdBtn.Size = new System.Drawing.Size(80, 30);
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
           this.AuthCurUkBtn.Location = new System.Drawing.Point(1046, 60);
           this.AuthCurUkBtn.Margin = new System.Windows.Forms.Padding(4);
           this.AuthCurUkBtn.Name = "AuthCurUkBtn";
           this.AuthCurUkBtn.Radius = 12;
           this.AuthCurUkBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.AuthCurUkBtn.Size = new System.Drawing.Size(80, 30);
           this.AuthCurUkBtn.TabIndex = 5;
           this.AuthCurUkBtn.Text = "授权";
           this.AuthCurUkBtn.UseVisualStyleBackColor = false;
           this.AuthCurUkBtn.Click += new System.EventHandler(this.button19_Click);
           // 
           // AuthPageContactUsGb
           // 
           this.AuthPageContactUsGb.BackColor = System.Drawing.Color.White;
           this.AuthPageContactUsGb.Controls.Add(this.HelpPageOnlineServBtn);
           this.AuthPageContactUsGb.Controls.Add(this.label104);
           this.AuthPageContactUsGb.Controls.Add(this.label62);
           this.AuthPageContactUsGb.Controls.Add(this.label91);
           this.AuthPageContactUsGb.Controls.Add(this.wxgzh_pb);
           this.AuthPageContactUsGb.Controls.Add(this.pictureBox7);
           this.AuthPageContactUsGb.Controls.Add(this.label105);
           this.AuthPageContactUsGb.Controls.Add(this.label80);
           this.AuthPageContactUsGb.Controls.Add(this.AuthPageUrlLab);
           this.AuthPageContactUsGb.Controls.Add(this.AuthPageUrlLinkLab);
           this.AuthPageContactUsGb.Dock = System.Windows.Forms.DockStyle.Bottom;
           this.AuthPageContactUsGb.Location = new System.Drawing.Point(0, 585);
           this.AuthPageContactUsGb.Margin = new System.Windows.Forms.Padding(2);
           this.AuthPageContactUsGb.Name = "AuthPageContactUsGb";
           this.AuthPageContactUsGb.Padding = new System.Windows.Forms.Padding(2);
           this.AuthPageContactUsGb.Size = new System.Drawing.Size(1203, 149);
           this.AuthPageContactUsGb.TabIndex = 119;
           this.AuthPageContactUsGb.TabStop = false;
           this.AuthPageContactUsGb.Text = "联系我们";
           // 
           // HelpPageOnlineServBtn
           // 
           this.HelpPageOnlineServBtn.BackColor = System.Drawing.Color.Transparent;
           this.HelpPageOnlineServBtn.BaseColor = System.Drawing.Color.DeepPink;
           this.HelpPageOnlineServBtn.ControlState = MyCtrls.ControlState.Normal;
           this.HelpPageOnlineServBtn.ForeColor = System.Drawing.Color.White;
           this.HelpPageOnlineServBtn.Location = new System.Drawing.Point(113, 72);
           this.HelpPageOnlineServBtn.Margin = new System.Windows.Forms.Padding(4);
           this.HelpPageOnlineServBtn.Name = "HelpPageOnlineServBtn";
           this.HelpPageOnlineServBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.HelpPageOnlineServBtn.Size = new System.Drawing.Size(94, 35);
           this.HelpPageOnlineServBtn.TabIndex = 113;
           this.HelpPageOnlineServBtn.Text = "在线客服";
           this.toolTip1.SetToolTip(this.HelpPageOnlineServBtn, "点击此按钮直接与飞鱼客服在线沟通！");
           this.HelpPageOnlineServBtn.UseVisualStyleBackColor = false;
           this.HelpPageOnlineServBtn.Click += new System.EventHandler(this.HelpPageOnlineServBtn_Click);
           // 
           // label104
           // 
           this.label104.AutoSize = true;
           this.label104.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label104.Location = new System.Drawing.Point(27, 79);
           this.label104.Name = "label104";
           this.label104.Size = new System.Drawing.Size(73, 20);
           this.label104.TabIndex = 112;
           this.label104.Text = "软件授权:";
           // 
           // label62
           // 
           this.label62.AutoSize = true;
           this.label62.Font = new System.Drawing.Font("微软雅黑", 9F);
           this.label62.ForeColor = System.Drawing.Color.DimGray;
           this.label62.Location = new System.Drawing.Point(921, 121);
           this.label62.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
           this.label62.Name = "label62";
           this.label62.Size = new System.Drawing.Size(69, 20);
           this.label62.TabIndex = 111;
           this.label62.Text = "微信客服";
           // 
           // label91
           // 
           this.label91.AutoSize = true;
           this.label91.Font = new System.Drawing.Font("微软雅黑", 9F);
           this.label91.ForeColor = System.Drawing.Color.DimGray;
           this.label91.Location = new System.Drawing.Point(1080, 121);
           this.label91.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
           this.label91.Name = "label91";
           this.label91.Size = new System.Drawing.Size(84, 20);
           this.label91.TabIndex = 111;
           this.label91.Text = "微信公众号";
           // 
           // wxgzh_pb
           // 
           this.wxgzh_pb.Image = ((System.Drawing.Image)(resources.GetObject("wxgzh_pb.Image")));
           this.wxgzh_pb.Location = new System.Drawing.Point(1073, 16);
           this.wxgzh_pb.Margin = new System.Windows.Forms.Padding(0);
           this.wxgzh_pb.Name = "wxgzh_pb";
           this.wxgzh_pb.Size = new System.Drawing.Size(98, 98);
           this.wxgzh_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
           this.wxgzh_pb.TabIndex = 110;
           this.wxgzh_pb.TabStop = false;
           // 
           // pictureBox7
           // 
           this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
           this.pictureBox7.Location = new System.Drawing.Point(908, 18);
           this.pictureBox7.Margin = new System.Windows.Forms.Padding(2);
           this.pictureBox7.Name = "pictureBox7";
           this.pictureBox7.Size = new System.Drawing.Size(95, 95);
           this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
           this.pictureBox7.TabIndex = 22;
           this.pictureBox7.TabStop = false;
           // 
           // label105
           // 
           this.label105.AutoSize = true;
           this.label105.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label105.Location = new System.Drawing.Point(109, 39);
           this.label105.Name = "label105";
           this.label105.Size = new System.Drawing.Size(108, 20);
           this.label105.TabIndex = 21;
           this.label105.Text = "13900000000";
           // 
           // label80
           // 
           this.label80.AutoSize = true;
           this.label80.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label80.Location = new System.Drawing.Point(30, 39);
           this.label80.Name = "label80";
           this.label80.Size = new System.Drawing.Size(73, 20);
           this.label80.TabIndex = 21;
           this.label80.Text = "服务电话:";
           // 
           // AuthPageUrlLab
           // 
           this.AuthPageUrlLab.AutoSize = true;
           this.AuthPageUrlLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.AuthPageUrlLab.Location = new System.Drawing.Point(306, 39);
           this.AuthPageUrlLab.Name = "AuthPageUrlLab";
           this.AuthPageUrlLab.Size = new System.Drawing.Size(73, 20);
           this.AuthPageUrlLab.TabIndex = 14;
           this.AuthPageUrlLab.Text = "官方网站:";
           // 
           // AuthPageUrlLinkLab
           // 
           this.AuthPageUrlLinkLab.AutoSize = true;
           this.AuthPageUrlLinkLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.AuthPageUrlLinkLab.Location = new System.Drawing.Point(388, 39);
           this.AuthPageUrlLinkLab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
           this.AuthPageUrlLinkLab.Name = "AuthPageUrlLinkLab";
           this.AuthPageUrlLinkLab.Size = new System.Drawing.Size(111, 20);
           this.AuthPageUrlLinkLab.TabIndex = 13;
           this.AuthPageUrlLinkLab.TabStop = true;
           this.AuthPageUrlLinkLab.Text = "www.invoice-ledger.example";
           this.AuthPageUrlLinkLab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AuthPageUrlLinkLab_LinkClicked);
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
           this.panel26.Location = new System.Drawing.Point(3, 372);
           this.panel26.Name = "panel26";
           this.panel26.Size = new System.Drawing.Size(1205, 367);
           this.panel26.TabIndex = 123;
           // 
           // panel37
           // 
           this.panel37.Controls.Add(this.UsbKeyIdDispLab2);
           this.panel37.Controls.Add(this.OpLinkLab);
           this.panel37.Dock = System.Windows.Forms.DockStyle.Fill;
           this.panel37.Location = new System.Drawing.Point(0, 299);
           this.panel37.Name = "panel37";
           this.panel37.Size = new System.Drawing.Size(1205, 68);
           this.panel37.TabIndex = 129;
           // 
           // UsbKeyIdDispLab2
           // 
           this.UsbKeyIdDispLab2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
           this.UsbKeyIdDispLab2.AutoSize = true;
           this.UsbKeyIdDispLab2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.UsbKeyIdDispLab2.ForeColor = System.Drawing.Color.Coral;
           this.UsbKeyIdDispLab2.Location = new System.Drawing.Point(6, 40);
           this.UsbKeyIdDispLab2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
           this.UsbKeyIdDispLab2.Name = "UsbKeyIdDispLab2";
           this.UsbKeyIdDispLab2.Size = new System.Drawing.Size(221, 20);
           this.UsbKeyIdDispLab2.TabIndex = 105;
           this.UsbKeyIdDispLab2.Text = "加密锁ID: 0000000000000000";
           this.UsbKeyIdDispLab2.Visible = false;
           // 
           // OpLinkLab
           // 
           this.OpLinkLab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
           this.OpLinkLab.AutoSize = true;
           this.OpLinkLab.Font = new System.Drawing.Font("微软雅黑", 9F);
           this.OpLinkLab.Location = new System.Drawing.Point(834, 40);
           this.OpLinkLab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
           this.OpLinkLab.Name = "OpLinkLab";
           this.OpLinkLab.Size = new System.Drawing.Size(352, 20);
           this.OpLinkLab.TabIndex = 6;
           this.OpLinkLab.TabStop = true;
           this.OpLinkLab.Text = "在线客服|访问网站|使用说明|检查更新|360误报处理";
           this.toolTip1.SetToolTip(this.OpLinkLab, "鼠标点击查看详情");
           this.OpLinkLab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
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
           this.groupBox27.Size = new System.Drawing.Size(1205, 259);
           this.groupBox27.TabIndex = 128;
           this.groupBox27.TabStop = false;
           // 
           // label20
           // 
           this.label20.AutoSize = true;
           this.label20.Dock = System.Windows.Forms.DockStyle.Top;
           this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label20.ForeColor = System.Drawing.Color.Gray;
           this.label20.Location = new System.Drawing.Point(3, 207);
           this.label20.Name = "label20";
           this.label20.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
           this.label20.Size = new System.Drawing.Size(820, 24);
           this.label20.TabIndex = 127;
           this.label20.Text = "    发票真伪查验支持增值发票、全电发票和区块链发票；地方通用发票、运输服务票据和财政电子票据类暂不支持查验。";
           // 
           // label8
           // 
           this.label8.AutoSize = true;
           this.label8.Dock = System.Windows.Forms.DockStyle.Top;
           this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label8.ForeColor = System.Drawing.Color.DimGray;
           this.label8.Location = new System.Drawing.Point(3, 184);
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
           this.label151.Location = new System.Drawing.Point(3, 160);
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
           this.label150.Location = new System.Drawing.Point(3, 137);
           this.label150.Name = "label150";
           this.label150.Padding = new System.Windows.Forms.Padding(15, 2, 0, 2);
           this.label150.Size = new System.Drawing.Size(258, 23);
           this.label150.TabIndex = 0;
           this.label150.Text = "3、支持录入的财政电子票据类型：";
           // 
           // wxgzh2_pb
           // 
           this.wxgzh2_pb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
           this.wxgzh2_pb.Location = new System.Drawing.Point(1093, 137);
           this.wxgzh2_pb.Margin = new System.Windows.Forms.Padding(2);
           this.wxgzh2_pb.Name = "wxgzh2_pb";
           this.wxgzh2_pb.Size = new System.Drawing.Size(95, 95);
           this.wxgzh2_pb.TabIndex = 124;
           this.wxgzh2_pb.TabStop = false;
           this.toolTip1.SetToolTip(this.wxgzh2_pb, "进入微信公众号可以查看最新版本升级通知和注意事项");
           // 
           // label149
           // 
           this.label149.AutoSize = true;
           this.label149.Dock = System.Windows.Forms.DockStyle.Top;
           this.label149.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label149.ForeColor = System.Drawing.Color.Gray;
           this.label149.Location = new System.Drawing.Point(3, 113);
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
           this.wxgzhTip2_lb.Location = new System.Drawing.Point(1086, 94);
           this.wxgzhTip2_lb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
           this.wxgzhTip2_lb.Name = "wxgzhTip2_lb";
           this.wxgzhTip2_lb.Size = new System.Drawing.Size(100, 38);
           this.wxgzhTip2_lb.TabIndex = 125;
           this.wxgzhTip2_lb.Text = "关注微信公众号\r\n  查阅操作说明";
           // 
           // label153
           // 
           this.label153.AutoSize = true;
           this.label153.Dock = System.Windows.Forms.DockStyle.Top;
           this.label153.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label153.ForeColor = System.Drawing.Color.DimGray;
           this.label153.Location = new System.Drawing.Point(3, 90);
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
           this.label148.Size = new System.Drawing.Size(940, 44);
           this.label148.TabIndex = 0;
           this.label148.Text = "    增值税电子普票发票、增值电子专用发票、增值税普票发票、增值税专用发票、电子发票（增值税专用发票）、电子发票（普通发票）、\r\n    区块链电子发票和部分地区通用电子发票；";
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
           this.groupBox26.Controls.Add(this.HelpPageOnlineServPb);
           this.groupBox26.Controls.Add(this.SelTicketInputBtnPanel);
           this.groupBox26.Controls.Add(this.panel25);
           this.groupBox26.Controls.Add(this.DbMgmtPanel);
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
           this.groupBox26.Size = new System.Drawing.Size(1205, 329);
           this.groupBox26.TabIndex = 120;
           this.groupBox26.TabStop = false;
           // 
           // HelpPageOnlineServPb
           // 
           this.HelpPageOnlineServPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
           this.HelpPageOnlineServPb.Image = ((System.Drawing.Image)(resources.GetObject("HelpPageOnlineServPb.Image")));
           this.HelpPageOnlineServPb.Location = new System.Drawing.Point(1162, 284);
           this.HelpPageOnlineServPb.Name = "HelpPageOnlineServPb";
           this.HelpPageOnlineServPb.Size = new System.Drawing.Size(36, 40);
           this.HelpPageOnlineServPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
           this.HelpPageOnlineServPb.TabIndex = 119;
           this.HelpPageOnlineServPb.TabStop = false;
           this.toolTip1.SetToolTip(this.HelpPageOnlineServPb, "点击直接联系飞鱼软件客服");
           this.HelpPageOnlineServPb.Click += new System.EventHandler(this.QQ_ChatPicBox_Click);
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
           this.label142.Location = new System.Drawing.Point(11, 103);
           this.label142.Name = "label142";
           this.label142.Size = new System.Drawing.Size(99, 20);
           this.label142.TabIndex = 1;
           this.label142.Text = "运输服务票据";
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
           this.toolTip1.SetToolTip(this.TicketInputPagePb, "点击进入运输服务票据录入界面");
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
           this.label138.Location = new System.Drawing.Point(24, 103);
           this.label138.Name = "label138";
           this.label138.Size = new System.Drawing.Size(69, 20);
           this.label138.TabIndex = 1;
           this.label138.Text = "记录查询";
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
           this.toolTip1.SetToolTip(this.QryRecPagePb, "点击打开历史记录查询页面\r\n");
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
           this.label144.Location = new System.Drawing.Point(18, 103);
           this.label144.Name = "label144";
           this.label144.Size = new System.Drawing.Size(84, 20);
           this.label144.TabIndex = 1;
           this.label144.Text = "备份与还原";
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
           this.toolTip1.SetToolTip(this.DbMgmtPagePb, "点击进入数据库与软件配置备份和恢复还原界面\r\n");
           this.DbMgmtPagePb.Click += new System.EventHandler(this.DbMgmtPagePb_Click);
           this.DbMgmtPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
           this.DbMgmtPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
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
           this.label140.Location = new System.Drawing.Point(16, 103);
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
           this.toolTip1.SetToolTip(this.ClientMgmntPagePb, "点击进入客户端电脑连接管理界面\r\n");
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
           this.label147.Location = new System.Drawing.Point(9, 103);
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
           this.ExpPersonMgmtPagePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
           this.ExpPersonMgmtPagePb.TabIndex = 0;
           this.ExpPersonMgmtPagePb.TabStop = false;
           this.toolTip1.SetToolTip(this.ExpPersonMgmtPagePb, "点击打开报销人员管理界面\r\n");
           this.ExpPersonMgmtPagePb.Click += new System.EventHandler(this.ExpPersonMgmtPagePb_Click);
           this.ExpPersonMgmtPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
           this.ExpPersonMgmtPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
           // 
           // OptSettingPanel
           // 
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
           this.label146.Location = new System.Drawing.Point(26, 103);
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
           this.toolTip1.SetToolTip(this.OptSettingPagePb, "点击打开更多设定界面\r\n");
           this.OptSettingPagePb.Click += new System.EventHandler(this.OptSettingPagePb_Click);
           this.OptSettingPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
           this.OptSettingPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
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
           this.label155.Location = new System.Drawing.Point(10, 103);
           this.label155.Name = "label155";
           this.label155.Size = new System.Drawing.Size(99, 20);
           this.label155.TabIndex = 1;
           this.label155.Text = "操作人员管理";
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
           this.toolTip1.SetToolTip(this.UserMgmtBtnPb, "点击打开软件操作人员管理界面\r\n");
           this.UserMgmtBtnPb.Click += new System.EventHandler(this.UserMgmtBtnPb_Click);
           this.UserMgmtBtnPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
           this.UserMgmtBtnPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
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
           this.toolTip1.SetToolTip(this.EleBillIputPagePb, "点击进入财政票据票据录入界面\r\n");
           this.EleBillIputPagePb.Click += new System.EventHandler(this.EleBillIputPagePb_Click);
           this.EleBillIputPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
           this.EleBillIputPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
           // 
           // label4
           // 
           this.label4.AutoSize = true;
           this.label4.Location = new System.Drawing.Point(9, 103);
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
           this.label143.Location = new System.Drawing.Point(24, 103);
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
           this.toolTip1.SetToolTip(this.LogoutPb, "点击退出当前已登录的用户");
           this.LogoutPb.Click += new System.EventHandler(this.LogoutPb_Click);
           this.LogoutPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
           this.LogoutPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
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
           this.toolTip1.SetToolTip(this.InvoInputPagePb, "点击进入发票数据录入界面");
           this.InvoInputPagePb.Click += new System.EventHandler(this.InvoInputPagePb_Click);
           this.InvoInputPagePb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
           this.InvoInputPagePb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
           // 
           // label136
           // 
           this.label136.AutoSize = true;
           this.label136.Location = new System.Drawing.Point(10, 103);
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
           this.dbMgmtPage.Text = "备份与还原      ";
           this.dbMgmtPage.UseVisualStyleBackColor = true;
           // 
           // DbBackupGroupBox
           // 
           this.DbBackupGroupBox.BackColor = System.Drawing.Color.White;
           this.DbBackupGroupBox.Controls.Add(this.ShkdbBtn);
           this.DbBackupGroupBox.Controls.Add(this.ShrinkTempDbBtn);
           this.DbBackupGroupBox.Controls.Add(this.DbAutoBakResvFilesCntNumUd);
           this.DbBackupGroupBox.Controls.Add(this.RefreshAutoBakDbPlanStatBtn);
           this.DbBackupGroupBox.Controls.Add(this.OpenAutoBakDbPlanBtn);
           this.DbBackupGroupBox.Controls.Add(this.CloseAutoBakDbPlanBtn);
           this.DbBackupGroupBox.Controls.Add(this.AutoBakDbStatIndicateBtn);
           this.DbBackupGroupBox.Controls.Add(this.UpdAutoBakDbPlanBtn);
           this.DbBackupGroupBox.Controls.Add(this.ChgAutoBakDbPlanPathBtn);
           this.DbBackupGroupBox.Controls.Add(this.DbAutoBakupDTP);
           this.DbBackupGroupBox.Controls.Add(this.label78);
           this.DbBackupGroupBox.Controls.Add(this.label69);
           this.DbBackupGroupBox.Controls.Add(this.label79);
           this.DbBackupGroupBox.Controls.Add(this.label81);
           this.DbBackupGroupBox.Controls.Add(this.label82);
           this.DbBackupGroupBox.Controls.Add(this.SqlAutoBakupPathTb);
           this.DbBackupGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
           this.DbBackupGroupBox.Location = new System.Drawing.Point(0, 125);
           this.DbBackupGroupBox.Name = "DbBackupGroupBox";
           this.DbBackupGroupBox.Size = new System.Drawing.Size(1211, 463);
           this.DbBackupGroupBox.TabIndex = 114;
           this.DbBackupGroupBox.TabStop = false;
           this.DbBackupGroupBox.Text = "数据库自动备份计划";
           // 
           // ShkdbBtn
           // 
           this.ShkdbBtn.BaseColor = System.Drawing.Color.DimGray;
           this.ShkdbBtn.ControlState = MyCtrls.ControlState.Normal;
           this.ShkdbBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.ShkdbBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
           this.ShkdbBtn.Location = new System.Drawing.Point(503, 146);
           this.ShkdbBtn.Name = "ShkdbBtn";
           this.ShkdbBtn.Radius = 10;
           this.ShkdbBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.ShkdbBtn.Size = new System.Drawing.Size(95, 35);
           this.ShkdbBtn.TabIndex = 115;
           this.ShkdbBtn.Text = "Shkdb";
           this.ShkdbBtn.UseVisualStyleBackColor = true;
           this.ShkdbBtn.Visible = false;
           this.ShkdbBtn.Click += new System.EventHandler(this.ShkdbBtn_Click);
           // 
           // ShrinkTempDbBtn
           // 
           this.ShrinkTempDbBtn.BaseColor = System.Drawing.Color.DimGray;
           this.ShrinkTempDbBtn.ControlState = MyCtrls.ControlState.Normal;
           this.ShrinkTempDbBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.ShrinkTempDbBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
           this.ShrinkTempDbBtn.Location = new System.Drawing.Point(604, 146);
           this.ShrinkTempDbBtn.Name = "ShrinkTempDbBtn";
           this.ShrinkTempDbBtn.Radius = 10;
           this.ShrinkTempDbBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.ShrinkTempDbBtn.Size = new System.Drawing.Size(95, 35);
           this.ShrinkTempDbBtn.TabIndex = 115;
           this.ShrinkTempDbBtn.Text = "Rpdb";
           this.ShrinkTempDbBtn.UseVisualStyleBackColor = true;
           this.ShrinkTempDbBtn.Visible = false;
           this.ShrinkTempDbBtn.Click += new System.EventHandler(this.ShrinkTempDbBtn_Click);
           // 
           // DbAutoBakResvFilesCntNumUd
           // 
           this.DbAutoBakResvFilesCntNumUd.BackColor = System.Drawing.Color.White;
           this.DbAutoBakResvFilesCntNumUd.Location = new System.Drawing.Point(401, 45);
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
           this.RefreshAutoBakDbPlanStatBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.RefreshAutoBakDbPlanStatBtn.Size = new System.Drawing.Size(118, 35);
           this.RefreshAutoBakDbPlanStatBtn.TabIndex = 113;
           this.RefreshAutoBakDbPlanStatBtn.Text = "刷  新 状 态";
           this.RefreshAutoBakDbPlanStatBtn.UseVisualStyleBackColor = true;
           this.RefreshAutoBakDbPlanStatBtn.Click += new System.EventHandler(this.RefreshAutoBakDbPlanStatBtn_Click);
           // 
           // OpenAutoBakDbPlanBtn
           // 
           this.OpenAutoBakDbPlanBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
           this.OpenAutoBakDbPlanBtn.ControlState = MyCtrls.ControlState.Normal;
           this.OpenAutoBakDbPlanBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.OpenAutoBakDbPlanBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
           this.OpenAutoBakDbPlanBtn.Location = new System.Drawing.Point(833, 146);
           this.OpenAutoBakDbPlanBtn.Name = "OpenAutoBakDbPlanBtn";
           this.OpenAutoBakDbPlanBtn.Radius = 10;
           this.OpenAutoBakDbPlanBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.OpenAutoBakDbPlanBtn.Size = new System.Drawing.Size(118, 35);
           this.OpenAutoBakDbPlanBtn.TabIndex = 113;
           this.OpenAutoBakDbPlanBtn.Text = "开 启 计 划 ";
           this.OpenAutoBakDbPlanBtn.UseVisualStyleBackColor = true;
           this.OpenAutoBakDbPlanBtn.Click += new System.EventHandler(this.OpenAutoBakDbPlanBtn_Click);
           // 
           // CloseAutoBakDbPlanBtn
           // 
           this.CloseAutoBakDbPlanBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
           this.CloseAutoBakDbPlanBtn.ControlState = MyCtrls.ControlState.Normal;
           this.CloseAutoBakDbPlanBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.CloseAutoBakDbPlanBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
           this.CloseAutoBakDbPlanBtn.Location = new System.Drawing.Point(958, 146);
           this.CloseAutoBakDbPlanBtn.Name = "CloseAutoBakDbPlanBtn";
           this.CloseAutoBakDbPlanBtn.Radius = 10;
           this.CloseAutoBakDbPlanBtn.RoundStyle = MyCtrls.RoundStyle.All;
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
           this.AutoBakDbStatIndicateBtn.Radius = 32;
           this.AutoBakDbStatIndicateBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.AutoBakDbStatIndicateBtn.Size = new System.Drawing.Size(35, 35);
           this.AutoBakDbStatIndicateBtn.TabIndex = 113;
           this.AutoBakDbStatIndicateBtn.UseVisualStyleBackColor = true;
           this.AutoBakDbStatIndicateBtn.Click += new System.EventHandler(this.AutoBakDbStatIndicateBtn_Click);
           this.AutoBakDbStatIndicateBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AutoBakDbStatIndicateBtn_MouseClick);
           // 
           // UpdAutoBakDbPlanBtn
           // 
           this.UpdAutoBakDbPlanBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
           this.UpdAutoBakDbPlanBtn.ControlState = MyCtrls.ControlState.Normal;
           this.UpdAutoBakDbPlanBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.UpdAutoBakDbPlanBtn.ForeColor = System.Drawing.Color.White;
           this.UpdAutoBakDbPlanBtn.Location = new System.Drawing.Point(1083, 146);
           this.UpdAutoBakDbPlanBtn.Name = "UpdAutoBakDbPlanBtn";
           this.UpdAutoBakDbPlanBtn.Radius = 10;
           this.UpdAutoBakDbPlanBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.UpdAutoBakDbPlanBtn.Size = new System.Drawing.Size(115, 35);
           this.UpdAutoBakDbPlanBtn.TabIndex = 113;
           this.UpdAutoBakDbPlanBtn.Text = "更 新 计 划 ";
           this.UpdAutoBakDbPlanBtn.UseVisualStyleBackColor = true;
           this.UpdAutoBakDbPlanBtn.Click += new System.EventHandler(this.UpdateAutoBakupPlanBtn_Click);
           // 
           // ChgAutoBakDbPlanPathBtn
           // 
           this.ChgAutoBakDbPlanPathBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
           this.ChgAutoBakDbPlanPathBtn.ControlState = MyCtrls.ControlState.Normal;
           this.ChgAutoBakDbPlanPathBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.ChgAutoBakDbPlanPathBtn.ForeColor = System.Drawing.Color.White;
           this.ChgAutoBakDbPlanPathBtn.Location = new System.Drawing.Point(1083, 86);
           this.ChgAutoBakDbPlanPathBtn.Name = "ChgAutoBakDbPlanPathBtn";
           this.ChgAutoBakDbPlanPathBtn.Radius = 10;
           this.ChgAutoBakDbPlanPathBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.ChgAutoBakDbPlanPathBtn.Size = new System.Drawing.Size(115, 35);
           this.ChgAutoBakDbPlanPathBtn.TabIndex = 113;
           this.ChgAutoBakDbPlanPathBtn.Text = "更 改 路 径 ";
           this.ChgAutoBakDbPlanPathBtn.UseVisualStyleBackColor = true;
           this.ChgAutoBakDbPlanPathBtn.Click += new System.EventHandler(this.ChgAutoBakDbPlanPathBtn_Click);
           // 
           // DbAutoBakupDTP
           // 
           this.DbAutoBakupDTP.Format = System.Windows.Forms.DateTimePickerFormat.Time;
           this.DbAutoBakupDTP.Location = new System.Drawing.Point(128, 45);
           this.DbAutoBakupDTP.Name = "DbAutoBakupDTP";
           this.DbAutoBakupDTP.ShowUpDown = true;
           this.DbAutoBakupDTP.Size = new System.Drawing.Size(124, 27);
           this.DbAutoBakupDTP.TabIndex = 1;
           this.DbAutoBakupDTP.Value = new System.DateTime(2019, 8, 10, 12, 0, 0, 0);
           // 
           // label78
           // 
           this.label78.AutoSize = true;
           this.label78.Location = new System.Drawing.Point(286, 48);
           this.label78.Name = "label78";
           this.label78.Size = new System.Drawing.Size(103, 20);
           this.label78.TabIndex = 2;
           this.label78.Text = "备份保留份数:";
           // 
           // label69
           // 
           this.label69.AutoSize = true;
           this.label69.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label69.ForeColor = System.Drawing.Color.SteelBlue;
           this.label69.Location = new System.Drawing.Point(18, 213);
           this.label69.Name = "label69";
           this.label69.Size = new System.Drawing.Size(948, 120);
           this.label69.TabIndex = 112;
           this.label69.Text = "注意事项：\r\n1、使用软件过程中请开启自动备份计划，并勾选退出系统是自动备份数据库选项；\r\n2、自动备份路径建议选择非系统盘；\r\n3、更改备份计划任务后，请单击“更新计划”按钮生效；\r\n4、自动备份计划只有在软件运行中才能执行；\r\n5、为保证数据安全，除自动备份外建议定期进行手工备份，并把" +
    "备份文件拷贝至其他设备进行冗余备份，避免本机电脑硬盘故障时数据丢失！";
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
           this.label79.Click += new System.EventHandler(this.label79_Click);
           // 
           // label81
           // 
           this.label81.AutoSize = true;
           this.label81.Location = new System.Drawing.Point(18, 97);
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
           this.label82.Text = "执行备份时间:";
           // 
           // SqlAutoBakupPathTb
           // 
           this.SqlAutoBakupPathTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.SqlAutoBakupPathTb.BackColor = System.Drawing.Color.White;
           this.SqlAutoBakupPathTb.Location = new System.Drawing.Point(128, 90);
           this.SqlAutoBakupPathTb.Name = "SqlAutoBakupPathTb";
           this.SqlAutoBakupPathTb.ReadOnly = true;
           this.SqlAutoBakupPathTb.Size = new System.Drawing.Size(948, 27);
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
           this.MiniSqlDbOpGb.Controls.Add(this.SqlDbPortTb);
           this.MiniSqlDbOpGb.Controls.Add(this.label83);
           this.MiniSqlDbOpGb.Controls.Add(this.ServDbIpTb);
           this.MiniSqlDbOpGb.Controls.Add(this.label84);
           this.MiniSqlDbOpGb.Dock = System.Windows.Forms.DockStyle.Top;
           this.MiniSqlDbOpGb.Location = new System.Drawing.Point(0, 8);
           this.MiniSqlDbOpGb.Name = "MiniSqlDbOpGb";
           this.MiniSqlDbOpGb.Size = new System.Drawing.Size(1211, 117);
           this.MiniSqlDbOpGb.TabIndex = 113;
           this.MiniSqlDbOpGb.TabStop = false;
           this.MiniSqlDbOpGb.Text = "MiniSql数据库辅助管理";
           // 
           // CheckMinisqlLinkBtn
           // 
           this.CheckMinisqlLinkBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
           this.CheckMinisqlLinkBtn.ControlState = MyCtrls.ControlState.Normal;
           this.CheckMinisqlLinkBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.CheckMinisqlLinkBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
           this.CheckMinisqlLinkBtn.Location = new System.Drawing.Point(1043, 27);
           this.CheckMinisqlLinkBtn.Name = "CheckMinisqlLinkBtn";
           this.CheckMinisqlLinkBtn.Radius = 10;
           this.CheckMinisqlLinkBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.CheckMinisqlLinkBtn.Size = new System.Drawing.Size(115, 35);
           this.CheckMinisqlLinkBtn.TabIndex = 113;
           this.CheckMinisqlLinkBtn.Text = "检 测 连 接 ";
           this.CheckMinisqlLinkBtn.UseVisualStyleBackColor = true;
           this.CheckMinisqlLinkBtn.Click += new System.EventHandler(this.CheckMinisqlLinkBtn_Click);
           // 
           // OpenMinisqlBtn
           // 
           this.OpenMinisqlBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
           this.OpenMinisqlBtn.ControlState = MyCtrls.ControlState.Normal;
           this.OpenMinisqlBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.OpenMinisqlBtn.ForeColor = System.Drawing.Color.White;
           this.OpenMinisqlBtn.Location = new System.Drawing.Point(922, 27);
           this.OpenMinisqlBtn.Name = "OpenMinisqlBtn";
           this.OpenMinisqlBtn.Radius = 10;
           this.OpenMinisqlBtn.RoundStyle = MyCtrls.RoundStyle.All;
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
           this.RepairMiniSqlDbBtn.Location = new System.Drawing.Point(1043, 65);
           this.RepairMiniSqlDbBtn.Name = "RepairMiniSqlDbBtn";
           this.RepairMiniSqlDbBtn.Radius = 10;
           this.RepairMiniSqlDbBtn.RoundStyle = MyCtrls.RoundStyle.All;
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
           this.StopMiniSqlBtn.Location = new System.Drawing.Point(922, 65);
           this.StopMiniSqlBtn.Name = "StopMiniSqlBtn";
           this.StopMiniSqlBtn.Radius = 10;
           this.StopMiniSqlBtn.RoundStyle = MyCtrls.RoundStyle.All;
           this.StopMiniSqlBtn.Size = new System.Drawing.Size(115, 35);
           this.StopMiniSqlBtn.TabIndex = 113;
           this.StopMiniSqlBtn.Text = "停  止 ";
           this.StopMiniSqlBtn.UseVisualStyleBackColor = true;
           this.StopMiniSqlBtn.Click += new System.EventHandler(this.StopMiniSqlBtn_Click);
           
        }

        #endregion

    }
}
