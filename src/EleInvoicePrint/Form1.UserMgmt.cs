/*
 * Handles three user-management actions on the form: searching the userMsg table into a grid,
 * adding a userMsg record, and changing the current user's password or bound email. Each handler
 * first checks its text boxes, then calls CheckDbConnState and shows an error worded for the
 * current softWorkMode if that check fails. It then sends the same request to either the SQLite
 * helper or the SQL Server helper, chosen by DbType. Column/value pairs go to the helpers as
 * arrays of MsSlqMultItems. After a successful add, the add handler runs button44_Click and then
 * the search handler to rebind the grid; a successful password change ends with LogoutPb_Click.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using System.Management;
using System.Net.NetworkInformation;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing.Imaging;
using Newtonsoft.Json.Linq;
using FormExHelper;                         //自定义消息框在前台显示
using CefSharp.WinForms;
using System.Web;
using System.Web.Configuration;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        #region
        /// <summary>
        /// userMsg表查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button42_Click(object sender, EventArgs e)
        {
            // The old binding is dropped first, so the grid stays empty if the connection check,
            // the query or the result check below stops the handler.
            if (UserMgmtDgv.DataSource != null)
            {
                UserMgmtDgv.DataSource = null;
            }
            if (!CheckDbConnState())
            {
                // In NET_VAR_CLIENT mode the message points at the server-side software; every
                // other mode gets the local-database message.
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！\r\n" + "请检查服务器端软件是否已开启！", "查询提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("数据库连接失败！\r\n" + "请尝试重启软件！\r\n" + "若多次尝试无效，请联系软件服务人员！", "查询提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // Starts as an empty table, so if a query throws and the catch only shows a message,
            // the row check below still runs and reports that no records matched.
            DataTable dtrgsx = new DataTable();
            // With all three search boxes blank, every userMsg row is loaded; if any box has text,
            // the filtered query is used instead.
            if (UserMgmtUserNameTb.Text.Trim().Equals(String.Empty)
                && UserMgmtUserIdTb.Text.Trim().Equals(String.Empty)
                && UserMgmtUserEmailTb.Text.Trim().Equals(String.Empty))
            {
                try
                {
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        dtrgsx = SQLiteUtil.SQLiteHelper.GetTabAllRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userMsg");
                    }
                    else
                    {
                        dtrgsx = ElneTo.DatabaseHelp.SqlServerHelp.GetTabAllRecord
                            (ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, "userMsg");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(), "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // One item per search box, keyed by column name and holding the trimmed box text;
                // blank boxes are still passed, with empty values, and both helpers get the same
                // array.
                ElneTo.DatabaseHelp.MsSlqMultItems[] itemss = new ElneTo.DatabaseHelp.MsSlqMultItems[3];
                //多条件模糊匹配后，查询结果的并集
                for (int i = 0; i < itemss.Length; i++)
                {
                    itemss[i] = new ElneTo.DatabaseHelp.MsSlqMultItems();
                    itemss[i].fFuzzyQuery = false;
                }
                itemss[0].name = "userNo";
                itemss[0].val = UserMgmtUserIdTb.Text.Trim();
                itemss[1].name = "userName";
                itemss[1].val = UserMgmtUserNameTb.Text.Trim();
                itemss[2].name = "userEmail";
                itemss[2].val = UserMgmtUserEmailTb.Text.Trim();

                try
                {
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        dtrgsx = SQLiteUtil.SQLiteHelper.MultCondGetTabRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName,
                            "userMsg", itemss);
                    }
                    else
                    {
                        dtrgsx = ElneTo.DatabaseHelp.SqlServerHelp.MultCondGetTabRecord
                            (ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, "userMsg", itemss);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(), "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The grid is bound only when there is at least one row and at least four columns;
            // anything else, including the empty table left by a failed query, shows the no-match
            // message.
            if (dtrgsx.Rows != null && dtrgsx.Rows.Count > 0 && dtrgsx.Columns.Count >= 4)
            {
                UserMgmtDgvTipLab.Visible = false;
                UserMgmtDgv.DataSource = dtrgsx.DefaultView;
                //没有内容的控件不显示，宽度变宽
                for (int i = 0; i < UserMgmtDgv.ColumnCount; i++)
                {
                    // OprDgvHeaderName gives display headers by position; columns past its length
                    // keep their database names (e.g. 10 names for 14 columns leaves columns 10–13
                    // unchanged).
                    if (i >= OprDgvHeaderName.Length)
                    {
                        break;
                    }
                    UserMgmtDgv.Columns[i].HeaderText = OprDgvHeaderName[i];
                }
                string fieldName;
                // Hides ResvField0 through ResvField4 when they exist; the Contains check is
                // needed because indexing a missing name would give no column to hide.
                for (int i = 0; i < 5; i++)
                {
                    fieldName = "ResvField" + i.ToString();
                    if (UserMgmtDgv.Columns.Contains(fieldName))
                    {
                        UserMgmtDgv.Columns[fieldName].Visible = false;
                    }
                }
                // Header clicks no longer reorder rows on any column.
                for (int i = 0; i < UserMgmtDgv.ColumnCount; i++)
                {
                    UserMgmtDgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                UserMgmtDgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                //显示滚动条
                UserMgmtDgv.ScrollBars = ScrollBars.Both;
                // A fixed width for the row-header column.
                UserMgmtDgv.RowHeadersWidth = 60;
                // userNo is the key the add handler checks for duplicates and the column the
                // password update matches on, so it can't be edited in the grid.
                UserMgmtDgv.Columns["userNo"].ReadOnly = true;
                for (int i = 0; i < UserMgmtDgv.RowCount; i++)
                {
                    // Cell 0's text is compared with "001"; only the first matching row is locked
                    // because of the break.
                    if (Convert.ToString(UserMgmtDgv.Rows[i].Cells[0].Value) == "001")
                    {
                        //管理员，上管理员账号时，只有管理员自己可以改
                        UserMgmtDgv.Rows[i].ReadOnly = true;
                        // Drops any pending cell edit and leaves edit mode, so a value typed
                        // before the row was locked isn't kept.
                        UserMgmtDgv.CancelEdit();
                        UserMgmtDgv.EndEdit();
                        break;
                    }
                }

                dtrgsx.Dispose();
                Utility.UtilityHeper.SetDgvDispNoFlash(ref UserMgmtDgv);
            }
            else
            {
                MessageBox.Show("未查询到匹配的记录！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        /// <summary>
        /// userMsg表添加记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button37_Click(object sender, EventArgs e)
        {
            // Checks run in this order: name, password, connection, email, user number. Each
            // failure focuses the box at fault and returns before anything is written.
            if (UserMgmtUserNameTb.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("姓名不能为空！", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                UserMgmtUserNameTb.Focus();
                return;
            }
            if (UserMgmtUserPswTb.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("密码不能为空！", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                UserMgmtUserPswTb.Focus();
                return;
            }
            if (!CheckDbConnState())
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！\r\n" + "请检查服务器端软件是否已开启！", "增加提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("数据库连接失败！\r\n" + "请尝试重启软件！\r\n" + "若多次尝试无效，请联系软件服务人员！", "增加提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // isRecExist is reused four times: email exists, user number exists, DbVerInfo table
            // exists, and finally the insert result.
            bool isRecExist = false;
            if (UserMgmtUserEmailTb.Text.Trim().Equals(String.Empty))
            {
                // A blank email only asks for confirmation. OK goes on with an empty email, and
                // Cancel returns focus to the email box.
                if (MessageBox.Show("邮箱确定不用吗？\r\n" + "填写邮箱账号方便后期密码找回和快速登录！",
                    "错误提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    UserMgmtUserEmailTb.Focus();
                    return;
                }
            }
            else
            {
                //不为空，需要判断用户邮箱是否已存在
                if (DbType == dbTypeEnum.SQLITE)
                {
                    // A non-empty email must not already be in the userEmail column. A true result
                    // from MatchItemValue stops the add.
                    isRecExist = SQLiteUtil.SQLiteHelper.MatchItemValue(SQLiteUtil.SQLiteHelper.CfgDbFullName,
                       "userMsg", "userEmail", UserMgmtUserEmailTb.Text.Trim());
                }
                else
                {
                    isRecExist = ElneTo.DatabaseHelp.SqlServerHelp.MatchItemValue(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr,
                       "userMsg", "userEmail", UserMgmtUserEmailTb.Text.Trim());
                }
                if (isRecExist)
                {
                    MessageBox.Show("邮箱：" + UserMgmtUserEmailTb.Text.Trim() + " 已存在，请确认！", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UserMgmtUserEmailTb.Focus();
                    return;
                }
            }
            // The user number is required, and it must not already be in the userNo column.
            if (UserMgmtUserIdTb.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("工号不能为空！", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                UserMgmtUserIdTb.Focus();
                return;
            }
            else
            {
                //判断工号是否已存在
                if (DbType == dbTypeEnum.SQLITE)
                {
                    isRecExist = SQLiteUtil.SQLiteHelper.MatchItemValue(SQLiteUtil.SQLiteHelper.CfgDbFullName,
                       "userMsg", "userNo", UserMgmtUserIdTb.Text.Trim());
                }
                else
                {
                    isRecExist = ElneTo.DatabaseHelp.SqlServerHelp.MatchItemValue(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr,
                       "userMsg", "userNo", UserMgmtUserIdTb.Text.Trim());
                }
                if (isRecExist)
                {
                    MessageBox.Show("工号：" + UserMgmtUserIdTb.Text.Trim() + " 已存在，请确认！", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UserMgmtUserIdTb.Focus();
                    return;
                }
            }

            // Twelve items are created. Items 0–7 are always filled, and items 8–11 are filled
            // only when the DbVerInfo check below succeeds.
            ElneTo.DatabaseHelp.MsSlqMultItems[] itemss = new ElneTo.DatabaseHelp.MsSlqMultItems[12];//多条件插入
            for (int i = 0; i < itemss.Length; i++)
            {
                itemss[i] = new ElneTo.DatabaseHelp.MsSlqMultItems();
            }
            itemss[0].name = "userNo";
            itemss[0].val = UserMgmtUserIdTb.Text.Trim();
            itemss[1].name = "userName";
            itemss[1].val = UserMgmtUserNameTb.Text.Trim();
            itemss[2].name = "userPsw";
            itemss[2].val = UserMgmtUserPswTb.Text.Trim();
            itemss[3].name = "userEmail";
            itemss[3].val = UserMgmtUserEmailTb.Text.Trim();
            itemss[4].name = "manInputPermission";
            // Each permission checkbox is stored as "Y" when checked and "N" otherwise; e.g. only
            // ScanIputPermCb ticked gives N, Y, N, N for items 4–7.
            if (ManulIputPermCb.Checked)
            {
                itemss[4].val = "Y";
            }
            else
            {
                itemss[4].val = "N";
            }
            itemss[5].name = "scanInputPermission";
            if (ScanIputPermCb.Checked)
            {
                itemss[5].val = "Y";
            }
            else
            {
                itemss[5].val = "N";
            }
            itemss[6].name = "bxrManagePermission";
            if (BillerMgmtPermCb.Checked)
            {
                itemss[6].val = "Y";
            }
            else
            {
                itemss[6].val = "N";
            }
            itemss[7].name = "recDelPermission";
            if (DelRecPermCb.Checked)
            {
                itemss[7].val = "Y";
            }
            else
            {
                itemss[7].val = "N";
            }
            // Whether DbVerInfo exists decides if the four later permission columns are written.
            // On SQL Server the check also passes "SoftCfg".
            if (DbType == dbTypeEnum.SQLITE)
            {
                isRecExist = SQLiteUtil.SQLiteHelper.IsTableExist(SQLiteUtil.SQLiteHelper.CfgDbFullName, "DbVerInfo");
            }
            else
            {
                isRecExist = ElneTo.DatabaseHelp.SqlServerHelp.IsTableExist(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr,
                    "SoftCfg", "DbVerInfo");
            }
            if ( isRecExist)
            {
                itemss[8].name = "RdPdfWayInput";
                // The same Y/N mapping as above, for the four extra permission checkboxes.
                itemss[8].val = (RdPdfIputPermCb.Checked ? "Y" : "N");
                itemss[9].name = "ModifyRec";
                itemss[9].val = (ModifyRecPermCb.Checked ? "Y" : "N");
                itemss[10].name = "OnlyQryOwnInputDat";
                itemss[10].val = (QryOwnInputRecCb.Checked ? "Y" : "N");
                itemss[11].name = "AllowModifySetCfg";
                itemss[11].val = (ChgSysCfgPermCb.Checked ? "Y" : "N");
            }

            try
            {
                // From here on isRecExist holds the result of the insert.
                isRecExist = false;
                if (DbType == dbTypeEnum.SQLITE)
                {
                    isRecExist = SQLiteUtil.SQLiteHelper.InsertNewVals(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userMsg", itemss);
                }
                else
                {
                    isRecExist = ElneTo.DatabaseHelp.SqlServerHelp.InsertNewVals(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr,
                        "userMsg", itemss);
                }
                if (isRecExist)
                {
                    // button44_Click runs before the grid is searched again through
                    // button42_Click, and the success message appears only after both return.
                    button44_Click(null, null);
                    button42_Click(null, null);
                    MessageBox.Show("添加成功", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("添加失败", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                // Any exception from the insert or the refresh calls is shown with its raw
                // message.
                MessageBox.Show(ex.Message, "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button36_Click(object sender, EventArgs e)
        {
            // isBind marks an email-only change: both new-password boxes are blank and an email
            // must be entered. Otherwise the password is changed.
            bool isBind = false;
            if (ModifyOldPswTb.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("请输入旧密码！", "错误提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                ModifyOldPswTb.Focus();
                return;
            }
            // Example: old password entered, new and repeat blank, email entered, so isBind is
            // true. If the new box is filled but the repeat box differs, the mismatch error is
            // shown.
            if (ModifyNewPswTb.Text.Trim().Equals(String.Empty) 
                && ModifyRepNewPswTb.Text.Trim().Equals(String.Empty))
            {
                if (EmailTb.Text.Trim().Equals(String.Empty))
                {
                    MessageBox.Show("请输入新邮箱地址！", "错误提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EmailTb.Focus();
                    return;
                }
                isBind = true;
            }
            else
            {
                if (ModifyNewPswTb.Text.Trim().Equals(String.Empty))
                {
                    MessageBox.Show("请输入新密码！", "错误提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ModifyNewPswTb.Focus();
                    return;
                }
                // Both boxes are trimmed before they are compared, so surrounding spaces don't
                // count.
                if (!ModifyNewPswTb.Text.Trim().Equals(ModifyRepNewPswTb.Text.Trim()))
                {
                    MessageBox.Show("新密码两次输入的不一致！", "错误提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ModifyRepNewPswTb.Focus();
                    return;
                }
            }
            // The connection is checked only after all box validation has passed.
            if (!CheckDbConnState())
            {
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！\r\n" + "请检查服务器端软件是否已开启！", "密码修改",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("数据库连接失败！\r\n" + "请尝试重启软件！\r\n" + "若多次尝试无效，请联系软件服务人员！", "密码修改",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // In either mode, an entered email is looked up for the userNo that holds it. Any
            // non-empty result stops the change, even when the address belongs to the current
            // user.
            if (!EmailTb.Text.Trim().Equals(String.Empty))
            {
                string getEmialRet = string.Empty;
                if (DbType == dbTypeEnum.SQLITE)
                {
                    getEmialRet = SQLiteUtil.SQLiteHelper.AccurateGetTabOneRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userNo", "userMsg", 
                    "userEmail", EmailTb.Text.Trim());
                }
                else
                {
                    getEmialRet = ElneTo.DatabaseHelp.SqlServerHelp.AccurateGetTabOneRecord(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, "userNo", "userMsg",
                        "userEmail", EmailTb.Text.Trim());
                }
                if (!getEmialRet.Equals(String.Empty))
                {
                    MessageBox.Show("该邮箱已绑定，请联系管理员解绑或绑定其他邮箱！", "错误提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The trimmed text of label45 is used as the userNo for reading the stored password
            // and for the update below.
            string getRet = String.Empty;
            if (DbType == dbTypeEnum.SQLITE)
            {
                getRet = SQLiteUtil.SQLiteHelper.AccurateGetTabOneRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userPsw", "userMsg",
               "userNo", label45.Text.Trim());
            }
            else
            {
                getRet = ElneTo.DatabaseHelp.SqlServerHelp.AccurateGetTabOneRecord(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, 
                    "userPsw", "userMsg",
               "userNo", label45.Text.Trim());
            }
            // An empty result is reported as a database error and stops the change before the old
            // password is compared.
            if (getRet.Equals(String.Empty))
            {
                MessageBox.Show("数据库查询错误！\r\n", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The stored password is compared by exact string equality with the trimmed
            // old-password box.
            if (!getRet.Equals(ModifyOldPswTb.Text.Trim()))
            {
                MessageBox.Show("旧密码错误！\r\n", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Item 0 carries the new password unless isBind is set. Item 1 carries the email
            // whenever one was entered, so a password change can update the email in the same
            // call.
            ElneTo.DatabaseHelp.MsSlqMultItems[] upItems = new ElneTo.DatabaseHelp.MsSlqMultItems[2];
            for (int i = 0; i < upItems.Length; i++)
            {
                upItems[i] = new ElneTo.DatabaseHelp.MsSlqMultItems();
            }
            if (!isBind)
            {
                upItems[0].name = "userPsw";
                // The repeat box is used. The earlier check guarantees it matches the new-password
                // box.
                upItems[0].val = ModifyRepNewPswTb.Text.Trim();
            }
            if (!EmailTb.Text.Trim().Equals(String.Empty))
            {
                upItems[1].name = "userEmail";
                upItems[1].val = EmailTb.Text.Trim();
            }

            try
            {
                bool upRet = false;
                if (DbType == dbTypeEnum.SQLITE)
                {
                    upRet = SQLiteUtil.SQLiteHelper.UpdateValue(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userMsg", "userNo",
                        label45.Text.Trim(), upItems);
                }
                else
                {
                    upRet = ElneTo.DatabaseHelp.SqlServerHelp.UpdateValue(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, "userMsg", "userNo",
                        label45.Text.Trim(), upItems);
                }
                // A false result shows no message and leaves the boxes as they are.
                if (upRet)
                {
                    MessageBox.Show("更改成功！\r\n", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Binding only updates the displayed email. A password change clears UserPswTb
                    // and calls LogoutPb_Click.
                    if (isBind)
                    {
                        EmailDispLab.Text = EmailTb.Text.Trim();
                    }
                    else
                    {
                        UserPswTb.Text = "";
                        LogoutPb_Click(null, null);
                    }
                    // The input boxes are cleared only after a successful update.
                    ModifyOldPswTb.Clear();
                    ModifyNewPswTb.Clear();
                    ModifyRepNewPswTb.Clear();
                    EmailTb.Clear();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the update or from the follow-up calls show their message under
                // this heading.
                MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(), "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
