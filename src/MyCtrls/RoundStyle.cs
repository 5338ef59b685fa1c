namespace MyCtrls
{
    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>
        /// 直角(不画圆角)
        /// </summary>
        None,
        /// <summary>
        /// 四个角都为圆角
        /// </summary>
        All
    }
}
