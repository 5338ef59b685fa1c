namespace BottomTextBoxExHelper
{
    #region
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 只有底部边线的TextBox(BottomTextBoxEx)
    /// 设计器中把BorderStyle设为None，由本控件在底部画一条横线
    /// </summary>
    public class BottomTextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;

        //底部边线颜色
        private Color _lineColor = Color.DarkGray;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            //文本框由系统绘制，绘制完成后在最底下一行像素画线
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = this.CreateGraphics())
                using (Pen pen = new Pen(_lineColor))
                {
                    int y = this.ClientSize.Height - 1;
                    g.DrawLine(pen, 0, y, this.ClientSize.Width, y);
                }
            }
        }
    }
}
