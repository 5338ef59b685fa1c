namespace WsServQrCodeHelper
{
    #region
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 微信扫码连接窗口(WsServQrCodeForm)
    /// 显示本机WebSocket服务的连接地址二维码(ws://IP:端口)，手机扫码后连接电脑端；
    /// “刷新二维码”通过MainFrmRefreshWxConnQrcodeEvent通知主窗体重新启动监听，再按新的地址重新生成二维码
    /// </summary>
    public partial class WsServQrCodeForm : Form
    {
        /// <summary>
        /// 请求主窗体重新启动WebSocket服务监听(sender为true)；窗口关闭后清除订阅，下次打开时重新订阅
        /// </summary>
        public static event EventHandler MainFrmRefreshWxConnQrcodeEvent;

        //当前二维码的内容(连接地址)
        private string _connUrl = string.Empty;

        public WsServQrCodeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前二维码的内容(连接地址)
        /// </summary>
        internal string ConnUrl
        {
            get { return _connUrl; }
        }

        /// <summary>
        /// 当前显示的二维码图片
        /// </summary>
        internal Image QrCodeImage
        {
            get { return QrCodePb.Image; }
        }

        /// <summary>
        /// 由主窗体保存的监听地址生成二维码(fRefreshed：是否刚刚请求过重新监听)
        /// </summary>
        partial void LoadConnAddr(bool fRefreshed);

        /// <summary>
        /// 按监听的IP及端口生成并显示连接二维码
        /// </summary>
        /// <param name="ip">WebSocket服务监听的IP</param>
        /// <param name="port">WebSocket服务监听的端口</param>
        internal void ShowConnQrCode(string ip, int port)
        {
            Image oldImg = QrCodePb.Image;
            if (string.IsNullOrEmpty(ip))
            {
                _connUrl = string.Empty;
                QrCodePb.Image = null;
                ConnAddrLab.Text = "未获取到本机IP地址，请检查网络连接！";
            }
            else
            {
                _connUrl = string.Format("ws://{0}:{1}", ip.Trim(), port);
                QrCodePb.Image = DemoQrCode.BarcodeHelper.Generate1(_connUrl, QrCodePb.Width, QrCodePb.Height);
                ConnAddrLab.Text = "连接地址：" + _connUrl;
            }
            if (oldImg != null)
            {
                oldImg.Dispose();
            }
        }

        private void WsServQrCodeForm_Load(object sender, EventArgs e)
        {
            LoadConnAddr(false);
        }

        private void RefreshQrCodeBtn_Click(object sender, EventArgs e)
        {
            MainFrmRefreshWxConnQrcodeEvent?.Invoke(true, EventArgs.Empty);
            LoadConnAddr(true);
        }

        private void WsServQrCodeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //主窗体每次打开本窗口都会订阅一次，关闭时清除，避免刷新时重复重启监听
            MainFrmRefreshWxConnQrcodeEvent = null;
        }

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (QrCodePb.Image != null)
                {
                    QrCodePb.Image.Dispose();
                    QrCodePb.Image = null;
                }
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label TipsLab;
        private System.Windows.Forms.PictureBox QrCodePb;
        private System.Windows.Forms.Label ConnAddrLab;
        private MyCtrls.ButtonAdvEx RefreshQrCodeBtn;

        private void InitializeComponent()
        {
            this.TipsLab = new System.Windows.Forms.Label();
            this.QrCodePb = new System.Windows.Forms.PictureBox();
            this.ConnAddrLab = new System.Windows.Forms.Label();
            this.RefreshQrCodeBtn = new MyCtrls.ButtonAdvEx();
            ((System.ComponentModel.ISupportInitialize)(this.QrCodePb)).BeginInit();
            this.SuspendLayout();
            // 
            // TipsLab
            // 
            this.TipsLab.Location = new System.Drawing.Point(12, 12);
            this.TipsLab.Name = "TipsLab";
            this.TipsLab.Size = new System.Drawing.Size(296, 44);
            this.TipsLab.TabIndex = 0;
            this.TipsLab.Text = "请用微信小程序扫描下方二维码连接电脑端软件\r\n(手机与电脑需连接同一网络)";
            this.TipsLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // QrCodePb
            // 
            this.QrCodePb.BackColor = System.Drawing.Color.White;
            this.QrCodePb.Location = new System.Drawing.Point(50, 62);
            this.QrCodePb.Name = "QrCodePb";
            this.QrCodePb.Size = new System.Drawing.Size(220, 220);
            this.QrCodePb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.QrCodePb.TabIndex = 1;
            this.QrCodePb.TabStop = false;
            // 
            // ConnAddrLab
            // 
            this.ConnAddrLab.ForeColor = System.Drawing.Color.DimGray;
            this.ConnAddrLab.Location = new System.Drawing.Point(12, 288);
            this.ConnAddrLab.Name = "ConnAddrLab";
            this.ConnAddrLab.Size = new System.Drawing.Size(296, 22);
            this.ConnAddrLab.TabIndex = 2;
            this.ConnAddrLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RefreshQrCodeBtn
            // 
            this.RefreshQrCodeBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.RefreshQrCodeBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RefreshQrCodeBtn.ForeColor = System.Drawing.Color.White;
            this.RefreshQrCodeBtn.Location = new System.Drawing.Point(105, 318);
            this.RefreshQrCodeBtn.Name = "RefreshQrCodeBtn";
            this.RefreshQrCodeBtn.Radius = 10;
            this.RefreshQrCodeBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RefreshQrCodeBtn.Size = new System.Drawing.Size(110, 34);
            this.RefreshQrCodeBtn.TabIndex = 3;
            this.RefreshQrCodeBtn.Text = "刷新二维码";
            this.RefreshQrCodeBtn.UseVisualStyleBackColor = true;
            this.RefreshQrCodeBtn.Click += new System.EventHandler(this.RefreshQrCodeBtn_Click);
            // 
            // WsServQrCodeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 366);
            this.Controls.Add(this.TipsLab);
            this.Controls.Add(this.QrCodePb);
            this.Controls.Add(this.ConnAddrLab);
            this.Controls.Add(this.RefreshQrCodeBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WsServQrCodeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "微信扫码录入";
            this.Load += new System.EventHandler(this.WsServQrCodeForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WsServQrCodeForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.QrCodePb)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
