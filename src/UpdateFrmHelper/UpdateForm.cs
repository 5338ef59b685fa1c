namespace UpdateFrmHelper
{
    #region
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    using Update;
    #endregion

    /// <summary>
    /// 软件更新窗口(UpdateForm)
    /// 由AppUpdHelper(SoftUpdate，启动时已检查到新版本)从所选线路下载更新包到程序目录下的update文件夹，
    /// 显示下载进度；下载完成并校验大小、MD5后启动AutoUpdate.exe安装更新并重启软件，本窗口关闭
    /// </summary>
    public class UpdateForm : Form
    {
        #region 与SoftUpdate及Program共用的状态
        /// <summary>
        /// 检查更新用的SoftUpdate(Program检查更新时创建)
        /// </summary>
        public static SoftUpdate AppUpdHelper;
        /// <summary>
        /// 打开窗口后是否直接开始下载(用户已在提示框中选择“立即更新”)
        /// </summary>
        public static bool fNeedContinueUpd = false;
        /// <summary>
        /// 正在切换下载线路：被取消的下载结束时SoftUpdate不报告下载完成
        /// </summary>
        public static bool ChgDownloadUrl = false;
        /// <summary>
        /// 下载进度(百分比)，由SoftUpdate在下载过程中更新
        /// </summary>
        public static int autostep = 0;
        #endregion

        //等当前下载停止后改用的下载线路地址
        private string _pendingUrl = null;
        //是否正在下载
        private bool _downloading = false;

        public UpdateForm()
        {
            InitializeComponent();
        }

        #region 窗体事件
        private void UpdateForm_Load(object sender, EventArgs e)
        {
            string curVer = string.Empty;
            try
            {
                curVer = AssemblyName.GetAssemblyName(AppUpdHelper.LoadFile).Version.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("读取当前版本失败：" + ex.Message);
            }
            VerInfoLab.Text = "发现新版本：" + AppUpdHelper.NewVerson + "    当前版本：" + curVer;

            LineCb.Items.Clear();
            foreach (string line in AppUpdHelper.DownloadUrlDic.Keys)
            {
                LineCb.Items.Add(line);
            }
            if (LineCb.Items.Count > 0)
            {
                LineCb.SelectedIndex = 0;
            }
            else
            {
                StartUpdBtn.Enabled = false;
                StatLab.Text = "没有可用的下载线路，请到官网手动下载更新！";
            }
        }

        private void UpdateForm_Shown(object sender, EventArgs e)
        {
            if (fNeedContinueUpd && StartUpdBtn.Enabled)
            {
                StartDownload(GetSelLineUrl());
            }
        }

        private void UpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ProgTimer.Stop();
            if (_downloading && AppUpdHelper.WcExeDownload != null)
            {
                //关闭窗口时停止下载，不再报告下载完成
                ChgDownloadUrl = true;
                AppUpdHelper.WcExeDownload.CancelAsync();
            }
        }
        #endregion

        #region 按钮及线路选择
        private void StartUpdBtn_Click(object sender, EventArgs e)
        {
            StartDownload(GetSelLineUrl());
        }

        private void CancelUpdBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LineCb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!_downloading)
            {
                return;
            }
            //下载中切换线路：先取消当前下载，停止后(ProgTimer_Tick)从新线路重新下载
            ChgDownloadUrl = true;
            _pendingUrl = GetSelLineUrl();
            StatLab.Text = "正在切换下载线路...";
            AppUpdHelper.WcExeDownload.CancelAsync();
        }
        #endregion

        #region 下载
        /// <summary>
        /// 所选线路的下载地址
        /// </summary>
        private string GetSelLineUrl()
        {
            string line = LineCb.SelectedItem as string;
            if (line == null || !AppUpdHelper.DownloadUrlDic.ContainsKey(line))
            {
                return null;
            }
            return AppUpdHelper.DownloadUrlDic[line];
        }

        /// <summary>
        /// 从指定地址开始下载更新包
        /// </summary>
        private void StartDownload(string lineUrl)
        {
            if (string.IsNullOrEmpty(lineUrl))
            {
                return;
            }
            string downloadUrl = lineUrl;
            if (NeedLzApi(lineUrl))
            {
                Loading.LoadingHelper.ShowLoading("正在获取下载地址...", this, (o) =>
                {
                    downloadUrl = GetLzDownloadUrl(lineUrl);
                }, null);
            }

            StartUpdBtn.Enabled = false;
            ProgBar.Value = 0;
            autostep = 0;
            ChgDownloadUrl = false;
            try
            {
                AppUpdHelper.UpdateFinish -= AppUpdHelper_UpdateFinish;
                AppUpdHelper.UpdateFinish += AppUpdHelper_UpdateFinish;
                AppUpdHelper.Update(downloadUrl);
                _downloading = true;
                StatLab.Text = "正在下载更新...";
                ProgTimer.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("下载更新失败：" + ex.Message);
                _downloading = false;
                StartUpdBtn.Enabled = true;
                StatLab.Text = "下载失败，请切换下载线路后重试！";
            }
        }

        /// <summary>
        /// 蓝奏云及其更新代理的线路需经接口换取真实下载地址
        /// </summary>
        private static bool NeedLzApi(string url)
        {
            return url.Contains("lanzou") || url.Contains("upd-mirror");
        }

        /// <summary>
        /// 依次调用更新信息中的接口(LzApiInfoList)，返回码相符时取接口给出的下载地址；都不成功时仍用原地址
        /// </summary>
        private static string GetLzDownloadUrl(string url)
        {
            foreach (SoftUpdate.LzApiInfoStruct api in AppUpdHelper.LzApiInfoList)
            {
                try
                {
                    JObject retObj = JObject.Parse(SoftUpdate.getResponseByEncodeUrl(api.apiUrl, url));
                    if (retObj[api.retCodeKey] == null || retObj[api.retCodeKey].ToString() != api.retCodeVal)
                    {
                        continue;
                    }
                    JToken parent = string.IsNullOrEmpty(api.retUrlParentNode) ? retObj : retObj[api.retUrlParentNode];
                    if (parent != null && parent[api.retUrl] != null && !string.IsNullOrEmpty(parent[api.retUrl].ToString()))
                    {
                        return parent[api.retUrl].ToString();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("接口" + api.apiName + "获取下载地址失败：" + ex.Message);
                }
            }
            return url;
        }

        private void ProgTimer_Tick(object sender, EventArgs e)
        {
            ProgBar.Value = Math.Max(0, Math.Min(100, autostep));
            //切换线路：被取消的下载停止后从新线路下载
            if (_pendingUrl != null && (AppUpdHelper.WcExeDownload == null || !AppUpdHelper.WcExeDownload.IsBusy))
            {
                string url = _pendingUrl;
                _pendingUrl = null;
                _downloading = false;
                StartDownload(url);
            }
        }

        /// <summary>
        /// SoftUpdate报告下载结束：校验更新包，成功时启动AutoUpdate.exe安装更新
        /// </summary>
        private void AppUpdHelper_UpdateFinish()
        {
            //已切换到其它线路的新下载
            if (AppUpdHelper.WcExeDownload != null && AppUpdHelper.WcExeDownload.IsBusy)
            {
                return;
            }
            _downloading = false;
            ProgTimer.Stop();
            if (!CheckUpdFile(AppUpdHelper.FinalZipName, AppUpdHelper.ExeFileSize, AppUpdHelper.ExeFileMd5))
            {
                StartUpdBtn.Enabled = true;
                StatLab.Text = "下载失败，请切换下载线路后重试！";
                return;
            }
            ProgBar.Value = 100;
            StatLab.Text = "下载完成，正在安装更新...";
            try
            {
                Process.Start(Path.Combine(Application.StartupPath, "AutoUpdate.exe"));
                this.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("启动AutoUpdate.exe失败：" + ex.Message);
                StatLab.Text = "更新程序启动失败，请手动更新！";
            }
        }

        /// <summary>
        /// 校验下载的更新包：文件存在，大小及MD5与更新信息相符(更新信息中没有时不校验该项)
        /// </summary>
        internal static bool CheckUpdFile(string fileName, int fileSize, string fileMd5)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            FileInfo fInfo = new FileInfo(fileName);
            if (fInfo.Length == 0 || (fileSize > 0 && fInfo.Length != fileSize))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(fileMd5))
            {
                using (MD5 md5 = MD5.Create())
                using (FileStream fs = File.OpenRead(fileName))
                {
                    string md5Str = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "");
                    if (!md5Str.Equals(fileMd5.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label VerInfoLab;
        private System.Windows.Forms.Label LineLab;
        private System.Windows.Forms.ComboBox LineCb;
        private System.Windows.Forms.ProgressBar ProgBar;
        private System.Windows.Forms.Label StatLab;
        private MyCtrls.ButtonAdvEx StartUpdBtn;
        private MyCtrls.ButtonAdvEx CancelUpdBtn;
        private System.Windows.Forms.Timer ProgTimer;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.VerInfoLab = new System.Windows.Forms.Label();
            this.LineLab = new System.Windows.Forms.Label();
            this.LineCb = new System.Windows.Forms.ComboBox();
            this.ProgBar = new System.Windows.Forms.ProgressBar();
            this.StatLab = new System.Windows.Forms.Label();
            this.StartUpdBtn = new MyCtrls.ButtonAdvEx();
            this.CancelUpdBtn = new MyCtrls.ButtonAdvEx();
            this.ProgTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // VerInfoLab
            // 
            this.VerInfoLab.Location = new System.Drawing.Point(20, 18);
            this.VerInfoLab.Name = "VerInfoLab";
            this.VerInfoLab.Size = new System.Drawing.Size(380, 22);
            this.VerInfoLab.TabIndex = 0;
            // 
            // LineLab
            // 
            this.LineLab.AutoSize = true;
            this.LineLab.Location = new System.Drawing.Point(20, 55);
            this.LineLab.Name = "LineLab";
            this.LineLab.TabIndex = 1;
            this.LineLab.Text = "下载线路：";
            // 
            // LineCb
            // 
            this.LineCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineCb.Location = new System.Drawing.Point(100, 51);
            this.LineCb.Name = "LineCb";
            this.LineCb.Size = new System.Drawing.Size(150, 25);
            this.LineCb.TabIndex = 2;
            this.LineCb.SelectionChangeCommitted += new System.EventHandler(this.LineCb_SelectionChangeCommitted);
            // 
            // ProgBar
            // 
            this.ProgBar.Location = new System.Drawing.Point(20, 92);
            this.ProgBar.Name = "ProgBar";
            this.ProgBar.Size = new System.Drawing.Size(380, 18);
            this.ProgBar.TabIndex = 3;
            // 
            // StatLab
            // 
            this.StatLab.ForeColor = System.Drawing.Color.DimGray;
            this.StatLab.Location = new System.Drawing.Point(20, 116);
            this.StatLab.Name = "StatLab";
            this.StatLab.Size = new System.Drawing.Size(380, 22);
            this.StatLab.TabIndex = 4;
            // 
            // StartUpdBtn
            // 
            this.StartUpdBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.StartUpdBtn.ControlState = MyCtrls.ControlState.Normal;
            this.StartUpdBtn.ForeColor = System.Drawing.Color.White;
            this.StartUpdBtn.Location = new System.Drawing.Point(194, 150);
            this.StartUpdBtn.Name = "StartUpdBtn";
            this.StartUpdBtn.Radius = 10;
            this.StartUpdBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.StartUpdBtn.Size = new System.Drawing.Size(98, 34);
            this.StartUpdBtn.TabIndex = 5;
            this.StartUpdBtn.Text = "立即更新";
            this.StartUpdBtn.UseVisualStyleBackColor = true;
            this.StartUpdBtn.Click += new System.EventHandler(this.StartUpdBtn_Click);
            // 
            // CancelUpdBtn
            // 
            this.CancelUpdBtn.BaseColor = System.Drawing.Color.LightSalmon;
            this.CancelUpdBtn.ControlState = MyCtrls.ControlState.Normal;
            this.CancelUpdBtn.ForeColor = System.Drawing.Color.White;
            this.CancelUpdBtn.Location = new System.Drawing.Point(302, 150);
            this.CancelUpdBtn.Name = "CancelUpdBtn";
            this.CancelUpdBtn.Radius = 10;
            this.CancelUpdBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.CancelUpdBtn.Size = new System.Drawing.Size(98, 34);
            this.CancelUpdBtn.TabIndex = 6;
            this.CancelUpdBtn.Text = "取 消";
            this.CancelUpdBtn.UseVisualStyleBackColor = true;
            this.CancelUpdBtn.Click += new System.EventHandler(this.CancelUpdBtn_Click);
            // 
            // ProgTimer
            // 
            this.ProgTimer.Interval = 200;
            this.ProgTimer.Tick += new System.EventHandler(this.ProgTimer_Tick);
            // 
            // UpdateForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.VerInfoLab);
            this.Controls.Add(this.LineLab);
            this.Controls.Add(this.LineCb);
            this.Controls.Add(this.ProgBar);
            this.Controls.Add(this.StatLab);
            this.Controls.Add(this.StartUpdBtn);
            this.Controls.Add(this.CancelUpdBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件更新";
            this.Load += new System.EventHandler(this.UpdateForm_Load);
            this.Shown += new System.EventHandler(this.UpdateForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
