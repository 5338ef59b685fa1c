/*
 * Runs the main form's startup. It resets the tab pages and the temporary folder, applies OEM
 * branding from a password-protected Access table, then settles the licence state before deciding
 * how the program reaches its data. Licensing first scans port indexes for a USB key. Only when no
 * key is accepted does it fall back to a licence bound to this computer's hardware id, kept
 * RSA-encrypted in the registry, or to a 30-day trial tracked in two registry paths and a hidden
 * backup file. The work mode found along the way (single machine, server or client) then decides
 * the database type, the connection strings, the socket server and the backup schedule. Several
 * branches end early with return or by exiting the process, so later setup steps run only for the
 * modes that reach them.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using AccessHelper;
using ComputerMsg;
using DemoQrCode;
using FormExHelper;
using General.Utility;
using ICSharpCode.SharpZipLib.Zip;
using MessageBoxExHelper;
using Microsoft.Win32;
using Newtonsoft.Json;
using NormalProc;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using RestSharp;
using rsaHelper;
using Spire.Pdf;
using SQLiteUtil;
using System.Data.SqlClient;
using System.Collections.Concurrent;
using RestSharp.Serialization.Json;
using CefSharp;
using CefSharp.WinForms;
using HtmlAgilityPack;
using Com.XmlOp;
using Application = System.Windows.Forms.Application;
using CheckBox = System.Windows.Forms.CheckBox;
using Clipboard = System.Windows.Forms.Clipboard;
using DataFormats = System.Windows.Forms.DataFormats;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using Label = System.Windows.Forms.Label;
using Message = NormalProc.Message;



namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        private void Form1_Load(object sender, EventArgs e)
        {
            // Every page is removed from both tab controls, and only the company-info page and the
            // login page are attached again. The other pages stay hidden until later code sets
            // their Parent, which is how this form shows and hides tabs.
            tabControl2.TabPages.Clear();
            CopInfoSetPage.Parent = tabControl2;
            MainTabControl.TabPages.Clear();
            LoginPage.Parent = MainTabControl;

            // The invoice input picker and the electronic bill picker both start on the current
            // date and time, set in one chained assignment.
            InvoDatInputDtp.Value = EleBillDateDtp.Value = DateTime.Now;              //设置票单日期显示

            // Subscribes this form to the event raised by the more-settings user control; the
            // handler lives elsewhere in this partial class.
            EleInvoMgmtProfession.UcMoreSetPage.UcMoreSetEvent += new EventHandler(UcMoreSetEventHandler);
            // Keeps this instance in mainForm so other code can reach the running form through
            // that field.
            mainForm = this;
            // The check-results page starts detached, so it is not shown as a tab until something
            // sets its Parent again.
            CheckResPage.Parent = null;
            // Puts UserInfoDgvCb inside the user grid's own control collection, so it is drawn
            // over the grid and moves with it.
            UserMgmtDgv.Controls.Add(UserInfoDgvCb);
            TempFilePath = Path.GetTempPath();
            TempFilePath = Path.Combine(TempFilePath, "fennevel\\invoTmp\\");       //设置临时文件存储路径
            // The temporary folder is deleted with all its contents and then created again, so
            // each start of the form begins with an empty folder under the user's temp path. The
            // recursive flag is needed because the folder may still hold files from an earlier
            // run.
            if (Directory.Exists(TempFilePath))
            {
                Directory.Delete(TempFilePath, true);
            }
            Directory.CreateDirectory(TempFilePath);
            CurVerDisp_tssl.Text = "当前版本:V" + this.GetType().Assembly.GetName().Version.ToString();
            // The site link label is built in code here: layout, font, tab settings and a default
            // address text. The OEM branch below may replace that text, and the label is added to
            // flowLayoutPanel1 only in the branches that want it shown.
            CompanySite_lb.AutoSize = true;
            CompanySite_lb.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            CompanySite_lb.Name = "CompanySite_lb";
            CompanySite_lb.Size = new Size(120, 20);
            CompanySite_lb.TabIndex = 9;
            CompanySite_lb.TabStop = true;
            CompanySite_lb.Text = "www.vendor-site.example/new/";
            // Clicks on the site label go to CompanySite_lb_LinkClicked. The handler is attached
            // once here, whichever branch later decides the label's text and visibility.
            CompanySite_lb.LinkClicked += new LinkLabelLinkClickedEventHandler(CompanySite_lb_LinkClicked);
            // Makes the login page the tab control's DefaultPage.
            MainTabControl.DefaultPage = LoginPage;

            /*OEM客户授权配置信息*/
            if (File.Exists(OemConfDbFullName))
            {
                // OEM branding is read only when the configuration database file exists. The whole
                // OemInfo table is loaded from the Access file with its password, and only the
                // first row is used.
                DataSet ds = new DataSet();
                AccessHelp accessHelp = new AccessHelp();
                ds = accessHelp.GetTabAllRecord(OemConfDbFullName, OemInfoDbPsw, "OemInfo");
                // A null DataSet skips both reading the OEM fields and applying any OEM layout, so
                // the form keeps its built-in look but gets no contact labels from either branch.
                if (ds != null)
                {
                    // The row must have at least ten columns because columns 0 to 9 are read by
                    // position. These are four Y/N flags (enable, telephone, QQ, Wx), then company
                    // name, telephone, QQ, Wx, software prefix and site. If the table is empty or
                    // narrower, the OemInfo fields keep whatever values they held before.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count >= 10)
                    {
                        // Each flag is true only for the exact trimmed text Y. Lower-case y, Yes
                        // or an empty cell all give false.
                        OemInfo.fOemEn = ds.Tables[0].Rows[0][0].ToString().Trim().Equals("Y") ? true : false;
                        OemInfo.fOemSelTel = ds.Tables[0].Rows[0][1].ToString().Trim().Equals("Y") ? true : false;
                        OemInfo.fOemSelQQ = ds.Tables[0].Rows[0][2].ToString().Trim().Equals("Y") ? true : false;
                        OemInfo.fOemSelWx = ds.Tables[0].Rows[0][3].ToString().Trim().Equals("Y") ? true : false;
                        OemInfo.OemCompanyName = ds.Tables[0].Rows[0][4].ToString().Trim();
                        OemInfo.OemTel = ds.Tables[0].Rows[0][5].ToString().Trim();
                        OemInfo.OemQQ = ds.Tables[0].Rows[0][6].ToString().Trim();
                        OemInfo.OemWx = ds.Tables[0].Rows[0][7].ToString().Trim();
                        OemInfo.SoftPrefix = ds.Tables[0].Rows[0][8].ToString().Trim();
                        OemInfo.CompanySite = ds.Tables[0].Rows[0][9].ToString().Trim();
                    }
                    // The DataSet is released as soon as its values are copied into OemInfo; the
                    // rest of this branch reads only OemInfo.
                    ds.Dispose();
                    // With OEM mode on, the built-in wxgzh images and their tips are hidden, and
                    // the window title and header label are built from the OEM software prefix.
                    if (OemInfo.fOemEn)
                    {
                        wxgzh2_pb.Visible = false;
                        wxgzhTip2_lb.Visible = false;
                        wxgzh_pb.Visible = false;
                        wxgzhTip_lb.Visible = false;
                        Text = OemInfo.SoftPrefix + "电子发票台账";
                        HomePageSoftName_lb.Text = OemInfo.SoftPrefix + "电子发票台账";
                        // Centres the renamed title in the header panel. x is half the panel width
                        // minus half the label width; for example, a 600-pixel panel and a
                        // 200-pixel label give x = 200. y is also raised by half the version
                        // label's height, which leaves room for that label below the title.
                        int x = HomePageHeaderPanel.Width / 2 - HomePageSoftName_lb.Width / 2;
                        int y = HomePageHeaderPanel.Height / 2 - HomePageSoftName_lb.Height / 2 - HeaderVer_lb.Height / 2;
                        HomePageSoftName_lb.Location = new Point(x, y);
                        // A non-empty OEM site replaces the default address and is shown in the
                        // contact panel. linkLabel1 gets two link ranges cut from its own text,
                        // characters 0–1 and characters 3–7, skipping the separator at index 2.
                        if (OemInfo.CompanySite.Length > 0)
                        {
                            CompanySite_lb.Text = OemInfo.CompanySite;
                            flowLayoutPanel1.Controls.Add(CompanySite_lb);
                            linkLabel1.Text = "官网|根证书安装";
                            linkLabel1.Links.Add(0, 2, CompanySite_lb.Text);
                            linkLabel1.Links.Add(3, 5, "https://inv-veri.chinatax.gov.cn/zdaz.html");
                        }
                        else
                        {
                            // Without an OEM site, both link labels are hidden rather than showing
                            // the built-in address.
                            CompanySite_lb.Visible = false;
                            linkLabel1.Visible = false;
                        }
                        // ServPersonContactInfo is rebuilt from scratch out of the selected OEM
                        // contact fields, one CRLF-ended line per field. It is later appended to
                        // the expiry and trial-end messages.
                        ServPersonContactInfo = "";
                        if (OemInfo.fOemSelTel)
                        {
                            // The telephone is both added to the contact text and shown as its own
                            // label in the contact panel.
                            ServPersonContactInfo = "电话：" + OemInfo.OemTel + "\r\n";
                            Label tmplabel1 = new Label();
                            tmplabel1.AutoSize = true;
                            tmplabel1.Font = new Font("微软雅黑", 9F);
                            tmplabel1.Text = "电话：" + OemInfo.OemTel;
                            flowLayoutPanel1.Controls.Add(tmplabel1);
                        }
                        if (OemInfo.fOemSelQQ)
                        {
                            // QQ is added to the contact text and kept separately in
                            // ServPersonQQContactInfo, but no label is added to the panel for it.
                            ServPersonContactInfo = ServPersonContactInfo + "QQ：" + OemInfo.OemQQ + "\r\n";
                            ServPersonQQContactInfo = OemInfo.OemQQ;
                        }
                        else
                        {
                            // When QQ is not selected, every QQ chat image, QR panel and tip on
                            // the home page is hidden, so no built-in QQ contact is offered.
                            ServPersonQQContactInfo = "";
                            HomePageQrCodePanel.Visible = false;
                            QQ_ChatPicBox.Visible = false;
                            QQ_chat2_pb.Visible = false;
                            qqQrTips_lb.Visible = false;
                            qqChatTips_lb.Visible = false;
                            qqChat_pb.Visible = false;
                        }
                        if (OemInfo.fOemSelWx)
                        {
                            // The Wx contact follows the same pattern as the telephone: one line
                            // in the contact text plus a label in the panel.
                            ServPersonContactInfo = ServPersonContactInfo + "微信号：" + OemInfo.OemWx + "\r\n";
                            Label tmplabel1 = new Label();
                            tmplabel1.Font = new Font("微软雅黑", 9F);
                            tmplabel1.AutoSize = true;
                            tmplabel1.Text = "微信号：" + OemInfo.OemWx;
                            flowLayoutPanel1.Controls.Add(tmplabel1);
                        }
                        // The company name is shown only in the panel and only when non-empty; it
                        // is not added to ServPersonContactInfo.
                        if (OemInfo.OemCompanyName.Length > 0)
                        {
                            Label tmplabel1 = new Label();
                            tmplabel1.Font = new Font("微软雅黑", 9F);
                            tmplabel1.AutoSize = true;
                            tmplabel1.Text = "公司名称：" + OemInfo.OemCompanyName;
                            flowLayoutPanel1.Controls.Add(tmplabel1);
                        }
                    }
                }
            }
            else
            {
                // Without the OEM file, the built-in contact labels and the site label are added
                // to the panel in this order: QQ line, site link, then the follow notice.
                Label tmplabel1 = new Label();
                tmplabel1.AutoSize = true;
                tmplabel1.Font = new Font("微软雅黑", 9F);
                tmplabel1.Text = "QQ：10000001";
                flowLayoutPanel1.Controls.Add(tmplabel1);

                flowLayoutPanel1.Controls.Add(CompanySite_lb);
                tmplabel1 = new Label();
                tmplabel1.AutoSize = true;
                tmplabel1.Font = new Font("微软雅黑", 9F);
                tmplabel1.Text = "请关注飞鱼软件公众号查阅最新资讯与版本更新通知！";
                flowLayoutPanel1.Controls.Add(tmplabel1);

                // Four link ranges are cut from the label text by start and length: characters
                // 0–3, 5–8, 10–13 and 15–21, each range skipping the separator before it. The
                // third range carries the marker string CheckUpdate instead of an address.
                linkLabel1.Text = "访问网站|使用说明|版本检测|360误报处理";
                linkLabel1.Links.Add(0, 4, "http://www.vendor-site.example/new/");
                linkLabel1.Links.Add(5, 4, "http://www.vendor-site.example/usage-guide");
                linkLabel1.Links.Add(10, 4, "CheckUpdate");

                linkLabel1.Links.Add(15, 7, "https://www.vendor-site.example/false-positive"); //360误报处理
            }
            //获取电脑IP地址 
            try
            {
                // Any exception while reading the in-use IPv4 addresses is swallowed, so
                // CurPcInuseIpv4List keeps its earlier value and startup goes on.
                CurPcInuseIpv4List = ComputerMsg.GetHardwareMsg.getCurInuseIpv4List();
            }
            catch
            {
            }

            //窗体大小基础数据获取
            ResizeFormSize.SoftInitWidth = Width;
            // The form's starting size and position, and the starting positions of the header,
            // login, QR and invoice-input panels, are kept in ResizeFormSize as base values for
            // later relayout. They are captured here, before any resize can change them.
            ResizeFormSize.SoftInitHeight = Height;
            ResizeFormSize.SoftInitLeft = Location.X;
            ResizeFormSize.SoftInitTop = Location.Y;

            ResizeFormSize.HomePageHeaderPanelInitLeft = HomePageHeaderPanel.Location.X;
            ResizeFormSize.HomePageHeaderPanelInitTop = HomePageHeaderPanel.Location.Y;
            ResizeFormSize.HomePageLoginPanelInitLeft = HomePageLoginPanel.Location.X;
            ResizeFormSize.HomePageLoginPanelInitTop = HomePageLoginPanel.Location.Y;

            ResizeFormSize.HomePageQrCodePanelInitLeft = HomePageQrCodePanel.Location.X;
            ResizeFormSize.HomePageQrCodePanelInitTop = HomePageQrCodePanel.Location.Y;

            ResizeFormSize.InvoDatInputPanelInitLeft = InvoDatInputPanel.Location.X;
            ResizeFormSize.InvoDatInputPanelInitTop = InvoDatInputPanel.Location.Y;

            // The combo box gets an empty first item followed by the SlvArr entries, so index 0
            // stands for no value chosen.
            InvoInputSlvCb.Items.Clear();
            InvoInputSlvCb.Items.Add("");
            InvoInputSlvCb.Items.AddRange(SlvArr);

            // The licence and test flags, the key id and the logged-in user display are reset
            // before the licence checks below set them again.
            fKeyValid = false;
            fIsTesting = false;

            KeyId = string.Empty;
            label9.Visible = false;
            ProcStatProgBar.Visible = false;
            DipUserNameLab.Text = string.Empty;       //清空登录账户
            // A fresh opUserMsgClass replaces any earlier user data, and the status bar says no
            // one is logged in.
            opUserMsg = new opUserMsgClass();
            toolStripStatusLabel3.Text = "未登录";
            // The server IP and port boxes and the IP combo lists start empty. The port and IP
            // values are filled from configuration near the end of this method.
            ServDbIpTb.Text = ServSocketIpDispTb.Text = "";
            SqlDbPort_tb.Text = ServSocketPortDispTb.Text = "";
            CurPcIpDispTb.Items.Clear();
            ServSocketIpDispTb.Items.Clear();
            // The in-use IPv4 list is read a second time, here without a try block, and copied
            // into both the local IP combo and the server IP combo. A null or empty list leaves
            // both combos empty.
            List<string> tcVar = ComputerMsg.GetHardwareMsg.getCurInuseIpv4List();
            if (tcVar != null && tcVar.Count > 0)
            {
                CurPcIpDispTb.Items.AddRange(tcVar.ToArray());
                ServSocketIpDispTb.Items.AddRange(tcVar.ToArray());
            }

            DataSet tmpds = new DataSet();
            // Clears the invoice and bill area labels and the check-result amount boxes, so no
            // values from an earlier state are shown.
            InvoAreaDipLab.Text = "";
            InvoAreaDipLab.Visible = false;
            EleBillAreaDipLab.Text = "";
            ChkResInvoAmntTb.Clear();
            ChkResInvoTaxAmntTb.Clear();
            ChkResInvoTaxAndAmntTb.Clear();
            // Every working page is detached here. Later licence or work-mode code reattaches the
            // authorization page or the run mode page when it needs them.
            InvoCheckPage.Parent = null;
            getSoftAuth.Parent = null;
            InvoDatInputPage.Parent = null;
            MoreSettingPage.Parent = null;
            findPsw.Parent = null;
            dbMgmtPage.Parent = null;
            TicketTaxCollectPage.Parent = null;
            // QR images are generated at each picture box's current width and height, so the boxes
            // must already have their final size. The same address feeds both wxgzh boxes.
            string Url = "https://www.vendor-site.example/contact";
            DemoQrCode.BarcodeHelper barcodeHelper = new DemoQrCode.BarcodeHelper();
            QQ_chat2_pb.Image = DemoQrCode.BarcodeHelper.Generate1(Url, QQ_chat2_pb.Width, QQ_chat2_pb.Height);
            Url = "https://www.vendor-site.example/official-account";
            wxgzh_pb.Image = DemoQrCode.BarcodeHelper.Generate1(Url, wxgzh_pb.Width, wxgzh_pb.Height);
            wxgzh2_pb.Image = DemoQrCode.BarcodeHelper.Generate1(Url, wxgzh2_pb.Width, wxgzh2_pb.Height);
            //---------- 自动加载授权信息 ----------           
            for (int i = 0; i < Form1.ExpDbResvItemsLen; i++)
            {
                if (Form1.AuthInfo.KeyId != null && Form1.AuthInfo.KeyId.Trim() != "")
                {
                    break;
                }
                // A non-zero result from FindPort means there is no key at this index. DevicePath
                // is then cleared so the block below is skipped and the next index is tried.
                if (0 != mSoftkey.FindPort(i, ref DevicePath))           //扫描并取得端口
                {
                    DevicePath = string.Empty;
                }
                if (DevicePath != string.Empty)
                {
                    // strDate is today's date in yyyy-MM-dd form. It is written to the key, and
                    // with the dashes removed it also serves as an integer for the fallback
                    // comparisons.
                    string strDate = DateTime.Now.ToString("yyyy-MM-dd");
                    string str = "";
                    string keyids = "";
                    string hwInfo = "";
                    short rw = 50;
                    // Reads a string from the key with rw set to 50. A non-zero result is only
                    // logged to ErrLogFile, and the next index is tried.
                    int n = readstringex(ref hwInfo, rw, "ffffffff", "ffffffff");
                    if (n != 0)
                    {
                        AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   软件检测到电脑已插入加密锁，但未能读取到有效数据；错误码为：" + n.ToString());
                    }
                    else
                    {
                        // The string read from the key is RSA-decrypted with the private key. An
                        // empty result is treated as a key holding no licence and is only logged.
                        string strUsbInfo = rsaHelper.RSACrypt.decryptData(hwInfo, privatekey, "UTF-8");
                        if (strUsbInfo.Equals(string.Empty))
                        {
                            AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   软件检测到电脑已插入加密锁，但未能读取到有效授权信息（空锁）。");
                        }
                        else
                        {
                            // A valid payload has exactly five comma-separated fields: end date,
                            // key id, software type, client limit and work-mode code. Any other
                            // count, or a type other than the two USB types accepted here, is
                            // logged as a mismatched key.
                            string[] infos = strUsbInfo.Split(',');
                            if (infos.Length != 5 || (!infos[2].Equals(SoftType.EleInvoMgmtProfVerUsb) && !infos[2].Equals(SoftType.PrivonorAllSoftUsb)))
                            {
                                AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   软件已读取到加密锁，但加密锁型号与软件不匹配!");
                            }
                            else
                            {
                                str = infos[0];
                                keyids = infos[1];
                                int hk1 = 0;
                                int hk2 = 0;
                                // The key's hardware ID comes back as two integers. Each is
                                // formatted as eight upper-case hex digits and the two are joined;
                                // for example, 0x1A2B and 255 give 00001A2B000000FF. The result
                                // must equal the stored key-id field exactly, so a lower-case id
                                // in the payload never matches.
                                if ((n = mSoftkey.GetID(ref hk1, ref hk2, DevicePath)) != 0)
                                {
                                    AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   软件已读取到加密锁，但读取加密锁ID出错，错误码：" + n.ToString());
                                }
                                else if (keyids != (hk1.ToString("X8") + hk2.ToString("X8")))
                                {
                                    AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   软件已读取到加密锁，但读取到的加密锁ID与其内部ID不匹配!内部存储的ID为：" + keyids);
                                }
                                else
                                {
                                    //---------- 刷新一次授权信息 ----------
                                    keyid = keyids;
                                    // With rw set to 0, today's date is written to the key. If the
                                    // write fails, the user sees the error code and this key is
                                    // not accepted: the licence stays unset and the scan moves on.
                                    rw = 0;
                                    n = writeData(strDate, rw, "ffffffff", "ffffffff");
                                    if (n != 0)
                                    {
                                        MessageBox.Show("未能将数据与加密锁同步，错误码为：" + n.ToString() + "\r\n请将错误码反馈给服务人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        // Key accepted: the key-state timer starts, the key type
                                        // and id are recorded, the id is shown on both labels and
                                        // timer6 starts. All of this happens before the expiry
                                        // test, so an expired key is still recorded as the key in
                                        // use.
                                        ChkUsbKeyStateTimer.Enabled = true;                                      //正版授权
                                        ChkUsbKeyStateTimer.Start();
                                        AuthInfo.KeyType = KEY_TYPE.USB_KEY;
                                        Form1.AuthInfo.KeyId = keyids;
                                        UsbKeyIdDispLab.Text = UsbKeyIdDispLab2.Text = "加密锁ID:" + Form1.AuthInfo.KeyId;
                                        UsbKeyIdDispLab.Visible = UsbKeyIdDispLab2.Visible = true;
                                        timer6.Enabled = true;
                                        timer6.Start();
                                        // The fifth payload field selects the work mode: 0 single
                                        // machine, 1 server, 2 client. Other non-empty text leaves
                                        // softWorkMode unchanged. An empty field falls back to the
                                        // SingleOrNetSel and ServOrClient entries in the system
                                        // configuration file.
                                        string validInfo = infos[4].Trim();
                                        if (validInfo.Trim().Length > 0)
                                        {
                                            if (validInfo.Equals("0"))
                                            {
                                                WorkModeTssl.Text = "工作模式:单机";
                                                softWorkMode = softWorkModeEnum.SINGLE_VAR;
                                            }
                                            else if (validInfo.Equals("1"))
                                            {
                                                WorkModeTssl.Text = "工作模式:服务器";
                                                softWorkMode = softWorkModeEnum.NET_VAR_SERV;
                                            }
                                            else if (validInfo.Equals("2"))
                                            {
                                                WorkModeTssl.Text = "工作模式:客户端";
                                                softWorkMode = softWorkModeEnum.NET_VAR_CLIENT;
                                            }
                                        }
                                        else
                                        {
                                            // Configuration fallback: singleVar gives single
                                            // machine, while netVar leads to a read of
                                            // ServOrClient, where client and serv pick the two
                                            // network modes. Any other value leaves softWorkMode
                                            // unchanged.
                                            string tmpStr = SystemConfigHelper.GetConfigData(sysCfgFileName, "SingleOrNetSel", string.Empty);
                                            if (tmpStr.Equals("singleVar"))
                                            {
                                                WorkModeTssl.Text = "工作模式:单机";
                                                softWorkMode = softWorkModeEnum.SINGLE_VAR;
                                            }
                                            else if (tmpStr.Equals("netVar"))
                                            {
                                                tmpStr = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServOrClient", string.Empty);
                                                if (tmpStr.Equals("client"))
                                                {
                                                    WorkModeTssl.Text = "工作模式:客户端";
                                                    softWorkMode = softWorkModeEnum.NET_VAR_CLIENT;
                                                }
                                                else if (tmpStr.Equals("serv"))
                                                {
                                                    WorkModeTssl.Text = "工作模式:服务器";
                                                    softWorkMode = softWorkModeEnum.NET_VAR_SERV;

                                                }
                                            }
                                        }
                                        // 加密锁设定的授权软件有效期
                                        int curDateVar = 0;
                                        // The end date is parsed as a DateTime first. Only if that
                                        // fails is it read as an integer with the dashes removed,
                                        // and today's integer is filled in only when that second
                                        // parse succeeds. b1 decides which pair the later tests
                                        // use.
                                        int softEndDateVar = 0;
                                        DateTime softEndDt;
                                        bool b1 = DateTime.TryParse(str, out softEndDt);
                                        // SofeEndDate takes softEndDt even when parsing failed, in
                                        // which case it holds DateTime.MinValue.
                                        SofeEndDate = softEndDt;
                                        if (!b1)
                                        {
                                            if (int.TryParse(str.Replace("-", ""), out softEndDateVar))
                                            {
                                                int.TryParse(strDate.Replace("-", ""), out curDateVar);
                                            }
                                        }
                                        // The clock check below runs only near the end of the
                                        // licence: within three months by DateTime, or, in integer
                                        // form, when today + 300 exceeds the end value. In
                                        // yyyyMMdd digits, 300 is three steps of the month field,
                                        // so within one year it is about the same window.
                                        if ((b1 && DateTime.Now.AddMonths(3) > softEndDt) || (!b1 && curDateVar + 300 > softEndDateVar))
                                        {
                                            string tmpdt = string.Empty;
                                            rw = 0;
                                            // Reads back the date string stored at position 0 on
                                            // the key. A read failure is logged, and continue
                                            // moves on to the next device index without deciding
                                            // anything for this key.
                                            n = readstringex(ref tmpdt, rw, "ffffffff", "ffffffff");
                                            if (n != 0)
                                            {
                                                AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   软件检测到电脑已插入加密锁，但未能从加密锁中获取授权证书；错误码为：" + n.ToString());
                                                continue;
                                            }
                                            DateTime tmpDd;
                                            bool b2 = DateTime.TryParse(tmpdt, out tmpDd);
                                            int curDateVar2 = 0;
                                            int softEndDateVar2 = 0;
                                            int.TryParse(strDate.Replace("-", ""), out curDateVar2);
                                            int.TryParse(tmpdt.Replace("-", ""), out softEndDateVar2);
                                            // If the stored date is later than today (by integer
                                            // when it does not parse as a DateTime, otherwise by
                                            // DateTime), the computer clock is treated as possibly
                                            // behind and network time is requested.
                                            if ((!b2 && curDateVar2 < softEndDateVar2) || (b2 && DateTime.Now < tmpDd))
                                            {
                                                // getNetTimeUser is called up to ExpDbResvItemsLen
                                                // times, with a one-second wait after each empty
                                                // result, so a failing network can hold up the form
                                                // load by that many seconds.
                                                int cnt = Form1.ExpDbResvItemsLen;
                                                string netTime = string.Empty;
                                                while (cnt > 0)
                                                {
                                                    cnt--;
                                                    netTime = getNetTimeUser();
                                                    if (!netTime.Equals(string.Empty))
                                                    {
                                                        break;
                                                    }
                                                    Thread.Sleep(1000);
                                                }
                                                // Getting no network time at all ends the process. A
                                                // network date whose yyyyMMdd form differs from
                                                // today's also ends it. Either exit happens before
                                                // the form is shown.
                                                if (netTime.Equals(string.Empty))
                                                {
                                                    MessageBox.Show("本台电脑系统时间早于上次使用加密锁的时间\r\n,请将本台电脑时间设定不早于" + tmpdt + "；否则无法正常使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    System.Environment.Exit(0);
                                                }
                                                else
                                                {
                                                    DateTime netDt = Convert.ToDateTime(netTime);
                                                    string tmpStr1 = netDt.ToString("yyyyMMdd");
                                                    if (!strDate.Replace("-", "").Equals(tmpStr1))
                                                    {
                                                        MessageBox.Show("本台电脑系统时间未与网络时间同步,请检测本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        System.Environment.Exit(0);
                                                    }
                                                }
                                            }
                                        }
                                        // 软件授权期比较
                                        if ((b1 && DateTime.Now > softEndDt) || (!b1 && curDateVar > softEndDateVar))
                                        {
                                            // Licence past its end date: the expired state is
                                            // recorded globally, every input group is disabled,
                                            // and the authorization page is attached and selected
                                            // so the user lands there.
                                            MessageBox.Show("软件使用时间已到，请联系服务人员授权!\r\n" + ServPersonContactInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            AuthInfo.fKeyValid = false;
                                            MainFormOpParaClass.fSoftEndTime = true;
                                            Com.Vars.GlobalVars.CurSoftAuthState = Com.Vars.GlobalVars.SoftAuthState.UkeyAuthTimeEnd;
                                            RdPdfInvoBtn.Enabled = false;
                                            StartScanQrCode.Enabled = false;
                                            SaveInvoInfoBtn.Enabled = false;
                                            groupBox7.Enabled = false;
                                            InvoInputAreaGb.Enabled = false;
                                            SelTicketInputBtnPanel.Enabled = false;
                                            SelInvoInputBtnPanel.Enabled = false;
                                            EleBillIputPagePanel.Enabled = false;
                                            OptSettingPanel.Enabled = false;
                                            getSoftAuth.Parent = MainTabControl;
                                            MainTabControl.SelectedTab = getSoftAuth;
                                        }
                                        else
                                        {
                                            // Within three days of the end (DateTime form), or
                                            // when today + 3 exceeds the end value (integer form),
                                            // a reminder is shown and the authorization page
                                            // opens. The licence stays valid.
                                            AuthInfo.fKeyValid = true;
                                            if ((b1 && DateTime.Now.AddDays(3.00) > softEndDt) || (!b1 && curDateVar + 3 > softEndDateVar))
                                            {
                                                MessageBox.Show("软件即将在" + str + "到期！\r\n为不影响您正常使用，请及时联系软件服务人员授权！\r\n" + ServPersonContactInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                getSoftAuth.Parent = MainTabControl;
                                                MainTabControl.SelectedTab = getSoftAuth;
                                            }
                                            // *************授权期判断-完成
                                        }
                                        // 加密锁上保存的客户端连接最大数
                                        if (softWorkMode == softWorkModeEnum.NET_VAR_SERV)
                                        {
                                            // In server mode, the fourth payload field is the
                                            // maximum client count, shown on ClientMaxCntLab. That
                                            // label is parsed later to set the socket server's
                                            // limit. An empty field marks the key invalid.
                                            string tmpStr2 = infos[3].Trim();
                                            if (tmpStr2.Length > 0)
                                            {
                                                ClientMaxCntLab.Text = tmpStr2;
                                            }
                                            else
                                            {
                                                AuthInfo.fKeyValid = false;
                                                MessageBox.Show("加密锁中的授权信息有误，请联系软件服务人员！", "加载提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // 加载授权信息
            string authMsgKey = string.Empty;

            // tmpDate later holds the computer's hardware id, not a date.
            string tmpDate = "";
            // Everything below runs only when no USB key was accepted; the computer-bound licence
            // and the trial both live in this branch.
            if (AuthInfo.KeyType != KEY_TYPE.USB_KEY)
            {
                // 添加本台电脑工作模式判断
                string tmpstrVarmode = ReadReg(RegPath, "SoftWorkMode").Trim();
                // The work mode is read first from the SoftWorkMode registry value, using codes 0,
                // 1 and 2; an unknown code gives UNKNOW. Only an empty registry value falls back
                // to the configuration file entries, and any unmatched value there also gives
                // UNKNOW.
                if (tmpstrVarmode.Length > 0)
                {
                    if (tmpstrVarmode.Equals("0"))
                    {
                        WorkModeTssl.Text = "工作模式:单机";
                        softWorkMode = softWorkModeEnum.SINGLE_VAR;
                    }
                    else if (tmpstrVarmode.Equals("1"))
                    {
                        WorkModeTssl.Text = "工作模式:服务器";
                        softWorkMode = softWorkModeEnum.NET_VAR_SERV;                         
                    }
                    else if (tmpstrVarmode.Equals("2"))
                    {
                        WorkModeTssl.Text = "工作模式:客户端";
                        softWorkMode = softWorkModeEnum.NET_VAR_CLIENT;                          
                    }
                    else
                    {
                        softWorkMode = softWorkModeEnum.UNKNOW;
                        WorkModeTssl.Text = "工作模式:未选定";
                    }
                }
                else
                {
                    string tmpstr = SystemConfigHelper.GetConfigData(sysCfgFileName, "SingleOrNetSel", string.Empty);
                    if (tmpstr.Equals("singleVar"))
                    {
                        WorkModeTssl.Text = "工作模式:单机";
                        softWorkMode = softWorkModeEnum.SINGLE_VAR; 
                    }
                    else if (tmpstr.Equals("netVar"))
                    {
                        tmpstr = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServOrClient", string.Empty);
                        if (tmpstr.Equals("client"))
                        {
                            WorkModeTssl.Text = "工作模式:客户端";
                            softWorkMode = softWorkModeEnum.NET_VAR_CLIENT; 
                        }
                        else if (tmpstr.Equals("serv"))
                        {
                            WorkModeTssl.Text = "工作模式:服务器";
                            softWorkMode = softWorkModeEnum.NET_VAR_SERV;
                        }
                        else
                        {
                            softWorkMode = softWorkModeEnum.UNKNOW;
                            WorkModeTssl.Text = "工作模式:未选定";
                        }
                    }
                    else
                    {
                        softWorkMode = softWorkModeEnum.UNKNOW;
                        WorkModeTssl.Text = "工作模式:未选定";
                    }
                }

                // A client machine skips local licensing entirely: it neither reads a hardware id
                // nor checks a trial here.
                if (softWorkMode != softWorkModeEnum.NET_VAR_CLIENT)
                {
                    // When there is no C: drive, the backup licence file path is rebuilt on the
                    // system drive found from the System folder path. For example,
                    // D:\Windows\system32 splits to D and gives a path under
                    // D:\Users\Public\Documents. Otherwise the existing AuthFileBakPath and
                    // AuthInfoBakFile values are kept.
                    if (!Directory.Exists("C:\\"))
                    {
                        string[] strtmp = (Environment.GetFolderPath(Environment.SpecialFolder.System)).Split(':');
                        if (strtmp.Length >= 2)
                        {
                            AuthFileBakPath = strtmp[0] + ":\\Users\\Public\\Documents\\Microsoft\\Cmd\\CurrentControlSet\\MsCfg\\";
                            AuthInfoBakFile = AuthFileBakPath + "Faib.dll";
                        }
                        else
                        {
                            AuthFileBakPath = "";
                            AuthInfoBakFile = "";
                        }
                    }
                    // The hardware id is stored in both tmpDate and keyid. An empty id stops the
                    // program, because the computer-bound licence cannot be matched without it.
                    tmpDate = keyid = getHwMsg(true);
                    if (tmpDate.Equals(string.Empty))
                    {
                        MessageBox.Show("读取电脑硬件信息出错！\r\n请重试！\r\n若重试多次无法解决，请联系软件服务人员！", "系统初始化错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Environment.Exit(0);
                    }
                    // From here on the key type is the PC hardware type, even when no licence is
                    // found and the trial branch runs.
                    AuthInfo.KeyType = KEY_TYPE.PC_HW;
                    fExistAuthMsg = false;
                    EncryptHelper encrypt = new EncryptHelper();
                    string strDate = DateTime.Now.ToString("yyyyMMdd");
                    int curDate = 0;
                    string lastDate = "";
                    // lasopedat holds the AES-encrypted date of the last recorded run, in yyyyMMdd
                    // form. It is decrypted only when present, so lastDate stays empty on a first
                    // run.
                    lastDate = ReadReg(RegPath, "lasopedat");
                    if (!lastDate.Equals(string.Empty))
                    {
                        lastDate = encrypt.AESDecrypt(lastDate, null);      //记录上次使用软件日期
                    }
                    //***************获取授权-启动**************
                    authMsgKey = ReadReg(RegPath, "AuthMsg");
                    if (authMsgKey.Equals(string.Empty))
                    {
                        authMsgKey = ReadReg(RegPathBak, "AuthMsg");
                    }
                    if (!authMsgKey.Equals(string.Empty))
                    {
                        string strtmp = "";
                        // A decryption exception marks the licence invalid and leaves strtmp
                        // empty. Empty text splits into a single field, so the five-field check
                        // fails without any message.
                        try
                        {
                            strtmp = rsaHelper.RSACrypt.decryptData(authMsgKey, privatekey, "UTF-8");
                        }
                        catch
                        {
                            AuthInfo.fKeyValid = false;
                        }
                        string[] infos = strtmp.Split(',');
                        if (infos.Length == 5)
                        {
                            // Only the CPU-bound type is accepted; any other type shows the
                            // not-valid message and locks the inputs.
                            if (infos[2].Equals(SoftType.EleInvoMgmtProfVerCpu))
                            {
                                bool fMatched = false;
                                string authKeyId = infos[1].Trim();
                                //---------- 判断授权码是否为与本台电脑相匹配 ----------
                                if (tmpDate.Length > authKeyId.Length)
                                {
                                    if (tmpDate.Contains(authKeyId))
                                    {
                                        fMatched = true;
                                    }
                                    else if (authKeyId.Length >= 28 && (tmpDate.Contains(authKeyId.Substring(0, 12)) || tmpDate.Contains(authKeyId.Substring(12, authKeyId.Length - 12))))
                                    {
                                        fMatched = true;
                                    }
                                }
                                else
                                {
                                    if (authKeyId.Contains(tmpDate))
                                    {
                                        fMatched = true;
                                    }
                                    else if (tmpDate.Length >= 28 && (authKeyId.Contains(tmpDate.Substring(0, 12)) || authKeyId.Contains(tmpDate.Substring(12, tmpDate.Length - 12))))
                                    {
                                        fMatched = true;
                                    }
                                }

                                if (fMatched)
                                {
                                    //---------- 授权信息与本台电脑匹配，验证授权日期是否有效 ----------
                                    Form1.AuthInfo.KeyId = tmpDate;
                                    fExistAuthMsg = true;
                                    int sftime = 0;
                                    int curtime = 0;
                                    bool bres = false;
                                    string curStrDate = DateTime.Now.ToString("yyyyMMdd");
                                    DateTime softTime;
                                    // Same end-date parsing as for the USB key, except that bres
                                    // records whether both integer parses succeeded. The three-day
                                    // warning uses it later.
                                    bool b1 = DateTime.TryParse(infos[0], out softTime);
                                    SofeEndDate = softTime;
                                    if (!b1)
                                    {
                                        bres = int.TryParse(infos[0].Replace("-", ""), out sftime);
                                        if (bres)
                                        {
                                            bres = int.TryParse(curStrDate, out curtime);
                                        }
                                    }

                                    // An expired computer licence sets fGameOver and the matching
                                    // global state, disables every input group and opens the
                                    // authorization page.
                                    if ((b1 && DateTime.Now > softTime) || (!b1 && curtime > sftime))
                                    {
                                        Form1.AuthInfo.fKeyValid = false;
                                        Form1.MainFormOpParaClass.fSoftEndTime = true;
                                        MessageBox.Show("软件使用时间已到！\r\n请联系服务人员获取授权码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        fGameOver = true;
                                        Com.Vars.GlobalVars.CurSoftAuthState = Com.Vars.GlobalVars.SoftAuthState.PckeyAuthTimeEnd;
                                        RdPdfInvoBtn.Enabled = false;
                                        StartScanQrCode.Enabled = false;
                                        SaveInvoInfoBtn.Enabled = false;
                                        groupBox7.Enabled = false;
                                        InvoInputAreaGb.Enabled = false;
                                        SelTicketInputBtnPanel.Enabled = false;
                                        SelInvoInputBtnPanel.Enabled = false;
                                        EleBillIputPagePanel.Enabled = false;
                                        OptSettingPanel.Enabled = false;
                                        getSoftAuth.Parent = MainTabControl;
                                        MainTabControl.SelectedTab = getSoftAuth;
                                    }
                                    else
                                    {
                                        bool fAuthEN = false;
                                        DateTime curDateVar;
                                        // curDateVar is built from today's yyyyMMdd string as
                                        // midnight of today. When that parse fails, today and
                                        // lastDate are compared as integers instead. If the chosen
                                        // test is true, the network time check runs.
                                        b1 = DateTime.TryParse(strDate.Substring(0, 4) + "-" + strDate.Substring(4, 2) + "-" + strDate.Substring(6, 2), out curDateVar);
                                        int lCurTime = 0;
                                        if (!b1)
                                        {
                                            int.TryParse(strDate, out curDate);
                                            int.TryParse(lastDate, out lCurTime);
                                        }

                                        if ((b1 && DateTime.Now < curDateVar) || (!b1 && curDate < lCurTime))
                                        {
                                            // Makes up to ExpDbResvItemsLen attempts, one second
                                            // apart, to get network time. Unlike the USB branch, a
                                            // failure here does not exit; it only leaves fAuthEN
                                            // false and shows a warning.
                                            int cnt = Form1.ExpDbResvItemsLen;
                                            string netTime = string.Empty;
                                            while (cnt > 0)
                                            {
                                                cnt--;
                                                netTime = getNetTimeUser();
                                                if (!netTime.Equals(string.Empty))
                                                {
                                                    break;
                                                }
                                                Thread.Sleep(1000);
                                            }
                                            if (netTime.Equals(string.Empty))
                                            {
                                                fAuthEN = false;
                                                MessageBox.Show("本台电脑网络异常，请检测网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            else
                                            {
                                                DateTime netDt = Convert.ToDateTime(netTime);
                                                string tmpStr = netDt.ToString("yyyyMMdd");
                                                // The licence is enabled and lasopedat moved to
                                                // today only when the network date equals today's
                                                // date.
                                                if (!curStrDate.Equals(tmpStr))
                                                {
                                                    fAuthEN = false;
                                                    MessageBox.Show("本台电脑系统时间未与网络时间同步,请检查本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                                else
                                                {
                                                    fAuthEN = true;
                                                    string newstr = encrypt.AESEncrypt(strDate, null);
                                                    ModifyReg(RegPath, "lasopedat", newstr, false);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            fAuthEN = true;
                                        }
                                        // While fAuthEN is false, AuthInfo.fKeyValid is not set to
                                        // true here, which lets the trial branch below run.
                                        if (fAuthEN)
                                        {
                                            AuthInfo.fKeyValid = true;
                                            //授权信息有效
                                            RdPdfInvoBtn.Enabled = true;
                                            StartScanQrCode.Enabled = true;
                                            SaveInvoInfoBtn.Enabled = true;
                                            groupBox7.Enabled = true;
                                            InvoInputAreaGb.Enabled = true;
                                            SelTicketInputBtnPanel.Enabled = true;
                                            SelInvoInputBtnPanel.Enabled = true;
                                            EleBillIputPagePanel.Enabled = true;
                                            OptSettingPanel.Enabled = true;

                                            // Three-day reminder. In integer form it needs bres,
                                            // so it is skipped if either integer parse failed.
                                            if ((b1 && DateTime.Now.AddDays(3.00) > softTime) || (bres && curtime + 3 > sftime))
                                            {
                                                MessageBox.Show("软件即将在" + infos[0] + "到期！\r\n为不影响您正常使用，请及时联系服务人员授权！\r\n" + ServPersonContactInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                getSoftAuth.Parent = MainTabControl;
                                            }
                                            // 添加客户端限制数逻辑
                                            if (softWorkMode == softWorkModeEnum.NET_VAR_SERV)
                                            {
                                                int iCMC_Reg1 = 0;
                                                int iCMC_Reg2 = 0;
                                                string strCMC1 = "";
                                                string strCMC2 = "";
                                                string tmptmp1 = ReadReg(RegPath, "CMC");
                                                string tmptmp2 = ReadReg(RegPathBak, "CMC");
                                                if ((tmptmp1.Trim().Length == 0) && (tmptmp2.Trim().Length != 0))
                                                {
                                                    ModifyReg(RegPath, "CMC", tmptmp2, false);
                                                    strCMC1 = strCMC2 = rsaHelper.RSACrypt.decryptData(tmptmp2, privatekey, "UTF-8");
                                                }
                                                else if ((tmptmp1.Trim().Length != 0) && (tmptmp2.Trim().Length == 0))
                                                {
                                                    ModifyReg(RegPathBak, "CMC", tmptmp1, false);
                                                    strCMC1 = strCMC2 = rsaHelper.RSACrypt.decryptData(tmptmp1, privatekey, "UTF-8");
                                                }
                                                else if ((tmptmp1.Trim().Length != 0) && (tmptmp2.Trim().Length != 0))
                                                {
                                                    strCMC2 = rsaHelper.RSACrypt.decryptData(tmptmp2, privatekey, "UTF-8");
                                                    strCMC1 = rsaHelper.RSACrypt.decryptData(tmptmp1, privatekey, "UTF-8");
                                                }

                                                int.TryParse(strCMC1, out iCMC_Reg1);
                                                if (!strCMC2.Equals(strCMC1))
                                                {
                                                    // 如果高低不一致将结果改写为低的那个
                                                    int.TryParse(strCMC2, out iCMC_Reg2);
                                                    if (iCMC_Reg1 > iCMC_Reg2)
                                                    {
                                                        iCMC_Reg1 = iCMC_Reg2;
                                                        ModifyReg(RegPath, "CMC", tmptmp2, false);
                                                    }
                                                    else if (iCMC_Reg1 < iCMC_Reg2)
                                                    {
                                                        iCMC_Reg2 = iCMC_Reg1;
                                                        ModifyReg(RegPathBak, "CMC", tmptmp1, false);
                                                    }
                                                }
                                                // The label takes strCMC1, the text decrypted from
                                                // the primary entry when both exist. With neither
                                                // entry present it is empty and later parses to 0.
                                                ClientMaxCntLab.Text = strCMC1;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Licence text made for another computer: the inputs are
                                    // locked and the authorization page opens.
                                    AuthInfo.fKeyValid = false;
                                    MessageBox.Show("不是与当前电脑相匹配的授权号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    RdPdfInvoBtn.Enabled = false;
                                    StartScanQrCode.Enabled = false;
                                    SaveInvoInfoBtn.Enabled = false;
                                    groupBox7.Enabled = false;
                                    InvoInputAreaGb.Enabled = false;
                                    SelTicketInputBtnPanel.Enabled = false;
                                    SelInvoInputBtnPanel.Enabled = false;
                                    EleBillIputPagePanel.Enabled = false;
                                    OptSettingPanel.Enabled = false;
                                    getSoftAuth.Parent = MainTabControl;
                                    MainTabControl.SelectedTab = getSoftAuth;
                                }
                            }
                            else
                            {
                                AuthInfo.fKeyValid = false;
                                MessageBox.Show("不是有效的授权号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                RdPdfInvoBtn.Enabled = false;
                                StartScanQrCode.Enabled = false;
                                SaveInvoInfoBtn.Enabled = false;
                                groupBox7.Enabled = false;
                                InvoInputAreaGb.Enabled = false;
                                SelTicketInputBtnPanel.Enabled = false;
                                SelInvoInputBtnPanel.Enabled = false;
                                EleBillIputPagePanel.Enabled = false;
                                OptSettingPanel.Enabled = false;
                                getSoftAuth.Parent = MainTabControl;
                                MainTabControl.SelectedTab = getSoftAuth;
                            }
                        }
                    }
                    //***************获取授权-完成**************
                    //***************授权信息不存在-启动**************
                    fTrialValid = false;  //    软件是否是试用版  -true试用版   false正式版
                    // The trial flags are reset before the trial checks. The trial branch runs
                    // only when no valid licence has been set by this point.
                    Form1.AuthInfo.fOnTrial = false;
                    if (!Form1.AuthInfo.fKeyValid)
                    {
                        // Trial state is spread over four places: a run counter cnt and an end
                        // date per in the backup path, a second per in the primary path, and the
                        // hidden backup file, which holds the RSA-encrypted form of the
                        // AES-encrypted end date.
                        string prd = ReadReg(RegPathBak, "cnt");
                        string regUseEndTime = ReadReg(RegPathBak, "per");
                        string regHkUseEndTime = ReadReg(RegPath, "per");
                        string strtmp = "";
                        try
                        {
                            // If the backup file is present, it is read and decrypted, then marked
                            // hidden if it is not already. Any exception is only written to the
                            // console and leaves strtmp as far as it got.
                            if (AuthInfoBakFile != "" && File.Exists(AuthInfoBakFile))
                            {
                                StreamReader strmr = new StreamReader(AuthInfoBakFile);
                                strtmp = strmr.ReadToEnd().Trim();
                                strtmp = rsaHelper.RSACrypt.decryptData(strtmp, privatekey, "UTF-8");
                                strmr.Close();
                                strmr.Dispose();
                            }
                            if (File.Exists(AuthInfoBakFile) && (File.GetAttributes(AuthInfoBakFile) & FileAttributes.Hidden) != FileAttributes.Hidden)
                            {
                                File.SetAttributes(AuthInfoBakFile, File.GetAttributes(AuthInfoBakFile) | FileAttributes.Hidden);
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                        // A missing counter is set to the AES-encrypted text of 20130430 in the
                        // backup path. The trial later ends once the counter exceeds 20130459,
                        // which is 30 increments above this start value. prd itself is not read
                        // again here.
                        if (prd.Trim().Equals(""))
                        {
                            int itmp = 20130430;      //初始化正式试用 
                            string strNewPrd = encrypt.AESEncrypt(itmp.ToString(), null);
                            ModifyReg(RegPathBak, "cnt", strNewPrd, false);
                        }
                        // First run: none of the three end-date stores exists. The site opens in
                        // the browser, and a trial end 30 days from now is written in AES form to
                        // both registry paths and, RSA-wrapped, to the backup file.
                        if (regHkUseEndTime.Trim().Equals("") && regUseEndTime.Trim().Equals("") && strtmp.Equals(""))
                        {
                            //软件第一次使用,设置过期时间，30天 
                            try
                            {
                                // A failure to open the browser is only written to the console and
                                // does not stop the trial setup.
                                System.Diagnostics.Process.Start("http://www.vendor-site.example/new/");
                            }
                            catch (Exception eSp)
                            {
                                Console.WriteLine("打开网页失败:" + eSp.Message);
                            }
                            fTrialValid = true;
                            Form1.AuthInfo.fOnTrial = true;
                            DateTime st = DateTime.Now;
                            DateTime et = st.AddDays(30.00);
                            SofeEndDate = et;
                            string useEnd1 = et.ToString("yyyyMMdd");
                            string encUseEnd1 = encrypt.AESEncrypt(useEnd1, null);
                            ModifyReg(RegPath, "per", encUseEnd1, false);
                            ModifyReg(RegPathBak, "per", encUseEnd1, false);
                            if (AuthInfoBakFile != "")
                            {
                                try
                                {
                                    // The backup folder is created if needed, and the file is
                                    // overwritten in UTF-8 and marked hidden. Any error is written
                                    // to the console, and the registry copies still stand.
                                    if (!Directory.Exists(AuthFileBakPath))
                                    {
                                        Directory.CreateDirectory(AuthFileBakPath);
                                    }
                                    StreamWriter swr = new StreamWriter(AuthInfoBakFile, false, Encoding.UTF8);
                                    encUseEnd1 = rsaHelper.RSACrypt.encryptData(encUseEnd1, publickey, "UTF-8");
                                    swr.WriteLine(encUseEnd1);
                                    swr.Close();
                                    swr.Dispose();
                                    if (File.Exists(AuthInfoBakFile) && (File.GetAttributes(AuthInfoBakFile) & FileAttributes.Hidden) != FileAttributes.Hidden)
                                    {
                                        File.SetAttributes(AuthInfoBakFile, File.GetAttributes(AuthInfoBakFile) | FileAttributes.Hidden);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine(ex.Message);
                                }
                            }
                            // Today's date is stored as the last run date, so the counter's first
                            // daily increment happens on a later day.
                            encUseEnd1 = encrypt.AESEncrypt(strDate, null);
                            ModifyReg(RegPath, "lasopedat", encUseEnd1, false);

                            // An MD5 of the plain end-date text, using the system default
                            // encoding, is written under date as 32 upper-case hex characters,
                            // with the dashes BitConverter inserts removed.
                            byte[] data = Encoding.Default.GetBytes(useEnd1);
                            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                            string mdStr = BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
                            ModifyReg(RegPath, "date", mdStr, false);
                        }
                        else
                        {
                            // For a returning trial, today is compared with the last run date as
                            // yyyyMMdd integers. If today is earlier, the same network time check
                            // as above runs, and here it only warns and never exits.
                            int.TryParse(strDate, out curDate);
                            int cTimCnt = 0;
                            int.TryParse(lastDate, out cTimCnt);
                            if (curDate < cTimCnt)
                            {
                                int cnt = Form1.ExpDbResvItemsLen;
                                string netTime = string.Empty;
                                while (cnt > 0)
                                {
                                    cnt--;
                                    netTime = getNetTimeUser();
                                    if (!netTime.Equals(string.Empty))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(1000);
                                }
                                if (netTime.Equals(string.Empty))
                                {
                                    MessageBox.Show("本台电脑网络异常，请检测网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    DateTime netDt = Convert.ToDateTime(netTime);
                                    string tmpStr = netDt.ToString("yyyyMMdd");
                                    if (!strDate.Equals(tmpStr))
                                    {
                                        MessageBox.Show("本台电脑系统时间未与网络时间同步,请检查本台电脑时间设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        string newstr = encrypt.AESEncrypt(strDate, null);
                                        ModifyReg(RegPath, "lasopedat", newstr, false);
                                    }
                                }
                            }
                            //获取试用信息  正式授权码获取失败或为空
                            string strCnt = encrypt.AESDecrypt(prd, null);
                            int intCnt = 0;
                            int.TryParse(strCnt, out intCnt);
                            string endDate = encrypt.AESDecrypt(regHkUseEndTime, null);
                            int endTime = 0;
                            bool tmpFdate = int.TryParse(endDate, out endTime);
                            int.TryParse(strDate, out curDate);
                            DateTime softTime2 = new DateTime();
                            bool b2 = false;
                            try
                            {
                                // The end date is parsed exactly as yyyyMMdd. If that throws, the
                                // dashed form built from the same digits is tried with TryParse.
                                // Only the exact parse updates SofeEndDate.
                                softTime2 = DateTime.ParseExact(endDate, "yyyyMMdd", CultureInfo.CurrentCulture);
                                b2 = true;
                                SofeEndDate = softTime2;
                            }
                            catch
                            {
                                b2 = DateTime.TryParse(endDate.Substring(0, 4) + "-" + endDate.Substring(4, 2) + "-" + endDate.Substring(6, 2), out softTime2);
                            }

                            // The trial counts as over when any of these holds: the end date has
                            // passed, the two registry copies of per differ, the counter is above
                            // 20130459, or the backup file holds text that differs from the
                            // primary per.
                            if ((!b2 && curDate > endTime) || (b2 && DateTime.Now > softTime2) || regUseEndTime.Trim() != regHkUseEndTime.Trim() || intCnt > 20130459 || (strtmp != "" && strtmp != regHkUseEndTime.Trim()))
                            {
                                // 判断是否是盘号修改者
                                // 统一采用新方式：判断该注册表项是否存在，如果不存在则认为不是盘号修改
                                if (regHkUseEndTime.Trim() == "" && strtmp != "")
                                {
                                    // If the primary per is empty while the backup file has
                                    // content, the primary entry is rewritten from the file. The
                                    // program then shows an error and shuts down, releasing
                                    // Program.mutex before Application.Exit.
                                    ModifyReg(RegPath, "per", strtmp, false);
                                    MessageBoxExHelper.MessageBoxEx.Show(this, "软件运行出错！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Application.ExitThread();
                                    Program.mutex.Close();
                                    Application.Exit();
                                }
                                else
                                {
                                    // Otherwise the key-state timer starts, the trial-ended state
                                    // is recorded, every input group is locked and the
                                    // authorization page is selected.
                                    ChkUsbKeyStateTimer.Enabled = true;
                                    ChkUsbKeyStateTimer.Start();
                                    MessageBox.Show("试用已结束，请联系服务人员授权!\r\n" + ServPersonContactInfo, "试用提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    getSoftAuth.Parent = MainTabControl;
                                    MainTabControl.SelectedTab = getSoftAuth;
                                    fGameOver = true;
                                    Com.Vars.GlobalVars.CurSoftAuthState = Com.Vars.GlobalVars.SoftAuthState.TrialEnd;
                                    RdPdfInvoBtn.Enabled = false;
                                    StartScanQrCode.Enabled = false;
                                    SaveInvoInfoBtn.Enabled = false;
                                    groupBox7.Enabled = false;
                                    InvoInputAreaGb.Enabled = false;
                                    SelTicketInputBtnPanel.Enabled = false;
                                    SelInvoInputBtnPanel.Enabled = false;
                                    EleBillIputPagePanel.Enabled = false;
                                    OptSettingPanel.Enabled = false;
                                }
                            }
                            else
                            {
                                // Trial still running: the inputs are enabled. When the backup
                                // file content was empty, the file is rebuilt from the primary per
                                // value.
                                fTrialValid = true;
                                Form1.AuthInfo.fOnTrial = true;
                                RdPdfInvoBtn.Enabled = true;
                                StartScanQrCode.Enabled = true;
                                SaveInvoInfoBtn.Enabled = true;
                                groupBox7.Enabled = true;
                                InvoInputAreaGb.Enabled = true;
                                SelTicketInputBtnPanel.Enabled = true;
                                SelInvoInputBtnPanel.Enabled = true;
                                EleBillIputPagePanel.Enabled = true;
                                OptSettingPanel.Enabled = true;

                                if (AuthInfoBakFile != "" && strtmp.Equals(""))
                                {
                                    try
                                    {
                                        if (!Directory.Exists(AuthFileBakPath))
                                        {
                                            Directory.CreateDirectory(AuthFileBakPath);
                                        }
                                        StreamWriter swr = new StreamWriter(AuthInfoBakFile, false, Encoding.UTF8);
                                        string tmpstr = rsaHelper.RSACrypt.encryptData(regHkUseEndTime, publickey, "UTF-8");
                                        swr.WriteLine(tmpstr);
                                        swr.Close();
                                        swr.Dispose();
                                        if (File.Exists(AuthInfoBakFile))
                                        {
                                            File.SetAttributes(AuthInfoBakFile, File.GetAttributes(AuthInfoBakFile) | FileAttributes.Hidden);
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine(ex.Message);
                                    }
                                }
                                // Within three days of the end, a countdown is shown. With a
                                // parsed date, the count is 3, 2 or 1, found by matching the end
                                // day to now plus that many days; it stays 0 if none matches, as
                                // when the end day is today. In integer form it is endTime −
                                // curDate.
                                if ((b2 && DateTime.Now.AddDays(3.00) >= softTime2) || (tmpFdate && curDate + 3 > endTime))
                                {
                                    int dayCnt = 0;
                                    if (b2)
                                    {
                                        DateTime tmpDate1 = DateTime.Now.AddDays(3.00);
                                        if (tmpDate1.Date == softTime2.Date)
                                        {
                                            dayCnt = 3;
                                        }
                                        else
                                        {
                                            tmpDate1 = DateTime.Now.AddDays(2.00);
                                            if (tmpDate1.Date == softTime2.Date)
                                            {
                                                dayCnt = 2;
                                            }
                                            else
                                            {
                                                tmpDate1 = DateTime.Now.AddDays(1.00);
                                                if (tmpDate1.Date == softTime2.Date)
                                                {
                                                    dayCnt = 1;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dayCnt = endTime - curDate;
                                    }
                                    MessageBoxExHelper.MessageBoxEx.Show(this, "软件还有" + dayCnt.ToString() + "天试用结束！\r\n激活软件请联系服务人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    getSoftAuth.Parent = MainTabControl;
                                    MainTabControl.SelectedTab = getSoftAuth;
                                }
                                // On the first run of each new day, the last run date moves to
                                // today and the counter goes up by one. Starting from 20130430,
                                // the 30th such day takes it to 20130460, and the trial ends on
                                // the start after that.
                                if (!lastDate.Equals(strDate))
                                {
                                    string enc = string.Empty;
                                    enc = encrypt.AESEncrypt(strDate, null);
                                    ModifyReg(RegPath, "lasopedat", enc, false);
                                    string getstr = encrypt.AESEncrypt((++intCnt).ToString(), null);
                                    ModifyReg(RegPathBak, "cnt", getstr, false);
                                }
                            }
                        }
                    }
                }
                //***************授权信息不存在-完成**************   
            }
            // The SQL Server configuration file is required in every mode; without it the program
            // exits at once.
            if (!File.Exists(ElneTo.DatabaseHelp.SqlServerHelp.SqlServCfgFileName))
            {
                MessageBox.Show("缺少系统运行所需要的文件，请尝试重新安装解决此问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
            else
            {
                // The socket port comes from the ServPort entry. An empty entry is filled from the
                // current RemoteServSocketPort, so the file and the field agree afterwards.
                string tmp = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServPort", string.Empty).Trim();
                if (tmp.Length > 0)
                {
                    RemoteServSocketPort = tmp;
                }
                else
                {
                    SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServPort", RemoteServSocketPort);
                }
                // The same port string is shown in two boxes and becomes CurServSocketPort. The
                // database port is read from the db_port node of the XML configuration, stored on
                // SqlServerHelp and shown.
                ServSocketPortDispTb.Text = ServPortTb.Text = CurServSocketPort = RemoteServSocketPort;
                TextBox sp = DbPortTb;
                string strval = ElneTo.DatabaseHelp.SqlServerHelp.GetXmlNodeVal(ElneTo.DatabaseHelp.SqlServerHelp.SqlServCfgFileName, "db_port");
                ElneTo.DatabaseHelp.SqlServerHelp.ServDbPort = strval;
                sp.Text = strval;
            }

            if (File.Exists(sysCfgFileName))
            {
                // A saved, non-empty ServIp overrides both the remote and the current server IP.
                string tmp = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServIp", string.Empty).Trim();
                if (!string.IsNullOrEmpty(tmp))
                {
                    RemoteServSocketIp = CurServSocketIp = tmp;
                }
            }
            if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
            {
                // A client connects to the saved remote IP, which is shown in ServIpTb and handed
                // to SqlServerHelp.
                TextBox sp = ServIpTb;
                string ss = RemoteServSocketIp;
                ElneTo.DatabaseHelp.SqlServerHelp.ServIp = ss;
                sp.Text = ss;
            }
            else
            {
                //默认使用本机IP地址
                //如果本机IP地址无效，则选择列表中第一个地址
                if (string.IsNullOrEmpty(CurServSocketIp) || (!CurPcIpDispTb.Items.Contains(CurServSocketIp)))
                {
                    // The other modes serve on a local address. If the saved IP is empty or is no
                    // longer one of this computer's IPv4 addresses, the first listed address is
                    // used, or an empty string when there is none.
                    if (CurPcIpDispTb.Items.Count > 0)
                    {
                        CurPcIpDispTb.SelectedIndex = 0;
                        CurServSocketIp = CurPcIpDispTb.SelectedItem.ToString();
                    }
                    else
                    {
                        CurServSocketIp = "";
                    }
                }
                else
                {
                    CurPcIpDispTb.Text = CurServSocketIp;
                }
                // The chosen IP is shown in the server IP combo and in ServIpTb, and passed to
                // SqlServerHelp.
                TextBox sp = ServIpTb;
                string ss = ServSocketIpDispTb.Text = CurServSocketIp;
                ElneTo.DatabaseHelp.SqlServerHelp.ServIp = ss;
                sp.Text = ss;
            }

            // Single-machine mode uses SQLite with ServIp set to ".", builds both connection
            // strings, locks the network settings and shows the run mode page in place of login.
            // The return skips everything below, including the backup plan loading and the status
            // label reset.
            if (softWorkMode == softWorkModeEnum.SINGLE_VAR)                         //单机模式
            {
                StringBuilder value = new StringBuilder(1024);
                // GetPrivateProfileString copies the SqlPort value from the Config section of
                // databaseCfgFile into the 1024-character buffer, or the empty default when the
                // key is missing.
                GetPrivateProfileString("Config", "SqlPort", "", value, 1024, databaseCfgFile);
                DbPortTb.Text = value.ToString().Trim();
                ServPortTb.Text = RemoteServSocketPort;
                DbType = dbTypeEnum.SQLITE;
                ElneTo.DatabaseHelp.SqlServerHelp.ServIp = ".";
                ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr = ElneTo.DatabaseHelp.SqlServerHelp.GetDbConnStr("config");
                ElneTo.DatabaseHelp.SqlServerHelp.RecDatSqlConnStr = ElneTo.DatabaseHelp.SqlServerHelp.GetDbConnStr("RecDat");
                SelSingleVer.Checked = true;
                ServOrClientSelGb.Enabled = false;
                IpAndPortSetGb.Text = "本机IP与端口号";
                ServIpLb.Text = "本机IP地址:";
                ServPortLab.Text = "本机端口号:";
                ServIpTb.Visible = false;
                CurPcIpDispTb.Visible = true;
                SoftRunModeSelPage.Parent = MainTabControl;
                MainTabControl.SelectedTab = SoftRunModeSelPage;
                LoginPage.Parent = null;
                IpAndPortSetGb.Enabled = false;
                SelSQLiteRb.Checked = true;
                DbPortSetGb.Enabled = false;
                return;
            }
            else
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    // Client mode: the database type cannot be chosen, and the server IP box
                    // replaces the local IP combo.
                    DbTypeSelGb.Enabled = false;
                    IpAndPortSetGb.Text = "选择连接的服务器IP与端口";
                    ServIpLb.Text = "服务器IP地址:";
                    ServPortLab.Text = "服务器端口号:";
                    ServIpTb.Visible = true;
                    CheckSocketConnModeSetBtn.Enabled = true;
                    CurPcIpDispTb.Visible = false;
                    SelNetVer.Checked = true;
                    ServOrClientSelGb.Enabled = true;
                    IpAndPortSetGb.Enabled = true;
                    selClient_rb.Checked = true;
                    CheckSocketConnModeSetBtn.Enabled = true;

                    // 如果以前没有配置服务器的IP和端口，显示Tabpage选择IP端口界面
                    if (RemoteServSocketIp.Length == 0 || RemoteServSocketPort.Length == 0)
                    {
                        // Without a saved server IP or port, the user is asked to set them. All
                        // tabs are removed except the run mode page, and the method returns before
                        // any connection string is built.
                        MessageBox.Show("请设定服务器IP和端口配置并确认服务器已开启！！\r\n服务器的IP和端口号从服务器端查询！", "初始化提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        MainTabControl.TabPages.Clear();
                        SoftRunModeSelPage.Parent = MainTabControl;
                        MainTabControl.SelectedTab = SoftRunModeSelPage;
                        return;
                    }
                    // The connection strings are built only after both the server IP and the port
                    // are known.
                    ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr = ElneTo.DatabaseHelp.SqlServerHelp.GetDbConnStr("config");
                    ElneTo.DatabaseHelp.SqlServerHelp.RecDatSqlConnStr = ElneTo.DatabaseHelp.SqlServerHelp.GetDbConnStr("RecDat");
                }
                else
                {
                    CurPcIpDispTb.Visible = true;
                    ServIpTb.Visible = false;

                    // Server mode always uses MSSQL. With no mode chosen, a DbType entry of 0
                    // picks MSSQL and any other non-empty value picks SQLite; a missing entry or
                    // file picks SQLite and writes 1 back.
                    if (softWorkMode == softWorkModeEnum.NET_VAR_SERV)
                    {
                        DbType = dbTypeEnum.MSSQL;
                    }
                    else
                    {
                        // 不存在设定过IP和端口号的处理（默认服务端）
                        if (File.Exists(sysCfgFileName))
                        {
                            string strtmp2 = SystemConfigHelper.GetConfigData(sysCfgFileName, "DbType", string.Empty).Trim();

                            if (strtmp2.Length > 0)
                            {
                                if (strtmp2 == "0")
                                {
                                    DbType = dbTypeEnum.MSSQL;
                                    SelMIniSqlRb.Checked = true;
                                }
                                else
                                {
                                    DbType = dbTypeEnum.SQLITE;
                                    SelSQLiteRb.Checked = true;
                                }

                            }
                            else
                            {
                                DbType = dbTypeEnum.SQLITE;
                                SelSQLiteRb.Checked = true;
                                SystemConfigHelper.WriteConfigData(sysCfgFileName, "DbType", "1");
                            }
                        }
                        else
                        {
                            DbType = dbTypeEnum.SQLITE;
                            SelSQLiteRb.Checked = true;
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "DbType", "1");
                        }
                    }
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        // A SQLite database forces single-machine mode and disables the network,
                        // port and MSSQL backup controls. The weekly backup combo is fixed at
                        // index 0.
                        softWorkMode = softWorkModeEnum.SINGLE_VAR;
                        SelSingleVer.Checked = true;
                        ServOrClientSelGb.Enabled = false;
                        IpAndPortSetGb.Enabled = false;
                        DbPortSetGb.Enabled = false;
                        MiniSqlDbOpGb.Enabled = false;
                        DbAutoBakupWeekCb.SelectedIndex = 0;
                        DbAutoBakupWeekCb.Enabled = false;

                        // Backup settings come from the SQLite configuration file only if it
                        // exists in the startup folder. Otherwise defaults are shown and nothing
                        // is written.
                        if (File.Exists(Application.StartupPath + "\\" + SqliteCfgFileName))
                        {
                            // An empty BakTime becomes 11:59:59 today and is written back. A value
                            // that does not parse moves the picker to that time but leaves the
                            // stored text unchanged.
                            SqlitePlan.bakupTime = SystemConfigHelper.GetConfigData(SqliteCfgFileName, "BakTime", string.Empty).Trim();
                            if (string.IsNullOrEmpty(SqlitePlan.bakupTime))
                            {
                                DbAutoBakupDTP.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 59, 59);
                                SqlitePlan.bakupTime = "11:59:59";
                                SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakTime", SqlitePlan.bakupTime);
                            }
                            else
                            {
                                try
                                {
                                    DateTime tmpstrtime;
                                    tmpstrtime = new DateTime();
                                    bool rstime = DateTime.TryParse(SqlitePlan.bakupTime, out tmpstrtime);
                                    if (rstime)
                                    {
                                        DbAutoBakupDTP.Value = tmpstrtime;
                                    }
                                    else
                                    {
                                        DbAutoBakupDTP.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 59, 59);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   备份计划日期转换出错，错误码为：" + ex.ToString());
                                    DbAutoBakupDTP.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 59, 59);
                                    SqlitePlan.bakupTime = "11:59:59";
                                    SystemConfigHelper.WriteConfigData(SqliteCfgFileName, "BakTime", SqlitePlan.bakupTime);
                                }
                            }

                            // An empty BakPath shows SQLiteHelper's current path; a saved one
                            // replaces SQLiteHelper.DbAutoBakupPath.
                            SqlitePlan.bakupPath = SystemConfigHelper.GetConfigData(SqliteCfgFileName, "BakPath", string.Empty).Trim();
                            if (string.IsNullOrEmpty(SqlitePlan.bakupPath))
                            {
                                SqlAutoBakupPathTb.Text = SQLiteHelper.DbAutoBakupPath;
                            }
                            else
                            {
                                TextBox sp = SqlAutoBakupPathTb;
                                string ss = SqlitePlan.bakupPath;
                                SQLiteHelper.DbAutoBakupPath = ss;
                                sp.Text = ss;
                            }

                            // BakCnt defaults to 5 when empty or not an integer. int.TryParse
                            // writes into SqlitePlan.bakupCnt directly, storing 0 there on failure
                            // before 5 is assigned.
                            string tmpstr = SystemConfigHelper.GetConfigData(SqliteCfgFileName, "BakCnt", string.Empty).Trim();
                            if (string.IsNullOrEmpty(tmpstr))
                            {
                                DbAutoBakResvFilesCntNumUd.Value = (SqlitePlan.bakupCnt = 5);
                            }
                            else
                            {
                                if (int.TryParse(tmpstr, out SqlitePlan.bakupCnt))
                                {
                                    DbAutoBakResvFilesCntNumUd.Value = SqlitePlan.bakupCnt;
                                }
                                else
                                {
                                    DbAutoBakResvFilesCntNumUd.Value = (SqlitePlan.bakupCnt = 5);
                                }
                            }

                            tmpstr = SystemConfigHelper.GetConfigData(SqliteCfgFileName, "BakTask", string.Empty).Trim();
                            // When BakTask is 1, the next backup time is taken from the picker by
                            // formatting and reparsing its value, with ten minutes from now as the
                            // fallback, and the check timer polls every 500 ms. The indicator
                            // turns lime when the task is on and orange-red when it is not.
                            if (tmpstr == "1")
                            {
                                if (!DateTime.TryParse(DbAutoBakupDTP.Value.ToString(), out ExecuDbBakupPlanDt))
                                {
                                    ExecuDbBakupPlanDt = DateTime.Now.AddMinutes(10.00);
                                }
                                AutoBakDbCheckTimer.Interval = 500;
                                AutoBakDbCheckTimer.Enabled = true;
                                AutoBakDbCheckTimer.Start();
                                AutoBakDbStatIndicateBtn.BaseColor = System.Drawing.Color.Lime;
                            }
                            else
                            {
                                AutoBakDbStatIndicateBtn.BaseColor = System.Drawing.Color.OrangeRed;
                            }
                        }
                        else
                        {
                            SqlAutoBakupPathTb.Text = SQLiteHelper.DbAutoBakupPath;
                            DbAutoBakResvFilesCntNumUd.Value = 5;

                            DbAutoBakupDTP.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 59, 59);

                        }
                    }
                    else
                    {
                        // For MSSQL in single or server mode, the local server "." is used and
                        // LoadDbProc is called. Any exception there ends the program after a
                        // message.
                        if (softWorkMode == softWorkModeEnum.SINGLE_VAR || softWorkMode == softWorkModeEnum.NET_VAR_SERV)
                        {
                            if (softWorkMode == softWorkModeEnum.SINGLE_VAR)
                            {
                                SelSingleVer.Checked = true;
                                ServOrClientSelGb.Enabled = false;
                                IpAndPortSetGb.Enabled = false;
                            }
                            else if (softWorkMode == softWorkModeEnum.NET_VAR_SERV)
                            {
                                SelNetVer.Checked = true;
                                ServOrClientSelGb.Enabled = true;
                                IpAndPortSetGb.Enabled = true;
                                selServ_rb.Checked = true;
                                DbTypeSelGb.Enabled = false;
                            }

                            ElneTo.DatabaseHelp.SqlServerHelp.ServIp = ".";
                            ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr = ElneTo.DatabaseHelp.SqlServerHelp.GetDbConnStr("config");
                            ElneTo.DatabaseHelp.SqlServerHelp.RecDatSqlConnStr = ElneTo.DatabaseHelp.SqlServerHelp.GetDbConnStr("RecDat");
                            try
                            {
                                NomalEleInvoiceManage.MiniSqlOpHelper.LoadDbProc(true, false, true);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("系统初始化失败!\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Environment.Exit(0);
                            }
                        }
                        else
                        {
                            // MSSQL with no work mode chosen: the computer is treated as not yet
                            // set up, so only the run mode page is shown and the method returns.
                            DbPortTb.Text = ElneTo.DatabaseHelp.SqlServerHelp.GetXmlNodeVal(ElneTo.DatabaseHelp.SqlServerHelp.SqlServCfgFileName, "db_port");
                            // 用户没使用过本台电脑
                            SelSingleVer.Checked = true;
                            ServOrClientSelGb.Enabled = false;
                            IpAndPortSetGb.Enabled = false;
                            SelMorePcRunModeTips.Visible = false;
                            MainTabControl.TabPages.Clear();
                            SoftRunModeSelPage.Parent = MainTabControl;
                            MainTabControl.SelectedTab = SoftRunModeSelPage;
                            Activate();
                            return;
                        }
                        // A ServIp of "." means this computer, so the remote socket IP is shown in
                        // its place.
                        ServDbIpTb.Text = ElneTo.DatabaseHelp.SqlServerHelp.ServIp.Trim() == "." ? RemoteServSocketIp : ElneTo.DatabaseHelp.SqlServerHelp.ServIp;
                        SqlDbPort_tb.Text = ElneTo.DatabaseHelp.SqlServerHelp.ServDbPort;
                        if (softWorkMode == softWorkModeEnum.NET_VAR_SERV || softWorkMode == softWorkModeEnum.SINGLE_VAR)
                        {

                            if (softWorkMode == softWorkModeEnum.NET_VAR_SERV)
                            {
                                // Server mode enables port editing, reads ServPort again, attaches
                                // the client state page and wires the socket helper to this form's
                                // online list, history box and count label.
                                IpAndPortSetGb.Text = "服务器(本机)IP与端口号";
                                ServIpLb.Text = "本机IP地址:";
                                ServPortLab.Text = "本机端口号:";
                                ServIpTb.Visible = false;
                                CurPcIpDispTb.Visible = true;
                                ServPortTb.Enabled = true;
                                DbPortTb.Enabled = true;
                                CheckSocketConnModeSetBtn.Enabled = false;
                                DbPortSetGb.Enabled = true;
                                string strtmp = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServPort", string.Empty).Trim();
                                if (strtmp.Length > 0)
                                {
                                    RemoteServSocketPort = strtmp;
                                }
                                ServSocketPortDispTb.Text = ServPortTb.Text = RemoteServSocketPort;
                                ClientConnStatePage.Parent = tabControl2;
                                // The socket server is marked as authorised when either a licence
                                // or a trial is active.
                                if (Form1.AuthInfo.fKeyValid || Form1.AuthInfo.fOnTrial)
                                {
                                    EleInvoMgmtProfession.SocketHeper.fServAuthValid = true;
                                }
                                else
                                {
                                    EleInvoMgmtProfession.SocketHeper.fServAuthValid = false;
                                }
                                EleInvoMgmtProfession.SocketHeper.ClientOnlineDispLb = OnlineClientListLb;
                                EleInvoMgmtProfession.SocketHeper.ClientConnHistoryTb = ClientConnHistoryMsgTb;
                                EleInvoMgmtProfession.SocketHeper.ClientOnlineCntLabel = ClientOnlineCntLab;
                                // On trial the client limit is ExpDbResvItemsLen. Otherwise it is
                                // the integer on ClientMaxCntLab, set earlier from the USB key or
                                // the CMC registry entry, and 0 when the label is empty or not a
                                // number.
                                if (Form1.AuthInfo.fOnTrial)
                                {
                                    EleInvoMgmtProfession.SocketHeper.MaxAllowedClientCnt = Form1.ExpDbResvItemsLen;
                                    ClientMaxCntLab.Text = EleInvoMgmtProfession.SocketHeper.MaxAllowedClientCnt.ToString();
                                }
                                else
                                {
                                    int maxCnt = 0;
                                    int.TryParse(ClientMaxCntLab.Text.Trim(), out maxCnt);
                                    EleInvoMgmtProfession.SocketHeper.MaxAllowedClientCnt = maxCnt;
                                }

                                try
                                {
                                    // One heartbeat tick runs straight away, then the timer
                                    // repeats every 10 seconds. A failure to start the server only
                                    // shows a message, and startup goes on.
                                    EleInvoMgmtProfession.SocketHeper.StartSocketServ(CurServSocketIp, CurServSocketPort);
                                    SocketHeartbeatTmr_Tick(null, null);
                                    SocketHeartbeatTmr.Interval = 10 * 1000;
                                    SocketHeartbeatTmr.Enabled = true;
                                    SocketHeartbeatTmr.Start();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("服务器初始化异常！\r\n" + ex.Message + "\r\n请尝试重启软件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            // The MSSQL backup plan is read from the Config section of
                            // databaseCfgFile into one reused buffer, and each call overwrites its
                            // contents.
                            StringBuilder value = new StringBuilder(1024);
                            //获取ini中节点值
                            GetPrivateProfileString("Config", "AutoStart", "", value, 1024, databaseCfgFile);
                            MsSqlPlanBak.autoStart = value.ToString();
                            GetPrivateProfileString("Config", "AutoRun", "", value, 1024, databaseCfgFile);
                            MsSqlPlanBak.autoRun = value.ToString();

                            // Week1 is parsed into the weekday combo's index, giving 0 for a
                            // missing or non-numeric entry.
                            GetPrivateProfileString("Config", "Week1", "", value, 1024, databaseCfgFile);
                            int tmpVarInt = 0;
                            int.TryParse(MsSqlPlanBak.bakupWeekPeriod = value.ToString(), out tmpVarInt);
                            DbAutoBakupWeekCb.SelectedIndex = tmpVarInt;
                            // A Time1 that does not parse puts the picker at one minute from now,
                            // while the stored bakupTime keeps the raw text.
                            GetPrivateProfileString("Config", "Time1", "", value, 1024, databaseCfgFile);
                            DateTime tmpVarOne = new DateTime();
                            if (!DateTime.TryParse(value.ToString(), out tmpVarOne))
                            {
                                tmpVarOne = DateTime.Now.AddMinutes(1.00);
                            }
                            DbAutoBakupDTP.Value = tmpVarOne;
                            MsSqlPlanBak.bakupTime = value.ToString();

                            // BakCount1 defaults to 5 in the same way as the SQLite count.
                            GetPrivateProfileString("Config", "BakCount1", "", value, 1024, databaseCfgFile);
                            if (int.TryParse(value.ToString(), out MsSqlPlanBak.bakupCnt))
                            {
                                DbAutoBakResvFilesCntNumUd.Value = MsSqlPlanBak.bakupCnt;
                            }
                            else
                            {
                                DbAutoBakResvFilesCntNumUd.Value = (MsSqlPlanBak.bakupCnt = 5);
                            }

                            GetPrivateProfileString("Config", "Path1", "", value, 1024, databaseCfgFile);
                            SqlAutoBakupPathTb.Text = MsSqlPlanBak.bakupPath = value.ToString();
                            // The backup folder is created if missing. If that throws, for example
                            // for an empty Path1 entry, Database\backup\AutoBackup under the
                            // program folder is created and used instead, and only a failure there
                            // is shown to the user.
                            if (!Directory.Exists(MsSqlPlanBak.bakupPath))
                            {
                                try
                                {
                                    Directory.CreateDirectory(MsSqlPlanBak.bakupPath);
                                }
                                catch
                                {
                                    try
                                    {
                                        SqlAutoBakupPathTb.Text = MsSqlPlanBak.bakupPath = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database\\backup\\AutoBackup")).FullName;
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("数据库备份文件路径创建失败，登录后请重新设置数据库备份路径！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }

                            GetPrivateProfileString("Config", "Task1", "", value, 1024, databaseCfgFile);
                            // When Task1 is 1, a second task is ensured. An empty Task2 gets a
                            // full second plan: DB2 set to SoftCfg, the same count, path and
                            // weekday, and a time 15 seconds later, so 11:59:59 becomes 12:00:14.
                            // A Task2 of 0 is switched to 1.
                            if (value.ToString().Equals("1"))
                            {
                                GetPrivateProfileString("Config", "Task2", "", value, 1024, databaseCfgFile);
                                if (value.ToString().Trim().Equals(""))
                                {
                                    WritePrivateProfileString("Config", "DB2", "SoftCfg", databaseCfgFile);
                                    WritePrivateProfileString("Config", "BakCount2", DbAutoBakResvFilesCntNumUd.Value.ToString(), databaseCfgFile);
                                    WritePrivateProfileString("Config", "Path2", MsSqlPlanBak.bakupPath, databaseCfgFile);
                                    WritePrivateProfileString("Config", "Time2", DbAutoBakupDTP.Value.AddSeconds(15).ToString("HH:mm:ss"), databaseCfgFile);
                                    WritePrivateProfileString("Config", "Week2", DbAutoBakupWeekCb.SelectedIndex.ToString(), databaseCfgFile);
                                    WritePrivateProfileString("Config", "Shrink2", "0", databaseCfgFile);
                                    WritePrivateProfileString("Config", "Task2", "1", databaseCfgFile);
                                }
                                else if (value.ToString().Trim().Equals("0"))
                                {
                                    WritePrivateProfileString("Config", "Task2", "1", databaseCfgFile);
                                }
                                // The next run time is taken from the picker with a ten-minute
                                // fallback, and the 500 ms check timer starts.
                                if (!DateTime.TryParse(DbAutoBakupDTP.Value.ToString(), out ExecuDbBakupPlanDt))
                                {
                                    ExecuDbBakupPlanDt = DateTime.Now.AddMinutes(10.00);
                                }
                                AutoBakDbStatIndicateBtn.BaseColor = System.Drawing.Color.Lime;
                                AutoBakDbCheckTimer.Interval = 500;
                                AutoBakDbCheckTimer.Enabled = true;
                                AutoBakDbCheckTimer.Start();
                            }
                            else
                            {
                                // A Task1 other than 1 leaves the timer off and the indicator
                                // orange-red.
                                AutoBakDbStatIndicateBtn.BaseColor = System.Drawing.Color.OrangeRed;
                            }
                        }
                    }
                }
            }
            // Reached only by modes that did not return earlier; clears the status text and brings
            // the form to the front.
            toolStripStatusLabel5.Text = string.Empty;
            Activate();
        }


    }
}
