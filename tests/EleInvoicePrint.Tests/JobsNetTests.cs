using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Vars;
using EleInvoMgmtProfession;
using Newtonsoft.Json.Linq;
using Com.XmlOp;
using SQLiteUtil;
using Xunit;

namespace EleInvoicePrint.Tests
{
    /// <summary>
    /// Jobs that talk to the outside: invoice verification (the renderer stand-in shows nothing, so the
    /// result page the tax office's site would give is handed to the window), blockchain invoices, the
    /// server/client work mode, phone scanning over WebSocket, updates and feedback against the site stand-in.
    /// </summary>
    public class JobsNetTests
    {
        static Form1 StartAndLogIn()
        {
            Form1 f;
            using (new DialogAnswerer())
            {
                f = MainWindow.Start();
            }
            using (new DialogAnswerer(DialogResult.OK))
            {
                MainWindow.LogIn(f, "001", "123456");
            }
            Assert.Equal("001", GlobalVars.opUserMsg.id);
            return f;
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void PumpUntil(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Ui.Pump(20);
            }
        }

        #region 发票查验（查验窗口）

        const string VeriCode = "044001900111";

        /// <summary>
        /// The result page of the tax office's site for an ordinary VAT invoice, as the verification window reads it.
        /// </summary>
        static string VeriResultPage(string invoNo, string cyjg = null)
        {
            return "<html><body><div id='cms_r'>"
                + "<span id='cysj'>查验时间：2024-01-10 10:20:30</span><span id='cycs'>查验次数：1</span>"
                + (cyjg == null ? "" : "<strong id='cyjg'>" + cyjg + "</strong>")
                + "<div id='tabPage-zzsptfp'>"
                + "<span id='fpdm_pp'>" + VeriCode + "</span><span id='fphm_pp'>" + invoNo + "</span>"
                + "<span id='kprq_pp'>2024年01月05日</span><span id='jym_pp'>12345678901234567890</span>"
                + "<span id='gfmc_pp'>查验购买方有限公司</span><span id='gfsbh_pp'>91440000000000000X</span>"
                + "<span id='xfmc_pp'>查验销售方有限公司</span><span id='xfsbh_pp'>91440000000000001X</span>"
                + "<span id='je_pp'>￥100.00</span><span id='se_pp'>￥13.00</span><span id='jshjxx_pp'>￥113.00</span>"
                + "<table class='fppy_table_box'><tbody>"
                + "<tr id='tab_head_pp'><td>货物或应税劳务名称</td><td>数量</td><td>金额</td><td>税率</td><td>税额</td></tr>"
                + "<tr><td>办公用品</td><td>1</td><td>100.00</td><td>13%</td><td>13.00</td></tr>"
                + "<tr><td>合计</td><td></td><td>￥100.00</td><td></td><td>￥13.00</td></tr>"
                + "</tbody></table><table><tr><td id='zongji1'>￥113.00</td></tr></table>"
                + "</div></div></body></html>";
        }

        /// <summary>
        /// Manual entry of an ordinary VAT invoice on the entry page, then 查验: the verification window opens.
        /// </summary>
        static InvoVeriForm EnterAndVerify(Form1 f, string invoNo)
        {
            Ui.Call(f, "ManualInputPb_Click");
            Ui.Pump(800);
            ComboBox type = Ui.Get<ComboBox>(f, "InvoTypeCb");
            type.Text = "增值税普通发票";
            Ui.Get<TextBox>(f, "InputInvoCodeTb").Text = VeriCode;
            Ui.Get<TextBox>(f, "InputInvoNoTb").Text = invoNo;
            Ui.Get<TextBox>(f, "InputInvoDateTb").Text = DateTime.Now.ToString("yyyy-MM-dd");
            Ui.Get<TextBox>(f, "InputInvoJymTb").Text = "12345678901234567890";
            Ui.Get<TextBox>(f, "InputInvoNoTaxAmntTb").Text = "100.00";
            Ui.Get<TextBox>(f, "InputBxrmTb").Text = "张三";
            using (new DialogAnswerer())
            {
                Ui.Call(f, "InvoChkBtn_Click");
                Ui.Pump();
            }
            InvoVeriForm vf = Form1.WbCheckInvoForm;
            Assert.NotNull(vf);
            Assert.True(vf.Visible);
            return vf;
        }

        static void SiteAnswers(InvoVeriForm vf, string html)
        {
            var page = typeof(InvoVeriForm).GetField("WebHtmlStr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            //the window reads each loaded page's source: the result page comes after the first page has loaded
            PumpUntil(() => (string)page.GetValue(vf) != "");
            Ui.Pump(100);
            page.SetValue(vf, html);
        }

        [Fact]
        public void VerifiesAnInvoiceFromTheEntryPageSavesTheResultWithTheRecordAndExportsItToExcel()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAndLogIn();
                string invoNo = new Random().Next(10000000, 99999999).ToString();
                InvoVeriForm vf = EnterAndVerify(f, invoNo);
                Assert.Equal(VeriCode, GlobalVars.QueryParas.fpdm);
                Assert.Equal(GlobalVars.OrgFrmEnum.MAIN_FRM, GlobalVars.QueryParas.OrgFrmName);

                SiteAnswers(vf, VeriResultPage(invoNo));
                string dir = TestUtil.NewDir();
                GlobalVars.QueryParas.ExcelExportDefPath = dir;
                using (var dlg = new DialogAnswerer(DialogResult.No, DialogResult.OK))
                {
                    Ui.Call(vf, "ExportExcelBtn_Click");
                    Ui.Pump();
                    Assert.Contains(dlg.Texts, t => t.Contains("发票数据导出成功"));
                }
                string xls = Directory.GetFiles(dir).Single();
                Assert.Contains("查验销售方有限公司_" + VeriCode + "_" + invoNo + "_20240110102030", Path.GetFileName(xls));

                using (new DialogAnswerer())
                {
                    Ui.Call(vf, "SaveAndRetBtn_Click");
                    Ui.Pump();
                }
                Assert.False(vf.Visible);
                Assert.True(GlobalVars.InvoVeriRes.VerifyOk);
                Assert.Equal("查验销售方有限公司", Ui.Get<TextBox>(f, "InputSalerrNameTb").Text);
                Assert.Equal("查验购买方有限公司", Ui.Get<TextBox>(f, "InputBuyerNameTb").Text);
                Assert.Equal("113.00", Ui.Get<TextBox>(f, "InputInvoIncTaxAmnttb").Text);
                Assert.Equal("13.00", Ui.Get<TextBox>(f, "InputSeTb").Text);

                using (new DialogAnswerer())
                {
                    Ui.Call(f, "SaveInvoInfoBtn_Click");
                    Ui.Pump();
                }
                DataRow rec = SQLiteHelper.GetDataTable("SELECT * FROM record", SQLiteHelper.RecDbFullName).Rows.Cast<DataRow>()
                    .Single(r => r["fphm"].ToString() == invoNo);
                Assert.Equal("已查验", rec["sfcy"].ToString());
                Assert.Equal("查验销售方有限公司", rec["xfmc"].ToString());
                Assert.Equal("113.00", rec["jshj"].ToString());
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void VerificationWindowRefusesToSaveOrExportBeforeTheSiteAnswersAndKeepsAMismatchAsTheResult()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAndLogIn();
                string invoNo = new Random().Next(10000000, 99999999).ToString();
                InvoVeriForm vf = EnterAndVerify(f, invoNo);

                //nothing came back from the site yet
                SiteAnswers(vf, "");
                GlobalVars.QueryParas.ExcelExportDefPath = TestUtil.NewDir();
                using (var dlg = new DialogAnswerer(DialogResult.No, DialogResult.OK))
                {
                    Ui.Call(vf, "ExportExcelBtn_Click");
                    Ui.Pump();
                    Assert.Contains(dlg.Texts, t => t.Contains("请先查验后再执行导出和保存"));
                }
                Assert.Empty(Directory.GetFiles(GlobalVars.QueryParas.ExcelExportDefPath));
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(vf, "SaveAndRetBtn_Click");
                    Ui.Pump();
                    Assert.Contains(dlg.Texts, t => t.Contains("请查验后再保存"));
                }
                Assert.True(vf.Visible);
                Assert.False(GlobalVars.InvoVeriRes.VerifyOk);

                //the site found a mismatch: the window closes, the result is kept and the save asks first
                SiteAnswers(vf, VeriResultPage(invoNo, "不一致"));
                using (new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(vf, "SaveAndRetBtn_Click");
                    Ui.Pump();
                }
                Assert.False(vf.Visible);
                Assert.False(GlobalVars.InvoVeriRes.VerifyOk);
                Assert.Equal("不一致", GlobalVars.InvoVeriRes.VeriResDisp);
                Assert.Equal("", Ui.Get<TextBox>(f, "InputSalerrNameTb").Text);
                using (var dlg = new DialogAnswerer(DialogResult.Cancel))
                {
                    Ui.Call(f, "SaveInvoInfoBtn_Click");
                    Ui.Pump();
                    Assert.Contains(dlg.Texts, t => t.Contains("该张发票查验结果为：不一致"));
                }
                Assert.DoesNotContain(SQLiteHelper.GetDataTable("SELECT fphm FROM record", SQLiteHelper.RecDbFullName).Rows.Cast<DataRow>(),
                    r => r["fphm"].ToString() == invoNo);
                MainWindow.Close(f);
            });
        }

        #endregion

        #region 区块链电子发票（二维码网址）

        /// <summary>
        /// Types a QR code's text into the scanner box of the entry page and presses Enter, as a code scanner does.
        /// </summary>
        static void ScanQrText(Form1 f, string text)
        {
            TextBox tb = Ui.Get<TextBox>(f, "InvoQrCodeRdRsltTb");
            tb.Text = text;
            Ui.Call(f, "InvoQrCodeRdRsltTb_KeyDown", new KeyEventArgs(Keys.Enter));
            Ui.Pump();
        }

        [Fact]
        public void BlockchainInvoiceQrUrlIsSentOnlyToTheTaxOfficesBcfpHostsAndOtherwiseRefused()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAndLogIn();
                Ui.Call(f, "CodeScannerInputPb_Click");
                Ui.Pump(800);

                //a bcfp host that is not the tax office's: refused before any request
                using (var dlg = new DialogAnswerer())
                {
                    ScanQrText(f, "https://bcfp.shenzhen.example.com/verify/scan?hash=0a1b2c3d4e5f&bill_num=12345678&total_amount=11300");
                    Assert.Contains(dlg.Texts, t => t.Contains("未成功识别该票据类型：bcfp"));
                }
                Assert.Equal("", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);
                Assert.Null(Ui.Get<BcInvoHelper.BcInvoVeriResClass>(f, "BcInvoVeriResBak"));

                //an https address that only mentions bcfp: not a blockchain invoice
                using (var dlg = new DialogAnswerer())
                {
                    ScanQrText(f, "https://www.example.com/bcfp/scan?bill_num=12345678");
                    Assert.Contains(dlg.Texts, t => t.Contains("获取二维码信息失败"));
                }
                Assert.Equal("", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);
                MainWindow.Close(f);
            });
        }

        #endregion

        #region 网络版：服务端与客户端

        /// <summary>
        /// The server part of Form1's start in server mode: the main window's client list, history and count,
        /// the authorisation state and the number of clients allowed on trial, then listening. Form1 starts the
        /// server only after it has started MiniSQL, a Windows program, and exits without it: repeated here.
        /// </summary>
        static int StartServerAsForm1Does(Form1 f)
        {
            Ui.Get<TabPage>(f, "ClientConnStatePage").Parent = Ui.Get<TabControl>(f, "tabControl2");
            SocketHeper.fServAuthValid = Form1.AuthInfo.fKeyValid || Form1.AuthInfo.fOnTrial;
            SocketHeper.ClientOnlineDispLb = Ui.Get<ListBox>(f, "OnlineClientListLb");
            SocketHeper.ClientConnHistoryTb = Ui.Get<TextBox>(f, "ClientConnHistoryMsgTb");
            SocketHeper.ClientOnlineCntLabel = Ui.Get<Label>(f, "ClientOnlineCntLab");
            SocketHeper.MaxAllowedClientCnt = Form1.ExpDbResvItemsLen;
            int port = FreePort();
            SocketHeper.StartSocketServ("127.0.0.1", port.ToString());
            return port;
        }

        [Fact]
        public void ServerOnThisMachineGreetsAClientListsItAndKicksIt()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAndLogIn();
                Assert.True(Form1.AuthInfo.fOnTrial);
                int port = StartServerAsForm1Does(f);
                ListBox clients = Ui.Get<ListBox>(f, "OnlineClientListLb");

                SocketHeper.ClientConnServ("127.0.0.1", port.ToString());
                Assert.True(SocketHeper.fClientConnServOk);
                Assert.Equal("10,1,Y", SocketHeper.ClientRecvMsg);
                PumpUntil(() => clients.Items.Count == 1);
                Assert.Equal(1, clients.Items.Count);
                Assert.Equal("1", Ui.Get<Label>(f, "ClientOnlineCntLab").Text);
                SocketHeper.ClientSendMsg("fyb");
                Assert.Equal("10,1,Y", SocketHeper.ClientRecvMsg);

                clients.SelectedIndex = 0;
                Ui.Call(f, "踢出选中的客户端ToolStripMenuItem_Click");
                PumpUntil(() => clients.Items.Count == 0);
                Assert.Empty(clients.Items);
                Assert.Equal("0", Ui.Get<Label>(f, "ClientOnlineCntLab").Text);
                Assert.Contains("被踢出", Ui.Get<TextBox>(f, "ClientConnHistoryMsgTb").Text);
                Assert.ThrowsAny<Exception>(() => SocketHeper.ClientSendMsg("fyb"));
                Assert.False(SocketHeper.fClientConnServOk);
                MainWindow.Close(f);
            });
        }

        /// <summary>
        /// The main window started as a server on this machine; once the clients connect (given the port) it is
        /// set to client mode and 登录 is pressed: the login is refused with the text given.
        /// </summary>
        static void ClientLogInIsRefused(string refusal, Action<int> connectOthers)
        {
            Ui.Run(() =>
            {
                Form1 f;
                using (new DialogAnswerer())
                {
                    f = MainWindow.Start();
                }
                Ui.Get<TabControl>(f, "MainTabControl").SelectedTab = Ui.Get<TabPage>(f, "LoginPage");
                int port = StartServerAsForm1Does(f);
                connectOthers(port);
                string oldPort = SystemConfigHelper.GetConfigData(Form1.sysCfgFileName, "ServPort", string.Empty);
                string oldIp = ElneTo.DatabaseHelp.SqlServerHelp.ServIp;
                SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "ServPort", port.ToString());
                ElneTo.DatabaseHelp.SqlServerHelp.ServIp = "127.0.0.1";
                Form1.softWorkMode = Form1.softWorkModeEnum.NET_VAR_CLIENT;
                try
                {
                    using (var dlg = new DialogAnswerer())
                    {
                        MainWindow.LogIn(f, "001", "123456");
                        Assert.Contains(dlg.Texts, t => t.Contains(refusal));
                    }
                    Assert.Equal("", GlobalVars.opUserMsg.id);
                    Assert.False(SocketHeper.fClientConnServOk);
                }
                finally
                {
                    Form1.softWorkMode = Form1.softWorkModeEnum.SINGLE_VAR;
                    ElneTo.DatabaseHelp.SqlServerHelp.ServIp = oldIp;
                    SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "ServPort", oldPort);
                }
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void ClientLogInIsRefusedWhenTheServerIsNotAuthorisedOrHasNoRoomLeft()
        {
            //after the trial has ended the server is not authorised
            using (new JobsSetDbTests.TrialRegistry(DateTime.Now.AddDays(-1)))
            {
                ClientLogInIsRefused("服务器电脑授权已过期", port => { });
            }
            //on trial the server takes as many clients as the trial allows: with that many on line one more is refused
            System.Collections.Generic.List<TcpClient> others = new System.Collections.Generic.List<TcpClient>();
            try
            {
                ClientLogInIsRefused("超过允许连接的台数", port =>
                {
                    for (int i = 0; i < Form1.ExpDbResvItemsLen; i++)
                    {
                        TcpClient c = new TcpClient("127.0.0.1", port);
                        others.Add(c);
                        Assert.Equal(Form1.ExpDbResvItemsLen + "," + (i + 1) + ",Y", new StreamReader(c.GetStream()).ReadLine());
                    }
                });
            }
            finally
            {
                others.ForEach(c => c.Close());
            }
        }

        [Fact]
        public void AClientThatCannotReachTheServerOrItsDatabaseIsOfferedTheWorkModePage()
        {
            Ui.Run(() =>
            {
                Form1 f;
                using (new DialogAnswerer())
                {
                    f = MainWindow.Start();
                }
                TabControl tabs = Ui.Get<TabControl>(f, "MainTabControl");
                string oldPort = SystemConfigHelper.GetConfigData(Form1.sysCfgFileName, "ServPort", string.Empty);
                string oldIp = ElneTo.DatabaseHelp.SqlServerHelp.ServIp;
                string oldDbPort = ElneTo.DatabaseHelp.SqlServerHelp.ServDbPort;
                string oldConnStr = ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr;
                ElneTo.DatabaseHelp.SqlServerHelp.ServIp = "127.0.0.1";
                Form1.softWorkMode = Form1.softWorkModeEnum.NET_VAR_CLIENT;
                //登录 is refused with the text given; 设置 on its box opens the work-mode page
                Action<string> logInAndPressSettings = refusal =>
                {
                    tabs.SelectedTab = Ui.Get<TabPage>(f, "LoginPage");
                    using (var dlg = new DialogAnswerer(DialogResult.OK))
                    {
                        dlg.Buttons.Enqueue("设置");
                        MainWindow.LogIn(f, "001", "123456");
                        Assert.Contains(dlg.Texts, t => t.Contains(refusal));
                    }
                    Assert.Equal("SoftRunModeSelPage", tabs.SelectedTab.Name);
                };
                try
                {
                    //no server listens on its port
                    SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "ServPort", FreePort().ToString());
                    logInAndPressSettings("连接服务器失败");

                    //nor a database server on the database port: the page opens with the client mode chosen
                    Form1.DbType = Form1.dbTypeEnum.MSSQL;
                    ElneTo.DatabaseHelp.SqlServerHelp.ServDbPort = FreePort().ToString();
                    ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr = ElneTo.DatabaseHelp.SqlServerHelp.GetDbConnStr("config");
                    logInAndPressSettings("连接服务器数据库出错");
                    Assert.True(Ui.Get<RadioButton>(f, "selClient_rb").Checked);
                    Assert.Equal("", GlobalVars.opUserMsg.id);
                }
                finally
                {
                    Form1.DbType = Form1.dbTypeEnum.SQLITE;
                    Form1.softWorkMode = Form1.softWorkModeEnum.SINGLE_VAR;
                    ElneTo.DatabaseHelp.SqlServerHelp.ServIp = oldIp;
                    ElneTo.DatabaseHelp.SqlServerHelp.ServDbPort = oldDbPort;
                    ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr = oldConnStr;
                    SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "ServPort", oldPort);
                }
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void WorkModeSettingsRefuseABadDatabasePortOrServerAddressAndKeepTheOldSettings()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAndLogIn();
                string oldPort = SystemConfigHelper.GetConfigData(Form1.sysCfgFileName, "ServPort", string.Empty);
                Ui.Get<RadioButton>(f, "SelNetVer").Checked = true;
                Ui.Get<RadioButton>(f, "selClient_rb").Checked = true;
                Ui.Get<TextBox>(f, "ServPortTb").Text = "6688";
                foreach (string dbPort in new[] { "", "0", "1433", "12a" })
                {
                    Ui.Get<TextBox>(f, "DbPortTb").Text = dbPort;
                    using (var dlg = new DialogAnswerer(DialogResult.OK))
                    {
                        Ui.Call(f, "SoftModeSetBtn_Click");
                        Assert.Contains(dlg.Texts, t => t.Contains("数据库端口号设置不合法"));
                    }
                }
                Ui.Get<TextBox>(f, "DbPortTb").Text = "11433";
                Ui.Get<TextBox>(f, "ServIpTb").Text = "localhost";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(f, "SoftModeSetBtn_Click");
                    Assert.Contains(dlg.Texts, t => t.Contains("服务器IP地址不合法"));
                }
                Assert.Equal(oldPort, SystemConfigHelper.GetConfigData(Form1.sysCfgFileName, "ServPort", string.Empty));
                Assert.Equal(Form1.softWorkModeEnum.SINGLE_VAR, Form1.softWorkMode);
                MainWindow.Close(f);
            });
        }

        #endregion

        #region 手机扫码录入（WebSocket）

        static string PhoneSends(ClientWebSocket ws, string text)
        {
            ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(text)), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            byte[] buf = new byte[8192];
            using (MemoryStream ms = new MemoryStream())
            {
                WebSocketReceiveResult r;
                do
                {
                    Task<WebSocketReceiveResult> t = ws.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None);
                    Assert.True(t.Wait(10000), "no reply from the PC");
                    r = t.Result;
                    ms.Write(buf, 0, r.Count);
                } while (!r.EndOfMessage);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        [Fact]
        public void PhoneConnectsThroughTheQrCodeAddressAndTheInvoiceQrTextItSendsFillsTheEntryPage()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAndLogIn();
                Form1.ConnWxWsIp = "127.0.0.1";
                Form1.ConnWxWsPort = FreePort();
                Ui.Call(f, "WxScanInputPb_Click");
                Ui.Pump(800);

                string invoNo = new Random().Next(10000000, 99999999).ToString();
                string url = null;
                JObject notice = null, reply = null;
                Exception phoneErr = null;
                Thread phone = new Thread(() =>
                {
                    WsServQrCodeHelper.WsServQrCodeForm qr = null;
                    try
                    {
                        for (int i = 0; i < 200 && (qr == null || string.IsNullOrEmpty(qr.ConnUrl)); i++)
                        {
                            Thread.Sleep(50);
                            qr = Ui.Get<WsServQrCodeHelper.WsServQrCodeForm>(f, "wsServQrCodeForm");
                        }
                        url = qr.ConnUrl;
                        //the user scans the code shown on the screen
                        for (int i = 0; i < 100 && !qr.Visible; i++)
                        {
                            Thread.Sleep(50);
                        }
                        Thread.Sleep(500);
                        using (ClientWebSocket ws = new ClientWebSocket())
                        {
                            Assert.True(ws.ConnectAsync(new Uri(url), CancellationToken.None).Wait(10000));
                            notice = JObject.Parse(PhoneSends(ws, "QRY_NOTICE"));
                            reply = JObject.Parse(PhoneSends(ws, "01,04," + VeriCode + "," + invoNo + ",100.00,20240105,12345678901234567890,ABCD,"));
                        }
                    }
                    catch (Exception ex)
                    {
                        phoneErr = ex;
                        if (qr != null && !qr.IsDisposed)
                        {
                            qr.BeginInvoke(new Action(qr.Close));
                        }
                    }
                });
                phone.Start();
                Ui.Call(f, "StartScanQrCode_Click");
                PumpUntil(() => !phone.IsAlive, 20000);
                Assert.Null(phoneErr);

                Assert.Equal("ws://127.0.0.1:" + Form1.ConnWxWsPort, url);
                Assert.Equal(100, (int)notice["RetCode"]);
                Assert.Equal("1≡1", (string)notice["ConnCnt"]);
                Assert.Equal(0, (int)reply["RetCode"]);
                Assert.Equal("增值税普通发票", Ui.Get<ComboBox>(f, "InvoTypeCb").Text);
                Assert.Equal(VeriCode, Ui.Get<TextBox>(f, "InputInvoCodeTb").Text);
                Assert.Equal(invoNo, Ui.Get<TextBox>(f, "InputInvoNoTb").Text);
                Assert.Equal("100.00", Ui.Get<TextBox>(f, "InputInvoNoTaxAmntTb").Text);
                MainWindow.Close(f);
            });
        }

        #endregion

        #region 检查更新与错误反馈（网站替身）

        /// <summary>
        /// The vendor's site stand-in on a free port of this machine, serving copies of its shipped files from a
        /// fresh folder; GlobalVars.FyWebSite (the FyWebSite setting) points at it while the body runs.
        /// </summary>
        static void WithSite(Action<FySite.SiteServer, string> body)
        {
            string folder = TestUtil.NewDir();
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            string oldSite = GlobalVars.FyWebSite;
            using (FySite.SiteServer site = new FySite.SiteServer(FreePort(), folder))
            {
                site.Start();
                GlobalVars.FyWebSite = site.Prefix.TrimEnd('/');
                try
                {
                    body(site, folder);
                }
                finally
                {
                    GlobalVars.FyWebSite = oldSite;
                }
            }
        }

        /// <summary>
        /// The program as installed (the updater beside it), its FyWebSite setting pointing at the site, which offers
        /// the version given in a package whose MD5 its update information gives (the package's own unless one is
        /// given); started from its folder, with a registry of its own (no update check recorded yet).
        /// </summary>
        static System.Diagnostics.Process StartInstalled(string folder, string version, string appDir, string md5 = null)
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(appDir, Path.GetFileName(file)));
            }
            SystemConfigHelper.WriteConfigData(Path.Combine(appDir, "SysConfig.xml"), "FyWebSite", GlobalVars.FyWebSite);
            string pkg = Path.Combine(folder, "EleInvoAcct_" + version + ".zip");
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(pkg)))
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("ReadMe-" + version + ".txt"));
                zip.Write(Encoding.UTF8.GetBytes(version), 0, version.Length);
            }
            using (var h = System.Security.Cryptography.MD5.Create())
            {
                md5 = md5 ?? BitConverter.ToString(h.ComputeHash(File.ReadAllBytes(pkg))).Replace("-", "");
            }
            File.WriteAllText(Path.Combine(folder, "UpdateInfo.xml"),
                "<Update><Soft Name=\"EleInvoicePrint\"><Verson>" + version + "</Verson><Size>" + new FileInfo(pkg).Length + "</Size><MD5>" + md5 + "</MD5>"
                + "<DownLoad>" + GlobalVars.FyWebSite + "/update/EleInvoAcct/" + Path.GetFileName(pkg) + "</DownLoad></Soft></Update>");
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(appDir, "EleInvoicePrint.exe") + "\"") { WorkingDirectory = appDir, UseShellExecute = false };
            psi.EnvironmentVariables["HOME"] = TestUtil.NewDir();
            return System.Diagnostics.Process.Start(psi);
        }

        [Fact]
        public void TheStartOffersTheSitesNewerVersionAndTheUpdaterInstallsItAndStartsTheProgramAgain()
        {
            WithSite((site, folder) =>
            {
                //立即更新 is the update box's default button: Enter, pressed until the program has taken the package and exited
                string appDir = TestUtil.NewDir();
                string exe = Path.Combine(appDir, "EleInvoicePrint.exe");
                using (System.Diagnostics.Process app = StartInstalled(folder, "1.0.1", appDir))
                {
                    for (int i = 0; i < 60 && !app.WaitForExit(1000); i++)
                    {
                        X11.PressEnter();
                    }
                    bool exited = app.HasExited;
                    if (!exited)
                    {
                        app.Kill();
                    }
                    Assert.True(exited);
                }
                //the updater installs the package once the program has exited, starts it again from its folder and ends
                PumpUntil(() => Running(exe).Length > 0 && Running(Path.Combine(appDir, "AutoUpdate.exe")).Length == 0, 30000);
                int[] again = Running(exe);
                foreach (int pid in again)
                {
                    System.Diagnostics.Process.GetProcessById(pid).Kill();
                }
                Assert.Equal("1.0.1", File.ReadAllText(Path.Combine(appDir, "ReadMe-1.0.1.txt")));
                Assert.Single(again);
                Assert.Empty(Running(Path.Combine(appDir, "AutoUpdate.exe")));
            });
        }

        /// <summary>
        /// The names of this display's windows that were not there before: those of a program started since.
        /// </summary>
        static string[] NamesOfNewWindows(System.Collections.Generic.ICollection<IntPtr> before)
        {
            return X11.Windows().Where(w => !before.Contains(w.Key)).Select(w => w.Value).ToArray();
        }

        [Fact]
        public void TheStartGoesOnToTheLoginPageWhenTheSitesVersionIsNotNewer()
        {
            WithSite((site, folder) =>
            {
                TextWriter console = Console.Out;
                StringWriter siteLog = new StringWriter();
                Console.SetOut(TextWriter.Synchronized(siteLog));
                string appDir = TestUtil.NewDir();
                try
                {
                    //no update box, nothing pressed: the login page comes up by itself
                    var before = X11.Windows().Keys;
                    using (System.Diagnostics.Process app = StartInstalled(folder, "1.0.0", appDir))
                    {
                        PumpUntil(() => NamesOfNewWindows(before).Contains("登 录      "), 60000);
                        string[] names = NamesOfNewWindows(before);
                        bool running = !app.HasExited;
                        if (running)
                        {
                            app.Kill();
                        }
                        Assert.Contains("登 录      ", names);
                        Assert.DoesNotContain("更新提示", names);
                        Assert.True(running);
                    }
                }
                finally
                {
                    Console.SetOut(console);
                }
                //the site's version was read and no package fetched
                Assert.Contains("GET /update/EleInvoAcct/UpdateInfo.xml", siteLog.ToString());
                Assert.DoesNotContain(".zip", siteLog.ToString());
                Assert.False(Directory.Exists(Path.Combine(appDir, "update")));
            });
        }

        [Fact]
        public void APackageWhoseMd5DiffersFromTheSitesIsNotInstalled()
        {
            WithSite((site, folder) =>
            {
                string appDir = TestUtil.NewDir();
                var before = X11.Windows().Keys;
                using (System.Diagnostics.Process app = StartInstalled(folder, "1.0.1", appDir, "0123456789ABCDEF0123456789ABCDEF"))
                {
                    //立即更新 (Enter) on the update box; the update window downloads the package and checks it
                    for (int i = 0; i < 60 && !NamesOfNewWindows(before).Contains("下载失败，请切换下载线路后重试！"); i++)
                    {
                        X11.PressEnter();
                        Thread.Sleep(1000);
                    }
                    string[] names = NamesOfNewWindows(before);
                    bool running = !app.HasExited;
                    if (running)
                    {
                        app.Kill();
                    }
                    Assert.Contains("下载失败，请切换下载线路后重试！", names);
                    Assert.True(running);
                }
                Assert.Empty(Running(Path.Combine(appDir, "AutoUpdate.exe")));
                Assert.False(File.Exists(Path.Combine(appDir, "ReadMe-1.0.1.txt")));
            });
        }

        /// <summary>
        /// Processes of this machine whose command line names the file.
        /// </summary>
        static int[] Running(string file)
        {
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit)).Where(p =>
            {
                try { return File.ReadAllText("/proc/" + p + "/cmdline").Contains(file); }
                catch (IOException) { return false; }
            }).Select(int.Parse).ToArray();
        }

        /// <summary>
        /// The Enter key pressed on this display's keyboard, as a user presses it, for a program of its own, and the
        /// names of the display's windows, as that program shows them.
        /// </summary>
        static class X11
        {
            [System.Runtime.InteropServices.DllImport("libX11.so.6")]
            static extern IntPtr XOpenDisplay(IntPtr name);
            [System.Runtime.InteropServices.DllImport("libX11.so.6")]
            static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
            [System.Runtime.InteropServices.DllImport("libX11.so.6")]
            static extern int XCloseDisplay(IntPtr display);
            [System.Runtime.InteropServices.DllImport("libXtst.so.6")]
            static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, IntPtr delay);

            public static void PressEnter()
            {
                IntPtr d = XOpenDisplay(IntPtr.Zero);
                uint key = XKeysymToKeycode(d, (IntPtr)0xff0d);
                XTestFakeKeyEvent(d, key, true, IntPtr.Zero);
                XTestFakeKeyEvent(d, key, false, IntPtr.Zero);
                XCloseDisplay(d);
            }

            [System.Runtime.InteropServices.DllImport("libX11.so.6")]
            static extern IntPtr XDefaultRootWindow(IntPtr display);
            [System.Runtime.InteropServices.DllImport("libX11.so.6")]
            static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [System.Runtime.InteropServices.DllImport("libX11.so.6")]
            static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
            [System.Runtime.InteropServices.DllImport("libX11.so.6")]
            static extern int XFree(IntPtr data);

            /// <summary>
            /// This display's windows with their names, as a user sees them: Mono names the window of each form and
            /// control after its text.
            /// </summary>
            public static System.Collections.Generic.Dictionary<IntPtr, string> Windows()
            {
                IntPtr d = XOpenDisplay(IntPtr.Zero);
                System.Collections.Generic.Dictionary<IntPtr, string> names = new System.Collections.Generic.Dictionary<IntPtr, string>();
                System.Collections.Generic.Stack<IntPtr> todo = new System.Collections.Generic.Stack<IntPtr>();
                todo.Push(XDefaultRootWindow(d));
                while (todo.Count > 0)
                {
                    IntPtr w = todo.Pop(), root, parent, children, name;
                    int count;
                    if (XFetchName(d, w, out name) != 0 && name != IntPtr.Zero)
                    {
                        names[w] = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(name);
                        XFree(name);
                    }
                    if (XQueryTree(d, w, out root, out parent, out children, out count) != 0 && children != IntPtr.Zero)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            todo.Push(System.Runtime.InteropServices.Marshal.ReadIntPtr(children, i * IntPtr.Size));
                        }
                        XFree(children);
                    }
                }
                XCloseDisplay(d);
                return names;
            }
        }

        [Fact]
        public void TheCrashBoxSendsTheErrorWithTheLicenceEndDate()
        {
            WithSite((site, folder) => Ui.Run(() =>
            {
                Form1 f;
                using (new DialogAnswerer())
                {
                    f = MainWindow.Start();
                }
                GlobalVars.FyWebSite = site.Prefix.TrimEnd('/');
                //the handler Program.Main sets for errors on the window thread, as Main sets it
                System.Threading.ThreadExceptionEventHandler crashBox = (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(
                    typeof(System.Threading.ThreadExceptionEventHandler), typeof(Program).GetMethod("Application_ThreadException", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static));
                Application.ThreadException += crashBox;
                try
                {
                    //反馈错误 sends the error with the program's details; the site cannot be reached: reported as not sent
                    foreach (string answer in new[] { "提交成功", "提交失败" })
                    {
                        using (DialogAnswerer dlg = new DialogAnswerer())
                        {
                            dlg.Buttons.Enqueue("反馈错误");
                            Application.OnThreadException(new InvalidOperationException("查询窗口出错：对象引用未设置到对象的实例"));
                            Assert.Contains(dlg.Texts, t => t.Contains(answer));
                        }
                        GlobalVars.FyWebSite = "http://127.0.0.1:" + FreePort();
                    }
                }
                finally
                {
                    Application.ThreadException -= crashBox;
                    MainWindow.Close(f);
                }
                string sent = File.ReadAllText(site.FeedbackFile);
                Assert.Contains("查询窗口出错：对象引用未设置到对象的实例", sent);
                //the end of the trial, as the trial stores it
                string trialEnd = new General.Utility.EncryptHelper().AESDecrypt(Utility.UtilityHeper.ReadReg(Form1.RegPath, "per"), null);
                Assert.Contains("到期时间：" + DateTime.ParseExact(trialEnd, "yyyyMMdd", null).ToString("yyyy-MM-dd"), sent);
            }));
        }

        [Fact]
        public void TheStartAsksTheSiteForTheAuthorisationAtMostEveryEightHoursAndKeepsTheTrialWhenRefused()
        {
            //a trial the program is in, as it stores it: on a fresh registry as well as on a used one
            using (new JobsSetDbTests.TrialRegistry(DateTime.Now.AddDays(30)))
            {
                WithSite((site, folder) => Ui.Run(() =>
                {
                    Utility.UtilityHeper.DelReg(Form1.DelRegPath, "ChkDelDate");
                    string trialEnd = Utility.UtilityHeper.ReadReg(Form1.RegPath, "per");
                    TextWriter console = Console.Out;
                    StringWriter siteLog = new StringWriter();
                    Console.SetOut(TextWriter.Synchronized(siteLog));
                    try
                    {
                        //the first start asks; the site refuses and the trial stays
                        for (int i = 0; i < 2; i++)
                        {
                            Form1 f;
                            using (new DialogAnswerer())
                            {
                                f = MainWindow.Start(site.Prefix.TrimEnd('/'));
                            }
                            Assert.True(Form1.AuthInfo.fOnTrial);
                            Assert.True(f.Visible);
                            MainWindow.Close(f);
                        }
                    }
                    finally
                    {
                        Console.SetOut(console);
                    }
                    Assert.Equal(trialEnd, Utility.UtilityHeper.ReadReg(Form1.RegPath, "per"));
                    Assert.NotEqual("", Utility.UtilityHeper.ReadReg(Form1.DelRegPath, "ChkDelDate"));
                    //asked at the first start only (refused at once, it asks no second time)
                    Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(siteLog.ToString(), "/PcSoft/ChkAuthInfo.php").Count);
                }));
            }
        }

        #endregion
    }
}
