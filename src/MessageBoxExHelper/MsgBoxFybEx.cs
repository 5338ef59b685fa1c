namespace MessageBoxExHelper
{
    #region
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 带显示选项的自定义消息框(MsgBoxFybEx)
    /// 按钮及结果规则与MessageBoxEx相同，结果放在ReturnVal中返回
    /// </summary>
    public class MsgBoxFybEx
    {
        /// <summary>
        /// 消息框的返回值
        /// </summary>
        public class ReturnVal
        {
            /// <summary>
            /// 被点按钮的结果
            /// </summary>
            public DialogResult DialogRes = DialogResult.None;
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="owner">所属窗体(可为null)</param>
        /// <param name="text">消息文字</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮组合</param>
        /// <param name="btnTexts">按钮文字，按从左到右的顺序替换，缺少的用默认文字</param>
        /// <param name="fTopMost">是否置顶显示</param>
        /// <param name="fShowInTaskbar">是否在任务栏显示</param>
        /// <param name="maxTextWidth">消息文字的最大宽度，超过时换行</param>
        public static ReturnVal Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, string[] btnTexts,
            bool fTopMost, bool fShowInTaskbar, int maxTextWidth)
        {
            ReturnVal retVal = new ReturnVal();
            using (MessageBoxExForm frm = new MessageBoxExForm(text, caption, buttons, MessageBoxIcon.None,
                MessageBoxDefaultButton.Button1, btnTexts, maxTextWidth))
            {
                frm.TopMost = fTopMost;
                frm.ShowInTaskbar = fShowInTaskbar;
                retVal.DialogRes = frm.ShowBox(owner);
            }
            return retVal;
        }
    }
}
