/*
 * Form1's names for the values it shares with the forms and settings controls. Each value lives
 * once, in Com.Vars.GlobalVars; the members here forward to it, and the aliases below make Form1's
 * type names the GlobalVars types, so what one side writes is what the other reads.
 */
global using opUserMsgClass = Com.Vars.GlobalVars.opUserMsgClass;
global using KEY_TYPE = Com.Vars.GlobalVars.KEY_TYPE;
global using OrgFrmEnum = Com.Vars.GlobalVars.OrgFrmEnum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Com.Vars;
using FormExHelper;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        #region 与 GlobalVars 共用的值
        /// <summary>
        /// 软件工作模式（取值顺序与 GlobalVars.SoftWorkModeEnum 一致）
        /// </summary>
        public enum softWorkModeEnum
        {
            UNKNOW,
            SINGLE_VAR,
            NET_VAR_SERV,
            NET_VAR_CLIENT,
        }

        /// <summary>
        /// 更多设置页面返回给主窗体的操作类型
        /// </summary>
        public enum UcMoreSetPagePassDatEnum
        {
            NULL,
            USER_INFO_MGMNT,
            COP_INFO_SET,
            COMM_SET,
            BILL_FILE_SAVE_MGMNT,
            SCANNER_SET,
            EXP_INVO_TYPE_MGMNT,
            EXP_DPTMNT_MGMNT,
        }

        public static Form1 mainForm;
        public static readonly string RegPath = @"Software\EleInvoAcct";

        public static string sysCfgFileName { get => GlobalVars.sysCfgFileName; set => GlobalVars.sysCfgFileName = value; }
        public static string databaseCfgFile { get => GlobalVars.databaseCfgFile; set => GlobalVars.databaseCfgFile = value; }
        public static string databasePath { get => GlobalVars.databasePath; set => GlobalVars.databasePath = value; }
        public static string InvoVeriUrlStr { get => GlobalVars.InvoVeriUrlStr; set => GlobalVars.InvoVeriUrlStr = value; }
        public static dbTypeEnum DbType { get => (dbTypeEnum)GlobalVars.DbType; set => GlobalVars.DbType = (GlobalVars.DbTypeEnum)value; }
        public static softWorkModeEnum softWorkMode { get => (softWorkModeEnum)GlobalVars.softWorkMode; set => GlobalVars.softWorkMode = (GlobalVars.SoftWorkModeEnum)value; }
        public static opUserMsgClass opUserMsg { get => GlobalVars.opUserMsg; set => GlobalVars.opUserMsg = value; }
        public static bool fOldBillExpRecDb { get => GlobalVars.fOldBillExpRecDb; set => GlobalVars.fOldBillExpRecDb = value; }
        public DataTable CopInfoDt { get => GlobalVars.CopInfoDt; set => GlobalVars.CopInfoDt = value; }
        public static Form detailForm { get => GlobalVars.detailForm; set => GlobalVars.detailForm = value; }
        public static Form EleBillDetailForm { get => GlobalVars.EleBillDetailForm; set => GlobalVars.EleBillDetailForm = value; }
        public static GlobalVars.MfrmOpParaClass MainFormOpParaClass => GlobalVars.MfrmOpPara;
        public static GlobalVars.QueryParasClass QueryParas => GlobalVars.QueryParas;
        public static GlobalVars.InvoVeriResClass InvoVeriRes => GlobalVars.InvoVeriRes;
        public static GlobalVars.AuthInfoClass AuthInfo => GlobalVars.AuthInfo;
        static DateTime SofeEndDate { get => GlobalVars.SofeEndDate; set => GlobalVars.SofeEndDate = value; }
        public static string KeyId { get => GlobalVars.AuthInfo.KeyId; set => GlobalVars.AuthInfo.KeyId = value; }
        public static KEY_TYPE KeyType { get => GlobalVars.AuthInfo.KeyType; set => GlobalVars.AuthInfo.KeyType = value; }      //0表示软加密锁，1表示是USB锁，用于切换页面时重新绘制本页方案
        public static bool fKeyValid { get => GlobalVars.AuthInfo.fKeyValid; set => GlobalVars.AuthInfo.fKeyValid = value; }
        public static List<string> ExpMgmtList => GlobalVars.ExpMgmtList;
        public static List<string> ExpInvoTypeList => GlobalVars.ExpInvoTypeList;
        public static string[] InvoTypeArr => GlobalVars.InvoTypeArr;
        public static Dictionary<string, decimal> TicketTypeDic => GlobalVars.TicketTypeDic;
        public static string[] InvoDbHeaderNameArr => GlobalVars.InvoDbHeaderNameArr;
        public static string[] InvoDbHeaderNameNewArr => GlobalVars.InvoDbHeaderNameNewArr;
        public static Dictionary<string, int> ExcelHeader2NoDic => GlobalVars.ExcelHeader2NoDic;
        #endregion
    }
}
