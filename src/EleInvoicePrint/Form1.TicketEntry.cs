/*
 * Event handlers for a Windows Forms main window. They cover backing up and restoring the
 * configuration database, adding a company record, scanner-box focus hints, and manual entry of
 * paper tickets into the record ledger. Every database step branches on DbType: SQLiteHelper with
 * the *FullName paths, or SqlServerHelp with connection strings. Ticket entry runs in three
 * stages: KeyPress filters the amount text, KeyUp derives the input tax from the rate stored in
 * TicketTypeDic, and the save button validates, checks for a duplicate ticket number, then inserts
 * a 21-column row and may advance the voucher number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using FormExHelper;
using ElneTo;
using System.Data.OleDb;
using System.Data.SQLite;
using ElneTo.DatabaseHelp;
using SQLiteUtil;
using InvoCheckHelper;
using SuperWebSocket;
using System.Web;
using System.Net.NetworkInformation;
using System.Reflection;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System.ComponentModel;
using RestSharp;
using RestSharp.Deserializers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using CefSharp;
using CefSharp.WinForms;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        #region 类成员方法定义
        private void button14_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. Cancel returns before any file dialog opens, so nothing
            // is touched.
            if (MessageBox.Show("还原数据库为不可逆操作，会覆盖现有的数据库内容" + "\r\n" +
                                    "联机版在还原数据库期间会影响到其他客户端操作！" +
                                    "\r\n" +
                                    "请谨慎操作！" +
                                    "\r\n" +
                                    "确定要还原数据库吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                                    == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // The file filter depends on the backend. SQLite accepts only .syscfg files, the
            // extension that the backup button below writes for SQLite.
            string refFilter = "";
            if (DbType == dbTypeEnum.SQLITE)
                refFilter = "数据库备份文件|*.syscfg";
            else
                refFilter = "数据库备份文件|*.bak;*.bak;*.sdb;*.cfgbak";

            string openFilePath = SelectFile("选择数据库文件", refFilter);
            // SelectFile yields an empty string when no file was chosen, and that aborts the
            // restore.
            if (openFilePath.Equals(string.Empty))
            {
                return;
            }

            // flag stays false unless the helper reports success. A thrown exception leaves it
            // false and only adds its message to the failure box.
            bool flag = false;
            string exceptionInfo = "";

            try
            {
                // SQLite restores the "userMsg" table into the config database file. SQL Server
                // restores the whole config database by name.
                if (DbType == dbTypeEnum.SQLITE)
                    flag = SQLiteHelper.DbRecovery(SQLiteHelper.CfgDbFullName, "userMsg", openFilePath);
                else
                    flag = SqlServerHelp.RestoreDatabase2(SqlServerHelp.CfgDbName, openFilePath);
            }
            catch (Exception exOrg)
            {
                // A leading line break puts the exception text on its own line under "操作失败！".
                exceptionInfo = "\r\n" + exOrg.Message;
            }

            if (flag)
            {
                MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("操作失败！" + exceptionInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button13_Click(object sender, EventArgs e)
        {
            //选择备份文件
            string openFilePath = SelectPath("选择备份路径");
            // An empty result from SelectPath means no folder was picked, and nothing is written.
            if (openFilePath.Equals(string.Empty))
            {
                return;
            }

            // The name gets a 14-digit timestamp, down to the second, so repeated manual backups
            // to the same folder get distinct names. Only the SQL Server branch uses this full
            // path.
            string dbRestorePath = System.IO.Path.Combine(openFilePath, "系统设定手动备份" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");         //数据库备份文件-完整路径

            bool flag = false;
            try
            {
                if (DbType == dbTypeEnum.SQLITE)
                {
                    // SQLite takes the config database name, the ".syscfg" extension and the
                    // folder, and builds its own file name inside the helper.
                    flag = SQLiteHelper.DbBackup(SQLiteHelper.CfgDbName,
                                                    ".syscfg",
                                                    openFilePath);
                }
                else
                {
                    flag = SqlServerHelp.BackupDataBase(SqlServerHelp.ConfigSqlConnStr,
                                                           SqlServerHelp.CfgDbName,
                                                           dbRestorePath);
                }
            }
            catch (Exception exOrg)
            {
                // On an exception the method shows the message and returns, so the flag-based
                // result boxes below never appear.
                MessageBox.Show("备份失败！" + "\r\n" + exOrg.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (flag)
            {
                MessageBox.Show("备份成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("备份失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //更改数据库自动备份路径按钮按下
        private void ChgAutoBakDbPlanPathBtn_Click(object sender, EventArgs e)
        {
            // Only the text box changes here. The message tells the user the new path takes effect
            // after "更新计划" is clicked.
            string fileFoldPath = SelectPath("选择数据库自动备份路径");
            if (!fileFoldPath.Equals(string.Empty))
            {
                SqlAutoBakupPathTb.Text = fileFoldPath;
                MessageBox.Show("请单击“更新计划”按钮生效新的自动备份路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private void gsxx_set_btm_Click(object sender, EventArgs e)
        {
            //检查用户的权限
            if (!opUserMsg.id.Equals("001"))
            {
                // Only the user whose id is exactly "001" may add companies. Everyone else is
                // stopped before any validation or database access.
                MessageBox.Show("当前登录用户没有权限修改" + "\r\n" +
                                 "请使用管理员账号“admin”登录后再尝试修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Name and tax number are both required. Each failure focuses the offending box so the
            // user can correct it right away.
            if (CurGfmc_tb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入公司名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CurGfmc_tb.Focus();
                return;
            }

            if (CurGfsh_tb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入公司税号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CurGfsh_tb.Focus();
                return;
            }

            // Duplicate checks run separately on gsmc and then gssh. A match on either column
            // alone blocks the insert, even if the other value is new.
            bool recordExisted = false;
            if (DbType == dbTypeEnum.SQLITE)  //本机SQLITE数据库
                recordExisted = SQLiteHelper.MatchItemValue(SQLiteHelper.CfgDbFullName,//数据库SQL连接语句
                                                                "CompanyMsg",
                                                                "gsmc",
                                                                CurGfmc_tb.Text.Trim());
            else
                recordExisted = SqlServerHelp.MatchItemValue(SqlServerHelp.ConfigSqlConnStr,
                                                                "CompanyMsg",
                                                                "gsmc",
                                                                CurGfmc_tb.Text.Trim());

            if (recordExisted)
            {
                MessageBox.Show("公司名称：“" + CurGfmc_tb.Text.Trim() + "”已存在！" + "\r\n" +
                                 "请查询确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (DbType == dbTypeEnum.SQLITE)  //本机SQLITE数据库
                recordExisted = SQLiteHelper.MatchItemValue(SQLiteHelper.CfgDbFullName,//数据库SQL连接语句
                                                                "CompanyMsg",
                                                                "gssh",
                                                                CurGfsh_tb.Text.Trim());
            else
                recordExisted = SqlServerHelp.MatchItemValue(SqlServerHelp.ConfigSqlConnStr,
                                                                "CompanyMsg",
                                                                "gssh",
                                                                CurGfsh_tb.Text.Trim());

            // After this point recordExisted is reused as the insert success flag, not as an
            // existence result.
            if (recordExisted == true)
            {
                MessageBox.Show("税号：“" + CurGfsh_tb.Text.Trim() + "”已存在！" + "\r\n" +
                                 "请查询确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }



            // Two name/value pairs are inserted as one CompanyMsg row. The values are trimmed to
            // match the values used in the duplicate checks.
            MsSlqMultItems[] insertItems = new MsSlqMultItems[2];       //用于保存待插入数据的SQL查询条件组
            //分配空间
            insertItems[0] = new MsSlqMultItems();
            insertItems[1] = new MsSlqMultItems();
            insertItems[0].name = "gsmc";
            insertItems[0].val = CurGfmc_tb.Text.Trim();
            insertItems[1].name = "gssh";
            insertItems[1].val = CurGfsh_tb.Text.Trim();

            if (DbType == dbTypeEnum.SQLITE)  //本机SQLITE数据库
                recordExisted = SQLiteHelper.InsertNewVals(SQLiteHelper.CfgDbFullName,//数据库SQL连接语句
                                                            "CompanyMsg",
                                                            insertItems
                                                            );
            else
                recordExisted = SqlServerHelp.InsertNewVals(SqlServerHelp.ConfigSqlConnStr,
                                                            "CompanyMsg",
                                                            insertItems
                                                            );

            // On success the grid is refreshed with just the new row, and the CopInfoDt cache is
            // rebuilt from the whole table.
            if (recordExisted)
            {
                //刷新当前界面

                MsSlqMultItems[] queryItems = new MsSlqMultItems[2];       //用于保存查询信息的SQL查询条件组
                // Both conditions are exact matches, so the grid shows only the row whose name and
                // tax number both equal the entered values.
                DataTable copQryInfoDt;         //企业公司信息查询结果表
                //分配空间,并设置为非模糊查询
                for (int i = 0; i < queryItems.Length; i++)
                {
                    queryItems[i] = new MsSlqMultItems();
                    queryItems[i].fFuzzyQuery = false;
                }
                queryItems[0].name = "gsmc";
                queryItems[0].val = CurGfmc_tb.Text.Trim();
                queryItems[1].name = "gssh";
                queryItems[1].val = CurGfsh_tb.Text.Trim();

                if (DbType == dbTypeEnum.SQLITE)  //本机SQLITE数据库
                    copQryInfoDt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.CfgDbFullName,//数据库SQL连接语句
                                                                                "CompanyMsg",
                                                                                queryItems);
                else
                    copQryInfoDt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.ConfigSqlConnStr,
                                                                                "CompanyMsg",
                                                                                queryItems);

                if (copQryInfoDt != null && copQryInfoDt.Rows.Count > 0)
                {
                    CopQryDispDgv.DataSource = copQryInfoDt.DefaultView;
                    // The chkBuyerMsg column is removed when present, so only the name and tax
                    // number columns get headers and stay visible.
                    if (CopQryDispDgv.Columns.Contains("chkBuyerMsg"))
                    {
                        CopQryDispDgv.Columns.Remove("chkBuyerMsg");
                    }
                    CopQryDispDgv.Columns["gsmc"].HeaderText = "公司名称";
                    CopQryDispDgv.Columns["gssh"].HeaderText = "公司税号";
                    CopQryDispDgv.RowHeadersWidth = 60;
                }
                //刷新企业信息本地缓存
                if (DbType == dbTypeEnum.SQLITE)  //本机SQLITE数据库
                    CopInfoDt = SQLiteHelper.GetTabAllRecord(SQLiteHelper.CfgDbFullName,//数据库SQL连接语句
                                                                "CompanyMsg"
                                                                );
                else
                    CopInfoDt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.ConfigSqlConnStr,
                                                                "CompanyMsg"
                                                                );
            }
            else
            {
                MessageBox.Show("添加失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        private void Form1_Resize(object sender, EventArgs e)
        {
        }



        private void InvoQrCodeRdRslt_tb_Enter(object sender, EventArgs e)
        {
            // While the scan box has focus it turns light yellow and shows the scan prompt. timer4
            // is stopped so it cannot change the tips during a scan.
            InvoQrCodeRdRsltTb.BackColor = Color.LightYellow;
            ScannerTipsPanel.Visible = true;
            ScannerTipsLab.Text = "请使用扫码枪扫码";
            ScannerTipsLab.ForeColor = Color.DodgerBlue;
            timer4.Stop();
        }

        private void InvoQrCodeRdRslt_tb_Leave(object sender, EventArgs e)
        {
            // Leaving the box discards any partly scanned text, restores the idle colours and
            // prompt, and restarts timer4.
            InvoQrCodeRdRsltTb.Text = "";
            InvoQrCodeRdRsltTb.BackColor = Color.Wheat;
            ScannerTipsPanel.Visible = false;
            ScannerTipsLab.Text = "请点击开始扫码按钮";
            ScannerTipsLab.ForeColor = Color.DeepPink;
            ScannerTipsAreaPanel.Visible = EleBillScannerTipsAreaPanel.Visible = true;
            timer4.Enabled = true;
            timer4.Start();
        }

        private void InvoTypeCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the invoice type drops the previously kept verification result.
            ClearInvoVeriResBak();
        }





        /// <summary>
        /// 功能：显示当前版本及更新日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label74_MouseClick(object sender, MouseEventArgs e)
        {
            // The "update date" shown is the executable's last-write time on disk, not a value
            // stored in the assembly. The version comes from the assembly name.
            DateTime lastWriteTime;
            lastWriteTime = File.GetLastWriteTime(this.GetType().Assembly.Location);
            MessageBox.Show("当前版本:" + this.GetType().Assembly.GetName().Version.ToString() + "\r\n更新日期为：" + lastWriteTime.ToString() + "\r\n请关注微信公众号后获取最新版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }



        //台账发票录入：控制票据金额的输入格式 按键按下事件
        private void TicketAmountTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (8) and '.' get through. Any other key is swallowed by
            // setting Handled.
            if ((e.KeyChar < (char)48 || e.KeyChar > (char)57))//0~9的ASCII码为48到57
            {
                if (e.KeyChar != (char)8 && e.KeyChar != (char)'.')//8为退格键的ASCII码
                {
                    e.Handled = true;    //输入的字符不是指定的字符则屏蔽掉。  
                }
            }

            if (e.KeyChar == (char)'.') //如果输入的是小数点 
            {
                // A decimal point is refused while the box is empty, so the text can never start
                // with '.'.
                if (TicketAmountTb.Text.Length <= 0)
                {
                    e.Handled = true; //小数点不能在第一位
                    return;
                }
                float f, oldf;
                bool bo = false;
                // bo records whether the current text already parses as a number. It decides the
                // case where adding '.' makes the text unparsable.
                bo = float.TryParse(TicketAmountTb.Text, out oldf);//用这个来判断原来的是不是小数
                //输入的字符串不能转换浮点型数据，但是原来的能，就说明原来的有小数点，这时就无法再加小数点了。
                if (!float.TryParse(TicketAmountTb.Text + e.KeyChar.ToString(), out f))
                {
                    // For example, "12.5" parses but "12.5." does not, so the second point is
                    // refused. If neither string parses, the key is let through.
                    if (bo)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        e.Handled = false;  //两个字符串都不能转换成浮点型时，显示错误。
                    }
                }
            }
        }

        //台账发票录入：控制进项税额输入格式 按键按下事件
        private void TicketTaxAmountTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the amount box: digits, backspace and a single '.' that is not first.
            if ((e.KeyChar < (char)48 || e.KeyChar > (char)57))//0~9的ASCII码为48到57
            {
                if (e.KeyChar != (char)8 && e.KeyChar != (char)'.')//8为退格键的ASCII码
                {
                    e.Handled = true;    //输入的字符不是指定的字符则屏蔽掉。  
                }
            }

            if (e.KeyChar == (char)'.') //如果输入的是小数点 
            {
                // An empty box refuses a leading decimal point.
                if (TicketTaxAmountTb.Text.Length <= 0)
                {
                    e.Handled = true; //小数点不能在第一位
                    return;
                }
                float f, oldf;
                bool bo = false;
                // For example, "3.2" parses and "3.2." does not, so the extra point is blocked.
                // The check always appends at the end of the text, whatever the caret position.
                bo = float.TryParse(TicketTaxAmountTb.Text, out oldf);//用这个来判断原来的是不是小数
                //输入的字符串不能转换浮点型数据，但是原来的能，就说明原来的有小数点，这时就无法再加小数点了。
                if (!float.TryParse(TicketTaxAmountTb.Text + e.KeyChar.ToString(), out f))
                {
                    if (bo)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        e.Handled = false;  //两个字符串都不能转换成浮点型时，显示错误。
                    }
                }
            }
        }

        //台账发票录入票据金额输入后的操作
        private void TicketAmountTb_KeyUp(object sender, KeyEventArgs e)
        {
            // The input tax is derived from the gross amount at the rate of the selected ticket
            // type. This method is also called with null arguments when the type changes.
            decimal taxRate = decimal.Zero;
            decimal taxAmount = decimal.Zero;

            // Without a ticket type there is no rate, so the typed amount is cleared and a warning
            // is shown.
            if (TicketTypeCb.SelectedIndex < 0)
            {
                MessageBox.Show("请先选择“票据类型”", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TicketAmountTb.Clear();
                return;
            }

            // An empty amount also empties the derived tax, so the two boxes stay consistent.
            if (TicketAmountTb.Text.Trim().Equals(string.Empty))
            {
                TicketTaxAmountTb.Text = string.Empty;
                return;
            }

            //获取选择的的票据类型税率
            foreach (var item in TicketTypeDic)
            {
                if (TicketTypeCb.SelectedItem.Equals(item.Key))
                {
                    taxRate = item.Value;
                    break;
                }
            }

            // Text that fails to parse as a decimal leaves the tax box as it was.
            if (decimal.TryParse(TicketAmountTb.Text.Trim(), out taxAmount))
            {
                // The tax is the part of a tax-inclusive amount that is tax: amount / (1 + rate) ×
                // rate. For example, 109 at rate 0.09 gives 109 / 1.09 = 100, and 100 × 0.09 shows
                // as "9.00".
                taxAmount = taxAmount / (1 + taxRate) * taxRate;
                TicketTaxAmountTb.Text = taxAmount.ToString("0.00");
            }

        }

        //台账发票录入切换票据类型时，如果是机票或行程单则显示燃油附加费否则隐藏
        private void TicketTypeCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fuel-surcharge label appears only when the type text contains the air itinerary
            // or plane ticket wording.
            if (TicketTypeCb.Text.Contains("航空行程单") || TicketTypeCb.Text.Contains("飞机票"))
            {
                FuelAddCostsLabel.Visible = true;
            }
            else
            {
                FuelAddCostsLabel.Visible = false;
            }

            // When an amount is already entered, the tax is recalculated at the new rate. The
            // amount box is cleared before the type index is reset elsewhere, so this branch is
            // skipped when the type is cleared.
            if (TicketAmountTb.Text.Trim().Length>0)
            {
                TicketAmountTb_KeyUp(null, null);
            }
        }

        //台账发票录入展开界面清空条件按钮
        private void TicketInfoClearBtm_Click(object sender, EventArgs e)
        {
            // The amount is cleared before the type index is set to -1. The SelectedIndexChanged
            // event then sees an empty amount and does not run the recalculation, which would warn
            // that no type is selected.
            TicketAmountTb.Clear();
            TicketNoTb.Clear();
            TicketDateTb.Clear();
            TicketTaxAmountTb.Clear();
            TicketExpNoTb.Clear();
            TicketExpPersonTb.Text = "";
            TicketExpDeptmtTb.Text = "";
            TicketExpPersonJopNoTb.Clear();
            TicketExpNoteTb.Text = "";
            TicketTypeCb.SelectedIndex = -1;//清除选中项
        }




        private void TicketExpPersonTb_Click(object sender, EventArgs e)
        {
            // Any click or keystroke in the claimant box empties it before DispExpPerson is called
            // with the same sender.
            TicketExpPersonTb.Clear();
            DispExpPerson(sender);
        }

        private void TicketExpPersonTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            TicketExpPersonTb.Clear();
            DispExpPerson(sender);
        }

        //台账发票录入展开界面保存按钮
        private void TicketSaveBtn_Click(object sender, EventArgs e)
        {

            // The checks run in form order and stop at the first empty required field, focusing
            // it. The input-person control is checked through its Text as well.
            if (TicketTypeCb.SelectedIndex < 0)
            {
                MessageBox.Show("请选择“票据类型”", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TicketTypeCb.Focus();
                return;
            }

            if (TicketNoTb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“票据号码”不能为空！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TicketNoTb.Focus();
                return;
            }

            if (TicketAmountTb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“票面金额”不能为空！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TicketAmountTb.Focus();
                return;
            }
            if (TicketTaxAmountTb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“进项税额”不能为空！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TicketTaxAmountTb.Focus();
                return;
            }
            if (TicketDateTb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“开票日期”不能为空！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TicketDateTb.Focus();
                return;
            }
            if (TicketExpPersonTb.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“报销人姓名（票上旅客姓名）”不能为空！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TicketExpPersonTb.Focus();
                return;
            }
            if (TicketInputPersonBtm.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("“录入人名”不能为空！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TicketInputPersonBtm.Focus();
                return;
            }
            //检查数据库连接状态
            if (!CheckDbConnState())
            {
                //数据库连接异常
                if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
                {
                    MessageBox.Show("连接服务器失败！"
                                        + "\r\n" +
                                         "请检查服务器端软件是否已开启！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {

                    MessageBox.Show("数据库连接失败！"
                                        + "\r\n" +
                                         "请尝试重启软件！"
                                         + "\r\n" +
                                        "若多次尝试无效，请联系软件服务人员！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The duplicate check looks for an exact fphm match in the record table. Only the
            // ticket number is compared, not the type or date.
            DataTable exRepeatQryRslt = new DataTable();//保存查询结果

            MsSlqMultItems fphmQryConItems = new MsSlqMultItems();
            fphmQryConItems.name = "fphm";
            fphmQryConItems.val = TicketNoTb.Text.Trim();
            fphmQryConItems.fFuzzyQuery = false;//不是模糊查询

            if (DbType == dbTypeEnum.SQLITE)  //本机SQLITE数据库
                exRepeatQryRslt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.RecDbFullName,//数据库SQL连接语句
                                                                            "record",
                                                                            new MsSlqMultItems[] { fphmQryConItems }
                                                                            );
            else
                exRepeatQryRslt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.RecDatSqlConnStr,
                                                                                   "record",
                                                                                   new MsSlqMultItems[] { fphmQryConItems }
                                                                                );


            if (exRepeatQryRslt != null)
            {
                // A hit needs at least one row and more than one column. The first row is then
                // shown in full and the save is abandoned.
                if (exRepeatQryRslt.Rows != null && exRepeatQryRslt.Rows.Count > 0 && exRepeatQryRslt.Columns.Count > 1)
                {
                    // fpJym is read from the row's jym column but is not used in the message.
                    string fpJym = exRepeatQryRslt.Rows[0]["jym"].ToString();

                    {
                        MessageBox.Show("本张票据已报销过！相关信息如下：" + "\r\n" +
                                                  "录入日期：" + exRepeatQryRslt.Rows[0]["lrrq"].ToString() + "\r\n" +
                                                    "票据类型：" + exRepeatQryRslt.Rows[0]["fplx"].ToString() + "\r\n" +
                                                    "票据号码：" + exRepeatQryRslt.Rows[0]["fphm"].ToString() + "\r\n" +
                                                    "票面金额：" + exRepeatQryRslt.Rows[0]["jshj"].ToString() + "\r\n" +
                                                    "开票日期：" + exRepeatQryRslt.Rows[0]["kprq"].ToString() + "\r\n" +
                                                    "进项税额：" + exRepeatQryRslt.Rows[0]["se"].ToString() + "\r\n" +
                                                    "凭证号：" + exRepeatQryRslt.Rows[0]["pzh"].ToString() + "\r\n" +
                                                    "报销人姓名：" + exRepeatQryRslt.Rows[0]["bxrm"].ToString() + "\r\n" +
                                                    "报销人工号：" + exRepeatQryRslt.Rows[0]["bxrgh"].ToString() + "\r\n" +
                                                    "录入人员：" + exRepeatQryRslt.Rows[0]["lrrm"].ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        exRepeatQryRslt.Dispose();
                        exRepeatQryRslt = null;
                        return;

                    }
                }
                else
                {
                    // When no duplicate is found the result table is disposed and the insert goes
                    // ahead.
                    exRepeatQryRslt.Dispose();
                    exRepeatQryRslt = null;
                }
            }


            //分配空间
            MsSlqMultItems[] insertItems = new MsSlqMultItems[21];
            for (int i = 0; i < insertItems.Length; i++)
            {
                insertItems[i] = new MsSlqMultItems();
            }

            insertItems[0].name = "lrrq";
            // The entry timestamp is taken at save time with second precision. It is the lrrq
            // value that the duplicate message shows later.
            insertItems[0].val = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            insertItems[1].name = "fplx";
            insertItems[1].val = TicketTypeCb.Text;
            insertItems[2].name = "fpdm";
            insertItems[2].val = "";
            insertItems[3].name = "fphm";
            insertItems[3].val = TicketNoTb.Text.Trim();
            insertItems[4].name = "fpje";
            insertItems[4].val = "";

            insertItems[5].name = "kprq";
            insertItems[5].val = TicketDateTb.Text.Trim();
            insertItems[6].name = "jym";
            insertItems[6].val = "";

            // Unlike the KeyUp calculation, the rate here is multiplied by 100 for display. For
            // example, 0.09 becomes 9.00, and the "0." format turns it into "9%".
            decimal taxRate = decimal.Zero;
            //获取选择的的票据类型
            foreach (var item in TicketTypeDic)
            {
                if (TicketTypeCb.SelectedItem.Equals(item.Key))
                {
                    taxRate = item.Value * 100;
                    break;
                }
            }

            insertItems[7].name = "sl";
            insertItems[7].val = taxRate.ToString("0.") + "%";
            insertItems[8].name = "se";
            insertItems[8].val = TicketTaxAmountTb.Text.Trim();
            insertItems[9].name = "jshj";
            // jshj takes the ticket amount as typed, and se takes the tax box text. This may
            // differ from the derived value if the tax was edited by hand.
            insertItems[9].val = TicketAmountTb.Text.Trim();
            insertItems[10].name = "xfmc";
            insertItems[10].val = "";
            insertItems[11].name = "pzh";
            insertItems[11].val = TicketExpNoTb.Text.Trim();
            insertItems[12].name = "bxrm";
            insertItems[12].val = TicketExpPersonTb.Text;
            insertItems[13].name = "bxrgh";
            insertItems[13].val = TicketExpPersonJopNoTb.Text;
            insertItems[14].name = "bxbm";
            insertItems[14].val = TicketExpDeptmtTb.Text.Trim();
            insertItems[15].name = "pjfl";
            insertItems[15].val = "";
            insertItems[16].name = "bz";
            insertItems[16].val = TicketExpNoteTb.Text.Trim();
            insertItems[17].name = "gfpp";
            insertItems[17].val = "";
            insertItems[18].name = "lrrm";
            insertItems[18].val = TicketInputPersonBtm.Text.Trim();
            insertItems[19].name = "lrfs";
            // lrfs marks the row as entered by hand (手工录入).
            insertItems[19].val = "手工录入";
            insertItems[20].name = "sfcy";
            insertItems[20].val = "";

            try
            {
                bool flag = false;      //插入标志

                if (DbType == dbTypeEnum.SQLITE)  //本机SQLITE数据库
                    flag = SQLiteHelper.InsertNewVals(SQLiteHelper.RecDbFullName,//数据库SQL连接语句
                                                            "record",
                                                            insertItems
                                                            );
                else
                    flag = SqlServerHelp.InsertNewVals(SqlServerHelp.RecDatSqlConnStr,
                                                            "record",
                                                            insertItems
                                                            );

                // When the insert returns false, nothing is shown and all fields keep their
                // values.
                if (flag)
                {
                    //检查是否提示
                    if (!MainFormOpParaClass.fSaveInvoNoTip)
                    {
                        MessageBox.Show("录入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // With auto-increment on, a voucher number that IsNumeric accepts is parsed
                    // and raised by one. For example, "41" becomes "42".
                    if (MainFormOpParaClass.fVoucherNoAdd && IsNumeric(TicketExpNoTb.Text.Trim(), true))                   //凭证号纯数字则额外处理
                    {
                        int iVoucherNo = 0;
                        if (int.TryParse(TicketExpNoTb.Text.Trim(), out iVoucherNo))
                        {
                            // At (1 << 28) - 2 = 268435454 or above, the number is written back
                            // unchanged instead of being raised. Text that int.TryParse rejects is
                            // left alone.
                            if (iVoucherNo < (1 << 28) - 2)//防止数据超出范围
                                iVoucherNo++;

                            TicketExpNoTb.Text = iVoucherNo.ToString();
                        }
                    }
                    else if (MainFormOpParaClass.fVoucherNoAdd)
                    {
                        // A non-numeric voucher number goes through IncVoucherNoDigits. The box is
                        // updated only when that returns a different string.
                        if (!string.IsNullOrEmpty(TicketExpNoTb.Text.Trim()))//凭证号不为空则递增处理
                        {
                            string strSrc = TicketExpNoTb.Text.Trim();
                            string strNew = IncVoucherNoDigits(strSrc);
                            if (strNew != strSrc)//凭证号不含数字则不递增
                            {
                                TicketExpNoTb.Text = strNew;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception during insert or voucher handling is reported in a single error
                // box, and the form stays as it was.
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TicketExpPersonTb_Enter(object sender, EventArgs e)
        {
            // The claimant tip label is visible only while the claimant box has focus.
            TicketExpPersonTipLab.Visible = true;

        }

        private void TicketExpPersonTb_Leave(object sender, EventArgs e)
        {
            TicketExpPersonTipLab.Visible = false;
        }

        private void ChgTicketTaxAmountCkb_Click(object sender, EventArgs e)
        {
        }

        private void TicketTaxAmountTb_Leave(object sender, EventArgs e)
        {
            // Leaving the tax box locks it again and unticks the checkbox. Any manual tax edit has
            // to be unlocked again for each visit.
            TicketTaxAmountTb.ReadOnly = true;
            ChgTicketTaxAmountCkb.Checked = false;
        }

        private void UserJobNoTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key acts. An empty password moves focus to the password box instead
            // of calling button35_Click.
            if (e.KeyChar == '\r')
            {
                #region 判断用户名密码是否为空
                if (string.IsNullOrEmpty(UserPswTb.Text.Trim()))
                {
                    UserPswTb.Focus();
                    return;
                }
                #endregion
                button35_Click(null, null);
            }
        }

        #region 业务操作-台账发票录入原始票据
        private void TicketDateTb_Click(object sender, EventArgs e)
        {
            // The text box is swapped for the date picker. Sending F4 to the focused picker drops
            // its calendar open at once.
            TicketDateTb.Visible = false;
            TicketDateDtb.Visible = true;
            TicketDateDtb.Focus();
            SendKeys.Send("{F4}");
        }

        private void TicketDateDtb_CloseUp(object sender, EventArgs e)
        {
            TicketDateDtb.Visible = false;
            // Closing the calendar writes the date as yyyy-MM-dd and swaps the text box back in.
            // This is the only way the date text gets set.
            TicketDateTb.Text = TicketDateDtb.Value.ToString("yyyy-MM-dd");
            TicketDateTb.Visible = true;
        }

        private void TicketDateTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key opens the picker instead of entering text, so the date cannot be typed
            // freely.
            TicketDateTb_Click(null, null);
        }
        #endregion



        #region 结合外部库软件操作方法


        /// <summary>
        /// 检查发票代码有效性
        /// </summary>
        /// <param name="InvoCode">发票代码</param>
        /// <returns>返回true有效，返回false无效</returns>
        private bool CheckInvoCodeValid(string InvoCode)
        {
            // getSwjg is called with "0" as its second argument. The code counts as valid only
            // when elements 1 and 2 of the returned array are both non-null.
            string[] swjgInfo = InvoCheck.getSwjg(InvoCode, "0");
            if (swjgInfo[1] == null || swjgInfo[2] == null)
            {
                return false;
            }
            return true;
        }

        #endregion


        #endregion
    }
}
