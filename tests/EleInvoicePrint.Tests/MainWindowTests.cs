using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsOnTheLoginPageAndRefusesAWrongPassword()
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
                MainWindow.Close(f);
            });
        }
    }
}
