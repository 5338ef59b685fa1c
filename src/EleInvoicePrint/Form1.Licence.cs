/*
 * Handles software activation on the main form through two licence routes: a code bound to this
 * computer's ID and saved in the registry, and a code bound to a USB lock's ID and written into
 * the lock. Helper buttons fetch and copy the computer ID or lock ID, and paste an activation code
 * from the clipboard. Both activation handlers decrypt the code with privatekey and split it into
 * five comma-separated fields: expiry date, bound ID, software type, client count and work mode.
 * They check the type, ID and expiry, then ask the user to confirm. When the running instance is a
 * network client and the code moves it to server or single mode, ClientChgModeStartupDb rewrites
 * the config and loads the database, and ChkDbLinkWhenAuth verifies it before the licence is
 * stored. The shared keyid field caches whichever ID was fetched last, and a successful activation
 * closes Program.mutex and restarts the application.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using MyCtrls;
using NomalEleInvoiceManage;
using SoftKeyYT88Helper;
using ElneTo.DatabaseHelp;
using SystemConfigHelper = Com.XmlOp;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        private void linkLabel1_MouseHover(object sender, EventArgs e) {}
        private void linkLabel1_MouseLeave(object sender, EventArgs e) {}
        /// <summary>
        /// Fills textBox3, the computer-bound activation code box read by button4_Click, from the
        /// clipboard. If the clipboard holds no text, the box keeps its current content.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            IDataObject myData = Clipboard.GetDataObject();
            if (myData.GetDataPresent(DataFormats.Text))
            {
                textBox3.Text = (string)myData.GetData(DataFormats.Text);
            }
        }

        /// <summary>
        /// Copies the computer ID shown in textBox2 (filled by button3_Click) to the clipboard. A
        /// blank box copies nothing and shows no message.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (textBox2.Text.Trim().Length > 0)
            {
                // Trim is applied both to the check and to the copied text, so surrounding
                // whitespace never reaches the clipboard.
                Clipboard.SetDataObject(textBox2.Text.Trim());
                MessageBoxTimeout(this.Handle, "复制成功", "提示", 0x00000000, 0, 1100);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string strLoc = "";
            // The computer ID is stored in both textBox2 and the shared keyid field. A later
            // button19_Click that finds keyid non-empty therefore compares against this value
            // first, before it re-reads the lock ID.
            strLoc = keyid = getHwMsg(false);
            // An empty or whitespace-only result counts as failure, and the error message points
            // the user to the USB lock route instead.
            if (strLoc.Trim().Length > 0)
            {
                textBox2.Text = strLoc;
                MessageBox.Show("请将电脑ID复制发给软件服务人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("电脑ID信息生成出错！\r\n可能当前电脑不支持，多次尝试后仍无法正常获取，请使用加密锁进行授权！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reports whether the database is reachable after a mode change. It first needs a running
        /// process whose name equals databaseExeNameNoExe. It then reads every row of the userMsg
        /// table, from SQLite or SQL Server depending on DbType.
        /// </summary>
        private bool ChkDbLinkWhenAuth()
        {
            bool bDbLinkFlag = false;
            foreach (Process proc in Process.GetProcesses())   
            {
                if (proc.ProcessName == databaseExeNameNoExe)
                {
                    bDbLinkFlag = true;
                    break;
                }
            }
            // Without the database process, no table read is attempted at all.
            if (!bDbLinkFlag)
            {
                return false;
            }
            // dt starts as an empty table, so it stays non-null, and the method returns true,
            // unless the helper call itself returns null. A thrown exception is only written to
            // the console and ErrLogFile, and dt stays that empty table.
            DataTable dt = new DataTable();
            try
            {
                if (DbType == dbTypeEnum.SQLITE) //采用sqlite数据库
                {
                    dt = SQLiteUtil.SQLiteHelper.GetTabAllRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userMsg");
                }
                else
                {
                    dt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr,"userMsg");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "   客户端更改为服务器或单机版模式，数据库加载失败！原因：" + ex.Message);
            }
            if (dt != null)
            {
                // The table is disposed right away because only its presence matters here.
                dt.Dispose();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Moves the stored work mode away from network client and loads the database, then lets
        /// ChkDbLinkWhenAuth give the pass or fail answer.
        /// </summary>
        private bool ClientChgModeStartupDb(softWorkModeEnum SelMode)
        {
            // SqlNameStr is written and the server port is read from SqlServCfgFileName for every
            // mode, before the mode-specific branch runs.
            WritePrivateProfileString("Config", "SqlName", SqlNameStr, Form1.databaseCfgFile);
            SqlServerHelp.ServDbPort = SqlServerHelp.GetXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port"); 
            // Single mode records singleVar, and server mode records netVar plus serv. Any other
            // SelMode writes no mode setting and loads nothing, going straight to the wait and
            // check.
            if (SelMode == softWorkModeEnum.SINGLE_VAR)
            {
                SystemConfigHelper.SystemConfigHelper.WriteConfigData(sysCfgFileName, "SingleOrNetSel", "singleVar");
                try
                {
                    // A load failure is fatal: the user sees the message and the process exits
                    // with code 0, so the caller never receives false for this case.
                    MiniSqlOpHelper.LoadDbProc(true, false, true);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("系统初始化失败!\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Environment.Exit(0);
                }
            }
            else if (SelMode == softWorkModeEnum.NET_VAR_SERV)
            {
                SystemConfigHelper.SystemConfigHelper.WriteConfigData(sysCfgFileName, "SingleOrNetSel", "netVar");
                SystemConfigHelper.SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServOrClient", "serv");
                try
                {
                    MiniSqlOpHelper.LoadDbProc(true, false, true);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("系统初始化失败!\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Environment.Exit(0);
                }
            }
            // Thread.Sleep blocks the UI thread for 500 ms before the process scan in
            // ChkDbLinkWhenAuth.
            System.Threading.Thread.Sleep(500);
            return ChkDbLinkWhenAuth();
        }

        /// <summary>
        /// Activates with a computer-bound code from textBox3. After RSA decryption and the comma
        /// split, the fields are: [0] expiry date, whose dashes are stripped before comparison; [1]
        /// computer ID; [2] software type; [3] permitted client count; [4] work mode digit. On
        /// success the raw code and the mode are written to the registry and the app restarts.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (textBox3.Text.Trim() != "")
            {
                try
                {
                    string strmsg = "";
                    try
                    {
                        // decryptData uses privatekey. Any exception here means the text is not a
                        // valid code; it is logged and the handler ends.
                        strmsg = rsaHelper.RSACrypt.decryptData(textBox3.Text.Trim(), privatekey, "UTF-8");
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("不是有效的授权号", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        AppendNewData2TxtFile(Form1.ErrLogFile, System.DateTime.Now.ToString() + "   授权码无效，错误信息：" + ex.Message);
                        return;
                    }
                    string[] strArray = strmsg.Split(new char[] { ',' });
                    // Exactly five fields are required. Any other count, including a decrypted
                    // string with no commas, falls through to the invalid-code message at the end.
                    if (strArray.Length == 5)
                    {
                        // Only codes issued for SoftType.EleInvoMgmtProfVerCpu are accepted on
                        // this route.
                        if (!strArray[2].Equals(SoftType.EleInvoMgmtProfVerCpu))
                        {
                            System.Windows.Forms.MessageBox.Show("不是有效的授权号。", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        string svrCurLocComputerID = "";
                        // The ID is recomputed rather than taken from keyid, so the code must
                        // match this machine even if textBox2 was never filled.
                        svrCurLocComputerID = getHwMsg(false);
                        if (strArray[1] != svrCurLocComputerID)
                        {
                            System.Windows.Forms.MessageBox.Show("不是与当前电脑相匹配的授权号。", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        string strConfVal = strArray[4].Trim();
                        softWorkModeEnum SelMode = Form1.softWorkModeEnum.UNKNOW;
                        string strTipInfo = string.Empty;
                        // The mode digit maps 0 to single, 1 to network server and 2 to network
                        // client. For server mode the message also shows the client count from
                        // field [3]. Any other value is logged and rejected.
                        if (strConfVal.Equals("0"))
                        {
                            strTipInfo = "\r\n选择软件为单机版工作模式";
                            SelMode = softWorkModeEnum.SINGLE_VAR;
                        }
                        else if (strConfVal.Equals("1"))
                        {
                            strTipInfo = "\r\n选择软件为网络版服务器工作模式\r\n允许客户端接入的台数为：" + strArray[3];
                            SelMode = softWorkModeEnum.NET_VAR_SERV;
                        }
                        else if (strConfVal.Equals("2"))
                        {
                            strTipInfo = "\r\n选择软件为网络版客户端工作模式";
                            SelMode = softWorkModeEnum.NET_VAR_CLIENT;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("授权码信息错误！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            AppendNewData2TxtFile(Form1.ErrLogFile, System.DateTime.Now.ToString() + "   授权码信息不正确，授权码中工作模式非法！授权码中的工作模式值为：" + strConfVal);
                            return;
                        }
                        // This first confirmation shows the chosen mode. Cancel ends the handler
                        // before any date check or write.
                        DialogResult dresult = MessageBox.Show("请确认本次授权信息：" + strTipInfo + "\r\n"
                            + "如果授权信息有误，请点“取消”按钮，并与服务人员沟通确认！", "授权提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dresult == DialogResult.Cancel)
                        {
                            return;
                        }

                        // Both dates become yyyyMMdd integers so they can be compared numerically.
                        // If field [0] does not parse, TryParse leaves 0, so the code counts as
                        // expired.
                        string strAuthMsgSvrLockDate = strArray[0].Replace("-", "");
                        string strDateNow = DateTime.Now.ToString("yyyyMMdd");
                        int nDateAuthMsgSvrLockDate = 0;
                        int nDateNow = 0;
                        int.TryParse(strAuthMsgSvrLockDate, out nDateAuthMsgSvrLockDate);
                        int.TryParse(strDateNow, out nDateNow);

                        if (nDateNow >= nDateAuthMsgSvrLockDate)
                        {
                            System.Windows.Forms.MessageBox.Show("授权码已过期！\r\n请联系软件服务人员索取新的激活码！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Adding 30000 to a yyyyMMdd integer raises the year digits by three.
                        // Non-client codes that expire in under three years therefore get a second
                        // confirmation showing the expiry date, while client codes and
                        // longer-lived codes skip it.
                        if ((SelMode != Form1.softWorkModeEnum.NET_VAR_CLIENT) && (nDateAuthMsgSvrLockDate < (nDateNow + 30000)))
                        {
                            dresult = MessageBox.Show("请确认本次授权信息：\r\n软件下次到期时间为：" + strArray[0] + "\r\n"
                            + "如果授权信息有误，请点“取消”按钮，并与服务人员沟通确认！", "授权提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            if (dresult == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        // Extra work happens only when the running instance is a network client
                        // and the code moves it to server or single mode. In that case the
                        // database must be brought up and verified before anything is saved.
                        if (Form1.softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                        {
                            if ((SelMode == Form1.softWorkModeEnum.NET_VAR_SERV) || (SelMode == Form1.softWorkModeEnum.SINGLE_VAR))
                            {
                                if (SelMode == softWorkModeEnum.SINGLE_VAR)
                                {
                                    // For single mode the user picks a database type. Cancel
                                    // aborts, a No answer goes through ClientChgModeStartupDb, and
                                    // a Yes answer skips it.
                                    dresult = MessageBoxExHelper.MessageBoxEx.Show(this, "请选择将启用的数据库类型", "授权提示",
                                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                                        new string[]{"SQLite数据库","MiniSql数据库"});
                                    if (dresult == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                // For server mode, dresult still holds the earlier OK, but SelMode
                                // alone satisfies the condition.
                                if ((SelMode == Form1.softWorkModeEnum.NET_VAR_SERV) || (dresult == DialogResult.No))
                                {
                                    if (!ClientChgModeStartupDb(SelMode))
                                    {
                                        MessageBox.Show("数据库加载失败，请重试！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                        }

                        try
                        {
                            // Removing ChkDelDate is best effort: a failure here is ignored and
                            // activation continues.
                            DelReg(Form1.DelRegPath, "ChkDelDate"); //删除检测删除登记的键值
                        }
                        catch
                        {
                        }
                        // The code is written under both RegPath and RegPathBak, but only the
                        // RegPath copy is read back to decide success.
                        ModifyReg(Form1.RegPath, "AuthMsg", textBox3.Text.Trim(), false);
                        ModifyReg(Form1.RegPathBak, "AuthMsg", textBox3.Text.Trim(), false);
                        if (ReadReg(Form1.RegPath, "AuthMsg").Equals(textBox3.Text.Trim()))
                        {
                            if (SelMode == Form1.softWorkModeEnum.NET_VAR_SERV)
                            {
                                try
                                {
                                    string tmpCMC;
                                    // For server mode, the client count from field [3] is
                                    // re-encrypted with publickey and stored as CMC under both
                                    // registry paths. A failure here stops activation after
                                    // AuthMsg has already been written.
                                    tmpCMC = rsaHelper.RSACrypt.encryptData(strArray[3], publickey, "UTF-8");
                                    ModifyReg(Form1.RegPath, "CMC", tmpCMC, false);
                                    ModifyReg(Form1.RegPathBak, "CMC", tmpCMC, false);
                                }
                                catch (Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show("激活异常！\r\n" + ex.Message.ToString(), "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            // The mode digit is stored only under RegPath and must read back
                            // unchanged before the restart. If it does not, the handler ends
                            // without a message.
                            ModifyReg(Form1.RegPath, "SoftWorkMode", strConfVal, false);
                            if (ReadReg(Form1.RegPath, "SoftWorkMode").Equals(strConfVal))
                            {
                                if (SelMode == Form1.softWorkModeEnum.NET_VAR_SERV)
                                {
                                    // Server mode also sets DbType to 0 in the system config file.
                                    SystemConfigHelper.SystemConfigHelper.WriteConfigData(Form1.sysCfgFileName, "DbType", "0");
                                }
                                System.Windows.Forms.MessageBox.Show("激活成功,软件即将自动重启！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // ExitThread ends the message loop and the mutex is closed, then
                                // Application.Restart launches a new instance.
                                System.Windows.Forms.Application.ExitThread();
                                Program.mutex.Close();
                                System.Windows.Forms.Application.Restart();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("激活失败", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("不是有效的授权号。", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception along the way, including one from registry access, is
                    // reported as an activation failure.
                    System.Windows.Forms.MessageBox.Show("激活失败！\r\n" + ex.Message, "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("激活码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the lock ID shown in textBox7 (filled by button16_Click) to the clipboard when it
        /// is non-blank.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            if (textBox7.Text.Trim().Length > 0)
            {
                Clipboard.SetDataObject(textBox7.Text.Trim());
                MessageBoxTimeout(this.Handle, "复制成功", "提示", 0x00000000, 0, 1100);
            }
        }

        /// <summary>
        /// Activates with a code bound to a USB lock, read from UsbAuthMsgTb. It validates the same
        /// five fields as button4_Click, but binds field [1] to the lock ID and stores the code in
        /// the lock through writeData instead of in the registry.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
                // DevicePath is cached, so FindPort runs only when it is empty. Any nonzero return
                // clears it again and aborts, so the next click retries the search.
                if (DevicePath.Equals(String.Empty) && (mSoftkey.FindPort(0, ref DevicePath) != 0))
                {
                    DevicePath = String.Empty;
                    MessageBox.Show("未找到加密锁,请插入加密锁后，再进行操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult dresult;
                if (keyid.Equals(String.Empty))
                {
                    int id1 = 0;
                    int id2 = 0;
                    // A nonzero return from GetID means failure. The ID is two ints, each printed
                    // as eight uppercase hex digits; for example, id1 0x1A2B and id2 255 give
                    // 00001A2B000000FF.
                    if (mSoftkey.GetID(ref id1, ref id2, DevicePath) != 0)
                    {
                        MessageBox.Show("获取加密锁ID错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    keyid = id1.ToString("X8") + id2.ToString("X8");
                }

                if (UsbAuthMsgTb.Text.Trim() != "")
                {
                    try
                    {
                        string strmsg = "";
                        try
                        {
                            strmsg = rsaHelper.RSACrypt.decryptData(UsbAuthMsgTb.Text.Trim(), privatekey, "UTF-8");
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("不是有效的授权号", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            AppendNewData2TxtFile(Form1.ErrLogFile, System.DateTime.Now.ToString() + "   授权码无效，错误信息：" + ex.Message);
                            return;
                        }
                        string[] strArray = strmsg.Split(new char[] { ',' });
                        if (strArray.Length == 5)
                        {
                            // Two software types are accepted here: SoftType.EleInvoMgmtProfVerUsb
                            // and SoftType.PrivonorAllSoftUsb.
                            if ((strArray[2] != SoftType.EleInvoMgmtProfVerUsb) && (strArray[2] != SoftType.PrivonorAllSoftUsb))
                            {
                                System.Windows.Forms.MessageBox.Show("不是有效的授权号。", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            string svrCurLocComputerID = keyid;
                            // keyid may hold a computer ID from button3_Click or an older lock ID.
                            // On a mismatch the lock ID is therefore read again and cached before
                            // the final comparison.
                            if (strArray[1] != svrCurLocComputerID)
                            {
                                int id1 = 0;
                                int id2 = 0;
                                if (mSoftkey.GetID(ref id1, ref id2, DevicePath) != 0)
                                {
                                    MessageBox.Show("获取加密锁ID错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                keyid = id1.ToString("X8") + id2.ToString("X8");
                                if (strArray[1] != keyid)
                                {
                                    System.Windows.Forms.MessageBox.Show("不是与当前加密锁相匹配的授权号。", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            string strConfVal = strArray[4].Trim();
                            softWorkModeEnum SelMode = Form1.softWorkModeEnum.UNKNOW;
                            string strTipInfo = string.Empty;
                            if (strConfVal.Equals("0"))
                            {
                                strTipInfo = "\r\n选择软件为单机版工作模式";
                                SelMode = softWorkModeEnum.SINGLE_VAR;
                            }
                            else if (strConfVal.Equals("1"))
                            {
                                strTipInfo = "\r\n选择软件为网络版服务器工作模式\r\n允许客户端接入的台数为：" + strArray[3];
                                SelMode = softWorkModeEnum.NET_VAR_SERV;
                            }
                            else if (strConfVal.Equals("2"))
                            {
                                strTipInfo = "\r\n选择软件为网络版客户端工作模式";
                                SelMode = softWorkModeEnum.NET_VAR_CLIENT;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("授权码信息错误！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                AppendNewData2TxtFile(Form1.ErrLogFile, System.DateTime.Now.ToString() + "   授权码信息不正确，授权码中工作模式非法！授权码中的工作模式值为：" + strConfVal);
                                return;
                            }
                            dresult = MessageBox.Show("请确认本次授权信息：" + strTipInfo + "\r\n"
                                + "如果授权信息有误，请点“取消”按钮，并与服务人员沟通确认！", "授权提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            if (dresult == DialogResult.Cancel)
                            {
                                return;
                            }
                            // The expiry check and the three-year confirmation work as in
                            // button4_Click, including an unparseable date counting as expired.
                            string strAuthMsgSvrLockDate = strArray[0].Replace("-", "");
                            string strDateNow = DateTime.Now.ToString("yyyyMMdd");
                            int nDateAuthMsgSvrLockDate = 0;
                            int nDateNow = 0;
                            int.TryParse(strAuthMsgSvrLockDate, out nDateAuthMsgSvrLockDate);
                            int.TryParse(strDateNow, out nDateNow);

                            if (nDateNow >= nDateAuthMsgSvrLockDate)
                            {
                                System.Windows.Forms.MessageBox.Show("授权码已过期！\r\n请联系软件服务人员索取新的激活码！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if ((SelMode != Form1.softWorkModeEnum.NET_VAR_CLIENT) && (nDateAuthMsgSvrLockDate < (nDateNow + 30000)))
                            {
                                dresult = MessageBox.Show("请确认本次授权信息：\r\n软件下次到期时间为：" + strArray[0] + "\r\n"
                                + "如果授权信息有误，请点“取消”按钮，并与服务人员沟通确认！", "授权提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (dresult == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            // This is the same client-to-server or client-to-single database
                            // switch as in button4_Click.
                            if (Form1.softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                            {
                                if ((SelMode == Form1.softWorkModeEnum.NET_VAR_SERV) || (SelMode == Form1.softWorkModeEnum.SINGLE_VAR))
                            {
                                if (SelMode == softWorkModeEnum.SINGLE_VAR)
                                {
                                    dresult = MessageBoxExHelper.MessageBoxEx.Show(this, "请选择将启用的数据库类型", "授权提示",
                                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                                        new string[] { "SQLite数据库","MiniSql数据库"});
                                    if (dresult == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                if ((SelMode == Form1.softWorkModeEnum.NET_VAR_SERV) || (dresult == DialogResult.No))
                                {
                                    if (!ClientChgModeStartupDb(SelMode))
                                    {
                                        MessageBox.Show("数据库加载失败，请重试！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                            }
                            // Two writes go to the lock: first today's date with mode value 0,
                            // then the full activation code with mode value 50, each with the same
                            // pair of ffffffff arguments. Any nonzero return code is shown to the
                            // user and stops activation.
                            string tmpDateStr = DateTime.Now.ToString("yyyy-MM-dd");
                            short tmpUsbModeVal = 0;
                            int nRc1 = writeData(tmpDateStr, tmpUsbModeVal, "ffffffff", "ffffffff");
                            if (nRc1 != 0)
                            {
                                MessageBox.Show("未能将数据与加密锁同步，错误码为：" + nRc1.ToString() + "\r\n请将错误码反馈给软件服务人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            tmpUsbModeVal = 50;
                            nRc1 = writeData(UsbAuthMsgTb.Text.Trim(), tmpUsbModeVal, "ffffffff", "ffffffff");
                            if (nRc1 != 0)
                            {
                                MessageBox.Show("未能将数据与加密锁同步，错误码为：" + nRc1.ToString() + "\r\n请将错误码反馈给软件服务人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            string strTmpAId = "";
                            // The code is read back with the same mode value 50. Success is
                            // decided only by comparing strTmpAId with the entered text.
                            readstringex(ref strTmpAId, tmpUsbModeVal, "ffffffff", "ffffffff");
                            if (strTmpAId.Equals(UsbAuthMsgTb.Text.Trim()))
                            {
                                    // Server mode and the other modes both close Program.mutex and
                                    // restart; the server path only adds a try that reports a
                                    // restart failure. Unlike button4_Click, no registry values
                                    // are written and ExitThread is not called first.
                                    if (SelMode == softWorkModeEnum.NET_VAR_SERV)
                                    {
                                        try
                                        {
                                            MessageBox.Show("激活成功,软件即将自动重启！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            Program.mutex.Close();
                                            System.Windows.Forms.Application.Restart();
                                            return;
                                        }
                                        catch (Exception ex)
                                        {
                                            System.Windows.Forms.MessageBox.Show("授权出错！\r\n" + ex.Message.ToString(), "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    MessageBox.Show("激活成功,软件即将自动重启！", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    Program.mutex.Close();
                                    System.Windows.Forms.Application.Restart();
                                
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("激活失败", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("不是有效的授权号。", "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other exception during validation or the lock writes is reported as
                        // an activation failure.
                        System.Windows.Forms.MessageBox.Show("激活失败！\r\n" + ex.Message, "授权提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("激活码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        /// <summary>
        /// Fills UsbAuthMsgTb, the lock-bound activation code box read by button19_Click, from
        /// clipboard text.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            IDataObject myData = Clipboard.GetDataObject();
            if (myData.GetDataPresent(DataFormats.Text))
            {
                UsbAuthMsgTb.Text = (string)myData.GetData(DataFormats.Text);
            }
        }

        /// <summary>
        /// Reads the lock ID, shows it in textBox7 and caches it in keyid, where button19_Click
        /// reuses it. The lock search and its failure handling match button19_Click.
        /// </summary>
        private void button16_Click(object sender, EventArgs e) //获取加密锁ID
        {
            if (DevicePath.Equals(String.Empty) && (mSoftkey.FindPort(0, ref DevicePath) != 0))
            {
                DevicePath = String.Empty;
                MessageBox.Show("未找到加密锁,请插入加密锁后，再进行操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int id1 = 0;
            int id2 = 0;
            if (mSoftkey.GetID(ref id1, ref id2, DevicePath) != 0)
            {
                MessageBox.Show("返回ID错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                textBox7.Text = keyid = id1.ToString("X8") + id2.ToString("X8");
                MessageBox.Show("请将加密锁的ID号发软件服务人员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The button caption holds the state. While it reads 查看, a click fetches the lock's
        /// production code via GetProduceDate into textBox8 and switches the caption to 复制. The
        /// next click copies textBox8 if it is non-blank and switches the caption back.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (DevicePath.Equals(String.Empty) && (mSoftkey.FindPort(0, ref DevicePath) != 0))
            {
                DevicePath = String.Empty;
                MessageBox.Show("未找到加密锁,请插入加密锁后，再进行操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ViewUkProdIdBtn.Text.Equals("查看"))
            {
                string tmpUserId = "";
                if (mSoftkey.GetProduceDate(ref tmpUserId, DevicePath) != 0)
                {
                    MessageBox.Show("获取加密锁出厂编码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                textBox8.Text = tmpUserId;
                ViewUkProdIdBtn.Text = "复制";
            }
            else
            {
                if (textBox8.Text.Trim().Length > 0)
                {
                    Clipboard.SetDataObject(textBox8.Text.Trim());
                }
                ViewUkProdIdBtn.Text = "查看";
                // The copied message appears even when textBox8 was blank and nothing was copied.
                MessageBox.Show("已复制！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
