using System;
using System.Windows.Forms;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 批量输入对话框：每行输入一项，确定后由InputDat返回(各项以"\r\n"分隔)，取消时InputDat为空
    /// </summary>
    public class InputMsgFrm : Form
    {
        /// <summary>
        /// 输入的内容，各行以"\r\n"分隔
        /// </summary>
        public string InputDat = string.Empty;

        private Label TipsLab;
        private TextBox InputTb;
        private MyCtrls.ButtonAdvEx OkBtn;
        private MyCtrls.ButtonAdvEx CancelBtn;

        public InputMsgFrm()
        {
            InitializeComponent();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            InputDat = string.Join("\r\n", InputTb.Lines).Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            InputDat = string.Empty;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.TipsLab = new System.Windows.Forms.Label();
            this.InputTb = new System.Windows.Forms.TextBox();
            this.OkBtn = new MyCtrls.ButtonAdvEx();
            this.CancelBtn = new MyCtrls.ButtonAdvEx();
            this.SuspendLayout();
            // 
            // TipsLab
            // 
            this.TipsLab.AutoSize = true;
            this.TipsLab.Location = new System.Drawing.Point(12, 9);
            this.TipsLab.Name = "TipsLab";
            this.TipsLab.TabIndex = 0;
            this.TipsLab.Text = "请输入要添加的项目，每行一项：";
            // 
            // InputTb
            // 
            this.InputTb.AcceptsReturn = true;
            this.InputTb.Location = new System.Drawing.Point(12, 36);
            this.InputTb.Multiline = true;
            this.InputTb.Name = "InputTb";
            this.InputTb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.InputTb.Size = new System.Drawing.Size(336, 260);
            this.InputTb.TabIndex = 1;
            // 
            // OkBtn
            // 
            this.OkBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.OkBtn.ControlState = MyCtrls.ControlState.Normal;
            this.OkBtn.ForeColor = System.Drawing.Color.White;
            this.OkBtn.Location = new System.Drawing.Point(162, 306);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Radius = 10;
            this.OkBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.OkBtn.Size = new System.Drawing.Size(90, 36);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = "确 定";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.CancelBtn.ControlState = MyCtrls.ControlState.Normal;
            this.CancelBtn.ForeColor = System.Drawing.Color.White;
            this.CancelBtn.Location = new System.Drawing.Point(258, 306);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Radius = 10;
            this.CancelBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.CancelBtn.Size = new System.Drawing.Size(90, 36);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "取 消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // InputMsgFrm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 352);
            this.Controls.Add(this.TipsLab);
            this.Controls.Add(this.InputTb);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputMsgFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量添加";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
