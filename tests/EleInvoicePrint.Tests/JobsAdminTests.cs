using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.Vars;
using Com.XmlOp;
using SQLiteUtil;
using Xunit;

namespace EleInvoicePrint.Tests
{
    /// <summary>
    /// The administration jobs of the main window: log in/out, accounts, expense persons, companies, own account.
    /// </summary>
    public class JobsAdminTests
    {
        static DataTable Rows(string sql)
        {
            return SQLiteHelper.GetDataTable(sql, SQLiteHelper.CfgDbFullName);
        }

        /// <summary>
        /// Starts the main window and logs in; removes what earlier runs of these tests left in the tables.
        /// </summary>
        static Form1 StartAs(string jobNo, string psw)
        {
            Form1 f;
            using (new DialogAnswerer())
            {
                f = MainWindow.Start();
            }
            SQLiteHelper.ExcuteNonSQL("DELETE FROM userMsg WHERE userNo LIKE 'T9%'", SQLiteHelper.CfgDbFullName);
            SQLiteHelper.ExcuteNonSQL("DELETE FROM bxr_msg WHERE bxrgh LIKE 'T9%'", SQLiteHelper.CfgDbFullName);
            SQLiteHelper.ExcuteNonSQL("DELETE FROM CompanyMsg WHERE gssh LIKE 'T9%'", SQLiteHelper.CfgDbFullName);
            SQLiteHelper.ExcuteNonSQL("UPDATE userMsg SET userPsw = '123456', userEmail = NULL WHERE userNo = '001'", SQLiteHelper.CfgDbFullName);
            if (jobNo != null)
            {
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, jobNo, psw);
                }
            }
            return f;
        }

        /// <summary>
        /// Presses one of the more-settings page's entries.
        /// </summary>
        static void PressMoreSet(Form1 f, string handler)
        {
            Ui.Call(f, "OptSettingPagePb_Click");
            Ui.Call(Ui.Get<Control>(f, "MoreSetPageUc"), handler);
        }

        static void Press(Form1 f, string button)
        {
            Ui.Get<Button>(f, button).PerformClick();
            Ui.Pump(100);
        }

        static void SelectRow(DataGridView dgv, string col, string val)
        {
            dgv.ClearSelection();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (!r.IsNewRow && (r.Cells[col].Value ?? "").ToString() == val)
                {
                    dgv.CurrentCell = r.Cells[col];
                    r.Selected = true;
                }
            }
        }

        [Fact]
        public void RemembersThePasswordLogsOutAndForgetsItWhenUnticked()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs(null, null);
                TabControl tabs = Ui.Get<TabControl>(f, "MainTabControl");
                Ui.Get<CheckBox>(f, "checkBox2").Checked = true;
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "123456");
                }
                string saved = SystemConfigHelper.GetConfigData(GlobalVars.sysCfgFileName, "loginUserPsw", "");
                Assert.NotEqual("", saved);
                Assert.NotEqual("123456", saved);
                Assert.Equal("001", GlobalVars.opUserMsg.id);

                MainWindow.LogOut(f);
                Assert.Equal("LoginPage", tabs.SelectedTab.Name);
                Assert.NotEqual("001", GlobalVars.opUserMsg.id);
                Assert.True(Ui.Get<Button>(f, "LoginBtn").Enabled);
                MainWindow.Close(f);

                // 再次启动：工号和密码已填好
                using (new DialogAnswerer())
                {
                    f = MainWindow.Start();
                }
                Assert.Equal("001", Ui.Get<TextBox>(f, "UserJobNoTb").Text);
                Assert.Equal("123456", Ui.Get<TextBox>(f, "UserPswTb").Text);
                Ui.Get<CheckBox>(f, "checkBox2").Checked = false;
                MainWindow.WaitForName(f);
                using (new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Get<Button>(f, "LoginBtn").PerformClick();
                    Ui.Pump();
                }
                Assert.Equal("001", GlobalVars.opUserMsg.id);
                Assert.Equal("", SystemConfigHelper.GetConfigData(GlobalVars.sysCfgFileName, "loginUserPsw", ""));
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void ExpensePersonsAreAddedQueriedEditedExportedDeletedAndImported()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs("001", "123456");
                Ui.Call(f, "ExpPersonMgmtPagePb_Click");
                Assert.Equal("ExpPersonManagePage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);
                Ui.Get<TextBox>(f, "textBox44").Text = "ZXM";
                Ui.Get<TextBox>(f, "textBox20").Text = "张小明";
                Ui.Get<TextBox>(f, "textBox24").Text = "T9001";
                Ui.Get<TextBox>(f, "textBox25").Text = "会计";
                Ui.Get<ComboBox>(f, "BxrGlBmSelCb").Text = "T9财务部";
                using (var dlg = new DialogAnswerer())
                {
                    Press(f, "buttonEx1");
                    Assert.Contains(dlg.Texts, t => t.Contains("添加成功"));
                }
                DataTable dt = Rows("SELECT * FROM bxr_msg WHERE bxrgh = 'T9001'");
                Assert.Equal("张小明", dt.Rows[0]["bxrm"]);
                Assert.Equal("T9财务部", dt.Rows[0]["bxrbm"]);
                Assert.Equal(1, Rows("SELECT * FROM bxbmMsg WHERE bxbm = 'T9财务部'").Rows.Count);

                // 录入页点报销人：选择窗口按姓名筛选，回车选中
                Ui.Call(f, "InvoInputPagePb_Click");
                System.Windows.Forms.Timer pick = new System.Windows.Forms.Timer { Interval = 50 };
                pick.Tick += (s, e) =>
                {
                    //once its persons are listed: Mono counts a window visible while it maps it, and a posted message
                    //can run then, before the window's VisibleChanged handler lists them
                    Form q = Application.OpenForms.OfType<NomalEleInvoiceManage.FormQueryPerson>().FirstOrDefault(x => x.Visible && Ui.Get<DataGridView>(x, "PersonDgv").Rows.Count > 0);
                    if (q != null)
                    {
                        pick.Stop();
                        //from a message, as Ui.Modal drives its window
                        q.BeginInvoke((Action)(() =>
                        {
                            Ui.Get<TextBox>(q, "FilterTb").Text = "ZXM";
                            Ui.Call(q, "FilterTb_KeyDown", new KeyEventArgs(Keys.Enter));
                        }));
                    }
                };
                pick.Start();
                Ui.Raise(Ui.Get<TextBox>(f, "InputBxrmTb"), "OnClick", EventArgs.Empty);
                pick.Dispose();
                Assert.Equal("张小明", Ui.Get<Control>(f, "InputBxrmTb").Text);
                Assert.Equal("T9001", Ui.Get<Control>(f, "InputBxrghTb").Text);
                Assert.Equal("T9财务部", Ui.Get<Control>(f, "InputBxbmCb").Text);
                Ui.Call(f, "ExpPersonMgmtPagePb_Click");

                // 按姓名查询，表格里改职位
                Ui.Get<TextBox>(f, "textBox20").Text = "张小明";
                DataGridView dgv = Ui.Get<DataGridView>(f, "ExpPersonMgmtDgv");
                using (new DialogAnswerer())
                {
                    Press(f, "QryExperInfoBtn");
                }
                Assert.Equal(1, dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                dgv.CurrentCell = dgv.Rows[0].Cells["bxrzw"];
                Assert.True(dgv.BeginEdit(false));
                dgv.EditingControl.Text = "出纳";
                dgv.EndEdit();
                Assert.Equal("出纳", Rows("SELECT bxrzw FROM bxr_msg WHERE bxrgh = 'T9001'").Rows[0][0]);

                // 导出全部，删除后再从导出的表导入
                string dir = TestUtil.NewDir();
                using (var dlg = new DialogAnswerer())
                {
                    dlg.FilePaths.Enqueue(dir);
                    Press(f, "buttonEx7");
                    Assert.Contains(dlg.Texts, t => t.Contains("导出成功"));
                }
                string xls = Path.Combine(dir, "报销人员数据表.xls");
                Assert.True(File.Exists(xls));

                SelectRow(dgv, "bxrgh", "T9001");
                using (new DialogAnswerer(DialogResult.Yes))
                {
                    //删除选择 from the menu a right click on the row brings up
                    Assert.Same(Ui.Get<ContextMenuStrip>(f, "ExperMgmtCms"), Ui.RightClick(dgv, 1, dgv.CurrentRow.Index));
                    Ui.Get<ToolStripMenuItem>(f, "ExperMgmtTsmiDel").PerformClick();
                    Ui.Pump();
                }
                Assert.Equal(0, Rows("SELECT * FROM bxr_msg WHERE bxrgh = 'T9001'").Rows.Count);

                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    dlg.FilePaths.Enqueue(xls);
                    Press(f, "buttonEx3");
                    Assert.Contains(dlg.Texts, t => t.Contains("成功导入1条数据"));
                }
                dt = Rows("SELECT * FROM bxr_msg WHERE bxrgh = 'T9001'");
                Assert.Equal("出纳", dt.Rows[0]["bxrzw"]);

                // 只按姓名简拼查询
                SQLiteHelper.ExcuteNonSQL("INSERT INTO bxr_msg (bxrmjp, bxrm, bxrgh, bxrbm) VALUES ('LS', '李四', 'T9002', '市场部')", SQLiteHelper.CfgDbFullName);
                foreach (string box in new[] { "textBox20", "textBox24", "textBox25" })
                {
                    Ui.Get<TextBox>(f, box).Text = "";
                }
                Ui.Get<ComboBox>(f, "BxrGlBmSelCb").Text = "";
                Ui.Get<TextBox>(f, "textBox44").Text = "ZXM";
                using (new DialogAnswerer())
                {
                    Press(f, "QryExperInfoBtn");
                }
                Assert.Equal("T9001", dgv.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow).Cells["bxrgh"].Value);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void AnEmptyNameOrARepeatedJobNumberSavesNoExpensePerson()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs("001", "123456");
                Ui.Call(f, "ExpPersonMgmtPagePb_Click");
                SQLiteHelper.ExcuteNonSQL("INSERT INTO bxr_msg (bxrmjp, bxrm, bxrgh, bxrbm) VALUES ('LS', '李四', 'T9002', '市场部')", SQLiteHelper.CfgDbFullName);
                Ui.Get<TextBox>(f, "textBox44").Text = "WW";
                Ui.Get<TextBox>(f, "textBox24").Text = "T9003";
                Ui.Get<ComboBox>(f, "BxrGlBmSelCb").Text = "市场部";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "buttonEx1");
                    Assert.Contains(dlg.Texts, t => t.Contains("姓名不能为空"));
                }
                Assert.Equal(0, Rows("SELECT * FROM bxr_msg WHERE bxrgh = 'T9003'").Rows.Count);

                Ui.Get<TextBox>(f, "textBox20").Text = "王五";
                Ui.Get<TextBox>(f, "textBox24").Text = "T9002";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "buttonEx1");
                    Assert.Contains(dlg.Texts, t => t.Contains("T9002已存在"));
                }
                Assert.Equal("李四", Rows("SELECT bxrm FROM bxr_msg WHERE bxrgh = 'T9002'").Rows[0][0]);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void TheAdministratorAddsAnAccountWithPermissionsWhichLogsInWithoutAdministration()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs("001", "123456");
                Assert.True(Ui.Get<Panel>(f, "UserMgmtPbPanel").Enabled);
                Ui.Call(f, "UserMgmtBtnPb_Click");
                Assert.Equal("operInfoManagePage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);
                Ui.Get<TextBox>(f, "UserMgmtUserIdTb").Text = "T9101";
                Ui.Get<TextBox>(f, "UserMgmtUserNameTb").Text = "赵六";
                Ui.Get<TextBox>(f, "UserMgmtUserPswTb").Text = "pw1";
                Ui.Get<TextBox>(f, "UserMgmtUserEmailTb").Text = "zl@t9.example";
                Ui.Get<CheckBox>(f, "ManulIputPermCb").Checked = true;
                Ui.Get<CheckBox>(f, "BillerMgmtPermCb").Checked = true;
                using (var dlg = new DialogAnswerer())
                {
                    Press(f, "AddOperInfoBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("添加成功"));
                }
                DataTable dt = Rows("SELECT * FROM userMsg WHERE userNo = 'T9101'");
                Assert.Equal("赵六", dt.Rows[0]["userName"]);
                Assert.Equal("Y", dt.Rows[0]["manInputPermission"]);
                Assert.Equal("N", dt.Rows[0]["scanInputPermission"]);
                Assert.Equal("Y", dt.Rows[0]["bxrManagePermission"]);
                Assert.Equal("N", dt.Rows[0]["AllowModifySetCfg"]);

                // 表格里改权限：扫码录入的下拉框中选 Y
                DataGridView dgv = Ui.Get<DataGridView>(f, "UserMgmtDgv");
                SelectRow(dgv, "userNo", "T9101");
                dgv.CurrentCell = dgv.CurrentRow.Cells["scanInputPermission"];
                Assert.True(dgv.BeginEdit(false));
                Ui.PickFromList(Ui.Get<ComboBox>(f, "UserInfoDgvCb"), "Y");
                Assert.Equal("Y", Rows("SELECT scanInputPermission FROM userMsg WHERE userNo = 'T9101'").Rows[0][0]);
                MainWindow.LogOut(f);

                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "T9101", "pw1");
                }
                Assert.Equal("T9101", GlobalVars.opUserMsg.id);
                Assert.False(Ui.Get<Panel>(f, "UserMgmtPbPanel").Enabled);
                Assert.False(Ui.Get<Panel>(f, "DbMgmtPanel").Enabled);
                Assert.True(Ui.Get<Panel>(f, "ExpPersonMgmtPanel").Enabled);
                Assert.True(Ui.Get<Panel>(f, "ManualInputPanel").Enabled);
                Assert.True(Ui.Get<Panel>(f, "CodeScannerInputPanel").Enabled);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void AccountRulesEmptyFieldsRepeatedIdOrEmailAndDeletingTheAdministrator()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs("001", "123456");
                MainWindow.AddAccount(f, "T9102", "钱七", "pw", "qq@t9.example");
                Ui.Get<TextBox>(f, "UserMgmtUserIdTb").Text = "T9103";
                Ui.Get<TextBox>(f, "UserMgmtUserNameTb").Text = "孙八";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "AddOperInfoBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("密码不能为空"));
                }
                Ui.Get<TextBox>(f, "UserMgmtUserPswTb").Text = "pw";
                Ui.Get<TextBox>(f, "UserMgmtUserEmailTb").Text = "qq@t9.example";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "AddOperInfoBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("已存在"));
                }
                Ui.Get<TextBox>(f, "UserMgmtUserEmailTb").Text = "";
                Ui.Get<TextBox>(f, "UserMgmtUserIdTb").Text = "T9102";
                using (var dlg = new DialogAnswerer(DialogResult.OK, DialogResult.OK))
                {
                    Press(f, "AddOperInfoBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("T9102 已存在"));
                }
                Assert.Equal(0, Rows("SELECT * FROM userMsg WHERE userNo = 'T9103'").Rows.Count);
                Assert.Equal("钱七", Rows("SELECT userName FROM userMsg WHERE userNo = 'T9102'").Rows[0][0]);

                // 查询全部后删除：管理员不能删，其他人可以
                Ui.Call(f, "button44_Click");
                DataGridView dgv = Ui.Get<DataGridView>(f, "UserMgmtDgv");
                using (new DialogAnswerer())
                {
                    Press(f, "QryOperInfoBtn");
                }
                SelectRow(dgv, "userNo", "001");
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(f, "OperCmsDelTspmi_Click");
                    Assert.Contains(dlg.Texts, t => t.Contains("管理员不能被删除"));
                }
                SelectRow(dgv, "userNo", "T9102");
                using (new DialogAnswerer(DialogResult.Yes))
                {
                    Assert.Same(Ui.Get<ContextMenuStrip>(f, "OperCms"), Ui.RightClick(dgv, 1, dgv.CurrentRow.Index));
                    //the administrator selected with it is passed over
                    dgv.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && Convert.ToString(r.Cells["userNo"].Value) == "001").Selected = true;
                    Assert.Equal("001", dgv.SelectedRows[0].Cells["userNo"].Value);
                    Ui.Get<ToolStripMenuItem>(f, "OperCmsDelTspmi").PerformClick();
                    Ui.Pump();
                }
                Assert.Equal(0, Rows("SELECT * FROM userMsg WHERE userNo = 'T9102'").Rows.Count);
                Assert.Equal(1, Rows("SELECT * FROM userMsg WHERE userNo = '001'").Rows.Count);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void TheAdministratorAddsQueriesAndDeletesACompanyAnotherUserIsRefused()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs("001", "123456");
                PressMoreSet(f, "CopInfoSetPb_Click");
                Assert.Equal("CopInfoSetPage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);
                Ui.Get<TextBox>(f, "CurGfmc_tb").Text = "T9测试有限公司";
                Ui.Get<TextBox>(f, "CurGfsh_tb").Text = "T9110101MA0000001X";
                using (new DialogAnswerer())
                {
                    Press(f, "GsxxSetBtn");
                }
                Assert.Equal("T9测试有限公司", Rows("SELECT gsmc FROM CompanyMsg WHERE gssh = 'T9110101MA0000001X'").Rows[0][0]);
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "GsxxSetBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("已存在"));
                }
                Ui.Get<TextBox>(f, "CurGfsh_tb").Text = "";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "GsxxSetBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("请输入公司税号"));
                }
                Assert.Equal(1, Rows("SELECT * FROM CompanyMsg WHERE gsmc = 'T9测试有限公司'").Rows.Count);

                // 模糊查询后删除
                Ui.Get<TextBox>(f, "CurGfmc_tb").Text = "T9测试";
                DataGridView dgv = Ui.Get<DataGridView>(f, "CopQryDispDgv");
                using (new DialogAnswerer())
                {
                    Press(f, "CopInfoQry");
                }
                Assert.Equal(1, dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                SelectRow(dgv, "gsmc", "T9测试有限公司");
                using (new DialogAnswerer())
                {
                    Press(f, "DelBuyerMsgBtn");
                }
                Assert.Equal(0, Rows("SELECT * FROM CompanyMsg WHERE gssh LIKE 'T9%'").Rows.Count);

                // 非管理员：不能增加公司，无报销人管理权限时报销人页关闭
                MainWindow.AddAccount(f, "T9104", "周九", "pw", "");
                MainWindow.LogOut(f);
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "T9104", "pw");
                }
                Assert.False(Ui.Get<Panel>(f, "ExpPersonMgmtPanel").Enabled);
                Ui.Get<TextBox>(f, "CurGfmc_tb").Text = "T9另一公司";
                Ui.Get<TextBox>(f, "CurGfsh_tb").Text = "T9110101MA0000002X";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(f, "gsxx_set_btm_Click");
                    Assert.Contains(dlg.Texts, t => t.Contains("没有权限"));
                }
                Assert.Equal(0, Rows("SELECT * FROM CompanyMsg WHERE gssh LIKE 'T9%'").Rows.Count);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void AUserBindsAnEmailAndChangesThePasswordOnTheAccountPage()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs("001", "123456");
                MainWindow.AddAccount(f, "T9105", "吴十", "old", "");
                MainWindow.LogOut(f);
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "T9105", "old");
                }
                PressMoreSet(f, "UserInfoMgmntPb_Click");
                Assert.Equal("userInfoManagePage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);

                Ui.Get<TextBox>(f, "ModifyOldPswTb").Text = "old";
                Ui.Get<TextBox>(f, "EmailTb").Text = "wu@t9.example";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "ChgEmailBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("更改成功"));
                }
                Assert.Equal("wu@t9.example", Rows("SELECT userEmail FROM userMsg WHERE userNo = 'T9105'").Rows[0][0]);
                Assert.Equal("old", Rows("SELECT userPsw FROM userMsg WHERE userNo = 'T9105'").Rows[0][0]);

                // 旧密码错、两次新密码不一致：不改
                Ui.Get<TextBox>(f, "ModifyOldPswTb").Text = "bad";
                Ui.Get<TextBox>(f, "ModifyNewPswTb").Text = "new";
                Ui.Get<TextBox>(f, "ModifyRepNewPswTb").Text = "new";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "ChgEmailBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("旧密码错误"));
                }
                Ui.Get<TextBox>(f, "ModifyOldPswTb").Text = "old";
                Ui.Get<TextBox>(f, "ModifyRepNewPswTb").Text = "neu";
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "ChgEmailBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("两次输入的不一致"));
                }
                Assert.Equal("old", Rows("SELECT userPsw FROM userMsg WHERE userNo = 'T9105'").Rows[0][0]);

                // 改密码：邮箱不填时保留已绑定的邮箱
                Ui.Get<TextBox>(f, "ModifyRepNewPswTb").Text = "new";
                using (new DialogAnswerer(DialogResult.OK))
                {
                    //clicked: the button has the focus, on a page the logout removes
                    Ui.Get<Button>(f, "ChgEmailBtn").Focus();
                    Press(f, "ChgEmailBtn");
                }
                Assert.Equal("new", Rows("SELECT userPsw FROM userMsg WHERE userNo = 'T9105'").Rows[0][0]);
                Assert.Equal("wu@t9.example", Rows("SELECT userEmail FROM userMsg WHERE userNo = 'T9105'").Rows[0][0]);
                // 程序随即注销，回到登录页；用邮箱和新密码登录
                Assert.Equal("LoginPage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "wu@t9.example", "new");
                }
                Assert.Equal("T9105", GlobalVars.opUserMsg.id);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void OperatorsExportedToExcelAreImportedBack()
        {
            Ui.Run(() =>
            {
                Form1 f = StartAs("001", "123456");
                MainWindow.AddAccount(f, "T9106", "郑十一", "pw", "", "BillerMgmtPermCb");
                Ui.Call(f, "button44_Click");
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Press(f, "ExportOperInfoBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("请查询后再操作"));
                }
                using (new DialogAnswerer())
                {
                    Press(f, "QryOperInfoBtn");
                }
                string xls = Path.Combine(TestUtil.NewDir(), "opers.xls");
                using (var dlg = new DialogAnswerer())
                {
                    dlg.FilePaths.Enqueue(xls);
                    Press(f, "ExportOperInfoBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("导出成功"));
                }
                Assert.True(File.Exists(xls));

                SQLiteHelper.ExcuteNonSQL("DELETE FROM userMsg WHERE userNo = 'T9106'", SQLiteHelper.CfgDbFullName);
                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    dlg.FilePaths.Enqueue(xls);
                    Press(f, "ImportOperInfoBtn");
                    Assert.Contains(dlg.Texts, t => t.Contains("成功导入1条数据"));
                }
                DataTable dt = Rows("SELECT * FROM userMsg WHERE userNo = 'T9106'");
                Assert.Equal("郑十一", dt.Rows[0]["userName"]);
                Assert.Equal("pw", dt.Rows[0]["userPsw"]);
                Assert.Equal("Y", dt.Rows[0]["bxrManagePermission"]);
                Assert.Equal("N", dt.Rows[0]["scanInputPermission"]);
                Assert.Equal(1, Rows("SELECT * FROM userMsg WHERE userNo = '001'").Rows.Count);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void ThePrinterListStartsWithTheDefaultPrinterOnce()
        {
            printHelper ph = new printHelper();
            var list = ph.GetLocalPrinter();
            Assert.Equal(ph.DefaultPrinter, list[0]);
            Assert.Equal(list.Count, list.Distinct().Count());
        }
    }
}
