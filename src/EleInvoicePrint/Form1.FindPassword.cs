/*
 * Handles several Form1 events: digit-and-decimal filtering for typed input, emailing a stored
 * password back to its registered address, and showing or hiding tab pages. Hidden tab pages are
 * detached from MainTabControl and re-attached by setting their Parent when needed. The password
 * lookup reads from SQLite or SQL Server depending on DbType, then hands a filled MailMsgClass to
 * SendMail.
 */
using ElneTo;
using ElneTo.DatabaseHelp;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using FormExHelper;
using System.Security.Cryptography;
using TabControlExHelper;
using System.Data.SqlClient;
using System.Web;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        private void textBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects every key except digits, backspace and '.', and the decimal point gets
            // further checks below.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                //这是允许输入退格键
                if ((e.KeyChar != '\b') && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }

            if (e.KeyChar == '.')
            {
                // The check reads InputInvoNoTaxAmntTb's text, not the sender's, so a leading '.'
                // is refused while that box is empty.
                if (this.InputInvoNoTaxAmntTb.Text.Length <= 0)
                {
                    e.Handled = true;
                }
                else
                {
                    float OutNum1;
                    float tempNum1;
                    bool bNum1 = false, bNum2 = false;
                    bNum1 = float.TryParse(this.InputInvoNoTaxAmntTb.Text, out tempNum1);

                    // Trial-parses the text with the dot appended: "12" gives "12.", which parses,
                    // while "12.5" gives "12.5.", which fails.
                    bNum2 = float.TryParse(this.InputInvoNoTaxAmntTb.Text + e.KeyChar.ToString(), out OutNum1);

                    //小数点之前已经存在小数点
                    if (bNum1)
                    {
                        // A second decimal point makes the parse fail and the key is swallowed. If
                        // the current text does not parse at all, Handled stays false and the dot
                        // is accepted.
                        if (bNum2 == false)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = false;
                        }

                    }
                }

            }
        }

        /// <summary>
        /// 找回加密狗中的密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button46_Click(object sender, EventArgs e)
        {
            // Validates in order (address present, address contains '@', mailbox password
            // present), stopping at the first failure.
            if (this.textBox26.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入用于接收密码的邮箱！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!this.textBox26.Text.Trim().Contains("@"))
            {
                MessageBox.Show("邮箱地址格式不对！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.textBox10.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("请输入邮箱密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
     

      
            String findPsw = String.Empty;
         
            // Both branches fetch userPsw from the userMsg table for the row whose userEmail
            // equals the trimmed address. An empty result is treated as an unregistered address.
            if (DbType == dbTypeEnum.SQLITE)
            {
                //SQLITE
                findPsw = SQLiteUtil.SQLiteHelper.AccurateGetTabOneRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userPsw", "userMsg", "userEmail", this.textBox26.Text.Trim());
                 
            }
            else
            {
                //sqlserver
                findPsw = SqlServerHelp.AccurateGetTabOneRecord(SqlServerHelp.ConfigSqlConnStr, "userPsw", "userMsg", "userEmail",
                      this.textBox26.Text.Trim());
            
            }

            if (findPsw.Equals(string.Empty))
            {
                MessageBox.Show("此邮箱未在本系统中注册，请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MailMsgClass msg = new MailMsgClass();

            // The mail is sent from the user's own mailbox to itself, so the entered mailbox
            // password serves as the sending credential.
            msg.fromEmail = msg.toEmail = this.textBox26.Text.Trim();
            msg.fromEmailPwd = this.textBox10.Text.Trim();
            msg.subject = this.Text+"密码找回";
            msg.body = "星河软件用户：\r\n您好！感谢您使用"+this.Text+"，您的密码为：" + findPsw + "\r\n更多快捷办公软件请访问星河软件网站： http://www.software-site.example/new/";

            SendMail(msg);

        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Re-attaching the page makes it visible again before it is selected.
            this.findPsw.Parent = MainTabControl;//只有当tabpage没有parent的时候其visible属性才会生效显示，故此处需要重新赋值。
            MainTabControl.SelectedTab = this.findPsw;
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("163邮箱，qq邮箱默认未开通第三方邮箱，请自行到QQ邮箱或163邮箱中开通。\r\n推荐使用163邮箱！\r\n使用QQ邮箱时，应开启“POP3/SMTP服务”，密码框填写QQ邮箱生成的授权码登录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void statusStrip1_DoubleClick_1(object sender, EventArgs e)
        {
            // Re-attaches the getSoftAuth page without selecting it.
            this.getSoftAuth.Parent = MainTabControl;//只有当tabpage没有parent的时候其visible属性才会生效显示，故此处需要重新赋值。
        }

        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaving InvoCheckPage detaches it, so the page vanishes from the tab strip until
            // something sets its Parent again.
            if (MainTabControl.SelectedTab != InvoCheckPage)
            {
                if (InvoCheckPage.Parent != null)
                {
                    InvoCheckPage.Parent = null;
                }

            }
        }

    }
}
