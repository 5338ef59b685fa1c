namespace WsServQrCodeHelper
{
    #region
    using EleInvoicePrint;
    #endregion

    /// <summary>
    /// 连接地址取自主窗体：Form1.ConnWxWsIp/ConnWxWsPort是WebSocket服务正在监听的IP及端口，
    /// Form1.WxServRestartOk是刷新时重新监听的结果
    /// </summary>
    public partial class WsServQrCodeForm
    {
        partial void LoadConnAddr(bool fRefreshed)
        {
            if (fRefreshed)
            {
                TipsLab.Text = Form1.WxServRestartOk
                    ? "二维码已刷新，请用微信小程序重新扫码连接"
                    : "刷新失败！请检查网络连接后重试";
            }
            ShowConnQrCode(Form1.ConnWxWsIp, Form1.ConnWxWsPort);
        }
    }
}
