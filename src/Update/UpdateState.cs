namespace Update
{
    /// <summary>
    /// 更新下载完成时的通知
    /// </summary>
    public delegate void UpdateState();
}
