/*
 * Keeps a list of invoice category names in three places: a checkbox ListView, the shared
 * Com.Vars.GlobalVars.ExpInvoTypeList, and the "pjfl" table. The table lives in SQLite or SQL
 * Server, chosen by GlobalVars.DbType on every call. Load fills the view from the shared list and
 * wires a three-item right-click menu for checking, unchecking and deleting. Adding, whether one
 * name from the text box or many from a dialog, inserts a database row first. Deleting removes the
 * row first. The view and the shared list change only after the database call succeeds. Export
 * writes the current view contents to a GB2312 text file.
 */
using ElneTo.DatabaseHelp;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EleInvoMgmtProfession
{
    public partial class UcInvoTypeMgmnt : UserControl
    {
        public UcInvoTypeMgmnt()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set in Load by casting Parent to Form, so the control must sit directly on a Form;
        /// otherwise the cast throws or Parent is null.
        /// </summary>
        Form ParentFrm;
        private void UcInvoExpTypeMgmnt_Load(object sender, EventArgs e)
        {
            this.MainCol.Width = InvoTypeLv.Width - 5;
            ListViewItem item;
            foreach (string str in Com.Vars.GlobalVars.ExpInvoTypeList)
            {
                item = new ListViewItem();
                item.Text = str;
                InvoTypeLv.Items.Add(item);
            }
            // The menu order matters: the mouse handler enables items by index 0, index 1 and the
            // last index, while strip_ItemClicked matches them by text, so positions and texts
            // must stay in step.
            this.strip.Items.Clear();
            this.strip.Items.Add("全部选中");
            this.strip.Items.Add("全部取消");
            this.strip.Items.Add("删除已勾选项");
            this.strip.ItemClicked += new ToolStripItemClickedEventHandler(this.strip_ItemClicked);
            this.InvoTypeLv.MouseClick += new MouseEventHandler(this.listViewtcmedicineSearchMouseClick);
            // Hooking the host form's FormClosed lets the list items be released when the window
            // closes.
            ParentFrm = (Form)this.Parent;
            ParentFrm.FormClosed += new FormClosedEventHandler(this.BaseForm_FormClosed);
            NewInvoTypeTb.Focus();
        }

        ContextMenuStrip strip = new ContextMenuStrip();
        /// <summary>
        /// Empties the list view when the host form closes; any exception during the clear is
        /// swallowed.
        /// </summary>
        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.InvoTypeLv.Items.Clear();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the menu only on a right click over a non-empty list. "Check all" is disabled when
        /// every item is already checked. "Uncheck all" and "delete" need at least one checked
        /// item. For example, with 4 items and 4 checked, index 0 is disabled and the other two are
        /// enabled; with 0 checked, only index 0 is enabled.
        /// </summary>
        private void listViewtcmedicineSearchMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (((ListView)sender).Items.Count > 0)
                {
                    if (((ListView)sender).CheckedItems.Count == ((ListView)sender).Items.Count)
                    {
                        this.strip.Items[0].Enabled = false;
                    }
                    else
                    {
                        this.strip.Items[0].Enabled = true;
                    }
                    if (((ListView)sender).CheckedItems.Count > 0)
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
        /// <summary>
        /// Rejects blank input and names already in the shared list, comparing the trimmed text. It
        /// then inserts a pjfl row holding the name (pjmc) and the current operator's name (whr).
        /// The view and shared list are updated, and the box cleared, only when the insert reports
        /// success, so a failed name stays in the box for another try.
        /// </summary>
        private void AddInvoTypeBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(NewInvoTypeTb.Text))
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "请输入有效的票据分类名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                NewInvoTypeTb.Focus();
                return;
            }
            if (Com.Vars.GlobalVars.ExpInvoTypeList.Contains(NewInvoTypeTb.Text.Trim()))
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "票据分类“" + NewInvoTypeTb.Text + "”已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                NewInvoTypeTb.Focus();
                return;
            }
            MsSlqMultItems[] Val = new MsSlqMultItems[2];
            for (int i = 0; i < 2; i++)
            {
                Val[i] = new MsSlqMultItems();
            }
            Val[0].name = "pjmc"; Val[0].val = NewInvoTypeTb.Text.Trim();
            Val[1].name = "whr"; Val[1].val = Com.Vars.GlobalVars.opUserMsg.name;
            bool blSuccessful = false;
            if (Com.Vars.GlobalVars.DbType == Com.Vars.GlobalVars.DbTypeEnum.SQLITE)
            {
                blSuccessful = SQLiteUtil.SQLiteHelper.InsertNewVals(SQLiteUtil.SQLiteHelper.CfgDbFullName, "pjfl", Val);
            }
            else
            {
                blSuccessful = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr, "pjfl", Val);
            }
            if (!blSuccessful)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "添加失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ListViewItem item = new ListViewItem();
                item.Text = NewInvoTypeTb.Text.Trim();
                this.InvoTypeLv.Items.Add(item);
                Com.Vars.GlobalVars.ExpInvoTypeList.Add(item.Text);
                NewInvoTypeTb.Clear();
            }
            NewInvoTypeTb.Focus();
        }

        private void strip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Takes the list from ActiveControl rather than from a field, so the list view must be
            // the focused control when a menu item is clicked.
            ListView ActiveLv = (ListView)this.ActiveControl;
            if (e.ClickedItem.Text == "删除已勾选项")
            {
                // The menu is hidden before DelCopInfo opens its confirmation dialog.
                this.strip.Visible = false;
                DelCopInfo(ActiveLv);
            }
            else
            {
                for (int i = 0; i < ActiveLv.Items.Count; i++)
                {
                    if (e.ClickedItem.Text == "全部选中")
                    {
                        ActiveLv.Items[i].Checked = true;
                    }
                    else
                    {
                        ActiveLv.Items[i].Checked = false;
                    }
                }
                // Clears the selection highlight so only the checkbox state remains after bulk
                // checking or unchecking.
                ActiveLv.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Deletes the checked categories after a Yes/No confirmation. When every item is checked,
        /// a single call empties the whole pjfl table, and the view and shared list are cleared
        /// only if that succeeds.
        /// </summary>
        private void DelCopInfo(ListView ActiveLv)
        {
            bool bDel = false;
            if (MessageBoxExHelper.MessageBoxEx.Show(this, "确定要删除选中项目吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            if (ActiveLv.CheckedItems.Count == ActiveLv.Items.Count)
            {
                if (Com.Vars.GlobalVars.DbType == Com.Vars.GlobalVars.DbTypeEnum.SQLITE)
                {
                    bDel = SQLiteUtil.SQLiteHelper.DelTabAllRec(SQLiteUtil.SQLiteHelper.CfgDbFullName, "pjfl");
                }
                else
                {
                    bDel = SqlServerHelp.DelTabAllRec(SqlServerHelp.ConfigSqlConnStr, "pjfl");
                }
                if (bDel)
                {
                    ActiveLv.Items.Clear();
                    Com.Vars.GlobalVars.ExpInvoTypeList.Clear();
                }
                return;
            }
            MsSlqMultItems sql = new MsSlqMultItems();
            sql.name = "pjmc";
            // The loop runs once per item that was checked at the start. Each pass handles
            // whatever item is currently first in CheckedItems. On success the item is removed; on
            // failure it is unchecked. Either way it leaves CheckedItems, so the next pass reaches
            // a new item. Example: 2 of 5 checked gives i = 2 and exactly two passes.
            int i = ActiveLv.CheckedItems.Count;
            int j = 0;
            while (i > 0)
            {
                System.Threading.Thread.Sleep(2);
                i--;
                // The index is captured before the database call so the same row is removed or
                // unchecked afterwards.
                j = ActiveLv.CheckedItems[0].Index;
                // Rows are deleted by matching pjmc to the item text, so every row with that name
                // is targeted.
                sql.val = ActiveLv.CheckedItems[0].Text;
                if (Com.Vars.GlobalVars.DbType == Com.Vars.GlobalVars.DbTypeEnum.SQLITE)
                {
                    bDel = SQLiteUtil.SQLiteHelper.MultCondDelTabRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName,
                        "pjfl", new MsSlqMultItems[] { sql });
                }
                else
                {
                    bDel = SqlServerHelp.MultCondDelTabRecord(SqlServerHelp.ConfigSqlConnStr,
                        "pjfl", new MsSlqMultItems[] { sql });
                }
                if (bDel)
                {
                    ActiveLv.Items[j].Remove();
                    Com.Vars.GlobalVars.ExpInvoTypeList.Remove(sql.val);
                }
                else
                {
                    ActiveLv.Items[j].Checked = false;
                    MessageBoxExHelper.MessageBoxEx.Show(this, "票据分类“" + sql.val + "”删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// An empty path from SelectPath is treated as a cancelled selection.
        /// </summary>
        private void RtnBtn_Click(object sender, EventArgs e)
        {
            string path = Utility.UtilityHeper.SelectPath("选择导出路径");
            if(path.Equals(string.Empty))
            {
                return;
            }
            string str = string.Empty;
            try
            {
            // Overwrites any existing file of that name in the chosen folder, since append is
            // false.
            using (StreamWriter ss = new StreamWriter(path + "\\票据分类.txt", false, System.Text.Encoding.GetEncoding("GB2312")))
            {
                foreach (ListViewItem item in this.InvoTypeLv.Items)
                {
                    // Each name gets its own CRLF, and WriteLine then adds one more, so the file
                    // ends with an empty line. Three names produce four line breaks.
                    str = str + item.Text + "\r\n";
                }
                ss.WriteLine(str);
                MessageBoxExHelper.MessageBoxEx.Show(this, "导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            }
            catch (Exception ee)
            {
                MessageBoxExHelper.MessageBoxEx.Show(this, "导出失败\r\n" + Utility.UtilityHeper.GetExceptionMsg(ee, null), "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Shows the parent control after the export, whether it succeeded or failed.
            this.Parent.Show();
        }

        /// <summary>
        /// Adds many categories at once from the multi-line text returned by InputMsgFrm. The input
        /// is split on CRLF and blank lines are skipped. Each trimmed line is checked against the
        /// shared list, inserted, and counted as success, duplicate or failure.
        /// </summary>
        private void NewInvoTypeTb_DoubleClick(object sender, EventArgs e)
        {
            using (InputMsgFrm f = new InputMsgFrm())
            {
                f.ShowDialog();
                System.Console.WriteLine(f.InputDat);
                bool blSuccessful = false;
                int iSuccessCnt = 0, iFailCnt = 0, iExistCnt = 0;
                ListViewItem item = new ListViewItem();
                MsSlqMultItems[] Val = new MsSlqMultItems[2];
                for (int i = 0; i < 2; i++)
                {
                    Val[i] = new MsSlqMultItems();
                }
                Val[0].name = "pjmc";
                // The same two-element value array is reused for every line; only Val[0].val
                // changes, while the operator name stays fixed.
                Val[1].name = "whr"; Val[1].val = Com.Vars.GlobalVars.opUserMsg.name;
                if (!string.IsNullOrEmpty(f.InputDat))
                {
                    string[] arr = f.InputDat.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    foreach (string str in arr)
                    {
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            // Names added earlier in this batch are already in the shared list, so
                            // a repeated line counts as a duplicate. Example: lines "A", "", "B",
                            // "A", with A new and B existing, give 1 success and 2 duplicates.
                            if (Com.Vars.GlobalVars.ExpInvoTypeList.Contains(str.Trim()))
                            {
                                iExistCnt++;
                                continue;
                            }
                            Val[0].val = str.Trim();
                            if (Com.Vars.GlobalVars.DbType == Com.Vars.GlobalVars.DbTypeEnum.SQLITE)
                            {
                                blSuccessful = SQLiteUtil.SQLiteHelper.InsertNewVals(SQLiteUtil.SQLiteHelper.CfgDbFullName,
                                    "pjfl", Val);
                            }
                            else
                            {
                                blSuccessful = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr, 
                                    "pjfl", Val);
                            }
                            if (blSuccessful)
                            {
                                iSuccessCnt++;
                                item = new ListViewItem();
                                item.Text = str.Trim();
                                this.InvoTypeLv.Items.Add(item);
                                Com.Vars.GlobalVars.ExpInvoTypeList.Add(item.Text);
                            }
                            else
                            {
                                iFailCnt++;
                            }
                        }
                    }
                }
                // Builds one summary line per non-zero count, joined by CRLF. If all counts are
                // zero, as with an empty or cancelled dialog, no message is shown.
                string strRst = "";
                if (iSuccessCnt > 0)
                {
                    strRst = "添加成功" + iSuccessCnt.ToString() + "条";
                }
                if (iExistCnt > 0)
                {
                    strRst = (string.IsNullOrEmpty(strRst) ? strRst : strRst + "\r\n") + "重复" 
                        + iExistCnt.ToString() + "条";
                }
                if (iFailCnt > 0)
                {

                    strRst = (string.IsNullOrEmpty(strRst) ? strRst : strRst + "\r\n") + "添加失败" 
                        + iFailCnt.ToString() + "条";
                }
                if (!string.IsNullOrEmpty(strRst))
                {
                    MessageBoxExHelper.MessageBoxEx.Show(this,
                        strRst, "添加提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
