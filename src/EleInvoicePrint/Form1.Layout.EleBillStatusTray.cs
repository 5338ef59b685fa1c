/*
 * Configures the fiscal receipt entry controls, status bar, tray icon, context menus and timers on
 * the form, and wires their events to Form1's handlers.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FormExHelper;
using System.Data.SQLite;
using Newtonsoft.Json;
using System.Web;
using System.Windows.Forms.VisualStyles;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.ComponentModel;
using NPOI.SS.Util;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;


using System.Drawing;

using MyCtrls;
using System.Net.Mime;
using CefSharp.WinForms;
using CefSharp;

#endregion

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {

        #region 财政电子票据录入相关

        /// <summary>
        /// Only sets properties, so every control field must already be constructed. The hidden
        /// date picker sits at the same point as the date text box.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));

            #region 财政电子票据数据录入：

            //
            // EleBillStartScanQrCodeBtn
            //
            this.EleBillStartScanQrCodeBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillStartScanQrCodeBtn.Location = new System.Drawing.Point(283, 575);
            this.EleBillStartScanQrCodeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillStartScanQrCodeBtn.Name = "EleBillStartScanQrCodeBtn";
            this.EleBillStartScanQrCodeBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillStartScanQrCodeBtn.Radius = 10;
            this.EleBillStartScanQrCodeBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillStartScanQrCodeBtn.Size = new System.Drawing.Size(160, 45);
            this.EleBillStartScanQrCodeBtn.TabIndex = 127;
            this.EleBillStartScanQrCodeBtn.Text = "开 始 扫 码";
            this.EleBillStartScanQrCodeBtn.UseVisualStyleBackColor = true;
            this.EleBillStartScanQrCodeBtn.Click += new System.EventHandler(this.EleBillStartScanQrCodeBtn_Click);
            // 
            // EleBillDatSaveBtn
            // 
            this.EleBillDatSaveBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
            this.EleBillDatSaveBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillDatSaveBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillDatSaveBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillDatSaveBtn.Location = new System.Drawing.Point(621, 575);
            this.EleBillDatSaveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillDatSaveBtn.Name = "EleBillDatSaveBtn";
            this.EleBillDatSaveBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillDatSaveBtn.Radius = 10;
            this.EleBillDatSaveBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillDatSaveBtn.Size = new System.Drawing.Size(160, 45);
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
            this.EleBillStartRdPdfBtn.Location = new System.Drawing.Point(452, 575);
            this.EleBillStartRdPdfBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillStartRdPdfBtn.Name = "EleBillStartRdPdfBtn";
            this.EleBillStartRdPdfBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillStartRdPdfBtn.Radius = 10;
            this.EleBillStartRdPdfBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillStartRdPdfBtn.Size = new System.Drawing.Size(160, 45);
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
            this.EleBillInputAreaGb.Controls.Add(this.EleBillBuyerTb);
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
            this.EleBillInputAreaGb.Size = new System.Drawing.Size(1205, 322);
            this.EleBillInputAreaGb.TabIndex = 123;
            this.EleBillInputAreaGb.TabStop = false;
            this.EleBillInputAreaGb.Text = "财政票据数据录入：";
            // 
            // EleBillSelInvoFilePathBtn
            // 
            this.EleBillSelInvoFilePathBtn.BackColor = System.Drawing.Color.Transparent;
            this.EleBillSelInvoFilePathBtn.BaseColor = System.Drawing.Color.LightCoral;
            this.EleBillSelInvoFilePathBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EleBillSelInvoFilePathBtn.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillSelInvoFilePathBtn.ForeColor = System.Drawing.Color.White;
            this.EleBillSelInvoFilePathBtn.Location = new System.Drawing.Point(562, 235);
            this.EleBillSelInvoFilePathBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillSelInvoFilePathBtn.Name = "EleBillSelInvoFilePathBtn";
            this.EleBillSelInvoFilePathBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.EleBillSelInvoFilePathBtn.Radius = 10;
            this.EleBillSelInvoFilePathBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EleBillSelInvoFilePathBtn.Size = new System.Drawing.Size(78, 30);
            this.EleBillSelInvoFilePathBtn.TabIndex = 17;
            this.EleBillSelInvoFilePathBtn.Text = "选择/更改 ";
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
            this.EleBillAreaDipLab.Size = new System.Drawing.Size(51, 20);
            this.EleBillAreaDipLab.TabIndex = 16;
            this.EleBillAreaDipLab.Text = "黑龙江";
            // 
            // EleBillSellerTb
            // 
            this.EleBillSellerTb.BackColor = System.Drawing.Color.White;
            this.EleBillSellerTb.Location = new System.Drawing.Point(751, 139);
            this.EleBillSellerTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillSellerTb.Name = "EleBillSellerTb";
            this.EleBillSellerTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillSellerTb.TabIndex = 9;
            // 
            // EleBillExpTypeTb
            // 
            this.EleBillExpTypeTb.BackColor = System.Drawing.Color.White;
            this.EleBillExpTypeTb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EleBillExpTypeTb.FormattingEnabled = true;
            this.EleBillExpTypeTb.Location = new System.Drawing.Point(141, 204);
            this.EleBillExpTypeTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillExpTypeTb.Name = "EleBillExpTypeTb";
            this.EleBillExpTypeTb.Size = new System.Drawing.Size(415, 28);
            this.EleBillExpTypeTb.TabIndex = 14;
            // 
            // EleBillExpDptmntTb
            // 
            this.EleBillExpDptmntTb.BackColor = System.Drawing.Color.White;
            this.EleBillExpDptmntTb.Location = new System.Drawing.Point(751, 172);
            this.EleBillExpDptmntTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillExpDptmntTb.Name = "EleBillExpDptmntTb";
            this.EleBillExpDptmntTb.ReadOnly = true;
            this.EleBillExpDptmntTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillExpDptmntTb.TabIndex = 11;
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
            // EleBillBuyerTb
            // 
            this.EleBillBuyerTb.BackColor = System.Drawing.Color.White;
            this.EleBillBuyerTb.Location = new System.Drawing.Point(751, 106);
            this.EleBillBuyerTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillBuyerTb.Name = "EleBillBuyerTb";
            this.EleBillBuyerTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillBuyerTb.TabIndex = 7;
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
            this.EleBillFileSavePathTb.Location = new System.Drawing.Point(141, 237);
            this.EleBillFileSavePathTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillFileSavePathTb.Name = "EleBillFileSavePathTb";
            this.EleBillFileSavePathTb.ReadOnly = true;
            this.EleBillFileSavePathTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillFileSavePathTb.TabIndex = 15;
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
            this.EleBillNoTb.Location = new System.Drawing.Point(141, 74);
            this.EleBillNoTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillNoTb.Name = "EleBillNoTb";
            this.EleBillNoTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillNoTb.TabIndex = 4;
            // 
            // EleBillDateDtp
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
            this.EleBillDateDtp.CloseUp += new System.EventHandler(this.EleBillDateDtp_CloseUp);
            // 
            // EleBillCodeTb
            // 
            this.EleBillCodeTb.BackColor = System.Drawing.Color.White;
            this.EleBillCodeTb.Location = new System.Drawing.Point(141, 42);
            this.EleBillCodeTb.Margin = new System.Windows.Forms.Padding(2);
            this.EleBillCodeTb.Name = "EleBillCodeTb";
            this.EleBillCodeTb.Size = new System.Drawing.Size(415, 27);
            this.EleBillCodeTb.TabIndex = 2;
            this.EleBillCodeTb.TextChanged += new System.EventHandler(this.EleBillCodeTb_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label22.Location = new System.Drawing.Point(55, 109);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 20);
            this.label22.TabIndex = 10;
            this.label22.Text = "*票据金额:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label50.Location = new System.Drawing.Point(669, 175);
            this.label50.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(73, 20);
            this.label50.TabIndex = 10;
            this.label50.Text = "报销部门:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label51.Location = new System.Drawing.Point(62, 208);
            this.label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(73, 20);
            this.label51.TabIndex = 10;
            this.label51.Text = "票据分类:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label57.Location = new System.Drawing.Point(62, 143);
            this.label57.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(73, 20);
            this.label57.TabIndex = 10;
            this.label57.Text = "*报 销 人:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label58.Location = new System.Drawing.Point(17, 240);
            this.label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(118, 20);
            this.label58.TabIndex = 10;
            this.label58.Text = "票据源文件路径:";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label70.Location = new System.Drawing.Point(47, 175);
            this.label70.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(88, 20);
            this.label70.TabIndex = 10;
            this.label70.Text = "报销人工号:";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label72.Location = new System.Drawing.Point(691, 240);
            this.label72.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(51, 20);
            this.label72.TabIndex = 10;
            this.label72.Text = "备  注:";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label87.Location = new System.Drawing.Point(669, 142);
            this.label87.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(73, 20);
            this.label87.TabIndex = 10;
            this.label87.Text = "收款单位:";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label134.Location = new System.Drawing.Point(676, 109);
            this.label134.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(66, 20);
            this.label134.TabIndex = 10;
            this.label134.Text = "交 款 人:";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label156.Location = new System.Drawing.Point(669, 45);
            this.label156.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(73, 20);
            this.label156.TabIndex = 10;
            this.label156.Text = "*校 验 码:";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label157.Location = new System.Drawing.Point(662, 77);
            this.label157.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(80, 20);
            this.label157.TabIndex = 10;
            this.label157.Text = "*开票日期:";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label164.Location = new System.Drawing.Point(55, 77);
            this.label164.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(80, 20);
            this.label164.TabIndex = 10;
            this.label164.Text = "*票据号码:";
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(82)))), ((int)(((byte)(36)))));
            this.label166.Location = new System.Drawing.Point(55, 45);
            this.label166.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(80, 20);
            this.label166.TabIndex = 10;
            this.label166.Text = "*票据代码:";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.White;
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
            // EleBillScannerTipsAreaPanel
            // 
            this.EleBillScannerTipsAreaPanel.BackColor = System.Drawing.Color.White;
            this.EleBillScannerTipsAreaPanel.Controls.Add(this.EleBillWxScanInputTipPanel);
            this.EleBillScannerTipsAreaPanel.Controls.Add(this.EleBillScannerTipsPanel);
            this.EleBillScannerTipsAreaPanel.Location = new System.Drawing.Point(825, 26);
            this.EleBillScannerTipsAreaPanel.Name = "EleBillScannerTipsAreaPanel";
            this.EleBillScannerTipsAreaPanel.Size = new System.Drawing.Size(336, 78);
            this.EleBillScannerTipsAreaPanel.TabIndex = 127;
            this.EleBillScannerTipsAreaPanel.VisibleChanged += new System.EventHandler(this.EleBillScannerTipsAreaPanel_VisibleChanged);
            // 
            // EleBillWxScanInputTipPanel
            // 
            this.EleBillWxScanInputTipPanel.Controls.Add(this.EleBillWxScanInputTipsLab);
            this.EleBillWxScanInputTipPanel.Controls.Add(this.pictureBox4);
            this.EleBillWxScanInputTipPanel.Location = new System.Drawing.Point(3, 3);
            this.EleBillWxScanInputTipPanel.Name = "EleBillWxScanInputTipPanel";
            this.EleBillWxScanInputTipPanel.Size = new System.Drawing.Size(168, 38);
            this.EleBillWxScanInputTipPanel.TabIndex = 128;
            this.EleBillWxScanInputTipPanel.Visible = false;
            // 
            // EleBillWxScanInputTipsLab
            // 
            this.EleBillWxScanInputTipsLab.AutoSize = true;
            this.EleBillWxScanInputTipsLab.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.EleBillWxScanInputTipsLab.Location = new System.Drawing.Point(44, 7);
            this.EleBillWxScanInputTipsLab.Name = "EleBillWxScanInputTipsLab";
            this.EleBillWxScanInputTipsLab.Size = new System.Drawing.Size(114, 20);
            this.EleBillWxScanInputTipsLab.TabIndex = 0;
            this.EleBillWxScanInputTipsLab.Text = "请使用微信扫码";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(2, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(35, 35);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // EleBillScannerTipsPanel
            // 
            this.EleBillScannerTipsPanel.Controls.Add(this.EleBillScannerTipsLab);
            this.EleBillScannerTipsPanel.Controls.Add(this.pictureBox5);
            this.EleBillScannerTipsPanel.Location = new System.Drawing.Point(3, 37);
            this.EleBillScannerTipsPanel.Name = "EleBillScannerTipsPanel";
            this.EleBillScannerTipsPanel.Size = new System.Drawing.Size(191, 38);
            this.EleBillScannerTipsPanel.TabIndex = 3;
            // 
            // EleBillScannerTipsLab
            // 
            this.EleBillScannerTipsLab.AutoSize = true;
            this.EleBillScannerTipsLab.ForeColor = System.Drawing.Color.DeepPink;
            this.EleBillScannerTipsLab.Location = new System.Drawing.Point(44, 10);
            this.EleBillScannerTipsLab.Name = "EleBillScannerTipsLab";
            this.EleBillScannerTipsLab.Size = new System.Drawing.Size(144, 20);
            this.EleBillScannerTipsLab.TabIndex = 0;
            this.EleBillScannerTipsLab.Text = "请点击开始扫码按钮";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(3, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(35, 35);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 2;
            this.pictureBox5.TabStop = false;
            // 
            // EleBillInputWaySelPanel
            // 
            this.EleBillInputWaySelPanel.Controls.Add(this.EleBillManulInputPanel);
            this.EleBillInputWaySelPanel.Controls.Add(this.EleBillCodeScannerInputPanel);
            this.EleBillInputWaySelPanel.Controls.Add(this.EleBillWxScanrInputPanel);
            this.EleBillInputWaySelPanel.Controls.Add(this.EleBillRdPdfInputPanel);
            this.EleBillInputWaySelPanel.Location = new System.Drawing.Point(10, 25);
            this.EleBillInputWaySelPanel.Name = "EleBillInputWaySelPanel";
            this.EleBillInputWaySelPanel.Size = new System.Drawing.Size(356, 82);
            this.EleBillInputWaySelPanel.TabIndex = 126;
            // 
            // EleBillManulInputPanel
            // 
            this.EleBillManulInputPanel.Controls.Add(this.EleBillManulInputPb);
            this.EleBillManulInputPanel.Controls.Add(this.EleBillManualInputLab);
            this.EleBillManulInputPanel.Location = new System.Drawing.Point(3, 7);
            this.EleBillManulInputPanel.Name = "EleBillManulInputPanel";
            this.EleBillManulInputPanel.Size = new System.Drawing.Size(81, 72);
            this.EleBillManulInputPanel.TabIndex = 125;
            // 
            // EleBillManulInputPb
            // 
            this.EleBillManulInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillManulInputPb.Image")));
            this.EleBillManulInputPb.Location = new System.Drawing.Point(23, 4);
            this.EleBillManulInputPb.Name = "EleBillManulInputPb";
            this.EleBillManulInputPb.Size = new System.Drawing.Size(40, 40);
            this.EleBillManulInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EleBillManulInputPb.TabIndex = 124;
            this.EleBillManulInputPb.TabStop = false;
            this.EleBillManulInputPb.Click += new System.EventHandler(this.EleBillManulInputPb_Click);
            this.EleBillManulInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.EleBillManulInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.EleBillManulInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // EleBillManualInputLab
            // 
            this.EleBillManualInputLab.AutoSize = true;
            this.EleBillManualInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillManualInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EleBillManualInputLab.Location = new System.Drawing.Point(17, 49);
            this.EleBillManualInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EleBillManualInputLab.Name = "EleBillManualInputLab";
            this.EleBillManualInputLab.Size = new System.Drawing.Size(52, 16);
            this.EleBillManualInputLab.TabIndex = 10;
            this.EleBillManualInputLab.Text = "手工录入";
            // 
            // EleBillCodeScannerInputPanel
            // 
            this.EleBillCodeScannerInputPanel.Controls.Add(this.EleBillCodeScannerInputPb);
            this.EleBillCodeScannerInputPanel.Controls.Add(this.EleBillCodeScannerInputLab);
            this.EleBillCodeScannerInputPanel.Location = new System.Drawing.Point(167, 7);
            this.EleBillCodeScannerInputPanel.Name = "EleBillCodeScannerInputPanel";
            this.EleBillCodeScannerInputPanel.Size = new System.Drawing.Size(81, 72);
            this.EleBillCodeScannerInputPanel.TabIndex = 125;
            // 
            // EleBillCodeScannerInputPb
            // 
            this.EleBillCodeScannerInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillCodeScannerInputPb.Image")));
            this.EleBillCodeScannerInputPb.Location = new System.Drawing.Point(21, 4);
            this.EleBillCodeScannerInputPb.Name = "EleBillCodeScannerInputPb";
            this.EleBillCodeScannerInputPb.Size = new System.Drawing.Size(40, 40);
            this.EleBillCodeScannerInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EleBillCodeScannerInputPb.TabIndex = 124;
            this.EleBillCodeScannerInputPb.TabStop = false;
            this.EleBillCodeScannerInputPb.Click += new System.EventHandler(this.EleBillCodeScannerInputPb_Click);
            this.EleBillCodeScannerInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.EleBillCodeScannerInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.EleBillCodeScannerInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // EleBillCodeScannerInputLab
            // 
            this.EleBillCodeScannerInputLab.AutoSize = true;
            this.EleBillCodeScannerInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillCodeScannerInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EleBillCodeScannerInputLab.Location = new System.Drawing.Point(10, 49);
            this.EleBillCodeScannerInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EleBillCodeScannerInputLab.Name = "EleBillCodeScannerInputLab";
            this.EleBillCodeScannerInputLab.Size = new System.Drawing.Size(63, 16);
            this.EleBillCodeScannerInputLab.TabIndex = 10;
            this.EleBillCodeScannerInputLab.Text = "扫码枪录入";
            // 
            // EleBillWxScanrInputPanel
            // 
            this.EleBillWxScanrInputPanel.BackColor = System.Drawing.Color.White;
            this.EleBillWxScanrInputPanel.Controls.Add(this.EleBillWxScanrInputPb);
            this.EleBillWxScanrInputPanel.Controls.Add(this.EleBillWxScanrInputLab);
            this.EleBillWxScanrInputPanel.Location = new System.Drawing.Point(249, 7);
            this.EleBillWxScanrInputPanel.Name = "EleBillWxScanrInputPanel";
            this.EleBillWxScanrInputPanel.Size = new System.Drawing.Size(81, 72);
            this.EleBillWxScanrInputPanel.TabIndex = 125;
            // 
            // EleBillWxScanrInputPb
            // 
            this.EleBillWxScanrInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillWxScanrInputPb.Image")));
            this.EleBillWxScanrInputPb.Location = new System.Drawing.Point(21, 4);
            this.EleBillWxScanrInputPb.Name = "EleBillWxScanrInputPb";
            this.EleBillWxScanrInputPb.Size = new System.Drawing.Size(40, 40);
            this.EleBillWxScanrInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EleBillWxScanrInputPb.TabIndex = 124;
            this.EleBillWxScanrInputPb.TabStop = false;
            this.EleBillWxScanrInputPb.Click += new System.EventHandler(this.EleBillWxScanrInputPb_Click);
            this.EleBillWxScanrInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.EleBillWxScanrInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.EleBillWxScanrInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // EleBillWxScanrInputLab
            // 
            this.EleBillWxScanrInputLab.AutoSize = true;
            this.EleBillWxScanrInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillWxScanrInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EleBillWxScanrInputLab.Location = new System.Drawing.Point(4, 49);
            this.EleBillWxScanrInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EleBillWxScanrInputLab.Name = "EleBillWxScanrInputLab";
            this.EleBillWxScanrInputLab.Size = new System.Drawing.Size(74, 16);
            this.EleBillWxScanrInputLab.TabIndex = 10;
            this.EleBillWxScanrInputLab.Text = "微信扫码录入";
            // 
            // EleBillRdPdfInputPanel
            // 
            this.EleBillRdPdfInputPanel.BackColor = System.Drawing.Color.White;
            this.EleBillRdPdfInputPanel.Controls.Add(this.EleBillRdPdfInputPb);
            this.EleBillRdPdfInputPanel.Controls.Add(this.EleBillRdPdfInputLab);
            this.EleBillRdPdfInputPanel.Location = new System.Drawing.Point(85, 7);
            this.EleBillRdPdfInputPanel.Name = "EleBillRdPdfInputPanel";
            this.EleBillRdPdfInputPanel.Size = new System.Drawing.Size(81, 72);
            this.EleBillRdPdfInputPanel.TabIndex = 125;
            // 
            // EleBillRdPdfInputPb
            // 
            this.EleBillRdPdfInputPb.Image = ((System.Drawing.Image)(resources.GetObject("EleBillRdPdfInputPb.Image")));
            this.EleBillRdPdfInputPb.Location = new System.Drawing.Point(21, 4);
            this.EleBillRdPdfInputPb.Name = "EleBillRdPdfInputPb";
            this.EleBillRdPdfInputPb.Size = new System.Drawing.Size(40, 40);
            this.EleBillRdPdfInputPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EleBillRdPdfInputPb.TabIndex = 124;
            this.EleBillRdPdfInputPb.TabStop = false;
            this.EleBillRdPdfInputPb.Click += new System.EventHandler(this.EleBillRdPdfInputPb_Click);
            this.EleBillRdPdfInputPb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Obj_MouseClick);
            this.EleBillRdPdfInputPb.MouseEnter += new System.EventHandler(this.Obj_MouseEnter);
            this.EleBillRdPdfInputPb.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
            // 
            // EleBillRdPdfInputLab
            // 
            this.EleBillRdPdfInputLab.AutoSize = true;
            this.EleBillRdPdfInputLab.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EleBillRdPdfInputLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EleBillRdPdfInputLab.Location = new System.Drawing.Point(5, 49);
            this.EleBillRdPdfInputLab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EleBillRdPdfInputLab.Name = "EleBillRdPdfInputLab";
            this.EleBillRdPdfInputLab.Size = new System.Drawing.Size(73, 16);
            this.EleBillRdPdfInputLab.TabIndex = 10;
            this.EleBillRdPdfInputLab.Text = "读取PDF录入";
            // 
            // EleBillQrCodeOrgDatTb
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
            this.EleBillQrCodeOrgDatTb.Enter += new System.EventHandler(this.EleBillQrCodeOrgDatTb_Enter);
            this.EleBillQrCodeOrgDatTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EleBillQrCodeOrgDatTb_KeyDown);
            this.EleBillQrCodeOrgDatTb.Leave += new System.EventHandler(this.EleBillQrCodeOrgDatTb_Leave);
            // 
            // panel48
            // 
            this.panel48.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel48.Location = new System.Drawing.Point(3, 3);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(1205, 10);
            this.panel48.TabIndex = 125;
            // 
            // panel42
            // 
            this.panel42.BackColor = System.Drawing.Color.Gray;
            this.panel42.Location = new System.Drawing.Point(101, 81);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(819, 221);
            this.panel42.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 32);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(412, 164);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 32);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(412, 164);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // CurVerDisp_tssl
            // 
            this.CurVerDisp_tssl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(34)))), ((int)(((byte)(33)))));
            this.CurVerDisp_tssl.Name = "CurVerDisp_tssl";
            this.CurVerDisp_tssl.Size = new System.Drawing.Size(130, 21);
            this.CurVerDisp_tssl.Text = "当前版本:2.1.10.0";
            // 
            // WorkModeTssl
            // 
            this.WorkModeTssl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(34)))), ((int)(((byte)(33)))));
            this.WorkModeTssl.Name = "WorkModeTssl";
            this.WorkModeTssl.Size = new System.Drawing.Size(169, 21);
            this.WorkModeTssl.Text = "工作模式:网络版-服务器";
            // 
            // ProcStatProgBar
            // 
            this.ProcStatProgBar.AutoSize = false;
            this.ProcStatProgBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(34)))), ((int)(((byte)(33)))));
            this.ProcStatProgBar.Name = "ProcStatProgBar";
            this.ProcStatProgBar.Size = new System.Drawing.Size(260, 20);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(34)))), ((int)(((byte)(33)))));
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(73, 21);
            this.toolStripStatusLabel4.Text = "当前用户:";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(34)))), ((int)(((byte)(33)))));
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(84, 21);
            this.toolStripStatusLabel3.Text = "登录用户名";
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 20;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusStrip1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CurVerDisp_tssl,
            this.WorkModeTssl,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel3,
            this.ProcStatProgBar,
            this.toolStripStatusLabel5,
            this.NullTssl,
            this.DbAutoBakIndicateTsddbtn});
            this.statusStrip1.Location = new System.Drawing.Point(0, 824);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1211, 26);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.DoubleClick += new System.EventHandler(this.statusStrip1_DoubleClick_1);
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(34)))), ((int)(((byte)(33)))));
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(99, 21);
            this.toolStripStatusLabel5.Text = "查询到的数量";
            // 
            // NullTssl
            // 
            this.NullTssl.BackColor = System.Drawing.Color.Transparent;
            this.NullTssl.Enabled = false;
            this.NullTssl.Name = "NullTssl";
            this.NullTssl.Size = new System.Drawing.Size(97, 21);
            this.NullTssl.Text = "                      ";
            // 
            // DbAutoBakIndicateTsddbtn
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
            // timer6
            // 
            this.timer6.Interval = 60000;
            // 
            // TipsScrollTimer
            // 
            this.TipsScrollTimer.Enabled = true;
            this.TipsScrollTimer.Interval = 17;
            this.TipsScrollTimer.Tick += new System.EventHandler(this.TipsScrollTimer_Tick);
            // 
            // SocketHeartbeatTmr
            // 
            this.SocketHeartbeatTmr.Tick += new System.EventHandler(this.SocketHeartbeatTmr_Tick);
            // 
            // AutoBakDbCheckTimer
            // 
            this.AutoBakDbCheckTimer.Tick += new System.EventHandler(this.AutoBakDbCheckTimer_Tick);
            // 
            // ExperMgmtCms
            // 
            this.ExperMgmtCms.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ExperMgmtCms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExperMgmtTsmiDel});
            this.ExperMgmtCms.Name = "ExperMgmtCms";
            this.ExperMgmtCms.Size = new System.Drawing.Size(139, 28);
            // 
            // ExperMgmtTsmiDel
            // 
            this.ExperMgmtTsmiDel.Name = "ExperMgmtTsmiDel";
            this.ExperMgmtTsmiDel.Size = new System.Drawing.Size(138, 24);
            this.ExperMgmtTsmiDel.Text = "删除选择";
            this.ExperMgmtTsmiDel.Click += new System.EventHandler(this.ExperMgmtTsmiDel_Click);
            // 
            // OperCms
            // 
            this.OperCms.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.OperCms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OperCmsDelTspmi,
            this.查看密码ToolStripMenuItem});
            this.OperCms.Name = "OperCms";
            this.OperCms.Size = new System.Drawing.Size(139, 52);
            // 
            // OperCmsDelTspmi
            // 
            this.OperCmsDelTspmi.Name = "OperCmsDelTspmi";
            this.OperCmsDelTspmi.Size = new System.Drawing.Size(138, 24);
            this.OperCmsDelTspmi.Text = "删除选择";
            this.OperCmsDelTspmi.Click += new System.EventHandler(this.OperCmsDelTspmi_Click);
            // 
            // 查看密码ToolStripMenuItem
            // 
            this.查看密码ToolStripMenuItem.Name = "查看密码ToolStripMenuItem";
            this.查看密码ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.查看密码ToolStripMenuItem.Text = "查看密码";
            this.查看密码ToolStripMenuItem.Click += new System.EventHandler(this.查看密码ToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.SysCms;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // SysCms
            // 
            this.SysCms.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.SysCms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenWindowsTsmi,
            this.CloseWindowsTsmi});
            this.SysCms.Name = "SysCms";
            this.SysCms.Size = new System.Drawing.Size(109, 52);
            // 
            // OpenWindowsTsmi
            // 
            this.OpenWindowsTsmi.Name = "OpenWindowsTsmi";
            this.OpenWindowsTsmi.Size = new System.Drawing.Size(108, 24);
            this.OpenWindowsTsmi.Text = "打开";
            this.OpenWindowsTsmi.Click += new System.EventHandler(this.OpenWindowsTsmi_Click);
            // 
            // CloseWindowsTsmi
            // 
            this.CloseWindowsTsmi.Name = "CloseWindowsTsmi";
            this.CloseWindowsTsmi.Size = new System.Drawing.Size(108, 24);
            this.CloseWindowsTsmi.Text = "退出";
            this.CloseWindowsTsmi.Click += new System.EventHandler(this.CloseWindowsTsmi_Click);
            // 
            // timer4
            // 
            this.timer4.Interval = 120;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // WxMiniProgPbFlashTimer
            // 
            this.WxMiniProgPbFlashTimer.Interval = 500;
            this.WxMiniProgPbFlashTimer.Tick += new System.EventHandler(this.WxMiniProgPbFlashTimer_Tick);
            // 
            // ChkUsbKeyStateTimer
            // 
            this.ChkUsbKeyStateTimer.Interval = 30000;
            this.ChkUsbKeyStateTimer.Tick += new System.EventHandler(this.ChkUsbKeyStateTimer_Tick);
            // 
            // SocketClientHandleCms
            // 
            this.SocketClientHandleCms.ImageScalingSize = new System.Drawing.Size(20, 20);
            #endregion

        }

        #endregion
    }
}
