using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.Vars;
using Com.XmlOp;
using EleInvoMgmtProfession;
using General.Utility;
using Microsoft.Win32;
using Utility;
using Xunit;

namespace EleInvoicePrint.Tests
{
    /// <summary>
    /// Jobs 1 (start and trial), 15 (settings), 16 (database management) and 19 (licence page).
    /// </summary>
    public class JobsSetDbTests
    {
        /// <summary>
        /// Sets the trial values the program itself writes under this user's registry (none: a fresh machine) and
        /// puts back what was there when disposed.
        /// </summary>
        internal sealed class TrialRegistry : IDisposable
        {
            static readonly string[] Keys = { Form1.RegPath, Form1.RegPathBak };
            readonly Dictionary<string, Dictionary<string, object>> saved = new Dictionary<string, Dictionary<string, object>>();

            public TrialRegistry(DateTime? trialEnd)
            {
                foreach (string k in Keys)
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(k))
                    {
                        saved[k] = key == null ? null : key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
                    }
                }
                Clear();
                if (trialEnd != null)
                {
                    EncryptHelper en = new EncryptHelper();
                    string per = en.AESEncrypt(trialEnd.Value.ToString("yyyyMMdd"), null);
                    UtilityHeper.ModifyReg(Form1.RegPath, "per", per);
                    UtilityHeper.ModifyReg(Form1.RegPathBak, "per", per);
                    UtilityHeper.ModifyReg(Form1.RegPathBak, "cnt", en.AESEncrypt("20130431", null));
                    UtilityHeper.ModifyReg(Form1.RegPath, "lasopedat", en.AESEncrypt(DateTime.Now.ToString("yyyyMMdd"), null));
                }
            }

            static void Clear()
            {
                foreach (string k in Keys)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(k, false);
                }
            }

            public void Dispose()
            {
                //a start after the registry is back is a new run of the program, which begins with the trial not over
                Form1.fGameOver = false;
                GlobalVars.CurSoftAuthState = GlobalVars.SoftAuthState.NULL;
                Clear();
                foreach (KeyValuePair<string, Dictionary<string, object>> k in saved.Where(x => x.Value != null))
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(k.Key))
                    {
                        foreach (KeyValuePair<string, object> v in k.Value)
                        {
                            key.SetValue(v.Key, v.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the main window as Program does, with its dialogs answered by dlg.
        /// </summary>
        static Form1 Start(DialogAnswerer dlg = null)
        {
            using (dlg ?? new DialogAnswerer())
            {
                return MainWindow.Start();
            }
        }

        static string SelectedTab(Form1 f)
        {
            return Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name;
        }

        [Fact]
        public void AFreshMachineStartsTheThirtyDayTrialOnTheLoginPageAndLogsIn()
        {
            using (new TrialRegistry(null))
            {
                Ui.Run(() =>
                {
                    DialogAnswerer dlg = new DialogAnswerer();
                    Form1 f = Start(dlg);
                    Assert.DoesNotContain(dlg.Texts, t => t.Contains("试用"));
                    Assert.Equal("LoginPage", SelectedTab(f));
                    Assert.True(Form1.AuthInfo.fOnTrial);
                    EncryptHelper en = new EncryptHelper();
                    string end = DateTime.Now.AddDays(30).ToString("yyyyMMdd");
                    Assert.Equal(end, en.AESDecrypt(UtilityHeper.ReadReg(Form1.RegPath, "per"), null));
                    Assert.Equal(end, en.AESDecrypt(UtilityHeper.ReadReg(Form1.RegPathBak, "per"), null));

                    using (new DialogAnswerer(DialogResult.OK))
                    {
                        MainWindow.LogIn(f, "001", "123456");
                    }
                    Assert.NotEqual("LoginPage", SelectedTab(f));
                    Assert.False(GlobalVars.MfrmOpPara.fSoftEndTime);
                    Assert.True(Ui.Get<Control>(f, "SaveInvoInfoBtn").Enabled);
                    MainWindow.Close(f);
                });
            }
        }

        [Fact]
        public void AnExpiredTrialOpensTheLicencePageAndLoginFindsEntryDisabled()
        {
            using (new TrialRegistry(DateTime.Now.AddDays(-1)))
            {
                Ui.Run(() =>
                {
                    DialogAnswerer dlg = new DialogAnswerer();
                    Form1 f = Start(dlg);
                    Assert.Contains(dlg.Texts, t => t.Contains("试用已结束"));
                    Assert.Equal("getSoftAuth", SelectedTab(f));
                    Assert.False(Form1.AuthInfo.fOnTrial);
                    Assert.False(Ui.Get<Control>(f, "SaveInvoInfoBtn").Enabled);

                    Ui.Get<TabControl>(f, "MainTabControl").SelectedTab = Ui.Get<TabPage>(f, "LoginPage");
                    using (DialogAnswerer login = new DialogAnswerer(DialogResult.OK))
                    {
                        MainWindow.LogIn(f, "001", "123456");
                        Assert.Contains(login.Texts, t => t.Contains("软件使用时间已过期"));
                    }
                    Assert.True(GlobalVars.MfrmOpPara.fSoftEndTime);
                    Assert.False(Ui.Get<Control>(f, "SaveInvoInfoBtn").Enabled);
                    //the query form still finds records, but is closed to import and to the result menu's edits
                    using (new DialogAnswerer())
                    {
                        Ui.Modal<EleInvoMgmtProfession.QryRecForm>(() => Ui.Call(f, "QryRecPagePb_Click"), q =>
                        {
                            Assert.False(Ui.Get<Control>(q, "QryRstImportBtn").Enabled);
                            Assert.False(Ui.Get<ContextMenuStrip>(q, "InvoDatQryResOpCms").Enabled);
                        });
                    }
                    MainWindow.Close(f);
                });
            }
        }

        [Fact]
        public void TheLicencePageRefusesAnAuthorisationCodeAndFindsNoUsbKey()
        {
            using (new TrialRegistry(DateTime.Now.AddDays(-1)))
            {
                Ui.Run(() =>
                {
                    Form1 f = Start();
                    Assert.Equal("getSoftAuth", SelectedTab(f));

                    Ui.Get<TextBox>(f, "textBox3").Text = Convert.ToBase64String(new byte[128]);
                    using (DialogAnswerer dlg = new DialogAnswerer(DialogResult.OK))
                    {
                        Ui.Call(f, "button4_Click");
                        Assert.Contains(dlg.Texts, t => t.Contains("不是有效的授权号"));
                    }
                    Assert.Equal("", UtilityHeper.ReadReg(Form1.RegPath, "AuthMsg"));
                    Assert.False(Form1.AuthInfo.fKeyValid);

                    //读锁：无加密锁时不提示，也不改为加密锁授权
                    using (DialogAnswerer dlg = new DialogAnswerer())
                    {
                        Ui.Call(f, "ChkUsbKeyStateTimer_Tick");
                        Assert.Empty(dlg.Texts);
                    }
                    Assert.NotEqual(GlobalVars.KEY_TYPE.USB_KEY, Form1.AuthInfo.KeyType);
                    Assert.False(Ui.Get<Label>(f, "UsbKeyIdDispLab").Visible);
                    MainWindow.Close(f);
                });
            }
        }

        [Fact]
        public void AGeneralSettingSavedInTheSettingsDialogReachesTheMainWindow()
        {
            Ui.Run(() =>
            {
                Form1 f = Start();
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "123456");
                }
                Ui.Call(f, "OptSettingPagePb_Click");
                Assert.Equal("MoreSetPage", SelectedTab(f));
                bool maxEn = !GlobalVars.MfrmOpPara.fMainFrmMaxEn;
                bool driven = false;
                using (new DialogAnswerer { Drive = w =>
                {
                    UcCommSet set = w.Controls.OfType<UcCommSet>().FirstOrDefault();
                    if (set == null || driven)
                    {
                        return set != null;
                    }
                    driven = true;
                    w.BeginInvoke((Action)(() =>
                    {
                        Ui.Get<CheckBox>(set, "MainFrmMaxEnCb").Checked = maxEn;
                        Ui.Call(set, "SubmitBtn_Click");
                    }));
                    return true;
                } })
                {
                    Ui.Call(Ui.Get<UcMoreSetPage>(f, "MoreSetPageUc"), "ComSetPb_Click");
                }
                Assert.True(driven);
                Assert.Equal(maxEn, f.MaximizeBox);
                Assert.Equal(maxEn.ToString(), SystemConfigHelper.GetConfigData(GlobalVars.sysCfgFileName, "FormMaxEn", ""));
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void ABillCategoryAddedInItsDialogIsOfferedOnTheEntryPageAndAnEmptyNameIsRefused()
        {
            string name = "分类" + DateTime.Now.Ticks;
            Ui.Run(() =>
            {
                Form1 f = Start();
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "123456");
                }
                Ui.Call(f, "OptSettingPagePb_Click");
                bool driven = false;
                using (DialogAnswerer dlg = new DialogAnswerer(DialogResult.OK) { Drive = w =>
                {
                    UcInvoTypeMgmnt set = w.Controls.OfType<UcInvoTypeMgmnt>().FirstOrDefault();
                    if (set == null || driven)
                    {
                        return set != null;
                    }
                    driven = true;
                    //在对话框自己的消息循环中操作，其间弹出的提示框才能被应答
                    w.BeginInvoke((Action)(() =>
                    {
                        Ui.Call(set, "AddInvoTypeBtn_Click");
                        Ui.Get<TextBox>(set, "NewInvoTypeTb").Text = name;
                        Ui.Call(set, "AddInvoTypeBtn_Click");
                        w.Close();
                    }));
                    return true;
                } })
                {
                    Ui.Call(Ui.Get<UcMoreSetPage>(f, "MoreSetPageUc"), "InvoTypeMgmntPb_Click");
                    Assert.Single(dlg.Texts, t => t.Contains("请输入有效的票据分类名称"));
                }
                Assert.True(driven);
                Assert.Single(GlobalVars.ExpInvoTypeList, name);
                Assert.Contains(name, Ui.Get<ComboBox>(f, "InputPjflCb").Items.Cast<object>().Select(x => x.ToString()));
                Assert.Equal(name, SQLiteUtil.SQLiteHelper.AccurateGetTabOneRecord(SQLiteUtil.SQLiteHelper.CfgDbFullName, "pjmc", "pjfl", "pjmc", name));
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void TheBackupPlanWantsAPathAndRestoreRefusesAFileThatIsNoBackup()
        {
            string dir = TestUtil.NewDir();
            string notBak = Path.Combine(dir, "x.rec");
            File.WriteAllText(notBak, "not a database");
            Ui.Run(() =>
            {
                Form1 f = Start();
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "123456");
                }
                Ui.Call(f, "DbMgmtPagePb_Click");
                string task = SystemConfigHelper.GetConfigData(Form1.SqliteCfgFileName, "BakTask", "");
                Ui.Get<TextBox>(f, "SqlAutoBakupPathTb").Text = " ";
                using (DialogAnswerer dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(f, "OpenAutoBakDbPlanBtn_Click");
                    Ui.Call(f, "UpdateAutoBakupPlanBtn_Click");
                    Assert.Equal(2, dlg.Texts.Count(t => t.Contains("请设定自动备份路径")));
                }
                Assert.Equal(task, SystemConfigHelper.GetConfigData(Form1.SqliteCfgFileName, "BakTask", ""));

                long size = new FileInfo(SQLiteUtil.SQLiteHelper.RecDbFullName).Length;
                using (DialogAnswerer dlg = new DialogAnswerer(DialogResult.OK))
                {
                    dlg.FilePaths.Enqueue(notBak);
                    Ui.Call(f, "button25_Click");
                    Assert.Contains(dlg.Texts, t => t.Contains("操作失败"));
                }
                Assert.Equal(size, new FileInfo(SQLiteUtil.SQLiteHelper.RecDbFullName).Length);
                MainWindow.Close(f);
            });
        }

        [Fact]
        public void TheAutomaticBackupPlanBacksUpBothDatabasesOnTimeAndTheBackupRestores()
        {
            string dir = TestUtil.NewDir();
            Ui.Run(() =>
            {
                Form1 f = Start();
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "123456");
                }
                Ui.Call(f, "DbMgmtPagePb_Click");
                Assert.Equal("dbMgmtPage", SelectedTab(f));

                Ui.Get<TextBox>(f, "SqlAutoBakupPathTb").Text = dir;
                Ui.Get<DateTimePicker>(f, "DbAutoBakupDTP").Value = DateTime.Now.AddSeconds(3);
                using (DialogAnswerer dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(f, "OpenAutoBakDbPlanBtn_Click");
                    Assert.Contains(dlg.Texts, t => t.Contains("自动备份计划已开启"));
                }
                Assert.Equal("1", SystemConfigHelper.GetConfigData(Form1.SqliteCfgFileName, "BakTask", ""));
                System.Windows.Forms.Timer check = Ui.Get<System.Windows.Forms.Timer>(f, "AutoBakDbCheckTimer");
                for (int i = 0; i < 40 && Directory.GetFiles(dir, "*.syscfg").Length == 0; i++)
                {
                    Ui.Pump(200);
                    //the running timer's tick, also where a busy machine held the timer past the planned second
                    if (check.Enabled && Directory.GetFiles(dir, "*.syscfg").Length == 0)
                    {
                        Ui.Call(f, "AutoBakDbCheckTimer_Tick");
                    }
                }
                string rec = Directory.GetFiles(dir, "*.rec").Single();
                Assert.Single(Directory.GetFiles(dir, "*.syscfg"));

                using (DialogAnswerer dlg = new DialogAnswerer(DialogResult.OK))
                {
                    dlg.FilePaths.Enqueue(rec);
                    Ui.Call(f, "button25_Click");
                    Assert.Contains(dlg.Texts, t => t.Contains("操作成功"));
                }

                using (DialogAnswerer dlg = new DialogAnswerer(DialogResult.OK))
                {
                    Ui.Call(f, "CloseAutoBakDbPlanBtn_Click");
                    Assert.Contains(dlg.Texts, t => t.Contains("操作成功"));
                }
                Assert.Equal("0", SystemConfigHelper.GetConfigData(Form1.SqliteCfgFileName, "BakTask", ""));
                MainWindow.Close(f);
            });
        }
    }
}
