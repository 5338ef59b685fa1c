using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

using ElneTo.DatabaseHelp;
using MyCtrls;
using SQLiteUtil;

using MessageBoxExHelper;
using Com.Vars;
using Utility;

namespace EleInvoMgmtProfession
{
    public class UcExpDptmntMgmnt : UserControl
    {
        private Form ParentFrm = null;
        private System.ComponentModel.IContainer components = null;
        private TextBoxEx NewInvoTypeTb;
        private ListView ExpDptmntLv;
        private ColumnHeader MainCol;
        private ButtonAdvEx AddExpDptmntBtn;
        private Panel panel1;
        private Panel panel2;
        private ButtonAdvEx RtnBtn;
        private Label label1;
        private ContextMenuStrip strip = new ContextMenuStrip();

        public UcExpDptmntMgmnt()
        {
            InitializeComponent();
        }

        private void UcInvoExpTypeMgmnt_Load(object sender, EventArgs e)
        {
            this.MainCol.Width = (this.ExpDptmntLv.Width - 20);
            ListViewItem newItem;
            foreach (string exptype in GlobalVars.ExpMgmtList)
            {
                newItem = new ListViewItem();
                newItem.Text = exptype;
                this.ExpDptmntLv.Items.Add(newItem);
            }

            this.strip.Items.Clear();
            this.strip.Items.Add("全部选中");
            this.strip.Items.Add("全部取消");
            this.strip.Items.Add("删除已勾选项");
            this.strip.ItemClicked += new ToolStripItemClickedEventHandler(strip_ItemClicked);
            this.ExpDptmntLv.MouseClick += new MouseEventHandler(listViewtcmedicineSearchMouseClick);
            this.ParentFrm = (Form)this.Parent;
            this.ParentFrm.FormClosed += new FormClosedEventHandler(BaseForm_FormClosed);

            this.NewInvoTypeTb.Focus();
        }

        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.ExpDptmntLv.Items.Clear();
            }
            catch
            { }
        }

        private void listViewtcmedicineSearchMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ListView _listV = (ListView)sender;
                if (_listV.Items.Count > 0)
                {
                    if (_listV.CheckedItems.Count == _listV.Items.Count)
                    {
                        this.strip.Items[0].Enabled = false;
                    }
                    else
                    {
                        this.strip.Items[0].Enabled = true;
                    }

                    if (_listV.CheckedItems.Count > 0)
                    {
                        this.strip.Items[1].Enabled = true;
                        this.strip.Items[this.strip.Items.Count - 1].Enabled = true;
                    }
                    else
                    {
                        this.strip.Items[1].Enabled = false;
                        this.strip.Items[this.strip.Items.Count - 1].Enabled = false;
                    }
                    this.strip.Show((ListView)sender, e.Location);
                }
            }
        }

        private void AddExpDptmntBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.NewInvoTypeTb.Text.Trim()))
            {
                MessageBoxEx.Show(this, "请输入有效的报销部门名称！", "提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.NewInvoTypeTb.Focus();
                return;
            }
            if (GlobalVars.ExpMgmtList.Contains(this.NewInvoTypeTb.Text.Trim()))
            {
                MessageBoxEx.Show(this, "部门“" + this.NewInvoTypeTb.Text + "”已存在！", "提示", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                this.NewInvoTypeTb.Focus();
                return;
            }

            MsSlqMultItems items = new MsSlqMultItems();
            items.name = "bxbm";
            items.val = this.NewInvoTypeTb.Text.Trim();
            bool bRet = false;
            if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                bRet = SQLiteHelper.InsertNewVals(SQLiteHelper.CfgDbFullName, "bxbmMsg", new MsSlqMultItems[] { items });
            else
                bRet = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg", new MsSlqMultItems[] { items });
            if (!bRet)
            {
                MessageBoxEx.Show(this, "添加失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ListViewItem newitem = new ListViewItem();
                newitem.Text = this.NewInvoTypeTb.Text.Trim();
                this.ExpDptmntLv.Items.Add(newitem);
                GlobalVars.ExpMgmtList.Add(newitem.Text);
                this.NewInvoTypeTb.Clear();
            }

            this.NewInvoTypeTb.Focus();
        }

        private void strip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ListView activLv = (ListView)this.ActiveControl;
            if (e.ClickedItem.Text == "删除已勾选项")
            {
                this.strip.Visible = false;
                DelCopInfo(activLv);
                return;
            }
            for (int i = 0; i < activLv.Items.Count; i++)
            {
                if (e.ClickedItem.Text == "全部选中")
                {
                    activLv.Items[i].Checked = true;
                }
                else
                {
                    activLv.Items[i].Checked = false;
                }
            }
            activLv.SelectedItems.Clear();
        }

        private void DelCopInfo(ListView ActiveLv)
        {
            bool bRet = false;
            if (MessageBoxEx.Show(this, "确定要删除选中的项目吗？", "提示", MessageBoxButtons.YesNo
                , MessageBoxIcon.Warning) == DialogResult.No)
                return;

            if (ActiveLv.CheckedItems.Count == ActiveLv.Items.Count)
            {
                if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                    bRet = SQLiteHelper.DelTabAllRec(SQLiteHelper.CfgDbFullName, "bxbmMsg");
                else
                    bRet = SqlServerHelp.DelTabAllRec(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg");
                if (bRet)
                {
                    ActiveLv.Items.Clear();
                    Com.Vars.GlobalVars.ExpMgmtList.Clear();
                }
                return;
            }

            MsSlqMultItems condItem = new MsSlqMultItems();
            condItem.name = "bxbm";

            int COUNT = ActiveLv.CheckedItems.Count;
            int nidx = 0;

            while (COUNT > 0)
            {
                Thread.Sleep(2);
                COUNT--;
                nidx = ActiveLv.CheckedItems[0].Index;
                condItem.val = ActiveLv.CheckedItems[0].Text;
                if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                    bRet = SQLiteHelper.MultCondDelTabRecord(SQLiteHelper.CfgDbFullName, "bxbmMsg", new MsSlqMultItems[] { condItem });
                else
                    bRet = SqlServerHelp.MultCondDelTabRecord(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg", new MsSlqMultItems[] { condItem });
                if (bRet)
                {
                    ActiveLv.Items[nidx].Remove();
                    GlobalVars.ExpMgmtList.Remove(condItem.val);
                }
                else
                {
                    ActiveLv.Items[nidx].Checked = false;
                }
            }
        }

        private void RtnBtn_Click(object sender, EventArgs e)
        {
            string exportpath = UtilityHeper.SelectPath("选择导出路径");
            if (exportpath.Equals(String.Empty))
                return;
            string rnString = String.Empty;
            try
            {
            using (StreamWriter wstream = new StreamWriter(exportpath + "\\报销部门.txt"
                , false, Encoding.GetEncoding("GB2312")))
            {
                foreach (ListViewItem item in this.ExpDptmntLv.Items)
                {
                    rnString += item.Text + "\r\n";
                }
                wstream.WriteLine(rnString);
                MessageBoxEx.Show(this, "导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            }
            catch (Exception er)
            {
                MessageBoxEx.Show(this, "导出失败\r\n" + UtilityHeper.GetExceptionMsg(er, null), "错误提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Parent.Show();
        }

        private void NewInvoTypeTb_DoubleClick(object sender, EventArgs e)
        {
            using (InputMsgFrm ifrm = new InputMsgFrm())
            {
                ifrm.ShowDialog();
                Console.WriteLine(ifrm.InputDat);
                bool bRet = false;
                int succCount = 0, failCount = 0, rptCount = 0;
                ListViewItem newitem = new ListViewItem();
                MsSlqMultItems items = new MsSlqMultItems();
                items.name = "bxbm";
                if (!String.IsNullOrEmpty(ifrm.InputDat))
                {
                    foreach (string _item in ifrm.InputDat.Split(new string[] { "\r\n" }
                    , StringSplitOptions.None))
                    {
                        if (String.IsNullOrWhiteSpace(_item))
                            continue;
                        if (GlobalVars.ExpMgmtList.Contains(_item.Trim()))
                        {
                            rptCount++;
                            continue;
                        }
                        items.val = _item.Trim();
                        if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                            bRet = SQLiteHelper.InsertNewVals(SQLiteHelper.CfgDbFullName, "bxbmMsg"
                                , new MsSlqMultItems[] { items });
                        else
                            bRet = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr, "bxbmMsg"
                                , new MsSlqMultItems[] { items });
                        if (bRet)
                        {
                            ++succCount;
                            newitem = new ListViewItem();
                            newitem.Text = _item.Trim();
                            this.ExpDptmntLv.Items.Add(newitem);
                            GlobalVars.ExpMgmtList.Add(newitem.Text);
                        }
                        else
                        {
                            ++failCount;
                            continue;
                        }
                    }
                }
                string ret = "";
                if (succCount > 0)
                    ret = "添加成功" + succCount.ToString() + "条";
                if (rptCount > 0)
                    ret = (String.IsNullOrEmpty(ret) ? ret : ret + "\r\n") + "重复" + rptCount.ToString() + "条";
                if (failCount > 0)
                    ret = (String.IsNullOrEmpty(ret) ? ret : ret + "\r\n") + "添加失败" + failCount.ToString() + "条";
                if (!String.IsNullOrEmpty(ret))
                    MessageBoxEx.Show(this, ret, "添加提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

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
            this.NewInvoTypeTb = new MyCtrls.TextBoxEx();
            this.ExpDptmntLv = new System.Windows.Forms.ListView();
            this.MainCol = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RtnBtn = new MyCtrls.ButtonAdvEx();
            this.AddExpDptmntBtn = new MyCtrls.ButtonAdvEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // NewInvoTypeTb
            // 
            this.NewInvoTypeTb.BackColor = System.Drawing.Color.White;
            this.NewInvoTypeTb.WaterText = "双击输入框可批量新增";
            this.NewInvoTypeTb.Location = new System.Drawing.Point(6, 14);
            this.NewInvoTypeTb.Margin = new System.Windows.Forms.Padding(2);
            this.NewInvoTypeTb.Name = "NewInvoTypeTb";
            this.NewInvoTypeTb.Size = new System.Drawing.Size(189, 27);
            this.NewInvoTypeTb.TabIndex = 0;
            this.NewInvoTypeTb.DoubleClick += new System.EventHandler(this.NewInvoTypeTb_DoubleClick);
            // 
            // ExpDptmntLv
            // 
            this.ExpDptmntLv.CheckBoxes = true;
            this.ExpDptmntLv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MainCol});
            this.ExpDptmntLv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExpDptmntLv.FullRowSelect = true;
            this.ExpDptmntLv.GridLines = true;
            this.ExpDptmntLv.Location = new System.Drawing.Point(0, 53);
            this.ExpDptmntLv.Name = "ExpDptmntLv";
            this.ExpDptmntLv.Size = new System.Drawing.Size(371, 404);
            this.ExpDptmntLv.TabIndex = 0;
            this.ExpDptmntLv.UseCompatibleStateImageBehavior = false;
            this.ExpDptmntLv.View = System.Windows.Forms.View.Details;
            // 
            // MainCol
            // 
            this.MainCol.Text = "报销部门列表";
            this.MainCol.Width = 200;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.NewInvoTypeTb);
            this.panel1.Controls.Add(this.RtnBtn);
            this.panel1.Controls.Add(this.AddExpDptmntBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 53);
            this.panel1.TabIndex = 29;
            // 
            // RtnBtn
            // 
            this.RtnBtn.BaseColor = System.Drawing.Color.LightSalmon;
            this.RtnBtn.ControlState = MyCtrls.ControlState.Normal;
            this.RtnBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RtnBtn.ForeColor = System.Drawing.Color.White;
            this.RtnBtn.Location = new System.Drawing.Point(285, 11);
            this.RtnBtn.Name = "RtnBtn";
            this.RtnBtn.Radius = 10;
            this.RtnBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.RtnBtn.Size = new System.Drawing.Size(80, 32);
            this.RtnBtn.TabIndex = 2;
            this.RtnBtn.Text = "导 出";
            this.RtnBtn.UseVisualStyleBackColor = true;
            this.RtnBtn.Click += new System.EventHandler(this.RtnBtn_Click);
            // 
            // AddExpDptmntBtn
            // 
            this.AddExpDptmntBtn.BaseColor = System.Drawing.Color.FromArgb(31, 186, 192);
            this.AddExpDptmntBtn.ControlState = MyCtrls.ControlState.Normal;
            this.AddExpDptmntBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddExpDptmntBtn.ForeColor = System.Drawing.Color.White;
            this.AddExpDptmntBtn.Location = new System.Drawing.Point(201, 11);
            this.AddExpDptmntBtn.Name = "AddExpDptmntBtn";
            this.AddExpDptmntBtn.Radius = 10;
            this.AddExpDptmntBtn.RoundStyle = MyCtrls.RoundStyle.All;
            this.AddExpDptmntBtn.Size = new System.Drawing.Size(80, 32);
            this.AddExpDptmntBtn.TabIndex = 1;
            this.AddExpDptmntBtn.Text = "增 加";
            this.AddExpDptmntBtn.UseVisualStyleBackColor = true;
            this.AddExpDptmntBtn.Click += new System.EventHandler(this.AddExpDptmntBtn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 457);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(371, 40);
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
            // UcExpDptmntMgmnt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.ExpDptmntLv);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcExpDptmntMgmnt";
            this.Size = new System.Drawing.Size(371, 497);
            this.Load += new System.EventHandler(this.UcInvoExpTypeMgmnt_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
