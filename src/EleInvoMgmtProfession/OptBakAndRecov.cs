/*
 * A settings panel that backs up the configuration file named by Form1.sysCfgFileName to a chosen
 * folder, or restores it from a chosen .bak file and restarts the application. The Load handler
 * stores the parent form, and the return button closes that form. Both copy actions overwrite any
 * existing target and report the result in a message box.
 */
using EleInvoicePrint;
using EleInvoMgmtProfession;
using MyCtrls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace EleInvoMgmtProfession
{
    public class OptBakAndRecov : UserControl
    {
        /// <summary>
        /// Assigned only in the Load handler, so it stays null until the control has loaded.
        /// </summary>
        private Form ParentFrm = null;

        private IContainer components;

        private Panel panel1;

        private ButtonAdvEx RetBtn;

        private ButtonAdvEx SysCfgBakBtn;

        private ButtonAdvEx SysCfgRestoreBtn;

        private Label label1;

        public OptBakAndRecov()
        {
            this.InitializeComponent();
        }

        private void RetBtn_Click(object sender, EventArgs e)
        {
            // Any exception from closing, including a null ParentFrm, is ignored.
            try
            {
                this.ParentFrm.Close();
            }
            catch
            {
                
            }
        }

        private void SysCfgBakBtn_Click(object sender, EventArgs e)
        {
            string path = "";
            path = Form1.SelectPath("请选择系统配置备份路径");
            // A blank or whitespace-only folder choice ends the backup before any file is touched.
            if (path.Trim().Length > 0)
            {
                path = path.Trim().ToString();
            }
            else
            {
                return;
            }
            // For folder "D:\bak" and a config name "cfg.xml", the backup target is
            // "D:\bak\cfg.xml.bak".
            string fullname = Path.Combine(path, Form1.sysCfgFileName + ".bak");
            try
            {
                File.Copy(Form1.sysCfgFileName, fullname, true);
                if (File.Exists(fullname))
                {
                    MessageBox.Show("备份成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("备份失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch(Exception e1)
            {
                MessageBox.Show("备份失败！\r\n" + e1.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SysCfgRestoreBtn_Click(object sender, EventArgs e)
        {
            string Filter = "";
            Filter = @"系统配置备份文件|*.bak";
            string fname = Form1.SelectFile("选择系统配置备份文件", Filter);
            // An empty result from the file picker means nothing was chosen, so restore stops
            // here.
            if (fname.Equals(string.Empty))
            {
                return;
            }
            try
            {
                // Overwrites the live configuration file, and a restart loads the restored
                // settings.
                File.Copy(fname, Form1.sysCfgFileName, true);
                if (File.Exists(Form1.sysCfgFileName))
                {
                    MessageBox.Show("还原成功，软件将自动重启加载新的配置文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The message loop is ended and the mutex released before Restart, so the new
                    // instance starts with the restored file.
                    Application.ExitThread();
                    Program.mutex.Close();
                    Application.Restart();
                }
                else
                {
                    MessageBox.Show("还原失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("还原失败！\r\n" + e1.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OptBakAndRecov_Load(object sender, EventArgs e)
        {
            // The control must sit directly inside a Form, or this cast throws.
            this.ParentFrm = (Form)this.Parent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.SysCfgBakBtn = new ButtonAdvEx();
            this.SysCfgRestoreBtn = new ButtonAdvEx();
            this.RetBtn = new ButtonAdvEx();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.Controls.Add(this.RetBtn);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(419, 64);
            this.panel1.TabIndex = 1;
            this.SysCfgBakBtn.BackColor = Color.Transparent;
            this.SysCfgBakBtn.ControlState = ControlState.Normal;
            this.SysCfgBakBtn.ForeColor = Color.White;
            this.SysCfgBakBtn.Location = new Point(76, 27);
            this.SysCfgBakBtn.Name = "SysCfgBakBtn";
            this.SysCfgBakBtn.RoundStyle = RoundStyle.All;
            this.SysCfgBakBtn.Size = new System.Drawing.Size(125, 37);
            this.SysCfgBakBtn.TabIndex = 64;
            this.SysCfgBakBtn.Text = "选项设定备份";
            this.SysCfgBakBtn.UseVisualStyleBackColor = false;
            this.SysCfgBakBtn.Click += new EventHandler(this.SysCfgBakBtn_Click);
            this.SysCfgRestoreBtn.BackColor = Color.Transparent;
            this.SysCfgRestoreBtn.BaseColor = Color.Orange;
            this.SysCfgRestoreBtn.ControlState = ControlState.Normal;
            this.SysCfgRestoreBtn.ForeColor = Color.White;
            this.SysCfgRestoreBtn.Location = new Point(213, 27);
            this.SysCfgRestoreBtn.Name = "SysCfgRestoreBtn";
            this.SysCfgRestoreBtn.RoundStyle = RoundStyle.All;
            this.SysCfgRestoreBtn.Size = new System.Drawing.Size(125, 37);
            this.SysCfgRestoreBtn.TabIndex = 63;
            this.SysCfgRestoreBtn.Text = "选项设定还原";
            this.SysCfgRestoreBtn.UseVisualStyleBackColor = false;
            this.SysCfgRestoreBtn.Click += new EventHandler(this.SysCfgRestoreBtn_Click);
            this.RetBtn.BaseColor = Color.LightSalmon;
            this.RetBtn.ControlState = ControlState.Normal;
            this.RetBtn.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.RetBtn.ForeColor = Color.White;
            this.RetBtn.Location = new Point(150, 14);
            this.RetBtn.Name = "RetBtn";
            this.RetBtn.Radius = 10;
            this.RetBtn.RoundStyle = RoundStyle.All;
            this.RetBtn.Size = new System.Drawing.Size(98, 38);
            this.RetBtn.TabIndex = 1;
            this.RetBtn.Text = "返 回";
            this.RetBtn.UseVisualStyleBackColor = true;
            this.RetBtn.Click += new EventHandler(this.RetBtn_Click);
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DimGray;
            this.label1.Location = new Point(72, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(309, 40);
            this.label1.TabIndex = 65;
            this.label1.Text = "说明：更换电脑时通过选项设定备份与还原\r\n操作可以一键恢复原电脑上的软件选项设定。";
            base.AutoScaleDimensions = new System.Drawing.SizeF(120f, 120f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.SysCfgBakBtn);
            base.Controls.Add(this.SysCfgRestoreBtn);
            base.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.Name = "OptBakAndRecov";
            base.Size = new Size(419, 204);
            base.Load += new EventHandler(this.OptBakAndRecov_Load);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
