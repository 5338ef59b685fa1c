using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FormExHelper;
using MyCtrls;
using WsServQrCodeHelper;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        #region 二维码扫描器相关
        private WsServQrCodeForm wsServQrCodeForm;
        #endregion

        public static bool fExistAuthMsg = false;   //用于切换页面时重新绘制方案
        public static bool fTrialValid = false;
        int UsbKeyOfflineCnt = 0;  //用于USB锁离线状态超过一定次数以上需重新获取软授权

        #region UI相关配置初始值
        InputInvoInfoWayEnum InputInvoInfoWay = InputInvoInfoWayEnum.MANUAL_INPUT;     //默认是手动输入
        #endregion

        #region 基本信息常量宏
        public const string SqlNameStr = "EleInvoAccFyb";
        public const string MiniSqlUserTitle = "飞鱼电子发票台账(专业版)";     //访问MiniSqlUser3的title相关信息
        public const string DbName = "FySoftDb";
        public const string DbVerStr = "3.1.1";      //用于表示最新版本号
        public const int ExpDbResvItemsLen = 10;    //用于扩展字段初始值赋值
        public const int ExpUsedResvItemsCnt = 4;       //用于已占用的预留扩展字段初始值赋值
        #endregion

        //数据库数据定时备份功能参数
        DateTime ExecuDbBakupPlanDt = DateTime.Now.AddDays(-30);    //执行数据库备份计划的时间，用于进入系统设定执行计划备份时间
        #region 服务端授权运行相关
        bool fServAuthOk = false;
        int MaxClientCnt = 15;      //从授权信息中读取客户端最大支持数量
        int ConntedClientCnt = 0;   //连接成功的客户端的实际数量
        string[] revMsg = new string[14];
        #endregion

        #region 日期框绑定值
        //DateTimePicker参数
        public static DateTime InvoDate = DateTime.Now.AddDays(1);    //1 明天 -1 昨天 0 今天
        //业务申请日期
        public static DateTime BillDateDt = DateTime.Now.AddDays(0);    //1 明天 -1 昨天 0 今天   
        public static DateTime InvoDatQryStartDate = DateTime.Now.AddDays(0);     //查询发票日期起始值
        public static DateTime InvoDatQryEndDate = DateTime.Now.AddDays(0);     //查询发票日期结束值
        #endregion

        #region 集团运营信息参数
        bool fCanDispCopInfoLv = false;     //当可以进行信息添加时则fCanDispCopInfoLv为真
        #endregion

        #region  可以校验的发票网站名
        private string ChkInvoWebWay = "";            //当前用户指定做发票查验的网站信息
        private bool fBcfpPdfRdQrcodeOk = false;       //读取中的二维码是否解码成功
        #endregion

        #region  全局类型的字段声明与定义
        /// <summary>
        /// 便于票据之间的关系映射
        /// </summary>
        public static EleInvoMgmtProfession.MoreCondQryInvoRecForm moreCondQryForm = new EleInvoMgmtProfession.MoreCondQryInvoRecForm();
        /// <summary>
        /// 查验窗口成员作为全局成员
        /// </summary>
        public static EleInvoMgmtProfession.InvoVeriForm WbCheckInvoForm = new EleInvoMgmtProfession.InvoVeriForm();
        EleInvoMgmtProfession.BcInvoHelper.BcInvoVeriResClass BcInvoVeriResBak = new EleInvoMgmtProfession.BcInvoHelper.BcInvoVeriResClass();         //发票查验结果备份结果
        #endregion

        /// <summary>
        /// 财政电子票据统一管理
        /// </summary>
        public const string EleBillDispName = "财政电子票据";

        /// <summary>
        /// 切换颜色，用于标签页使用
        /// </summary>
        int TipsColorsIndex = 0;

        public Form1()
        {
            InitializeComponent();
            Utility.UtilityHeper.RaiseEventsMonoOmits(this);
        }

        #region 控件声明
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripStatusLabel CurVerDisp_tssl;
        private System.Windows.Forms.ToolStripStatusLabel WorkModeTssl;
        private System.Windows.Forms.ToolStripProgressBar ProcStatProgBar;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private TabControlExHelper.TabControlEx MainTabControl;
        private System.Windows.Forms.TabPage LoginPage;
        private System.Windows.Forms.TabPage InvoDatInputPage;
        private System.Windows.Forms.Panel InvoDatInputPanel;
        private MyCtrls.ButtonAdvEx SaveInvoInfoBtn;
        private MyCtrls.ButtonAdvEx StartScanQrCode;
        private MyCtrls.ButtonAdvEx ClearInvoInputBtn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox InvoQrCodeRdRsltTb;
        private System.Windows.Forms.GroupBox InvoInputAreaGb;
        private System.Windows.Forms.CheckBox EnInvoInputCb;
        private System.Windows.Forms.ComboBox InvoInputSlvCb;
        private System.Windows.Forms.TextBox InputSalerrNameTb;
        private System.Windows.Forms.ComboBox InputPjflCb;
        private System.Windows.Forms.TextBox InputBxrmTb;
        private System.Windows.Forms.ComboBox InvoTypeCb;
        private System.Windows.Forms.TextBox InputInvoJymTb;
        private System.Windows.Forms.TextBox InputInvoIncTaxAmnttb;
        private System.Windows.Forms.TextBox InputInvoDateTb;
        private System.Windows.Forms.TextBox InvoExpNoteTb;
        private System.Windows.Forms.TextBox InputPzhTb;
        private System.Windows.Forms.TextBox InputInvoNoTaxAmntTb;
        private System.Windows.Forms.TextBox InputInvoNoTb;
        private System.Windows.Forms.DateTimePicker InvoDatInputDtp;
        private System.Windows.Forms.TextBox InputInvoCodeTb;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox InvoInputPersonBtm;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage MoreSettingPage;
        private System.Windows.Forms.Panel panel5;
        private TabControlExHelper.TabControlEx tabControl2;
        private System.Windows.Forms.TabPage userInfoManagePage;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox ModifyRepNewPswTb;
        private System.Windows.Forms.TextBox ModifyNewPswTb;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox ModifyOldPswTb;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label41;
        private MyCtrls.ButtonAdvEx ChgEmailBtn;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TabPage operInfoManagePage;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.CheckBox ScanIputPermCb;
        private System.Windows.Forms.TextBox UserMgmtUserIdTb;
        private System.Windows.Forms.TextBox UserMgmtUserNameTb;
        private MyCtrls.ButtonAdvEx AddOperInfoBtn;
        private System.Windows.Forms.CheckBox DelRecPermCb;
        private System.Windows.Forms.TextBox UserMgmtUserPswTb;
        private System.Windows.Forms.CheckBox ManulIputPermCb;
        private MyCtrls.ButtonAdvEx QryOperInfoBtn;
        private System.Windows.Forms.CheckBox BillerMgmtPermCb;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TabPage ExpPersonManagePage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.TabPage getSoftAuth;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox UsbAuthMsgTb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox7;
        private MyCtrls.ButtonAdvEx ViewUkProdIdBtn;
        private System.Windows.Forms.Label label15;
        private MyCtrls.ButtonAdvEx RdUkIdBtn;
        private MyCtrls.ButtonAdvEx PasteUkAuthInfoBtn;
        private MyCtrls.ButtonAdvEx CopyUkIdBtn;
        private MyCtrls.ButtonAdvEx AuthCurUkBtn;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label1;
        private MyCtrls.ButtonAdvEx RdPcIdBtn;
        private MyCtrls.ButtonAdvEx PastePcAuthInfoBtn;
        private MyCtrls.ButtonAdvEx CopyPcIdBtn;
        private MyCtrls.ButtonAdvEx AuthCurPcBtn;
        private System.Windows.Forms.ComboBox BxrGlBmSelCb;
        private System.Windows.Forms.TextBox InputBxbmCb;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private MyCtrls.ButtonAdvEx ClearOperInfoQryResBtn;
        private System.Windows.Forms.TabPage findPsw;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox UserMgmtUserEmailTb;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox EmailTb;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label EmailDispLab;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private MyCtrls.ButtonAdvEx RdPdfInvoBtn;
        private MyCtrls.ButtonAdvEx InvoChkBtn;
        private System.Windows.Forms.TextBox InputBxrghTb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.Label qqChatTips_lb;
        private System.Windows.Forms.TabPage dbMgmtPage;
        private System.Windows.Forms.GroupBox ManulBakupGroupbox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox DbBackupGroupBox;
        private System.Windows.Forms.ComboBox DbAutoBakupWeekCb;
        private System.Windows.Forms.DateTimePicker DbAutoBakupDTP;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox SqlAutoBakupPathTb;
        private System.Windows.Forms.GroupBox MiniSqlDbOpGb;
        private System.Windows.Forms.TextBox SqlDbPort_tb;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox ServDbIpTb;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.PictureBox qqChat_pb;
        private System.Windows.Forms.PictureBox QQ_chat2_pb;
        private System.Windows.Forms.Label qqQrTips_lb;
        private System.Windows.Forms.Label ReActiveLabel;
        private System.Windows.Forms.TabPage CopInfoSetPage;
        private MyCtrls.ButtonAdvEx GsxxSetBtn;
        private System.Windows.Forms.TextBox CurGfsh_tb;
        private System.Windows.Forms.TextBox CurGfmc_tb;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label92;
        private MyCtrls.ButtonAdvEx DelBuyerMsgBtn;
        private System.Windows.Forms.Label wxgzhTip_lb;
        private System.Windows.Forms.PictureBox wxgzh_pb;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox QrBar_pb;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.TabPage TicketTaxCollectPage;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.ComboBox TicketTypeCb;
        private System.Windows.Forms.TextBox TicketDateTb;
        private System.Windows.Forms.TextBox TicketExpNoteTb;
        private System.Windows.Forms.TextBox TicketExpNoTb;
        private System.Windows.Forms.TextBox TicketExpPersonJopNoTb;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TicketNoTb;
        private System.Windows.Forms.TextBox TicketTaxAmountTb;
        private System.Windows.Forms.DateTimePicker TicketDateDtb;
        private System.Windows.Forms.TextBox TicketAmountTb;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox TicketInputPersonBtm;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Label FuelAddCostsLabel;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox TicketExpDeptmtTb;
        private System.Windows.Forms.TextBox TicketExpPersonTb;
        private System.Windows.Forms.Label TicketExpPersonTipLab;
        private System.Windows.Forms.CheckBox ChgTicketTaxAmountCkb;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label UsbKeyIdDispLab;
        private System.Windows.Forms.Panel HomePageQrCodePanel;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Panel HomePageHeaderPanel;
        private System.Windows.Forms.Label HomePageSoftName_lb;
        private System.Windows.Forms.Label HeaderVer_lb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.GroupBox HomePageLoginPanel;
        private MyCtrls.ButtonAdvEx LogoutBtn;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.TextBox UserPswTb;
        private System.Windows.Forms.TextBox UserJobNoTb;
        private System.Windows.Forms.Label label40;
        private MyCtrls.ButtonAdvEx LoginBtn;
        private System.Windows.Forms.Label DipUserNameLab;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label39;
        private MyCtrls.ButtonAdvEx QryExperInfoBtn;
        private MyCtrls.ButtonAdvEx buttonEx7;
        private MyCtrls.ButtonAdvEx buttonEx6;
        private MyCtrls.ButtonAdvEx ClearExpPersonQryBtn;
        private MyCtrls.ButtonAdvEx buttonEx3;
        private MyCtrls.ButtonAdvEx buttonEx1;
        private MyCtrls.ButtonAdvEx buttonEx15;
        private MyCtrls.ButtonAdvEx OpenAutoBakDbPlanBtn;
        private MyCtrls.ButtonAdvEx CloseAutoBakDbPlanBtn;
        private MyCtrls.ButtonAdvEx UpdAutoBakDbPlanBtn;
        private MyCtrls.ButtonAdvEx ChgAutoBakDbPlanPathBtn;
        private MyCtrls.ButtonAdvEx CheckMinisqlLinkBtn;
        private MyCtrls.ButtonAdvEx OpenMinisqlBtn;
        private MyCtrls.ButtonAdvEx StopMiniSqlBtn;
        private MyCtrls.ButtonAdvEx ShutdownMinsqlBtn;
        private MyCtrls.ButtonAdvEx LoadMinsqlBtn;
        private MyCtrls.ButtonAdvEx buttonEx27;
        private MyCtrls.ButtonAdvEx buttonEx26;
        private MyCtrls.ButtonAdvEx buttonEx29;
        private MyCtrls.ButtonAdvEx buttonEx28;
        private MyCtrls.ButtonAdvEx RefreshAutoBakDbPlanStatBtn;
        private MyCtrls.ButtonAdvEx TicketSaveBtn;
        private MyCtrls.ButtonAdvEx TicketInfoClearBtn;
        private MyCtrls.ButtonAdvEx AutoBakDbStatIndicateBtn;
        private System.Windows.Forms.DataGridView UserMgmtDgv;
        private System.Windows.Forms.DataGridView ExpPersonMgmtDgv;
        private System.Windows.Forms.TabPage InvoCheckPage;
        private System.Windows.Forms.PictureBox InvoCheckCodePb;
        private MyCtrls.ButtonAdvEx buttonEx18;
        private System.Windows.Forms.Label chkCodeColorLabel;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox yzmTb;
        private TabControlExHelper.TabControlEx InvoChkTabCtl;
        private System.Windows.Forms.TabPage InputYzmPage;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.PictureBox ResizePicPb;
        private System.Windows.Forms.TabPage CheckResPage;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResSalerNameTb;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label105;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResInvoChkCodeTb;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResSalerBakAccTb;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResInvoDateTb;
        private System.Windows.Forms.Label label80;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResSalerAddrTb;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResInvoNoTb;
        private System.Windows.Forms.Label label104;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResSalerTaxNoTb;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResInvoCodeTb;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel hjPanel;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Panel hjAgfmcPanel;
        private System.Windows.Forms.Label label112;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResBuyerNameTb;
        private System.Windows.Forms.Label label113;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResBuyerTaxNoTb;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResBuyerBakAcctTb;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label115;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResBuyerAddrNoTb;
        private ControlExs.ControlExs.DataGridView.DataGridViewEx CheckInvoListDgv;
        private System.Windows.Forms.Panel panel13;
        private MyCtrls.ButtonAdvEx ExportInvoChkResBtn;
        private MyCtrls.ButtonAdvEx SaveInvoChkResBtn;
        private System.Windows.Forms.Label label107;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResInvoMachineNoTb;
        private MyCtrls.ButtonAdvEx InvoChkReturnBtn;
        private System.Windows.Forms.GroupBox AuxToolsGb;
        private System.Windows.Forms.GroupBox groupBox25;
        private MyCtrls.ButtonAdvEx IpuntChkCodeRetBtn;
        private MyCtrls.ButtonAdvEx ResizePicPbBtn;
        private MyCtrls.ButtonAdvEx AuxToolsBtn;
        private MyCtrls.ButtonAdvEx UndoBtn;
        private MyCtrls.ButtonAdvEx OnlyDispDestWordBtn;
        private System.Windows.Forms.PictureBox OnlyDispDestWordPic;
        private MyCtrls.ButtonAdvEx CloseAuxToolsBtn;
        private MyCtrls.ButtonAdvEx RefreshChkCodeBtn;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.RichTextBox ChkResInvoNoteTb;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox ChkResInvoAmntTb;
        private System.Windows.Forms.TextBox ChkResInvoTaxAmntTb;
        private System.Windows.Forms.TextBox ChkResInvoTaxAndAmntTb;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label120;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResIfInvalidTb;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label123;
        private BottomTextBoxExHelper.BottomTextBoxEx ChkResInvoChkCntTb;
        private System.Windows.Forms.Timer TipsScrollTimer;
        private System.Windows.Forms.TabPage HomePage;
        private System.Windows.Forms.Panel SelTicketInputBtnPanel;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.PictureBox TicketInputPagePb;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.PictureBox LogoutPb;
        private System.Windows.Forms.Panel ClientMgmntPagePanel;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.PictureBox ClientMgmntPagePb;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.PictureBox QryRecPagePb;
        private System.Windows.Forms.Panel SelInvoInputBtnPanel;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.PictureBox InvoInputPagePb;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.Panel DbMgmtPanel;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.PictureBox DbMgmtPagePb;
        private System.Windows.Forms.PictureBox QQ_ChatPicBox;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.PictureBox wxgzh2_pb;
        private System.Windows.Forms.Label wxgzhTip2_lb;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.Panel OptSettingPanel;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.PictureBox OptSettingPagePb;
        private System.Windows.Forms.Panel ExpPersonMgmtPanel;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.PictureBox ExpPersonMgmtPagePb;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel TipsPanel;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.PictureBox NoticeTipsPb;
        private System.Windows.Forms.Label TipsLabel;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.Panel UserMgmtPbPanel;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.PictureBox UserMgmtBtnPb;
        private System.Windows.Forms.TabPage ClientConnStatePage;
        private System.Windows.Forms.TextBox ClientConnHistoryMsgTb;
        private System.Windows.Forms.ListBox OnlineClientListLb;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label ClientOnlineCntLab;
        private System.Windows.Forms.Label ClientMaxCntLab;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Timer SocketHeartbeatTmr;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.TabPage SoftRunModeSelPage;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.TextBox ServIpTb;
        private MyCtrls.ButtonAdvEx SoftModeSetBtn;
        private System.Windows.Forms.Label ServIpLb;
        private System.Windows.Forms.TextBox DbPortTb;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.GroupBox SingleOrMoreSelGb;
        private System.Windows.Forms.RadioButton SelNetVer;
        private System.Windows.Forms.RadioButton SelSingleVer;
        private System.Windows.Forms.GroupBox ServOrClientSelGb;
        private System.Windows.Forms.RadioButton selClient_rb;
        private System.Windows.Forms.RadioButton selServ_rb;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.GroupBox IpAndPortSetGb;
        private System.Windows.Forms.Label ServPortLab;
        private System.Windows.Forms.TextBox ServPortTb;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label SelMorePcRunModeTips;
        private System.Windows.Forms.GroupBox DbPortSetGb;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.TextBox ServSocketPortDispTb;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Label label162;
        private MyCtrls.ButtonAdvEx CheckSocketConnModeSetBtn;
        private System.Windows.Forms.ComboBox CurPcIpDispTb;
        private System.Windows.Forms.Label UsbKeyIdDispLab2;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Panel panel44;
        private System.Windows.Forms.GroupBox DbTypeSelGb;
        private System.Windows.Forms.RadioButton SelSQLiteRb;
        private System.Windows.Forms.RadioButton SelMIniSqlRb;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.Panel panel51;
        private System.Windows.Forms.Panel panel50;
        private System.Windows.Forms.Timer AutoBakDbCheckTimer;
        private System.Windows.Forms.Label label77;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox InputInvoFileNameTb;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.ContextMenuStrip ExperMgmtCms;
        private System.Windows.Forms.ToolStripMenuItem ExperMgmtTsmiDel;
        private System.Windows.Forms.ContextMenuStrip OperCms;
        private System.Windows.Forms.ToolStripMenuItem OperCmsDelTspmi;
        private System.Windows.Forms.Label UserMgmtDgvTipLab;
        private System.Windows.Forms.CheckBox QryOwnInputRecCb;
        private System.Windows.Forms.ComboBox UserInfoDgvCb;
        private System.Windows.Forms.CheckBox RdPdfIputPermCb;
        private System.Windows.Forms.CheckBox ModifyRecPermCb;
        private System.Windows.Forms.CheckBox ChgSysCfgPermCb;
        private System.Windows.Forms.ToolStripMenuItem 查看密码ToolStripMenuItem;
        private System.Windows.Forms.Label ExpPersonMgmtLab;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip SysCms;
        private System.Windows.Forms.ToolStripMenuItem OpenWindowsTsmi;
        private System.Windows.Forms.ToolStripMenuItem CloseWindowsTsmi;
        private MyCtrls.ButtonAdvEx RepairMiniSqlDbBtn;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Label InvoAreaDipLab;
        private System.Windows.Forms.PictureBox WxMiniProgPb;
        private System.Windows.Forms.Timer WxMiniProgPbFlashTimer;
        private MyCtrls.ButtonAdvEx SelInvoFilePathBtn;
        private System.Windows.Forms.Panel ManualInputPanel;
        private System.Windows.Forms.PictureBox ManualInputPb;
        private System.Windows.Forms.Label ManualInputLab;
        private System.Windows.Forms.Panel CodeScannerInputPanel;
        private System.Windows.Forms.PictureBox CodeScannerInputPb;
        private System.Windows.Forms.Label CodeScannerInputLab;
        private System.Windows.Forms.Panel RdPdfInputPanel;
        private System.Windows.Forms.PictureBox RdPdfInputPb;
        private System.Windows.Forms.Label RdPdfInputLab;
        private System.Windows.Forms.Panel WxScanInputPanel;
        private System.Windows.Forms.PictureBox WxScanInputPb;
        private System.Windows.Forms.Label WxScanInputLab;
        private System.Windows.Forms.Panel InputWaySelPanel;
        private System.Windows.Forms.Panel OpBtnAreaPanel;
        private System.Windows.Forms.TextBox InputBuyerNameTb;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel ScannerTipsAreaPanel;
        private System.Windows.Forms.Panel ScannerTipsPanel;
        private System.Windows.Forms.Label ScannerTipsLab;
        private System.Windows.Forms.Panel WxScanInputTipPanel;
        private System.Windows.Forms.Label WxScanInputTipsLab;
        private System.Windows.Forms.Panel panel53;
        private System.Windows.Forms.Timer ChkUsbKeyStateTimer;
        private MyCtrls.ButtonAdvEx RdUkBtn;
        private System.Windows.Forms.ComboBox ServSocketIpDispTb;
        private System.Windows.Forms.DataGridView CopQryDispDgv;
        private System.Windows.Forms.Panel panel55;
        private MyCtrls.ButtonAdvEx CopInfoQry;
        private MyCtrls.ButtonAdvEx ClearCopInfoQryBtn;
        private System.Windows.Forms.ComboBox BxbmSelDgvCb;
        private System.Windows.Forms.TabPage MoreSetPage;
        private System.Windows.Forms.GroupBox MoreSetGb;
        private System.Windows.Forms.Panel panel60;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Label label75;
        private EleInvoMgmtProfession.UcMoreSetPage MoreSetPageUc;
        private System.Windows.Forms.Panel EleBillIputPagePanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox EleBillIputPagePb;
        private System.Windows.Forms.TabPage EleBillDatInputPage;
        private MyCtrls.ButtonAdvEx EleBillIputDatClearBtn;
        private MyCtrls.ButtonAdvEx EleBillStartScanQrCodeBtn;
        private MyCtrls.ButtonAdvEx EleBillDatSaveBtn;
        private MyCtrls.ButtonAdvEx EleBillStartRdPdfBtn;
        private System.Windows.Forms.TextBox EleBillInputPersonTb;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.GroupBox EleBillInputAreaGb;
        private MyCtrls.ButtonAdvEx EleBillSelInvoFilePathBtn;
        private System.Windows.Forms.Label EleBillAreaDipLab;
        private System.Windows.Forms.CheckBox EnModifyEleBillDatCb;
        private System.Windows.Forms.TextBox EleBillSellerTb;
        private System.Windows.Forms.ComboBox EleBillExpTypeTb;
        private System.Windows.Forms.TextBox EleBillExpDptmntTb;
        private System.Windows.Forms.TextBox EleBillExpPersonTb;
        private System.Windows.Forms.TextBox EleBillChkCodeTb;
        private System.Windows.Forms.TextBox EleBillBuyerTb;
        private System.Windows.Forms.TextBox EleBillDateTb;
        private System.Windows.Forms.TextBox EleBillFileSavePathTb;
        private System.Windows.Forms.TextBox EleBillExpNoteTb;
        private System.Windows.Forms.TextBox EleBillVoucherNoTb;
        private System.Windows.Forms.TextBox EleBillExpPersonNoTb;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox EleBillAmountTb;
        private System.Windows.Forms.TextBox EleBillNoTb;
        private System.Windows.Forms.DateTimePicker EleBillDateDtp;
        private System.Windows.Forms.TextBox EleBillCodeTb;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Panel EleBillScannerTipsAreaPanel;
        private System.Windows.Forms.Panel EleBillWxScanInputTipPanel;
        private System.Windows.Forms.Label EleBillWxScanInputTipsLab;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel EleBillScannerTipsPanel;
        private System.Windows.Forms.Label EleBillScannerTipsLab;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Panel EleBillInputWaySelPanel;
        private System.Windows.Forms.Panel EleBillManulInputPanel;
        private System.Windows.Forms.PictureBox EleBillManulInputPb;
        private System.Windows.Forms.Label EleBillManualInputLab;
        private System.Windows.Forms.Panel EleBillCodeScannerInputPanel;
        private System.Windows.Forms.PictureBox EleBillCodeScannerInputPb;
        private System.Windows.Forms.Label EleBillCodeScannerInputLab;
        private System.Windows.Forms.Panel EleBillWxScanrInputPanel;
        private System.Windows.Forms.PictureBox EleBillWxScanrInputPb;
        private System.Windows.Forms.Label EleBillWxScanrInputLab;
        private System.Windows.Forms.Panel EleBillRdPdfInputPanel;
        private System.Windows.Forms.PictureBox EleBillRdPdfInputPb;
        private System.Windows.Forms.Label EleBillRdPdfInputLab;
        private System.Windows.Forms.TextBox EleBillQrCodeOrgDatTb;
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.PictureBox EleBillNoticeTipsPb;
        private System.Windows.Forms.Label EleBillTipsLab;
        private System.Windows.Forms.ContextMenuStrip SocketClientHandleCms;
        private System.Windows.Forms.ToolStripMenuItem 踢出选中的客户端ToolStripMenuItem;
        private System.Windows.Forms.TextBox InputSeTb;
        private System.Windows.Forms.NumericUpDown DbAutoBakResvFilesCntNumUd;
        private System.Windows.Forms.ToolStripDropDownButton DbAutoBakIndicateTsddbtn;
        private System.Windows.Forms.ToolStripStatusLabel NullTssl;
        private MyCtrls.ButtonAdvEx ImportOperInfoBtn;
        private MyCtrls.ButtonAdvEx ExportOperInfoBtn;
        private System.Windows.Forms.ListView CopInfoDispLv = new System.Windows.Forms.ListView();      //购方名称输入时的候选列表，在Form1_Shown中配置
        private System.Windows.Forms.LinkLabel CompanySite_lb = new System.Windows.Forms.LinkLabel();  //公司网址，在Form1_Load中配置
        #endregion

        #region 系统API
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("user32.dll", EntryPoint = "MessageBoxTimeoutA")]
        private static extern int MessageBoxTimeoutA(IntPtr hWnd, string text, string caption, uint type, int languageId, int timeOut);

        /// <summary>
        /// 定时关闭的消息框；没有 user32 时（Mono）以普通消息框显示同样的文字
        /// </summary>
        public static int MessageBoxTimeout(IntPtr hWnd, string text, string caption, uint type, int languageId, int timeOut)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return MessageBoxTimeoutA(hWnd, text, caption, type, languageId, timeOut);
            }
            return (int)MessageBox.Show(text, caption);
        }
        #endregion
    }
}
