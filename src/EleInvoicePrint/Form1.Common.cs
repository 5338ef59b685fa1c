/*
 * Members of the main window shared by its other files: the nested types
 * (licence key kinds, bill and invoice types, the data classes the entry pages fill), the paths,
 * registry keys and settings file names, the run-time state, and the small helpers for the
 * registry, log files, dialogs, QR codes, PDF text and mail. The values Form1 shares with
 * GlobalVars are declared in Form1.Shared.cs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        #region 嵌套类型

        /// <summary>
        /// 授权信息中的软件型号（授权码第三段）
        /// </summary>
        public static class SoftType
        {
            public const string EleInvoMgmtProfVerCpu = "EleInvoMgmtProfVerCpu";       //电脑硬件授权的专业版
            public const string EleInvoMgmtProfVerUsb = "EleInvoMgmtProfVerUsb";       //加密锁授权的专业版
            public const string PrivonorAllSoftUsb = "PrivonorAllSoftUsb";             //加密锁授权的全系列软件
        }

        /// <summary>
        /// 当前录入的票据大类
        /// </summary>
        public enum CurInputBillTypeEnum
        {
            NULL,
            INPUT_INVO,         //发票
            INPUT_ELE_BILL,     //财政电子票据
        }

        /// <summary>
        /// 当前录入的发票二维码类别
        /// </summary>
        public enum CurInputInvoTypeEnum
        {
            NULL,
            VAT_INVO,           //增值税发票二维码
            BCFP_INVO,          //区块链电子发票（二维码为网址）
            LOC_TAT_INVO,       //地方通用电子发票（5段二维码）
        }

        /// <summary>
        /// 发票源文件归档方式，配置中以名称保存
        /// </summary>
        public enum InvoFileSaveWayEnum
        {
            LOCAL_SAVE,
            REMOTE_SAVE,        //局域网共享路径
        }

        /// <summary>
        /// 发票类型代码（二维码第二段），与字符串比较
        /// </summary>
        public static class InvoTpyeEnum
        {
            public const string ZZS_ZYFP = "01";            //增值税专用发票
            public const string JDCXSTYFP = "03";           //机动车销售统一发票
            public const string ZZS_DZZYFP = "08";          //增值税电子专用发票
            public const string ZZS_JSFP = "11";            //增值税普通发票(卷票)
            public const string ESCXSTYFP = "15";           //二手车销售统一发票
            public const string ZZS_DZPTFP_EXT = "32";      //电子发票(普通发票)，二维码金额为价税合计
            public const string DFTY_DZPTFP = "DFTY";       //地方通用电子发票，二维码中无类型代码
        }

        /// <summary>
        /// 区块链发票在线解析结果
        /// </summary>
        public class BcInvoVeriRetValClass
        {
            public string InvoType = "";
            public string InvoCode = "";
            public string InvoNo = "";
            public string InvoNoTaxAmnt = "";
            public string InvoDate = "";
            public string InvoHashCode = "";
            public string InvoTaxAmnt = "";
            public string InvoIncTaxAmnt = "";
            public string SellerName = "";
            public string SellerTaxNo = "";
            public string BuyerName = "";
            public string InvoState = "";
        }

        /// <summary>
        /// 由服务器解析二维码得到的票据数据
        /// </summary>
        public class BillDatFromServClass
        {
            public bool fGetFromServ = false;
            public string BillCode = "";
            public string BillNo = "";
            public string BillChksum = "";
            public string BillDate = "";
            public string BillNoTaxAmnt = "";
            public string BillIncTaxAmnt = "";
            public string BillBuyer = "";
            public string BillBuyerTaxNo = "";
            public string BillSeller = "";
            public string BillTypeStr = "";
            public CurInputBillTypeEnum CurInputBillTypeEnum = CurInputBillTypeEnum.NULL;
        }

        public class MailMsgClass
        {
            public string fromEmail = "";
            public string fromEmailPwd = "";
            public string toEmail = "";
            public string subject = "";
            public string body = "";
        }

        /// <summary>
        /// 查验方式1（请求方式）的查验参数
        /// </summary>
        public class InvoCheckParaClass
        {
            public TabPage OriginTabControlPage = null;     //查验完成后返回的界面
            public string InvoCode = "";
            public string InvoNo = "";
            public string InvoDate = "";
            public string InvoAmnt = "";
            public string InvoCheckCode = "";
            public string InvoTpye = "";
            public string sfmc = "";
            public string area = "";
            public string servIp = "";
            public string yzmSj = "";
            public string index = "";
            public CookieContainer cookie = new CookieContainer();
            public string InvoTaxAmnt = "";
            public string InvoTaxAndAmnt = "";
            public string InvoTaxRate = "";
            public bool fMutipleTaxTate = false;
            public string InvoSalerName = "";
            public string InvoBuyerName = "";
            public string InvoBuyerTaxNo = "";
            public string InvoInvalid = "";
        }

        /// <summary>
        /// MiniSQL数据库自动备份计划（ini配置）
        /// </summary>
        public class MsSqlPlanBakClass
        {
            public string autoStart = "";
            public string autoRun = "";
            public string bakupWeekPeriod = "";
            public string bakupTime = "";
            public int bakupCnt = 5;
            public string bakupPath = "";
        }

        /// <summary>
        /// SQLite数据库自动备份计划
        /// </summary>
        public class SqlitePlanClass
        {
            public string bakupTime = "";
            public string bakupPath = "";
            public int bakupCnt = 5;
        }

        /// <summary>
        /// OEM定制信息
        /// </summary>
        public class OemInfoClass
        {
            public bool fOemEn = false;
            public bool fOemSelTel = false;
            public bool fOemSelQQ = false;
            public bool fOemSelWx = false;
            public string OemCompanyName = "";
            public string OemTel = "";
            public string OemQQ = "";
            public string OemWx = "";
            public string SoftPrefix = "";
            public string CompanySite = "";
        }

        /// <summary>
        /// 窗体及主要面板的初始位置和大小
        /// </summary>
        public class ResizeFormSizeClass
        {
            public int SoftInitWidth;
            public int SoftInitHeight;
            public int SoftInitLeft;
            public int SoftInitTop;
            public int HomePageHeaderPanelInitLeft;
            public int HomePageHeaderPanelInitTop;
            public int HomePageLoginPanelInitLeft;
            public int HomePageLoginPanelInitTop;
            public int HomePageQrCodePanelInitLeft;
            public int HomePageQrCodePanelInitTop;
            public int InvoDatInputPanelInitLeft;
            public int InvoDatInputPanelInitTop;
        }
        #endregion

        #region 授权相关
        public static string RegPathBak = "Software\\fennevel\\EleInvoAcctBak";        //授权信息备份注册表项（HKEY_CURRENT_USER下）
        public static string DelRegPath = "Software\\fennevel\\EleInvoAcctChk";        //服务器授权检测时间注册表项
        public static string AuthFileBakPath = "C:\\Users\\Public\\Documents\\Microsoft\\Cmd\\CurrentControlSet\\MsCfg\\";
        public static string AuthInfoBakFile = AuthFileBakPath + "Faib.dll";
        /// <summary>
        /// 授权码的RSA密钥：此处不含可用的密钥，任何授权码都无法通过验证
        /// </summary>
        public static string privatekey = string.Empty;
        public static string publickey = string.Empty;
        public static string keyid = string.Empty;                 //本机硬件信息或加密锁ID
        public static string DevicePath = string.Empty;            //加密锁设备路径
        public static SoftKeyYT88Helper.SoftKeyYT88 mSoftkey = new SoftKeyYT88Helper.SoftKeyYT88();
        public static bool fIsTesting = false;
        public static bool fGameOver = false;                      //授权或试用已结束
        public static int CheckDateOverCnt = 0;
        public static string ServPersonContactInfo = "QQ：10000001\r\n";
        public static string ServPersonQQContactInfo = "10000001";
        public static string OemConfDbFullName = "OemCfg.mdb";
        public static string OemInfoDbPsw = string.Empty;
        public static OemInfoClass OemInfo = new OemInfoClass();
        #endregion

        #region 文件与路径
        public static string ErrLogFile = Utility.UtilityHeper.ErrLogFile;   //与UtilityHeper.WrErrLog写同一个日志文件
        public static string RepeatFiles = "重复的发票文件.txt";
        public static string CanNotRecognizeFile = "无法识别的发票文件.txt";
        public static string UnqualifiedFileReportFile = "不合格的发票文件.txt";
        public static string SqliteCfgFileName = "SqliteCfg.xml";
        public static string WxConnCfgFile = "WxConnCfg.dat";
        public static string databaseExeName = "MsSqlEleInvMgmtPro.exe";
        public static string databaseExeNameNoExe = "MsSqlEleInvMgmtPro";
        public static string TempFilePath = string.Empty;
        public static string EleInvoOrigFileDir = string.Empty;
        public static string ProcFileMoveDir = string.Empty;
        public static string InvoOrgFileNewFullName = string.Empty;
        public static string InvoOrgFileSaveFullPath = string.Empty;
        public static string RenameInvoFileOptStr = string.Empty;
        #endregion

        #region 运行参数
        public static MsSqlPlanBakClass MsSqlPlanBak = new MsSqlPlanBakClass();
        public static SqlitePlanClass SqlitePlan = new SqlitePlanClass();
        public static ResizeFormSizeClass ResizeFormSize = new ResizeFormSizeClass();
        public static InvoCheckParaClass InvoCheckPara = new InvoCheckParaClass();
        public static string RemoteServSocketIp = string.Empty;
        public static string RemoteServSocketPort = "6688";         //服务器端口号默认值
        public static string CurServSocketIp = string.Empty;
        public static string CurServSocketPort = string.Empty;
        public static List<string> CurPcInuseIpv4List = new List<string>();
        public static int SelIpIndex = 0;
        public static string ConnWxWsIp = string.Empty;
        public static int ConnWxWsPort = 8090;                      //小程序连接的WebSocket端口，被占用时递增
        public static int MaxWxClientConn = 1;
        public static string DispWxMsgFromServ = string.Empty;
        public static List<SuperWebSocket.WebSocketSession> WsSessionList = new List<SuperWebSocket.WebSocketSession>();
        SuperWebSocket.WebSocketServer webSocketServ = null;
        public static bool WxServRestartOk = false;
        public static EleInvoMgmtProfession.QryRecForm QryRecFrm = null;
        NomalEleInvoiceManage.FormQueryPerson FormQry = null;                  //报销人选择窗口，首次使用时创建
        BillDatFromServClass BillDatFromServ = new BillDatFromServClass();
        #endregion

        #region 录入界面
        public static string[] SlvArr = new string[] { "13%", "9%", "6%", "5%", "3%", "1%", "0%", "免税", "不征税" };
        public static string InputInvoTypeCode = string.Empty;
        public static string BlockchainInvoiceRegion = string.Empty;
        public static bool fGfmcErr = false;
        public static bool fCheckedInvoInfoHasSaved = false;
        string getGfmcStr = string.Empty;        //购方名称
        string getGfshStr = string.Empty;        //购方税号
        string UserMgmtDgvCellValBak = string.Empty;
        string ExpPersonMgmtDgvCellValBak = string.Empty;
        public static string InputInvoInfoWayStr = string.Empty;
        /// <summary>
        /// 录入方式及其保存到记录中的名称
        /// </summary>
        public static Dictionary<InputInvoInfoWayEnum, string> InputInvoInfoWayDic = new Dictionary<InputInvoInfoWayEnum, string>()
        {
            { InputInvoInfoWayEnum.MANUAL_INPUT, "手工录入" },
            { InputInvoInfoWayEnum.WX_SCAN_INPUT, "微信扫码录入" },
            { InputInvoInfoWayEnum.RD_PDF_OFD_INPUT, "读取PDF发票" },
            { InputInvoInfoWayEnum.CODE_SCANNER_INPUT, "扫码录入" },
        };
        /// <summary>
        /// 发票类型代码与发票类型名称
        /// </summary>
        public static Dictionary<string, string> ExtInvoTypeDic = new Dictionary<string, string>()
        {
            { InvoTpyeEnum.ZZS_ZYFP, "增值税专用发票" },
            { InvoTpyeEnum.JDCXSTYFP, "机动车销售统一发票" },
            { "04", "增值税普通发票" },
            { InvoTpyeEnum.ZZS_DZZYFP, "增值税电子专用发票" },
            { "10", "增值税电子普通发票" },
            { InvoTpyeEnum.ZZS_JSFP, "增值税普通发票(卷票)" },
            { "14", "增值税电子普通发票(通行费)" },
            { InvoTpyeEnum.ESCXSTYFP, "二手车销售统一发票" },
            { "31", "电子发票(增值税专用发票)" },
            { InvoTpyeEnum.ZZS_DZPTFP_EXT, "电子发票(普通发票)" },
            { InvoTpyeEnum.DFTY_DZPTFP, "通用电子发票" },
        };
        /// <summary>
        /// 发票类型名称与类型代码，查验时记录
        /// </summary>
        public static Dictionary<string, string> InvoTypeDic = ReverseDic(ExtInvoTypeDic);
        /// <summary>
        /// 操作员管理列表及导入导出Excel的表头，与userMsg表字段一一对应
        /// </summary>
        public static string[] OprDgvHeaderName = new string[] { "工号", "姓名", "密码", "邮箱", "手工录入权限", "扫码录入权限", "报销人管理权限", "删除记录权限",
            "读取PDF录入权限", "修改记录权限", "仅查询本人录入", "修改系统设置权限" };
        public static string[] OperDbFieldName = new string[] { "userNo", "userName", "userPsw", "userEmail", "manInputPermission", "scanInputPermission", "bxrManagePermission", "recDelPermission",
            "RdPdfWayInput", "ModifyRec", "OnlyQryOwnInputDat", "AllowModifySetCfg" };
        public static Color[] TipsColorsArr = new Color[] { Color.DeepPink, Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.DarkViolet };
        public static int NoticeTipsPbFlashDelay = 0;
        public static int QrBarFlashDelay = 0;
        #endregion

        #region 注册表
        /// <summary>
        /// 读取HKEY_CURRENT_USER下regPath项的值，不存在时返回空串
        /// </summary>
        public static string ReadReg(string regPath, string name) => Utility.UtilityHeper.ReadReg(regPath, name);

        /// <summary>
        /// 写入HKEY_CURRENT_USER下regPath项的值，项不存在时创建
        /// </summary>
        /// <param name="fShowErrMsg">写入失败时是否弹框提示</param>
        public static bool ModifyReg(string regPath, string name, string value, bool fShowErrMsg = true) => Utility.UtilityHeper.ModifyReg(regPath, name, value, fShowErrMsg);

        /// <summary>
        /// 删除HKEY_CURRENT_USER下regPath项的值
        /// </summary>
        public static bool DelReg(string regPath, string name) => Utility.UtilityHeper.DelReg(regPath, name);
        #endregion

        #region 授权辅助
        /// <summary>
        /// 本机硬件信息（MAC地址+CPU ID）
        /// </summary>
        public static string getHwMsg(bool fAppLoad)
        {
            string cpuId;
            List<string> macList;
            return Com.SoftAuthUtil.GetHwMsg(fAppLoad, out cpuId, out macList);
        }

        /// <summary>
        /// 从当前加密锁的addr处读取字符串
        /// </summary>
        public static int readstringex(ref string outdata, short addr, string hKey, string lKey)
        {
            return Com.SoftAuthUtil.RdStrEx(ref outdata, DevicePath, addr, hKey, lKey);
        }

        /// <summary>
        /// 向当前加密锁的addr处写入字符串
        /// </summary>
        public static int writeData(string indata, short addr, string hKey, string lKey)
        {
            return Com.SoftAuthUtil.WrData(indata, addr, DevicePath, hKey, lKey);
        }

        /// <summary>
        /// 通知服务器本机授权已清除
        /// </summary>
        public static void UpdateServAuthInfo(string softVer, string id, string usbKeyNo, string forbIp)
        {
            Utility.CommWithServ.UpdateServAuthInfo(softVer, id, usbKeyNo, forbIp);
        }

        /// <summary>
        /// 以软件网站响应头中的日期作为网络时间，失败时返回空串
        /// </summary>
        public static string getNetTimeUser()
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Com.Vars.GlobalVars.FyWebSite);
                req.Method = "HEAD";
                req.Timeout = 3000;
                using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
                {
                    DateTime netDt;
                    if (DateTime.TryParse(rsp.Headers["Date"], out netDt))
                    {
                        return netDt.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("获取网络时间失败：" + ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// 在后台从软件网站获取给小程序显示的通知，获取不到时保持默认通知
        /// </summary>
        private void getNoticeFromServ()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;
                        string notice = wc.DownloadString(Com.Vars.GlobalVars.FyWebSite + "/PcSoft/EleInvoAcct/GetNotice.php").Trim();
                        if (!notice.Contains("<html") && !notice.Contains("访问被拒绝"))
                        {
                            DispWxMsgFromServ = notice;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("获取通知失败：" + ex.Message);
                }
            });
        }
        #endregion

        #region 通用方法
        /// <summary>
        /// 向文本文件末尾追加一行
        /// </summary>
        public static void AppendNewData2TxtFile(string fileName, string data)
        {
            try
            {
                File.AppendAllText(fileName, data + "\r\n", Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Console.WriteLine("写入文件" + fileName + "失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 清空文本文件内容，文件不存在时创建空文件
        /// </summary>
        public static void ClearFileContent(string fileName)
        {
            try
            {
                File.WriteAllText(fileName, string.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine("清空文件" + fileName + "失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 按当前数据库类型检查数据库能否连接
        /// </summary>
        public static bool CheckDbConnState()
        {
            if (DbType == dbTypeEnum.SQLITE)
            {
                return SQLiteUtil.SQLiteHelper.CheckConnState(SQLiteUtil.SQLiteHelper.CfgDbFullName)
                    && SQLiteUtil.SQLiteHelper.CheckConnState(SQLiteUtil.SQLiteHelper.RecDbFullName);
            }
            return ElneTo.DatabaseHelp.SqlServerHelp.SqlServIsRunning(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, "master");
        }

        /// <summary>
        /// 是否为数字串
        /// </summary>
        /// <param name="fAllowDecimal">是否允许带小数部分</param>
        public static bool IsNumeric(string str, bool fAllowDecimal)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            return Regex.IsMatch(str, fAllowDecimal ? @"^\d+(\.\d+)?$" : @"^\d+$");
        }

        /// <summary>
        /// 凭证号递增：末尾一段数字加1（保留前导零，全为9时进位加长），其前后的非数字部分不变；不含数字时原样返回
        /// </summary>
        public static string IncVoucherNoDigits(string str)
        {
            int numEnd = str.Length;
            while (numEnd > 0 && (str[numEnd - 1] < '0' || str[numEnd - 1] > '9'))
                numEnd--;
            int numStart = numEnd;
            while (numStart > 0 && str[numStart - 1] >= '0' && str[numStart - 1] <= '9')
                numStart--;
            if (numStart == numEnd)
                return str;
            char[] digits = str.Substring(numStart, numEnd - numStart).ToCharArray();
            int pos = digits.Length - 1;
            while (pos >= 0 && digits[pos] == '9')
            {
                digits[pos] = '0';
                pos--;
            }
            if (pos >= 0)
                digits[pos]++;
            return str.Substring(0, numStart) + (pos < 0 ? "1" : "") + new string(digits) + str.Substring(numEnd);
        }

        /// <summary>
        /// 取字符串末尾len个字符，不足时返回整串
        /// </summary>
        public static string GetLastStr(string str, int len)
        {
            if (str.Length <= len)
            {
                return str;
            }
            return str.Substring(str.Length - len);
        }

        /// <summary>
        /// 选择文件夹，取消时返回空串
        /// </summary>
        public static string SelectPath(string description) => Utility.UtilityHeper.SelectPath(description);

        /// <summary>
        /// 选择文件，取消时返回空串
        /// </summary>
        public static string SelectFile(string title, string filter) => Utility.UtilityHeper.SelectFile(title, filter);

        /// <summary>
        /// 识别图片中的二维码，识别不到时返回空串
        /// </summary>
        public static string ReadQRCode(MemoryStream ms)
        {
            ms.Position = 0;
            using (Bitmap bmp = new Bitmap(ms))
            {
                ZXing.BarcodeReader reader = new ZXing.BarcodeReader();
                reader.Options.TryHarder = true;
                reader.Options.CharacterSet = "UTF-8";
                reader.Options.PossibleFormats = new List<ZXing.BarcodeFormat>() { ZXing.BarcodeFormat.QR_CODE };
                ZXing.Result result = reader.Decode(bmp);
                return result == null ? string.Empty : result.Text;
            }
        }

        /// <summary>
        /// PDF文件全部页面的文本
        /// </summary>
        public static string getPdfFullContent(string fileName)
        {
            Spire.Pdf.PdfDocument doc = new Spire.Pdf.PdfDocument();
            doc.LoadFromFile(fileName);
            StringBuilder content = new StringBuilder();
            for (int i = 0; i < doc.Pages.Count; i++)
            {
                content.Append(doc.Pages[i].ExtractText());
            }
            doc.Close();
            return content.ToString();
        }

        /// <summary>
        /// 通过发件邮箱的SMTP服务器发送邮件，结果弹框提示
        /// </summary>
        public static void SendMail(MailMsgClass msg)
        {
            try
            {
                string host = "smtp." + msg.fromEmail.Substring(msg.fromEmail.IndexOf('@') + 1);
                using (MailMessage mail = new MailMessage(msg.fromEmail, msg.toEmail, msg.subject, msg.body))
                using (SmtpClient client = new SmtpClient(host))
                {
                    mail.BodyEncoding = Encoding.UTF8;
                    mail.SubjectEncoding = Encoding.UTF8;
                    client.EnableSsl = true;
                    client.Credentials = new NetworkCredential(msg.fromEmail, msg.fromEmailPwd);
                    client.Send(mail);
                }
                MessageBox.Show("邮件已发送，请登录邮箱查收！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("邮件发送失败！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static Dictionary<string, string> ReverseDic(Dictionary<string, string> dic)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in dic)
            {
                ret[item.Value] = item.Key;
            }
            return ret;
        }
        #endregion
    }
}
