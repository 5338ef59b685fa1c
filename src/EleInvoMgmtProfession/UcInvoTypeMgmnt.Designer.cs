namespace EleInvoMgmtProfession
{
    partial class UcInvoTypeMgmnt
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

        private void InitializeComponent()
        {
            this.InvoTypeLv = new System.Windows.Forms.ListView();
            this.MainCol = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.NewInvoTypeTb = new MyCtrls.TextBoxEx();
            this.RtnBtn = new MyCtrls.ButtonAdvEx();
            this.AddInvoTypeBtn = new MyCtrls.ButtonAdvEx();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // InvoTypeLv
            // 
            this.InvoTypeLv.CheckBoxes = true;
            this.InvoTypeLv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MainCol});
            this.InvoTypeLv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvoTypeLv.FullRowSelect = true;
            this.InvoTypeLv.GridLines = true;
            this.InvoTypeLv.Location = new System.Drawing.Point(0, 53);
            this.InvoTypeLv.Name = "InvoTypeLv";
            this.InvoTypeLv.Size = new System.Drawing.Size(358, 404);
            this.InvoTypeLv.TabIndex = 0;
            this.InvoTypeLv.UseCompatibleStateImageBehavior = false;
            this.InvoTypeLv.View = System.Windows.Forms.View.Details;
            // 
            // MainCol
            // 
            this.MainCol.Text = "票据分类列表";
            this.MainCol.Width = 200;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.NewInvoTypeTb);
            this.panel1.Controls.Add(this.RtnBtn);
            this.panel1.Controls.Add(this.AddInvoTypeBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(358, 53);
            this.panel1.TabIndex = 29;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 457);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(358, 40);
            this.panel2.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(7, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(279, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "如需删除某项，请勾选后鼠标右击删除。";
            // 
            // NewInvoTypeTb
            // 
            this.NewInvoTypeTb.BackColor = System.Drawing.Color.White;
            this.NewInvoTypeTb.WaterText = "双击输入框可批量新增";
            this.NewInvoTypeTb.Location = new System.Drawing.Point(4, 14);
            this.NewInvoTypeTb.Margin = new System.Windows.Forms.Padding(2);
            this.NewInvoTypeTb.Name = "NewInvoTypeTb";
            this.NewInvoTypeTb.Size = new System.Drawing.Size(179, 27);
            this.NewInvoTypeTb.TabIndex = 0;
            this.NewInvoTypeTb.DoubleClick += new System.EventHandler(this.NewInvoTypeTb_DoubleClick);
            // 
            // RtnBtn
            // 
            this.RtnBtn.BaseColor = System.Drawing.Color.LightSalmon;
            this.RtnBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RtnBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RtnBtn.ForeColor = System.Drawing.Color.White;
            this.RtnBtn.Location = new System.Drawing.Point(272, 11);
            this.RtnBtn.Name = "RtnBtn";
            this.RtnBtn.Radius = 10;
            this.RtnBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RtnBtn.Size = new System.Drawing.Size(80, 32);
            this.RtnBtn.TabIndex = 2;
            this.RtnBtn.Text = "导 出";
            this.RtnBtn.UseVisualStyleBackColor = true;
            this.RtnBtn.Click += new System.EventHandler(this.RtnBtn_Click);
            // 
            // AddInvoTypeBtn
            // 
            this.AddInvoTypeBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
            this.AddInvoTypeBtn.ControlState = MyCtrls.ControlState.Normal;
            this.AddInvoTypeBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddInvoTypeBtn.ForeColor = System.Drawing.Color.White;
            this.AddInvoTypeBtn.Location = new System.Drawing.Point(188, 11);
            this.AddInvoTypeBtn.Name = "AddInvoTypeBtn";
            this.AddInvoTypeBtn.Radius = 10;
            this.AddInvoTypeBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.AddInvoTypeBtn.Size = new System.Drawing.Size(80, 32);
            this.AddInvoTypeBtn.TabIndex = 1;
            this.AddInvoTypeBtn.Text = "增 加";
            this.AddInvoTypeBtn.UseVisualStyleBackColor = true;
            this.AddInvoTypeBtn.Click += new System.EventHandler(this.AddInvoTypeBtn_Click);
            // 
            // UcInvoTypeMgmnt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.InvoTypeLv);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcInvoTypeMgmnt";
            this.Size = new System.Drawing.Size(358, 497);
            this.Load += new System.EventHandler(this.UcInvoExpTypeMgmnt_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private MyCtrls.TextBoxEx NewInvoTypeTb;
        private System.Windows.Forms.ListView InvoTypeLv;
        private System.Windows.Forms.ColumnHeader MainCol;
        private MyCtrls.ButtonAdvEx AddInvoTypeBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private MyCtrls.ButtonAdvEx RtnBtn;
        private System.Windows.Forms.Label label1;
    }
}
