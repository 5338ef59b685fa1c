using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Com.Vars;
using ControlExs.ControlExs.DataGridView;
using EleInvoMgmtProfession;
using ElneTo.DatabaseHelp;
using SQLiteUtil;
using Xunit;

namespace EleInvoicePrint.Tests
{
    /// <summary>
    /// Jobs 10 and 11: the record query window (QryRecForm), opened from the main window, on the SQLite record
    /// database: query with conditions and more conditions, paging and page totals, editing in the grid and
    /// saving, deleting, a record's detail (ViewInvoDetailForm), export to Excel, import from Excel and the
    /// import template. The windows' message boxes and file dialogs are answered by DialogAnswerer, which also
    /// keeps their texts.
    /// </summary>
    public class JobsQryTests : IClassFixture<JobsQryTests.QryMainWindow>
    {
        static readonly string[] RecFields = { "lrrq", "fplx", "fpdm", "fphm", "fpje", "kprq", "jym", "sl", "se", "jshj", "xfmc", "pzh",
            "bxrm", "bxrgh", "bxbm", "pjfl", "bz", "gfpp", "lrrm", "lrrgh", "lrfs", "sfcy", "ggjl", "gfmc", "gfsh", "fpbclj" };

        /// <summary>
        /// The main window the query tests share: started once on a record database without its table, which the
        /// program's start creates; the administrator adds the accounts T9301 (no permissions) and T9302 (may
        /// delete records) on the accounts page.
        /// </summary>
        public class QryMainWindow : IDisposable
        {
            public Form1 Window;

            public QryMainWindow()
            {
                string dbPath = SQLiteHelper.RecDbFullName;
                Directory.CreateDirectory(dbPath.Substring(0, dbPath.LastIndexOf('\\')).Replace('\\', Path.DirectorySeparatorChar));
                SQLiteHelper.ExcuteNonSQL("DROP TABLE IF EXISTS record", SQLiteHelper.RecDbFullName);
                Ui.Run(() =>
                {
                    using (new DialogAnswerer())
                    {
                        Window = MainWindow.Start();
                    }
                    Assert.True(SQLiteHelper.IsTableExist(SQLiteHelper.RecDbFullName, "record"));
                    SQLiteHelper.ExcuteNonSQL("DELETE FROM userMsg WHERE userNo LIKE 'T93%'", SQLiteHelper.CfgDbFullName);
                    LogIn(Window, "001", "123456");
                    MainWindow.AddAccount(Window, "T9301", "录入员2", "pw", "");
                    MainWindow.AddAccount(Window, "T9302", "录入员3", "pw", "", "DelRecPermCb");
                });
            }

            public void Dispose()
            {
                Ui.Run(() => MainWindow.Close(Window));
            }
        }

        readonly Form1 main;

        public JobsQryTests(QryMainWindow shared)
        {
            main = shared.Window;
        }

        #region database and form helpers

        /// <summary>
        /// Empties the record table and logs in on the login page (as the administrator 001 unless another
        /// account is given), logging out whoever is logged in.
        /// </summary>
        void ResetRecords(string jobNo = "001", string psw = "123456")
        {
            SQLiteHelper.ExcuteNonSQL("DELETE FROM record", SQLiteHelper.RecDbFullName);
            GlobalVars.ExtQryCondDic.Clear();
            LogInAs(jobNo, psw);
        }

        void LogInAs(string jobNo, string psw)
        {
            Ui.Run(() =>
            {
                if (GlobalVars.opUserMsg.id != jobNo)
                {
                    MainWindow.LogOut(main);
                    LogIn(main, jobNo, psw);
                }
            });
        }

        static void LogIn(Form1 w, string jobNo, string psw)
        {
            using (new DialogAnswerer(DialogResult.OK))
            {
                MainWindow.LogIn(w, jobNo, psw);
            }
            Assert.Equal(jobNo, GlobalVars.opUserMsg.id);
        }

        static void AddRec(string lrrq, string fpdm, string fphm, string bxrm = "张三", string kprq = "2024-01-05",
                           string fplx = "增值税电子普通发票", string lrrm = "admin", string fpbclj = "", string xfmc = "甲公司",
                           string jym = "12345678901234567890")
        {
            Dictionary<string, string> vals = new Dictionary<string, string> {
                { "lrrq", lrrq }, { "fplx", fplx }, { "fpdm", fpdm }, { "fphm", fphm }, { "fpje", "100.00" }, { "kprq", kprq },
                { "jym", jym }, { "sl", "3%" }, { "se", "3.00" }, { "jshj", "103.00" }, { "xfmc", xfmc },
                { "bxrm", bxrm }, { "bxrgh", "1001" }, { "bxbm", "服务部" }, { "lrrm", lrrm }, { "lrrgh", "001" }, { "fpbclj", fpbclj } };
            MsSlqMultItems[] items = RecFields.Select(f => new MsSlqMultItems() { name = f, val = vals.ContainsKey(f) ? vals[f] : "" }).ToArray();
            Assert.True(SQLiteHelper.InsertNewVals(SQLiteHelper.RecDbFullName, "record", items));
        }

        static DataRow[] DbRows(string cond)
        {
            return SQLiteHelper.GetTabAllRecord(SQLiteHelper.RecDbFullName, "record").Select(cond);
        }

        static QryRecForm OpenForm()
        {
            QryRecForm f = new QryRecForm();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static void CloseForm(QryRecForm f)
        {
            using (new DialogAnswerer(DialogResult.No))
            {
                f.Close();
                Application.DoEvents();
            }
        }

        static DataGridViewEx Grid(QryRecForm f)
        {
            return Ui.Get<DataGridViewEx>(f, "QryInvoResDispDgv");
        }

        static string[] GridCol(QryRecForm f, string col)
        {
            return Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].Value.ToString()).ToArray();
        }

        static List<int> ChangedRows(QryRecForm f)
        {
            return Ui.Get<List<int>>(f, "ChangedRowIndexList");
        }

        /// <summary>
        /// Types a new value into a grid cell the way a user does: begin edit, type, end edit.
        /// </summary>
        static void EditCell(QryRecForm f, int row, string col, string text)
        {
            DataGridViewEx g = Grid(f);
            g.CurrentCell = g.Rows[row].Cells[col];
            Assert.True(g.BeginEdit(true));
            g.EditingControl.Text = text;
            g.EndEdit();
            Application.DoEvents();
        }

        #endregion

        [Fact]
        public void TheMainWindowOpensTheQueryFormWhichFindsTheRecordsByItsConditionsAndMoreConditions()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "011001", "00000001", bxrm: "张三");
            AddRec("2024-01-11 09:00:00", "011002", "00000002", bxrm: "张四", xfmc: "乙公司");
            AddRec("2024-01-12 09:00:00", "011003", "00000003", bxrm: "李四", xfmc: "乙公司");
            Ui.Run(() =>
            {
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Modal<QryRecForm>(() => Ui.Call(main, "QryRecPagePb_Click"), q =>
                    {
                        Ui.Get<TextBox>(q, "QryCondExpPersonTb").Text = "张";
                        Ui.Modal<MoreCondQryInvoRecForm>(() => Ui.Call(q, "MoreQryCondLinklab_LinkClicked"), m =>
                        {
                            Ui.Get<Dictionary<string, ComboBox>>(m, "CondCbDic")["xfmc"].Text = "乙公司";
                            Ui.Get<Button>(m, "OkBtn").PerformClick();
                        });
                        Assert.True(Ui.Get<PictureBox>(q, "SelectedMoreQryCodDispPb").Visible);
                        Ui.Get<Button>(q, "QryRecBtn").PerformClick();
                        Assert.Equal(new[] { "00000002" }, GridCol(q, "fphm"));
                    });
                    Assert.Empty(answers.Texts);
                }
            });
        }

        [Fact]
        public void QueryShowsTheRecordsMatchingAllConditionsNewestFirst()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "011001", "00000001", bxrm: "张三", kprq: "2024-01-05");
            AddRec("2024-01-12 09:00:00", "011002", "00000002", bxrm: "张四", kprq: "2024-01-31", fplx: "增值税专用发票");
            AddRec("2024-01-11 09:00:00", "011003", "00000003", bxrm: "李四", kprq: "2024-01-20");
            AddRec("2024-01-09 09:00:00", "011004", "00000004", bxrm: "张五", kprq: "2023-12-31");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    //无条件：全部记录，按录入日期倒序
                    Ui.Call(f, "QryRecBtn_Click");
                    Assert.Equal(new[] { "00000002", "00000003", "00000001", "00000004" }, GridCol(f, "fphm"));
                    Assert.Equal("共计4条记录", Ui.Get<Label>(f, "TotalInvoRecCntLab").Text);
                    Assert.Equal(GlobalVars.ExcelImportHeaderName[3], Grid(f).Columns["fphm"].HeaderText);
                    Assert.True(Grid(f).Columns["fpdm"].ReadOnly);

                    //开票日期范围(含结束日)，按开票日期倒序
                    Ui.Get<CheckBox>(f, "QryRecByInvoDateCb").Checked = true;
                    Ui.Get<TextBox>(f, "qryStartDate_tb").Text = "2024-01-01";
                    Ui.Get<TextBox>(f, "qryEndDate_tb").Text = "2024-01-31";
                    Ui.Call(f, "QryRecBtn_Click");
                    Assert.Equal(new[] { "00000002", "00000003", "00000001" }, GridCol(f, "fphm"));

                    //再加票据类型(精确匹配)
                    Ui.Get<ComboBox>(f, "qryRecInvoTypeCb").Text = "增值税专用发票";
                    Ui.Call(f, "QryRecBtn_Click");
                    Assert.Equal(new[] { "00000002" }, GridCol(f, "fphm"));

                    Assert.Empty(answers.Texts);

                    //无匹配记录
                    Ui.Get<TextBox>(f, "QryCondExpPersonTb").Text = "王";
                    Ui.Call(f, "QryRecBtn_Click");
                    Assert.Equal(0, Grid(f).RowCount);
                    Assert.Contains(answers.Texts, t => t.Contains("未查询到符合条件的记录"));
                    Assert.False(Ui.Get<FlowLayoutPanel>(f, "QryInvoResDispDgvOpPanel").Visible);
                }
                CloseForm(f);
            });
        }

        [Fact]
        public void QueryWithAnIncompleteOrInvertedDateRangeIsRefused()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "011001", "00000001");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Get<CheckBox>(f, "QryRecByInputDateCb").Checked = true;
                    Ui.Get<TextBox>(f, "qryStartDate_tb").Text = "2024-01-01";
                    Ui.Call(f, "QryRecBtn_Click");
                    Ui.Get<TextBox>(f, "qryEndDate_tb").Text = "2023-12-31";
                    Ui.Call(f, "QryRecBtn_Click");

                    Assert.Equal(2, answers.Texts.Count);
                    Assert.Contains("请选择查询的起始日期和结束日期", answers.Texts[0]);
                    Assert.Contains("起始日期不能晚于结束日期", answers.Texts[1]);
                    Assert.Equal(0, Grid(f).RowCount);
                }
                CloseForm(f);
            });
        }

        [Fact]
        public void PagingWalksThroughThePagesAndFollowsThePageSize()
        {
            ResetRecords();
            DateTime t0 = new DateTime(2024, 3, 1, 8, 0, 0);
            for (int i = 1; i <= 65; i++)
            {
                AddRec(t0.AddMinutes(i).ToString("yyyy-MM-dd HH:mm:ss"), "033001", i.ToString("D8"));
            }
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    ComboBox pageSizeCb = Ui.Get<ComboBox>(f, "DispRecCntPerPageCb");
                    pageSizeCb.SelectedIndex = pageSizeCb.Items.IndexOf("30");
                    Ui.Call(f, "QryRecBtn_Click");
                    Assert.Equal("页，共3页", Ui.Get<Label>(f, "TotalInvoRecPagesLab").Text);
                    Assert.Equal(3, Ui.Get<ComboBox>(f, "CurPageIndexCb").Items.Count);
                    Assert.Equal(30, Grid(f).RowCount);
                    Assert.Equal("00000065", GridCol(f, "fphm")[0]);
                    Assert.False(Ui.Get<LinkLabel>(f, "PrevPageLk").Enabled);
                    Assert.True(Ui.Get<LinkLabel>(f, "NextPageLk").Enabled);

                    Ui.Call(f, "NextPageLk_LinkClicked", null);
                    Assert.Equal("00000035", GridCol(f, "fphm")[0]);
                    Ui.Call(f, "NextPageLk_LinkClicked", null);
                    Assert.Equal(new[] { "00000005", "00000004", "00000003", "00000002", "00000001" }, GridCol(f, "fphm"));
                    Assert.False(Ui.Get<LinkLabel>(f, "NextPageLk").Enabled);
                    Assert.Equal(2, Ui.Get<ComboBox>(f, "CurPageIndexCb").SelectedIndex);

                    Ui.Call(f, "HomePageLk_LinkClicked", null);
                    Assert.Equal("00000065", GridCol(f, "fphm")[0]);

                    pageSizeCb.SelectedIndex = pageSizeCb.Items.IndexOf("50");
                    Ui.Call(f, "DispRecCntPerPageCb_SelectionChangeCommitted");
                    Assert.Equal("页，共2页", Ui.Get<Label>(f, "TotalInvoRecPagesLab").Text);
                    Assert.Equal(50, Grid(f).RowCount);

                    //当前页合计，翻页后随页更新
                    Ui.Get<CheckBox>(f, "ViewTotalAmntCb").Checked = true;
                    Ui.Call(f, "ViewTotalAmntCb_Click");
                    Assert.Equal("含税:5150.00  未税:5000.00  税额:150.00", Ui.Get<Label>(f, "labelTotalAmnt").Text);
                    Ui.Call(f, "NextPageLk_LinkClicked", null);
                    Assert.Equal("含税:1545.00  未税:1500.00  税额:45.00", Ui.Get<Label>(f, "labelTotalAmnt").Text);
                    Assert.Empty(answers.Texts);
                }
                CloseForm(f);
            });
        }

        [Fact]
        public void EditedCellsAreSavedWithAChangeNoteOnlyForTheRecorder()
        {
            ResetRecords("T9301", "pw");
            GlobalVars.ExpMgmtList.Clear();
            GlobalVars.ExpMgmtList.AddRange(new[] { "服务部", "财务部" });
            AddRec("2024-01-10 09:00:00", "011001", "00000001", bxrm: "张三", lrrm: "录入员2");
            AddRec("2024-01-09 09:00:00", "011001", "00000002", bxrm: "李四", lrrm: "录入员1");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    Assert.Equal(new[] { "00000001", "00000002" }, GridCol(f, "fphm"));

                    //文本单元格
                    EditCell(f, 0, "bxrm", "王五");
                    //下拉框单元格：开始编辑时显示下拉框，选择后离开单元格记录更改
                    DataGridViewEx g = Grid(f);
                    ComboBox cb = Ui.Get<ComboBox>(f, "QryInvoResDispDgvCb");
                    g.CurrentCell = g.Rows[0].Cells["bxbm"];
                    Assert.False(g.BeginEdit(true));
                    Assert.True(cb.Visible);
                    cb.SelectedItem = "财务部";
                    Ui.Call(f, "QryInvoResDispDgvCb_SelectionChangeCommitted");
                    g.CurrentCell = g.Rows[0].Cells["bz"];
                    Application.DoEvents();
                    //日期格式错误时恢复原值
                    EditCell(f, 0, "kprq", "2024-13-45");
                    Assert.Equal("2024-01-05", g.Rows[0].Cells["kprq"].Value.ToString());
                    //不是录入者不能修改
                    EditCell(f, 1, "bxrm", "赵六");
                    Assert.Equal("李四", g.Rows[1].Cells["bxrm"].Value.ToString());
                    Assert.Equal(new List<int> { 0 }, ChangedRows(f));

                    Ui.Call(f, "SelAllRecBtn_Click");
                    Assert.Equal(3, answers.Texts.Count);
                    Assert.Contains("日期格式错误", answers.Texts[0]);
                    Assert.Contains("您不是此张票据的录入者", answers.Texts[1]);
                    Assert.Contains("保存成功", answers.Texts[2]);
                    Assert.Empty(ChangedRows(f));
                }
                CloseForm(f);
            });
            DataRow saved = DbRows("fphm='00000001'").Single();
            Assert.Equal("王五", saved["bxrm"]);
            Assert.Equal("财务部", saved["bxbm"]);
            Assert.Equal("2024-01-05", saved["kprq"]);
            Assert.StartsWith("【录入员2】", saved["ggjl"].ToString());
            DataRow other = DbRows("fphm='00000002'").Single();
            Assert.Equal("李四", other["bxrm"]);
            Assert.Equal("", other["ggjl"].ToString());
            //an edit cancelled with Esc leaves no change for a later query window
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                Ui.Call(f, "QryRecBtn_Click");
                Grid(f).CurrentCell = Grid(f).Rows[0].Cells["bz"];
                Assert.True(Grid(f).BeginEdit(true));
                Ui.Raise(Grid(f), "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.False(Grid(f).IsCurrentCellInEditMode);
                CloseForm(f);
                f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    Grid(f).CurrentCell = Grid(f).Rows[1].Cells["bxrm"];
                    Ui.Call(f, "QryRecBtn_Click");
                    Assert.Empty(answers.Texts);
                }
                CloseForm(f);
                //a cell edited and edited back leaves nothing to save, which is no failure
                f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    EditCell(f, 0, "bxrm", "王六");
                    EditCell(f, 0, "bxrm", "王五");
                    Ui.Call(f, "SelAllRecBtn_Click");
                    Assert.Contains("保存成功", answers.Texts.Last());
                }
                CloseForm(f);
            });
        }

        [Fact]
        public void DeleteRemovesTheSelectedRecordWithItsFileAndKeepsTheRulesOnWhoMayDelete()
        {
            ResetRecords("T9301", "pw");
            string invoFile = Path.Combine(TestUtil.NewDir(), "011001_00000001.pdf");
            File.WriteAllText(invoFile, "pdf");
            AddRec("2024-01-10 09:00:00", "011001", "00000001", fpbclj: invoFile);
            AddRec("2024-01-09 09:00:00", "011001", "00000002");
            AddRec("2024-01-08 09:00:00", "011001", "00000003");
            //无删除权限
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    Grid(f).Rows[0].Selected = true;
                    Ui.Call(f, "Del_btn_Click");
                    Assert.Contains("没有删除记录的权限", answers.Texts.Single());
                }
                CloseForm(f);
            });
            //有删除权限的非001账号一次只能删除一条，确认后删除
            LogInAs("T9302", "pw");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    DataGridViewEx g = Grid(f);
                    g.ClearSelection();
                    g.Rows[0].Selected = true;
                    g.Rows[1].Selected = true;
                    Ui.Call(f, "Del_btn_Click");
                    Assert.Equal(3, g.RowCount);

                    g.ClearSelection();
                    g.Rows[0].Selected = true;
                    Ui.Call(f, "Del_btn_Click");

                    Assert.Contains("每次只能删除一条记录", answers.Texts[0]);
                    Assert.Contains("确定要删除选中行的数据吗", answers.Texts[1]);
                    Assert.Contains("已成功删除1条记录", answers.Texts[2]);
                    Assert.Equal(new[] { "00000002", "00000003" }, GridCol(f, "fphm"));
                }
                CloseForm(f);
            });
            Assert.Empty(DbRows("fphm='00000001'"));
            Assert.Equal(2, DbRows("fpdm='011001'").Length);
            Assert.False(File.Exists(invoFile));
            //001 deletes both rows selected by their headers through the menu of a right click on a cell of the
            //lower one; the current cell stays on the row below them, which moves up as each is deleted
            LogInAs("001", "123456");
            AddRec("2024-01-11 09:00:00", "011001", "00000004");
            AddRec("2024-01-07 09:00:00", "011001", "00000005");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    DataGridViewEx g = Grid(f);
                    g.CurrentCell = g.Rows[3].Cells[2];
                    g.Rows[1].Selected = true;
                    g.Rows[2].Selected = true;
                    Ui.RightClick(g, 2, 2);
                    Ui.Get<ToolStripMenuItem>(f, "InvoDatQryResOpTsmiDel").PerformClick();
                    Ui.Pump(100);
                    Assert.Contains("已成功删除2条记录", answers.Texts.Last());
                    Assert.True(g.Visible);
                    Assert.Equal(new[] { "00000004", "00000005" }, GridCol(f, "fphm"));
                }
                CloseForm(f);
            });
            Assert.Equal(new[] { "00000004", "00000005" }, DbRows("fpdm='011001'").Select(r => r["fphm"].ToString()).OrderBy(x => x));
        }

        [Fact]
        public void TheMenuRefusesToVerifyATypeThatCannotBeVerified()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "", "24440000000000000001", fplx: "通用电子发票");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    Grid(f).Rows[0].Selected = true;
                    Ui.RightClick(Grid(f), 2, 0);
                    Ui.Get<ToolStripMenuItem>(f, "InvoDatQryResOpTsmiCheck").PerformClick();
                    Assert.Contains("当前软件版本暂不支持查验“通用电子发票”类型的发票", answers.Texts.Single());
                }
                CloseForm(f);
            });
        }

        [Fact]
        public void ExportWritesTheShownPageToAnExcelFile()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "011001", "00000001", bxrm: "张三");
            AddRec("2024-01-11 09:00:00", "011001", "00000002", bxrm: "李四");
            string xls = Path.Combine(TestUtil.NewDir(), "export.xls");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRstExportBtn_Click");
                    Assert.Contains("请查询后再操作", answers.Texts.Single());

                    Ui.Call(f, "QryRecBtn_Click");
                    answers.FilePaths.Enqueue(xls);
                    Ui.Call(f, "QryRstExportBtn_Click");
                }
                CloseForm(f);
            });
            DataTable dt = new ExcelHelper.ExcelHelp().ExcelToTable(xls);
            Assert.Equal(GlobalVars.ExcelImportHeaderName[3], dt.Columns[3].ColumnName);
            Assert.Equal(new[] { "00000002", "00000001" }, dt.Rows.Cast<DataRow>().Select(r => r[3].ToString()).ToArray());
            Assert.Equal(new[] { "李四", "张三" }, dt.Rows.Cast<DataRow>().Select(r => r[12].ToString()).ToArray());
        }

        static string WriteImportFile(string[] header, params string[][] rows)
        {
            string xls = Path.Combine(TestUtil.NewDir(), "import.xls");
            NPOI.HSSF.UserModel.HSSFWorkbook wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sh = wb.CreateSheet("Sheet1");
            NPOI.SS.UserModel.IRow hr = sh.CreateRow(0);
            for (int i = 0; i < header.Length; i++)
            {
                hr.CreateCell(i).SetCellValue(header[i]);
            }
            for (int r = 0; r < rows.Length; r++)
            {
                NPOI.SS.UserModel.IRow row = sh.CreateRow(r + 1);
                for (int i = 0; i < header.Length; i++)
                {
                    row.CreateCell(i).SetCellValue(i < rows[r].Length ? rows[r][i] : "");
                }
            }
            using (FileStream fs = File.Create(xls))
            {
                wb.Write(fs);
            }
            return xls;
        }

        [Fact]
        public void ImportAddsTheNewRowsAndReportsTheRepeatedOnes()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "011001", "00000001");
            string[] header = GlobalVars.ExcelImportHeaderName;
            string xls = WriteImportFile(header,
                new[] { "2024-02-01 10:00:00", "增值税电子普通发票", "011001", "00000001", "50.00" },
                new[] { "2024-02-01 10:00:00", "增值税电子普通发票", "022002", "00000002", "60.00", "2024-01-20" },
                new[] { "2024-02-01 10:00:00", "增值税电子普通发票", "022002", "00000002", "60.00" },
                new[] { "", "增值税电子普通发票", "033003", "00000003", "70.00" });
            string[] badHeader = (string[])header.Clone();
            badHeader[3] = "号码";
            string badXls = WriteImportFile(badHeader, new[] { "", "增值税电子普通发票", "044004", "00000004" });
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    answers.Results.Enqueue(DialogResult.OK);     //表头格式提示
                    answers.FilePaths.Enqueue(badXls);
                    Ui.Call(f, "QryRstImportBtn_Click");
                    Assert.Contains("Excel数据格式不对", answers.Texts.Last());

                    answers.Texts.Clear();
                    answers.Results.Enqueue(DialogResult.OK);
                    answers.FilePaths.Enqueue(xls);
                    Ui.Call(f, "QryRstImportBtn_Click");
                    Assert.Equal(3, answers.Texts.Count);       //表头格式提示、文件选择、导入结果
                    string result = answers.Texts[2];
                    Assert.Contains("成功导入2条数据，存在2条重复数据，0条数据不符合要求的数据", result);
                    Assert.Contains("第1行，发票代码：011001，发票号码：00000001", result);
                    Assert.Contains("第3行，发票代码：022002，发票号码：00000002", result);
                }
                CloseForm(f);
            });
            Assert.Empty(DbRows("fphm='00000004'"));
            DataRow added = DbRows("fpdm='022002' and fphm='00000002'").Single();
            Assert.Equal("2024-01-20", added["kprq"]);
            Assert.Equal("admin", added["lrrm"]);
            Assert.Equal("001", added["lrrgh"]);
            Assert.Equal("Excel导入", added["lrfs"]);
            Assert.Single(DbRows("fpdm='033003' and fphm='00000003'"));
            Assert.Single(DbRows("fphm='00000001'"));
        }

        [Fact]
        public void TheDownloadedTemplateImportsItsSampleRecords()
        {
            ResetRecords();
            string dir = TestUtil.NewDir();
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    answers.FilePaths.Enqueue(dir);
                    Ui.Call(f, "DownloadImpModelLb_LinkClicked", null);
                    Assert.Contains("发票数据导入模板下载成功", answers.Texts.Last());

                    answers.Results.Enqueue(DialogResult.OK);     //表头格式提示
                    answers.FilePaths.Enqueue(Path.Combine(dir, "发票数据导入模板.xls"));
                    Ui.Call(f, "QryRstImportBtn_Click");
                    Assert.Contains("成功导入2条数据", answers.Texts.Last());
                }
                CloseForm(f);
            });
            DataRow first = DbRows("fphm='10623419'").Single();
            Assert.Equal("001", first["lrrgh"]);
            Assert.Equal("扫码录入", first["lrfs"]);
            Assert.Equal("91260T019999XXXXXX", first["gfsh"]);
            DataRow second = DbRows("fphm='10963406'").Single();
            Assert.Equal("录入员1", second["lrrm"]);
            Assert.Equal("003", second["lrrgh"]);
        }

        [Fact]
        public void TheDetailOpensFromTheQueryFormAndSavesTheChangedFieldsKeepingTheFullChecksum()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "011001", "00000001", fplx: "区块链电子发票", jym: "1234567890abcde,7f3e");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    //查看详情 from the menu a right click on the record brings up
                    ContextMenuStrip menu = Ui.RightClick(Grid(f), 2, 0);
                    Assert.Same(Ui.Get<ContextMenuStrip>(f, "InvoDatQryResOpCms"), menu);
                    Ui.Modal<ViewInvoDetailForm>(() => Ui.Get<ToolStripMenuItem>(f, "InvoDatQryResOpTsmiViewDetal").PerformClick(), d =>
                    {
                        //区块链电子发票只显示校验码的后5位
                        Assert.Equal("abcde", Ui.Get<TextBox>(d, "InvoChecksumTb").Text);
                        Ui.Get<TextBox>(d, "NoteTb").Text = "差旅";
                        Ui.Get<Button>(d, "UpdateInvoInfoBtn").PerformClick();
                        Ui.Get<Button>(d, "ClosePageBtn").PerformClick();
                    });
                    Assert.Contains("修改成功", answers.Texts[0]);
                    Assert.Contains("票据数据已修改，请重新查询更新结果", answers.Texts[1]);
                }
                CloseForm(f);
            });
            DataRow saved = DbRows("fphm='00000001'").Single();
            Assert.Equal("差旅", saved["bz"]);
            Assert.Equal("1234567890abcde,7f3e", saved["jym"]);
            Assert.StartsWith("【admin】", saved["ggjl"].ToString());
        }

        [Fact]
        public void TheDetailOfAFiscalEBillOpensInItsOwnFormAndSavesTheChangedFields()
        {
            ResetRecords();
            AddRec("2024-01-10 09:00:00", "31060124", "0000123456", fplx: "财政电子票据");
            Ui.Run(() =>
            {
                QryRecForm f = OpenForm();
                using (DialogAnswerer answers = new DialogAnswerer())
                {
                    Ui.Call(f, "QryRecBtn_Click");
                    //a double click on the record's row header
                    Ui.Modal<ViewEleBillDetailForm>(() => Ui.DoubleClickRowHeader(Grid(f), 0), d =>
                    {
                        Assert.Equal("31060124", Ui.Get<TextBox>(d, "InvoCodeTb").Text);
                        Ui.Get<TextBox>(d, "NoteTb").Text = "门诊";
                        Ui.Get<Button>(d, "UpdateInvoInfoBtn").PerformClick();
                        Ui.Get<Button>(d, "ClosePageBtn").PerformClick();
                    });
                    Assert.Contains("修改成功", answers.Texts[0]);
                    Assert.Contains("财政电子票据数据已修改，请重新查询更新结果", answers.Texts[1]);
                }
                CloseForm(f);
            });
            DataRow saved = DbRows("fphm='0000123456'").Single();
            Assert.Equal("门诊", saved["bz"]);
            Assert.StartsWith("【admin】", saved["ggjl"].ToString());
        }
    }
}
