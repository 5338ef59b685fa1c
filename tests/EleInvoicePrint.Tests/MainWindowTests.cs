using System.Linq;
using System.Windows.Forms;
using Com.Vars;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsOnTheLoginPageRefusesAWrongPasswordAndLogsTheAdministratorIn()
        {
            Ui.Run(() =>
            {
                Form1 f;
                using (new DialogAnswerer())
                {
                    f = MainWindow.Start();
                }
                TabControl tabs = Ui.Get<TabControl>(f, "MainTabControl");
                Assert.Equal("LoginPage", tabs.SelectedTab.Name);

                using (var dlg = new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "wrong");
                    Assert.Contains(dlg.Texts, t => t.Contains("密码错误"));
                }
                Assert.Equal("LoginPage", tabs.SelectedTab.Name);

                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "123456");
                }
                Assert.Equal("001", GlobalVars.opUserMsg.id);
                Assert.NotEqual("LoginPage", tabs.SelectedTab.Name);
                MainWindow.Close(f);
            });
        }
    }
}
