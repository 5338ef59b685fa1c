using System;
using System.Drawing;
using System.Windows.Forms;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 批量操作(删除、导入)时的处理进度提示窗口，可中途停止
    /// </summary>
    public class ProcTipsFrm : Form
    {
        /// <summary>
        /// 用户点击“停止”后为true，由执行操作的循环读取并复位
        /// </summary>
        public bool StopCurOp = false;

        private Form OwnerFrm;
        private Label TipsLab;
        private ProgressBar ProcProgBar;
        private Button StopBtn;

        public ProcTipsFrm(Form ownerFrm)
        {
            OwnerFrm = ownerFrm;
            InitializeComponent();
        }

        /// <summary>
        /// 显示或关闭处理进度
        /// </summary>
        /// <param name="fDisp">true显示，false关闭</param>
        /// <param name="TotalStepCnt">总步数</param>
        /// <param name="TipsStr">提示文字</param>
        public void ProcStatDisp(bool fDisp, int TotalStepCnt, string TipsStr)
        {
            if (!fDisp)
            {
                this.Hide();
                return;
            }
            StopCurOp = false;
            ProcProgBar.Style = ProgressBarStyle.Blocks;
            ProcProgBar.Maximum = Math.Max(TotalStepCnt, 1);
            ProcProgBar.Value = 0;
            StopBtn.Visible = true;
            DispTips(TipsStr);
        }

        /// <summary>
        /// 显示或关闭无进度的等待提示
        /// </summary>
        public void WaitProcDisp(bool fDisp, string TipsStr)
        {
            if (!fDisp)
            {
                this.Hide();
                return;
            }
            ProcProgBar.Style = ProgressBarStyle.Marquee;
            StopBtn.Visible = false;
            DispTips(TipsStr);
        }

        /// <summary>
        /// 更新进度条的值
        /// </summary>
        public void UpdProgBarVal(int StepVal)
        {
            ProcProgBar.Value = Math.Min(Math.Max(StepVal, 0), ProcProgBar.Maximum);
            ProcProgBar.Refresh();
        }

        private void DispTips(string TipsStr)
        {
            TipsLab.Text = TipsStr;
            if (!this.Visible)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(OwnerFrm.Location.X + OwnerFrm.Width / 2 - this.Width / 2,
                                          OwnerFrm.Location.Y + OwnerFrm.Height / 2 - this.Height / 2);
                this.Show(OwnerFrm);
            }
            this.Refresh();
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            StopCurOp = true;
        }

        private void ProcTipsFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭窗口视为停止当前操作，窗口复用
            if (e.CloseReason == CloseReason.UserClosing)
            {
                StopCurOp = true;
                e.Cancel = true;
                this.Hide();
            }
        }

        private void InitializeComponent()
        {
            this.TipsLab = new System.Windows.Forms.Label();
            this.ProcProgBar = new System.Windows.Forms.ProgressBar();
            this.StopBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TipsLab
            // 
            this.TipsLab.Location = new System.Drawing.Point(12, 12);
            this.TipsLab.Name = "TipsLab";
            this.TipsLab.Size = new System.Drawing.Size(376, 24);
            this.TipsLab.TabIndex = 0;
            // 
            // ProcProgBar
            // 
            this.ProcProgBar.Location = new System.Drawing.Point(12, 42);
            this.ProcProgBar.Name = "ProcProgBar";
            this.ProcProgBar.Size = new System.Drawing.Size(376, 22);
            this.ProcProgBar.TabIndex = 1;
            // 
            // StopBtn
            // 
            this.StopBtn.Location = new System.Drawing.Point(313, 72);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(75, 28);
            this.StopBtn.TabIndex = 2;
            this.StopBtn.Text = "停 止";
            this.StopBtn.UseVisualStyleBackColor = true;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // ProcTipsFrm
            // 
            this.ClientSize = new System.Drawing.Size(400, 110);
            this.Controls.Add(this.TipsLab);
            this.Controls.Add(this.ProcProgBar);
            this.Controls.Add(this.StopBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcTipsFrm";
            this.ShowInTaskbar = false;
            this.Text = "处理中";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcTipsFrm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
