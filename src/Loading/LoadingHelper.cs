namespace Loading
{
    #region
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 等待提示(LoadingHelper)
    /// 显示“正在处理”的等待窗口，同时在后台线程执行耗时的处理，处理完成后关闭窗口再返回，
    /// 所以调用返回时处理已经执行完毕，处理中抛出的异常在调用处重新抛出
    /// </summary>
    public static class LoadingHelper
    {
        /// <summary>
        /// 显示等待窗口并执行处理
        /// </summary>
        /// <param name="text">提示文字</param>
        /// <param name="method">耗时的处理(在后台线程执行)</param>
        /// <param name="arg">传给处理的参数</param>
        public static void ShowLoading(string text, ParameterizedThreadStart method, object arg = null)
        {
            ShowLoading(text, null, method, arg);
        }

        /// <summary>
        /// 显示等待窗口并执行处理
        /// </summary>
        /// <param name="text">提示文字</param>
        /// <param name="owner">所属窗体，等待窗口显示在其中间(可为null)</param>
        /// <param name="method">耗时的处理(在后台线程执行)</param>
        /// <param name="arg">传给处理的参数</param>
        public static void ShowLoading(string text, Form owner, ParameterizedThreadStart method, object arg = null)
        {
            using (LoadingForm frm = new LoadingForm(text, method, arg))
            {
                if (owner != null && !owner.IsDisposed && owner.Visible)
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(owner);
                }
                else
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }
                if (frm.Error != null)
                {
                    ExceptionDispatchInfo.Capture(frm.Error).Throw();
                }
            }
        }
    }
}
