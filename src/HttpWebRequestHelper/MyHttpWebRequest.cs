/*
 * Sends a form request to a web page and hands back the reply text. The fields are URL-encoded
 * (UTF-8): in the body for POST, in the query string for GET. The caller's cookie container keeps
 * the session. Network errors and error replies throw, as WebException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace HttpWebRequestHelper
{
    public class MyHttpWebRequest
    {
        /// <summary>
        /// 请求方式
        /// </summary>
        public enum EnumReqMethod
        {
            GET,
            POST,
        }

        /// <summary>
        /// 超时时间(毫秒)
        /// </summary>
        public static int Timeout = 15000;

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="method">请求方式</param>
        /// <param name="data">表单字段</param>
        /// <param name="cookie">Cookie容器</param>
        /// <param name="contentType">POST内容类型</param>
        /// <param name="result">返回的内容</param>
        public static void SendRequest(string url, EnumReqMethod method, Dictionary<string, string> data, CookieContainer cookie, string contentType, out string result)
        {
            string form = data == null ? string.Empty
                : string.Join("&", data.Select(kv => HttpUtility.UrlEncode(kv.Key, Encoding.UTF8) + "=" + HttpUtility.UrlEncode(kv.Value ?? string.Empty, Encoding.UTF8)));
            if (method == EnumReqMethod.GET && form.Length > 0)
            {
                url += (url.Contains("?") ? "&" : "?") + form;
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method.ToString();
            request.CookieContainer = cookie ?? new CookieContainer();
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            if (method == EnumReqMethod.POST)
            {
                byte[] body = Encoding.UTF8.GetBytes(form);
                request.ContentType = string.IsNullOrEmpty(contentType) ? "application/x-www-form-urlencoded; charset=utf-8" : contentType;
                request.ContentLength = body.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(body, 0, body.Length);
                }
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream resStream = response.GetResponseStream())
            {
                // 回复未注明字符集时按UTF-8读取
                Encoding enc = Encoding.UTF8;
                string contentTypeRet = response.ContentType ?? string.Empty;
                int pos = contentTypeRet.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                if (pos >= 0)
                {
                    try
                    {
                        enc = Encoding.GetEncoding(contentTypeRet.Substring(pos + 8).Split(';')[0].Trim().Trim('"'));
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                using (StreamReader reader = new StreamReader(resStream, enc))
                {
                    result = reader.ReadToEnd();
                }
            }
        }
    }
}
