using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Com.Vars;
using ICSharpCode.SharpZipLib.Zip;
using SQLiteUtil;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;
using ZXing;
using ZXing.Common;

namespace EleInvoicePrint.Tests
{
    /// <summary>
    /// Entering bills on the main window after login: a VAT invoice by hand and from its QR text, invoice
    /// PDF/OFD files, a transport-service ticket and a fiscal e-bill, each saved to the `record` table.
    /// </summary>
    public class JobsEntryTests
    {
        #region helpers

        /// <summary>
        /// Starts the main window, logs the administrator in, empties the record table and runs the body.
        /// </summary>
        static void OnMainWindow(Action<Form1> body)
        {
            Ui.Run(() =>
            {
                Form1 f;
                using (new DialogAnswerer())
                {
                    f = MainWindow.Start();
                }
                using (new DialogAnswerer(DialogResult.OK))
                {
                    MainWindow.LogIn(f, "001", "123456");
                }
                SQLiteHelper.DelTabAllRec(SQLiteHelper.RecDbFullName, "record");
                try
                {
                    body(f);
                }
                finally
                {
                    MainWindow.Close(f);
                }
            });
        }

        static DataRow[] Records()
        {
            return SQLiteHelper.GetTabAllRecord(SQLiteHelper.RecDbFullName, "record").Rows.Cast<DataRow>().ToArray();
        }

        static void Set(Form1 f, string ctrl, string text)
        {
            Ui.Get<Control>(f, ctrl).Text = text;
        }

        /// <summary>
        /// Presses a button's handler with the dialogs answered; returns the texts of the dialogs shown.
        /// </summary>
        static List<string> Press(Form1 f, string handler, params DialogResult[] answers)
        {
            using (DialogAnswerer d = new DialogAnswerer(answers))
            {
                Ui.Call(f, handler);
                Ui.Pump(100);
                return d.Texts;
            }
        }

        /// <summary>
        /// Picks an input way on the invoice entry page as its picture button does (the page is laid out by a timer).
        /// </summary>
        static void OpenInvoPage(Form1 f, string wayHandler)
        {
            Ui.Call(f, "InvoInputPagePb_Click");
            Ui.Call(f, wayHandler);
            System.Windows.Forms.Timer layout = Ui.Get<System.Windows.Forms.Timer>(f, "timer1");
            for (int i = 0; i < 10 && layout.Enabled; i++)
            {
                Ui.Pump(100);
            }
            if (layout.Enabled)
            {
                //Mono may tie a timer to another test's thread: its tick, as the timer gives it
                Ui.Call(f, "timer1_Tick");
            }
            Assert.Equal("InvoDatInputPage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);
        }

        /// <summary>
        /// Fills the invoice entry page; its date is picked in the calendar, that many days ago.
        /// </summary>
        static void FillVatInvoice(Form1 f, string code, string no, int daysAgo = 1)
        {
            Set(f, "InvoTypeCb", "增值税普通发票");
            Set(f, "InputInvoCodeTb", code);
            Set(f, "InputInvoNoTb", no);
            Ui.Raise(Ui.Get<TextBox>(f, "InputInvoDateTb"), "OnClick", EventArgs.Empty);
            Ui.PickDate(Ui.Get<DateTimePicker>(f, "InvoDatInputDtp"), DateTime.Today.AddDays(-daysAgo));
            Set(f, "InputInvoJymTb", "12345678901234567890");
            Set(f, "InputInvoNoTaxAmntTb", "100.00");
            Set(f, "InputBxrmTb", "张三");
        }

        #endregion

        [Fact]
        public void AVatInvoiceEnteredByHandIsSavedAndARepeatIsNotSavedAgain()
        {
            OnMainWindow(f =>
            {
                OpenInvoPage(f, "ManualInputPb_Click");
                FillVatInvoice(f, "032001900111", "12345678");
                Assert.Equal(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), Ui.Get<TextBox>(f, "InputInvoDateTb").Text);
                Assert.Contains(Press(f, "SaveInvoInfoBtn_Click"), t => t.Contains("录入成功"));

                DataRow r = Assert.Single(Records());
                Assert.Equal("增值税普通发票", r["fplx"]);
                Assert.Equal("032001900111", r["fpdm"]);
                Assert.Equal("12345678", r["fphm"]);
                Assert.Equal("100.00", r["fpje"]);
                Assert.Equal("张三", r["bxrm"]);
                Assert.Equal("admin", r["lrrm"]);
                Assert.Equal("手工录入", r["lrfs"]);
                Assert.Equal("未查验", r["sfcy"]);
                Assert.Equal(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), r["kprq"]);
                Assert.Equal("", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);

                //凭证号自增: only the voucher number's last digits rise, with their zeros
                bool voucherNoAdd = GlobalVars.MfrmOpPara.fVoucherNoAdd;
                try
                {
                    GlobalVars.MfrmOpPara.fVoucherNoAdd = true;
                    FillVatInvoice(f, "032001900111", "12345679", 3);
                    Set(f, "InputPzhTb", "记-2024-009");
                    Press(f, "SaveInvoInfoBtn_Click");
                    Assert.Equal("记-2024-010", Ui.Get<TextBox>(f, "InputPzhTb").Text);
                }
                finally
                {
                    GlobalVars.MfrmOpPara.fVoucherNoAdd = voucherNoAdd;
                }
                Assert.Equal(2, Records().Length);

                //the repeat is found before saving: its notice, then the record's detail, read-only
                FillVatInvoice(f, "032001900111", "12345678", 2);
                bool readOnlyDetail = false;
                using (DialogAnswerer d = new DialogAnswerer())
                {
                    d.Drive = w =>
                    {
                        EleInvoMgmtProfession.ViewInvoDetailForm detail = w as EleInvoMgmtProfession.ViewInvoDetailForm;
                        if (detail != null)
                        {
                            readOnlyDetail = Ui.Get<Control>(detail, "RepeatInputPb").Visible && !Ui.Get<Control>(detail, "UpdateInvoInfoBtn").Visible;
                            detail.BeginInvoke((Action)detail.Close);
                        }
                        return detail != null;
                    };
                    Ui.Call(f, "SaveInvoInfoBtn_Click");
                    Ui.Pump(100);
                    Assert.Contains(d.Texts, t => t.Contains("本张发票已报销过"));
                }
                Assert.True(readOnlyDetail);
                Assert.Equal(2, Records().Length);

                //the pages switch by a click on their tabs
                TabControl tabs = Ui.Get<TabControl>(f, "MainTabControl");
                Ui.ClickTab(tabs, Ui.Get<TabPage>(f, "HomePage"));
                Assert.Equal("HomePage", tabs.SelectedTab.Name);
                Ui.ClickTab(tabs, Ui.Get<TabPage>(f, "InvoDatInputPage"));
                Assert.Equal("InvoDatInputPage", tabs.SelectedTab.Name);
                //closing the middle tab shows the page then selected
                Ui.Call(f, "ExpPersonMgmtPagePb_Click");
                Ui.ClickTab(tabs, Ui.Get<TabPage>(f, "InvoDatInputPage"));
                Ui.CloseSelectedTab(tabs);
                Assert.Equal(new[] { "HomePage", "ExpPersonManagePage" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.True(tabs.SelectedTab.Name == "ExpPersonManagePage" && tabs.SelectedTab.Visible);
            });
        }

        [Fact]
        public void AnInvoiceWithAMissingOrWrongFieldGivesItsMessageAndSavesNothing()
        {
            OnMainWindow(f =>
            {
                OpenInvoPage(f, "ManualInputPb_Click");
                var cases = new (string ctrl, string val, string msg)[] {
                    ("InvoTypeCb", "", "“发票类型”不能为空！"),
                    ("InputInvoCodeTb", "9999", "请正确填写发票代码！"),
                    ("InputInvoNoTb", "123", "请正确填写发票号码！"),
                    ("InputInvoDateTb", "", "“开票日期”不能为空！"),
                    ("InputBxrmTb", "", "“报销人名”不能为空！"),
                };
                //each fill picks another day: the picker copies only a date other than the one it showed
                foreach (var c in cases)
                {
                    FillVatInvoice(f, "032001900111", "12345678", Array.IndexOf(cases, c) + 1);
                    Set(f, c.ctrl, c.val);
                    List<string> texts = Press(f, "SaveInvoInfoBtn_Click");
                    Assert.Contains(texts, t => t.Contains(c.msg));
                }
                //an empty check code is asked about: "Yes" (fill it in) goes back to the field
                FillVatInvoice(f, "032001900111", "12345678", cases.Length + 1);
                Set(f, "InputInvoJymTb", "");
                Assert.Contains(Press(f, "SaveInvoInfoBtn_Click", DialogResult.Yes), t => t.Contains("发票校验码未填写"));
                Assert.Empty(Records());
            });
        }

        [Fact]
        public void AnInvoiceQrTextTypedIntoTheScannerBoxFillsTheFieldsAndIsSaved()
        {
            OnMainWindow(f =>
            {
                OpenInvoPage(f, "CodeScannerInputPb_Click");
                string date = DateTime.Now.ToString("yyyyMMdd");
                TextBox qr = Ui.Get<TextBox>(f, "InvoQrCodeRdRsltTb");
                qr.Text = "01,04,032001900111,87654321,200.00," + date + ",11112222333344445555,A1B2,";
                using (new DialogAnswerer())
                {
                    Ui.Call(f, "InvoQrCodeRdRsltTb_KeyDown", new KeyEventArgs(Keys.Enter));
                }
                Assert.Equal("87654321", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);
                Assert.Equal("11112222333344445555", Ui.Get<TextBox>(f, "InputInvoJymTb").Text);
                Set(f, "InputBxrmTb", "李四");
                Press(f, "SaveInvoInfoBtn_Click");

                DataRow r = Assert.Single(Records());
                Assert.Equal("增值税普通发票", r["fplx"]);
                Assert.Equal("032001900111", r["fpdm"]);
                Assert.Equal("200.00", r["fpje"]);
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), r["kprq"]);
                Assert.Equal("扫码录入", r["lrfs"]);

                //a roll invoice (type 11) and a local general e-invoice (five parts) keep their own type names
                foreach (var c in new[] {
                    ("01,11,044031900444,22334455,20.00," + date + ",11112222333344445555,A1B2,", "22334455", "增值税普通发票(卷票)"),
                    ("144031900555,33445566," + date + ",50.00,ABCDE", "33445566", "通用电子发票") })
                {
                    qr.Text = c.Item1;
                    using (new DialogAnswerer())
                    {
                        Ui.Call(f, "InvoQrCodeRdRsltTb_KeyDown", new KeyEventArgs(Keys.Enter));
                    }
                    Set(f, "InputBxrmTb", "李四");
                    Press(f, "SaveInvoInfoBtn_Click");
                    Assert.Equal(c.Item3, Records().Single(x => (string)x["fphm"] == c.Item2)["fplx"]);
                }

                //text that is no bill's QR code gives its message and fills nothing
                qr.Text = "abc";
                using (DialogAnswerer d = new DialogAnswerer())
                {
                    Ui.Call(f, "InvoQrCodeRdRsltTb_KeyDown", new KeyEventArgs(Keys.Enter));
                    Assert.Contains(d.Texts, t => t.Contains("二维码数据错误"));
                }
                Assert.Equal("", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);

                //a local e-invoice's total is split by the kept tax rate into amount and tax
                bool keepSlv = GlobalVars.MfrmOpPara.fKeepLastInvoSlv;
                try
                {
                    GlobalVars.MfrmOpPara.fKeepLastInvoSlv = true;
                    Ui.Get<ComboBox>(f, "InvoInputSlvCb").SelectedItem = "3%";
                    qr.Text = "144031900555,33445577," + date + ",103.50,ABCDE";
                    using (new DialogAnswerer())
                    {
                        Ui.Call(f, "InvoQrCodeRdRsltTb_KeyDown", new KeyEventArgs(Keys.Enter));
                    }
                    Assert.Equal(new[] { "100.49", "3.01", "103.50" }, new[] { "InputInvoNoTaxAmntTb", "InputSeTb", "InputInvoIncTaxAmnttb" }.Select(n => Ui.Get<TextBox>(f, n).Text));
                }
                finally
                {
                    GlobalVars.MfrmOpPara.fKeepLastInvoSlv = keepSlv;
                }
            });
        }

        /// <summary>
        /// An OFD invoice: a zip holding the invoice's data XML.
        /// </summary>
        static string MakeOfd(string dir, string no)
        {
            string date = DateTime.Now.ToString("yyyy年MM月dd日");
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><fp:InvoiceInfo xmlns:fp=\"urn:test:fp\">"
                + "<fp:GraphCode>01,10,032001900111," + no + ",300.00," + DateTime.Now.ToString("yyyyMMdd") + ",98765432109876543210,AB</fp:GraphCode>"
                + "<fp:InvoiceCode>032001900111</fp:InvoiceCode><fp:InvoiceNo>" + no + "</fp:InvoiceNo><fp:IssueDate>" + date + "</fp:IssueDate>"
                + "<fp:InvoiceCheckCode>98765432109876543210</fp:InvoiceCheckCode><fp:TaxExclusiveTotalAmount>300.00</fp:TaxExclusiveTotalAmount>"
                + "<fp:TaxInclusiveTotalAmount>339.00</fp:TaxInclusiveTotalAmount><fp:TaxScheme>13%</fp:TaxScheme><fp:TaxTotalAmount>39.00</fp:TaxTotalAmount>"
                + "<fp:SellerName>甲公司</fp:SellerName><fp:BuyerName>乙公司</fp:BuyerName><fp:BuyerTaxID>91320000000000000X</fp:BuyerTaxID></fp:InvoiceInfo>";
            string path = Path.Combine(dir, no + ".ofd");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                zip.PutNextEntry(new ZipEntry("Doc_0/Attachs/invoice.xml"));
                byte[] data = Encoding.UTF8.GetBytes(xml);
                zip.Write(data, 0, data.Length);
            }
            return path;
        }

        /// <summary>
        /// A PDF invoice: one page holding the invoice's QR code as an image and, when given, its total line
        /// ("合", "计", amount and tax set apart in their columns as on the printed invoice).
        /// </summary>
        static string MakePdf(string dir, string qrText, string name, string amountAndTax = null)
        {
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = new EncodingOptions { Width = 240, Height = 240, Margin = 2 } };
            byte[] png;
            using (Bitmap bmp = writer.Write(qrText))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfPageBuilder page = builder.AddPage(PageSize.A4);
            page.AddPng(png, new PdfRectangle(40, 640, 200, 800));
            if (amountAndTax != null)
            {
                //the first font of the CJK font collection, as a TrueType file of its own
                byte[] ttf = File.ReadAllBytes("/usr/share/fonts/truetype/wqy/wqy-zenhei.ttc");
                int off = (ttf[12] << 24) | (ttf[13] << 16) | (ttf[14] << 8) | ttf[15];
                Buffer.BlockCopy(ttf, off, ttf, 0, 12 + 16 * ((ttf[off + 4] << 8) | ttf[off + 5]));
                PdfDocumentBuilder.AddedFont font = builder.AddTrueTypeFont(ttf);
                string[] cols = ("合 计 " + amountAndTax).Split(' ');
                for (int i = 0; i < cols.Length; i++)
                {
                    page.AddText(cols[i], 9, new PdfPoint(60 + 100 * i, 500), font);
                }
            }
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        /// <summary>
        /// Presses the page's "read PDF/OFD" button, answers "read one" and picks the file.
        /// </summary>
        static List<string> ReadOneFile(Form1 f, string path)
        {
            using (DialogAnswerer d = new DialogAnswerer())
            {
                d.Buttons.Enqueue("读取单张");
                d.FilePaths.Enqueue(path);
                Ui.Call(f, "RdPdfInvoBtn_Click");
                Ui.Pump(100);
                return d.Texts;
            }
        }

        [Fact]
        public void AnInvoiceOfdFileAndAPdfFileAreReadIntoTheFieldsAndSaved()
        {
            OnMainWindow(f =>
            {
                string dir = TestUtil.NewDir();
                OpenInvoPage(f, "RdPdfInputPb_Click");
                ReadOneFile(f, MakeOfd(dir, "11223344"));
                Assert.Equal("增值税电子普通发票", Ui.Get<ComboBox>(f, "InvoTypeCb").Text);
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Ui.Get<TextBox>(f, "InputInvoDateTb").Text);
                Set(f, "InputBxrmTb", "张三");
                Press(f, "SaveInvoInfoBtn_Click");
                DataRow r = Assert.Single(Records());
                Assert.Equal("11223344", r["fphm"]);
                Assert.Equal("300.00", r["fpje"]);
                Assert.Equal("39.00", r["se"]);
                Assert.Equal("339.00", r["jshj"]);
                Assert.Equal("13%", r["sl"]);
                Assert.Equal("甲公司", r["xfmc"]);
                Assert.Equal("乙公司", r["gfmc"]);
                Assert.Equal("91320000000000000X", r["gfsh"]);
                Assert.Equal("读取PDF发票", r["lrfs"]);

                //an invoice read and then cleared from the page leaves its buyer tax number to no fiscal e-bill
                //entered by hand next
                ReadOneFile(f, MakeOfd(dir, "11223355"));
                Assert.Equal("11223355", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);
                Ui.Call(f, "ClearInvoInputBtn_Click");
                Ui.Call(f, "EleBillIputPagePb_Click");
                Ui.Call(f, "EleBillManulInputPb_Click");
                Ui.Pump(700);
                Set(f, "EleBillCodeTb", "32060121");
                Set(f, "EleBillNoTb", "0012345678");
                Set(f, "EleBillDateTb", DateTime.Now.ToString("yyyy-MM-dd"));
                Set(f, "EleBillAmountTb", "50.00");
                Set(f, "EleBillExpPersonTb", "赵六");
                Press(f, "EleBillDatSaveBtn_Click");
                Assert.Equal("", Records().Single(x => (string)x["fphm"] == "0012345678")["gfsh"].ToString());
                OpenInvoPage(f, "RdPdfInputPb_Click");

                string qrText = "01,04,032001900111,55667788,120.00," + DateTime.Now.ToString("yyyyMMdd") + ",12121212121212121212,XY";
                ReadOneFile(f, MakePdf(dir, qrText, "55667788.pdf", "¥120.00 ¥15.60"));
                Assert.Equal("增值税普通发票", Ui.Get<ComboBox>(f, "InvoTypeCb").Text);
                Set(f, "InputBxrmTb", "张三");
                Press(f, "SaveInvoInfoBtn_Click");
                r = Records().Single(x => (string)x["fphm"] == "55667788");
                Assert.Equal("120.00", r["fpje"]);
                //the tax from the page's total line, its column apart from the amount's
                Assert.Equal("15.60", r["se"]);
                Assert.Equal("12121212121212121212", r["jym"]);

                //a file that is no OFD invoice gives its message and fills nothing
                string bad = Path.Combine(dir, "bad.ofd");
                File.WriteAllText(bad, "not a zip");
                Assert.Contains(ReadOneFile(f, bad), t => t.Contains("OFD电子发票解析出错"));
                Assert.Equal("", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);
                Assert.Equal(3, Records().Length);

                //a blockchain invoice's address on a bcfp host that is not the tax office's is not asked
                Form1.BlockchainInvoiceRegion = "";
                ReadOneFile(f, MakePdf(dir, "https://bcfp.shenzhen.example.com/verify/scan?hash=0a1b2c3d4e5f&bill_num=12345678&total_amount=11300", "bc.pdf"));
                Assert.Equal("", Form1.BlockchainInvoiceRegion);
                Assert.Equal("", Ui.Get<TextBox>(f, "InputInvoNoTb").Text);
            });
        }

        [Fact]
        public void SeveralInvoiceFilesInAFolderAreReadAndSavedAtOnce()
        {
            OnMainWindow(f =>
            {
                string dir = TestUtil.NewDir();
                string date = DateTime.Now.ToString("yyyyMMdd");
                MakePdf(dir, "01,04,032001900111,10000001,10.00," + date + ",11111111111111111111,A", "a.pdf");
                MakePdf(dir, "01,04,032001900111,10000002,20.00," + date + ",22222222222222222222,B", "b.pdf");
                OpenInvoPage(f, "RdPdfInputPb_Click");
                using (DialogAnswerer d = new DialogAnswerer())
                {
                    d.Buttons.Enqueue("读取多张");
                    Ui.Call(f, "RdPdfInvoBtn_Click");
                    Assert.Contains(d.Texts, t => t.Contains("请先选择报销人"));
                }
                Assert.Empty(Records());

                Set(f, "InputBxrmTb", "张三");
                using (DialogAnswerer d = new DialogAnswerer())
                {
                    d.Buttons.Enqueue("读取多张");
                    d.FilePaths.Enqueue(dir);
                    Ui.Call(f, "RdPdfInvoBtn_Click");
                    Ui.Pump(100);
                }
                DataRow[] rows = Records();
                Assert.Equal(new[] { "10000001", "10000002" }, rows.Select(x => (string)x["fphm"]).OrderBy(x => x));
                Assert.All(rows, x => Assert.Equal("张三", x["bxrm"]));
            });
        }

        [Fact]
        public void ATransportTicketIsSavedAndAMissingFieldOrARepeatIsRefused()
        {
            OnMainWindow(f =>
            {
                Ui.Call(f, "TicketInputPagePb_Click");
                Ui.Pump(100);
                Assert.Equal("TicketTaxCollectPage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);
                Action fill = () =>
                {
                    Ui.Get<ComboBox>(f, "TicketTypeCb").SelectedItem = "火车票";
                    Set(f, "TicketNoTb", "E123456789");
                    Set(f, "TicketAmountTb", "109.00");
                    Set(f, "TicketTaxAmountTb", "9.00");
                    Ui.Raise(Ui.Get<TextBox>(f, "TicketDateTb"), "OnClick", EventArgs.Empty);
                    Ui.PickDate(Ui.Get<DateTimePicker>(f, "TicketDateDtb"), DateTime.Today.AddDays(-3));
                    Set(f, "TicketExpPersonTb", "王五");
                };
                fill();
                Set(f, "TicketNoTb", "");
                Assert.Contains(Press(f, "TicketSaveBtn_Click"), t => t.Contains("“票据号码”不能为空！"));
                fill();
                Set(f, "TicketExpPersonTb", "");
                Assert.Contains(Press(f, "TicketSaveBtn_Click"), t => t.Contains("报销人姓名"));
                Assert.Empty(Records());

                fill();
                Press(f, "TicketSaveBtn_Click");
                DataRow r = Assert.Single(Records());
                Assert.Equal("火车票", r["fplx"]);
                Assert.Equal("E123456789", r["fphm"]);
                Assert.Equal("9%", r["sl"]);
                Assert.Equal("9.00", r["se"]);
                Assert.Equal("109.00", r["jshj"]);
                Assert.Equal("王五", r["bxrm"]);
                Assert.Equal(DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"), r["kprq"]);

                Assert.Contains(Press(f, "TicketSaveBtn_Click"), t => t.Contains("本张票据已报销过") && t.Contains("票面金额：109.00"));
                Assert.Single(Records());

                //凭证号 rises after a save only when 凭证号自增 is set
                bool voucherNoAdd = GlobalVars.MfrmOpPara.fVoucherNoAdd;
                try
                {
                    foreach (bool add in new[] { false, true })
                    {
                        GlobalVars.MfrmOpPara.fVoucherNoAdd = add;
                        Set(f, "TicketNoTb", add ? "E2" : "E1");
                        Set(f, "TicketExpNoTb", "PZ1");
                        Press(f, "TicketSaveBtn_Click");
                        Assert.Equal(add ? "PZ2" : "PZ1", Ui.Get<TextBox>(f, "TicketExpNoTb").Text);
                    }
                    //only its last digits rise, with their zeros, the rest stays in place
                    Set(f, "TicketNoTb", "E3");
                    Set(f, "TicketExpNoTb", "PZ-2024-009");
                    Press(f, "TicketSaveBtn_Click");
                    Assert.Equal("PZ-2024-010", Ui.Get<TextBox>(f, "TicketExpNoTb").Text);
                }
                finally
                {
                    GlobalVars.MfrmOpPara.fVoucherNoAdd = voucherNoAdd;
                }
                Assert.Equal(4, Records().Length);
            });
        }

        [Fact]
        public void AFiscalEBillIsSavedByHandFromItsQrTextAndFromItsPdf()
        {
            OnMainWindow(f =>
            {
                Ui.Call(f, "EleBillIputPagePb_Click");
                Ui.Call(f, "EleBillManulInputPb_Click");
                Ui.Pump(700);
                Assert.Equal("EleBillDatInputPage", Ui.Get<TabControl>(f, "MainTabControl").SelectedTab.Name);
                Set(f, "EleBillCodeTb", "32060121");
                Set(f, "EleBillNoTb", "0012345678");
                Ui.Raise(Ui.Get<TextBox>(f, "EleBillDateTb"), "OnClick", EventArgs.Empty);
                Ui.PickDate(Ui.Get<DateTimePicker>(f, "EleBillDateDtp"), DateTime.Today.AddDays(-4));
                Set(f, "EleBillAmountTb", "");
                Set(f, "EleBillExpPersonTb", "赵六");
                Assert.Contains(Press(f, "EleBillDatSaveBtn_Click"), t => t.Contains("“票据金额”不能为空！"));
                Assert.Empty(Records());
                Set(f, "EleBillAmountTb", "50.00");
                Assert.Contains(Press(f, "EleBillDatSaveBtn_Click"), t => t.Contains("录入成功"));
                DataRow r = Assert.Single(Records());
                Assert.Equal("财政电子票据", r["fplx"]);
                Assert.Equal("32060121", r["fpdm"]);
                Assert.Equal("0012345678", r["fphm"]);
                Assert.Equal("50.00", r["fpje"]);
                Assert.Equal("赵六", r["bxrm"]);
                Assert.Equal(DateTime.Today.AddDays(-4).ToString("yyyy-MM-dd"), r["kprq"]);

                Ui.Call(f, "EleBillCodeScannerInputPb_Click");
                Ui.Pump(700);
                string date = DateTime.Now.ToString("yyyyMMdd");
                Set(f, "EleBillQrCodeOrgDatTb", "01,CZ-EI-32,32060121,0087654321,a1b2c3," + date + ",88.50");
                using (new DialogAnswerer())
                {
                    Ui.Call(f, "EleBillQrCodeOrgDatTb_KeyDown", new KeyEventArgs(Keys.Enter));
                }
                Assert.Equal("0087654321", Ui.Get<TextBox>(f, "EleBillNoTb").Text);
                Set(f, "EleBillExpPersonTb", "赵六");
                Press(f, "EleBillDatSaveBtn_Click");
                r = Records().Single(x => (string)x["fphm"] == "0087654321");
                Assert.Equal("88.50", r["fpje"]);
                Assert.Equal("a1b2c3", r["jym"]);
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), r["kprq"]);

                //from its PDF: the QR code image on its page
                Ui.Call(f, "EleBillRdPdfInputPb_Click");
                Ui.Pump(700);
                string pdf = MakePdf(TestUtil.NewDir(), "01,CZ-EI-32,32060121,0011112222,d4e5f6," + date + ",66.00", "bill.pdf");
                using (DialogAnswerer d = new DialogAnswerer())
                {
                    d.Buttons.Enqueue("确定");
                    d.FilePaths.Enqueue(pdf);
                    Ui.Call(f, "EleBillStartRdPdfBtn_Click");
                }
                Set(f, "EleBillExpPersonTb", "赵六");
                Press(f, "EleBillDatSaveBtn_Click");
                r = Records().Single(x => (string)x["fphm"] == "0011112222");
                Assert.Equal("66.00", r["fpje"]);
                Assert.Equal("d4e5f6", r["jym"]);
            });
        }
    }
}
