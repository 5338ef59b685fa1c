using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using MyCtrls;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class OwnControlsTests
    {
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
        public void FormExTakesItsTitleButtonImagesFromTheProjectResources()
        {
            using (var frm = new FormExHelper.FormEx())
            {
                Assert.NotNull(frm.TitleCloseBtnImage);
                Assert.NotNull(frm.TitleMinBtnImage);
                Assert.NotNull(frm.TitleMaxBtnDisableImage);
                Assert.Equal(EleInvoMgmtProfession.Properties.Resources.BtnClose.Size, frm.TitleCloseBtnImage.Size);
            }
        }

        /// <summary>
        /// The manifest names are those new ComponentResourceManager(typeof(X)) opens for each form.
        /// </summary>
        [Theory]
        [InlineData("EleInvoicePrint.Form1", "notifyIcon1.Icon", "pictureBox3.Image")]
        [InlineData("EleInvoMgmtProfession.QryRecForm", "$this.Icon", "$this.FormIconImage")]
        [InlineData("EleInvoMgmtProfession.InvoVeriForm", "$this.Icon", "$this.FormIconImage")]
        [InlineData("EleInvoMgmtProfession.UcMoreSetPage", null, "ScannerSetPb.Image")]
        [InlineData("EleInvoMgmtProfession.BatchOpResDispFrm", "$this.Icon", null)]
        [InlineData("EleInvoMgmtProfession.ViewEleBillDetailForm", "$this.Icon", "RepeatInputPb.Image")]
        [InlineData("EleInvoMgmtProfession.ViewInvoDetailForm", "$this.Icon", "RepeatInputPb.Image")]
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
