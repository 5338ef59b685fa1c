/*
 * Stand-in for CefSharp.WinForms.ChromiumWebBrowser, a renderer: a plain Control that shows
 * nothing. When its window is created it reports the browser as initialised, and after that and
 * after each Load/Reload it raises FrameLoadEnd for an empty page; scripts run on its frame do
 * nothing and evaluate to no result. Only the members the program calls are here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly BlankBrowser browser = new BlankBrowser();

        public ChromiumWebBrowser(string address)
        {
        }

        public bool IsBrowserInitialized { get; private set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public event EventHandler<IsBrowserInitializedChangedEventArgs> IsBrowserInitializedChanged;

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public IBrowser GetBrowser()
        {
            return browser;
        }

        public IFrame GetMainFrame()
        {
            return browser.MainFrame;
        }

        public void Load(string url)
        {
            RaiseFrameLoadEnd();
        }

        public void Reload()
        {
            RaiseFrameLoadEnd();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!IsBrowserInitialized)
            {
                IsBrowserInitialized = true;
                BeginInvoke(new Action(() => IsBrowserInitializedChanged?.Invoke(this, new IsBrowserInitializedChangedEventArgs(true))));
                RaiseFrameLoadEnd();
            }
        }

        private void RaiseFrameLoadEnd()
        {
            if (IsBrowserInitialized && IsHandleCreated)
            {
                BeginInvoke(new Action(() => FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(browser.MainFrame))));
            }
        }

        private class BlankBrowser : IBrowser
        {
            public readonly BlankFrame MainFrame = new BlankFrame();

            public List<long> GetFrameIdentifiers()
            {
                return new List<long> { BlankFrame.Identifier };
            }

            public IFrame GetFrame(long identifier)
            {
                return identifier == BlankFrame.Identifier ? MainFrame : null;
            }
        }

        private class BlankFrame : IFrame
        {
            public const long Identifier = 1;

            public void ExecuteJavaScriptAsync(string code, string scriptUrl, int startLine)
            {
            }

            public Task<JavascriptResponse> EvaluateScriptAsync(string script, TimeSpan? timeout)
            {
                return Task.FromResult(new JavascriptResponse());
            }

            public Task<string> GetSourceAsync()
            {
                return Task.FromResult("<html><head></head><body></body></html>");
            }
        }
    }
}
