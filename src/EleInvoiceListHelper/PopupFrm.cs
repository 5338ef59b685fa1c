/*
 * Shows a notification popup at the bottom-right of the primary screen's working area. Callers set
 * the properties before showing it; the Load handler copies them onto the controls, then slides
 * the window up with AnimateWindow. FormClosing fades it out. MainFrmDispContent and setText add
 * lines to the rich text box from any thread, and the box clears itself once a count limit is
 * passed. The confirm button raises a static event, then closes the form.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EleInvoiceListHelper
{
    public partial class PopupFrm : FormExHelper.FormExNoIcon
    {
        /// <summary>
        /// Flag bits for AnimateWindow's dwFlags argument, combined with bitwise OR.
        /// </summary>
        private const int AW_HOR_POSITIVE = 1;
        private const int AW_HOR_NEGATIVE = 2;
        private const int AW_VER_POSITIVE = 4;
        private const int AW_VER_NEGATIVE = 8;
        private const int AW_CENTER = 16;
        private const int AW_HIDE = 65536;
        private const int AW_ACTIVE = 131072;
        private const int AW_SLIDE = 262144;
        private const int AW_BLEND = 524288;

        [DllImport("user32", EntryPoint = "AnimateWindow")]
        private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);//一参是指定的窗体句柄，二参设置显示或隐藏动画时间，三参设置显示的动画效果，第一个参数需要激活窗口句柄
        public PopupFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets setText call itself again through Invoke on the thread that owns the text box.
        /// </summary>
        private delegate void SetTextCallback(string str);
        /// <summary>
        /// Because it is static, every handler gets clicks from all PopupFrm instances and stays
        /// attached after a popup closes.
        /// </summary>
        public static event EventHandler SumitBtnClickEvent;//确定按钮

        #region 属性
        /// <summary>
        /// Write-only; it passes the value straight to TopMost.
        /// </summary>
        public bool FrmTopMost
        {
            set { this.TopMost = value; }
        }

        private string frmTitle = "系统通知";//窗口标题
        /// <summary>
        /// Read only in Form4_Load, so a change after the form has loaded does not update the
        /// caption.
        /// </summary>
        public string FrmTitle
        {
            get { return frmTitle; }
            set { frmTitle = value; }
        }

        private string mainFrmDispContent = "";//显示内容
        /// <summary>
        /// The setter keeps the value and also appends it as a line. Form4_Load later replaces the
        /// whole text with the last value assigned.
        /// </summary>
        public string MainFrmDispContent
        {
            get { return mainFrmDispContent; }
            set { mainFrmDispContent = value; this.setText(value); }
        }
        private bool fDispBtmTips = false;
        public bool DispBtmTips
        {
            get { return fDispBtmTips; }
            set { fDispBtmTips = value; }
        }
        private string btmContent = "";
        public string BtmContent
        {
            get { return btmContent; }
            set { btmContent = value; }
        }

        /// <summary>
        /// Counts lines appended since the last automatic or command-driven clear.
        /// </summary>
        int curDispCnt = 0;
        private int dispTipsMaxCnt = 50;//消息清空重计时出现条数
        public int DispTipsMaxCnt
        {
            get { return dispTipsMaxCnt; }
            set { dispTipsMaxCnt =value; }
        }

        /// <summary>
        /// 确定按钮名称
        /// </summary>
        public string SumitBtnName
        {
            get { return this.SumitBtn.Text; }
            set { this.SumitBtn.Text = value; }
        } 
        #endregion

        //通知窗口从右下角弹出
        private void ShowAnimateWin()
        {
            int x = Screen.PrimaryScreen.WorkingArea.Right - this.Width;//窗体左上角横坐标
            // Puts the bottom-right corner of the window on the corner of the working area, which
            // excludes the taskbar.
            int y = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;//窗体左上角纵坐标
            this.Location = new Point(x, y);  //设置窗体Location属性，窗体出现在右下角

            //AW_SLIDE 滑动类型，AW_VER_NEGATIVE 自下而上滑动，AW_ACTIVE 激活窗口
            AnimateWindow(this.Handle, 800, AW_SLIDE | AW_ACTIVE | AW_VER_NEGATIVE);
        }

        #region 事件
        private void Form4_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(frmTitle))
            {
                this.Text = frmTitle;//窗口标题
            }
            if (!string.IsNullOrEmpty(mainFrmDispContent))
            {
                this.ResDispRtb.Text = mainFrmDispContent;
            }

            if (fDispBtmTips)
            {
                this.BtmPanel.Visible = true;//底部显示区
                this.BtmTipLab.Text = btmContent;//内容
            }
            else
            {
                this.BtmPanel.Visible = false;//底部显示区
            }
            ShowAnimateWin();//从右下角弹出窗口
        }
        #region 关闭动画
        private void Form4_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fades the window out over 500 ms while hiding it; the close is not cancelled.
            AnimateWindow(this.Handle, 500, AW_BLEND | AW_HIDE);//关闭动画，淡出隐藏
        }
        #endregion

        public void setText(string str)
        {
            if (this.ResDispRtb.InvokeRequired)
            {
                // Spins until the box has a handle that Invoke can use, and gives up if the box is
                // disposed in the meantime.
                while (!this.ResDispRtb.IsHandleCreated)
                {
                    if (this.ResDispRtb.Disposing || this.ResDispRtb.IsDisposed)
                        return;
                }
                SetTextCallback d = new SetTextCallback(setText);
                try
                {
                    // Invoke blocks the calling thread until the UI thread has run setText.
                    this.ResDispRtb.Invoke(d, new object[] { str });
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException)
                {
                    // The exception is ignored only when the box is closing or has lost its
                    // handle; otherwise it is rethrown.
                    if (!(this.ResDispRtb.Disposing || this.ResDispRtb.IsDisposed || !this.ResDispRtb.IsHandleCreated))
                        throw;
                }
            }
            else
            {
                // A bare line break acts as a clear command and is not appended.
                if (str=="\r\n"||str=="\n\r")
                {
                    this.ResDispRtb.Clear();
                    curDispCnt = 0;
                }
                else
                {
                    // The post-increment compares the old count. With the default of 50, 51
                    // appends pass after a reset; the 52nd sees 51 > 50, clears the box, zeroes
                    // the count and becomes the first line.
                    if (curDispCnt++> dispTipsMaxCnt)
                    {
                        this.ResDispRtb.Clear();
                        curDispCnt = 0;
                    }
                    ResDispRtb.AppendText(str+"\r\n");
                    // Moves the caret to the end and scrolls so the newest line is visible.
                    ResDispRtb.SelectionStart = ResDispRtb.TextLength;
                    ResDispRtb.ScrollToCaret();
                }
            }
        }

        private void ResDispRtb_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // MousePosition is in screen coordinates, which is what this Show overload
                // expects.
                RtbMenuStrip.Show(MousePosition.X, MousePosition.Y);
            }
        }

        private void 清空内容ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ResDispRtb.Clear();
        }

        private void SumitBtn_Click(object sender, EventArgs e)
        {
            // The null check skips raising when there are no subscribers; the sender is this
            // popup.
            if (SumitBtnClickEvent != null)
            {
                SumitBtnClickEvent(this, e);
            }
            try
            {
                // Close runs the fade-out in Form4_Closing; any exception it throws is swallowed.
                this.Close();
            }
            catch { }
        }

        private void ResDispRtb_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // Starts the clicked link text as a process; a failure shows a warning with the
                // exception message.
                System.Diagnostics.Process.Start(e.LinkText);
            }
            catch (Exception ex)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "网址打开失败！\r\n" + Utility.UtilityHeper.GetExceptionMsg(ex, null), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
