namespace MessageBoxExHelper
{
    #region
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 自定义消息框(MessageBoxEx)
    /// 用法与MessageBox.Show相同，另可按顺序替换按钮文字(如YesNoCancel的“是/否”换成“立即更新/跳过此版本”)，
    /// 返回值仍是被点按钮原来的结果(Yes/No/Cancel...)
    /// </summary>
    public static class MessageBoxEx
    {
        //消息文字的最大宽度
        private const int MaxTextWidth = 560;

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, null);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, null);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, string[] btnTexts)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, btnTexts);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="owner">所属窗体(可为null)</param>
        /// <param name="text">消息文字</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮组合</param>
        /// <param name="icon">图标</param>
        /// <param name="defaultButton">默认按钮</param>
        /// <param name="btnTexts">按钮文字，按从左到右的顺序替换，缺少的用默认文字</param>
        /// <returns>被点按钮的结果；直接关闭时有“取消”为Cancel，只有“确定”为OK</returns>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string[] btnTexts)
        {
            using (MessageBoxExForm frm = new MessageBoxExForm(text, caption, buttons, icon, defaultButton, btnTexts, MaxTextWidth))
            {
                return frm.ShowBox(owner);
            }
        }
    }
}
