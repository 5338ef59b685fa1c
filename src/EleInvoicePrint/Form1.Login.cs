/*
 * Login and input-permission logic for the main form, driven from the login page. The login
 * handler first validates the typed user number (or email) and password. It then checks either the
 * server link or the licence date, confirms the database answers, and compares the stored
 * password. In client mode it opens a socket to the server and reads a handshake. After that it
 * loads lookup lists and the user's permission flags, saves or clears the remembered password,
 * swaps tab pages and enables panels by permission. Smaller handlers show the user's name while
 * they type, block keystrokes in invoice fields for users without manual-input rights, compute tax
 * totals and handle a few buttons and links.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Management;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Spire.Pdf;
using RestSharp;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using Utility;
using SQLiteUtil;
using ElneTo.DatabaseHelp;
using HtmlAgilityPack;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using ZXing.Common;
using ZXing.QrCode;
using EleInvoMgmtProfession;
using Com.XmlOp;
namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        /// <summary>
        /// Login handler, also invoked with null arguments when Enter is pressed in the password
        /// box. Each early return leaves the login page in place. The handler resets opUserMsg
        /// first, so a failed attempt leaves an empty user object rather than the previous user's
        /// permissions.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            opUserMsg = new opUserMsgClass();

            string qryRes;
            string _revMsg = "";

            // Both inputs are checked after trimming, so text made only of spaces counts as empty;
            // the timed box closes itself after 1100 ms.
            if (UserJobNoTb.Text.Trim().Equals(string.Empty))
            {
                MessageBoxTimeout(this.Handle, "请输入工号", "登录提示", 0, 0, 1100);
                UserJobNoTb.Focus();
                return;
            }

            if (UserPswTb.Text.Trim().Equals(string.Empty))
            {
                MessageBoxTimeout(this.Handle, "请输入密码", "登录提示", 0, 0, 1100);
                UserPswTb.Focus();
                return;
            }

            // The checks split by mode. A network client must first reach the server host. Every
            // other mode checks the local licence state instead.
            if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
            {
                bool fClientPingServ = false;
                // The reachability test runs inside the loading helper's callback. The captured
                // flag is read once ShowLoading returns, and the login stops while it is still
                // false.
                Loading.LoadingHelper.ShowLoading("正在检查接服务器连接...", this, (object o) => {
                    fClientPingServ = Utility.UtilityHeper.ChkNetConn(SqlServerHelp.ServIp);
                });
                if (!fClientPingServ)
                {
                    MessageBox.Show("无法连接服务器端！\r\n请检查服务器端电脑是否开机并正确连接网络！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // Expiry applies only when the key is not valid and the current time is past
                // SofeEndDate. Input panels are then disabled and fSoftEndTime is set. The login
                // itself continues, so the user still gets in with those controls off.
                if (!AuthInfo.fKeyValid && DateTime.Now > SofeEndDate)
                {
                    MessageBox.Show("软件使用时间已过期，请联系软件服务人员授权！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    RdPdfInvoBtn.Enabled = false;
                    StartScanQrCode.Enabled = false;
                    SaveInvoInfoBtn.Enabled = false;
                    groupBox7.Enabled = false;
                    InvoInputAreaGb.Enabled = false;
                    SelTicketInputBtnPanel.Enabled = false;
                    SelInvoInputBtnPanel.Enabled = false;
                    EleBillIputPagePanel.Enabled = false;
                    OptSettingPanel.Enabled = false;
                    MainFormOpParaClass.fSoftEndTime = true;
                }
                else
                {
                    MainFormOpParaClass.fSoftEndTime = false;
                }
            }

            // In client mode the dialog's second button, captioned as settings, returns
            // DialogResult.No. That opens the run-mode page with the client options preselected
            // and the stored database port filled in. Every branch here ends the login.
            if (!CheckDbConnState())
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    if (MessageBoxExHelper.MessageBoxEx.Show(this, "连接服务器数据库出错！\r\n当前选择连接的服务器IP为：" + SqlServerHelp.ServIp + "\r\n数据库端口为：" + SqlServerHelp.ServDbPort + "\r\n如需更改请点击“设置”按钮！", "登录提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, new string[] { "确定", "设置" }) == DialogResult.No)
                    {
                        ServOrClientSelGb.Enabled = true;
                        SelMorePcRunModeTips.Visible = true;
                        SelNetVer.Checked = true;
                        CheckSocketConnModeSetBtn.Enabled = true;
                        selClient_rb.Checked = true;
                        IpAndPortSetGb.Enabled = true;
                        DbPortTb.Text = SqlServerHelp.ServDbPort;
                        SoftRunModeSelPage.Parent = MainTabControl;
                        MainTabControl.SelectedTab = SoftRunModeSelPage;
                    }
                }
                else
                {
                    MessageBox.Show("连接数据库出错！\r\n请确认软件是否正确安装或电脑防火墙设置！", "登录提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
                return;
            }

            if (UserJobNoTb.Text.Trim().Contains("@") && UserJobNoTb.Text.Trim().Contains("."))
            {
                if (DbType == dbTypeEnum.SQLITE)
                {
                    // The query returns the userPsw value of the one userMsg record whose chosen
                    // key column equals the trimmed input.
                    qryRes = SQLiteHelper.AccurateGetTabOneRecord(SQLiteHelper.CfgDbFullName, "userPsw", "userMsg", "userEmail", UserJobNoTb.Text.Trim());
                }
                else
                {
                    qryRes = SqlServerHelp.AccurateGetTabOneRecord(SqlServerHelp.ConfigSqlConnStr, "userPsw", "userMsg", "userEmail", UserJobNoTb.Text.Trim());
                }
            }
            else
            {
                if (DbType == dbTypeEnum.SQLITE)
                {
                    qryRes = SQLiteHelper.AccurateGetTabOneRecord(SQLiteHelper.CfgDbFullName, "userPsw", "userMsg", "userNo", UserJobNoTb.Text.Trim());
                }
                else
                {
                    qryRes = SqlServerHelp.AccurateGetTabOneRecord(SqlServerHelp.ConfigSqlConnStr, "userPsw", "userMsg", "userNo", UserJobNoTb.Text.Trim());
                }
            }

            // An empty result is treated as no matching user, so an unknown user and an empty
            // stored password both show the combined user-or-password message.
            if (qryRes.Equals(string.Empty))
            {
                MessageBox.Show("用户名或密码错误！\r\n请确认！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The stored value is compared to the trimmed typed password as plain, case-sensitive
            // string equality.
            if (!qryRes.Equals(UserPswTb.Text.Trim()))
            {
                MessageBox.Show("密码错误！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            /* 
             * C/S 中 C连接S, 需先判断服务是否开启、配置是否一至
             * 
             */
            if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
            {
                // When the socket helper does not report a live connection, its disconnect is
                // called and the thread waits 100 ms before a fresh connect is attempted.
                if (!SocketHeper.fClientConnServOk)
                {
                    SocketHeper.ClientSocketDisconn();
                    System.Threading.Thread.Sleep(100);
                }

                // The server socket port comes from the config file when present. Otherwise the
                // current RemoteServSocketPort is written back, so the next start finds a value.
                _revMsg = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServPort", string.Empty).Trim();

                if (_revMsg.Length > 0)
                {
                    RemoteServSocketPort = _revMsg;
                }
                else
                {
                    SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServPort", RemoteServSocketPort);
                }
                
                bool fClientConnServSate = false;
                // Any exception from the connect inside the loading callback is only logged to the
                // console and turns into a false flag. The failure dialog then offers the run-mode
                // page through its second button.
                Loading.LoadingHelper.ShowLoading("正在连接服务器...", this, (object o) => {
                    try
                    {
                        SocketHeper.ClientConnServ(SqlServerHelp.ServIp, RemoteServSocketPort);
                        fClientConnServSate = true;
                        System.Threading.Thread.Sleep(100);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Socket连接失败：" + ex.Message);
                        fClientConnServSate = false;
                    }
                });
                if (!fClientConnServSate)
                {
                    if (MessageBoxExHelper.MessageBoxEx.Show(this, "连接服务器失败！\r\n当前选择连接的服务器IP为：" + SqlServerHelp.ServIp + "\r\n服务器端口为：" + RemoteServSocketPort + "\r\n请确认服务器端软件是否已开启！\r\n如需更改请点击“设置”按钮！", "登录提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, new string[] { "确定", "设置" }) == DialogResult.No)
                    {
                        SoftRunModeSelPage.Parent = MainTabControl;
                        MainTabControl.SelectedTab = SoftRunModeSelPage;
                    }
                    return;
                }
                if (SocketHeper.fClientConnServOk)  // 连接成功
                {
                    // The handshake is a comma-separated text of at least three fields: allowed
                    // client count, connected client count and a Y/N authorisation mark. For
                    // "10,3,Y" the login goes on with MaxClientCnt 10 and ConntedClientCnt 3. A
                    // count that fails to parse becomes 0.
                    revMsg = SocketHeper.ClientRecvMsg.Split(',');
                    if (revMsg.Length >= 3)  //接收到正确的握手报文
                    {
                        int.TryParse(revMsg[0], out MaxClientCnt);
                        int.TryParse(revMsg[1], out ConntedClientCnt);
                        // Only "Y" after trimming and upper-casing counts as authorised, so "y"
                        // passes and "N" or an empty field disconnects.
                        fServAuthOk = revMsg[2].Trim().ToUpper() == "Y" ? true : false;
                        if (!fServAuthOk)  // 服务器端授权不可用
                        {
                            SocketHeper.ClientSocketDisconn();
                            MessageBox.Show("服务器电脑授权已过期！\r\n请联系软件服务人员授权！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // The test is strictly greater-than: "5,5,Y" is accepted, while "5,6,Y"
                        // disconnects and stops the login.
                        if (ConntedClientCnt > MaxClientCnt)  // 服务器端客户端连接数已满
                        {
                            SocketHeper.ClientSocketDisconn();
                            MessageBox.Show("当前在线的客户端台数超过允许连接的台数！\r\n请稍后再试或联系管理员增加连接数！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // The heartbeat timer fires every 5 s, and the direct call runs one tick
                        // at once so connection state is current before the first interval passes.
                        SocketHeartbeatTmr.Interval = 5000;
                        SocketHeartbeatTmr.Enabled = true;
                        SocketHeartbeatTmr.Start();
                        SocketHeartbeatTmr_Tick(null, null);  // 先执行一次立即刷新状态
                    }
                    else  // 握手报文错误
                    {
                        SocketHeper.ClientSocketDisconn();
                        MessageBox.Show("与服务器通信出错！\r\n请重试！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // This runs only for a network client, after the handshake step and before the
                // shared lookup tables are read.
                ChkInvoDbState(true);
            }

            DataTable QryDt;
            if (DbType == dbTypeEnum.SQLITE)
            {
                QryDt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "pjfl");
            }
            else
            {
                QryDt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "pjfl");
            }
            // Only the first column of each pjfl row is used, feeding the type list and both combo
            // boxes in row order. A missing or empty table leaves their previous contents
            // untouched.
            if (!(QryDt == null || QryDt.Rows == null || QryDt.Rows.Count <= 0 || QryDt.Columns.Count < 1))
            {
                ExpInvoTypeList.Clear();
                InputPjflCb.Items.Clear();
                for (int i = 0; i < QryDt.Rows.Count; i++)
                {
                    ExpInvoTypeList.Add(QryDt.Rows[i][0].ToString());
                    InputPjflCb.Items.Add(QryDt.Rows[i][0].ToString());
                    EleBillExpTypeTb.Items.Add(QryDt.Rows[i][0].ToString());
                }
            }

            if (DbType == dbTypeEnum.SQLITE)
            {
                QryDt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "bxbmMsg");
            }
            else
            {
                QryDt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg");
            }
            // Same pattern for bxbmMsg: the first column fills BxrGlBmSelCb and ExpMgmtList, and
            // an empty result keeps what was there.
            if (!(QryDt == null || QryDt.Rows == null || QryDt.Rows.Count <= 0 || QryDt.Columns.Count < 1))
            {
                BxrGlBmSelCb.Items.Clear();
                ExpMgmtList.Clear();
                for (int i = 0; i < QryDt.Rows.Count; i++)
                {
                    BxrGlBmSelCb.Items.Add(QryDt.Rows[i][0].ToString());
                    ExpMgmtList.Add(QryDt.Rows[i][0].ToString());
                }
                BxrGlBmSelCb.Refresh();
            }

            // 获取公司报销信息列表
            if (DbType == dbTypeEnum.SQLITE)
            {
                CopInfoDt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "CompanyMsg");
            }
            else
            {
                CopInfoDt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "CompanyMsg");
            }
            // A missing or empty company table switches off the buyer-information check.
            // fCanDispCopInfoLv is set true in both cases.
            if (CopInfoDt == null || CopInfoDt.Rows.Count == 0)
            {
                MainFormOpParaClass.fChkBuyerMsgEn = false;
            }
            fCanDispCopInfoLv = true;

            QryDt = new DataTable();
            MsSlqMultItems[] items = new MsSlqMultItems[1];
            items[0] = new MsSlqMultItems();
            // The profile query uses one exact-match condition (fFuzzyQuery false) on the same
            // email-or-number column chosen for the password lookup.
            if (UserJobNoTb.Text.Trim().Contains("@") && UserJobNoTb.Text.Trim().Contains("."))
            {
                items[0].name = "userEmail";
                items[0].val = UserJobNoTb.Text.Trim();

            }
            else
            {
                items[0].name = "userNo";
                items[0].val = UserJobNoTb.Text.Trim();
            }
            items[0].fFuzzyQuery = false;
            if (DbType == dbTypeEnum.SQLITE)
            {
                QryDt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.CfgDbFullName, "userMsg", items);
            }
            else
            {
                QryDt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.ConfigSqlConnStr, "userMsg", items);
            }
            // At least one row and eight columns are required. Fields are read by both index and
            // name: column 1 is taken as the display name and column 3 is shown as the email when
            // userEmail is not blank.
            if (!(QryDt == null || QryDt.Rows == null || QryDt.Rows.Count <= 0 || QryDt.Columns.Count < 8))
            {
                #region 赋值部分
                // One chained assignment copies the name into the status bar, three input-person
                // fields, a label and opUserMsg.name.
                toolStripStatusLabel3.Text = InvoInputPersonBtm.Text = TicketInputPersonBtm.Text = label53.Text = EleBillInputPersonTb.Text = opUserMsg.name = QryDt.Rows[0][1].ToString();
                label45.Text = QryDt.Rows[0]["userNo"].ToString();
                if (QryDt.Rows[0]["userEmail"].ToString().Trim().Equals(string.Empty))
                {
                    EmailDispLab.Text = "未绑定邮箱！";
                }
                else
                {
                    EmailDispLab.Text = QryDt.Rows[0][3].ToString();
                }
                // Each permission field maps to true only for the exact text "Y". Anything else,
                // including "y" or an empty cell, gives false.
                if (QryDt.Rows[0]["manInputPermission"].ToString().Equals("Y"))
                {
                    opUserMsg.fManInputPerm = true;
                }
                else
                {
                    opUserMsg.fManInputPerm = false;
                }
                if (QryDt.Rows[0]["scanInputPermission"].ToString().Equals("Y"))
                {
                    opUserMsg.fScanInputPerm = true;
                }
                else
                {
                    opUserMsg.fScanInputPerm = false;
                }
                if (QryDt.Rows[0]["recDelPermission"].ToString().Equals("Y"))
                {
                    opUserMsg.fRecDelPerm = true;
                }
                else
                {
                    opUserMsg.fRecDelPerm = false;
                }
                opUserMsg.id = QryDt.Rows[0]["userNo"].ToString().Trim();
                // The five extended permission flags are read only when the table has at least 12
                // columns. With fewer, they keep the values of the fresh opUserMsgClass created at
                // the top.
                if (QryDt.Columns.Count >= 12)
                {
                    opUserMsg.fRdPdfWayInputPerm = QryDt.Rows[0]["RdPdfWayInput"].ToString().Trim().Equals("Y") ? true : false;
                    opUserMsg.fModifyRecPerm = QryDt.Rows[0]["ModifyRec"].ToString().Trim().Equals("Y") ? true : false;
                    opUserMsg.fOnlyQryOwnInputDatPerm = QryDt.Rows[0]["OnlyQryOwnInputDat"].ToString().Trim().Equals("Y") ? true : false;
                    opUserMsg.fBxrManagePerm = QryDt.Rows[0]["bxrManagePermission"].ToString().Trim().Equals("Y") ? true : false;
                    opUserMsg.fAllowModifySetCfgPerm = QryDt.Rows[0]["AllowModifySetCfg"].ToString().Trim().Equals("Y") ? true : false;
                }
                #endregion
            }
            else
            {
                // Reaching here means the password matched but the profile row could not be
                // loaded, so the login stops before any page switch.
                MessageBox.Show("登录失败！\r\n加载用户信息失败！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
            {
                DipUserNameLab.Text = opUserMsg.name;
                DipUserNameLab.ForeColor = SystemColors.ControlText;
            }
            MessageBox.Show(opUserMsg.name + "\r\n欢迎使用本软件！\r\n", "登录成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoginBtn.Enabled = false;
            UserPswTb.Enabled = false;
            UserJobNoTb.Enabled = false;
            // The saved input method is read as an integer and cast to InputInvoInfoWayEnum. A
            // missing or non-numeric value parses to 0 and selects the enum member with value 0.
            _revMsg = SystemConfigHelper.GetConfigData(sysCfgFileName, "FucSel", string.Empty);
            int InputWay = 0;
            int.TryParse(_revMsg, out InputWay);
            InputInvoInfoWay = (InputInvoInfoWayEnum)InputWay;
            timer1.Interval = 50;
            timer1.Enabled = true;
            timer1.Start();

            // With remember-password checked, the user number is saved and the password is stored
            // AES-encrypted. The stored copy is rewritten only when it differs from the new
            // encrypted text. Unchecked, any stored password is overwritten with an empty string.
            if (checkBox2.Checked)
            {
                SystemConfigHelper.WriteConfigData(sysCfgFileName, "loginUserNo", UserJobNoTb.Text.Trim());
                General.Utility.EncryptHelper eh = new General.Utility.EncryptHelper();
                string EncryptStr = eh.AESEncrypt(UserPswTb.Text.Trim());
                _revMsg = SystemConfigHelper.GetConfigData(sysCfgFileName, "loginUserPsw", string.Empty);
                if (!_revMsg.Trim().Equals(EncryptStr.Trim()))
                {
                    SystemConfigHelper.WriteConfigData(sysCfgFileName, "loginUserPsw", EncryptStr);
                }
            }
            else
            {
                _revMsg = SystemConfigHelper.GetConfigData(sysCfgFileName, "loginUserPsw", string.Empty);
                if (!_revMsg.Trim().Equals(string.Empty))
                {
                    SystemConfigHelper.WriteConfigData(sysCfgFileName, "loginUserPsw", "");
                }
            }
            // The home page is attached and selected before the login page is removed, so the tab
            // control always has a page to show.
            HomePage.Parent = MainTabControl;
            MainTabControl.SelectedTab = HomePage;
            MainTabControl.TabPages.Remove(LoginPage);
            // The account whose id is "001" gets every input and management panel. Database
            // management is enabled only in server or single-PC mode, and client management only
            // in server mode.
            if (opUserMsg.id.Equals("001"))
            {
                UserMgmtPbPanel.Enabled = true;
                _revMsg = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServOrClient", string.Empty);
                if (softWorkMode == softWorkModeEnum.NET_VAR_SERV || softWorkMode == softWorkModeEnum.SINGLE_VAR)
                {
                    DbMgmtPanel.Enabled = true;
                }
                else
                {
                    DbMgmtPanel.Enabled = false;
                }
                ExpPersonMgmtPanel.Enabled = true;
                RdPdfInputPanel.Enabled = true;
                CodeScannerInputPanel.Enabled = true;
                WxScanInputPanel.Enabled = true;
                ManualInputPanel.Enabled = true;
                OptSettingPanel.Enabled = true;
                if (softWorkMode != softWorkModeEnum.NET_VAR_SERV)
                {
                    ClientMgmntPagePanel.Enabled = false;
                }
                else
                {
                    ClientMgmntPagePanel.Enabled = true;
                }
            }
            else
            {


                UserMgmtPbPanel.Enabled = false;
                DbMgmtPanel.Enabled = false;
                ClientMgmntPagePanel.Enabled = false;
                ExpPersonMgmtPanel.Enabled = opUserMsg.fBxrManagePerm;
                // OptSettingPanel is narrowed only when it is still enabled, so a panel already
                // disabled by the expiry branch above is not re-enabled by the user's permission.
                if (OptSettingPanel.Enabled)
                {
                    OptSettingPanel.Enabled = opUserMsg.fAllowModifySetCfgPerm;
                }
                RdPdfInputPanel.Enabled = opUserMsg.fRdPdfWayInputPerm;
                CodeScannerInputPanel.Enabled = WxScanInputPanel.Enabled = opUserMsg.fScanInputPerm;
                // When the remembered input method is scanner or WeChat scan but the user lacks
                // scan permission, the method falls back to manual input. The handler restarts
                // timer1 at 2 ms and simulates a click on the manual-input picture box.
                if ((InputInvoInfoWay == InputInvoInfoWayEnum.CODE_SCANNER_INPUT || InputInvoInfoWay == InputInvoInfoWayEnum.WX_SCAN_INPUT) && !opUserMsg.fScanInputPerm)
                {
                    InputInvoInfoWay = InputInvoInfoWayEnum.MANUAL_INPUT;
                    InputInvoTypeCode = string.Empty;
                    InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDown;
                    timer1.Interval = 2;
                    timer1.Enabled = true;
                    timer1.Start();
                    Obj_MouseClick(ManualInputPb, null);
                }
                // Same fallback when the remembered method is PDF/OFD reading and the user lacks
                // that permission.
                if (InputInvoInfoWay == InputInvoInfoWayEnum.RD_PDF_OFD_INPUT && !opUserMsg.fRdPdfWayInputPerm)
                {
                    InputInvoInfoWay = InputInvoInfoWayEnum.MANUAL_INPUT;
                    InputInvoTypeCode = string.Empty;
                    InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDown;
                    timer1.Interval = 2;
                    timer1.Enabled = true;
                    timer1.Start();
                    Obj_MouseClick(ManualInputPb, null);
                }
                ManualInputPanel.Enabled = opUserMsg.fManInputPerm;
            }
            // Setting Parent to null takes the findPsw page out of the tab control.
            findPsw.Parent = null;
            MainTabControl.Refresh();
            this.Refresh();
            MainTabControl.DefaultPage = HomePage;

            // The server notice fetch is the last step and runs only after a fully successful
            // login.
            getNoticeFromServ();
        }

        /// <summary>
        /// Outside client mode, non-blank text starts timer2 so the name lookup runs 1500 ms later.
        /// Blank text, or client mode, just clears the displayed name.
        /// </summary>
        private void UserJobNoTb_TextChanged(object sender, EventArgs e)
        {
            if (softWorkMode != softWorkModeEnum.NET_VAR_CLIENT)
            {
                if (!UserJobNoTb.Text.Trim().Equals(string.Empty))
                {
                    timer2.Enabled = true;
                    timer2.Interval = 1500;
                    timer2.Start();
                }
                else
                {
                    DipUserNameLab.Text = "";
                }
            }
            else
            {
                DipUserNameLab.Text = "";
            }
        }
        /// <summary>
        /// The timer is stopped first, so each start of timer2 produces one lookup. The query uses
        /// the same email-or-number rule as the login.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            timer2.Enabled = false;
            bool fQryErr = false;
            string ExMsg = "";
            DataTable QryDt = new DataTable();
            MsSlqMultItems[] items = new MsSlqMultItems[1];
            items[0] = new MsSlqMultItems();
            if (UserJobNoTb.Text.Trim().Contains("@") && UserJobNoTb.Text.Trim().Contains("."))
            {
                items[0].name = "userEmail";

            }
            else
            {
                items[0].name = "userNo";
            }
            items[0].val = UserJobNoTb.Text.Trim();
            items[0].fFuzzyQuery = false;

            // The query runs inside the loading helper. Any exception is captured into fQryErr and
            // ExMsg instead of propagating, and the flag is checked after the callback returns.
            Loading.LoadingHelper.ShowLoading("正在连接数据库。。。", this, (object o) => {
                try
                {
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        QryDt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.CfgDbFullName, "userMsg", items);
                    }
                    else
                    {
                        QryDt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.ConfigSqlConnStr, "userMsg", items);
                    }
                }
                catch (Exception ex)
                {
                    fQryErr = true;
                    ExMsg = ex.Message;
                    Console.WriteLine(ex.Message);
                }
            });

            if (fQryErr)
            {
                // The error text depends on the database type. Only the SQL Server branch also
                // switches to the run-mode page, where the server IP and database port are set.
                if (DbType == dbTypeEnum.SQLITE)
                {
                    MessageBox.Show("数据库连接出错！\r\n请确认数据库文件是否存在或被损坏！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show("数据库连接出错！\r\n单机版和服务器端请检查本机数据库端口设置！\r\n客户端请检查软件设定的服务器器IP和服务器数据库端口号设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    SoftRunModeSelPage.Parent = MainTabControl;
                    MainTabControl.SelectedTab = SoftRunModeSelPage;
                }
                return;
            }
            // A found record shows column 1 as the name in the normal text colour. No record shows
            // the wrong-number-or-email text in red.
            if (QryDt != null && QryDt.Rows.Count > 0)
            {
                DipUserNameLab.Text = QryDt.Rows[0][1].ToString();
                DipUserNameLab.ForeColor = SystemColors.ControlText;
            }
            else
            {
                DipUserNameLab.Text = "工号/邮箱错误";
                DipUserNameLab.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Only the Y/N choice is stored here; the password itself is saved or cleared by the login
        /// handler.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                SystemConfigHelper.WriteConfigData(sysCfgFileName, "rememberPsw", "Y");
            }
            else
            {
                SystemConfigHelper.WriteConfigData(sysCfgFileName, "rememberPsw", "N");
            }
        }

        /// <summary>
        /// Logging out only attaches and selects the run-mode page; it does not reset opUserMsg or
        /// re-enable the login fields.
        /// </summary>
        private void LogoutBtn_Click(object sender, EventArgs e)
        {
            SoftRunModeSelPage.Parent = MainTabControl;
            MainTabControl.SelectedTab = SoftRunModeSelPage;
        }

        /// <summary>
        /// On KeyUp the character has already been entered. For a user without manual permission
        /// who is not "001", every key except Enter (KeyValue 13) clears InputInvoCodeTb and shows
        /// a warning.
        /// </summary>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {
            if (!opUserMsg.fManInputPerm && opUserMsg.id != "001")
            {
                // 除回车外，不允许手工录入
                if (e.KeyValue != 13)
                {
                    InputInvoCodeTb.Text = string.Empty;
                    MessageBox.Show(opUserMsg.name + "\r\n" + "您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// This field also computes tax; when EnInvoInputCb is checked the handler does nothing,
        /// neither checking permission nor calculating.
        /// </summary>
        private void textBox14_KeyUp(object sender, KeyEventArgs e)
        {
            if (EnInvoInputCb.Checked)
            {
                return;
            }
            if (!opUserMsg.fManInputPerm && opUserMsg.id != "001")
            {
                if (e.KeyValue != 13)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n" + "您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputInvoNoTaxAmntTb.Text = string.Empty;
                    return;
                }
            }
            else
            {
                if (EnInvoInputCb.Checked)
                {
                    return;
                }
                // Tax is the no-tax amount times the percentage rate rounded to 2 places away from
                // zero, and the total is amount plus tax. For 99.99 at "13%": 0.13 × 99.99 =
                // 12.9987 → 13.00, total 112.99.
                decimal taxAmnt = 0, taxAmntSe = 0, taxSlv = 0;
                // Clearing the amount also clears the tax and total fields.
                if (InputInvoNoTaxAmntTb.Text.Trim().Equals(string.Empty))
                {
                    InputInvoIncTaxAmnttb.Text = string.Empty;
                    InputSeTb.Text = string.Empty;
                    return;
                }
                // An empty rate skips the calculation. A rate without "%" returns silently. Only
                // text ending in "%" is parsed, with the trailing "%" removed before division by
                // 100.
                if (!string.IsNullOrEmpty(InvoInputSlvCb.Text.Trim()))
                {
                    if (!InvoInputSlvCb.Text.Contains("%"))
                    {
                        return;
                    }
                    if (decimal.TryParse(InvoInputSlvCb.Text.TrimEnd('%'), out taxSlv))
                    {
                        taxSlv = taxSlv / 100;
                        if (decimal.TryParse(InputInvoNoTaxAmntTb.Text.Trim(), out taxAmnt))
                        {
                            taxAmntSe = decimal.Round(taxAmnt * taxSlv, 2, MidpointRounding.AwayFromZero);
                            InputSeTb.Text = taxAmntSe.ToString();
                            taxAmntSe += taxAmnt;
                            taxAmntSe = decimal.Round(taxAmntSe, 2, MidpointRounding.AwayFromZero);
                            InputInvoIncTaxAmnttb.Text = taxAmntSe.ToString();
                        }
                        else
                        {
                            MessageBox.Show("金额转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("税率转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Same keystroke rule as the invoice code box, applied to InputInvoNoTb.
        /// </summary>
        private void textBox13_KeyUp(object sender, KeyEventArgs e)
        {
            if (!opUserMsg.fManInputPerm && opUserMsg.id != "001")
            {
                // 除回车外，不允许手工录入
                if (e.KeyValue != 13)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n" + "您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputInvoNoTb.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same keystroke rule, applied to InputInvoJymTb.
        /// </summary>
        private void textBox23_KeyUp(object sender, KeyEventArgs e)
        {
            if (!opUserMsg.fManInputPerm && opUserMsg.id != "001")
            {
                if (e.KeyValue != 13)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n" + "您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputInvoJymTb.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Enter in the password box runs the full login handler with null sender and arguments.
        /// </summary>
        private void UserPswTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                button35_Click(null, null);
            }
        }

        /// <summary>
        /// Resets the user-management form: all text boxes, the seven permission check boxes and
        /// the grid's data source, then shows the empty-grid tip label.
        /// </summary>
        private void button44_Click(object sender, EventArgs e)
        {
            UserMgmtUserIdTb.Clear();
            UserMgmtUserNameTb.Clear();
            UserMgmtUserPswTb.Clear();
            UserMgmtUserEmailTb.Clear();
            ManulIputPermCb.Checked = false;
            ScanIputPermCb.Checked = false;
            BillerMgmtPermCb.Checked = false;
            DelRecPermCb.Checked = false;
            QryOwnInputRecCb.Checked = false;
            ChgSysCfgPermCb.Checked = false;
            ModifyRecPermCb.Checked = false;

            if (UserMgmtDgv.DataSource != null)
            {
                UserMgmtDgv.DataSource = null;
            }
            UserMgmtDgvTipLab.Visible = true;
        }

        /// <summary>
        /// The clicked link is marked visited, and its LinkData string picks the action.
        /// "CheckUpdate" runs the update check, while any other non-empty value is passed to
        /// Process.Start, whose failure is shown in a message box.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1.Links[linkLabel1.Links.IndexOf(e.Link)].Visited = true;
            string target = e.Link.LinkData as string;
            if (string.IsNullOrEmpty(target))
            {
                MessageBox.Show("参数出错！");
                return;
            }
            else if (target == "CheckUpdate")
            {
                CheckUpdate();
                return;
            }
            try
            {
                Process.Start(target);
            }
            catch (Exception ex)
            {
                MessageBox.Show("链接打开失败！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
