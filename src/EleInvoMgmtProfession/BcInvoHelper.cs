/*
 * Turns the URL from a blockchain e-invoice QR code into invoice details by posting its query
 * values to the issuing tax server. AnalyzeBcInvoData checks the host, builds the request from the
 * URL's own scheme and host, and fills a GlobalVars.ParseInvoInfoClass from the JSON reply. That
 * object is returned through the implicit conversion to BcInvoVeriResClass. Money fields arrive in
 * fen and leave as two-decimal strings, and the time goes through UnixTimeToDateTime. A rejected
 * host, a failed parse or a non-zero retcode ends in an exception rather than a partial result.
 */
using Com.Vars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Specialized;
using System.Web;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 区块链电子发票工具类
    /// </summary>
    public class BcInvoHelper
    {
        /// <summary>
        /// 区块链电子发票的查询结果
        /// </summary>
        public class BcInvoVeriResClass
        {
            public string BcInvoRegion = "";        //所属地区
            public string BcInvoDispName = "";      //发票类型名称
            public string BcfpCode = "";            //发票代码
            public string BcfpNo = "";              //发票号码
            public string BcfpAmnt = "";            //金额
            public string BcfpDate = "";            //开票日期
            public string BcfpHashCode = "";        //校验码(交易哈希后5位)
            public string BcfpTaxAndAmnt = "";      //价税合计
            public string BcfpTaxAmnt = "";         //税额
            public string BcfpSelerName = "";       //销方名称
            public string BcfpSellerTaxNo = "";     //销方税号
            public string BcfpBuyerName = "";       //购方名称
            public string BcfpState = "";           //发票状态

            /// <summary>
            /// Lets AnalyzeBcInvoData return its ParseInvoInfoClass directly. Each result field
            /// takes the matching parsed field, so a field the reply lacked keeps whatever the
            /// source object held.
            /// </summary>
            public static implicit operator BcInvoVeriResClass(GlobalVars.ParseInvoInfoClass info)
            {
                return new BcInvoVeriResClass()
                {
                    BcInvoRegion = info.BcInvoRegion,
                    BcInvoDispName = info.InvoType,
                    BcfpCode = info.InvoCode,
                    BcfpNo = info.InvoNo,
                    BcfpAmnt = info.InvoNoTaxAmnt,
                    BcfpDate = info.InvoDate,
                    BcfpHashCode = info.InvoChksumCode,
                    BcfpTaxAndAmnt = info.InvoIncTaxAmnt,
                    BcfpTaxAmnt = info.InvoTaxAmnt,
                    BcfpSelerName = info.InvoSellerName,
                    BcfpSellerTaxNo = info.InvoSellerTaxNo,
                    BcfpBuyerName = info.InvoBuyerName,
                    BcfpState = info.InvoState
                };
            }
        }

        /// <summary>
        /// 通过解析电子发票二维码中的信息并请求对应税局服务器 返回发票信息
        /// </summary>
        /// <param name="qrUrl">二维码url</param>
        /// <returns></returns>
        public BcInvoVeriResClass AnalyzeBcInvoData(string qrUrl)
        {
            GlobalVars.ParseInvoInfoClass ret = new GlobalVars.ParseInvoInfoClass();

            Uri uri = new Uri(qrUrl);
            // 区块链普通电子发票 域名采用固定规则 
            // bcfpxx.beijing.chinatax.gov.cn
            // bcfpxz.tibet.chinatax.gov.cn
            // bcfpsh.zjgs.chinatax.gov.cn
            // bcfpnm.jiangsu.chinatax.gov.cn
            // bcfpjs.guangdong.chinatax.gov.cn
            // bcfpsz.guangdong.chinatax.gov.cn
            // bcfpgz.guangdong.chinatax.gov.cn
            // bcfpxm.guangdong.chinatax.gov.cn
            // bcfpsh.shanghai.chinatax.gov.cn
            if (!uri.Host.StartsWith("bcfp") || !uri.Host.EndsWith(".chinatax.gov.cn", StringComparison.OrdinalIgnoreCase))
            {
                // 不是区块链电子普通发票
                Console.WriteLine("不是区块链电子普通发票");
                // Reached when the host does not start with bcfp (a case-sensitive test) or lacks
                // the tax domain suffix (compared ignoring case). No request is sent.
                throw new Exception("未成功识别该票据类型：bcfp");
            }
            var firArr = uri.Host.Split('.');
            // The second label of the host is taken as the region: for a host a.b.c.d the region
            // is b.
            ret.BcInvoRegion = firArr.Length >= 2 ? firArr[1] : "";
            try
            {
                // bill_num, total_amount and hash come from the QR query string. A missing key
                // yields null, and hash is sent under the name tx_hash.
                NameValueCollection postParam = HttpUtility.ParseQueryString(uri.Query);

                /* 发送请求 */
                var client = new RestClient(uri.Scheme + "://" + uri.Host + "/dzswj/bers_ep_web/query_bill_detail");
                var request = new RestRequest(Method.POST);
                request.AddParameter("bill_num", postParam["bill_num"]);
                request.AddParameter("total_amount", postParam["total_amount"]);
                request.AddParameter("tx_hash", postParam["hash"]);
                var postRsp = client.Execute(request);
                // A null result leads to the error branch below. A body that is not a JSON object
                // throws here and reaches the catch.
                var retData = (JObject)JsonConvert.DeserializeObject(postRsp.Content);
                // 解析数据
                if (null != retData && null != retData["retcode"] && retData["retcode"].ToString() == "0")
                {
                    ret.InvoType = "区块链电子发票";
                    // Reused for each money field. Every amount is an integer count of fen scaled
                    // by 0.01, so 12345 becomes 123.45.
                    double amount = 0;
                    var qryData = retData["bill_record"];
                    if (null != qryData)
                    {
                        if (null != qryData["time"])
                        {
                            // The time is read as Unix seconds and formatted as a local date. For
                            // example, 86400 gives 1970-01-02 in a zone at or ahead of UTC.
                            DateTime dt = UnixTimeToDateTime(qryData.Value<long>("time"));
                            ret.InvoDate = dt.ToString("yyyy-MM-dd");
                        }
                        if (null != qryData["bill_code"])
                        {
                            ret.InvoCode = qryData["bill_code"].ToString();
                        }
                        if (null != qryData["bill_num"])
                        {
                            ret.InvoNo = qryData["bill_num"].ToString();
                        }
                        if (null != qryData["amount"])
                        {
                            amount = qryData.Value<int>("amount") * 0.01;
                            ret.InvoNoTaxAmnt = amount.ToString("0.00");
                        }
                        if (null != qryData["tx_hash"])
                        {
                            var tx = qryData["tx_hash"].ToString();
                            // The checksum is the last five characters of the transaction hash:
                            // abcdef12 gives def12. A hash of five or fewer characters is used
                            // whole.
                            if (tx.Length > 5)
                            {
                                ret.InvoChksumCode = tx.Substring(tx.Length - 5, 5);
                            }
                            else
                            {
                                ret.InvoChksumCode = tx;
                            }
                        }
                        if (null != qryData["total_amount"])
                        {
                            // 电子发票 total_amount 为含税金额（单位：分）
                            amount = qryData.Value<int>("total_amount") * 0.01;
                            ret.InvoIncTaxAmnt = amount.ToString("0.00");
                        }
                        if (null != qryData["tax_amount"])
                        {
                            amount = qryData.Value<int>("tax_amount") * 0.01;
                            ret.InvoTaxAmnt = amount.ToString("0.00");
                        }
                        if (null != qryData["seller_name"])
                        {
                            ret.InvoSellerName = qryData["seller_name"].ToString();
                        }
                        if (null != qryData["seller_taxpayer_id"])
                        {
                            ret.InvoSellerTaxNo = qryData["seller_taxpayer_id"].ToString();
                        }
                        if (null != qryData["buyer_name"])
                        {
                            ret.InvoBuyerName = qryData["buyer_name"].ToString();
                        }
                        // The state is set only when invalid_mark is present. The trimmed value 0
                        // means issued; any other value means abnormal.
                        if (null != qryData["invalid_mark"])
                        {
                            string state = "已开票";
                            if (qryData["invalid_mark"].ToString().Trim() != "0")
                            {
                                state = "发票异常";
                            }
                            ret.InvoState = state;
                        }
                        // No tax rate is read from the reply, so a fixed placeholder is stored.
                        ret.InvoTaxRate = "***";
                    }
                    // Returned even when bill_record is absent, which leaves only the region and
                    // type filled.
                    return ret;
                }
                else
                {
                    Console.WriteLine("服务端响应错误：{0}", null != retData ? retData["retmsg"] : null);
                    // The server's retmsg, or nothing when the body was not parsed, becomes the
                    // message. This throw is itself caught below.
                    throw new Exception("税局服务端响应错误：" + (null != retData ? retData["retmsg"] : null));
                }
            }
            catch (Exception ex)
            {
                // Every failure inside the try, including the response error above, is logged to
                // the console and passed on to the caller.
                Console.WriteLine("获取失败\r\n" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Unix时间戳转DateTime
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime UnixTimeToDateTime(long time)
        {
            if (time < 0)
            {
                throw new ArgumentOutOfRangeException("time is out of range");
            }
            // The epoch is converted to local time first, so the result is local wall-clock time
            // and depends on the machine's zone offset.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return startTime.AddSeconds(time);
        }
    }
}
