/*
 * Checks whether a host answers ping: the host of a web address, or an IP address, is pinged up to
 * tryCnt times, each waiting at most timeout milliseconds; one answer is enough.
 */
using System;
using System.Net.NetworkInformation;

namespace EleInvoicePrint
{
    static class IpConnCheck
    {
        /// <summary>
        /// 多次Ping检查网址或IP是否连通
        /// </summary>
        /// <param name="urlOrIp">网址或IP</param>
        /// <param name="timeout">每次Ping的超时时间(毫秒)</param>
        /// <param name="tryCnt">最多Ping的次数</param>
        public static bool MutiCheckIpIsPing(string urlOrIp, int timeout, int tryCnt)
        {
            string host = urlOrIp.Contains("://") ? new Uri(urlOrIp).Host : urlOrIp.Trim();
            using (Ping ping = new Ping())
            {
                for (int i = 0; i < tryCnt; i++)
                {
                    try
                    {
                        if (ping.Send(host, timeout).Status == IPStatus.Success)
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Ping " + host + " 失败：" + ex.Message);
                    }
                }
            }
            return false;
        }
    }
}
