namespace EleInvoMgmtProfession
{
    partial class BatchOpResDispFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchOpResDispFrm));
            this.LogTextRtb = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogTextRtb
            // 
            this.LogTextRtb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LogTextRtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LogTextRtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogTextRtb.Font = new System.Drawing.Font("微软雅黑", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LogTextRtb.ForeColor = System.Drawing.Color.Black;
            this.LogTextRtb.Location = new System.Drawing.Point(15, 10);
            this.LogTextRtb.Name = "LogTextRtb";
            this.LogTextRtb.ReadOnly = true;
            this.LogTextRtb.Size = new System.Drawing.Size(714, 369);
            this.LogTextRtb.TabIndex = 7;
            this.LogTextRtb.Text = "";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.LogTextRtb);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15, 10, 5, 10);
            this.panel2.Size = new System.Drawing.Size(734, 389);
            this.panel2.TabIndex = 8;
            // 
            // BatchOpResDispFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderBottomColor = System.Drawing.Color.DarkGray;
            this.BorderLeftColor = System.Drawing.Color.DarkGray;
            this.BorderRightColor = System.Drawing.Color.DarkGray;
            this.BorderTopColor = System.Drawing.Color.MediumTurquoise;
            this.ClientSize = new System.Drawing.Size(734, 429);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaxBtnVisible = false;
            this.MaximizeBox = false;
            this.MinBtnVisible = false;
            this.MinimizeBox = false;
            this.Name = "BatchOpResDispFrm";
            this.ShowIcon = false;
            this.Text = "Frm";
            this.TitleBaseColor = System.Drawing.Color.MediumTurquoise;
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.RichTextBox LogTextRtb;
        private System.Windows.Forms.Panel panel2;
    }
}
