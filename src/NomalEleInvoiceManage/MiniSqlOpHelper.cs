/*
 * Controls a separately installed database server program from the invoice application. It finds
 * the program's main window and posts it a private window message carrying a command code, and it
 * can launch the program's executable after writing its INI settings. After launching, it polls
 * the process list and a SQL Server connection until the instance answers. Start, stop and close
 * first look for the window by the title that LoadDbProc sets after a successful load, then by the
 * default title. GetAllDataBase queries any reachable SQL Server for its database names.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HwndOpHelper;
using Loading;
using ElneTo.DatabaseHelp;
using System.Data.SqlClient;

namespace NomalEleInvoiceManage
{
    class MiniSqlOpHelper
    {
        /// <summary>
        /// Win32 INI-file functions, used by LoadDbProc to read and write the server program's
        /// configuration file before it is launched.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 获取WINDOWS句柄
        /// </summary>
        /// <param name="lpClassName">类名 null 表示默认搜索所有匹配的类名</param>
        /// <param name="lpWindowName">窗口名 null 表示默认搜索所有匹配的类名</param>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(IntPtr hwnd, uint wMsg, int wParam, int lParam);

        //声明外部函数  用于向父窗体发送消息
        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage(
            IntPtr hWnd,      // 信息发往的窗口的句柄
            int Msg,      // 消息ID
            int wParam,   // 参数1
            int lParam    // 参数2
        );
        /// <summary>
        /// Private message id the server window is sent; wParam carries one of the command codes
        /// below and lParam is always 0.
        /// </summary>
        private const int WM_MiniSQLMsg = 0x0C29;
        private const int WM_USER = 0x400;
        private const int WM_SETTEXT = 0x0C;
        private const int WM_CLOSE = 0x0010;
        /// <summary>
        /// Default window title of the server program; LoadDbProc passes it to the retitle call,
        /// and the window lookups fall back to it.
        /// </summary>
        public const string MiniSqlTile = "迷你SQL2000 v1.30";

        /// <summary>
        /// Command codes sent as wParam with WM_MiniSQLMsg.
        /// </summary>
        private const int MiniSqlStop = 1;  // MiniSQL 关闭
        private const int MiniSqlStart = 2;  // MiniSQL 启动
        private const int MiniSqlClose = 3;  // MiniSQL 关闭

        /// <summary>
        /// Returns false when neither window title is found. PostMessage only queues the message
        /// and returns nonzero once it is queued, so true does not mean the server has already
        /// stopped.
        /// </summary>
        public static bool StopDb()
        {
            IntPtr h = FindWindow("TfrmMain", "braletia(专业版)");  // TfrmMain 
            if (h == IntPtr.Zero)
            {
                h = FindWindow("TfrmMain", MiniSqlTile);  // TfrmMain 
                if (h == IntPtr.Zero)
                {
                    return false;
                }
            }
            //将MiniSQLServer关闭
            int result = PostMessage(h, WM_MiniSQLMsg, MiniSqlStop, 0);
            if (result != 0)
            {
                return true;    // "数据库关闭成功!";
            }
            return false;
        }

        /// <summary>
        /// Same lookup and post as StopDb with the start code, but each failure is also written to
        /// the error log.
        /// </summary>
        public static bool StartDb()
        {
            IntPtr h = FindWindow("TfrmMain", "braletia(专业版)");  // TfrmMain 
            if (h == IntPtr.Zero)
            {
                h = FindWindow("TfrmMain", MiniSqlTile);  // TfrmMain 
                if (h == IntPtr.Zero)
                {
                    Utility.UtilityHeper.WrErrLog("   未找到MiniSql窗体！");
                    return false;
                }
            }
            int result = PostMessage(h, WM_MiniSQLMsg, MiniSqlStart, 0);
            if (result != 0)
            {
                return true;// "数据库启动成功!";
            }
            else
            {
                Utility.UtilityHeper.WrErrLog("   MiniSql启动失败！");
            }
            return false;
        }

        /// <summary>
        /// Posts the close code; as with StopDb, a true result only means the message was queued.
        /// </summary>
        public static bool CloseDb()
        {
            IntPtr h = FindWindow("TfrmMain", "braletia(专业版)");  // TfrmMain 
            if (h == IntPtr.Zero)
            {
                h = FindWindow("TfrmMain", MiniSqlTile);  // TfrmMain 
                if (h == IntPtr.Zero)
                {
                    return false;
                }
            }
            int result = PostMessage(h, WM_MiniSQLMsg, MiniSqlClose, 0);

            if (result != 0)
            {
                return true;    // "数据库关闭成功!";
            }
            return false;
        }

        /// <summary>
        /// The three flags are written to the config file as "1" or "0" (AutoStart, AutoRun, Task1)
        /// before the executable is launched. Missing executable throws at once, before any loading
        /// UI is shown.
        /// </summary>
        public static void LoadDbProc(bool atuoStart, bool atuoRunWin, bool atuoBakup)
        {
            // Checked outside the loading callback so the user sees the reinstall message directly
            // instead of a failure during loading.
            if (!File.Exists(Path.Combine(Com.Vars.GlobalVars.databasePath, "MsSqlEleInvMgmtPro.exe")))
            {
                throw new Exception("软件丢失重要运行组件！\r\n" +
                    "可能原因：软件安装不完整或软件文件被360等软件误删！\r\n" +
                    "解决方法：\r\n1、重新安装软件。\r\n" +
                    "2、若电脑安装360软件，请将本软件安装目录下后缀为.exe的文件加入360白名单！\r\n" +
                    "如多次尝试仍无法解决请咨询软件服务人员！");
            }

            LoadingHelper.ShowLoading("正在加载数据库...", (o) =>
            {
                // If a process with the executable's name exists and the local named instance
                // already answers, nothing is rewritten or relaunched.
                Process[] thisproc = Process.GetProcesses();
                if (thisproc != null && thisproc.Length > 0)
                {
                    List<Process> lstProcesses = thisproc.ToList();
                    int index1 = lstProcesses.FindIndex(p => p.ProcessName == "MsSqlEleInvMgmtPro");
                    if (index1 >= 0)
                    {
                        if (SqlServerHelp.SqlServIsRunning
                           (string.Format("Data Source=.\\{0};Initial Catalog=master;Persist Security Info=True;User ID={1};Password={2}",
                           "EleInvoAccFyb", SqlServerHelp.UserName, "<db-password>"), "master"))
                        {
                            Console.WriteLine("数据库已在运行中！");
                            return;
                        }
                    }
                }
                // Reads SqlName with default "" into a 1024-char buffer; the value is rewritten
                // only when its trimmed text differs, e.g. a missing key reads as "" and gets
                // written.
                var builder = new StringBuilder(1024);
                GetPrivateProfileString("Config", "SqlName", "", builder, 1024, Com.Vars.GlobalVars.databaseCfgFile);
                if (!(builder.ToString().Trim() == "EleInvoAccFyb")) WritePrivateProfileString("Config", "SqlName", "EleInvoAccFyb", Com.Vars.GlobalVars.databaseCfgFile);
                if (atuoRunWin) WritePrivateProfileString("Config", "AutoRun", "1", Com.Vars.GlobalVars.databaseCfgFile);
                else WritePrivateProfileString("Config", "AutoRun", "0", Com.Vars.GlobalVars.databaseCfgFile);

                if (atuoStart) WritePrivateProfileString("Config", "AutoStart", "1", Com.Vars.GlobalVars.databaseCfgFile);
                else WritePrivateProfileString("Config", "AutoStart", "0", Com.Vars.GlobalVars.databaseCfgFile);

                if (atuoBakup) WritePrivateProfileString("Config", "Task1", "1", Com.Vars.GlobalVars.databaseCfgFile);
                else WritePrivateProfileString("Config", "Task1", "0", Com.Vars.GlobalVars.databaseCfgFile);

                // An elevated process can start the executable hidden directly; otherwise the
                // "runas" verb below asks Windows for elevation.
                if (new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = Com.Vars.GlobalVars.databasePath + "\\MsSqlEleInvMgmtPro.exe";
                    startInfo.UseShellExecute = true;
                    startInfo.CreateNoWindow = true;
                    startInfo.Arguments = "";
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    try
                    {
                        Process.Start(startInfo);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = Com.Vars.GlobalVars.databasePath + "\\MsSqlEleInvMgmtPro.exe";
                    startInfo.UseShellExecute = true;
                    startInfo.WorkingDirectory = Environment.CurrentDirectory;
                    // "runas" requires UseShellExecute = true; if the user refuses the elevation
                    // prompt, Process.Start throws and the exception propagates out of the
                    // callback.
                    startInfo.Verb = "runas";
                    try
                    {
                        Process.Start(startInfo);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                // Each pass sleeps 20 ms and 50 ms, so 1000 passes wait about 1000 × 70 ms = 70 s
                // plus the time spent in the checks.
                for (int waitCnt = 0; waitCnt < 1000; waitCnt++)   //最多等待约70秒
                {
                Thread.Sleep(20);
                thisproc = Process.GetProcesses();
                if (thisproc != null && thisproc.Length > 0)
                {
                    List<Process> lstProcesses = thisproc.ToList();
                    int index1 = lstProcesses.FindIndex(p => p.ProcessName == "MsSqlEleInvMgmtPro");
                    if (index1 >= 0)
                    {
                        if (SqlServerHelp.SqlServIsRunning
                            (string.Format("Data Source=.\\{0};Initial Catalog=master;Persist Security Info=True;User ID={1};Password={2}",
                            "EleInvoAccFyb", SqlServerHelp.UserName, "<db-password>"), "master"))
                        {
                            Console.WriteLine("数据库加载成功！");
                            // Runs only once the instance answers; the result of the retitle is
                            // just printed and does not change the outcome.
                            bool succ = Win32API.SetMinSqlTitleByHandle(MiniSqlTile, "braletia(专业版)");
                            Console.WriteLine("MiniSql标题更改{0}！", succ ? "成功" : "失败");
                            return;
                        }
                    }
                    else return;
                }
                Thread.Sleep(50);
                }
            }, null);
        }


        /// <summary>
        /// Returns one entry per row of master..sysdatabases, as the raw "name" cell values; an
        /// empty result yields an empty list. Connection or query errors are thrown to the caller.
        /// </summary>
        public static ArrayList GetAllDataBase(string ip, string username, string password)
        {
            ArrayList databaseNames = new ArrayList();

            string connetionString;
            SqlConnection cnn;
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            // Null arguments become empty strings so the builder's property setters always receive
            // a value.
            csb.DataSource = ip ?? "";
            csb.InitialCatalog = "master";
            csb.PersistSecurityInfo = true;
            csb.UserID = username ?? "";
            csb.Password = password ?? "";
            connetionString = csb.ConnectionString;
            cnn = new SqlConnection(connetionString);

            System.Data.DataTable arr = new System.Data.DataTable();
            // SqlDataAdapter.Fill opens the closed connection itself and closes it again
            // afterwards, so the method never calls Open.
            SqlDataAdapter sda = new SqlDataAdapter("select name from master..sysdatabases",cnn);
            lock (sda)
            {
                sda.Fill(arr);
            }

            // Rows come back in whatever order the server returns them; no sorting is applied.
            foreach (System.Data.DataRow dr in arr.Rows)
            {
                databaseNames.Add(dr["name"]);
            }
            return databaseNames;
        }
    }
}
