using System.Windows.Forms;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 承载各设定控件的对话框。
    /// 使用方先取出HeaderPanel(标题栏，含标题和关闭按钮)，清空窗体控件后加入设定控件，再把标题栏加回并停靠在顶部。
    /// </summary>
    public class MoreSetForm : FormExHelper.FormEx
    {
        public MoreSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体的标题栏
        /// </summary>
        public Panel HeaderPanel
        {
            get { return (Panel)this.Controls["FrmHeaderLab"]; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MoreSetForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 400);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaxBtnVisible = false;
            this.MinBtnVisible = false;
            this.Name = "MoreSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更多设置";
            this.ResumeLayout(false);
        }
    }
}
