using System;
using System.Collections.Generic;
using System.Net;
using Com.Vars;
using HttpWebRequestHelper;
using Newtonsoft.Json;
using BillDatFromServClass = EleInvoicePrint.Form1.BillDatFromServClass;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 本机无法识别格式的票据二维码，提交到软件服务网站解析
    /// </summary>
    public class ParseInvoQrCodeFromServ
    {
        /// <summary>
        /// 把二维码内容提交到服务网站解析，服务网站以JSON返回票据数据，
        /// 字段名与BillDatFromServClass的成员名相同(CurInputBillTypeEnum为INPUT_INVO或INPUT_ELE_BILL)
        /// </summary>
        /// <param name="QrCodeData">二维码内容</param>
        /// <param name="BillDat">解析结果</param>
        /// <returns>取得票据代码或号码时为true</returns>
        public static bool ParseQrcodeDat(string QrCodeData, ref BillDatFromServClass BillDat)
        {
            CookieContainer cookie = new CookieContainer();
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("qrCode", QrCodeData);

            string url = GlobalVars.FyWebSite + "/PcSoft/ParseQrCode.php";
            string strResult = "";
            string contentType = "application/x-www-form-urlencoded; charset=utf-8";
            MyHttpWebRequest.SendRequest(url, MyHttpWebRequest.EnumReqMethod.POST, data, cookie, contentType, out strResult);
            Console.WriteLine(strResult);

            if (string.IsNullOrEmpty(strResult) || !strResult.Trim().StartsWith("{"))
            {
                return false;
            }
            BillDatFromServClass ret = new BillDatFromServClass();
            JsonConvert.PopulateObject(strResult, ret);
            if (string.IsNullOrEmpty(ret.BillCode) && string.IsNullOrEmpty(ret.BillNo))
            {
                return false;
            }
            ret.fGetFromServ = true;
            BillDat = ret;
            return true;
        }
    }
}
