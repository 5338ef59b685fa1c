/*
 * Talks to the vendor web service about the program's licence authorization. ChkAuthInfo posts the
 * version, key id, USB key number and an IP value to the check page and reports whether the
 * authorization is valid and whether it was revoked. UpdateServAuthInfo posts the same fields plus
 * a removal flag to the update page to confirm the removal. Each call uses a fresh cookie
 * container, so no session is shared between them.
 */
using Com.Vars;
using HttpWebRequestHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net;

namespace Utility
{
    class CommWithServ
    {
        /// <summary>
        /// DelAuthInfo:true/false,del/notdel
        /// </summary>
        public static bool ChkAuthInfo(string SoftVer, string Id, string UsbKeyNo, string forbIp, out bool fHasDel)
        {
            // fHasDel stays false on every path except a comma-separated reply.
            fHasDel = false;
            CookieContainer cookie = new CookieContainer();
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Add("softVer", SoftVer);
            data.Add("keyId", Id);
            data.Add("usbKeyNo", UsbKeyNo);
            data.Add("forbIp", forbIp);//2017-07-16增加

            try
            {
                string url = GlobalVars.FyWebSite + "/PcSoft/ChkAuthInfo.php";
                string strResult = "";
                string contentType = "application/x-www-form-urlencoded; charset=utf-8";
                MyHttpWebRequest.SendRequest(url, MyHttpWebRequest.EnumReqMethod.POST, data, cookie, contentType, out strResult);

                Console.WriteLine(strResult);
                // Because && binds tighter than ||, the reply is rejected if it holds both html
                // and head tags, or if it holds the fixed message text.
                if (strResult.Contains("<html>") && strResult.Contains("<head>") || strResult.Contains("访问被拒绝"))
                {
                    return false;
                }

                // With a comma the result equals fHasDel: "ok,Y" gives fHasDel true and returns
                // true, while "true,N" returns false.
                string[] strS = strResult.Trim().Split(',');
                if (strS.Length > 1)
                {
                    fHasDel = strS[1].Trim().ToUpper() == "Y";
                    return fHasDel;
                }

                // Only a reply of exactly "true" or "Y" counts as valid, ignoring case and
                // surrounding spaces.
                return strResult.Trim().ToLower() == "true" || strResult.Trim().ToUpper() == "Y";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static bool UpdateServAuthInfo(string SoftVer, string Id, string UsbKeyNo, string forbIp)
        {
            try
            {
                CookieContainer cookie = new CookieContainer();
                Dictionary<string, string> data = new Dictionary<string, string>();

                data.Add("softVer", SoftVer);
                data.Add("keyId", Id);
                data.Add("usbKeyNo", UsbKeyNo);
                data.Add("DelAuthInfoOk", "Y");
                data.Add("forbIp", forbIp);//2017-07-16增加
                string url = GlobalVars.FyWebSite + "/PcSoft/UpdateChkAuthInfo.php";

                string strResult = "";
                string contentType = "application/x-www-form-urlencoded; charset=utf-8";
                // Unlike ChkAuthInfo, this method does not rethrow failures; they are written to
                // the console, and the method returns false.
                MyHttpWebRequest.SendRequest(url, MyHttpWebRequest.EnumReqMethod.POST, data, cookie, contentType, out strResult);

                Console.WriteLine(strResult);
                // Only "true" confirms the removal; any other reply falls through to false.
                if (strResult.Trim().ToLower() == "true")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("UpdateServAuthInfo() Error: " + ex.Message);
            }
            return false;
        }
    }
}
