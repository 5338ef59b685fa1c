namespace EleInvoMgmtProfession
{
    partial class UcInvoVeriSet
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.InvoCheckResAutoSavePanel = new System.Windows.Forms.Panel();
            this.label134 = new System.Windows.Forms.Label();
            this.ChgInvoChkResSavePathBtn = new MyCtrls.ButtonAdvEx();
            this.InvoCheckResSaveExcelPathTb = new System.Windows.Forms.TextBox();
            this.CheckInvoAutoExportExcelCb = new System.Windows.Forms.CheckBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.ChkInvoRequestWayCb = new System.Windows.Forms.RadioButton();
            this.ChkInvoWebWayCb = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RetBtn = new MyCtrls.ButtonAdvEx();
            this.SubmitBtn = new MyCtrls.ButtonAdvEx();
            this.InvoCheckResAutoSavePanel.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // InvoCheckResAutoSavePanel
            // 
            this.InvoCheckResAutoSavePanel.Controls.Add(this.label134);
            this.InvoCheckResAutoSavePanel.Controls.Add(this.ChgInvoChkResSavePathBtn);
            this.InvoCheckResAutoSavePanel.Controls.Add(this.InvoCheckResSaveExcelPathTb);
            this.InvoCheckResAutoSavePanel.Location = new System.Drawing.Point(13, 129);
            this.InvoCheckResAutoSavePanel.Name = "InvoCheckResAutoSavePanel";
            this.InvoCheckResAutoSavePanel.Size = new System.Drawing.Size(700, 96);
            this.InvoCheckResAutoSavePanel.TabIndex = 116;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(5, 7);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(301, 20);
            this.label134.TabIndex = 22;
            this.label134.Text = "发票查验结果导出Excel文件的保存路径设定";
            // 
            // ChgInvoChkResSavePathBtn
            // 
            this.ChgInvoChkResSavePathBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChgInvoChkResSavePathBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.ChgInvoChkResSavePathBtn.ControlState = MyCtrls.ControlState.Normal;
            this.ChgInvoChkResSavePathBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChgInvoChkResSavePathBtn.ForeColor = System.Drawing.Color.White;
            this.ChgInvoChkResSavePathBtn.Location = new System.Drawing.Point(611, 41);
            this.ChgInvoChkResSavePathBtn.Name = "ChgInvoChkResSavePathBtn";
            this.ChgInvoChkResSavePathBtn.Radius = 10;
            this.ChgInvoChkResSavePathBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.ChgInvoChkResSavePathBtn.Size = new System.Drawing.Size(83, 37);
            this.ChgInvoChkResSavePathBtn.TabIndex = 1;
            this.ChgInvoChkResSavePathBtn.Text = "更 改";
            this.ChgInvoChkResSavePathBtn.UseVisualStyleBackColor = true;
            this.ChgInvoChkResSavePathBtn.Click += new System.EventHandler(this.ChgInvoChkResSavePathBtn_Click);
            // 
            // InvoCheckResSaveExcelPathTb
            // 
            this.InvoCheckResSaveExcelPathTb.BackColor = System.Drawing.Color.White;
            this.InvoCheckResSaveExcelPathTb.Location = new System.Drawing.Point(5, 41);
            this.InvoCheckResSaveExcelPathTb.Multiline = true;
            this.InvoCheckResSaveExcelPathTb.Name = "InvoCheckResSaveExcelPathTb";
            this.InvoCheckResSaveExcelPathTb.ReadOnly = true;
            this.InvoCheckResSaveExcelPathTb.Size = new System.Drawing.Size(600, 37);
            this.InvoCheckResSaveExcelPathTb.TabIndex = 0;
            // 
            // CheckInvoAutoExportExcelCb
            // 
            this.CheckInvoAutoExportExcelCb.AutoSize = true;
            this.CheckInvoAutoExportExcelCb.Location = new System.Drawing.Point(9, 91);
            this.CheckInvoAutoExportExcelCb.Margin = new System.Windows.Forms.Padding(2);
            this.CheckInvoAutoExportExcelCb.Name = "CheckInvoAutoExportExcelCb";
            this.CheckInvoAutoExportExcelCb.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.CheckInvoAutoExportExcelCb.Size = new System.Drawing.Size(248, 24);
            this.CheckInvoAutoExportExcelCb.TabIndex = 0;
            this.CheckInvoAutoExportExcelCb.Text = "保存查验结果时自动导出Excel";
            this.CheckInvoAutoExportExcelCb.UseVisualStyleBackColor = true;
            this.CheckInvoAutoExportExcelCb.Click += new System.EventHandler(this.CheckInvoAutoExportExcelCb_Click);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.ChkInvoRequestWayCb);
            this.groupBox24.Controls.Add(this.ChkInvoWebWayCb);
            this.groupBox24.Location = new System.Drawing.Point(13, 12);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(321, 60);
            this.groupBox24.TabIndex = 2;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "查验方式选择";
            // 
            // ChkInvoRequestWayCb
            // 
            this.ChkInvoRequestWayCb.AutoSize = true;
            this.ChkInvoRequestWayCb.Enabled = false;
            this.ChkInvoRequestWayCb.Location = new System.Drawing.Point(15, 24);
            this.ChkInvoRequestWayCb.Name = "ChkInvoRequestWayCb";
            this.ChkInvoRequestWayCb.Size = new System.Drawing.Size(103, 24);
            this.ChkInvoRequestWayCb.TabIndex = 0;
            this.ChkInvoRequestWayCb.Text = "查验方式 1";
            this.ChkInvoRequestWayCb.UseVisualStyleBackColor = true;
            // 
            // ChkInvoWebWayCb
            // 
            this.ChkInvoWebWayCb.AutoSize = true;
            this.ChkInvoWebWayCb.Checked = true;
            this.ChkInvoWebWayCb.Location = new System.Drawing.Point(194, 24);
            this.ChkInvoWebWayCb.Name = "ChkInvoWebWayCb";
            this.ChkInvoWebWayCb.Size = new System.Drawing.Size(103, 24);
            this.ChkInvoWebWayCb.TabIndex = 1;
            this.ChkInvoWebWayCb.TabStop = true;
            this.ChkInvoWebWayCb.Text = "查验方式 2";
            this.ChkInvoWebWayCb.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.RetBtn);
            this.panel1.Controls.Add(this.SubmitBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 278);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(716, 55);
            this.panel1.TabIndex = 117;
            // 
            // RetBtn
            // 
            this.RetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetBtn.BaseColor = System.Drawing.Color.LightSalmon;
            this.RetBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RetBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RetBtn.ForeColor = System.Drawing.Color.White;
            this.RetBtn.Location = new System.Drawing.Point(367, 12);
            this.RetBtn.Name = "RetBtn";
            this.RetBtn.Radius = 10;
            this.RetBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RetBtn.Size = new System.Drawing.Size(80, 32);
            this.RetBtn.TabIndex = 1;
            this.RetBtn.Text = "返 回";
            this.RetBtn.UseVisualStyleBackColor = true;
            this.RetBtn.Click += new System.EventHandler(this.RetBtn_Click);
            // 
            // SubmitBtn
            // 
            this.SubmitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SubmitBtn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            this.SubmitBtn.ControlState = MyCtrls.ControlState.Normal;
            this.SubmitBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SubmitBtn.ForeColor = System.Drawing.Color.White;
            this.SubmitBtn.Location = new System.Drawing.Point(270, 12);
            this.SubmitBtn.Name = "SubmitBtn";
            this.SubmitBtn.Radius = 10;
            this.SubmitBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.SubmitBtn.Size = new System.Drawing.Size(80, 32);
            this.SubmitBtn.TabIndex = 0;
            this.SubmitBtn.Text = "确 定";
            this.SubmitBtn.UseVisualStyleBackColor = true;
            this.SubmitBtn.Click += new System.EventHandler(this.SubmitBtn_Click);
            // 
            // UcInvoVeriSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CheckInvoAutoExportExcelCb);
            this.Controls.Add(this.InvoCheckResAutoSavePanel);
            this.Controls.Add(this.groupBox24);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcInvoVeriSet";
            this.Size = new System.Drawing.Size(716, 333);
            this.Load += new System.EventHandler(this.UcInvoVeriSet_Load);
            this.InvoCheckResAutoSavePanel.ResumeLayout(false);
            this.InvoCheckResAutoSavePanel.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel InvoCheckResAutoSavePanel;
        private System.Windows.Forms.Label label134;
        private MyCtrls.ButtonAdvEx ChgInvoChkResSavePathBtn;
        private System.Windows.Forms.TextBox InvoCheckResSaveExcelPathTb;
        private System.Windows.Forms.CheckBox CheckInvoAutoExportExcelCb;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.RadioButton ChkInvoRequestWayCb;
        private System.Windows.Forms.RadioButton ChkInvoWebWayCb;
        private System.Windows.Forms.Form ParentFrm;
        private System.Windows.Forms.Panel panel1;
        private MyCtrls.ButtonAdvEx RetBtn;
        private MyCtrls.ButtonAdvEx SubmitBtn;



    }
}
