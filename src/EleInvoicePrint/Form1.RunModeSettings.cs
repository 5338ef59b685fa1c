/*
 * Drives the run-mode settings page: the user picks standalone SQLite, standalone SQL Server,
 * network server or network client, and Save checks and stores that choice. The radio-button
 * handlers only change which group boxes are enabled, what the IP and port labels say and which IP
 * control is shown. They also load the current database port from the SQL Server XML config and
 * the socket port from the system config file. The Save handler then validates the input, tests
 * the socket and database connections, and on success writes the XML config, the INI file, the
 * system config and the registry mode value before restarting the program. If the database check
 * fails, the connection string and any changed INI port are put back. The check button runs the
 * same connection tests without saving anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Data;
using System.Text;

using FormExHelper;
using Utility;
using ElneTo.DatabaseHelp;
using EleInvoMgmtProfession;
using NomalEleInvoiceManage;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using Com.XmlOp;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        /// <summary>
        /// 选择单机，网络版客户端，网络版服务器+本机共用   三种软件运行模式
        /// </summary>
        private void SelNetVer_MouseClick(object sender, MouseEventArgs e)
        {
            // The SQL Server config file must exist before network mode can be shown, because the
            // database port box is filled from its db_port node.
            if (!File.Exists(SqlServerHelp.SqlServCfgFileName))
            {
                MessageBox.Show("缺少系统运行所需要的文件，请尝试重新安装解决此问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Fills the port box with the value saved in the XML config, so an unchanged port
            // passes the comparisons in the Save handler and is not rewritten.
            DbPortTb.Text = SqlServerHelp.GetXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port");

            DbPortSetGb.Enabled = true;

            // Network mode always runs on SQL Server, so the SQL Server option is forced on and
            // the database type group is disabled below so that SQLite cannot be picked while
            // network mode is on.
            SelMIniSqlRb.Checked = true;
            SelSQLiteRb.Checked = false;

            ServOrClientSelGb.Enabled = true;
            IpAndPortSetGb.Enabled = true;

            SelMorePcRunModeTips.Visible = true;

            IpAndPortSetGb.Enabled = true;

            DbTypeSelGb.Enabled = false;

            // Matches the label and visibility setup of the client and server radio handlers for
            // whichever role is already checked. Unlike the server handler, it does not fill the
            // local IP list or read the saved socket port.
            if (selClient_rb.Checked)
            {
                IpAndPortSetGb.Text = "服务器IP与端口设定";

                ServIpLb.Text = "服务器IP地址:";
                ServPortLab.Text = "服务器端口号:";

                ServIpTb.Visible = true;
                CheckSocketConnModeSetBtn.Enabled = true;

                CurPcIpDispTb.Visible = false;
            }
            else
            {
                IpAndPortSetGb.Text = "本机IP与端口号";

                ServIpLb.Text = " 本机IP地址:";
                ServPortLab.Text = " 已选端口号:";


                ServIpTb.Visible = false;
                CurPcIpDispTb.Visible = true;

                CheckSocketConnModeSetBtn.Enabled = false;
            }
        }

        private void selServ_rb_MouseClick(object sender, MouseEventArgs e)
        {
            IpAndPortSetGb.Enabled = true;
            IpAndPortSetGb.Text = "服务器(本机)IP与端口号";
            ServIpLb.Text = " 本机IP地址:";
            ServPortLab.Text = "本机端口号:";

            ServIpTb.Visible = false;
            // The IP list is fetched only while the combo is empty, so clicking the server option
            // again does not add the same addresses twice.
            if (CurPcIpDispTb.Items.Count == 0)
            {
                List<string> _ipList = ComputerMsg.GetHardwareMsg.getCurInuseIpv4List();
                if (_ipList != null && _ipList.Count > 0)
                {
                    CurPcIpDispTb.Items.AddRange(_ipList.ToArray());

                    // The socket IP display combo gets the same address list, so both show
                    // identical choices.
                    ServSocketIpDispTb.Items.AddRange(_ipList.ToArray());
                }
            }

            // Picks the first address only when nothing is selected yet. CurServSocketIp is
            // updated only here, so a selection the user made earlier is kept.
            if (CurPcIpDispTb.Items.Count > 0 && CurPcIpDispTb.SelectedIndex < 0)
            {
                CurPcIpDispTb.SelectedIndex = 0;
                CurServSocketIp = CurPcIpDispTb.SelectedItem.ToString();
            }

            CurPcIpDispTb.Visible = true;
            //"连接服务器检查"设置
            CheckSocketConnModeSetBtn.Enabled = false;

            DbPortSetGb.Enabled = true;


            //客户端和服务器端通讯用的端口
            string strTmp = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServPort", string.Empty).Trim();
            // An empty or missing ServPort entry leaves RemoteServSocketPort at its current value
            // instead of clearing it.
            if (strTmp.Length > 0)
            {
                RemoteServSocketPort = strTmp;
            }

            // Both the display box and the editable port box get the same port string.
            ServSocketPortDispTb.Text = ServPortTb.Text = RemoteServSocketPort;
        }

        private void selClient_rb_MouseClick(object sender, MouseEventArgs e)
        {
            IpAndPortSetGb.Enabled = true;
            IpAndPortSetGb.Text = "选择连接的服务器IP与端口";
            ServIpLb.Text = "服务器IP地址:";
            ServPortLab.Text = "服务器端口号:";

            ServIpTb.Visible = true;
            CheckSocketConnModeSetBtn.Enabled = true;

            CurPcIpDispTb.Visible = false;

            //客户端和服务器端通讯用的端口
            string strTmp = SystemConfigHelper.GetConfigData(sysCfgFileName, "ServPort", string.Empty).Trim();
            // Same ServPort fallback as the server handler: an empty saved value keeps the
            // existing RemoteServSocketPort.
            if (strTmp.Length > 0)
            {
                RemoteServSocketPort = strTmp;
            }

            ServSocketPortDispTb.Text = ServPortTb.Text = RemoteServSocketPort;
        }

        

        /// <summary>
        /// 保存  按钮
        /// </summary>
        private void SoftModeSetBtn_Click(object sender, EventArgs e)
        {
            string connType = "";
            // Save has three paths: network mode (client or server, both on SQL Server),
            // standalone SQLite, and standalone SQL Server, which is reached when neither network
            // mode nor SQLite is checked.
            if (SelNetVer.Checked)  //数据库采用SqlServer方式
            {
                bool fDbPort = false;
                bool fServPort = false;
                uint port = 0;

                // Both parses write to the same variable and only their success flags are read.
                // uint.TryParse with default styles accepts surrounding whitespace but rejects
                // signs other than a leading plus, decimals and empty text.
                fDbPort = uint.TryParse(DbPortTb.Text, out port);
                fServPort = uint.TryParse(ServPortTb.Text, out port);
                // The database port must be numeric, non-empty, not "0" and not "1433". For
                // example "1433" is rejected, while "1434" passes.
                if (DbPortTb.Text.Trim().Length == 0 || !fDbPort || DbPortTb.Text.Trim() == "0" || DbPortTb.Text.Trim() == "1433")
                {
                    MessageBox.Show("数据库端口号设置不合法！\r\n数据库端口不能为空、为0、为1433和非数值字符！"
                        , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DbPortTb.Focus();
                    return;
                }

                if (selClient_rb.Checked)
                {
                    Regex IpTest = new Regex(@"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");
                    if (ServIpTb.Text.Trim().Equals(string.Empty) || !IpTest.IsMatch(ServIpTb.Text.Trim()))
                    {
                        MessageBox.Show("服务器IP地址不合法，请填写正确的服务器IP地址！"
                            , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ServIpTb.Focus();
                        SoftModeSetBtn.Enabled = true;
                        return;
                    }
                    else if (!(fServPort && ServPortTb.Text.Trim().Length > 0))
                    {
                        MessageBox.Show("服务器端口不合法，请填写正确的服务器端口号！"
                            , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ServPortTb.Focus();
                        SoftModeSetBtn.Enabled = true;
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Any existing client connection is dropped first so the new attempt
                            // starts from a disconnected state.
                            if (SocketHeper.fClientConnServOk)
                            {
                                SocketHeper.ClientSocketDisconn();
                            }

                            Thread.Sleep(50);

                            // A reachability check on the IP comes before the socket connect. If
                            // it fails the handler returns with a message and never tries the
                            // port.
                            if (!UtilityHeper.ChkNetConn(ServIpTb.Text.Trim()))
                            {
                                MessageBox.Show("无法连接服务器【" + ServIpTb.Text + "】\r\n如果软件在局域网内联机使用，请检查本机电脑IP与服务器电脑IP是否处于同一网段！",
                                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                return;
                            }

                            // Exceptions thrown by the connect call are caught below and reported
                            // with the exception text.
                            SocketHeper.ClientConnServ(ServIpTb.Text.Trim(), ServPortTb.Text.Trim());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("连接服务器失败！\r\n" + ex.Message + "\r\n1、检查服务器软件是否开启；\r\n2、检查本机填写的服务器Ip地址和端口号是否正确！"
                                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ServIpTb.Focus();
                            SoftModeSetBtn.Enabled = true;
                            return;
                        }

                        // Polls the shared connected flag every 10 ms for up to 200 rounds,
                        // roughly two seconds, and stops early once the flag is set.
                        int loopCnt = 200;
                        while (loopCnt-- > 0)
                        {
                            Thread.Sleep(10);
                            if (SocketHeper.fClientConnServOk)
                                break;
                        }

                        // If the flag is still false after the wait, the half-open attempt is torn
                        // down before the failure is reported.
                        if (!SocketHeper.fClientConnServOk)
                        {
                            SocketHeper.ClientSocketDisconn();
                            MessageBox.Show("连接服务器失败！\r\n1、检查服务器软件是否开启；\r\n2、检查本机填写的服务器Ip地址和端口号是否正确！"
                                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ServIpTb.Focus();
                            SoftModeSetBtn.Enabled = true;
                            return;
                        }

                        // The socket connection only proves the server program is listening. It is
                        // closed again before the database check, which uses the server IP and the
                        // entered database port.
                        SocketHeper.ClientSocketDisconn();
                        //IP地址，默认.(1台服务器+多台PC共用数据库);
                        SqlServerHelp.ServIp = ServIpTb.Text.Trim();
                        //端口号，默认1433
                        SqlServerHelp.ServDbPort = DbPortTb.Text.Trim();

                        // The current connection string is kept so it can be put back if the new
                        // settings cannot reach the database.
                        string SQLconnStr = SqlServerHelp.ConfigSqlConnStr;
                        SqlServerHelp.ConfigSqlConnStr = SqlServerHelp.GetDbConnStr("config");

                        // Settings are written only after the database check succeeds, so a failed
                        // attempt leaves the saved configuration unchanged.
                        if (CheckDbConnState())
                        {
                            // ServPort is rewritten only when it differs from the stored value.
                            if (SystemConfigHelper.GetConfigData(sysCfgFileName, "ServPort", string.Empty).Trim() != ServPortTb.Text.Trim())
                            {
                                SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServPort", ServPortTb.Text.Trim());
                            }

                            //主程序自身的配置
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "DbType", "0");      //数据库使用类型，SqlServer
                            // SqlName goes into the INI file read through the profile-string API,
                            // while the IP and port go into the XML config below.
                            WritePrivateProfileString("Config", "SqlName", SqlNameStr, databaseCfgFile);

                            SqlServerHelp.UpdateXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_ip", ServIpTb.Text.Trim());
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServIp", ServIpTb.Text.Trim());

                            SqlServerHelp.UpdateXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port", DbPortTb.Text.Trim());

                            //网络客户端模式
                            ModifyReg(RegPath, "SoftWorkMode", "2", false);
                            // 单联机局域网
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "SingleOrNetSel", "netVar");

                            //软件为客户端
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServOrClient", "client");

                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "DbType", "0");

                            MiniSqlOpHelper.CloseDb();      // 考虑改变运行数据库方式前关闭原来的嵌入数据库

                            MessageBox.Show("设定成功！\r\n软件将自动重启！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The message loop exits, Program.mutex is closed, and then
                            // Application.Restart starts the program again with the new mode.
                            Application.ExitThread();
                            Program.mutex.Close();
                            Application.Restart();
                        }
                        else
                        {
                            // The previous connection string is restored, so the running session
                            // keeps using the database it had before the failed attempt.
                            SqlServerHelp.ConfigSqlConnStr = SQLconnStr;

                            MessageBox.Show("设定失败！\r\n软件无法连接数据库，请确认参数设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                else
                {
                    // Only one machine on the LAN should be the server, so the user must confirm.
                    // Cancel re-enables Save and returns without changes.
                    if (MessageBox.Show("一个局域网内只能设置一台电脑为服务器！\r\n确认选择本台电脑作为服务器吗？", "加载提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SoftModeSetBtn.Enabled = true;
                        return;
                    }

                    // "." makes the database host the local machine. This value is also what gets
                    // stored in the XML db_ip node, not the LAN address.
                    SqlServerHelp.ServIp = ".";
                    //端口号，默认1433
                    SqlServerHelp.ServDbPort = DbPortTb.Text.Trim();

                    bool fDbSqlPort = false;
                    StringBuilder builderDbPort = new StringBuilder(1024);
                    // Reads the old SqlPort from the INI file into a 1024-character buffer. A
                    // missing key yields an empty string, which never equals a valid port, so the
                    // new port is written.
                    GetPrivateProfileString("Config", "SqlPort", "", builderDbPort, 1024, databaseCfgFile);
                    string oldDbPortStr = builderDbPort.ToString().Trim();
                    // fDbSqlPort records that the INI port was changed, so the failure branch can
                    // write the old value back.
                    if (DbPortTb.Text.Trim() != oldDbPortStr)
                    {
                        fDbSqlPort = true;
                        WritePrivateProfileString("Config", "SqlPort", DbPortTb.Text.Trim(), databaseCfgFile);
                    }

                    string SQLconnStr = SqlServerHelp.ConfigSqlConnStr;
                    SqlServerHelp.ConfigSqlConnStr = SqlServerHelp.GetDbConnStr("config");

                    // The embedded database is closed and loaded again after the INI port change,
                    // with short pauses between the steps, before the connection check.
                    MiniSqlOpHelper.CloseDb();
                    Thread.Sleep(50);
                    MiniSqlOpHelper.LoadDbProc(true, false, true);
                    Thread.Sleep(20);

                    if (CheckDbConnState())
                    {
                        // Each stored value (socket port, local IP, db_ip, db_port) is written
                        // only when it differs from what is already saved.
                        if (SystemConfigHelper.GetConfigData(sysCfgFileName, "ServPort", string.Empty).Trim() != ServPortTb.Text.Trim())
                        {
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServPort", ServPortTb.Text.Trim());
                        }

                        // The chosen local IP is stored as ServIp in the system config, while
                        // db_ip in the XML keeps "." because the database is local to this
                        // machine.
                        if (SystemConfigHelper.GetConfigData(sysCfgFileName, "ServIp", string.Empty) != CurPcIpDispTb.Text.Trim())
                        {
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServIp", CurPcIpDispTb.Text.Trim());
                        }

                        if (SqlServerHelp.GetXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_ip").Trim() != SqlServerHelp.ServIp)
                        {
                            SqlServerHelp.UpdateXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_ip", SqlServerHelp.ServIp);
                        }

                        if (SqlServerHelp.GetXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port").Trim() != DbPortTb.Text.Trim())
                        {
                            SqlServerHelp.UpdateXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port", DbPortTb.Text.Trim());
                        }

                        WritePrivateProfileString("Config", "SqlName", SqlNameStr, databaseCfgFile);

                        //网络服务器模式
                        ModifyReg(RegPath, "SoftWorkMode", "1", false);
                        //联机局域网模式
                        SystemConfigHelper.WriteConfigData(sysCfgFileName, "SingleOrNetSel", "netVar");

                        //软件为服务器端
                        SystemConfigHelper.WriteConfigData(sysCfgFileName, "ServOrClient", "serv");
                        //数据库使用类型:SqlServer
                        SystemConfigHelper.WriteConfigData(sysCfgFileName, "DbType", "0");

                        MessageBox.Show("本机已设定为服务器！\r\n客户端软件需正确填写本台电脑的IP地址和端口才能连接！\r\n软件将自动重启！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        Application.ExitThread();
                        Program.mutex.Close();
                        Application.Restart();
                    }
                    else
                    {
                        // The INI port is rolled back only if this call changed it, so an
                        // unchanged value is not rewritten.
                        if (fDbSqlPort)
                            WritePrivateProfileString("Config", "SqlPort", oldDbPortStr, databaseCfgFile);

                        SqlServerHelp.ConfigSqlConnStr = SQLconnStr;

                        MessageBox.Show("设定失败！\r\n软件无法连接数据库，请确认参数设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            else
            {
                // Standalone SQLite: no port or IP checks, only a connection test on the SQLite
                // config database.
                if (SelSQLiteRb.Checked)
                {
                    // When switching away from SQL Server, the embedded database is closed first.
                    if (DbType == dbTypeEnum.MSSQL)
                    {
                        MiniSqlOpHelper.CloseDb();        // 考虑改变运行数据库方式前要先关闭原来的嵌入数据库
                    }

                    // If the SQLite config database cannot be opened, nothing is written and the
                    // program does not restart.
                    bool fState = SQLiteUtil.SQLiteHelper.CheckConnState(SQLiteUtil.SQLiteHelper.CfgDbFullName, "");
                    if (!fState)
                    {
                        MessageBox.Show("设定失败，数据库无法连接！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The three writes run in a chain. The first failure stops the chain and sets
                    // resultCode: "001" for the registry write, "002" for SingleOrNetSel and "003"
                    // for DbType.
                    string resultCode = "";
                    try
                    {
                        fState = ModifyReg(RegPath, "SoftWorkMode", "0", false);
                        if (fState)
                        {
                            //单倶联机局域网模式
                            fState = SystemConfigHelper.WriteConfigData(sysCfgFileName, "SingleOrNetSel", "singleVar");
                            if (fState)
                            {
                                fState = SystemConfigHelper.WriteConfigData(sysCfgFileName, "DbType", "1");
                                if (!fState)
                                {
                                    resultCode = "003";
                                }
                            }
                            else
                            {
                                resultCode = "002";
                            }
                        }
                        else
                        {
                            resultCode = "001";
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception in any of the writes shows its message and returns without
                        // restarting.
                        MessageBox.Show("设定失败！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The program restarts whether the writes succeeded or not. On failure the
                    // message includes the resultCode first.
                    if (fState)
                    {
                        MessageBox.Show("设定成功！\r\n软件将自动重启！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("设定失败！\r\n错误码：" + resultCode, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    Application.ExitThread();
                    Program.mutex.Close();
                    Application.Restart();

                    return;
                }

                // Standalone SQL Server path. SqlName is written to the INI file before the port
                // is validated, so it is stored even when the port check below rejects the input.
                WritePrivateProfileString("Config", "SqlName", SqlNameStr, databaseCfgFile);

                bool fDbPort = false;
                bool fServPort = false;
                uint port = 0;

                fDbPort = uint.TryParse(DbPortTb.Text, out port);
                fServPort = uint.TryParse(ServPortTb.Text, out port);

                // Same port rule as the network path: empty, non-numeric, "0" and "1433" are
                // refused.
                if (DbPortTb.Text.Trim().Length == 0 || !fDbPort || DbPortTb.Text.Trim() == "0" || DbPortTb.Text.Trim() == "1433")
                {
                    MessageBox.Show("数据库端口号设置不合法！\r\n数据库端口不能为空、为0、为1433和非数值字符！"
                        , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DbPortTb.Focus();
                    return;
                }

                bool fDbSqlPort = false;

                StringBuilder builderDbPort = new StringBuilder(1024);
                GetPrivateProfileString("Config", "SqlPort", "", builderDbPort, 1024, databaseCfgFile);

                string oldDbPortStr = builderDbPort.ToString().Trim();

                // As in the server branch, a changed INI port is flagged so the failure branch can
                // restore the old value.
                if (DbPortTb.Text.Trim() != oldDbPortStr)
                {
                    fDbSqlPort = true;
                    WritePrivateProfileString("Config", "SqlPort", DbPortTb.Text.Trim(), databaseCfgFile);
                }

                // When the XML db_port changes, the embedded database is closed and the code waits
                // 100 ms before reloading it below with the new port.
                if (!SqlServerHelp.GetXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port").Trim().Equals(DbPortTb.Text.Trim()))
                {
                    SqlServerHelp.UpdateXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port", DbPortTb.Text.Trim());
                    MiniSqlOpHelper.CloseDb();
                    Thread.Sleep(100);
                }

                // Reload happens even when the port is unchanged, so the connection check below
                // runs against a freshly loaded embedded database.
                MiniSqlOpHelper.LoadDbProc(true, false, true);
                Thread.Sleep(20);

                //IP地址，默认.(1台服务器+多台PC共用数据库);
                SqlServerHelp.ServIp = ".";
                //端口号，默认1433
                SqlServerHelp.ServDbPort = DbPortTb.Text.Trim();

                string SQLconnStr = SqlServerHelp.ConfigSqlConnStr;
                SqlServerHelp.ConfigSqlConnStr = SqlServerHelp.GetDbConnStr("config");

                // Success stores standalone mode with DbType "0" (SQL Server) and restarts.
                // Failure restores the INI port and connection string as in the server branch.
                if (CheckDbConnState())
                {
                    ModifyReg(RegPath, "SoftWorkMode", "0", false);
                    //单联机局域网模式
                    SystemConfigHelper.WriteConfigData(sysCfgFileName, "SingleOrNetSel", "singleVar");
                    SystemConfigHelper.WriteConfigData(sysCfgFileName, "DbType", "0");

                    MessageBox.Show("设定成功！\r\n软件将自动重启！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Application.ExitThread();
                    Program.mutex.Close();
                    Application.Restart();
                }
                else
                {
                    if (fDbSqlPort)
                        WritePrivateProfileString("Config", "SqlPort", oldDbPortStr, databaseCfgFile);

                    SqlServerHelp.ConfigSqlConnStr = SQLconnStr;

                    MessageBox.Show("设定失败！\r\n软件无法连接数据库，请确认参数设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        /// <summary>
        /// Tests the connection without saving anything. In network client mode the socket test
        /// runs first and must pass before the database check. In other modes only the database
        /// check runs.
        /// </summary>
        private void CheckSocketConnModeSetBtn_Click(object sender, EventArgs e)
        {
            if (SelNetVer.Checked)
            {
                if (selClient_rb.Checked)
                {
                    bool fClientConnServSate = false;
                    string exMsg = "";

                    // The work runs inside the loading helper's callback and sets the captured
                    // locals fClientConnServSate and exMsg, which are read after ShowLoading
                    // returns.
                    Loading.LoadingHelper.ShowLoading("正在检查接服务器连接...", this,
                        o =>
                        {
                            // The flag starts from the reachability result. It becomes true again
                            // only when the socket connect call returns without throwing, and a
                            // thrown exception stores its message in exMsg.
                            fClientConnServSate = UtilityHeper.ChkNetConn(ServIpTb.Text.Trim());
                            if (fClientConnServSate)
                            {
                                try
                                {
                                    if (SocketHeper.fClientConnServOk)
                                    {
                                        SocketHeper.ClientSocketDisconn();
                                    }

                                    Thread.Sleep(50);

                                    SocketHeper.ClientConnServ(ServIpTb.Text.Trim(), ServPortTb.Text.Trim());
                                    // Success here means the connect call did not throw. Unlike
                                    // Save, this check does not wait for
                                    // SocketHeper.fClientConnServOk.
                                    fClientConnServSate = true;
                                }
                                catch (Exception ex)
                                {
                                    exMsg = ex.Message;

                                    fClientConnServSate = false;
                                }
                            }
                        }, null
                    );

                    // The probe connection is always closed, and any exception from closing it is
                    // ignored so it cannot hide the result.
                    try
                    {
                        SocketHeper.ClientSocketDisconn();
                    }
                    catch
                    {
                    }

                    if (!fClientConnServSate)
                    {
                        // The custom message box relabels its Yes and No buttons with the two
                        // given captions. Choosing the second caption returns No, which opens the
                        // help page in the default browser.
                        if (MessageBoxExHelper.MessageBoxEx.Show(this, "连接服务器失败！" + "\r\n"
                            + exMsg + "\r\n"
                            + "请检测服务器端电脑的防火墙设置：" + "\r\n"
                            + "方法1：进入“防火墙”=>“允许应用或功能通过防火墙”，确认列表中是否已添加本软件！" + "\r\n"
                            + "方法2：进入“防火墙”=>“高级设置”=>“入栈规则”，添加服务器端口和数据库端口！" + "\r\n"                            
                            + "更多请咨询软件服务人员！"
                            , "连接检查", MessageBoxButtons.YesNo, MessageBoxIcon.Error, new string[] { "确定", "防火设置教程" }) == DialogResult.No)
                        {
                            try
                            {
                                Process.Start("https://help.example/firewall-setup");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("打开失败！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        return;
                    }
                }
            }

            // The database check takes the IP from ServIpTb even when that box is hidden in server
            // mode.
            string SQLconnStr = SqlServerHelp.ConfigSqlConnStr;
            SqlServerHelp.ServIp = ServIpTb.Text.Trim();
            SqlServerHelp.ServDbPort = DbPortTb.Text.Trim();

            SqlServerHelp.ConfigSqlConnStr = SqlServerHelp.GetDbConnStr("config");
            // On success the new connection string is kept. Only the mode settings are left for
            // Save to store.
            if (CheckDbConnState())
            {
                MessageBox.Show("连接成功！" + "\r\n"
                    + "请点击“" + SoftModeSetBtn.Text + "”按钮！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // On failure the earlier connection string is restored before the firewall hint is
                // shown.
                SqlServerHelp.ConfigSqlConnStr = SQLconnStr;
                if (MessageBoxExHelper.MessageBoxEx.Show(this, "连接服务器数据库失败！" + "\r\n"
                    + "请检测服务器端电脑的防火墙设置：" + "\r\n"
                    + "方法1：进入“防火墙”=>“允许应用或功能通过防火墙”，确认列表中是否已添加本软件！" + "\r\n"
                    + "方法2：进入“防火墙”=>“高级设置”=>“入栈规则”，添加服务器端口和数据库端口！" + "\r\n"
                    + "更多请咨询软件服务人员！"
                    , "连接检查", MessageBoxButtons.YesNo, MessageBoxIcon.Error, new string[] { "确定", "防火设置教程" }) == DialogResult.No)
                {
                    try
                    {
                        Process.Start("https://help.example/firewall-setup");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("打开失败！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                return;
            }
        }

        /// <summary>
        /// 用户管理ToolStripMenuItem
        /// </summary>
        private void UserMgmtBtnPb_Click(object sender, EventArgs e)
        {
            // Setting Parent attaches the user-management tab page to the main tab control, so it
            // can then be selected.
            operInfoManagePage.Parent = MainTabControl;
            MainTabControl.SelectedTab = operInfoManagePage;
        }

        /// <summary>
        /// 删除查询出来的购方信息
        /// </summary>
        private void DelBuyerMsgBtm_Click(object sender, EventArgs e)
        {

            // Only the user whose id equals "001" may delete. The message tells everyone else to
            // log in as admin.
            if (!(opUserMsg.id.Equals("001")))
            {
                MessageBox.Show("当前登录用户没有权限删除" + "\r\n"
                    + "请使用管理员账号“admin”登录后再尝试删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Deletion needs a bound, non-empty grid and at least one selected row. Each case
            // returns with its own warning.
            if (CopQryDispDgv.DataSource == null || CopQryDispDgv.RowCount == 0)
            {
                MessageBox.Show("请查询后再选择需要删除的公司信息！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CopQryDispDgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请在下表中选择需要删除行！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // One condition object is reused for every row, and its value is overwritten on
                // each pass.
                MsSlqMultItems strCond = new MsSlqMultItems();
                ProcStatProgBar.Minimum = ProcStatProgBar.Value = 0;
                ProcStatProgBar.Maximum = CopQryDispDgv.SelectedRows.Count;
                ProcStatProgBar.Visible = true;
                int cnt = CopQryDispDgv.SelectedRows.Count;
                // Each pass deletes the first selected row, so a successful delete removes it from
                // the selection and the next selected row moves to index 0.
                while (CopQryDispDgv.SelectedRows.Count > 0)
                {
                    Thread.Sleep(10);
                    if (ProcStatProgBar.Value < ProcStatProgBar.Maximum)
                        ProcStatProgBar.Value += 1;

                    strCond.name = "gsmc";
                    // The delete matches on company name (gsmc) exactly, with fuzzy matching off.
                    // All table records with that name are removed, not just the one shown in the
                    // grid.
                    strCond.val = CopQryDispDgv.SelectedRows[0].Cells["gsmc"].Value.ToString().Trim();
                    strCond.fFuzzyQuery = false;

                    bool fState = false;
                    // DbType picks the backend: the SQLite config database or the SQL Server
                    // connection string. Both are called with the same table name and condition.
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        fState = SQLiteUtil.SQLiteHelper.MultCondDelTabRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName, "CompanyMsg", new MsSlqMultItems[] { strCond });
                    }
                    else
                    {
                        
                            fState = SqlServerHelp.MultCondDelTabRecord(SqlServerHelp.ConfigSqlConnStr, "CompanyMsg", new MsSlqMultItems[] { strCond });
                        
                    }

                    if (fState)
                    {
                        // The grid row is removed only when the delete succeeded. DoEvents lets
                        // the grid and progress bar repaint between rows.
                        CopQryDispDgv.Rows.RemoveAt(CopQryDispDgv.SelectedRows[0].Index);
                        Application.DoEvents();
                    }

                    // Bounds the loop when a delete fails and its row stays selected. With 2 rows
                    // selected, cnt is checked as 2, 1 and then 0, so at most three passes run.
                    if (cnt-- == 0)
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("删除出错：" + ex.Message);
                MessageBox.Show("删除出错：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The progress bar is reset and hidden even when an exception ended the loop.
            ProcStatProgBar.Minimum = ProcStatProgBar.Value = ProcStatProgBar.Maximum = 0;
            ProcStatProgBar.Visible = false;


            // The cached company table is reloaded from the active backend after deleting.
            if (DbType == dbTypeEnum.SQLITE)
            {
                CopInfoDt = SQLiteUtil.SQLiteHelper.GetTabAllRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName,"CompanyMsg");
            }
            else
            {
                CopInfoDt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "CompanyMsg");
            }
            // When the table is missing or empty, the buyer-check option is turned off, so no
            // checks run against an empty list.
            if(CopInfoDt == null || CopInfoDt.Rows.Count == 0)
            {
                MainFormOpParaClass.fChkBuyerMsgEn = false;
            }
        }

        private void SelMIniSqlRb_Click(object sender, EventArgs e)
        {            
            // Clicking SQL Server while already on SQL Server does nothing, so the fields are not
            // reloaded.
            if (DbType == dbTypeEnum.MSSQL)
            {
                return;
            }

            // Without the SQL Server XML config, the selection goes back to SQLite, both for
            // DbType and for the two radio buttons, before the error is shown.
            if (!File.Exists(SqlServerHelp.SqlServCfgFileName))
            {
                DbType = dbTypeEnum.SQLITE;
                SelMIniSqlRb.Checked = false;
                SelSQLiteRb.Checked = true;

                MessageBox.Show("缺少系统运行所需要的文件，请尝试重新安装解决此问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            DbPortTb.Text = SqlServerHelp.GetXmlNodeVal(SqlServerHelp.SqlServCfgFileName, "db_port");

            DbType = dbTypeEnum.MSSQL;

            // In network mode, the server or client handler runs again so the IP and port fields
            // match the current role. Neither handler reads its sender or event arguments, so
            // passing null is harmless.
            if (SelNetVer.Checked)
            {
                ServOrClientSelGb.Enabled = true;
                IpAndPortSetGb.Enabled = true;

                if (selClient_rb.Checked)
                    selClient_rb_MouseClick(null, null);
                else
                    selServ_rb_MouseClick(null, null);
            }

            DbPortSetGb.Enabled = true;
        }

        private void SelSQLiteRb_Click(object sender, EventArgs e)
        {
            {
                // Already on SQLite means nothing to change. Otherwise the network role, IP and
                // port, and database port groups are disabled, because standalone SQLite uses none
                // of them.
                if (DbType == dbTypeEnum.SQLITE)
                {
                    return;
                }

                ServOrClientSelGb.Enabled = false;
                IpAndPortSetGb.Enabled = false;

                DbPortSetGb.Enabled = false;

                DbType = dbTypeEnum.SQLITE;
            }
        }
    }
}
