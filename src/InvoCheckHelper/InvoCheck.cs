/*
 * Invoice verification helper. getSwjg finds the tax region an invoice or fiscal bill code
 * belongs to from the region digits of the code (GB/T 2260 province codes, plus the five cities
 * with their own tax bureau), for the area display and the code check before saving.
 * GetCheckCodePic and GetInvoData stand in for the tax office's request interface (verification
 * way 1), which is not reachable here: they throw, and the callers show the failure and point
 * to verification way 2.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json.Linq;

namespace InvoCheckHelper
{
    public static class InvoCheck
    {
        private static readonly Dictionary<string, string> CityRegionDic = new Dictionary<string, string>()
        {
            { "2102", "大连" }, { "3302", "宁波" }, { "3502", "厦门" }, { "3702", "青岛" }, { "4403", "深圳" },
        };

        private static readonly Dictionary<string, string> ProvRegionDic = new Dictionary<string, string>()
        {
            { "11", "北京" }, { "12", "天津" }, { "13", "河北" }, { "14", "山西" }, { "15", "内蒙古" },
            { "21", "辽宁" }, { "22", "吉林" }, { "23", "黑龙江" },
            { "31", "上海" }, { "32", "江苏" }, { "33", "浙江" }, { "34", "安徽" }, { "35", "福建" }, { "36", "江西" }, { "37", "山东" },
            { "41", "河南" }, { "42", "湖北" }, { "43", "湖南" }, { "44", "广东" }, { "45", "广西" }, { "46", "海南" },
            { "50", "重庆" }, { "51", "四川" }, { "52", "贵州" }, { "53", "云南" }, { "54", "西藏" },
            { "61", "陕西" }, { "62", "甘肃" }, { "63", "青海" }, { "64", "宁夏" }, { "65", "新疆" },
        };

        /// <summary>
        /// 获取发票（票据）代码所属的税务机关地区
        /// </summary>
        /// <param name="fpdm">12位、10位发票代码或8位财政票据代码</param>
        /// <param name="ckflag">查验标志，调用处均为"0"</param>
        /// <returns>[0]地区名称 [1]地区代码(4位) [2]省级代码(2位)；无法识别时各项为null</returns>
        public static string[] getSwjg(string fpdm, string ckflag)
        {
            string[] ret = new string[3];
            fpdm = (fpdm ?? string.Empty).Trim();
            if (fpdm.Length < 8)
            {
                return ret;
            }
            // 12位代码第2至5位为地区代码，其余代码前4位为地区代码
            string dqdm = fpdm.Length == 12 ? fpdm.Substring(1, 4) : fpdm.Substring(0, 4);
            string name;
            if (!CityRegionDic.TryGetValue(dqdm, out name) && !ProvRegionDic.TryGetValue(dqdm.Substring(0, 2), out name))
            {
                return ret;
            }
            ret[0] = name;
            ret[1] = dqdm;
            ret[2] = dqdm.Substring(0, 2);
            return ret;
        }

        /// <summary>
        /// 获取查验验证码图片（税局查验接口，此处不可用）
        /// </summary>
        public static void GetCheckCodePic(string fpdm, string fphm, CookieContainer cookie, out JObject res, out string servIp, out string area, out string sfmc)
        {
            res = null;
            servIp = area = sfmc = string.Empty;
            throw new InvalidOperationException("无法连接税局查验接口！\r\n请切换“查验方式2”进行查验！");
        }

        /// <summary>
        /// 提交验证码获取发票查验结果（税局查验接口，此处不可用）
        /// </summary>
        public static void GetInvoData(string fpdm, string fphm, string kprq, string kjje, string fplx, string yzm, string yzmSj, string index,
            string area, string servIp, CookieContainer cookie, out JObject res)
        {
            res = null;
            throw new InvalidOperationException("无法连接税局查验接口！\r\n请切换“查验方式2”进行查验！");
        }
    }
}
