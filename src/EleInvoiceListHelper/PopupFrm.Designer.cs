namespace EleInvoiceListHelper
{
    partial class PopupFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ResDispRtb = new System.Windows.Forms.RichTextBox();
            this.BtmPanel = new System.Windows.Forms.Panel();
            this.SumitBtn = new MyCtrls.ButtonAdvEx();
            this.BtmTipLab = new System.Windows.Forms.Label();
            this.RtbMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空内容ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtmPanel.SuspendLayout();
            this.RtbMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResDispRtb
            // 
            this.ResDispRtb.BackColor = System.Drawing.Color.White;
            this.ResDispRtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ResDispRtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResDispRtb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResDispRtb.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ResDispRtb.Location = new System.Drawing.Point(0, 40);
            this.ResDispRtb.Name = "ResDispRtb";
            this.ResDispRtb.ReadOnly = true;
            this.ResDispRtb.Size = new System.Drawing.Size(423, 137);
            this.ResDispRtb.TabIndex = 1;
            this.ResDispRtb.Text = "请注意开启数据库自动备份功能，并定期手工备份，数据库备份文件可拷贝至其他设备进项冗余备份存档，避免因本台电脑故障造成数据丢失";
            this.ResDispRtb.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.ResDispRtb_LinkClicked);
            this.ResDispRtb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ResDispRtb_MouseDown);
            // 
            // BtmPanel
            // 
            this.BtmPanel.Controls.Add(this.SumitBtn);
            this.BtmPanel.Controls.Add(this.BtmTipLab);
            this.BtmPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BtmPanel.Location = new System.Drawing.Point(0, 177);
            this.BtmPanel.Name = "BtmPanel";
            this.BtmPanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.BtmPanel.Size = new System.Drawing.Size(423, 42);
            this.BtmPanel.TabIndex = 2;
            // 
            // SumitBtn
            // 
            this.SumitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SumitBtn.BackColor = System.Drawing.Color.Transparent;
            this.SumitBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SumitBtn.ForeColor = System.Drawing.Color.White;
            this.SumitBtn.Location = new System.Drawing.Point(166, 5);
            this.SumitBtn.Name = "SumitBtn";
            this.SumitBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SumitBtn.Size = new System.Drawing.Size(90, 32);
            this.SumitBtn.TabIndex = 5;
            this.SumitBtn.Text = "确 定";
            this.SumitBtn.UseVisualStyleBackColor = false;
            this.SumitBtn.Click += new System.EventHandler(this.SumitBtn_Click);
            // 
            // BtmTipLab
            // 
            this.BtmTipLab.AutoSize = true;
            this.BtmTipLab.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtmTipLab.Location = new System.Drawing.Point(0, 2);
            this.BtmTipLab.Name = "BtmTipLab";
            this.BtmTipLab.Size = new System.Drawing.Size(18, 20);
            this.BtmTipLab.TabIndex = 0;
            this.BtmTipLab.Text = "1";
            // 
            // RtbMenuStrip
            // 
            this.RtbMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.RtbMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空内容ToolStripMenuItem});
            this.RtbMenuStrip.Name = "RtbMenuStrip";
            this.RtbMenuStrip.Size = new System.Drawing.Size(139, 28);
            // 
            // 清空内容ToolStripMenuItem
            // 
            this.清空内容ToolStripMenuItem.Name = "清空内容ToolStripMenuItem";
            this.清空内容ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.清空内容ToolStripMenuItem.Text = "清空内容";
            this.清空内容ToolStripMenuItem.Click += new System.EventHandler(this.清空内容ToolStripMenuItem_Click);
            // 
            // PopupFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(423, 219);
            this.Controls.Add(this.ResDispRtb);
            this.Controls.Add(this.BtmPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaxBtnVisible = false;
            this.MinBtnVisible = false;
            this.Name = "PopupFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "系统通知";
            this.TitleBaseColor = System.Drawing.Color.DarkSalmon;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form4_FormClosing);
            this.Load += new System.EventHandler(this.Form4_Load);
            this.Controls.SetChildIndex(this.BtmPanel, 0);
            this.Controls.SetChildIndex(this.ResDispRtb, 0);
            this.BtmPanel.ResumeLayout(false);
            this.BtmPanel.PerformLayout();
            this.RtbMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox ResDispRtb;
        private System.Windows.Forms.Panel BtmPanel;
        private System.Windows.Forms.Label BtmTipLab;
        private System.Windows.Forms.ContextMenuStrip RtbMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 清空内容ToolStripMenuItem;
        private MyCtrls.ButtonAdvEx SumitBtn;
    }
}
