/*
 * Shows batch-operation results in a read-only box. The constructor copies the shared static log
 * dictionary into it once, so callers must fill LogInfoDic before creating the form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 批量操作结果显示窗体类
    /// </summary>
    public partial class BatchOpResDispFrm : FormExHelper.FormExNoIcon
    {
        /// <summary>
        /// 日志信息字典
        /// </summary>
        public static Dictionary<string, bool> LogInfoDic 
        {
            get { return logInfoDic; }
            set { logInfoDic = value; }
        }

        /// <summary>
        /// This is static, so every instance reads the same entries. Keys are the message texts, so
        /// a repeated message is stored once.
        /// </summary>
        private static Dictionary<string, bool> logInfoDic = new Dictionary<string, bool>();

        public BatchOpResDispFrm()
        {
            InitializeComponent();
            LogTextRtb.Clear();
            foreach (var info in logInfoDic)
            {
                bool err = info.Value;
                string logInfo = info.Key;

                // A true value marks an error and is drawn in LightCoral; other entries are black.
                if (err)
                {
                    UtilityHeper.AppendText2RtBox(ref LogTextRtb, logInfo, Color.LightCoral, true);
                }
                else
                {
                    UtilityHeper.AppendText2RtBox(ref LogTextRtb, logInfo, Color.Black, false);
                }
            }

        }
    }
}
