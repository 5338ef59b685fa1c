using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Loading;
using MessageBoxExHelper;
using MyCtrls;
using WsServQrCodeHelper;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class OwnControlsTests
    {
        /// <summary>
        /// Runs show() (which opens a modal message box on this thread) and, from a timer inside its
        /// modal loop, hands the open box to act. If act leaves the box open, the last button is
        /// clicked after a few seconds so that a test never blocks.
        /// </summary>
        private static T DriveMessageBox<T>(Func<T> show, Action<MessageBoxExForm> act)
        {
            int ticks = 0;
            bool acted = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<MessageBoxExForm>().FirstOrDefault(f => f.Visible);
                    if (box == null) return;
                    //from a message, as Ui.Modal drives its window
                    if (!acted) { acted = true; box.BeginInvoke((Action)(() => act(box))); }
                    else if (++ticks > 60) { timer.Stop(); box.BeginInvoke((Action)box.Buttons.Last().PerformClick); }
                };
                timer.Start();
                return show();
            }
        }

        private static MyCtrls.ButtonAdvEx ButtonWithText(MessageBoxExForm box, string text)
        {
            return box.Buttons.Single(b => b.Text == text);
        }

        [Fact]
        public void MessageBoxExCustomTextsReplaceButtonsInOrderAndReturnTheButtonsOwnResult()
        {
            Ui.Run(() =>
            {
                string[] texts = null;
                DialogResult res = DriveMessageBox(
                    () => MessageBoxEx.Show(null, "发现新版本！", "更新提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1, new string[] { "立即更新", "跳过此版本" }),
                    box =>
                    {
                        texts = box.Buttons.Select(b => b.Text).ToArray();
                        ButtonWithText(box, "跳过此版本").PerformClick();
                    });

                Assert.Equal(new[] { "立即更新", "跳过此版本", "取消" }, texts);
                Assert.Equal(DialogResult.No, res);
            });
        }

        [Fact]
        public void MessageBoxExClosedWithoutAButtonGivesCancelOrOkAndYesNoMustBeAnswered()
        {
            Ui.Run(() =>
            {
                DialogResult yesNoCancel = DriveMessageBox(
                    () => MessageBoxEx.Show("确定删除？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question),
                    box => box.Close());
                Assert.Equal(DialogResult.Cancel, yesNoCancel);

                DialogResult okOnly = DriveMessageBox(
                    () => MessageBoxEx.Show(null, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information),
                    box => box.Close());
                Assert.Equal(DialogResult.OK, okOnly);

                bool stillOpen = false;
                DialogResult yesNo = DriveMessageBox(
                    () => MessageBoxEx.Show(null, "连接失败！", "连接检查", MessageBoxButtons.YesNo, MessageBoxIcon.Error,
                        new string[] { "确定", "防火设置教程" }),
                    box =>
                    {
                        box.Close();
                        stillOpen = box.Visible && !box.IsDisposed;
                        ButtonWithText(box, "防火设置教程").PerformClick();
                    });
                Assert.True(stillOpen);
                Assert.Equal(DialogResult.No, yesNo);
            });
        }

        [Fact]
        public void MsgBoxFybExReturnsThePressedButtonsResultInReturnVal()
        {
            Ui.Run(() =>
            {
                MsgBoxFybEx.ReturnVal ret = DriveMessageBox(
                    () => MsgBoxFybEx.Show(null, "系统运行出错，请重试当前操作！", "系统出错", MessageBoxButtons.YesNoCancel,
                        new string[] { "反馈错误", "继续操作", "退出软件" }, false, false, 900),
                    box => ButtonWithText(box, "退出软件").PerformClick());

                Assert.Equal(DialogResult.Cancel, ret.DialogRes);
            });
        }

        [Fact]
        public void ShowLoadingReturnsOnlyAfterTheCallbackRanWithItsArgument()
        {
            Ui.Run(() =>
            {
                object got = null;
                bool ranOnOtherThread = false;
                int callerThread = Thread.CurrentThread.ManagedThreadId;

                LoadingHelper.ShowLoading("正在处理中...", o =>
                {
                    Thread.Sleep(300);
                    ranOnOtherThread = Thread.CurrentThread.ManagedThreadId != callerThread;
                    got = o;
                }, "arg");

                Assert.Equal("arg", got);
                Assert.True(ranOnOtherThread);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LoadingForm);
            });
        }

        [Fact]
        public void ShowLoadingRethrowsTheCallbacksExceptionToTheCaller()
        {
            Ui.Run(() =>
            {
                var ex = Assert.Throws<InvalidOperationException>(() =>
                    LoadingHelper.ShowLoading("正在提交中...", null, o => { throw new InvalidOperationException("提交失败"); }));

                Assert.Equal("提交失败", ex.Message);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LoadingForm);
            });
        }

        [Fact]
        public void WsServQrCodeFormShowsOnScreenAQrCodeThatDecodesToTheServersAddress()
        {
            Ui.Run(() =>
            {
                // The form takes the address the main window's WebSocket server listens on.
                EleInvoicePrint.Form1.ConnWxWsIp = "127.0.0.1";
                EleInvoicePrint.Form1.ConnWxWsPort = 18181;
                using (var frm = new WsServQrCodeForm())
                {
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = new Point(0, 0);
                    frm.Show();

                    // Read the code from the screen, as a phone would.
                    Control pb = frm.Controls["QrCodePb"];
                    var reader = new ZXing.BarcodeReader();
                    ZXing.Result result = null;
                    for (int i = 0; i < 40 && result == null; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                        using (var shot = new Bitmap(pb.Width, pb.Height))
                        {
                            using (var g = Graphics.FromImage(shot))
                                g.CopyFromScreen(pb.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                            result = reader.Decode(shot);
                        }
                    }
                    Assert.NotNull(result);
                    Assert.Equal("ws://127.0.0.1:18181", result.Text);
                    Assert.Equal(result.Text, frm.ConnUrl);

                    // No address: no code to scan.
                    frm.ShowConnQrCode("", 18181);
                    Assert.Null(frm.QrCodeImage);
                    frm.Close();
                }
            });
        }

        [Fact]
        public void ButtonAdvExFillsItsRoundShapeByStateAndLeavesTheCornersToTheBackground()
        {
            using (var btn = new ButtonAdvEx { Size = new Size(35, 35), Radius = 35, BaseColor = Color.Red, BackColor = Color.White })
            using (var bmp = new Bitmap(35, 35))
            {
                btn.DrawToBitmap(bmp, new Rectangle(0, 0, 35, 35));
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(17, 17).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(1, 1).ToArgb());

                btn.ControlState = ControlState.Hover;
                btn.DrawToBitmap(bmp, new Rectangle(0, 0, 35, 35));
                Color hover = bmp.GetPixel(17, 17);
                Assert.True(hover.G > 0 && hover.B > 0 && hover.R == 255);

                btn.ControlState = ControlState.Pressed;
                btn.DrawToBitmap(bmp, new Rectangle(0, 0, 35, 35));
                Color pressed = bmp.GetPixel(17, 17);
                Assert.True(pressed.R < 255 && pressed.G == 0);

                btn.Enabled = false;
                btn.DrawToBitmap(bmp, new Rectangle(0, 0, 35, 35));
                Color disabled = bmp.GetPixel(17, 17);
                Assert.True(disabled.R == disabled.G && disabled.G == disabled.B);
            }
        }

        [Fact]
        public void TabControlExRaisesItsMouseEventsAndTakesAClickWhenItHasNoPage()
        {
            Ui.Run(() =>
            {
                using (var tabs = new TabControlExHelper.TabControlEx { Size = new Size(300, 200) })
                {
                    int moves = 0, downs = 0;
                    tabs.MouseMove += (s, e) => moves++;
                    tabs.MouseDown += (s, e) => downs++;
                    Ui.Raise(tabs, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
                    Ui.Raise(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                    Assert.Equal(1, moves);
                    Assert.Equal(1, downs);
                }
            });
        }

        /// <summary>
        /// The manifest names are those new ComponentResourceManager(typeof(X)) opens for each form.
        /// </summary>
        [Theory]
        [InlineData("EleInvoicePrint.Form1", "notifyIcon1.Icon", "pictureBox3.Image")]
        [InlineData("EleInvoMgmtProfession.QryRecForm", "$this.Icon", "$this.FormIconImage")]
        [InlineData("EleInvoMgmtProfession.UcMoreSetPage", null, "ScannerSetPb.Image")]
        public void EveryFormResourceLoadsAsItsImageIconOrText(string baseName, string iconKey, string imageKey)
        {
            var rm = new ResourceManager(baseName, typeof(FormExHelper.FormEx).Assembly);
            if (iconKey != null) Assert.IsType<Icon>(rm.GetObject(iconKey));
            if (imageKey != null) Assert.IsAssignableFrom<Image>(rm.GetObject(imageKey));

            ResourceSet set = rm.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            int count = 0;
            foreach (DictionaryEntry entry in set)
            {
                count++;
                Assert.True(entry.Value is Image || entry.Value is Icon || entry.Value is string, (string)entry.Key);
            }
            Assert.True(count > 0);
        }
    }
}
