namespace MyCtrls
{
    /// <summary>
    /// 控件的鼠标状态(ButtonAdvEx按此状态选择填充颜色)
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,
        /// <summary>
        /// 鼠标滑过
        /// </summary>
        Hover,
        /// <summary>
        /// 鼠标按下
        /// </summary>
        Pressed
    }
}
