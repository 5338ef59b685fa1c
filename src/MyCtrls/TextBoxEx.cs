namespace MyCtrls
{
    #region
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 带水印文字的TextBox(TextBoxEx)
    /// 输入框为空且没有焦点时，用灰色显示WaterText作为提示
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;

        //水印文字
        private string _waterText = string.Empty;
        //水印文字颜色
        private Color _waterColor = Color.DarkGray;

        /// <summary>
        /// 水印文字
        /// </summary>
        [Description("输入框为空时显示的提示文字")]
        [Category("自定义属性")]
        [DefaultValue("")]
        public string WaterText
        {
            get { return _waterText; }
            set
            {
                _waterText = value ?? string.Empty;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否显示水印：有水印文字、输入框为空且没有焦点
        /// </summary>
        private bool ShowWaterText
        {
            get { return _waterText.Length > 0 && this.TextLength == 0 && !this.Focused; }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            //文本框由系统绘制，绘制完成后再画上水印
            if (m.Msg == WM_PAINT && ShowWaterText)
            {
                using (Graphics g = this.CreateGraphics())
                {
                    TextRenderer.DrawText(g, _waterText, this.Font, this.ClientRectangle, _waterColor,
                        this.BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }
    }
}
