/*
 * The program's shared state: settings, the logged-in operator, the verification query and its
 * result, the licence state and the lists the forms fill their boxes from. Each value lives here
 * once; Form1 reads and writes the same values under its own names (Form1.Shared.cs forwards them),
 * so a setting changed in a settings control or a form is the one the main window sees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using Com.XmlOp;

namespace Com.Vars
{
    public static class GlobalVars
    {
        #region 枚举
        /// <summary>
        /// 数据库模式（与 Form1.dbTypeEnum 取值顺序一致）
        /// </summary>
        public enum DbTypeEnum
        {
            MSSQL,  //MSSQL(MiniSQL)  数据库
            SQLITE, //SQLITE 数据库
        }

        /// <summary>
        /// 软件工作模式（与 Form1.softWorkModeEnum 取值顺序一致）
        /// </summary>
        public enum SoftWorkModeEnum
        {
            UNKNOW,         //未选定
            SINGLE_VAR,     //单机
            NET_VAR_SERV,   //网络版服务器
            NET_VAR_CLIENT, //网络版客户端
        }

        /// <summary>
        /// 打开查验窗口的来源窗体；主窗体打开时查验结果经主窗体事件返回
        /// </summary>
        public enum OrgFrmEnum
        {
            DLGS_SEL_INVO,
            QRY_FRM,
            MAIN_FRM = DLGS_SEL_INVO,
        }

        /// <summary>
        /// 扫码枪类型
        /// </summary>
        public enum ScannerTypeEnum
        {
            USB,    //USB(键盘方式)扫码枪
            COM,    //串口扫码枪
        }

        /// <summary>
        /// 软件授权状态
        /// </summary>
        public enum SoftAuthState
        {
            NULL,
            TrialEnd,           //试用结束
            PckeyAuthTimeEnd,   //电脑授权到期
            UkeyAuthTimeEnd,    //加密锁授权到期
            SoftNoAllowedUse,   //不允许使用
        }

        /// <summary>
        /// 授权方式：EMPTY 无，PC_HW 电脑硬件授权，USB_KEY 加密锁授权
        /// </summary>
        public enum KEY_TYPE
        {
            EMPTY,
            PC_HW,
            USB_KEY,
        }
        #endregion

        #region 数据类
        /// <summary>
        /// 当前登录的操作员及其权限
        /// </summary>
        public class opUserMsgClass
        {
            public string id = "";
            public string name = "";
            public bool fIsAdminPermCb;            //管理员权限
            public bool fManInputPerm;             //手工录入权限
            public bool fRdPdfWayInputPerm;        //读取PDF录入权限
            public bool fScanInputPerm;            //扫码录入权限
            public bool fBxrManagePerm;            //报销人员管理权限
            public bool fRecDelPerm;               //删除记录权限
            public bool fModifyRecPerm;            //修改记录权限
            public bool fOnlyQryOwnInputDatPerm;   //仅查询自己录入的数据
            public bool fAllowModifySetCfgPerm;    //允许修改系统设置
        }

        /// <summary>
        /// 发票查验的查询参数（由打开查验窗口的窗体填写）
        /// </summary>
        public class QueryParasClass
        {
            public string fpdm = "";                //发票代码
            public string fphm = "";                //发票号码
            public string kprq = "";                //开票日期
            public string jym = "";                 //校验码(或金额)
            public string ExcelExportDefPath = "";  //查验结果Excel默认保存路径
            public bool fAutoExportExcel;           //查验后自动导出Excel
            public OrgFrmEnum OrgFrmName;           //来源窗体
            public bool fInvoVeriFormInited;        //查验窗口已初始化
        }

        /// <summary>
        /// 发票查验结果
        /// </summary>
        public class InvoVeriResClass
        {
            public string InvoType = "";
            public string VeriBuyerName = "";
            public string VeriBuyerTaxNum = "";
            public string VeriSellerName = "";
            public string VeriNoTaxAmnt = "";
            public string VeriTaxAmnt = "";
            public string VeriIncTaxAmnt = "";
            public string VeriTaxRate = "";
            public bool VerifyOk;
            public string VeriResDisp = "";
        }

        /// <summary>
        /// 授权信息
        /// </summary>
        public class AuthInfoClass
        {
            public string KeyId = "";
            public bool fKeyValid;      //授权有效
            public bool fOnTrial;       //试用中
            public KEY_TYPE KeyType = KEY_TYPE.EMPTY;
        }

        /// <summary>
        /// 串口扫码枪参数
        /// </summary>
        public class ComScannerParaClass
        {
            public SerialPort ComPort;
            public string PortName = "";
            public string PortBandRate = "";
            public string PortDataBits = "";
            public string PortStopBits = "";
            public string PortParity = "";
        }

        /// <summary>
        /// 主窗体运行参数（系统设置）
        /// </summary>
        public class MfrmOpParaClass
        {
            public string InvoChkWay = "";                  //发票查验方式
            public string InvoChkResSaveXlsPath = "";       //查验结果Excel保存路径
            public bool fCheckInvoAutoExportXls;            //查验后自动导出Excel
            public bool fCheckInvoAfterQrInput;             //扫码后自动查验
            public bool fAutoSaveAfterQrInput;              //扫码后自动保存
            public bool fChkBuyerMsgEn;                     //核对购方信息
            public bool fKeepLastInvoSlv;                   //保留上次税率
            public bool fKeepLastInvoBuyerName;             //保留上次购方名称
            public bool fKeepLastVochNo;                    //保留上次凭证号
            public bool fCloseNotice;                       //关闭公告
            public bool fMainFrmMaxEn;                      //允许最大化主窗体
            public bool fSaveInvoNoTip;                     //保存后不提示
            public bool fVoucherNoAdd;                      //凭证号自增
            public bool fEnAutoBackupDbCloseWin;            //退出时自动备份数据库
            public bool fBillDateNotCurYearTip;             //开票日期跨年提示
            public bool fBillDateNotCurMouthTip;            //开票日期跨月提示
            public int BillDataAndCurMouthDiff = 3;         //开票日期与当前相隔月数
            public bool fExpPersonAllowNull;                //报销人允许为空
            public string InvoFileSavePath = "";            //发票文件保存路径
            public string EleBillFileSavePath = "";         //电子票据文件保存路径
            public string SharePathLoginUn = "";            //共享路径登录用户名
            public string SharePathLoginPsw = "";           //共享路径登录密码
            public string RenameInvoFileOpt = "";           //发票文件重命名选项(加密)
            public string InvoFileSaveWay = "";             //发票文件保存方式
            public bool fAutoSavePdfFile;                   //自动保存发票文件
            public bool fRenameInvoFile;                    //重命名发票文件
            public bool fSoftEndTime;                       //软件到期
            public ScannerTypeEnum scannerType = ScannerTypeEnum.USB;
            public ComScannerParaClass comScannerPara = new ComScannerParaClass();
            public int UsbScannerScanMode;                  //USB扫码枪录入模式
        }

        /// <summary>
        /// 解析发票二维码/税局返回得到的发票信息
        /// </summary>
        public class ParseInvoInfoClass
        {
            public string BcInvoRegion = "";
            public string InvoType = "";
            public string InvoDate = "";
            public string InvoCode = "";
            public string InvoNo = "";
            public string InvoNoTaxAmnt = "";
            public string InvoChksumCode = "";
            public string InvoIncTaxAmnt = "";
            public string InvoTaxAmnt = "";
            public string InvoTaxRate = "";
            public string InvoSellerName = "";
            public string InvoSellerTaxNo = "";
            public string InvoBuyerName = "";
            public string InvoState = "";
        }
        #endregion

        #region 配置文件与路径
        /// <summary>
        /// 系统配置文件（XML，位于软件运行目录）
        /// </summary>
        public static string sysCfgFileName = "SysConfig.xml";
        /// <summary>
        /// MiniSQL 所在目录
        /// </summary>
        public static string databasePath = Environment.CurrentDirectory + @"\Database";
        /// <summary>
        /// MiniSQL 配置文件(ini)
        /// </summary>
        public static string databaseCfgFile = databasePath + @"\MsSqlEleInvMgmtPro.ini";
        #endregion

        #region 软件信息与授权
        /// <summary>
        /// 软件服务网站，配置文件中的 FyWebSite 可改指其它地址
        /// </summary>
        public static string FyWebSite = SystemConfigHelper.GetConfigData(sysCfgFileName, "FyWebSite", "http://www.vendor-site.example");
        public static string OnlineServIp = "";
        public static Version CurSoftVer;
        public static DateTime SofeEndDate = new DateTime(9999, 12, 31);
        public static SoftAuthState CurSoftAuthState = SoftAuthState.NULL;
        public static readonly AuthInfoClass AuthInfo = new AuthInfoClass();
        #endregion

        #region 运行状态
        public static DbTypeEnum DbType = DbTypeEnum.SQLITE;
        public static SoftWorkModeEnum softWorkMode = SoftWorkModeEnum.UNKNOW;
        public static opUserMsgClass opUserMsg = new opUserMsgClass();
        public static readonly MfrmOpParaClass MfrmOpPara = new MfrmOpParaClass();
        public static readonly QueryParasClass QueryParas = new QueryParasClass();
        public static readonly InvoVeriResClass InvoVeriRes = new InvoVeriResClass();
        /// <summary>
        /// 发票查验网址
        /// </summary>
        public static string InvoVeriUrlStr = "https://inv-veri.chinatax.gov.cn/";
        /// <summary>
        /// 记录数据库为老版本（无 fpbclj 字段，用 resv1~resv4 保存）
        /// </summary>
        public static bool fOldBillExpRecDb;
        /// <summary>
        /// 购方公司信息表
        /// </summary>
        public static DataTable CopInfoDt = new DataTable();
        public static readonly List<string> ExpMgmtList = new List<string>();        //报销部门
        public static readonly List<string> ExpInvoTypeList = new List<string>();    //票据分类
        /// <summary>
        /// 更多查询条件：字段名-查询值
        /// </summary>
        public static readonly Dictionary<string, string> ExtQryCondDic = new Dictionary<string, string>();
        #endregion

        #region 窗体
        public static Form detailForm;
        public static Form EleBillDetailForm;
        public static Form WbCheckInvoForm;
        #endregion

        #region 票据类型与表头
        /// <summary>
        /// 带发票代码的发票类型（录入页的类型列表）；通用电子发票不可查验
        /// </summary>
        public static readonly string[] InvoTypeArr = new string[] {
            "增值税专用发票", "增值税普通发票", "增值税电子普通发票", "增值税电子专用发票",
            "增值税普通发票(卷票)", "增值税电子普通发票(通行费)", "机动车销售统一发票", "二手车销售统一发票",
            "区块链电子发票", "通用电子发票"
        };

        /// <summary>
        /// 旅客运输服务票据类型及其扣除率
        /// </summary>
        public static readonly Dictionary<string, decimal> TicketTypeDic = new Dictionary<string, decimal> {
            { "飞机票(航空行程单)", 0.09m },
            { "火车票", 0.09m },
            { "公路客运票", 0.03m },
            { "水路客运票", 0.03m },
        };

        /// <summary>
        /// 记录表(record)字段，老版本数据库（录入人工号、发票保存路径另在 resv2、resv1）
        /// </summary>
        public static readonly string[] InvoDbHeaderNameArr = new string[] {
            "lrrq", "fplx", "fpdm", "fphm", "fpje", "kprq", "jym", "sl", "se", "jshj", "xfmc", "pzh",
            "bxrm", "bxrgh", "bxbm", "pjfl", "bz", "gfpp", "lrrm", "lrfs", "sfcy", "ggjl", "resv3", "resv4"
        };

        /// <summary>
        /// 记录表(record)字段，新版本数据库（录入人工号 lrrgh、发票保存路径 fpbclj 另加）
        /// </summary>
        public static readonly string[] InvoDbHeaderNameNewArr = new string[] {
            "lrrq", "fplx", "fpdm", "fphm", "fpje", "kprq", "jym", "sl", "se", "jshj", "xfmc", "pzh",
            "bxrm", "bxrgh", "bxbm", "pjfl", "bz", "gfpp", "lrrm", "lrfs", "sfcy", "ggjl", "gfmc", "gfsh"
        };

        /// <summary>
        /// 发票数据Excel导入模板的表头（顺序即导入列顺序）
        /// </summary>
        public static readonly string[] ExcelImportHeaderName = new string[] {
            "录入日期", "发票类型", "发票代码", "发票号码", "发票金额", "开票日期", "校验码", "税率", "税额",
            "价税合计", "销方名称", "凭证号", "报销人员", "报销人工号", "报销部门", "票据分类", "备注", "购方匹配",
            "录入人员", "录入人工号", "录入方式", "是否查验", "更改记录", "购方名称", "购方税号"
        };

        /// <summary>
        /// Excel列名与列序号(从1开始)
        /// </summary>
        public static readonly Dictionary<string, int> ExcelHeader2NoDic = NewExcelHeader2NoDic();

        private static Dictionary<string, int> NewExcelHeader2NoDic()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            for (int i = 0; i < 26; i++)
            {
                dic.Add(((char)('A' + i)).ToString(), i + 1);
            }
            return dic;
        }
        #endregion
    }
}
