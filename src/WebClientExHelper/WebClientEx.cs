/*
 * A WebClient whose requests give up after the time the caller sets, in milliseconds, instead of
 * WebClient's default of 100 seconds.
 */
using System;
using System.Net;

namespace WebClientExHelper
{
    public class WebClientEx : WebClient
    {
        /// <summary>
        /// 超时时间(毫秒)
        /// </summary>
        public int Timeout { get; set; }

        public WebClientEx(int timeout)
        {
            Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            if (request is HttpWebRequest httpRequest)
            {
                httpRequest.ReadWriteTimeout = Timeout;
            }
            return request;
        }
    }
}
