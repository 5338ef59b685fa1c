namespace MyCtrls
{
    #region
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 自定义Panel(PanelEx)
    /// 开启双缓冲，窗体标题栏等区域改变大小或颜色时不闪烁
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw,
                true);
            this.UpdateStyles();
        }
    }
}
