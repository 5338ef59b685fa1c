using System;
using System.Data;
using System.Windows.Forms;
using Com.Vars;
using ElneTo.DatabaseHelp;
using SQLiteUtil;

namespace NomalEleInvoiceManage
{
    /// <summary>
    /// 报销人员选择窗口：按姓名简拼、姓名或工号筛选报销人员，双击或回车选中后关闭窗口，
    /// 选中的姓名、工号、部门由ret_bxrm、ret_bxrgh、ret_bxrbm返回(未选择时ret_bxrm为null)
    /// </summary>
    public class FormQueryPerson : Form
    {
        public string ret_bxrm = null;
        public string ret_bxrgh = null;
        public string ret_bxrbm = null;

        private DataTable PersonDt = null;
        private TextBox FilterTb;
        private DataGridView PersonDgv;

        public FormQueryPerson()
        {
            InitializeComponent();
        }

        private void FormQueryPerson_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            ret_bxrm = ret_bxrgh = ret_bxrbm = null;
            FilterTb.Clear();
            try
            {
                if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                {
                    PersonDt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName, "bxr_msg");
                }
                else
                {
                    PersonDt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr, "bxr_msg");
                }
            }
            catch (Exception ex)
            {
                PersonDt = null;
                MessageBox.Show("查询报销人员出错！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PersonDgv.DataSource = PersonDt.DefaultView;
            foreach (DataGridViewColumn col in PersonDgv.Columns)
            {
                col.Visible = col.Name == "bxrm" || col.Name == "bxrgh" || col.Name == "bxrbm";
            }
            if (PersonDgv.Columns.Contains("bxrm"))
            {
                PersonDgv.Columns["bxrm"].HeaderText = "姓名";
                PersonDgv.Columns["bxrgh"].HeaderText = "工号";
                PersonDgv.Columns["bxrbm"].HeaderText = "部门";
            }
            FilterTb.Focus();
        }

        private void FilterTb_TextChanged(object sender, EventArgs e)
        {
            if (PersonDt == null)
            {
                return;
            }
            string key = FilterTb.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            PersonDt.DefaultView.RowFilter = key.Length == 0 ? string.Empty
                : "bxrmjp LIKE '%" + key + "%' OR bxrm LIKE '%" + key + "%' OR bxrgh LIKE '%" + key + "%'";
        }

        private void FilterTb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && PersonDgv.Rows.Count > 0)
            {
                PersonDgv.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                SelCurPerson();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void PersonDgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SelCurPerson();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void PersonDgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                SelCurPerson();
            }
        }

        /// <summary>
        /// 选中当前行的报销人员并关闭窗口
        /// </summary>
        private void SelCurPerson()
        {
            DataGridViewRow row = PersonDgv.CurrentRow ?? (PersonDgv.Rows.Count > 0 ? PersonDgv.Rows[0] : null);
            if (row == null)
            {
                return;
            }
            ret_bxrm = row.Cells["bxrm"].Value.ToString().Trim();
            ret_bxrgh = row.Cells["bxrgh"].Value.ToString().Trim();
            ret_bxrbm = row.Cells["bxrbm"].Value.ToString().Trim();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.FilterTb = new System.Windows.Forms.TextBox();
            this.PersonDgv = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.PersonDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // FilterTb
            // 
            this.FilterTb.Dock = System.Windows.Forms.DockStyle.Top;
            this.FilterTb.Name = "FilterTb";
            this.FilterTb.TabIndex = 0;
            this.FilterTb.TextChanged += new System.EventHandler(this.FilterTb_TextChanged);
            this.FilterTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilterTb_KeyDown);
            // 
            // PersonDgv
            // 
            this.PersonDgv.AllowUserToAddRows = false;
            this.PersonDgv.AllowUserToDeleteRows = false;
            this.PersonDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PersonDgv.BackgroundColor = System.Drawing.Color.White;
            this.PersonDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PersonDgv.MultiSelect = false;
            this.PersonDgv.Name = "PersonDgv";
            this.PersonDgv.ReadOnly = true;
            this.PersonDgv.RowHeadersVisible = false;
            this.PersonDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PersonDgv.TabIndex = 1;
            this.PersonDgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PersonDgv_CellDoubleClick);
            this.PersonDgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PersonDgv_KeyDown);
            // 
            // FormQueryPerson
            // 
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Controls.Add(this.PersonDgv);
            this.Controls.Add(this.FilterTb);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = false;
            this.Name = "FormQueryPerson";
            this.ShowInTaskbar = false;
            this.Text = "选择报销人员(输入姓名简拼、姓名或工号筛选)";
            this.VisibleChanged += new System.EventHandler(this.FormQueryPerson_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PersonDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
