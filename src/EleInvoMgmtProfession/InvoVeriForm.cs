/*
 * Hosts an embedded Chromium browser on the configured invoice-verification page, fills its query
 * fields from GlobalVars.QueryParas, and turns the result page into saved values or an Excel file.
 * Every frame load hides parts of the page, runs one autofill (gated by the static
 * fNeedUpdInvoVeriDat flag), and caches the frame's HTML in WebHtmlStr. Save and export parse that
 * cached HTML with HtmlAgilityPack: GetInvoData fills the ChkRes fields and writes Excel, and
 * SaveAndRetBtn_Click copies values into GlobalVars.InvoVeriRes and raises one of two static
 * events chosen by QueryParas.OrgFrmName. Closing is cancelled and the form is only hidden, so one
 * browser instance is reused. CloseInvoVeriRes resets the page and UI and drops the event
 * subscribers. A captcha toolbox reads the page's captcha image as base64, and can enlarge it or
 * grey out pixels far from a target colour.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web;
using HtmlAgilityPack;
using System.Security.Principal;
using System.Drawing;
using System.Data;
using CefSharp;
using Utility;
using Com.Vars;
using Com.XmlOp;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;
using Brushes = System.Drawing.Brushes;
using Font = System.Drawing.Font;
using FontFamily = System.Drawing.FontFamily;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;
using EleInvoMgmtProfession;
namespace EleInvoMgmtProfession
{
    /// <summary>
    /// Verification window built on FormEx. Its browser, handlers and cached page state live for
    /// the whole form lifetime, because closing only hides it.
    /// </summary>
    public class InvoVeriForm : FormExHelper.FormEx
    {
        #region MyCefInit
                
        /// <summary>
        /// Width right after InitializeComponent, captured in the constructor.
        /// InvoVeriForm_SizeChanged uses it to centre the window, so the current width plays no
        /// part in that position.
        /// </summary>
        private int FormOrgWidth;
        /// <summary>
        /// Result of the last save, shared across instances. Shown and the exit button reset it to
        /// NULL. It is set to SAVE_ADN_RET just before a save event is raised and is passed as that
        /// event's sender.
        /// </summary>
        public static InvoVeriFormRetValEnum FrmCloseRetVal;

        /// <summary>
        /// Created once in InitChromWb and docked into panel2. All page scripting goes through its
        /// main frame, or through the first frame identifier it reports.
        /// </summary>
        public CefSharp.WinForms.ChromiumWebBrowser ChromWb;

        /// <summary>
        /// One-shot gate for AutoFillWebTab. Within this class it is only read and then cleared
        /// there, so each time it is raised true the page fields are filled once, and later
        /// activations leave user edits alone.
        /// </summary>
        public static bool fNeedUpdInvoVeriDat;

        /// <summary>
        /// Context-menu handler that empties the menu model before display, so right-clicking in
        /// the embedded page shows no menu.
        /// </summary>
        class MenuHandler : CefSharp.IContextMenuHandler
        {
            public void OnBeforeContextMenu(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame, CefSharp.IContextMenuParams parameters, CefSharp.IMenuModel model)
            {
                // Removing every entry here leaves nothing for the default menu runner to show.
                model.Clear();
            }

            public bool OnContextMenuCommand(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame, CefSharp.IContextMenuParams parameters, CefSharp.CefMenuCommand commandId, CefSharp.CefEventFlags eventFlags)
            {
                // False reports the command as not handled. With the model cleared, no command can
                // be chosen anyway.
                return false;
            }

            public void OnContextMenuDismissed(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame)
            {
            }

            public bool RunContextMenu(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame, CefSharp.IContextMenuParams parameters, CefSharp.IMenuModel model, CefSharp.IRunContextMenuCallback callback)
            {
                // False keeps CefSharp's default menu runner, which now has an empty model.
                return false;
            }
        }

        /// <summary>
        /// Life-span handler that blocks every popup window. Popups matching the preview check are
        /// handed to the operating system instead.
        /// </summary>
        internal class CefSharpOpenPageSelf : CefSharp.ILifeSpanHandler
        {
            public bool DoClose(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser)
            {
                // False lets the browser close through its normal path.
                return false;
            }

            public void OnAfterCreated(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser)
            {

            }

            public void OnBeforeClose(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser)
            {
            }

            public bool OnBeforePopup(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame, string targetUrl, string targetFrameName, CefSharp.WindowOpenDisposition targetDisposition, bool userGesture, CefSharp.IPopupFeatures popupFeatures, CefSharp.IWindowInfo windowInfo, CefSharp.IBrowserSettings browserSettings, ref bool noJavascriptAccess, out CefSharp.IWebBrowser newBrowser)
            {
                // The out parameter must be assigned on every path. No CefSharp browser is ever
                // created for a popup here.
                newBrowser = null;
                // Both substrings must be present. Any other popup target is simply dropped,
                // because the method returns true below.
                if (targetUrl.Contains("preview.html") && targetUrl.Contains("chinatax.gov.cn"))
                {//预览发票直接通过系统打开
                    try
                    {
                        // Process.Start with a URL shell-executes it, so the system's default
                        // handler opens the preview. Any failure is swallowed, and the popup is
                        // still cancelled.
                        Process.Start(targetUrl);
                    }
                    catch { }
                }
                // Returning true cancels the popup for every URL, so links that target a new
                // window never open inside the embedded view.
                return true;
            }
        }

        /// <summary>
        /// Values used for FrmCloseRetVal. NULL means no save happened; SAVE_ADN_RET is set only on
        /// a successful save that raises an event. CANCEL_ADN_RET is not assigned in this class.
        /// </summary>
        public enum InvoVeriFormRetValEnum
        {
            NULL,
            SAVE_ADN_RET,
            CANCEL_ADN_RET,
        }

        /// <summary>
        /// Download handler that saves each download to the desktop folder, or to a Downloads
        /// folder under the user's profile. A save dialog is still shown, prefilled with that path.
        /// </summary>
        public class MyDownLoadFile : CefSharp.IDownloadHandler
        {
            public void OnBeforeDownload(CefSharp.IBrowser browser, CefSharp.DownloadItem downloadItem, CefSharp.IBeforeDownloadCallback callback)
            {
                // A disposed callback can no longer be continued, so the download is left without
                // a decision.
                if (!callback.IsDisposed)
                {
                    // The using block disposes the callback once Continue has been issued.
                    using (callback)
                    {
                        string pathss = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        // If the desktop path does not exist, the path is rebuilt from the user
                        // name under the Users folder on drive C.
                        if (!Directory.Exists(pathss))
                        {
                            pathss = "C:\\Users\\" + Environment.UserName + "\\Downloads\\";
                        }

                        // Continue takes the full target path. A null suggested name combines to
                        // the folder alone. The true argument asks CefSharp to show the save
                        // dialog, so the user can still change the location.
                        callback.Continue(Path.Combine(pathss, downloadItem.SuggestedFileName ?? ""), true);
                    }
                }
            }

            /// <summary>
            /// Progress updates are ignored, so nothing tracks or cancels downloads once they
            /// start.
            /// </summary>
            public void OnDownloadUpdated(CefSharp.IBrowser browser, CefSharp.DownloadItem downloadItem, CefSharp.IDownloadItemCallback callback)
            {
            }
            /// <summary>
            /// Extra overload that is not part of the handler calls shown here; it always reports
            /// false.
            /// </summary>
            public bool OnDownloadUpdated(CefSharp.DownloadItem downloadItem)
            {
                return false;
            }
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, because the browser is added to
        /// panel2. CEF is initialised only once per process, so later form instances skip that
        /// step. An initialisation failure is logged and shown to the user, but the browser control
        /// is still created afterwards.
        /// </summary>
        public void InitChromWb()
        {
            if (!(CefSharp.Cef.IsInitialized))
            {
                try
                {
                    InitializeCef();
                }
                catch (Exception ex)
                {
                    UtilityHeper.WrErrLog("查验界面组件初始化失败：" + ex.Message);
                    MessageBoxExHelper.MessageBoxEx.Show(this, "系统组件初始化失败！" + Environment.NewLine + "请关闭查验窗口后再重新尝试！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // The browser starts loading the configured verification URL at once. Each finished
            // frame load then drives FormEndFunc through the FrameLoadEnd event.
            ChromWb = new CefSharp.WinForms.ChromiumWebBrowser(GlobalVars.InvoVeriUrlStr);

            // The two handlers remove the context menu and block popups; see their classes above.
            ChromWb.MenuHandler = new MenuHandler();
            ChromWb.LifeSpanHandler = new CefSharpOpenPageSelf();

            ChromWb.IsBrowserInitializedChanged += ChromWb_IsBrowserInitializedChanged;
            // FrameLoadEnd fires for every frame, subframes included, on a CEF thread rather than
            // the WinForms thread. FrameEndFunc therefore marshals its UI work.
            ChromWb.FrameLoadEnd += FrameEndFunc;
            // Controls.Add places the browser last in panel2's z-order. The designer overlays
            // (toolbox, enlarged captcha, filtered captcha, settings) stay drawn on top of it, and
            // Fill docking sizes it to the space left over.
            this.panel2.Controls.Add(ChromWb);
            ChromWb.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Paths under the cefsharp_x86 folder next to the executable. InitializeCef fills them
        /// just before building the CEF settings.
        /// </summary>
        private static string lib;
        private static string browser;
        private static string locales;
        private static string cefRes;

        /// <summary>
        /// Performs the one-time, process-wide CEF setup, then polls until CEF reports itself
        /// initialised or the wait runs out.
        /// </summary>
        static void InitializeCef()
        {
            lib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cefsharp_x86\\libcef.dll");
            browser = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cefsharp_x86\\CefSharp.BrowserSubprocess.exe");
            locales = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cefsharp_x86\\locales\\");
            cefRes = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cefsharp_x86\\");

            // The settings use the zh-CN locale, the bundled subprocess, locales and resources
            // folders, and command-line switches that turn off the GPU and proxy detection. The
            // browser connects without a proxy.
            CefSharp.Cef.Initialize(new CefSharp.CefSettings{
                Locale = "zh-CN",
                BrowserSubprocessPath = browser,
                LocalesDirPath = locales,
                ResourcesDirPath = cefRes,
                
                CefCommandLineArgs={
                    { "disable-gpu", "1" },
                    { "proxy-auto-detect", "0" },
                    { "no-proxy-server", "1" },
                },
                IgnoreCertificateErrors = true

            }, true, false);

            CefSharp.Cef.EnableHighDPISupport();

            // 设置一个超时时间
            int loopCount = 100;
            // 如果Cef.IsInitialized == false，说明未初始化完毕。
            while (!CefSharp.Cef.IsInitialized && loopCount-- > 0)
            {
                // The countdown allows at most 100 polls of 50 ms, about 5 seconds. After that the
                // method returns whatever state CEF is in, and the final line only logs it.
                Thread.Sleep(50);
                Console.WriteLine("等待Cef初始化");
            }
            Console.WriteLine("Cef初始化完成： " + CefSharp.Cef.IsInitialized);
        }


        /// <summary>
        /// Logs the browser's initialised state. AutoFillWebTab checks the same property itself
        /// before scripting.
        /// </summary>
        private void ChromWb_IsBrowserInitializedChanged(object sender, CefSharp.IsBrowserInitializedChangedEventArgs e)
        {
            Console.WriteLine(e.IsBrowserInitialized);
        }
        #endregion
        /// <summary>
        /// A double click also raises Click first, so the image is re-read once before the enlarged
        /// view is cleared and hidden.
        /// </summary>
        private void ResizePicPb_DoubleClick(object sender, EventArgs e)
        {
            ResizePicPb.Image = null;
            ResizePicPanel.Visible = false;
        }

        /// <summary>
        /// Hides the colour-filtered captcha view. Its image stays assigned until it is replaced.
        /// </summary>
        private void pictureBox3_DoubleClick(object sender, EventArgs e)
        {
            pictureBox3.Visible = false;
        }

        /// <summary>
        /// Keeps the toggle link's text in step with the toolbox. Hiding the toolbox also hides
        /// both captcha previews, so no preview is left floating without its tools.
        /// </summary>
        private void YzmToolsBoxGb_VisibleChanged(object sender, EventArgs e)
        {
            if (YzmToolsBoxGb.Visible)
            {
                YzmToolsOpLklab.Text = "关闭验证码工具箱 ";
            }
            else
            {
                YzmToolsOpLklab.Text = "打开验证码工具箱 ";
                ResizePicPanel.Visible = pictureBox3.Visible = false;
            }
        }

        /// <summary>
        /// Centres the button group in the bottom bar on every size change. For a 1466-pixel form
        /// and a 483-pixel group, X = 733 - 241 = 492. When the form is visible and not maximised,
        /// it is also moved to the horizontal centre of the primary screen using FormOrgWidth. For
        /// a 1920-pixel screen and a 1466 width, that gives left 227, with the top at half the
        /// screen's top edge plus 50.
        /// </summary>
        private void InvoVeriForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                int OpBoxPanelLocationX = this.Width / 2 - this.OpBoxPanel.Width / 2;
                this.OpBoxPanel.Location = new Point(OpBoxPanelLocationX, this.OpBoxPanel.Location.Y);
                // A maximised or hidden form keeps its position, so only the button group moves.
                if (!this.Visible || this.WindowState == FormWindowState.Maximized)
                {
                    return;
                }
                Console.WriteLine(this.Left.ToString() + ", " + Top.ToString());
                // Manual start position stops the form's own start-position rule from overriding
                // the location set next.
                this.StartPosition = FormStartPosition.Manual;
                int NewLeftPosition = (Screen.PrimaryScreen.Bounds.Width - FormOrgWidth) / 2;
                this.SetDesktopLocation(NewLeftPosition, Screen.PrimaryScreen.Bounds.Top / 2 + 50);
            }
            catch (Exception exp)
            {
                Console.WriteLine("InvoVeriForm_SizeChanged Error:" + exp.Message);
            }
        }

        private void ResizePicPanel_DoubleClick(object sender, EventArgs e)
        {
            ResizePicPb.Image = null;
            ResizePicPanel.Visible = false;
        }

        /// <summary>
        /// Exports the verified invoice to Excel. With a default path set, the user chooses: Cancel
        /// aborts, Yes opens a folder picker, and No keeps the default. With no default, the picker
        /// opens directly. A cancelled picker returns an empty path, and nothing is exported.
        /// </summary>
        private void ExportExcelBtn_Click(object sender, EventArgs e)
        {
            string pathname = GlobalVars.QueryParas.ExcelExportDefPath.Trim();
            if (pathname != "") {
                DialogResult retVal = MessageBoxExHelper.MessageBoxEx.Show(this, "Excel数据即将保存到“" + pathname + "”路径下"+Environment.NewLine+"是否需要更改？", "发票数据导出", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (retVal == DialogResult.Cancel) {
                    return;
                }
                if (retVal == DialogResult.Yes)
                {
                    pathname = SelectPath("选择Excel导出路径");
                }
            }
            else
            {
                pathname = SelectPath("选择Excel导出路径");
            }

            // An empty path here means the user cancelled the folder picker.
            if (!pathname.Equals(string.Empty))
            {
                bool retVal = false;
                try
                {
                    // Exceptions from GetInvoData carry their user-facing text, such as the
                    // message for a missing result. A false return, for example when no item table
                    // was found, ends silently without a message.
                    retVal = GetInvoData(this.WebHtmlStr, pathname);
                }
                catch (Exception exp)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "发票数据导出失败！" + Environment.NewLine + exp.Message, "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
                    return;
                }
                if (retVal)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "发票数据导出成功！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Static events raised by SaveAndRetBtn_Click for the two possible origins.
        /// CloseInvoVeriRes sets both to null, so a caller must subscribe again each time it opens
        /// the window.
        /// </summary>
        public static event EventHandler MainFrmInvoVeriSaveRetEvent;
        public static event EventHandler QryFrmInvoVeriSaveRetEvent;

        /// <summary>
        /// Shown fires only on the first display. Because closing only hides the form, later
        /// displays rely on CloseInvoVeriRes, which performs the same resets.
        /// </summary>
        private void InvoVeriForm_Shown(object sender, EventArgs e)
        {
            FrmCloseRetVal = InvoVeriFormRetValEnum.NULL;
            YzmPicBase64Str = "";
            ResizePicPb.Image = null;
            this.YzmToolsBoxGb.Visible = false;
            this.ResizePicPanel.Visible = false;
            this.pictureBox3.Visible = false;
            this.SettingPanel.Visible = false;
            this.SettingLklab.Text = "打开设置 ";
            this.YzmToolsOpLklab.Text = "打开验证码工具箱 ";
        }
        /// <summary>
        /// Adds hover hints to the main buttons. Any failure is ignored, so loading continues
        /// without tooltips.
        /// </summary>
        private void InvoVeriForm_Load(object sender, EventArgs e)
        {
            try
            {
                toolTip1.SetToolTip(ExportExcelBtn, "查验后必须点此按钮软件会尝试导出当前发票的查验结果数据！");
                toolTip1.SetToolTip(SaveAndRetBtn, "查验后必须点此按钮返回，否则软件不记录当前查验状态！");
                toolTip1.SetToolTip(EnlargePicBtn, "点击放大验证码图片，可多次点击放大！");
                toolTip1.SetToolTip(YzmToolsOpLklab, "打开或关闭验证码图片工具箱" + Environment.NewLine + "通过工具箱可以放大验证码图片或只显示目标字符");
            }
            catch
            {
            }
        }

        private void YzmToolsOpLklab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggling visibility also triggers YzmToolsBoxGb_VisibleChanged, which updates the
            // link text and hides the previews.
            YzmToolsBoxGb.Visible = !YzmToolsBoxGb.Visible;
        }

        /// <summary>
        /// Shows or hides the panel for changing the verification address, and flips the link text
        /// to match.
        /// </summary>
        private void SettingLklab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SettingPanel.Visible = !SettingPanel.Visible;
            SettingLklab.Text = SettingPanel.Visible ? "收起设置 " : "打开设置 ";
        }

        /// <summary>
        /// Leaves without saving. FrmCloseRetVal stays NULL, no save event is raised, and the
        /// window is hidden for reuse.
        /// </summary>
        private void ExistInvoVeriBtn_Click(object sender, EventArgs e)
        {
            FrmCloseRetVal = InvoVeriFormRetValEnum.NULL;
            CloseInvoVeriRes();
            this.Hide();
        }

        /// <summary>
        /// Single click re-reads the page's current captcha src into the enlarged preview. It does
        /// not ask the page for a new image.
        /// </summary>
        private void ResizePicPb_Click(object sender, EventArgs e)
        {
            RefreshYzmPic();
        }





        /// <summary>
        /// HTML source of the most recent frame whose load finished. GetWebHtml clears it on each
        /// load end and sets it asynchronously, so with several frames it holds whichever frame's
        /// source arrived last. Export, save and close all parse this string.
        /// </summary>
        string WebHtmlStr = "";

        //检查竞得发票相关变量
        string ChkResBuyerName = "";
        /// <summary>
        /// This field and the ones around it hold values parsed by GetInvoData from the result
        /// page. AutoFillWebTab and GetInvoData clear them, and SaveAndRetBtn_Click copies them
        /// into GlobalVars.InvoVeriRes when it finds them filled.
        /// </summary>
        string ChkResBuyerTaxNo = "";
        string ChkResBuyerAddrNo = "";
        string ChkResBuyerBakAcct = "";
        string ChkResSalerName = "";
        string ChkResSalerTaxNo = "";
        string ChkResSalerAddr = "";
        string ChkResSalerBakAcc = "";
        string ChkResInvoChkCode = "";
        string ChkResInvoDate = "";
        string ChkDate = "";
        /// <summary>
        /// ChkResSlv takes the cell under the column headed by the rate literal in the first data
        /// row that has a value there. Later rows never overwrite it.
        /// </summary>
        string ChkResSlv = "";
        string ChkResIfInvalid = "";
        string ChkResInvoChkCnt = "";
        string ChkResInvoAmnt = "";
        string ChkResInvoTaxAmnt = "";
        string ChkResInvoTaxAndAmnt = "";



        /// <summary>
        /// Base64 payload of the page's captcha image, taken from the text after the last comma of
        /// its src. An empty value means no image has been read since the last reset.
        /// </summary>
        string YzmPicBase64Str = "";

        /// <summary>
        /// Name of the colour last picked from the page hint. yzmColor is reassigned only when a
        /// newly read name differs from it.
        /// </summary>
        string ColorNameStr = "";
        /// <summary>
        /// InitializeComponent must run first so panel2 exists when InitChromWb adds the browser.
        /// Capping MaximizedBounds to the working area keeps a maximised window from covering the
        /// taskbar.
        /// </summary>
        public InvoVeriForm()
        {
            InitializeComponent();
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            InitChromWb();
            this.FormOrgWidth = this.Width;
             
            
        }




        #region 发票在线查验

        /// <summary>
        /// 自动填写网页发票基本信息
        /// </summary>
        private void AutoFillWebTab()
        {
            // The parsed results are cleared on every call, even when the guard below returns
            // early. Any activation therefore discards values from an earlier export, so
            // SaveAndRetBtn_Click parses the page again unless it exports first.
            this.ChkResBuyerName = "";
            this.ChkResBuyerTaxNo = "";
            this.ChkResBuyerAddrNo = "";
            this.ChkResBuyerBakAcct = "";
            this.ChkResSalerName = "";
            this.ChkResSalerTaxNo = "";
            this.ChkResSalerAddr = "";
            this.ChkResSalerBakAcc = "";
            this.ChkResInvoChkCode = "";
            this.ChkResInvoDate = "";
            this.ChkDate = "";
            this.ChkResSlv = "";
            this.ChkResIfInvalid = "";
            this.ChkResInvoChkCnt = "";
            this.ChkResInvoAmnt = "";
            this.ChkResInvoTaxAmnt = "";
            this.ChkResInvoTaxAndAmnt = "";



            // Nothing is typed into the page until the browser has initialised and a new query is
            // pending. The flag is cleared at the end, so repeated activations leave the user's
            // edits alone.
            if (ChromWb.IsBrowserInitialized == false || InvoVeriForm.fNeedUpdInvoVeriDat==false)
            {
                Console.WriteLine("ChromWb.IsBrowserInitialized: "+ChromWb.IsBrowserInitialized);
                Console.WriteLine("fNeedUpdInvoVeriDat: " + InvoVeriForm.fNeedUpdInvoVeriDat);
                
                return;
            }
            Thread.Sleep(10);
            CefSharp.IFrame pmf = ChromWb.GetMainFrame();
            ChromWb.Focus();

            // Each field is focused before its value is set, so the page's focus handlers run as
            // they would for typing. The scripts are queued without waiting for results, so they
            // run in order but after this method returns.
            pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('fpdm');pFocus.focus();", "about:blank", 0);
            // JavaScriptStringEncode escapes quotes and backslashes, so the query value cannot end
            // the single-quoted literal it is placed in.
            pmf.ExecuteJavaScriptAsync("document.getElementById('fpdm').value='" + HttpUtility.JavaScriptStringEncode(GlobalVars.QueryParas.fpdm) + "'", "about:blank", 0);
            pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('fphm');pFocus.focus();", "about:blank", 0);
            pmf.ExecuteJavaScriptAsync("document.getElementById('fphm').value='" + HttpUtility.JavaScriptStringEncode(GlobalVars.QueryParas.fphm) + "'", "about:blank", 0);

            pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('kprq');pFocus.blur();", "about:blank", 0);
            // Hyphens are removed, so a yyyy-MM-dd value is entered as yyyyMMdd.
            string KprqStr = GlobalVars.QueryParas.kprq.Replace("-", "");
            pmf.ExecuteJavaScriptAsync("document.getElementById('kprq').value='" + HttpUtility.JavaScriptStringEncode(KprqStr) + "'", "about:blank", 0);
            pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('kjjejy');pFocus.focus();", "about:blank", 0);
            // The check value is written into the kjje field after the kjjejy element is focused.
            // The last two scripts focus the captcha input and click the captcha image so the page
            // loads an image for the user.
            pmf.ExecuteJavaScriptAsync("document.getElementById('kjje').value='" + HttpUtility.JavaScriptStringEncode(GlobalVars.QueryParas.jym) + "'", "about:blank", 0);
            pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('kjje');pFocus.focus();", "about:blank", 0);
            pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('yzm');pFocus.focus();", "about:blank", 0);
            pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('yzm_img');pFocus.click();", "about:blank", 0);

            // Cleared only after a fill has been queued. Focus changes later in the same session
            // then skip the fill.
            InvoVeriForm.fNeedUpdInvoVeriDat = false;
         
        }

        #endregion
        /// <summary>
        /// 从网页返回后关闭查验结果
        /// </summary>
        private void CloseInvoVeriRes()
        {
            // The page is reset only when the cached HTML shows a result view, marked by the cms_r
            // div or the cycs span. The page's close control is clicked in several ways, and the
            // page is then reloaded.
            if (!string.IsNullOrEmpty(this.WebHtmlStr))
            {
                bool fNeedClose = false;
                HtmlAgilityPack.HtmlDocument oHap = new HtmlAgilityPack.HtmlDocument();
                try
                {
                    oHap.LoadHtml(this.WebHtmlStr);
                    if (oHap.DocumentNode.SelectSingleNode("//div[@id='cms_r']") != null || oHap.DocumentNode.SelectSingleNode("//span[@id='cycs']") != null)
                    {
                        fNeedClose = true;
                    }
                }
                catch (Exception exp) { Console.WriteLine(exp.Message); }
                if (fNeedClose)
                {

                    CefSharp.IFrame pmf = ChromWb.GetMainFrame();
                    ChromWb.Focus();
                    pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('mxclose');pFocus.click();", "about:blank", 0);
                    pmf.ExecuteJavaScriptAsync("var pFocus = document.getElementById('mxclose');pFocus.click();", "about:blank", 0);
                    string aObjClickJsCode = @";(function() {
                        document.getElementById('mxclose')[0].click();
                    })()";
                    pmf.ExecuteJavaScriptAsync(aObjClickJsCode, "about:blank", 0);
                    aObjClickJsCode = @";(function() {
                        var aObj = document.getElementById('mxclose')[0];
                        if (aObj != null) {
                            aObj.click();
                            for (var i = 0; i < aObj.children.length; i++) {
                                aObj.children.click();
                            }
                        }
                    })()";
                    pmf.ExecuteJavaScriptAsync(aObjClickJsCode, "about:blank", 0);

                    // The reload raises FrameLoadEnd again, so FormWork2 re-runs and WebHtmlStr is
                    // refreshed. The next opening then starts from the empty query form.
                    ChromWb.Reload();
                }
            }

            //查验窗口关闭后取消本次打开时的订阅，下次打开时重新订阅
            MainFrmInvoVeriSaveRetEvent = null;
            QryFrmInvoVeriSaveRetEvent = null;
            // These resets mirror InvoVeriForm_Shown, which does not fire again for a hidden and
            // re-shown form.
            YzmPicBase64Str = "";
            YzmToolsBoxGb.Visible = false;
            ResizePicPanel.Visible = false;
            ResizePicPb.Image = null;
            pictureBox3.Visible = false;

            SettingPanel.Visible = false;
            SettingLklab.Text = "打开设置 ";
            YzmToolsOpLklab.Text = "打开验证码工具箱 ";
        }






        private void ChgInvVeriAddrBtn_Click(object sender, EventArgs e)
        {
            if (this.InvoVeriUrlTb.Text.StartsWith("http") == false && this.InvoVeriUrlTb.Text.Contains("veri") == false && this.InvoVeriUrlTb.Text.Contains("chinatax") == false)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "输入的查验网址不正确，可能无法正确查验！" + Environment.NewLine + "请确认！", "更改提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (GlobalVars.InvoVeriUrlStr != this.InvoVeriUrlTb.Text.Trim())
            {
                // The address is written to the config file first, then to the shared global, then
                // loaded. It survives restarts and is used by InitChromWb for later browsers.
                SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "InvoVeriUrl", this.InvoVeriUrlTb.Text.Trim());
                GlobalVars.InvoVeriUrlStr = this.InvoVeriUrlTb.Text.Trim();
                ChromWb.Load(GlobalVars.InvoVeriUrlStr);
            }
        }

        /// <summary>
        /// Closing is turned into hiding, so the browser and its CEF session survive for the next
        /// verification. The usual close path therefore never disposes this form.
        /// </summary>
        private void InvoVeriForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseInvoVeriRes();
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Runs on the CEF thread for every frame. FormWork2 touches WinForms controls, so
        /// BeginInvoke queues it on the UI thread and returns at once. GetWebHtml needs no
        /// marshalling because it only starts an asynchronous read.
        /// </summary>
        private void FrameEndFunc(object sender, CefSharp.FrameLoadEndEventArgs e)
        {

            Console.WriteLine("加载完毕");
            this.BeginInvoke(new Action(delegate ()
            {
                FormWork2();
            }));


            GetWebHtml(e);
        }

        /// <summary>
        /// Clears the cached HTML at once, then fills it when the frame's source arrives. In
        /// between, export and save see an empty string.
        /// </summary>
        private void GetWebHtml(CefSharp.FrameLoadEndEventArgs e)
        {
            WebHtmlStr = "";

            // The continuation runs on a thread-pool thread. A faulted read leaves WebHtmlStr
            // empty, and the save and export checks then report that no result was found.
            e.Frame.GetSourceAsync().ContinueWith(taskHtml =>
            {
                if (!taskHtml.IsFaulted)
                {
                    WebHtmlStr = taskHtml.Result;
                }

            });
        }

        /// <summary>
        /// Trims the verification page after each load, resets the captcha previews, and then tries
        /// the one-shot autofill. All scripts run in the main frame, whichever frame raised the
        /// load event, and errors thrown inside the page are not reported back here.
        /// </summary>
        private void FormWork2()
        {
            CefSharp.IFrame pmf = ChromWb.GetMainFrame();
            // The browser is hidden while the scripts are queued and shown again at the end. The
            // scripts run asynchronously, so the page can reappear before every change has been
            // applied.
            ChromWb.Visible = false;

            string HidTopItemsJsCode = @";(function() {
                        var idObject = document.getElementById('ktsm_tip');
                        if (idObject != null) {
                            idObject.style.visibility='hidden';
                            idObject.style.display='none';
                            //idObject.parentNode.removeChild(idObject);
                        }
                    })()";
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);



            // Hides the smcy and fileCy elements when present. Missing elements are skipped
            // because of the null checks.
            HidTopItemsJsCode = @";(function() {
                        var idObject;
                        idObject=document.getElementById('smcy'); 
                        if (idObject != null) {
                            //idObject.parentNode.removeChild(idObject);
                            idObject.style.visibility='hidden';
                            idObject.style.display='none';
                        }
                        idObject=document.getElementById('fileCy'); 
                        if (idObject != null) {
                            //idObject.parentNode.removeChild(idObject);
                            idObject.style.visibility='hidden';
                            idObject.style.display='none';
                        }
                    })()";
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);



            // Removes href from each child of the first sm_box element. Inside cont_ps children,
            // it also strips the link of the first font_red paragraph whose text contains the
            // literal at a position after its first character; indexOf must be greater than 0.
            // After that match, fFindGzs stops further paragraph scanning.
            HidTopItemsJsCode = @";(function() {
                        var fFindGzs = false;
                        var aObj = document.getElementsByClassName('sm_box')[0];
                        for (var i = 0; i < aObj.children.length; i++) {
                            aObj.children[i].removeAttribute('href');

                            if (aObj.children[i].className == 'cont_ps') {
                                var items=aObj.children[i].getElementsByTagName('p');  
                                for (var j = 0; j < items.length; j++) {
                                    if (fFindGzs) break;
                                    
                                    var pObj = items[j].getElementsByClassName('font_red');
                                    for (var k = 0; k < pObj.length; k++) {
                                        if (pObj[k].innerHTML.indexOf('根证书') > 0) {
                                            var a2Obj=pObj[k].getElementsByTagName('a');  
                                            a2Obj[0].removeAttribute('href');
                                            fFindGzs = true;
                                            //alert(a2Obj[0].innerHTML);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    })()";
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);


            // Removes href down to four levels below the first nav_main element. It is queued
            // twice with a 1 ms pause, and each run only removes attributes, so the second run
            // simply repeats the first on the current DOM.
            HidTopItemsJsCode = @";(function() {
                            var aObj = document.getElementsByClassName('nav_main')[0];
                            for (var i = 0; i < aObj.children.length; i++) {
                                for (var j = 0; j < aObj.children[i].children.length; j++) {
                                    aObj.children[i].children[j].removeAttribute('href');
                                    if (aObj.children[i].children[j].children.length > 0) {
                                        for (var k = 0; k < aObj.children[i].children[j].children.length; k++) {
                                            for (var m = 0; m < aObj.children[i].children[j].children[k].children.length; m++) {
                                                aObj.children[i].children[j].children[k].children[m].removeAttribute('href');
                                            }
                                        }
                                    }
                                }
                            }
                        })()";
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);
            Thread.Sleep(1);
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);


            // Removes href down to four levels under the footer element, also queued twice.
            // Without a footer, the script throws inside the page and nothing changes.
            HidTopItemsJsCode = @";(function() {
                            var aObj = document.getElementById('footer');
                            for (var i = 0; i < aObj.children.length; i++) {
                                aObj.children[i].removeAttribute('href');
                                for (var j = 0; j < aObj.children[i].children.length; j++) {
                                    aObj.children[i].children[j].removeAttribute('href');
                                    if (aObj.children[i].children[j].children.length > 0) {
                                        for (var k = 0; k < aObj.children[i].children[j].children.length; k++) {
                                            aObj.children[i].children[j].children[k].removeAttribute('href');
                                            for (var m = 0; m < aObj.children[i].children[j].children[k].children.length; m++) {
                                                aObj.children[i].children[j].children[k].children[m].removeAttribute('href');
                                            }
                                        }
                                    }
                                }
                            }
                        })()";
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);
            Thread.Sleep(1);
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);

            // Hides the first teachyou element if the page has one.
            HidTopItemsJsCode = @";(function() {
                        var idObject = document.getElementsByClassName('teachyou')[0];
                        if (idObject != null) {
                            idObject.style.visibility='hidden';
                            idObject.style.display='none';
                        }
                    })()";
            pmf.ExecuteJavaScriptAsync(HidTopItemsJsCode, "about:blank", 0);

            ChromWb.Visible = true;
            YzmPicBase64Str = "";
            ResizePicPanel.Visible = false;
            ResizePicPb.Image = null;
            pictureBox3.Visible = false;
            // Autofill runs after the trimming scripts are queued, so its focus and value scripts
            // execute after them in the same frame.
            AutoFillWebTab();

            // Marks the window as having finished one page set-up. InvoVeriForm_VisibleChanged
            // only activates the form and clears the result text once this is true.
            GlobalVars.QueryParas.fInvoVeriFormInited = true;


        }

        /// <summary>
        /// Shows a folder picker and returns its selection whatever button was pressed. A fresh
        /// dialog starts with an empty SelectedPath, so cancelling returns an empty string, and
        /// callers treat that as abort.
        /// </summary>
        string SelectPath(string desc)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = desc;
                dialog.ShowDialog();
                return dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Parses a verification result page into the ChkRes fields and an item DataTable, then
        /// writes both to an Excel file in ExportPath. Failures meant for the user are thrown as
        /// exceptions with display text. It returns false when no item table is found or when the
        /// item list has not been expanded, and otherwise returns ExcelHelp's result.
        /// </summary>
        private bool GetInvoData(string HtmlStr, string ExportPath)
        {
            Boolean retFlag;
            HtmlNode htmlItem;

            HtmlAgilityPack.HtmlDocument oHap = new HtmlAgilityPack.HtmlDocument();
            try
            {
                oHap.LoadHtml(HtmlStr);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            // With neither result marker present, no verification has been shown yet, so nothing
            // can be exported.
            if (oHap.DocumentNode.SelectSingleNode("//div[@id='cms_r']") == null && oHap.DocumentNode.SelectSingleNode("//span[@id='cycs']") == null)
            {
                throw new Exception("请先查验后再执行导出和保存！");
            }
            // A cyjg element holds the site's failure text, which becomes the exception message
            // shown to the user.
            if (oHap.DocumentNode.SelectSingleNode("//strong[@id='cyjg']") != null)
            {
                throw new Exception(oHap.DocumentNode.SelectSingleNode("//strong[@id='cyjg']").InnerText.Trim());
            }

            this.ChkResBuyerName = "";
            this.ChkResBuyerTaxNo = "";
            this.ChkResBuyerAddrNo = "";
            this.ChkResBuyerBakAcct = "";
            this.ChkResSalerName = "";
            this.ChkResSalerTaxNo = "";
            this.ChkResSalerAddr = "";
            this.ChkResSalerBakAcc = "";
            this.ChkResInvoChkCode = "";
            this.ChkResInvoDate = "";
            this.ChkDate = "";
            this.ChkResSlv = "";
            this.ChkResIfInvalid = "";
            this.ChkResInvoChkCnt = "";
            this.ChkResInvoAmnt = "";
            this.ChkResInvoTaxAmnt = "";
            this.ChkResInvoTaxAndAmnt = "";

            // fNeedReload decides whether the item totals are missing from the cached HTML. With
            // zongji1 filled it stays false. With zongji1 missing or empty it becomes true, unless
            // a zongji2 cell exists and is empty. fspqd marks an invoice whose items are in a
            // separate list.
            bool fNeedReload = false;
            bool fspqd = false;
            htmlItem = oHap.DocumentNode.SelectSingleNode("//td[@id='zongji1']");
            if (htmlItem == null || string.IsNullOrEmpty(htmlItem.InnerText))
            {
                fNeedReload = true;
            }

            if (fNeedReload)
            {
                htmlItem = oHap.DocumentNode.SelectSingleNode("//td[@id='zongji2']");
                if (htmlItem != null)
                {
                    if (string.IsNullOrEmpty(htmlItem.InnerText))
                    {
                        fNeedReload = false;
                    }
                }
            }

            // Checks the whole page text for the sales-list literal. Only for such invoices whose
            // totals are missing does the code re-read live frames, because the cached HTML may be
            // from an older state.
            if (oHap.DocumentNode.InnerText.Contains("详见销货清单"))
            {
                fspqd = true;

                if (fNeedReload)
                {
                    try
                    {
                        string setJs = @";(function() {
                                                        var bodyText = document.getElementsByTagName('html')[0].innerHTML;
                                                        return bodyText;
                                                        })()";
                        // Each frame's full HTML is read synchronously, which blocks the UI thread
                        // until the script returns. The first frame containing both cysj and cycs
                        // replaces the document, and the loop stops there.
                        var ListFrameId = ChromWb.GetBrowser().GetFrameIdentifiers();
                        if (ListFrameId != null && ListFrameId.Count > 0)
                        {
                            for (int k = 0; k < ListFrameId.Count; k++)
                            {
                                CefSharp.IFrame tmp = ChromWb.GetBrowser().GetFrame(ListFrameId[k]);
                                var scriptResultTask = tmp.EvaluateScriptAsync(setJs, default(TimeSpan?));
                                scriptResultTask.Wait();
                                // A frame whose script gives no string makes the Contains call
                                // throw. The outer catch logs that and rethrows it to the caller's
                                // failure dialog.
                                string resInfo = (string)scriptResultTask.Result.Result;

                                if (resInfo.Contains("cysj") && resInfo.Contains("cycs"))
                                {
                                    try
                                    {
                                        oHap.LoadHtml(resInfo);

                                        htmlItem = oHap.DocumentNode.SelectSingleNode("//td[@id='zongji1']");
                                        // The item list must have been expanded on the page first.
                                        // Otherwise a warning is shown and false is returned
                                        // without writing a file.
                                        if (htmlItem == null || htmlItem.InnerText.Trim() == "")
                                        {
                                            fNeedReload = true;
                                            MessageBoxExHelper.MessageBoxEx.Show(this, "请先点击页面中的“查看货物明细清单”按钮后，再执行导出Excel！", "发票数据导出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return false;
                                        }
                                        fNeedReload = false;
                                    }
                                    catch (Exception exp)
                                    {
                                        throw exp;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine(exp.Message);
                        throw;
                    }
                }
            }




            DataTable dt = new DataTable();
            dt.TableName = "发票查验数据";
            DataColumn dc = null;
            int rowIndex = 0;
            string KindStr = "";

            // Invoice kind is the suffix used in every field id below. Tab containers are tested
            // first, then code spans as fallback, in this fixed order. If nothing matches, KindStr
            // stays empty and lookups use ids such as gfmc_, which usually find nothing, leaving
            // the fields empty.
            if (oHap.DocumentNode.SelectSingleNode("//div[@id='tabPage-zzszyfp']") != null)
            {
                KindStr = "zp";
                

            }
            else if (oHap.DocumentNode.SelectSingleNode("//div[@id='tabPage-dzfp']") != null)
            {
                KindStr = "dzfp";

            }
            else if (oHap.DocumentNode.SelectSingleNode("//div[@id='tabPage-zzsptfp']") != null)
            {
                KindStr = "pp";

            }
            else if (oHap.DocumentNode.SelectSingleNode("//div[@id='tabPage-jsfp']") != null)
            {
                KindStr = "jp";
            }
            else if (oHap.DocumentNode.SelectSingleNode("//div[@id='tabPage-escfp']") != null)
            {
                KindStr = "escfp";
            }
            else if (oHap.DocumentNode.SelectSingleNode("//div[@id='tabPage-jdcfp']") != null)
            {
                KindStr = "jdcfp";
            }
            else if (oHap.DocumentNode.SelectSingleNode("//span[@id='fpdm_zp']") != null)
            {
                KindStr = "zp";
            }
            else if (oHap.DocumentNode.SelectSingleNode("//span[@id='fpdm_dzfp']") != null)
            {
                KindStr = "dzfp";

            }
            else if (oHap.DocumentNode.SelectSingleNode("//span[@id='fpdm_pp']") != null)
            {
                KindStr = "pp";
            }

            // These two kinds use different page layouts and are refused outright.
            if (KindStr=="escfp" || KindStr == "jdcfp") {
                throw new Exception("机动车发票和二手车发票暂不支持数据导出！");
            }

            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='cysj']");

            if (htmlItem != null)
            {
                string tmpStr = htmlItem.InnerText.Trim();
                // Strips the label literal, colons of both widths, hyphens and spaces. A value
                // shaped like label：yyyy-MM-dd HH:mm:ss becomes yyyyMMddHHmmss, which is then used
                // in the output file name.
                this.ChkDate = tmpStr.Replace("查验时间", "").Replace("：", "");
                this.ChkDate = this.ChkDate.Replace("-", "").Replace(":", "").Replace(" ", "");
            }


            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='gfmc_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResBuyerName = htmlItem.InnerText.Trim();

            // Tax numbers are read from the gfsbh_ id first, with gfsh_ as fallback. The seller
            // block below follows the same pattern.
            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='gfsbh_" + KindStr + "']");
            if (htmlItem != null)
            {
                this.ChkResBuyerTaxNo = htmlItem.InnerText.Trim();
            }
            else
            {
                htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='gfsh_" + KindStr + "']");
                if (htmlItem != null)
                    this.ChkResBuyerTaxNo = htmlItem.InnerText.Trim();
            }


            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='gfdzdh_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResBuyerAddrNo = htmlItem.InnerText.Trim();

            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='gfyhzh_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResBuyerBakAcct = htmlItem.InnerText.Trim();

            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='xfmc_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResSalerName = htmlItem.InnerText.Trim();

            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='xfsbh_" + KindStr + "']");
            if (htmlItem != null)
            {
                this.ChkResSalerTaxNo = htmlItem.InnerText.Trim();
            }
            else
            {
                htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='xfsh_" + KindStr + "']");
                if (htmlItem != null)
                    this.ChkResSalerTaxNo = htmlItem.InnerText.Trim();
            }



            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='xfdzdh_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResSalerAddr = htmlItem.InnerText.Trim();

            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='xfyhzh_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResSalerBakAcc = htmlItem.InnerText.Trim();

            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='jym_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResInvoChkCode = htmlItem.InnerText.Trim();

            // When the page shows no issue date, the date entered for the query is used instead.
            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='kprq_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResInvoDate = htmlItem.InnerText.Trim();
            else
                this.ChkResInvoDate = GlobalVars.QueryParas.kprq;

            // The count follows a colon, ASCII or full-width. For text such as label: 3, the split
            // gives "3". Without a colon, the whole trimmed text is kept.
            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='cycs']");
            if (htmlItem != null)
            {
                string tmpStr = htmlItem.InnerText.Trim();
                if (tmpStr.Contains(":"))
                {
                    string[] arryTmpStr = tmpStr.Split(':');
                    this.ChkResInvoChkCnt = arryTmpStr[1].Trim();
                }
                else if (tmpStr.Contains("："))
                {
                    string[] arryTmpStr = tmpStr.Split('：');
                    this.ChkResInvoChkCnt = arryTmpStr[1].Trim();
                }
                else { this.ChkResInvoChkCnt = tmpStr; }
            }
            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='je_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResInvoAmnt = htmlItem.InnerText.Trim();

            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='se_" + KindStr + "']");
            if (htmlItem != null)
                this.ChkResInvoTaxAmnt = htmlItem.InnerText.Trim();

            // The price-plus-tax total is read from jshjxx_ first, with jshj_ as the fallback id.
            htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='jshjxx_" + KindStr + "']");
            if (htmlItem != null)
            {
                this.ChkResInvoTaxAndAmnt = htmlItem.InnerText.Trim();
            }
            else
            {
                htmlItem = oHap.DocumentNode.SelectSingleNode("//span[@id='jshj_" + KindStr + "']");
                if (htmlItem != null)
                    this.ChkResInvoTaxAndAmnt = htmlItem.InnerText.Trim();
            }




            HtmlNodeCollection nodes;
            HtmlNodeCollection listnodes;
            // For list-style invoices, headers and rows come from the item table in print_areamx.
            // Otherwise they come from the kind-specific header row and the fppy_table_box table.
            // If either query finds nothing, the method returns false with no message.
            if (fspqd)
            {
                nodes = oHap.DocumentNode.SelectNodes("//div[@id='print_areamx']//table[@class='fppy_table']//tbody//tr[@id='tab_head_mx']//td");
                listnodes = oHap.DocumentNode.SelectNodes("//div[@id='print_areamx']//table[@class='fppy_table']//tbody//tr");
            }
            else
            {
                nodes = oHap.DocumentNode.SelectNodes("//tr[@id='tab_head_" + KindStr + "']//td");
                listnodes = oHap.DocumentNode.SelectNodes("//table[@class='fppy_table_box']//tbody//tr");
            }


            if (nodes == null || listnodes == null)
            {
                return false;
            }


            int found_index = -1;
            int node_index = 0;
            // One column is created per header cell, named by its trimmed text. Two identical
            // header texts make Columns.Add throw a DuplicateNameException, which reaches the
            // caller. found_index records the first column headed by the rate literal.
            foreach (HtmlNode node in nodes)
            {
                if (node != null)
                {
                    dc = new DataColumn();
                    dc.ColumnName = node.InnerText.Trim();
                    dt.Columns.Add(dc);
                    if ((dc.ColumnName == ("税率") && found_index < 0 ))
                    {
                        found_index = node_index;
                    }
                }
                node_index++;
            }

            // Header rows are skipped by id. Rows whose first cell is the total literal, contains
            // the price-tax-total literal, is a literal &nbsp;, or is blank are also skipped. Each
            // remaining row's cells are copied by position into a new DataTable row.
            foreach (HtmlNode node in listnodes)
            {
                if (node != null)
                {
                    if (fspqd || node.Id != "tab_head_" + KindStr)
                    {
                        if (!(fspqd && node.Id == "tab_head_mx"))
                        {
                            if (!(node.SelectSingleNode("td[1]").InnerText == "合计" || node.SelectSingleNode("td[1]").InnerText.Contains("价税合计") || node.SelectSingleNode("td[1]").InnerText == "&nbsp;" || node.SelectSingleNode("td[1]").InnerText.Trim() == ""))
                            {
                                int index = 0;
                                dt.Rows.Add();
                                foreach (HtmlNode tmp in node.SelectNodes("td"))
                                {
                                    if (tmp != null)
                                    {

                                        // rowIndex always equals the index of the row just added.
                                        // A row with more cells than header columns makes this
                                        // indexer throw.
                                        dt.Rows[rowIndex][index] = tmp.InnerText.Trim();
                                        if (index == found_index && this.ChkResSlv == "") { this.ChkResSlv = tmp.InnerText.Trim(); }
                                    }
                                    index++;
                                }
                                rowIndex++;
                            }
                        }
                    }
                }
            }

            // Builds the multi-line summary block passed to the Excel writer with the table. It
            // takes invoice code and number from the query parameters rather than from the page.
            string resDispInfo = "购买方名称：" + this.ChkResBuyerName + Environment.NewLine + "购买方税号：" + this.ChkResBuyerTaxNo + Environment.NewLine + "购买方地址、电话：" + this.ChkResBuyerAddrNo + Environment.NewLine + "购买方开户行及账号：" + this.ChkResBuyerBakAcct + Environment.NewLine
                                    + "销售方名称：" + this.ChkResSalerName + Environment.NewLine + "销售方税号：" + this.ChkResSalerTaxNo + Environment.NewLine + "销售方地址、电话：" + this.ChkResSalerAddr + Environment.NewLine + "销售方开户行及账号：" + this.ChkResSalerBakAcc + Environment.NewLine
                                    + "发票代码：" + GlobalVars.QueryParas.fpdm + "                   发票号码：" + GlobalVars.QueryParas.fphm + "        开票日期：" + this.ChkResInvoDate + Environment.NewLine
                                    + "校验码：" + this.ChkResInvoChkCode + "        发票状态：" + this.ChkResIfInvalid + "               查验次数：" + this.ChkResInvoChkCnt + Environment.NewLine
                                    + "发票金额：" + this.ChkResInvoAmnt + "        税额：" + this.ChkResInvoTaxAmnt + "        价税合计：" + this.ChkResInvoTaxAndAmnt;

            // File name is prefix, seller name, invoice code, invoice number and ChkDate, joined
            // by underscores. No extension is added here; ExcelHelp handles the output format.
            string targetPath = Path.Combine(ExportPath, "查验结果导出_" + this.ChkResSalerName + "_" + GlobalVars.QueryParas.fpdm + "_" + GlobalVars.QueryParas.fphm + "_" + this.ChkDate);

            try
            {
                ExcelHelper.ExcelHelp excelHelp = new ExcelHelper.ExcelHelp();

                // The numeric, font and alignment arguments are layout options that ExcelHelp
                // interprets. Its boolean result becomes this method's return value.
                retFlag = excelHelp.DataTableToExcel(dt, targetPath, resDispInfo, 135f, 9, "Arial", 10, ExcelHelper.ExcelHelp.CellAligStyle.Left);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return retFlag;
        }

        /// <summary>
        /// Shows a copy of the captcha where pixels far from the hinted colour are turned grey. The
        /// hint text is read from the page's yzminfo element, and the result is shown in
        /// pictureBox3.
        /// </summary>
        private void OnlyDispTargetCharsBtn_Click(object sender, EventArgs e)
        {
            Color tmpColor;
            string tmpColorName = "";


            // Fetches the image first if none is cached. If that fetch fails, decoding below
            // yields no bitmap and the warning is shown.
            if (YzmPicBase64Str.Trim() == "")
            {
                RefreshYzmPic();
            }

            var ListFrameId = ChromWb.GetBrowser().GetFrameIdentifiers();
            // The first frame identifier is taken as the frame holding the captcha. The script is
            // awaited synchronously on the UI thread.
            CefSharp.IFrame tmp = ChromWb.GetBrowser().GetFrame(ListFrameId[0]);
            var scriptResultTask2 = tmp.EvaluateScriptAsync(GetYzmTargetCharSColorStr, default(TimeSpan?));
            scriptResultTask2.Wait();
            if (scriptResultTask2.Result.Result != null)
            {
                string tChars = (string)scriptResultTask2.Result.Result;
                if (tChars.Trim().Length > 0)
                {
                    // Colour words are checked in the order red, blue, yellow. Any other hint text
                    // maps to black with an empty name.
                    if (tChars.Contains("红色"))
                    {
                        tmpColor = Color.Red;
                        tmpColorName = "红色";
                    }
                    else if (tChars.Contains("蓝色"))
                    {
                        tmpColor = Color.Blue;
                        tmpColorName = "蓝色";
                    }
                    else if (tChars.Contains("黄色"))
                    {
                        tmpColor = Color.Yellow;
                        tmpColorName = "黄色";
                    }
                    else
                    {
                        tmpColor = Color.Black;
                    }
                    // yzmColor changes only when the name differs from the last one. For black,
                    // the name stays empty like the initial ColorNameStr, and yzmColor keeps its
                    // default value, whose RGB channels are all zero, the same as black.
                    if (tmpColorName != this.ColorNameStr)
                    {
                        yzmColor = tmpColor;
                        this.ColorNameStr = tmpColorName;
                    }

                    Bitmap pBmp = UtilityHeper.Base64ToImage(YzmPicBase64Str);
                    if (pBmp == null)
                    {
                        MessageBoxExHelper.MessageBoxEx.Show(this, "验证码操作出错！" + Environment.NewLine + "请重试！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    int H = pBmp.Height;
                    int W = pBmp.Width;
                    Color pixl;

                    for (int y = 0; y < H; y++)
                    {
                        for (int x = 0; x < W; x++)
                        {
                            pixl = pBmp.GetPixel(x, y);//拿到了每个像素点的色值
                            // A pixel is greyed when any channel is at least 125 away from the
                            // target. For a red target (255,0,0), pixel (200,30,40) passes every
                            // test and is kept. Pixel (90,0,0) has 90+125=215 ≤ 255, so it becomes
                            // grey (100,100,100).
                            if (pixl.R + 125 <= yzmColor.R || pixl.R >= yzmColor.R + 125 || pixl.G + 125 <= yzmColor.G || pixl.G >= yzmColor.G + 125 || pixl.B + 125 <= yzmColor.B || pixl.B >= yzmColor.B + 125)
                            {
                                pBmp.SetPixel(x, y, Color.FromArgb(100, 100, 100));
                            }
                        }
                    }


                    pictureBox3.Image = pBmp;
                    pictureBox3.Visible = true;
                }
            }
        }





        /// <summary>
        /// Each click enlarges the preview by 1.5 and cycles back to 90×35. Sizes are taken before
        /// any change: from 90×35 it goes to 135×52, 202×78, 303×117 and 454×175. Then 175×1.5 =
        /// 262 reaches the 180 limit, and it resets to 90×35. The designer size 390×132 gives 198,
        /// so the first click resets.
        /// </summary>
        private void EnlargePicBtn_Click(object sender, EventArgs e)
        {
            int H = 35;
            int W = 90;

            int H2 = (int)(ResizePicPb.Size.Height * 1.5);
            int W2 = (int)(ResizePicPb.Size.Width * 1.5);
            if (YzmPicBase64Str.Trim() == "")
            {
                RefreshYzmPic();
                // Without a readable image, nothing is resized or shown.
                if (YzmPicBase64Str.Trim() == "") return;
            }

            if (ResizePicPb != null)
            {

                ResizePicPb.Image = UtilityHeper.Base64ToImage(this.YzmPicBase64Str);
                if (ResizePicPb.Image == null)
                {
                    ResizePicPanel.Visible = false;
                }
                else
                {
                    // This base size is always overwritten a few lines down, by the enlarged size
                    // or by the same reset size.
                    ResizePicPb.Size = new Size(W, H);
                    ResizePicPanel.Visible = true;
                }


                // The limit is tested on the new height. Width is scaled in step but never checked
                // on its own.
                if (H2 < 180)
                {
                    ResizePicPb.Size = new Size(W2, H2);
                }
                else
                {
                    ResizePicPb.Size = new Size(W, H);
                }
                ResizePicPb.SizeMode = PictureBoxSizeMode.StretchImage;
            }
        }



        /// <summary>
        /// Re-reads the current captcha src from the first frame and caches the base64 part. It
        /// shows the toolbox when the data decodes to an image, and hides the toolbox when the page
        /// returns empty text.
        /// </summary>
        private void RefreshYzmPic()
        {
            YzmPicBase64Str = "";
            int H = this.ResizePicPb.Size.Height;
            int W = this.ResizePicPb.Size.Width;

            var ListFrameId = ChromWb.GetBrowser().GetFrameIdentifiers();
            CefSharp.IFrame tmp = ChromWb.GetBrowser().GetFrame(ListFrameId[0]);
            var scriptResultTask = tmp.EvaluateScriptAsync(GetYzmPicBase64Str, default(TimeSpan?));
            scriptResultTask.Wait();
            // A null result, for example from a script error in the page, leaves all controls as
            // they were, with the cache already cleared.
            if (scriptResultTask.Result.Result != null)
            {
                string tmpRet = (string)scriptResultTask.Result.Result;
                if (tmpRet.Trim().Length > 0)
                {
                    // Keeps the text after the last comma, so "prefix,payload" caches "payload".
                    // Text without a comma is kept whole.
                    string[] arrRs = tmpRet.Split(',');
                    YzmPicBase64Str = arrRs[arrRs.Length - 1];
                    ResizePicPb.Image = UtilityHeper.Base64ToImage(YzmPicBase64Str);
                    if (ResizePicPb.Image == null)
                    {
                        this.ResizePicPanel.Visible = false;
                    }
                    else
                    {
                        // Showing the toolbox also updates its link text through
                        // YzmToolsBoxGb_VisibleChanged.
                        YzmToolsBoxGb.Visible = true;
                    }
                }
                else
                {
                    this.YzmToolsBoxGb.Visible = false;
                }
            }
        }




        /// <summary>
        /// Each time the hidden form is shown again after the first page set-up, it takes focus and
        /// clears the previous result text in the shared result object.
        /// </summary>
        private void InvoVeriForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && GlobalVars.QueryParas.fInvoVeriFormInited)
            {
                Console.WriteLine("查验窗口显示");
                 this.Activate();
                GlobalVars.InvoVeriRes.VeriResDisp = "";
            }
        }

        /// <summary>
        /// Page script returning the src of yzm_img, or empty text. The value is stored in a
        /// page-global variable because it is assigned without a declaration.
        /// </summary>
        private const string GetYzmPicBase64Str = @";(function() {
                    yzmPicBase64Str=document.getElementById('yzm_img').src;
                    if (yzmPicBase64Str != null) {
                        return yzmPicBase64Str;
                    }
                    return '';
                    })()";


        /// <summary>
        /// Page script returning the inner HTML of yzminfo, or empty text when it is blank.
        /// OnlyDispTargetCharsBtn_Click searches this text for colour words.
        /// </summary>
        private const string GetYzmTargetCharSColorStr = @";(function() {
                    var obj=document.getElementById('yzminfo').innerHTML;
                    if (obj.length > 0) {
                        return obj;
                    }
                    return '';
                    })()";

        /// <summary>
        /// Target colour for the pixel filter. It keeps its default until a differently named
        /// colour is read.
        /// </summary>
        Color yzmColor;

        private void InvoVeriForm_Activated(object sender, EventArgs e)
        {
            Console.WriteLine("查验窗口激活");
            // Every activation tries the autofill. The fNeedUpdInvoVeriDat flag limits it to one
            // fill per pending query.
            AutoFillWebTab();
           
        }

        /// <summary>
        /// Saves the verification result into GlobalVars.InvoVeriRes and notifies the originating
        /// window. When automatic export is on, GetInvoData runs first and its parsed fields are
        /// reused. Otherwise the cached page is parsed here with kind-specific element ids. A save
        /// needs buyer name, seller name and price-tax total; on success the matching static event
        /// is raised, the page is reset, and the window is hidden.
        /// </summary>
        private void SaveAndRetBtn_Click(object sender, EventArgs e)
        {
            string tmpStr = string.Empty;

            string KjSItem = "";
            string RetSItem = "";

            // The shared result is cleared first, so an aborted save never leaves values from an
            // earlier invoice.
            GlobalVars.InvoVeriRes.VerifyOk = false;
            GlobalVars.InvoVeriRes.VeriTaxAmnt = "";
            GlobalVars.InvoVeriRes.VeriBuyerName = "";
            GlobalVars.InvoVeriRes.VeriBuyerTaxNum = "";
            GlobalVars.InvoVeriRes.VeriNoTaxAmnt = "";
            GlobalVars.InvoVeriRes.VeriIncTaxAmnt = "";
            GlobalVars.InvoVeriRes.VeriTaxRate = "";
            GlobalVars.InvoVeriRes.VeriSellerName = "";
            bool fSaveSuccFlag = false;
            // Uses the same path prompt as ExportExcelBtn_Click. A cancelled prompt returns
            // without saving, and an export exception is shown and stops the save.
            if (GlobalVars.QueryParas.fAutoExportExcel)
            {
                string pathname = GlobalVars.QueryParas.ExcelExportDefPath.Trim();
                if (pathname != "")
                {
                    DialogResult retVal = MessageBoxExHelper.MessageBoxEx.Show(this, "Excel数据即将保存到“" + pathname + "”路径下" + Environment.NewLine + "是否需要更改？", "发票数据导出", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (retVal == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (retVal == DialogResult.Yes)
                    {
                        pathname = SelectPath("选择Excel导出路径");
                    }
                }
                else
                {
                    pathname = SelectPath("选择Excel导出路径");
                }

                if (!string.IsNullOrEmpty(pathname))
                {
                    try
                    {
                        fSaveSuccFlag = GetInvoData(this.WebHtmlStr, pathname);
                    }
                    catch (Exception exp)
                    {
                        MessageBoxExHelper.MessageBoxEx.Show(this, "发票数据导出失败！" + Environment.NewLine + UtilityHeper.GetExceptionMsg(exp, null), "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
                        return;
                    }
                }
            }
            // Parsed fields are reused when the export succeeded or when a buyer or seller name is
            // already held. Currency signs of both widths are stripped from amounts, so "¥100.00"
            // is stored as "100.00".
            if (fSaveSuccFlag || !string.IsNullOrEmpty(this.ChkResBuyerName) || !string.IsNullOrEmpty(this.ChkResSalerName))
            {
                GlobalVars.InvoVeriRes.VeriBuyerName = this.ChkResBuyerName;
                GlobalVars.InvoVeriRes.VeriBuyerTaxNum = this.ChkResBuyerTaxNo;
                GlobalVars.InvoVeriRes.VeriSellerName = this.ChkResSalerName;
                GlobalVars.InvoVeriRes.VeriNoTaxAmnt = this.ChkResInvoAmnt.Replace("￥", "").Replace("¥", "");
                GlobalVars.InvoVeriRes.VeriTaxRate = this.ChkResSlv;
                GlobalVars.InvoVeriRes.VeriTaxAmnt = this.ChkResInvoTaxAmnt.Replace("￥", "").Replace("¥", "");
                GlobalVars.InvoVeriRes.VeriIncTaxAmnt = this.ChkResInvoTaxAndAmnt.Replace("￥", "").Replace("¥", "");
            }

            else
            {
                HtmlWeb oHap = new HtmlWeb();
                HtmlNode htmlItem;

                HtmlAgilityPack.HtmlDocument oHap2 = new HtmlAgilityPack.HtmlDocument();
                try
                {
                    oHap2.LoadHtml(this.WebHtmlStr);
                }
                catch (Exception exp)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "发票查验结果保存失败！" + Environment.NewLine + "请重试或重新查验后再尝试！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UtilityHeper.WrErrLog("查验结果保存出错：" + exp.Message);
                    return;
                }

                // Two early checks, each with its own code in the message, separate an unparsed
                // page from a page that shows no result yet.
                if (oHap2 == null || oHap2.DocumentNode == null)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "请查验后再保存！" + Environment.NewLine + "操作操作代码：0x01！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (oHap2.DocumentNode.SelectSingleNode("//div[@id='cms_r']") == null && oHap2.DocumentNode.SelectSingleNode("//span[@id='cycs']") == null)
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "请查验后再保存" + Environment.NewLine + "操作操作代码：0x02！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (oHap2.DocumentNode.SelectSingleNode("//strong[@id='cyjg']") != null)
                {
                    // A mismatch or not-found result is recorded as failed, shown, and the window
                    // is closed without raising any save event. Any other cyjg text does not block
                    // the save.
                    if (oHap2.DocumentNode.SelectSingleNode("//strong[@id='cyjg']").InnerText.Contains("不一致") || oHap2.DocumentNode.SelectSingleNode("//strong[@id='cyjg']").InnerText.Contains("查无此票"))
                    {
                        GlobalVars.InvoVeriRes.VeriResDisp = oHap2.DocumentNode.SelectSingleNode("//strong[@id='cyjg']").InnerText;
                        GlobalVars.InvoVeriRes.VerifyOk = false;
                        MessageBoxExHelper.MessageBoxEx.Show(this, "当前查验结果为：" + GlobalVars.InvoVeriRes.VeriResDisp + Environment.NewLine + "请检查是否输入正常的发票信息！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CloseInvoVeriRes();
                        this.Hide();
                        return;
                    }
                }

                string fpKind;
                // Same kind detection order as GetInvoData. Here an unrecognised page stops the
                // save with a message instead of falling through with an empty kind.
                if (oHap2.DocumentNode.SelectSingleNode("//div[@id='tabPage-zzszyfp']") != null)
                {
                    fpKind = "zp";

                }
                else if (oHap2.DocumentNode.SelectSingleNode("//div[@id='tabPage-dzfp']") != null)
                {
                    fpKind = "dzfp";

                }
                else if (oHap2.DocumentNode.SelectSingleNode("//div[@id='tabPage-zzsptfp']") != null)
                {
                    fpKind = "pp";

                }
                else if (oHap2.DocumentNode.SelectSingleNode("//div[@id='tabPage-jsfp']") != null)
                {
                    fpKind = "jp";
                }
                else if (oHap2.DocumentNode.SelectSingleNode("//div[@id='tabPage-escfp']") != null)
                {
                    fpKind = "escfp";
                }
                else if (oHap2.DocumentNode.SelectSingleNode("//div[@id='tabPage-jdcfp']") != null)
                {
                    fpKind = "jdcfp";
                }
                else if (oHap2.DocumentNode.SelectSingleNode("//span[@id='fpdm_zp']") != null)
                {
                    fpKind = "zp";
                }
                else if (oHap2.DocumentNode.SelectSingleNode("//span[@id='fpdm_dzfp']") != null)
                {
                    fpKind = "dzfp";

                }
                else if (oHap2.DocumentNode.SelectSingleNode("//span[@id='fpdm_pp']") != null)
                {
                    fpKind = "pp";
                }
                else
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this, "当前版本软件暂时无法保存此类型发票的查验结果！" + Environment.NewLine + "请反馈给软件服务人员！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The two vehicle kinds keep code and number in p elements with their own ids; the
                // other kinds use the fpdm_ and fphm_ spans.
                if (fpKind == "jdcfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//p[@id='jddm_jdcfp']");
                }else if (fpKind == "escfp") { 
                    htmlItem= oHap2.DocumentNode.SelectSingleNode("//p[@id='jddm_escfp']");
                }
                else
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='fpdm_" + fpKind + "']");
                }
                if (htmlItem != null)
                {
                    KjSItem = htmlItem.InnerText.Trim();
                    // A code that differs from the query means the user changed the form during
                    // verification, so saving is refused. An empty or missing code is not checked.
                    if (!string.IsNullOrEmpty(KjSItem) && KjSItem != GlobalVars.QueryParas.fpdm)
                    {
                        MessageBoxExHelper.MessageBoxEx.Show(this, "发票查询结果保存失败！" + Environment.NewLine + " 当前查询结果中的发票代码与需要查询的发票代码不一致！" + Environment.NewLine + "请确认在查验过程中是否已手工更改了发票代码！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (fpKind == "jdcfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//p[@id='jdhm_jdcfp']");
                }
                else if (fpKind == "escfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//p[@id='jdhm_escfp']");
                }
                else {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='fphm_" + fpKind + "']");
                }
                if (htmlItem != null)
                {
                    RetSItem = htmlItem.InnerText.Trim();
                    if (!string.IsNullOrEmpty(RetSItem) && RetSItem != GlobalVars.QueryParas.fphm)
                    {
                        MessageBoxExHelper.MessageBoxEx.Show(this, "发票查询结果保存失败！" + Environment.NewLine + " 当前查询结果中的发票号码与需要查询的发票号码不一致！" + Environment.NewLine + "请确认在查验过程中是否已手工更改了发票号码！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Buyer name and tax number come from kind-specific ids. The second-hand vehicle
                // kind reads them from table cells.
                if (fpKind == "jdcfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//p[@id='ghdw_jdcfp']");
                }else if (fpKind == "escfp") { 
                    htmlItem= oHap2.DocumentNode.SelectSingleNode("//td[@id='mfmc_escfp']");
                }
                else {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='gfmc_" + fpKind + "']");
                }
                if (htmlItem != null)
                    GlobalVars.InvoVeriRes.VeriBuyerName = htmlItem.InnerText.Trim();


                if (fpKind == "jdcfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//p[@id='sfzhm_jdcfp']");
                }else if (fpKind == "escfp") { 
                    htmlItem= oHap2.DocumentNode.SelectSingleNode("//td[@id='mfdm_escfp']");
                }
                else {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='gfsbh_" + fpKind + "']");
                }
                if (htmlItem != null)
                {
                    GlobalVars.InvoVeriRes.VeriBuyerTaxNum = htmlItem.InnerText.Trim();
                }

                if (fpKind == "jdcfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//td[@id='xhdwmc_jdcfp']");
                }else if (fpKind == "escfp") { 
                    htmlItem= oHap2.DocumentNode.SelectSingleNode("//td[@id='xfmc_escfp']");
                }
                else {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='xfmc_" + fpKind + "']");
                }
                if (htmlItem != null)
                {
                    GlobalVars.InvoVeriRes.VeriSellerName = htmlItem.InnerText.Trim();
                }

                // Amount ids differ only for the motor-vehicle kind. The second-hand kind falls
                // through to the je_ and se_ span ids.
                if (fpKind == "jdcfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='cjfy_jdcfp']");
                }
                else
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='je_" + fpKind + "']");
                }
                if (htmlItem != null)
                {
                    GlobalVars.InvoVeriRes.VeriNoTaxAmnt = htmlItem.InnerText.Trim().Replace("￥", "").Replace("¥", "");
                }

                if (fpKind == "jdcfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//p[@id='zzsse_jdcfp']");
                }
                else
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='se_" + fpKind + "']");
                }
                if (htmlItem != null)
                {
                    GlobalVars.InvoVeriRes.VeriTaxAmnt = htmlItem.InnerText.Trim().Replace("￥", "").Replace("¥", "");
                }







                // The second-hand kind reads its total from cjhjxx_, and the other kinds from
                // jshjxx_. If that is missing, every kind then tries jshj_.
                if (fpKind == "escfp")
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//td[@id='cjhjxx_" + fpKind + "']");
                }
                else
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='jshjxx_" + fpKind + "']");
                }
                if (htmlItem != null)
                {
                    GlobalVars.InvoVeriRes.VeriIncTaxAmnt = htmlItem.InnerText.Trim().Replace("￥", "").Replace("¥", "");
                }
                else
                {
                    htmlItem = oHap2.DocumentNode.SelectSingleNode("//span[@id='jshj_" + fpKind + "']");
                    if (htmlItem != null)
                    {
                        GlobalVars.InvoVeriRes.VeriIncTaxAmnt = htmlItem.InnerText.Trim().Replace("￥", "").Replace("¥", "");
                    }
                }

                // Rate lookup failures are only logged, so a missing rate never blocks the save.
                // The second-hand kind never gets a rate.
                try
                {
                    if (fpKind == "jdcfp")
                    {
                       htmlItem = oHap2.DocumentNode.SelectSingleNode("//p[@id='zzssl_" + fpKind + "']");
                        if (htmlItem != null)
                        {
                            GlobalVars.InvoVeriRes.VeriTaxRate = htmlItem.InnerText.Trim();
                        }
                    }
                    else if (fpKind != "escfp")
                    {
                        HtmlNodeCollection nodes = null, nodeslist = null;
                        nodes = oHap2.DocumentNode.SelectNodes("//tr[@id='tab_head_" + fpKind + "']//td");
                        nodeslist = oHap2.DocumentNode.SelectNodes("//table[@class='fppy_table_box']//tbody//tr");

                        // An item table that cannot be found stops the save with a message, unlike
                        // the rate errors caught below.
                        if (nodes == null || nodeslist == null)
                        {
                            MessageBoxExHelper.MessageBoxEx.Show(this, "发票查询结果保存失败！" + Environment.NewLine + "系统未能正确读取发票数据！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        int found_index = -1;
                        int node_index = 0;
                        foreach (HtmlNode node in nodes)
                        {
                            if (node != null)
                            {
                                if ((node.InnerText.Trim() == ("税率") && found_index < 0))
                                {
                                    found_index = node_index;
                                    break;
                                }
                            }
                            node_index++;
                        }

                        // Scans data rows for the first cell under the rate column and stops once
                        // ChkResSlv holds text. A row with no td[1] passes the filter, its
                        // SelectNodes call yields null, and the foreach throws into the catch
                        // below.
                        foreach (HtmlNode node in nodeslist)
                        {
                            if (node != null)
                            {
                                if (this.ChkResSlv.Trim() != "") break;
                                if (node.Id != "tab_head_" + fpKind)
                                {
                                    if (node.SelectSingleNode("td[1]") == null || !(node.SelectSingleNode("td[1]").InnerText == "合计" || node.SelectSingleNode("td[1]").InnerText.Contains("价税合计") || node.SelectSingleNode("td[1]").InnerText == "&nbsp;" || node.SelectSingleNode("td[1]").InnerText.Trim() == ""))
                                    {
                                        int index = 0;
                                        foreach (HtmlNode tmp in node.SelectNodes("td"))
                                        {
                                            if (tmp != null)
                                            {
                                                if ((index == found_index && this.ChkResSlv == ""))
                                                {
                                                    this.ChkResSlv = GlobalVars.InvoVeriRes.VeriTaxRate = tmp.InnerText.Trim();
                                                    break;
                                                }
                                            }
                                            index++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    Console.WriteLine("find slv err:" + exp.Message);
                }
            }

            // All three values must be present. Otherwise the message lists each missing one on
            // its own line, and the window stays open for another try.
            if (GlobalVars.InvoVeriRes.VeriBuyerName == "" || GlobalVars.InvoVeriRes.VeriIncTaxAmnt == "" || GlobalVars.InvoVeriRes.VeriSellerName == "")
            {
                string chkReason = "";
                if (string.IsNullOrEmpty(GlobalVars.InvoVeriRes.VeriBuyerName))
                {
                    chkReason = "未能读取到发票的购买方名称!";
                }
                if (string.IsNullOrEmpty(GlobalVars.InvoVeriRes.VeriSellerName))
                {
                    chkReason = chkReason == "" ? "未能读取到发票的销售方名称!" : chkReason + Environment.NewLine + "未能读取到发票的销售方名称!";
                }
                if (string.IsNullOrEmpty(GlobalVars.InvoVeriRes.VeriIncTaxAmnt))
                {

                    chkReason = chkReason == "" ? "未能读取到发票的价税合计!" : chkReason + Environment.NewLine + "未能读取到发票的价税合计！";
                }
                MessageBoxExHelper.MessageBoxEx.Show(this, "发票查询结果保存出错！" + Environment.NewLine + chkReason, "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            GlobalVars.InvoVeriRes.VerifyOk = true;
            GlobalVars.InvoVeriRes.VeriResDisp = "已查验";

            // The event is chosen by the recorded origin window. With no subscriber, nothing is
            // raised, but the window still resets and hides. An unknown origin shows an error and
            // then also closes.
            if (GlobalVars.QueryParas.OrgFrmName == Com.Vars.GlobalVars.OrgFrmEnum.DLGS_SEL_INVO)
            {
                if (MainFrmInvoVeriSaveRetEvent != null)
                {
                    FrmCloseRetVal = InvoVeriFormRetValEnum.SAVE_ADN_RET;
                    // The sender is the boxed FrmCloseRetVal value. The original click arguments
                    // are passed through unchanged.
                    MainFrmInvoVeriSaveRetEvent(FrmCloseRetVal, e);
                }
            }
            else if (GlobalVars.QueryParas.OrgFrmName == Com.Vars.GlobalVars.OrgFrmEnum.QRY_FRM)
            {
                if (QryFrmInvoVeriSaveRetEvent != null)
                {
                    FrmCloseRetVal = InvoVeriFormRetValEnum.SAVE_ADN_RET;
                    QryFrmInvoVeriSaveRetEvent(FrmCloseRetVal, e);
                }
            }
            else
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "保存出错！" + Environment.NewLine + "请重试！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Resetting after raising the event lets subscribers read the shared result first. The
            // reset then drops their subscriptions.
            CloseInvoVeriRes();
            this.Hide();
        }

        /// <summary>
        /// Standard designer disposal. Disposing the form also disposes its child controls, the
        /// browser inside panel2 included. Because closing is cancelled, this runs only on an
        /// explicit Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoVeriForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.SettingLklab = new System.Windows.Forms.LinkLabel();
            this.YzmToolsOpLklab = new System.Windows.Forms.LinkLabel();
            this.screenshotBtn = new MyCtrls.ButtonAdvEx();
            this.OpBoxPanel = new System.Windows.Forms.Panel();
            this.ExistInvoVeriBtn = new MyCtrls.ButtonAdvEx();
            this.ExportExcelBtn = new MyCtrls.ButtonAdvEx();
            this.SaveAndRetBtn = new MyCtrls.ButtonAdvEx();
            this.YzmToolsBoxGb = new System.Windows.Forms.GroupBox();
            this.OnlyDispTargetCharsBtn = new MyCtrls.ButtonAdvEx();
            this.EnlargePicBtn = new MyCtrls.ButtonAdvEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ResizePicPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ResizePicPb = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.SettingPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ChgInvVeriAddrBtn = new MyCtrls.ButtonAdvEx();
            this.InvoVeriUrlTb = new BottomTextBoxExHelper.BottomTextBoxEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.OpBoxPanel.SuspendLayout();
            this.YzmToolsBoxGb.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ResizePicPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResizePicPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SettingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.SettingLklab);
            this.panel1.Controls.Add(this.YzmToolsOpLklab);
            this.panel1.Controls.Add(this.screenshotBtn);
            this.panel1.Controls.Add(this.OpBoxPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 837);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1466, 68);
            this.panel1.TabIndex = 1;
            // 
            // SettingLklab
            // 
            this.SettingLklab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SettingLklab.AutoSize = true;
            this.SettingLklab.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SettingLklab.Location = new System.Drawing.Point(1321, 24);
            this.SettingLklab.Name = "SettingLklab";
            this.SettingLklab.Size = new System.Drawing.Size(133, 20);
            this.SettingLklab.TabIndex = 25;
            this.SettingLklab.TabStop = true;
            this.SettingLklab.Text = "打开验证码工具箱 ";
            this.SettingLklab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SettingLklab_LinkClicked);
            // 
            // YzmToolsOpLklab
            // 
            this.YzmToolsOpLklab.AutoSize = true;
            this.YzmToolsOpLklab.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.YzmToolsOpLklab.Location = new System.Drawing.Point(12, 21);
            this.YzmToolsOpLklab.Name = "YzmToolsOpLklab";
            this.YzmToolsOpLklab.Size = new System.Drawing.Size(133, 20);
            this.YzmToolsOpLklab.TabIndex = 25;
            this.YzmToolsOpLklab.TabStop = true;
            this.YzmToolsOpLklab.Text = "打开验证码工具箱 ";
            this.YzmToolsOpLklab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.YzmToolsOpLklab_LinkClicked);
            // 
            // screenshotBtn
            // 
            this.screenshotBtn.BackColor = System.Drawing.Color.Transparent;
            this.screenshotBtn.BaseColor = System.Drawing.Color.LightSeaGreen;
            this.screenshotBtn.ControlState = MyCtrls.ControlState.Normal;
            this.screenshotBtn.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.screenshotBtn.ForeColor = System.Drawing.Color.White;
            this.screenshotBtn.Location = new System.Drawing.Point(1147, 9);
            this.screenshotBtn.Name = "screenshotBtn";
            this.screenshotBtn.Radius = 20;
            this.screenshotBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.screenshotBtn.Size = new System.Drawing.Size(85, 48);
            this.screenshotBtn.TabIndex = 22;
            this.screenshotBtn.Text = "截 图";
            this.screenshotBtn.UseVisualStyleBackColor = false;
            this.screenshotBtn.Visible = false;
            // 
            // OpBoxPanel
            // 
            this.OpBoxPanel.Controls.Add(this.ExistInvoVeriBtn);
            this.OpBoxPanel.Controls.Add(this.ExportExcelBtn);
            this.OpBoxPanel.Controls.Add(this.SaveAndRetBtn);
            this.OpBoxPanel.Location = new System.Drawing.Point(486, 3);
            this.OpBoxPanel.Name = "OpBoxPanel";
            this.OpBoxPanel.Size = new System.Drawing.Size(483, 60);
            this.OpBoxPanel.TabIndex = 23;
            // 
            // ExistInvoVeriBtn
            // 
            this.ExistInvoVeriBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExistInvoVeriBtn.BaseColor = System.Drawing.Color.DimGray;
            this.ExistInvoVeriBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ExistInvoVeriBtn.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.ExistInvoVeriBtn.ForeColor = System.Drawing.Color.White;
            this.ExistInvoVeriBtn.Location = new System.Drawing.Point(297, 6);
            this.ExistInvoVeriBtn.Name = "ExistInvoVeriBtn";
            this.ExistInvoVeriBtn.Radius = 20;
            this.ExistInvoVeriBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ExistInvoVeriBtn.Size = new System.Drawing.Size(140, 48);
            this.ExistInvoVeriBtn.TabIndex = 22;
            this.ExistInvoVeriBtn.Text = "退出查验";
            this.ExistInvoVeriBtn.UseVisualStyleBackColor = false;
            this.ExistInvoVeriBtn.Click += new System.EventHandler(this.ExistInvoVeriBtn_Click);
            // 
            // ExportExcelBtn
            // 
            this.ExportExcelBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExportExcelBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ExportExcelBtn.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.ExportExcelBtn.ForeColor = System.Drawing.Color.White;
            this.ExportExcelBtn.Location = new System.Drawing.Point(150, 6);
            this.ExportExcelBtn.Name = "ExportExcelBtn";
            this.ExportExcelBtn.Radius = 20;
            this.ExportExcelBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ExportExcelBtn.Size = new System.Drawing.Size(140, 48);
            this.ExportExcelBtn.TabIndex = 22;
            this.ExportExcelBtn.Text = "导出查验";
            this.ExportExcelBtn.UseVisualStyleBackColor = false;
            this.ExportExcelBtn.Click += new System.EventHandler(this.ExportExcelBtn_Click);
            // 
            // SaveAndRetBtn
            // 
            this.SaveAndRetBtn.BackColor = System.Drawing.Color.Transparent;
            this.SaveAndRetBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(173)))), ((int)(((byte)(25)))));
            this.SaveAndRetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SaveAndRetBtn.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.SaveAndRetBtn.ForeColor = System.Drawing.Color.White;
            this.SaveAndRetBtn.Location = new System.Drawing.Point(3, 6);
            this.SaveAndRetBtn.Name = "SaveAndRetBtn";
            this.SaveAndRetBtn.Radius = 20;
            this.SaveAndRetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SaveAndRetBtn.Size = new System.Drawing.Size(140, 48);
            this.SaveAndRetBtn.TabIndex = 22;
            this.SaveAndRetBtn.Text = "保存查验";
            this.SaveAndRetBtn.UseVisualStyleBackColor = false;
            this.SaveAndRetBtn.Click += new System.EventHandler(this.SaveAndRetBtn_Click);
            // 
            // YzmToolsBoxGb
            // 
            this.YzmToolsBoxGb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YzmToolsBoxGb.BackColor = System.Drawing.Color.Transparent;
            this.YzmToolsBoxGb.Controls.Add(this.OnlyDispTargetCharsBtn);
            this.YzmToolsBoxGb.Controls.Add(this.EnlargePicBtn);
            this.YzmToolsBoxGb.Location = new System.Drawing.Point(3, 724);
            this.YzmToolsBoxGb.Name = "YzmToolsBoxGb";
            this.YzmToolsBoxGb.Size = new System.Drawing.Size(323, 69);
            this.YzmToolsBoxGb.TabIndex = 6;
            this.YzmToolsBoxGb.TabStop = false;
            this.YzmToolsBoxGb.Text = "验证码辅助工具箱";
            this.YzmToolsBoxGb.Visible = false;
            this.YzmToolsBoxGb.VisibleChanged += new System.EventHandler(this.YzmToolsBoxGb_VisibleChanged);
            // 
            // OnlyDispTargetCharsBtn
            // 
            this.OnlyDispTargetCharsBtn.BaseColor = System.Drawing.Color.LightSeaGreen;
            this.OnlyDispTargetCharsBtn.ControlState = MyCtrls.ControlState.Normal;
            this.OnlyDispTargetCharsBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OnlyDispTargetCharsBtn.ForeColor = System.Drawing.Color.White;
            this.OnlyDispTargetCharsBtn.Location = new System.Drawing.Point(5, 22);
            this.OnlyDispTargetCharsBtn.Name = "OnlyDispTargetCharsBtn";
            this.OnlyDispTargetCharsBtn.Radius = 12;
            this.OnlyDispTargetCharsBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.OnlyDispTargetCharsBtn.Size = new System.Drawing.Size(143, 40);
            this.OnlyDispTargetCharsBtn.TabIndex = 8;
            this.OnlyDispTargetCharsBtn.Text = "显示目标文字";
            this.OnlyDispTargetCharsBtn.UseVisualStyleBackColor = true;
            this.OnlyDispTargetCharsBtn.Click += new System.EventHandler(this.OnlyDispTargetCharsBtn_Click);
            // 
            // EnlargePicBtn
            // 
            this.EnlargePicBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.EnlargePicBtn.ControlState = MyCtrls.ControlState.Normal;
            this.EnlargePicBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EnlargePicBtn.ForeColor = System.Drawing.Color.White;
            this.EnlargePicBtn.Location = new System.Drawing.Point(161, 22);
            this.EnlargePicBtn.Name = "EnlargePicBtn";
            this.EnlargePicBtn.Radius = 12;
            this.EnlargePicBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.EnlargePicBtn.Size = new System.Drawing.Size(143, 40);
            this.EnlargePicBtn.TabIndex = 8;
            this.EnlargePicBtn.Text = "放大验证码【+】";
            this.EnlargePicBtn.UseVisualStyleBackColor = true;
            this.EnlargePicBtn.Click += new System.EventHandler(this.EnlargePicBtn_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ResizePicPanel);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.SettingPanel);
            this.panel2.Controls.Add(this.YzmToolsBoxGb);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 42);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1466, 795);
            this.panel2.TabIndex = 2;
            // 
            // ResizePicPanel
            // 
            this.ResizePicPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ResizePicPanel.BackColor = System.Drawing.Color.Transparent;
            this.ResizePicPanel.Controls.Add(this.label2);
            this.ResizePicPanel.Controls.Add(this.ResizePicPb);
            this.ResizePicPanel.Location = new System.Drawing.Point(0, 526);
            this.ResizePicPanel.Name = "ResizePicPanel";
            this.ResizePicPanel.Size = new System.Drawing.Size(396, 181);
            this.ResizePicPanel.TabIndex = 8;
            this.ResizePicPanel.Visible = false;
            this.ResizePicPanel.DoubleClick += new System.EventHandler(this.ResizePicPanel_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(0, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(243, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "单击图片刷新验证码、双击图片关闭显示";
            // 
            // ResizePicPb
            // 
            this.ResizePicPb.BackColor = System.Drawing.Color.Transparent;
            this.ResizePicPb.Location = new System.Drawing.Point(2, 0);
            this.ResizePicPb.Name = "ResizePicPb";
            this.ResizePicPb.Size = new System.Drawing.Size(390, 132);
            this.ResizePicPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ResizePicPb.TabIndex = 5;
            this.ResizePicPb.TabStop = false;
            this.ResizePicPb.Click += new System.EventHandler(this.ResizePicPb_Click);
            this.ResizePicPb.DoubleClick += new System.EventHandler(this.ResizePicPb_DoubleClick);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Location = new System.Drawing.Point(0, 451);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(188, 72);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            this.pictureBox3.DoubleClick += new System.EventHandler(this.pictureBox3_DoubleClick);
            // 
            // SettingPanel
            // 
            this.SettingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SettingPanel.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.SettingPanel.Controls.Add(this.label1);
            this.SettingPanel.Controls.Add(this.ChgInvVeriAddrBtn);
            this.SettingPanel.Controls.Add(this.InvoVeriUrlTb);
            this.SettingPanel.Location = new System.Drawing.Point(911, 746);
            this.SettingPanel.Name = "SettingPanel";
            this.SettingPanel.Size = new System.Drawing.Size(552, 49);
            this.SettingPanel.TabIndex = 7;
            this.SettingPanel.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "增值税发票查验网址:";
            // 
            // ChgInvVeriAddrBtn
            // 
            this.ChgInvVeriAddrBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ChgInvVeriAddrBtn.ForeColor = System.Drawing.Color.White;
            this.ChgInvVeriAddrBtn.Location = new System.Drawing.Point(476, 6);
            this.ChgInvVeriAddrBtn.Name = "ChgInvVeriAddrBtn";
            this.ChgInvVeriAddrBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ChgInvVeriAddrBtn.Size = new System.Drawing.Size(60, 30);
            this.ChgInvVeriAddrBtn.TabIndex = 1;
            this.ChgInvVeriAddrBtn.Text = "更改";
            this.ChgInvVeriAddrBtn.UseVisualStyleBackColor = true;
            this.ChgInvVeriAddrBtn.Click += new System.EventHandler(this.ChgInvVeriAddrBtn_Click);
            // 
            // InvoVeriUrlTb
            // 
            this.InvoVeriUrlTb.BackColor = System.Drawing.Color.White;
            this.InvoVeriUrlTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InvoVeriUrlTb.Location = new System.Drawing.Point(161, 12);
            this.InvoVeriUrlTb.Name = "InvoVeriUrlTb";
            this.InvoVeriUrlTb.Size = new System.Drawing.Size(305, 20);
            this.InvoVeriUrlTb.TabIndex = 0;
            this.InvoVeriUrlTb.Text = "https://inv-veri.chinatax.gov.cn/";
            // 
            // InvoVeriForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderBottomColor = System.Drawing.Color.LightGray;
            this.BorderLeftColor = System.Drawing.Color.LightGray;
            this.BorderRightColor = System.Drawing.Color.LightGray;
            this.BorderTopColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1466, 905);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormIconImage = ((System.Drawing.Image)(resources.GetObject("$this.FormIconImage")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxBtnEnable = true;
            this.Name = "InvoVeriForm";
            this.Text = "增值税发票在线查验";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.InvoVeriForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InvoVeriForm_FormClosing);
            this.Load += new System.EventHandler(this.InvoVeriForm_Load);
            this.Shown += new System.EventHandler(this.InvoVeriForm_Shown);
            this.SizeChanged += new System.EventHandler(this.InvoVeriForm_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.InvoVeriForm_VisibleChanged);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.OpBoxPanel.ResumeLayout(false);
            this.YzmToolsBoxGb.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResizePicPanel.ResumeLayout(false);
            this.ResizePicPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResizePicPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.SettingPanel.ResumeLayout(false);
            this.SettingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container owning toolTip1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Button group re-centred in the bottom bar by InvoVeriForm_SizeChanged.
        /// </summary>
        private System.Windows.Forms.Panel OpBoxPanel;
        private MyCtrls.ButtonAdvEx ExportExcelBtn;
        private MyCtrls.ButtonAdvEx SaveAndRetBtn;
        private MyCtrls.ButtonAdvEx screenshotBtn;
        /// <summary>
        /// Toolbox whose visibility drives the toggle link text and hides both captcha previews
        /// when it closes.
        /// </summary>
        private System.Windows.Forms.GroupBox YzmToolsBoxGb;
        private MyCtrls.ButtonAdvEx OnlyDispTargetCharsBtn;
        private MyCtrls.ButtonAdvEx EnlargePicBtn;
        /// <summary>
        /// Fill panel hosting the browser, which is added at run time, behind the designer
        /// overlays.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Address-change panel toggled by SettingLklab and hidden on every reset.
        /// </summary>
        private System.Windows.Forms.Panel SettingPanel;
        private System.Windows.Forms.Label label1;
        private MyCtrls.ButtonAdvEx ChgInvVeriAddrBtn;
        /// <summary>
        /// Address entry read by ChgInvVeriAddrBtn_Click.
        /// </summary>
        private BottomTextBoxExHelper.BottomTextBoxEx InvoVeriUrlTb;
        /// <summary>
        /// Shows the colour-filtered captcha. A double click hides it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// Enlarged captcha. A click re-reads the image, a double click hides it, and
        /// EnlargePicBtn_Click sets its size.
        /// </summary>
        private System.Windows.Forms.PictureBox ResizePicPb;
        private System.Windows.Forms.Panel ResizePicPanel;
        private System.Windows.Forms.Label label2;
        private MyCtrls.ButtonAdvEx ExistInvoVeriBtn;
        private System.Windows.Forms.LinkLabel YzmToolsOpLklab;
        private System.Windows.Forms.LinkLabel SettingLklab;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
