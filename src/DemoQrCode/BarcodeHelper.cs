namespace DemoQrCode
{
    #region
    using System.Drawing;
    using ZXing;
    using ZXing.QrCode;
    using ZXing.QrCode.Internal;
    #endregion

    /// <summary>
    /// 二维码生成(BarcodeHelper)，由ZXing绘制
    /// </summary>
    public class BarcodeHelper
    {
        /// <summary>
        /// 生成二维码图片
        /// </summary>
        /// <param name="text">二维码内容</param>
        /// <param name="width">图片宽度</param>
        /// <param name="height">图片高度</param>
        /// <returns>二维码图片</returns>
        public static Image Generate1(string text, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            QrCodeEncodingOptions options = new QrCodeEncodingOptions();
            options.ErrorCorrection = ErrorCorrectionLevel.M;
            options.Margin = 1;
            options.Width = width;
            options.Height = height;
            writer.Options = options;
            //ZXing生成的是24位位图，转为32位ARGB位图(24位位图在Mono下画不到屏幕上)
            using (Bitmap qrBmp = writer.Write(text))
            {
                return new Bitmap(qrBmp);
            }
        }
    }
}
