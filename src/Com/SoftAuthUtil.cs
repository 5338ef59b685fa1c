/*
 * Builds a machine fingerprint for licensing and reads or writes length-prefixed strings on a USB
 * dongle. GetHwMsg gathers the CPU ID and MAC addresses inside a loading-screen callback,
 * normalises them and returns the MAC followed by the CPU ID, also handing back the raw pieces.
 * RdStrEx and WrData share one layout on the dongle: a length byte at addr and the string bytes
 * from addr + 1. Data written by WrData is read back by RdStrEx with the same addr and keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoftKeyYT88Helper;
using Loading;
using ComputerMsg;

namespace Com
{
    class SoftAuthUtil
    {
        /// <summary>
        /// 获取电脑硬件信息
        /// </summary>
        /// <param name="fAppLoad"></param>
        /// <param name="cpuIdStr"></param>
        /// <param name="macAddrList"></param>
        /// <returns></returns>
        public static string GetHwMsg(bool fAppLoad, out string cpuIdStr, out List<string> macAddrList)
        {
            // The outputs and return value are set after ShowLoading returns, from locals the
            // callback fills; any the callback has not set by then stay empty.
            string hwMsg = string.Empty;
            string macAddr = string.Empty;
            string getCpuId = string.Empty;
            List<string> getMacAddrList = new List<string>();

            string mText = "正在处理中...";
            if (fAppLoad) { mText = "正在初始化..."; }

            LoadingHelper.ShowLoading(mText, (p) =>
            {
                try
                {
                    GetHardwareMsg gHwMsg = new GetHardwareMsg();
                    getCpuId = gHwMsg.GetCpuID();
                }
                catch (Exception ex1)
                {
                    Console.WriteLine("获取电脑硬件信息失败:" + ex1.Message);
                }

                // A CPU ID of "unknow" counts as no ID, so it adds nothing to the fingerprint.
                if (getCpuId.Equals("unknow"))
                { getCpuId = string.Empty; }

                // 获取电脑Mac地址
                try
                {
                    macAddr = GetHardwareMsg.GetMacAddressByNetworkInformation();
                }
                catch (Exception)
                {
                    macAddr = string.Empty;
                }

                // Mac地址获取不到，获取MAC列表取第一个
                try
                {
                    getMacAddrList = GetHardwareMsg.GetMacListByNetworkInterface();
                }
                catch (Exception ex2)
                {
                    Console.WriteLine("获取MAC列表出错：" + ex2.Message);
                }

                // 过滤Mac地址中的 “：”
                if (macAddr.Contains(":"))
                { macAddr = macAddr.Replace(":", ""); }
                else if (macAddr.Contains("-"))
                { macAddr = macAddr.Replace("-", ""); }
                else if (macAddr.Contains("："))
                { macAddr = macAddr.Replace("：", ""); }

                // Only the first separator kind found was removed above, checked as colon, then
                // hyphen, then full-width colon, so 00-1A-2B became 001A2B. The list is used only
                // when the single lookup gave nothing, and its first entry is taken as returned,
                // with no separator removal.
                if (string.IsNullOrEmpty(macAddr) && (getMacAddrList != null && getMacAddrList.Count > 0))
                { macAddr = getMacAddrList.First().ToString(); }
            }, null);

            cpuIdStr = getCpuId;
            macAddrList = getMacAddrList;
            // For example, MAC AABBCC and CPU ID 1234 give AABBCC1234; a failed lookup leaves its
            // part empty.
            hwMsg = macAddr + getCpuId;

            return hwMsg;
        }

        public static int RdStrEx(ref string outdata, string UkDevicePath, short addr, string H_KEY, string L_KEY)
        {
            int ks_wrigthan;
            byte bytelenta = 0;
            string x_string1 = "";
            SoftKeyYT88Helper.SoftKeyYT88 m_SoftKeyYT88 = new SoftKeyYT88Helper.SoftKeyYT88();

            // Reads the one-byte length at addr first; a non-zero status returns at once and
            // leaves outdata unchanged.
            ks_wrigthan = m_SoftKeyYT88.YRead(ref bytelenta, addr, H_KEY, L_KEY, UkDevicePath);
            if (ks_wrigthan != 0)
                return ks_wrigthan;
            // The string starts at addr + 1 and is read for exactly the stored length.
            ks_wrigthan = m_SoftKeyYT88.YReadString(ref x_string1, (short)(addr + 1), bytelenta, H_KEY, L_KEY, UkDevicePath);
            outdata = x_string1.ToString();
            return ks_wrigthan;
        }
        public static int WrData(string indata, int addr, string UkDevicePath, string H_KEY, string L_KEY)
        {
            int ks_rigthan;
            byte x_strinalen;
            SoftKeyYT88Helper.SoftKeyYT88 m_SoftKeyYT88 = new SoftKeyYT88Helper.SoftKeyYT88();
            // The string goes to addr + 1 before the length byte goes to addr, so a failed string
            // write returns early and never changes the stored length.
            ks_rigthan = (byte)m_SoftKeyYT88.YWriteString(indata, addr + 1, H_KEY, L_KEY, UkDevicePath);
            if (ks_rigthan != 0)
                return ks_rigthan;

            x_strinalen = (byte)SoftKeyYT88.lstrlenA(indata);
            ks_rigthan = m_SoftKeyYT88.YWrite(x_strinalen, addr, H_KEY, L_KEY, UkDevicePath);
            return ks_rigthan;
        }
    }
}
