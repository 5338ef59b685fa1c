namespace Loading
{
    #region
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 等待窗口：显示后启动后台线程执行处理，处理结束后自行关闭
    /// </summary>
    internal class LoadingForm : Form
    {
        //耗时的处理及其参数
        private readonly ParameterizedThreadStart _method;
        private readonly object _arg;
        //处理是否已结束
        private volatile bool _done;

        public LoadingForm(string text, ParameterizedThreadStart method, object arg)
        {
            _method = method;
            _arg = arg;

            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(51, 161, 224);
            this.Padding = new Padding(1);
            this.ClientSize = new Size(280, 80);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.BackColor = Color.White;
            this.Controls.Add(panel);

            Label tipsLab = new Label();
            tipsLab.AutoSize = false;
            tipsLab.TextAlign = ContentAlignment.MiddleCenter;
            tipsLab.Location = new Point(10, 12);
            tipsLab.Size = new Size(258, 26);
            tipsLab.Text = text ?? string.Empty;
            panel.Controls.Add(tipsLab);

            ProgressBar progBar = new ProgressBar();
            progBar.Style = ProgressBarStyle.Marquee;
            progBar.MarqueeAnimationSpeed = 30;
            progBar.Location = new Point(20, 46);
            progBar.Size = new Size(238, 14);
            panel.Controls.Add(progBar);
        }

        /// <summary>
        /// 处理中抛出的异常(没有为null)
        /// </summary>
        internal Exception Error { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread th = new Thread(RunMethod);
            th.IsBackground = true;
            //处理中可能弹出对话框
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
        }

        private void RunMethod()
        {
            try
            {
                _method?.Invoke(_arg);
            }
            catch (Exception ex)
            {
                Error = ex;
            }
            finally
            {
                _done = true;
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            //处理结束前不能由用户关闭(Alt+F4等)
            if (!_done && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
