/*
 * Handles the ways invoices get into the form. Messages from the phone scanning client arrive on a
 * socket thread. They are run on the UI thread through Invoke, answered with a JSON reply, and
 * sent to the invoice page or the electronic-bill page before the scan is parsed. If Invoke fails,
 * the listener is restarted on a detected local IPv4 address, rotating through the list in the
 * static CurPcInuseIpv4List and SelIpIndex, and the chosen address is saved to the config file.
 * The other handlers look up an area from the invoice code, recompute tax amounts when a rate is
 * picked, and set the input way, with each way gated by a user permission before timer1 starts. A
 * batch routine reads a folder of PDF/OFD invoices behind a loading dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices.ComTypes;
using System.Data.SQLite;
using System.Dynamic;
using System.Management;
using SuperWebSocket;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using WsServQrCodeHelper;
using System.Diagnostics;
using SuperSocket.SocketBase;
using ICSharpCode.SharpZipLib.Zip;
using HtmlAgilityPack;
using System.Web;
using Com.XmlOp;
namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        #region WebSocketServerDelegate
        /// <summary>
        /// 服务端收到消息
        /// </summary>
        /// <param name="session"></param>
        /// <param name="value"></param>
        private void WebSocketServer_NewMessageReceived(SuperWebSocket.WebSocketSession session, string value)
        {
            // Logs the raw payload exactly as received, before any trimming.
            Console.WriteLine("服务端收到客户端的数据 ==》" + value);
            // The action is only built here and run through Invoke below, so every control it
            // touches is used on the UI thread and not on the socket thread that raised this
            // event.
            Action<string> ServerDispAction = new Action<string>((data) =>
            {
                // Any QR-code window still open is closed when a message arrives; an exception
                // from closing or disposing it is swallowed so the message is still handled.
                try
                {
                    wsServQrCodeForm.Close();
                    wsServQrCodeForm.Dispose();
                }
                catch { }
                // QRY_NOTICE is a status query, not scan data. It gets a RetCode 100 reply and
                // leaves both entry pages untouched.
                if (data.ToString().Trim() == "QRY_NOTICE")
                {
                    JObject ResqJObj = new JObject();
                    ResqJObj.Add("RetCode", 100);
                    // ConnCnt packs the current and maximum connection counts with the ≡
                    // separator; 2 open sessions with a maximum of 5 give "2≡5".
                    ResqJObj.Add("ConnCnt", WsSessionList.Count.ToString() + "≡" + MaxWxClientConn.ToString());
                    ResqJObj.Add("RetMsg", "成功连接PC端软件");
                    // When no notice text has been set from the server, three built-in lines are
                    // joined with ≡ so the client can split them back apart; otherwise the server
                    // text is sent as it is.
                    if (DispWxMsgFromServ.Trim() == "")
                    {
                        string[] SendMessages = new string[]
                        {
                                "欢迎使用飞鱼票据录入助手，请关注公众号查看操作说明！",
                                "更多软件请浏览  www.invoice-tools.example/new/",
                                "手机请保持WiFi连接！"
                        };
                        ResqJObj.Add("RetData", string.Join("≡", SendMessages.ToArray()));
                    }
                    else
                    {
                        ResqJObj.Add("RetData", DispWxMsgFromServ);
                    }
                    session.Send(ResqJObj.ToString());
                }
                else
                {
                    JObject RetJsonObj = new JObject();
                    CurInputBillTypeEnum BillType = CurInputBillTypeEnum.NULL;
                    CurInputInvoTypeEnum InvoType = CurInputInvoTypeEnum.NULL;
                    // Both entry pages are cleared before a new scan so that fields from the
                    // previous bill cannot mix with this one.
                    ClearInvoInputPageDat(false);
                    ClearEleBillIputDatPageDat(false);
                    string ScannerData = data.ToString();
                    // JudgeBillType fills BillType and InvoType through ref. When it returns
                    // false, the client gets RetCode -1 with empty RetData and nothing is parsed.
                    if (!JudgeBillType(ScannerData, ref BillType, ref InvoType))
                    {
                        RetJsonObj.Add("RetCode", -1);
                        RetJsonObj.Add("RetMsg", "票据二维码数据识别出错！");
                        RetJsonObj.Add("RetData", "");
                        session.Send(RetJsonObj.ToString());
                    }
                    else
                    {
                        // Switches to the page that matches the bill type only if it is not
                        // already selected. Setting Parent attaches the page to the tab control
                        // again, and the refresh plus 50 ms sleep let the tab repaint before
                        // ParseWxScanData fills its fields.
                        if (BillType == CurInputBillTypeEnum.INPUT_INVO && MainTabControl.SelectedTab != InvoDatInputPage)
                        {
                            InvoDatInputPage.Parent = MainTabControl;
                            MainTabControl.SelectedTab = InvoDatInputPage;
                            this.MainTabControl.Refresh();
                            System.Threading.Thread.Sleep(50);
                        }
                        else if (BillType == CurInputBillTypeEnum.INPUT_ELE_BILL && MainTabControl.SelectedTab != EleBillDatInputPage)
                        {
                            EleBillDatInputPage.Parent = MainTabControl;
                            MainTabControl.SelectedTab = EleBillDatInputPage;
                            this.MainTabControl.Refresh();
                            System.Threading.Thread.Sleep(50);
                        }
                        // ParseWxScanData both fills the selected page and builds the reply JSON,
                        // which goes back only to the session that sent the scan.
                        RetJsonObj = ParseWxScanData(ScannerData, false, BillType, InvoType);
                        session.Send(RetJsonObj.ToString());
                    }
                }
            });
            if(wsServQrCodeForm != null)
            {
                Console.WriteLine("wsServQrCodeForm.IsHandleCreated: " + wsServQrCodeForm.IsHandleCreated.ToString());
            }
            Console.WriteLine("this.IsHandleCreated: " + this.IsHandleCreated.ToString());
            Console.WriteLine("this.IsHandleCreated: " + this.IsHandleCreated.ToString());
            // Invoke needs a window handle; without one the scan cannot reach the form, so the
            // user is told to reopen the program instead.
            if (this.IsHandleCreated)
            {
                try
                {
                    // Invoke blocks this socket thread until the action finishes on the UI thread,
                    // so the reply is sent before the handler returns.
                    this.Invoke(ServerDispAction, value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("微信扫码开启失败：" + e.Message);
                    // A failed Invoke is treated as a broken listener and triggers a restart of
                    // the WebSocket server on the same or the next local address.
                    if(!RestartWsServLinsten())
                    {
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("微信功能启用失败，请重新打开软件后再尝试！\r\n如果多次尝试无法解决，请更换其他方式录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 服务端连接关闭
        /// </summary>
        /// <param name="session"></param>
        /// <param name="value"></param>
        private void WebSocketServer_SessionClosed(SuperWebSocket.WebSocketSession session, SuperSocket.SocketBase.CloseReason value)
        {
            // The list is locked because sessions are added and removed on server threads.
            // Removing the session keeps the ConnCnt value reported by QRY_NOTICE in step with the
            // live connections.
            lock (Form1.WsSessionList)
                Form1.WsSessionList.Remove(session);
            session.Close();
            Console.WriteLine("客户端{0}：关闭，原因：{1}", session.SessionID, value);
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="webSocketSession"></param>
        /// <param name="msg"></param>
        public static void SendToAll(SuperWebSocket.WebSocketSession webSocketSession, string msg)
        {
            // The session is only used to reach its server; GetAllSessions returns every connected
            // client, including the sender itself.
            IEnumerable<WebSocketSession> sessionLst = webSocketSession.AppServer.GetAllSessions();
            foreach (WebSocketSession session in sessionLst)
            {
                //向已经连接上的所有客户端发送消息
                session.Send(msg);
            }
        }
        #endregion
        #region webSocket
        /// <summary>
        /// 重新开始监听
        /// </summary>
        /// <returns></returns>
        public bool RestartWsServLinsten()
        {
            // With no cached address list, the addresses are detected again and the first one is
            // used. Any failure on this path, including finding no address, makes the method
            // return false.
            if (Form1.CurPcInuseIpv4List == null || Form1.CurPcInuseIpv4List.Count == 0)
            {
                try
                {
                    Form1.CurPcInuseIpv4List = ComputerMsg.GetHardwareMsg.getCurInuseIpv4List();
                    if(Form1.CurPcInuseIpv4List.Count == 0)
                    {
                        // Thrown only so that the catch below returns false.
                        throw new Exception("微信扫码录入功能开启失败！\r\n请使用其他方式录入！");
                    }
                    ConnWxWsIp = CurPcInuseIpv4List[0].ToString();
                    if(WsServStartLinsten(ConnWxWsIp))
                    {
                        // WsIp is written only when the listener started and the stored value
                        // differs, so an unchanged address causes no config write.
                        if (SystemConfigHelper.GetConfigData(Form1.sysCfgFileName, "WsIp", string.Empty) != ConnWxWsIp)
                        {
                            SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "WsIp", ConnWxWsIp);
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                // With exactly one address, the old server is stopped, its session list cleared
                // and the server disposed. After a 50 ms pause it listens again on that same
                // address.
                if (Form1.CurPcInuseIpv4List.Count == 1)
                {
                    webSocketServ.Stop();
                    Form1.WsSessionList.Clear();
                    webSocketServ.Dispose();
                    System.Threading.Thread.Sleep(50);
                    ConnWxWsIp = CurPcInuseIpv4List[0].ToString();
                    if (WsServStartLinsten(ConnWxWsIp))
                    {
                        if (SystemConfigHelper.GetConfigData(Form1.sysCfgFileName, "WsIp", string.Empty) != ConnWxWsIp)
                        {
                            SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "WsIp", ConnWxWsIp);
                        }
                    }
                }
                else
                {
                    webSocketServ.Stop();
                    Form1.WsSessionList.Clear();
                    webSocketServ.Dispose();
                    System.Threading.Thread.Sleep(50);
                    // With several addresses, each restart moves to the next one and wraps at the
                    // end. With 3 addresses and SelIpIndex 2, the increment gives 3, which resets
                    // the index to 0.
                    if (++Form1.SelIpIndex >= Form1.CurPcInuseIpv4List.Count)
                    {
                        Form1.SelIpIndex = 0;
                    }
                    ConnWxWsIp = CurPcInuseIpv4List[SelIpIndex].ToString();
                    if (WsServStartLinsten(ConnWxWsIp))
                    {
                        if (SystemConfigHelper.GetConfigData(Form1.sysCfgFileName, "WsIp", string.Empty) != ConnWxWsIp)
                        {
                            SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "WsIp", ConnWxWsIp);
                        }
                    }
                }
            }
            // True here means a restart was attempted. The result of WsServStartLinsten only
            // decides whether the config is updated.
            return true;
        }
        #endregion
        #region 发票所属地区获取事件
        /// <summary>
        /// 输入发票代码后获取并显示发票所属地区
        /// </summary>
        private void InputInvoCode_tb_TextChanged(object sender, EventArgs e)
        {
            // Codes shorter than 10 characters after trimming are not looked up; the area label is
            // cleared and hidden instead.
            if (this.InputInvoCodeTb.Text.Trim().Length >= 10)
            {
                // The first element of the array from getSwjg is shown as the area name. A null or
                // empty first element hides the label.
                string[] swjgGetRet = InvoCheckHelper.InvoCheck.getSwjg(this.InputInvoCodeTb.Text.Trim(), "0");
                if (swjgGetRet[0] != null && swjgGetRet[0] != "")
                {
                    InvoAreaDipLab.Text = swjgGetRet[0]; ;
                    InvoAreaDipLab.Visible = true;
                }
                else
                {
                    InvoAreaDipLab.Text = "";
                    InvoAreaDipLab.Visible = false;
                }
            }
            else
            {
                InvoAreaDipLab.Text = "";
                InvoAreaDipLab.Visible = false;
            }
        }
        #endregion
        #region 输入税率
        /// <summary>
        /// 输入税率事件
        /// </summary>
        private void InputSlv_cb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // When EnInvoInputCb is checked, the amounts are left exactly as typed and no
            // recalculation happens.
            if (EnInvoInputCb.Checked)
            {
                return;
            }
            decimal cacuPrice = 0.0M;
            decimal cacuSlv = 0.00M;
            string strTemp = "";
            decimal parsedAmnt = 0.0M;
            // A rate shown as *** leaves the amounts unchanged, and so does an empty rate.
            if (this.InvoInputSlvCb.Text.Trim().Equals("***"))
            {
                return;
            }
            if (!this.InvoInputSlvCb.Text.Trim().Equals(string.Empty))
            {
                // The named zero-rate categories (免税, 不征税, 普通零税率, 出口退税) all count as a rate of 0.
                if (this.InvoInputSlvCb.Text.Contains("免税") || this.InvoInputSlvCb.Text.Contains("不征税") || this.InvoInputSlvCb.Text.Contains("普通零税率") || this.InvoInputSlvCb.Text.Contains("出口退税"))
                {
                    cacuSlv = 0.00M;
                }
                else
                {
                    // Other entries end in a percent sign, which is cut off before parsing. For
                    // example, "13%" gives 13 and then 0.13. If parsing fails, TryParse leaves
                    // cacuSlv at 0.
                    Decimal.TryParse(this.InvoInputSlvCb.Text.Substring(0, this.InvoInputSlvCb.Text.Length - 1), out cacuSlv);
                    cacuSlv /= 100;
                }
                // For ZZS_DZPTFP_EXT invoices, and for DFTY_DZPTFP invoices whose code does not
                // start with 0, the tax-inclusive amount is the input. The net amount and the tax
                // are derived from it.
                if (InputInvoTypeCode == InvoTpyeEnum.ZZS_DZPTFP_EXT)
                {
                    if (!this.InputInvoIncTaxAmnttb.Text.Trim().Equals(string.Empty) && Decimal.TryParse(this.InputInvoIncTaxAmnttb.Text.Trim(), out parsedAmnt))
                    {
                        // 113.00 at 13% gives 113 / 1.13 = 100.00 net and 113 − 100 = 13.00 tax.
                        // The tax is taken from the unrounded net, so net and tax add back to the
                        // gross before either is rounded.
                        cacuPrice = parsedAmnt / (1M + cacuSlv);
                        this.InputInvoNoTaxAmntTb.Text = Math.Round(cacuPrice, 2, MidpointRounding.AwayFromZero).ToString();
                        cacuPrice = parsedAmnt - cacuPrice;
                        InputSeTb.Text = Math.Round(cacuPrice, 2, MidpointRounding.AwayFromZero).ToString();
                    }
                }
                else if (!InputInvoCodeTb.Text.StartsWith("0") && InputInvoTypeCode == InvoTpyeEnum.DFTY_DZPTFP)
                {
                    if (!this.InputInvoIncTaxAmnttb.Text.Trim().Equals(string.Empty) && Decimal.TryParse(this.InputInvoIncTaxAmnttb.Text.Trim(), out parsedAmnt))
                    {
                        cacuPrice = parsedAmnt / (1M + cacuSlv);
                        InputInvoNoTaxAmntTb.Text = Math.Round(cacuPrice, 2, MidpointRounding.AwayFromZero).ToString();
                        cacuPrice = parsedAmnt - cacuPrice;
                        InputSeTb.Text = Math.Round(cacuPrice, 2, MidpointRounding.AwayFromZero).ToString();
                    }
                }
                else
                {
                    // For all other types, the net amount is the input. 100 at 13% gives 13.00 tax
                    // and 113.00 gross, and the gross is built from the unrounded tax.
                    if (!InputInvoNoTaxAmntTb.Text.Trim().Equals(string.Empty) && Decimal.TryParse(InputInvoNoTaxAmntTb.Text.Trim(), out parsedAmnt))
                    {
                        cacuPrice = cacuSlv * parsedAmnt;
                        InputSeTb.Text = Math.Round(cacuPrice, 2, MidpointRounding.AwayFromZero).ToString();
                        cacuPrice = cacuPrice + parsedAmnt;
                        strTemp = Math.Round(cacuPrice, 2, MidpointRounding.AwayFromZero).ToString();
                        InputInvoIncTaxAmnttb.Text = strTemp;
                    }
                }
            }
        }
        #endregion
        #region 发票/电子票据录入信息界面 事件响应
        /// <summary>
        /// 微信录入端图片闪烁
        /// </summary>
        private void WxMiniProgPbFlashTimer_Tick(object sender, EventArgs e)
        {
            // Each tick flips both tip panels, so they blink together at the timer's interval as
            // long as they start with the same visibility.
            WxScanInputTipPanel.Visible = !WxScanInputTipPanel.Visible;
            EleBillWxScanInputTipPanel.Visible = !EleBillWxScanInputTipPanel.Visible;
        }
        /// <summary>
        /// 选择发票文件处理
        /// </summary>
        private void SelInvoFilePathBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "选择PDF/OFD格式电子发票文件";
            // The first filter group shows PDF and OFD files in either letter case; the second
            // shows all files.
            openFileDialog.Filter = "PDF/OFD电子发票(*.pdf;*PDF;*.ofd;*.OFD)|*.pdf;*.PDF;*.ofd;*.OFD;|All files(*.*)|*.*";
            // Only a non-blank file name is copied into the box. The dialog is disposed on both
            // branches.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog.FileName.Trim() != "")
                {
                    InputInvoFileNameTb.Text = openFileDialog.FileName;
                }
                openFileDialog.Dispose();
            }
            else
            {
                openFileDialog.Dispose();
            }
        }
        #endregion
        #region 票据录入方式 按钮
        /// <summary>
        /// Identifies the chosen input way; NULL means no way has been picked yet.
        /// </summary>
        public enum InputInvoInfoWayEnum
        {
            NULL = 0,                       //初始
            MANUAL_INPUT = 1,               //手工数据录入
            WX_SCAN_INPUT = 2,              //微信小程序扫码录入
            RD_PDF_OFD_INPUT = 3,           //读取PDF/OFD发票文件录入
            CODE_SCANNER_INPUT = 4,         //扫码枪录入
        }
        /// <summary>
        /// 手工录入按钮 点击事件
        /// </summary>
        private void ManualInputPb_Click(object sender, EventArgs e)
        {
            // User id 001 bypasses the permission flag. On refusal, the button is enabled again
            // and its label colour is reset so it no longer looks selected.
            if (!opUserMsg.fManInputPerm && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“手工录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ManualInputPb.Enabled = true;
                ManualInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            // Manual entry clears InputInvoTypeCode and leaves the type combo editable. The other
            // ways force a choice from the list. Each way then starts timer1 at 500 ms once
            // InputInvoInfoWay has been stored.
            this.InputInvoInfoWay = InputInvoInfoWayEnum.MANUAL_INPUT;
            InputInvoTypeCode = string.Empty;
            InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDown;
            this.timer1.Interval = 500;
            this.timer1.Enabled = true;
            this.timer1.Start();
        }
        /// <summary>
        /// 借助 pdf/ofd 获取发票文件数据按钮 点击事件
        /// </summary>
        private void RdPdfInputPb_Click(object sender, EventArgs e)
        {
            if (!opUserMsg.fRdPdfWayInputPerm && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“读取PDF/OFD发票录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RdPdfInputPb.Enabled = true;
                RdPdfInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            InputInvoInfoWay = InputInvoInfoWayEnum.RD_PDF_OFD_INPUT;
            InputInvoTypeCode = string.Empty;
            InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timer1.Interval = 500;
            this.timer1.Enabled = true;
            this.timer1.Start();
        }
        /// <summary>
        /// 借助扫码枪 获取发票文件数据按钮 点击事件
        /// </summary>
        private void CodeScannerInputPb_Click(object sender, EventArgs e)
        {
            // The scanner way is gated by fScanInputPerm, the same flag the WeChat way checks
            // below.
            if(!opUserMsg.fScanInputPerm && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“扫码枪录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CodeScannerInputPb.Enabled = true;
                CodeScannerInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            // The scan tip panel is shown for both scanning ways; double-clicking its QR image
            // hides it again.
            ScannerTipsAreaPanel.Visible = true;
            InputInvoInfoWay = InputInvoInfoWayEnum.CODE_SCANNER_INPUT;
            InputInvoTypeCode = string.Empty;
            InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timer1.Interval = 500;
            this.timer1.Enabled = true;
            this.timer1.Start();
        }
        /// <summary>
        /// 微信扫码获取发票文件数据按钮 点击事件
        /// </summary>
        private void WxScanInputPb_Click(object sender, EventArgs e)
        {
            // Uses the same permission flag as the scanner way, with its own refusal message and
            // its own button reset.
            if (!opUserMsg.fScanInputPerm && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“微信扫码录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                WxScanInputPb.Enabled = true;
                WxScanInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            ScannerTipsAreaPanel.Visible = true;
            InputInvoInfoWay = InputInvoInfoWayEnum.WX_SCAN_INPUT;
            InputInvoTypeCode = string.Empty;
            InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timer1.Interval = 500;
            this.timer1.Enabled = true;
            this.timer1.Start();
        }
        #endregion
        #region 查看扫码提示窗口

        /// <summary>
        /// 扫码提示窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QrBar_pb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ScannerTipsAreaPanel.Visible = false;
        }
        #endregion
        #region 批量读取pdf格式电子发票信息
        /// <summary>
        /// 批量读取pdf格式电子发票信息
        /// </summary>
        private void RdMultPdfFile()
        {
            // A person must be entered in InputBxrmTb first, because that text is passed as
            // Args[0] to the batch routine.
            if (string.IsNullOrEmpty(InputBxrmTb.Text))
            {
                MessageBox.Show("请先选择报销人", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bool fConnFileServState = false;
            // With auto-save on, the save path must be set, reachable, existing and confirmed by
            // the user before any file is read. A remote share is reachable when its connection
            // check succeeds with the configured login.
            if (MainFormOpParaClass.fAutoSavePdfFile)
            {
                if (string.IsNullOrEmpty(MainFormOpParaClass.InvoFileSavePath))
                {
                    System.Windows.Forms.MessageBox.Show("系统当前开启自动保存发票文件选项，但未设定自动保存路径！\r\n请先设定后再操作！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (MainFormOpParaClass.InvoFileSaveWay == InvoFileSaveWayEnum.REMOTE_SAVE.ToString())
                {
                    string ErrMsg = "";
                    // The share check runs in the loading dialog's callback. fConnFileServState
                    // and ErrMsg are captured by the lambda and read after ShowLoading returns.
                    Loading.LoadingHelper.ShowLoading("发票文件保存路径连接检查中...", this, (o) =>
                   {
                       try
                       {
                           fConnFileServState = PrivonorUtility.OpLanShareFileHelper.ChkConnState(MainFormOpParaClass.InvoFileSavePath,
                           MainFormOpParaClass.SharePathLoginUn.Trim(), MainFormOpParaClass.SharePathLoginPsw.Trim());

                       }
                       catch(Exception e)
                       {
                           ErrMsg = "\r\n" + e.Message;
                           // Collapses a doubled line break so the error text does not leave a
                           // blank line in the dialog.
                           ErrMsg = ErrMsg.Replace("\r\n\r\n", "\r\n");
                       }
                   });
                    // The user may continue even if the share is unreachable; the false state is
                    // then passed on to the batch routine.
                    if (!fConnFileServState)
                    {
                        DialogResult drRet = System.Windows.Forms.MessageBox.Show("软件无法访问发票文件自动归档路径！\r\n当前设定路径为：" + MainFormOpParaClass.InvoFileSavePath + "\r\n错误信息："+ ErrMsg + "\r\n是否继续批量读取电子发票数据？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (drRet == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                // This check also runs for remote paths, so a share the user chose to continue
                // with still stops the batch here if the folder cannot be found.
                if (!Directory.Exists(MainFormOpParaClass.InvoFileSavePath.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("软件检测到发票文件自动保存的文件夹不存在！\r\n请检查以下路径/文件夹是否存在\r\n"
                        + MainFormOpParaClass.InvoFileSavePath.Trim() + "\r\n请确定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DialogResult dr = System.Windows.Forms.MessageBox.Show("软件已开启自动保存发票文件选项，发票源文件即将自动保存到“" + MainFormOpParaClass.InvoFileSavePath.Trim() + "”\r\n是否继续？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No || dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            EleInvoOrigFileDir = SelectPath("请选择PDF电子发票文件所在文件夹");
            // An empty result from SelectPath ends the batch before anything is touched.
            if (EleInvoOrigFileDir.Trim().Length == 0)
                return;
            DialogResult drr = System.Windows.Forms.MessageBox.Show("即将开始批量读取电子发票数据！\r\n软件处理过程中会移动和操作文件夹中pdf电子发票文件！\r\n建议在其他路径（文件夹）下备份一份源文件以便在软件处理后进行核对！\r\n执行批量读取电子发票数据前请确认发票文件文件夹中的发票文件已关闭，否则会造成操作失败！" + "\r\n\r\n确定开始吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (drr == DialogResult.Cancel)
                return;

            // The 发票文件(已处理) subfolder must either be empty or be created here, so files from an
            // earlier run cannot mix with this one.
            ProcFileMoveDir = Path.Combine(EleInvoOrigFileDir, "发票文件(已处理)");
            if (Directory.Exists(ProcFileMoveDir))
            {
                if (Directory.GetFiles(ProcFileMoveDir).Length != 0)
                {
                    MessageBox.Show(ProcFileMoveDir + "  文件夹中有文件存在！\r\n请先清空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(ProcFileMoveDir);
                }
                catch(Exception e)
                {
                    Console.WriteLine("文件夹创建失败！\n" + e.Message);
                    System.Windows.Forms.MessageBox.Show("软件运行权限不够，“" + ProcFileMoveDir + "”文件夹创建失败!\r\n请关闭软件右击软件尝试已管理员身份运行软件！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Clears the path so a folder that failed to be created is not used later.
                    ProcFileMoveDir = string.Empty;
                    return;
                }
            }
            // The three report files are emptied before each run, so the lists opened at the end
            // only cover this batch.
            ClearFileContent(RepeatFiles);
            ClearFileContent(CanNotRecognizeFile);
            ClearFileContent(UnqualifiedFileReportFile);
            DirectoryInfo theFolder = new DirectoryInfo(EleInvoOrigFileDir);
            //遍历文件夹
            FileInfo[] thefileInfo = theFolder.GetFiles("*.pdf");
            if (thefileInfo.Length == 0)
            {
                thefileInfo = theFolder.GetFiles("*.ofd");
            }
            if (thefileInfo.Length == 0)
            {
                MessageBox.Show("软件在“" + EleInvoOrigFileDir + "”路径下未找到有效的pdf或ofd格式电子发票文件！\r\n请确认", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            thefileInfo = null;
            theFolder = null;
            // The nine Args hold the form's current values in a fixed order that RdMultPdfFileProc
            // reads by position: InputBxrmTb, InputBxrghTb, InputBxbmCb, InputPjflCb,
            // InvoExpNoteTb, InvoInputPersonBtm, InputInvoInfoWayStr, the user id and InputPzhTb.
            string[] Args = new string[9];
            Args[0] = InputBxrmTb.Text;
            Args[1] = InputBxrghTb.Text;
            Args[2] = InputBxbmCb.Text;
            Args[3] = InputPjflCb.Text;
            Args[4] = InvoExpNoteTb.Text;
            Args[5] = InvoInputPersonBtm.Text;
            Args[6] = InputInvoInfoWayStr;
            Args[7] = opUserMsg.id;
            Args[8] = this.InputPzhTb.Text;
            int PdfTotoalCnt = 0;
            int ProcPdfCnt = 0;
            int InvoiceRepeatCnt = 0;
            int CanNotRecognizeFileCnt = 0;
            // The four counters are out parameters filled inside the loading callback and read for
            // the summary once ShowLoading returns.
            Loading.LoadingHelper.ShowLoading("正在解析PDF电子发票文件...", this, (o) =>
            {
                RdMultPdfFileProc(Args, fConnFileServState, out PdfTotoalCnt, out ProcPdfCnt, out InvoiceRepeatCnt, out CanNotRecognizeFileCnt);
            });
            MessageBox.Show("本次所选文件夹中一共" + PdfTotoalCnt.ToString() + "份PDF文件！\r\n成功读取的发票文件为"
                                    + ProcPdfCnt + "份\r\n与系统中重复的发票文件为" + InvoiceRepeatCnt.ToString() + "份\r\n未能识别的文件为"
                                    + CanNotRecognizeFileCnt.ToString() + "份", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The duplicate list opens in Notepad. If that fails, the method returns, so the
            // unrecognised-file list is not opened either.
            if (InvoiceRepeatCnt > 0)
            {
                try
                {
                    Process.Start("notepad.exe", RepeatFiles);
                }
                catch (Exception e)
                {
                    MessageBox.Show("无法查看重复的发票文件列表！\r\n" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (CanNotRecognizeFileCnt > 0)
            {
                // Waits one second before opening the second Notepad window.
                Thread.Sleep(1000);
                try
                {
                    Process.Start("notepad.exe", CanNotRecognizeFile);
                }
                catch (Exception e)
                {
                    MessageBox.Show("无法查看未正确识别的发票文件列表！\r\n" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion

        private void textBox20_TextChanged(object sender, EventArgs e)
        {
            // Keeps textBox44 in step with textBox20 by filling it with GetSpellCode of the
            // trimmed text on every change.
            textBox44.Text = Utility.UtilityHeper.GetSpellCode(textBox20.Text.Trim());
        }
    }
}
