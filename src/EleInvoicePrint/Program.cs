/*
 * Starts the invoice-printing desktop app and handles the errors it raises while running. Main
 * first checks that two required DLLs are present, takes a single-instance mutex, turns on DPI
 * awareness and refuses to run in a virtual machine. It then installs exception handlers and calls
 * CheckUpdateLoad behind a loading screen. Depending on the user's answer there, it runs either
 * the update form or Form1. Exceptions from Main itself, from the UI thread and from other threads
 * all get the same treatment: GetExceptionMsg builds the text, which is sorted by content into a
 * dialog, an optional online report through ImpportantErrFeedback, or an exit that closes the
 * shared mutex. The update check reads and writes the ChkUpdDate and SkipVer registry values under
 * Form1.RegPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Com.Vars;
using Loading;
using MessageBoxExHelper;
using Newtonsoft.Json.Linq;
using NPOI.OpenXml4Net.Exceptions;
using NPOI.Util;
using Update;
using Utility;
namespace EleInvoicePrint
{
    static class Program
    {
        /// <summary>
        /// Called only on NT 6 or later, where this user32 function exists; it makes Windows treat
        /// the process as handling its own DPI scaling.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();
        /// <summary>
        /// Raised with sender true by GetExceptionMsg, so subscribers are notified before any error
        /// dialog is shown.
        /// </summary>
        static public event EventHandler CloseProcTipsFrmEvent;
        /// <summary>
        /// Held in a static field for the whole process so the named mutex stays alive; every exit
        /// path in the error handling closes it.
        /// </summary>
        public static Mutex mutex;
        public static bool fMainFormChkNetConnErr;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both files are looked up in the base directory; if either is missing the process
            // ends with exit code 1 before the mutex is taken or any form exists.
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System.Data.SQLite.dll"))
                || !File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NPOI.Core.dll")))
            {
                MessageBox.Show("运行失败，缺失重要的运行组件！\r\n请正确安装软件后再打开软件！", "初始化提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
            }
            //创建一个互斥对象
            bool createNew = false;
            // The mutex is owned from the start and named after the product. createNew comes back
            // false when another process already holds that name, so a second instance shows a
            // message and exits with code 1.
            mutex = new Mutex(true, Application.ProductName, out createNew);
            if (!createNew)
            {
                //软件已运行
                MessageBox.Show("应用程序已经运行！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
            }
            // Major version 6 and above covers Vista and later Windows releases, which are the
            // only ones where SetProcessDPIAware is available.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }
            // This check runs before the exception handlers are installed, so a failure here is
            // not routed through them.
            if (ComputerMsg.GetHardwareMsg.IsRunInVirtualMachine())
            {
                MessageBoxEx.Show("虚拟机中无法使用软件！\r\n请在物理机系统中正确安装后使用软件！", "初始化提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
                return;
            }
            try
            {
                // CatchException sends UI-thread exceptions to Application_ThreadException instead
                // of the default dialog; this mode has to be set before the first form is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += Application_ThreadException;
                // Catches exceptions from non-UI threads; the runtime still terminates the process
                // after this handler returns.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                //一定要首先执行，否则：在XP下无法调用系统的风格     
                Application.EnableVisualStyles();
                //使用GDI 不使用兼容过的Graphics
                Application.SetCompatibleTextRenderingDefault(false);
                //检查是否存在更新
                bool ExistNewVer = false;
                // ExistNewVer is captured by the lambda and read as soon as ShowLoading returns.
                LoadingHelper.ShowLoading("正在检查更新...", new ParameterizedThreadStart((o) =>
                {
                    ExistNewVer = CheckUpdateLoad();
                }));
                if (ExistNewVer)
                {
                    // AppUpdHelper was already filled in by CheckUpdateLoad, and the update form
                    // is run in its place; Form1 is not started on this path.
                    UpdateFrmHelper.UpdateForm.fNeedContinueUpd = true;
                    Application.Run(new UpdateFrmHelper.UpdateForm());
                }
                else
                {
                    // Resource DLLs matching the pattern are registered only when no update was
                    // accepted, just before the main form runs.
                    LoadingHelper.ShowLoading("正在加载系统组件...", new ParameterizedThreadStart((o) => {
                        LoadResoureDll.RegistDLL("*.dll");
                    }));
                    Application.Run(new Form1());
                }
            }
            catch (Exception ex)
            {
                // Handles exceptions thrown synchronously out of startup or either Application.Run
                // call, with an empty fallback string. An empty result gets the generic dialog. A
                // CefSharp load failure offers to exit. Spire.Pdf gets a fixed error dialog.
                // Anything else gets the three-button feedback dialog.
                string backMsg = GetExceptionMsg(ex, string.Empty);
                if (string.IsNullOrEmpty(backMsg))
                {
                    //未知错误
                    MessageBox.Show("系统出现未知错误！\r\n请重试操作或尝试重启软件！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    //特殊异常提示
                    if (
                        backMsg.Contains("CefSharp")
                        && (backMsg.Contains("未能加载文件或程序集") || backMsg.Contains("找不到指定的模块") || backMsg.Contains("系统找不到指定的文件"))
                        )
                    {
                        // OK exits the app; Cancel closes the dialog and nothing further happens.
                        if (MessageBox.Show("软件缺少关键运行组件！\r\n错误原因：软件安装时可能未正确安装！\r\n解决方法：尝试重新安装软件修复此问题！\r\n是否退出软件？", "系统错误", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.OK)
                        {
                            // ExitThread ends the message loop on this thread, the mutex handle is
                            // released, and Application.Exit closes any remaining forms.
                            Application.ExitThread();
                            mutex.Close();
                            Application.Exit();
                        }
                    }
                    else if (backMsg.Contains("Spire.Pdf"))
                    {
                        //Spire.Pdf组件使用问题
                        MessageBox.Show("系统出现错误！\r\n错误代码为：0x00D00F！\r\n请及时反馈给软件服务人员！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //其他情况，弹框提示是否线上反馈
                        string msg = @"系统运行出错，请重试当前操作！
若多次操作仍报错可反馈该错误或咨询软件服务人员！
是否线上提交反馈系统错误信息？";
                        // The three captions map to Yes (submit a report), No (continue) and
                        // Cancel; every result other than Yes or No takes the exit path.
                        MsgBoxFybEx.ReturnVal retVal = MsgBoxFybEx.Show(null, msg, "系统出错", MessageBoxButtons.YesNoCancel, new string[] { "反馈错误", "继续操作", "退出软件" }, false, false, 900);
                        if (retVal.DialogRes == System.Windows.Forms.DialogResult.Yes)
                        {
                            //反馈错误
                            bool res = false;
                            // res is set inside the loading-screen delegate and checked once
                            // ShowLoading returns; a false result covers both a failed request and
                            // a rejected one.
                            LoadingHelper.ShowLoading("正在提交中...", new ParameterizedThreadStart((o) =>
                            {
                                res = ImpportantErrFeedback(backMsg);
                            }));
                            if (res)
                            {
                                MessageBox.Show("提交成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("提交失败！\r\n请联系软件服务人员进行人工反馈！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (retVal.DialogRes == System.Windows.Forms.DialogResult.No)
                        {
                        }
                        else
                        {
                            Application.ExitThread();
                            mutex.Close();
                            Application.Exit();
                        }
                        // Reached after every choice, including exit, because Application.Exit
                        // returns control here.
                        if (!backMsg.Contains("Spire.PDF"))
                        {
                            //记录错误日志
                            UtilityHeper.WrErrLog(backMsg);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 检查更新并下载 startup调用
        /// </summary>
        /// <returns></returns>
        public static bool CheckUpdateLoad()
        {
            // Returns true only when AutoUpdate.exe exists, at least seven days have passed since
            // the last recorded check, the site answers, a newer version exists that was not
            // skipped, and the user picks update. Every other path returns false.
            bool IsExistNewVer = false;
            //获取一次ip
            string host = UtilityHeper.GetHostIpByUrl(GlobalVars.FyWebSite);
            // The cached server IP is replaced only when the lookup returns a non-empty value that
            // differs; a failed lookup keeps the previous value.
            if (!string.IsNullOrEmpty(host) && GlobalVars.OnlineServIp != host)
            {
                GlobalVars.OnlineServIp = host;
            }
            //判断AutoUpdate.exe是否存在，存在时执行更新
            if (File.Exists(Path.Combine(Application.StartupPath, "AutoUpdate.exe")))
            {
                //先删掉上级的update文件夹，保证升级纯净
                if (Directory.Exists(Path.Combine(Application.StartupPath, "update")))
                {
                    try
                    {
                        // Recursive delete of the leftover update folder. If it throws, the
                        // fallback removes only top-level files, and only when there are fewer
                        // than 50 of them. For example, 49 files are each tried and individual
                        // failures are ignored, while 50 or more leave everything in place;
                        // subfolders are never touched.
                        Directory.Delete(Path.Combine(Application.StartupPath, "update"), true);
                    }
                    catch
                    {
                        //删除文件夹失败，不删除文件夹，删除文件夹下的文件
                        DirectoryInfo dInfo = new DirectoryInfo(Path.Combine(Application.StartupPath, "update"));
                        if (dInfo.GetFiles().Length < 50)
                        {
                            foreach (FileInfo fInfo in dInfo.GetFiles())
                            {
                                try
                                {
                                    fInfo.Delete();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                //优化为从客户端check更新时间，判断是否大于7天(默认周期)，大于则继续执行检查更新，否则不检查更新
                string val = UtilityHeper.ReadReg(Form1.RegPath, "ChkUpdDate");
                // Limits checks to one every seven days. For example, a stored check three days
                // old gives Now earlier than stored plus 7, so the method returns false without
                // any network use; at eight days it goes on. A missing or unparsable value is
                // overwritten with now, and the check still proceeds in this run. The date is
                // written with ToString and read back with TryParse, both using the current
                // culture.
                if (!string.IsNullOrEmpty(val))
                {
                    if (DateTime.TryParse(val, out DateTime chkUpdDate))
                    {
                        if (DateTime.Compare(DateTime.Now, chkUpdDate.AddDays(7)) < 0)
                        {
                            //无需再检查更新
                            return false;
                        }
                    }
                    else
                    {
                        UtilityHeper.ModifyReg(Form1.RegPath, "ChkUpdDate", DateTime.Now.ToString(), false);
                    }
                }
                else
                {
                    UtilityHeper.ModifyReg(Form1.RegPath, "ChkUpdDate", DateTime.Now.ToString(), false);
                }
                try
                {
                    // The helper is stored on UpdateForm's static property so that the update form
                    // run from Main works with the same instance.
                    UpdateFrmHelper.UpdateForm.AppUpdHelper = new SoftUpdate(Application.ExecutablePath, Application.ProductName);
                    UpdateFrmHelper.UpdateForm.AppUpdHelper = new SoftUpdate(Application.ExecutablePath, Application.ProductName);

                    // An unreachable site returns false before ChkUpdDate is rewritten below, so a
                    // valid older date stays in place and the next start checks again.
                    if (!IpConnCheck.MutiCheckIpIsPing(GlobalVars.FyWebSite, 20, 3))
                    {
                        return false;
                    }


                    if (UpdateFrmHelper.UpdateForm.AppUpdHelper.IsUpdate)
                    {
                        string skipVal = UtilityHeper.ReadReg(Form1.RegPath, "SkipVer");
                        // The prompt appears unless SkipVer equals the new version exactly, so
                        // skipping one version does not suppress prompts for later ones.
                        if (string.IsNullOrEmpty(skipVal) || (!string.IsNullOrEmpty(skipVal) && skipVal != UpdateFrmHelper.UpdateForm.AppUpdHelper.NewVerson))
                        {
                            string strMsg = @"发现新版本！
是否立即更新？
注意事项：
  1、执行更新前务必退出360和Windows Defender软件，避免误报升级失败；
  2、请手工备份数据库，避免数据意外丢失；
  3、如更新失败，请进行手动更新！";
                            DialogResult res = MessageBoxEx.Show(null, strMsg, "更新提示",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1, new string[] { "立即更新", "跳过此版本" });
                            // Yes means update now. No stores the new version as SkipVer. Cancel
                            // leaves nothing stored, so the same version is offered again at the
                            // next check.
                            if (res == System.Windows.Forms.DialogResult.Yes)
                            {
                                IsExistNewVer = true;
                            }
                            else if (res == System.Windows.Forms.DialogResult.No)
                            {
                                UtilityHeper.ModifyReg(Form1.RegPath, "SkipVer", UpdateFrmHelper.UpdateForm.AppUpdHelper.NewVerson, false);
                                IsExistNewVer = false;
                            }
                            else
                            {
                                IsExistNewVer = false;
                            }
                        }
                        else
                        {
                            IsExistNewVer = false;
                        }
                    }
                    //记录此次检查
                    UtilityHeper.ModifyReg(Form1.RegPath, "ChkUpdDate", DateTime.Now.ToString(), false);
                }
                catch (Exception ex)
                {
                    // Any failure while creating the helper, pinging or prompting means no update;
                    // ChkUpdDate keeps whatever value it had before this try block.
                    Console.WriteLine("软件更新检查失败:" + ex.Message);
                    IsExistNewVer = false;
                }
            }
            return IsExistNewVer;
        }

        /// <summary>
        /// UI-thread handler with the same classification as Main's catch, using the event args'
        /// text as the fallback. Because of CatchException mode, choosing to continue returns here
        /// and the app keeps running.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string backMsg = GetExceptionMsg(e.Exception, e.ToString());
            if (string.IsNullOrEmpty(backMsg))
            {
                //未知错误
                MessageBox.Show("系统出现未知错误！\r\n请重试操作或尝试重启软件！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //特殊异常提示
                if (
                    backMsg.Contains("CefSharp")
                    && (backMsg.Contains("未能加载文件或程序集") || backMsg.Contains("找不到指定的模块") || backMsg.Contains("系统找不到指定的文件"))
                    )
                {
                    if (MessageBox.Show("软件缺少关键运行组件！\r\n错误原因：软件安装时可能未正确安装！\r\n解决方法：尝试重新安装软件修复此问题！\r\n是否退出软件？", "系统错误", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.OK)
                    {
                        Application.ExitThread();
                        mutex.Close();
                        Application.Exit();
                    }
                }
                else if (backMsg.Contains("Spire.Pdf"))
                {
                    //Spire.Pdf组件使用问题
                    MessageBox.Show("系统出现错误！\r\n错误代码为：0x00D00F！\r\n请及时反馈给软件服务人员！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    //其他情况，弹框提示是否线上反馈
                    string msg = @"系统运行出错，请重试当前操作！
若多次操作仍报错可反馈该错误或咨询软件服务人员！
是否线上提交反馈系统错误信息？";
                    MsgBoxFybEx.ReturnVal retVal = MsgBoxFybEx.Show(null, msg, "系统出错", MessageBoxButtons.YesNoCancel, new string[] { "反馈错误", "继续操作", "退出软件" }, false, false, 900);
                    if (retVal.DialogRes == System.Windows.Forms.DialogResult.Yes)
                    {
                        //反馈错误
                        bool res = false;
                        LoadingHelper.ShowLoading("正在提交中...", new ParameterizedThreadStart((o) =>
                        {
                            res = ImpportantErrFeedback(backMsg);
                        }));
                        if (res)
                        {
                            MessageBox.Show("提交成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("提交失败！\r\n请联系软件服务人员进行人工反馈！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (retVal.DialogRes == System.Windows.Forms.DialogResult.No)
                    {
                    }
                    else
                    {
                        Application.ExitThread();
                        mutex.Close();
                        Application.Exit();
                    }
                    if (!backMsg.Contains("Spire.PDF"))
                    {
                        //记录错误日志
                        UtilityHeper.WrErrLog(backMsg);
                    }
                }
            }
        }
        /// <summary>
        /// ExceptionObject may not be an Exception, in which case ex is null and the handler relies
        /// on the fallback text from e.ToString().
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)//其他非UI线程异常
        {
            Exception ex = e.ExceptionObject as Exception;
            string backMsg = GetExceptionMsg(ex, e.ToString());
            if (string.IsNullOrEmpty(backMsg))
            {
                //未知错误
                MessageBox.Show("系统出现未知错误！\r\n请重试操作或尝试重启软件！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //特殊异常提示
                if (
                    backMsg.Contains("CefSharp")
                    && (backMsg.Contains("未能加载文件或程序集") || backMsg.Contains("找不到指定的模块") || backMsg.Contains("系统找不到指定的文件"))
                    )
                {
                    if (MessageBox.Show("软件缺少关键运行组件！\r\n错误原因：软件安装时可能未正确安装！\r\n解决方法：尝试重新安装软件修复此问题！\r\n是否退出软件？", "系统错误", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.OK)
                    {
                        Application.ExitThread();
                        mutex.Close();
                        Application.Exit();
                    }
                }
                else if (backMsg.Contains("Spire.Pdf"))
                {
                    //Spire.Pdf组件使用问题
                    MessageBox.Show("系统出现错误！\r\n错误代码为：0x00D00F！\r\n请及时反馈给软件服务人员！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    //其他情况，弹框提示是否线上反馈
                    string msg = @"系统运行出错，请重试当前操作！
若多次操作仍报错可反馈该错误或咨询软件服务人员！
是否线上提交反馈系统错误信息？";
                    MsgBoxFybEx.ReturnVal retVal = MsgBoxFybEx.Show(null, msg, "系统出错", MessageBoxButtons.YesNoCancel, new string[] { "反馈错误", "继续操作", "退出软件" }, false, false, 900);
                    if (retVal.DialogRes == System.Windows.Forms.DialogResult.Yes)
                    {
                        //反馈错误
                        bool res = false;
                        LoadingHelper.ShowLoading("正在提交中...", new ParameterizedThreadStart((o) =>
                        {
                            res = ImpportantErrFeedback(backMsg);
                        }));
                        if (res)
                        {
                            MessageBox.Show("提交成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("提交失败！\r\n请联系软件服务人员进行人工反馈！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (retVal.DialogRes == System.Windows.Forms.DialogResult.No)
                    {
                    }
                    else
                    {
                        Application.ExitThread();
                        mutex.Close();
                        Application.Exit();
                    }
                    if (!backMsg.Contains("Spire.PDF"))
                    {
                        //记录错误日志
                        UtilityHeper.WrErrLog(backMsg);
                    }
                }
            }
        }

        /// <summary>
        /// Every error path goes through this method, so CloseProcTipsFrmEvent fires once per
        /// reported exception before the message text is built.
        /// </summary>
        private static string GetExceptionMsg(Exception ex, string backStr)
        {
            CloseProcTipsFrmEvent?.Invoke(true, new EventArgs());
            return UtilityHeper.GetExceptionMsg(ex, backStr);
        }

        /// <summary>
        /// Builds the report from the error text, the public IP when it could be read, KeyId, the
        /// program version and the expiry date. It posts this as form fields and returns true only
        /// when the JSON reply has retcode "0". Network errors and non-JSON replies are swallowed
        /// and return false.
        /// </summary>
        private static bool ImpportantErrFeedback(string ErrInfo)
        {
            bool IsFeedback = false;
            string IpStr = "";
            //提交相关的IP到接口
            try
            {
                IpStr = UtilityHeper.GetCurPcPublicIp();
                if (!string.IsNullOrEmpty(IpStr))
                {
                    // The IP line is appended only when the lookup returned text; otherwise the
                    // report has no IP line.
                    IpStr = "\r\nIP:" + IpStr;
                }
            }
            catch (Exception ex)
            {
                //获取IP失败
                Console.WriteLine(string.Format(" ChkAuthInfo() Error: {0}", ex.Message));
            }
            if (GlobalVars.CurSoftVer == null)
            {
                // The version is filled from the executing assembly only if nothing set it
                // earlier, and it is cached in GlobalVars for later use.
                GlobalVars.CurSoftVer = Assembly.GetExecutingAssembly().GetName().Version;
            }
            string fbMsg = ErrInfo + IpStr;
            fbMsg += "\r\nKeyId: " + GlobalVars.AuthInfo.KeyId;
            fbMsg += "\r\n版本：" + ((GlobalVars.CurSoftVer == null) ? "NULL" : GlobalVars.CurSoftVer.ToString());
            fbMsg += "\r\n到期时间：" + GlobalVars.SofeEndDate.ToString("yyyy-MM-dd");
            CookieContainer cc = new CookieContainer();
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The whole report travels in the verifCode field, next to a fixed email value and
            // oemFlag "1".
            dic.Add("email", "feedback@mail.example");
            dic.Add("verifCode", fbMsg);
            dic.Add("oemFlag", "1");
            try
            {
                string url = GlobalVars.FyWebSite + "/PcSoft/EleInvoAcct/send_verif_code.php";
                string rContent = "";
                string contenttype = "application/x-www-form-urlencoded;charset=UTF-8";
                HttpWebRequestHelper.MyHttpWebRequest.SendRequest(url, HttpWebRequestHelper.MyHttpWebRequest.EnumReqMethod.POST, dic, cc, contenttype, out rContent);
                JObject o = JObject.Parse(rContent);
                if (o.ContainsKey("retcode") && o["retcode"].ToString() == "0")
                {
                    IsFeedback = true;
                }
            }
            catch
            {
            }
            return IsFeedback;
        }
    }
}
