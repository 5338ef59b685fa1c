/*
 * Fills the manual invoice-entry form from one PDF or OFD invoice file chosen by the user, or
 * hands off to RdMultPdfFile when the user asks for a batch read. It first checks the user's
 * permission and resets the shared read state: the type code, the saved file names, the VerifyOk
 * flag, and the buyer name and tax id strings getGfmcStr and getGfshStr. For OFD files it reads
 * the invoice XML from the unzipped package, taking each field from a single fp:* element. For PDF
 * files it decodes images on each page as QR codes, using an online lookup for http codes and
 * comma-splitting for the others. It then scans the PDF's text line by line with keyword rules
 * that fill only fields that are still empty, so QR values always take precedence over text
 * values. The five key fields stay read-only unless parsing leaves one blank and the user chooses
 * to complete them by hand.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Linq;
using HtmlAgilityPack;
using System.Threading;
using Spire.Pdf;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using CefSharp;
using CefSharp.WinForms;
using NPOI.SS.Formula.Functions;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        //手工录入发票界面点击“PDF/OFD方式”按钮事件
        private void RdPdfInvoBtn_Click(object sender, EventArgs e)
        {
            // The read is allowed when the user holds fRdPdfWayInputPerm or when the user's id
            // equals "001". Otherwise a message naming the button's own caption is shown, and
            // nothing on the form has been changed yet.
            if (!opUserMsg.fRdPdfWayInputPerm && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“" + RdPdfInvoBtn.Text + "”方式录入的权限，请联系管理员！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // These resets run before the single/multiple choice, so they apply to the batch path
            // as well. Values from a previous read, such as the type code, the original-file names
            // or a true VerifyOk, cannot carry over into this one.
            ClearInvoVeriResBak();
            InputInvoTypeCode = string.Empty;

            InvoOrgFileNewFullName = string.Empty;
            InvoOrgFileSaveFullPath = string.Empty;
            InvoVeriRes.VerifyOk = false;

            // The five key fields are locked so that their values come from the file. They are
            // unlocked only at the end, when one of them is still blank after parsing and the user
            // picks the "手工补录" button.
            InputInvoCodeTb.ReadOnly = true;
            InputInvoNoTb.ReadOnly = true;
            InputInvoDateTb.ReadOnly = true;
            InputInvoJymTb.ReadOnly = true;
            InputInvoNoTaxAmntTb.ReadOnly = true;

            // Both strings are filled later only by the OFD BuyerName/BuyerTaxID elements, the
            // blockchain lookup (name only) or the text scan. Clearing them here keeps a previous
            // invoice's buyer from surviving a read that does not find these fields.
            getGfmcStr = getGfshStr = "";

            // The custom box relabels Yes as "读取单张" (single) and No as "读取多张" (multiple). Cancel
            // aborts, No goes to batch reading, and Yes continues with the single-file path below.
            DialogResult result = MessageBoxExHelper.MessageBoxEx.Show(this, "请选择读取单张PDF/OFD发票还是批量读取多张PDF/OFD发票？", "读取PDF发票提示",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, new string[2] { "读取单张", "读取多张" });
            if (result == DialogResult.Cancel) return;
            else if (result == DialogResult.No)
            {
                // Batch reading is handled entirely by RdMultPdfFile. This method returns right
                // after it, so none of the single-file clearing, parsing or file-name steps run on
                // this path.
                RdMultPdfFile();
                return;
            }

            // The entry page is cleared only on the single-file path and only after the user has
            // confirmed it, so cancelling the first dialog leaves the page as it was.
            ClearInvoInputPageDat(false);

            string FullFileName = string.Empty;

            OpenFileDialog OpenFileDialog1 = new OpenFileDialog(); //定义打开文件的对象为openFileDialog1                

            OpenFileDialog1.Title = "选择PDF/OFD格式电子发票文件";
            OpenFileDialog1.Filter = "PDF/OFD电子发票(*.pdf;*PDF;*.ofd;*.OFD)|*.pdf;*.PDF;*.ofd;*.OFD";

            // The dialog is disposed on both outcomes. Cancelling the file choice returns after
            // the page has already been cleared, so the form is left empty.
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FullFileName = OpenFileDialog1.FileName;
                OpenFileDialog1.Dispose();
            }
            else
            {
                OpenFileDialog1.Dispose();
                return;
            }

            // ToLower makes ".OFD" and ".ofd" both take the OFD branch. Any other extension,
            // including every PDF variant, goes to the PDF branch.
            if (Path.GetExtension(FullFileName).ToLower().Trim().Equals(".ofd"))
            {
                string OfdContent = "";

                try
                {
                    // The returned string is given straight to XmlDocument.Load, so it must be a
                    // file location of the invoice XML extracted under TempFilePath. An unzip
                    // failure shows the message and returns before any field is touched.
                    OfdContent = Utilities.OfdFileOpHelper.UnzipOfdInvoFile(OpenFileDialog1.FileName, TempFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("OFD电子发票解析出错！\r\n" + ex.Message, "读取OFD电子发票", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                XmlDocument xdoc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the XML are not
                // fetched while the document loads.
                xdoc.XmlResolver = null;
                xdoc.Load(OfdContent);
                // Every lookup takes item [0] of the node list. When an element is absent, the
                // indexer yields null and the following InnerXml throws. The catch below then
                // reports the error, and the fields set before that point keep their values.
                XmlNodeList _nodeListElement = xdoc.GetElementsByTagName("fp:GraphCode"); //单节点

                // GraphCode is split on commas and its second item, trimmed, is compared with each
                // trimmed ExtInvoTypeDic key. For example, for "a,b,c,d,e,f" the value "b" is
                // matched. With fewer than six items, or with no matching key, InputInvoTypeCode
                // stays empty and the type combo box is not changed.
                string[] ItemsArry = _nodeListElement[0].InnerXml.Split(',');
                if (ItemsArry.Length >= 6)
                {
                    foreach (var item in ExtInvoTypeDic)
                    {
                        if (item.Key.Trim().Equals(ItemsArry[1].Trim()))
                        {
                            InputInvoTypeCode = item.Key;
                            InvoTypeCb.Text = item.Value;
                            break;
                        }
                    }
                }
                // Code, number, check code, amounts, tax scheme, tax amount and seller name are
                // copied as they stand from InnerXml, with no trimming or number check.
                _nodeListElement = xdoc.GetElementsByTagName("fp:InvoiceCode"); //单节点
                InputInvoCodeTb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:InvoiceNo"); //单节点
                InputInvoNoTb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:IssueDate"); //单节点
                string tmpDateStr = _nodeListElement[0].InnerXml;
                // Only dates written with 年/月/日 are rewritten. "YYYY年MM月DD日" becomes "YYYY-MM-DD",
                // and any other format is passed through unchanged.
                if (tmpDateStr.Contains("年"))
                {
                    tmpDateStr = tmpDateStr.Replace("年", "-").Replace("月", "-").Replace("日", "");
                }
                InputInvoDateTb.Text = tmpDateStr;

                _nodeListElement = xdoc.GetElementsByTagName("fp:InvoiceCheckCode"); //单节点
                InputInvoJymTb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:TaxExclusiveTotalAmount"); //单节点
                InputInvoNoTaxAmntTb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:TaxInclusiveTotalAmount"); //单节点
                InputInvoIncTaxAmnttb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:TaxScheme"); //单节点
                // The tax scheme text goes into the rate combo box's Text as it is, so it need not
                // match one of the box's list items.
                InvoInputSlvCb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:TaxTotalAmount"); //单节点
                InputSeTb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:SellerName"); //单节点
                InputSalerrNameTb.Text = _nodeListElement[0].InnerXml;

                _nodeListElement = xdoc.GetElementsByTagName("fp:BuyerName"); //单节点
                // fCanDispCopInfoLv is false only while the buyer name box changes, and the same
                // assignment stores the name in getGfmcStr. Any code that reads the flag during
                // that text change sees false.
                fCanDispCopInfoLv = false;
                getGfmcStr = InputBuyerNameTb.Text = _nodeListElement[0].InnerXml;
                fCanDispCopInfoLv = true;

                _nodeListElement = xdoc.GetElementsByTagName("fp:BuyerTaxID"); //单节点
                // The buyer tax id is kept only in getGfshStr and is not shown in any text box on
                // this path.
                getGfshStr = _nodeListElement[0].InnerXml;
                }
                catch (Exception ex)
                {
                    // The flag is restored here because the exception may come from the BuyerName
                    // lookup after the flag was cleared, which would otherwise leave it false.
                    fCanDispCopInfoLv = true;
                    MessageBox.Show("OFD电子发票解析出错！\r\n" + ex.Message, "读取OFD电子发票", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                #region 解析PDF电子发票
                //解析PDF至内存中的图片字节数组
                string QrCodeStr = "";
                // tmpStr is a scratch string shared by the QR parse and the text scan. Each branch
                // overwrites it before reading it.
                string tmpStr = "";

                // The Spire.Pdf document is used only for image extraction. Its text comes later
                // from getPdfFullContent, which reads the file by path, and the document is closed
                // after that call.
                PdfDocument doc = new PdfDocument();

                try
                {
                    doc.LoadFromFile(FullFileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("加载PDF电子发票文件失败!\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //初始化电子发票pdf阅读二维码的标记
                fBcfpPdfRdQrcodeOk = false;

                // fContinue becomes true once a QR code has supplied the invoice fields. It stops
                // the scan at the next page, skips the "not an invoice" check and the keyword type
                // guess, and is cleared again if image extraction throws.
                bool fContinue = false;
                // Every extracted image is kept in imageL so that the finally block can dispose
                // all of them, even when decoding throws halfway through a page.
                List<Image> imageL = new List<Image>();
                try
                {
                    //遍历读图像
                    for (int i = 0; i < doc.Pages.Count; i++)
                    {
                        // The break is checked at the top of each page because the inner break
                        // after a successful QR code leaves only the image loop.
                        if (fContinue) break;
                        Image[] images = doc.Pages[i].ExtractImages();
                        if (images != null) imageL.AddRange(images);

                        if (images != null && images.Length > 0)
                        {
                            foreach (Image image in images)
                            {

                                // Each image is re-encoded as PNG into memory and passed to
                                // ReadQRCode. An empty result means no code was found, and the
                                // next image is tried.
                                MemoryStream ms = new MemoryStream();
                                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                QrCodeStr = ReadQRCode(ms);
                                ms.Flush();
                                ms.Dispose();
                                if (QrCodeStr != string.Empty)
                                {
                                    // A code starting with "http" (in any case) is taken as a link
                                    // code and resolved online. Any other non-empty code is parsed
                                    // as comma-separated fields below.
                                    if (QrCodeStr.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                                    {
                                        //增值税区块链发票二维码验证比较特殊
                                        BcInvoVeriRetValClass BcInvoVeriRetVal = new BcInvoVeriRetValClass();
                                        // OnlieAnalyzeBcInvoData runs inside ShowLoading while a
                                        // "please wait" message is shown. The result is read right
                                        // after the call, which relies on ShowLoading returning
                                        // only after the delegate has run.
                                        Loading.LoadingHelper.ShowLoading("数据处理中，请稍后...", this, new ParameterizedThreadStart((o) =>
                                        {
                                            BcInvoVeriRetVal = OnlieAnalyzeBcInvoData(QrCodeStr);
                                        }), null);
                                        // A null lookup result moves on to the next image. A
                                        // non-null one fills every field, including InvoHashCode
                                        // into the check-code box. InputInvoTypeCode is not set on
                                        // this path, and only the type combo box text changes.
                                        if (BcInvoVeriRetVal != null)
                                        {
                                            InvoTypeCb.Text = BcInvoVeriRetVal.InvoType;
                                            InputInvoCodeTb.Text = BcInvoVeriRetVal.InvoCode;
                                            InputInvoNoTb.Text = BcInvoVeriRetVal.InvoNo;
                                            InputInvoIncTaxAmnttb.Text = BcInvoVeriRetVal.InvoIncTaxAmnt;
                                            InputInvoNoTaxAmntTb.Text = BcInvoVeriRetVal.InvoNoTaxAmnt;
                                            InputInvoDateTb.Text = BcInvoVeriRetVal.InvoDate;
                                            InputSeTb.Text = BcInvoVeriRetVal.InvoTaxAmnt;
                                            InputSalerrNameTb.Text = BcInvoVeriRetVal.SellerName;
                                            fCanDispCopInfoLv = false;
                                            getGfmcStr = InputBuyerNameTb.Text = BcInvoVeriRetVal.BuyerName;
                                            fCanDispCopInfoLv = true;
                                            InputInvoJymTb.Text = BcInvoVeriRetVal.InvoHashCode;
                                            fContinue = true;
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    try
                                    {
                                        // With seven or more fields, [1] is the type key, [2] the
                                        // code, [3] the number, [4] an amount, [5] the date and
                                        // [6] the check code. For example,
                                        // "v,T,C,N,100.00,YYYYMMDD,J" fills the code with C, the
                                        // number with N and the check code with J, once T is found
                                        // among the ExtInvoTypeDic keys.
                                        string[] ItemsArry = QrCodeStr.Split(new char[] { ',' });
                                        if (ItemsArry.Length >= 7)
                                        {
                                            bool fFindInvoTypeCd = false;
                                            foreach (var item in ExtInvoTypeDic)
                                            {
                                                if (item.Key.Trim().Equals(ItemsArry[1].Trim()))
                                                {
                                                    InputInvoTypeCode = item.Key;
                                                    InvoTypeCb.Text = item.Value;
                                                    fFindInvoTypeCd = true;
                                                    break;
                                                }
                                            }
                                            // A type key not found in the dictionary skips this
                                            // image before any field is written, so a foreign QR
                                            // code cannot partly fill the form.
                                            if (!fFindInvoTypeCd)
                                            {
                                                //未识别出发票类型，退出
                                                continue;
                                            }

                                            InputInvoCodeTb.Text = ItemsArry[2];
                                            InputInvoNoTb.Text = ItemsArry[3];

                                            // For ZZS_DZPTFP_EXT, the fifth field goes into the
                                            // tax-inclusive total. For every other type it goes
                                            // into the tax-exclusive amount, which leaves the
                                            // other amount box to the text scan.
                                            if (InputInvoTypeCode == InvoTpyeEnum.ZZS_DZPTFP_EXT)
                                            {
                                                //增值税电子普通发票
                                                InputInvoIncTaxAmnttb.Text = ItemsArry[4];
                                            }
                                            else
                                            {
                                                //除增值税电子普通发票以外的发票
                                                InputInvoNoTaxAmntTb.Text = ItemsArry[4];
                                            }

                                            if (InputInvoTypeCode == InvoTpyeEnum.ZZS_DZPTFP_EXT)
                                            {
                                                // For this type only the first eight characters of
                                                // the date field are used. A shorter field makes
                                                // Substring throw, which the catch below logs,
                                                // leaving the code and number already set and
                                                // fContinue false.
                                                tmpStr = ItemsArry[5].Substring(0, 8).Trim();    //增值税电子普通发票
                                            }
                                            else
                                            {
                                                tmpStr = ItemsArry[5].Trim();
                                            }
                                            // An eight-character date is rewritten with dashes, so
                                            // abcdefgh becomes abcd-ef-gh. Any other length is
                                            // stored as it is.
                                            if (tmpStr.Length == 8)
                                            {
                                                InputInvoDateTb.Text = tmpStr.Substring(0, 4) + "-" + tmpStr.Substring(4, 2) + "-" + tmpStr.Substring(6, 2);
                                            }
                                            else
                                            {
                                                InputInvoDateTb.Text = tmpStr;
                                            }

                                            InputInvoJymTb.Text = ItemsArry[6];
                                            fContinue = true;

                                            break;
                                        }
                                        // A five-field code whose first field is twelve characters
                                        // long after trimming is read as the DFTY_DZPTFP type. The
                                        // order here is code, number, date, tax-inclusive total
                                        // and check code, and the date is stored without
                                        // reformatting.
                                        if (ItemsArry.Length == 5 && ItemsArry[0].Trim().Length == 12)
                                        {
                                            InputInvoTypeCode = InvoTpyeEnum.DFTY_DZPTFP;
                                            InputInvoTypeCode = InvoTpyeEnum.DFTY_DZPTFP;
                                            // Only the display name is looked up for the fixed
                                            // code. If the key is not in ExtInvoTypeDic, the combo
                                            // box keeps its previous text.
                                            foreach (var item in ExtInvoTypeDic)
                                            {
                                                if (item.Key.Trim().Equals(InputInvoTypeCode))
                                                {
                                                    InvoTypeCb.Text = item.Value;
                                                    break;
                                                }
                                            }
                                            InputInvoCodeTb.Text = ItemsArry[0].Trim();
                                            InputInvoNoTb.Text = ItemsArry[1].Trim();
                                            InputInvoDateTb.Text = ItemsArry[2].Trim();
                                            InputInvoIncTaxAmnttb.Text = ItemsArry[3].Trim();
                                            InputInvoJymTb.Text = ItemsArry[4];
                                            fContinue = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A malformed code is logged to the console and scanning
                                        // moves on to the next image, so one bad code does not
                                        // stop the search.
                                        Console.WriteLine("读取二维码信息异常:" + ex.Message);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    fContinue = false;//即使打开失败后续还得继续
                    Console.WriteLine("读取PDF或OFD文件图片出错：" + ex.Message);
                }
                finally
                {
                    // Disposal runs whether or not extraction threw, and the list is emptied so
                    // that no disposed image stays referenced.
                    foreach (Image img in imageL) img.Dispose();
                    imageL.Clear();
                }
                string txt = "";
                try
                {
                    // The text is read whether or not a QR code succeeded. The text scan fills
                    // only empty boxes, so here it completes fields the QR code lacks, such as
                    // seller, buyer and tax rate.
                    txt = getPdfFullContent(FullFileName);
                    doc.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("读取PDF或OFD文件出错!\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure the document is still closed before returning, which releases the
                    // loaded file, and the file name is not recorded.
                    doc.Close();//即使打开失败也得关闭文件,关键
                    return;
                }

                // Empty text skips the whole scan and the missing-field prompt, so only the final
                // file-name step runs on whatever the QR code supplied.
                if (txt != string.Empty)
                {
                    //处理“普通发票”的特殊字符问题
                    if (txt.Contains("?"))
                    {
                        txt = txt.Replace("?", "");
                    }

                    // Lines are split on CRLF only, and empty entries are kept here but skipped
                    // inside the loop.
                    string[] PagArry = txt.Split(new string[] { "\r\n" }, System.StringSplitOptions.None); ;
                    // Without a QR result, text lacking "发票" is rejected as not an invoice. The
                    // method returns before the file name is recorded.
                    if (!fContinue && !txt.Contains("发票"))
                    {
                        MessageBox.Show("读取发票数据失败！\r\n请确认PDF文件是否为有效的电子发票原始文件！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // This keyword guess sets only the type combo box text, never
                    // InputInvoTypeCode. It runs only when no QR code succeeded. An 增值税 text with
                    // neither 普通 nor 专用 leaves the box unchanged.
                    if (!fContinue && txt.Contains("电子") && txt.Contains("发票"))
                    {
                        if (txt.Contains("增值税"))
                        {
                            if (txt.Contains("普通"))
                            {
                                InvoTypeCb.Text = "增值税电子普通发票";
                            }
                            else if (txt.Contains("专用"))
                            {
                                InvoTypeCb.Text = "增值税电子专用发票";
                            }
                        }
                        else  //区块链电子发票
                        {
                            InvoTypeCb.Text = "区块链电子发票";
                        }
                    }
                    string[] ItemsArr;

                    int StarNum = 0;
                    // fChl3 marks a tax rate found, fChl5 the price-and-tax total line passed,
                    // fChl6 the seller name taken, fChl7 the buyer name taken and fChl8 the tax id
                    // taken. Together they give the name lines their order: before the total line
                    // a 名称 line is the buyer, and after it the seller.
                    bool fChl3 = false;
                    bool fChl5 = false;
                    bool fChl6 = false;
                    bool fChl7 = false;
                    bool fChl8 = false;
                    fGfmcErr = false;
                    int tmpInt = 0;         //记录行内容中 * 的个数
                    try
                    {
                        foreach (string LineStr in PagArry)
                        {
                            if (!string.IsNullOrEmpty(LineStr))
                            {
                                int FindIndex = 0;
                                StarNum++;
                                // tmpInt counts ASCII asterisks in the line. Only the tax-rate
                                // branch reads it, and that branch needs at least two.
                                tmpInt = System.Text.RegularExpressions.Regex.Matches(LineStr, "\\*").Count;
                                // Branch order matters because each matched branch ends with
                                // continue, so a line that carries an earlier keyword is never
                                // tested against the later ones. Every field is written only when
                                // its box is still empty, so the first matching line, or the QR
                                // code, wins.
                                if (LineStr.Contains("发票代码"))
                                {
                                    if (string.IsNullOrEmpty(InputInvoCodeTb.Text))
                                    {
                                        // The text after an ASCII colon is tried first and then
                                        // the text after a full-width colon, and the result is
                                        // capped at twelve characters. For example, "发票代码:
                                        // ABCDEFGHIJKLMN" yields "ABCDEFGHIJKL".
                                        ItemsArr = LineStr.Trim().Split(new char[] { ':' });
                                        if (ItemsArr.Length < 2)
                                        {
                                            ItemsArr = LineStr.Trim().Split(new char[] { '：' });
                                        }
                                        if (ItemsArr.Length >= 2)
                                        {
                                            tmpStr = ItemsArr[1].Trim();
                                            if (tmpStr.Length > 12)
                                            {
                                                tmpStr = ItemsArr[1].Trim().Substring(0, 12).Trim();
                                            }
                                            InputInvoCodeTb.Text = tmpStr;
                                        }
                                        else
                                        {
                                            // With no colon, TrimStart removes any leading
                                            // characters from the given set, not the label as a
                                            // whole string. The first up to twelve remaining
                                            // characters are then taken, and Math.Min prevents an
                                            // out-of-range Substring.
                                            tmpStr = LineStr.Trim().TrimStart("发票代码:".ToCharArray());
                                            tmpStr = tmpStr.TrimStart("发票代码：".ToCharArray()).Trim();
                                            InputInvoCodeTb.Text = tmpStr.Substring(0, Math.Min(12, tmpStr.Length)).Trim();
                                        }
                                    }
                                    continue;
                                }
                                if (LineStr.Contains("发票号码"))
                                {
                                    if (string.IsNullOrEmpty(InputInvoNoTb.Text))
                                    {
                                        // This is the same colon handling as for the code, but the
                                        // number is capped at ten characters.
                                        ItemsArr = LineStr.Trim().Split(new char[] { ':' });
                                        if (ItemsArr.Length < 2)
                                        {
                                            ItemsArr = LineStr.Trim().Split(new char[] { '：' });
                                        }
                                        if (ItemsArr.Length >= 2)
                                        {
                                            tmpStr = ItemsArr[1].Trim();
                                            if (tmpStr.Length > 10)
                                            {
                                                tmpStr = tmpStr.Substring(0, 10);
                                            }
                                            InputInvoNoTb.Text = tmpStr;
                                        }
                                        else
                                        {
                                            tmpStr = LineStr.Trim().TrimStart("发票号码:".ToCharArray());
                                            tmpStr = tmpStr.TrimStart("发票号码：".ToCharArray()).Trim();
                                            InputInvoNoTb.Text = tmpStr.Substring(0, Math.Min(tmpStr.Length, 10)).Trim();
                                        }
                                    }
                                    continue;
                                }
                                if (LineStr.Contains("开票日期"))
                                {
                                    if (string.IsNullOrEmpty(InputInvoDateTb.Text))
                                    {
                                        // The text after "开票日期" loses colons, 年/月/日 and spaces.
                                        // For example, "开票日期：YYYY年MM月DD日" becomes "YYYYMMDD" and
                                        // then "YYYY-MM-DD". Any result that is not eight
                                        // characters long is stored as it is.
                                        tmpStr = LineStr.Trim();
                                        int Index = tmpStr.IndexOf("开票日期");
                                        tmpStr = tmpStr.Substring(Index + 4, tmpStr.Length - Index - 4);
                                        tmpStr = tmpStr.Replace(":", "").Replace("：", "")
                                                .Replace("年", "").Replace("月", "").Replace("日", "");
                                        tmpStr = tmpStr.Replace(" ", "");
                                        if (tmpStr.Length == 8)
                                        {
                                            tmpStr = tmpStr.Substring(0, 4) + "-" + tmpStr.Substring(4, 2) + "-"
                                                + tmpStr.Substring(6, 2);
                                        }
                                        InputInvoDateTb.Text = tmpStr;
                                    }
                                    continue;
                                }
                                // The three characters may be separated by spaces, so each one is
                                // tested on its own. The value starts after the first "码" plus its
                                // separator, and inner spaces are removed. For example, "校 验
                                // 码：1234 5678" gives "12345678".
                                if (LineStr.Contains("校") && LineStr.Contains("验") && LineStr.Contains("码"))
                                {
                                    if (string.IsNullOrEmpty(InputInvoJymTb.Text))
                                    {
                                        string sstr = string.Empty;
                                        string tmpL = LineStr.Trim();
                                        string tmpLStr;
                                        if (LineStr.Contains("码:")) tmpLStr = "码:";
                                        else if (LineStr.Contains("码：")) tmpLStr = "码：";
                                        else tmpLStr = "码";
                                        FindIndex = tmpL.IndexOf("码") + tmpLStr.Length;
                                        sstr = tmpL.Substring(FindIndex, tmpL.Length - FindIndex).Trim();
                                        sstr = sstr.Replace(" ", "");
                                        InputInvoJymTb.Text = sstr;
                                    }
                                    continue;
                                }
                                // The tax-rate branch needs at least two asterisks, no rate found
                                // yet, and no 名 or 称 in the line. A line that passes this but
                                // holds no %, 不征税 or 免税 falls through to the later keyword tests.
                                if (tmpInt >= 2 && !fChl3 && !LineStr.Contains("名") && !LineStr.Contains("称"))
                                {
                                    if (LineStr.Contains("%") || LineStr.Contains("不征税") || LineStr.Contains("免税"))
                                    {
                                        if (LineStr.Contains("不征税"))
                                        {
                                            InvoInputSlvCb.Text = "不征税";
                                            fChl3 = true;
                                            continue;
                                        }
                                        if (LineStr.Contains("免税"))
                                        {
                                            InvoInputSlvCb.Text = "免税";
                                            fChl3 = true;
                                            continue;
                                        }
                                        // Columns are separated by runs of two or more whitespace
                                        // characters, and the first column containing % decides
                                        // the rate. With a dot, the two characters before % are
                                        // parsed. For example, "1.13%" gives FindIndex 2 and "13",
                                        // shown as "13%", and a parsed value above 20 is reduced
                                        // modulo 10. If % sits within the first two characters,
                                        // Substring throws and the outer catch ends the scan.
                                        ItemsArr = System.Text.RegularExpressions.Regex.Replace(LineStr.Trim(), @"\s{2,}", ",").Split(new char[] { ',' });
                                        foreach (string Str in ItemsArr)
                                        {
                                            if (Str.Contains("%"))
                                            {
                                                if (Str.Contains("."))
                                                {
                                                    tmpStr = Str.Trim();
                                                    FindIndex = tmpStr.IndexOf("%") - 2;
                                                    string tmpdstr = tmpStr.Substring(FindIndex, tmpStr.Length - FindIndex - 1).Trim();
                                                    int Slvint = 0;
                                                    int.TryParse(tmpdstr, out Slvint);
                                                    if (Slvint > 20)
                                                    {
                                                        Slvint = Slvint % 10;
                                                    }
                                                    InvoInputSlvCb.Text = Slvint.ToString() + "%";
                                                }
                                                else
                                                {
                                                    // Without a dot, the whole trimmed column, such as
                                                    // "13%", is used as the rate text.
                                                    InvoInputSlvCb.Text = Str.Trim();
                                                }
                                                fChl3 = true;
                                                break;
                                            }
                                        }
                                        continue;
                                    }
                                }
                                // This is the subtotal line: it has 合 and 计 but no 价 or 税. It
                                // feeds the tax-exclusive amount and the tax amount, and it is
                                // used only while either box is still empty.
                                if (LineStr.Contains("合") && LineStr.Contains("计") && !LineStr.Contains("价") && !LineStr.Contains("税"))
                                {
                                    if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text) || string.IsNullOrEmpty(InputSeTb.Text))
                                    {
                                        bool tmpb = false;
                                        bool fnot = false;
                                        // An ASCII asterisk in the line sets the rate to "***" and
                                        // the tax to "*", and fnot records that the tax is
                                        // settled, so the fallback pass may be skipped.
                                        if (LineStr.Contains("*"))
                                        {
                                            InvoInputSlvCb.Text = "***";
                                            InputSeTb.Text = "*";
                                            fnot = true;
                                        }
                                        bool fParse = false;
                                        decimal vale1 = 0.0M;
                                        decimal vale2 = 0.0M;
                                        try
                                        {
                                            // The first pass takes the columns after the first
                                            // "计", with leading currency signs removed. The first
                                            // numeric column sets the amount, and the second is
                                            // compared with it. For "合计  ￥100.00  ￥13.00", vale1
                                            // is 100 and vale2 is 13, so 13.00 becomes the tax.
                                            // When the second value is not smaller, vale1 goes to
                                            // the tax box instead.
                                            tmpStr = LineStr.Trim();
                                            int Index = tmpStr.IndexOf("计");
                                            tmpStr = tmpStr.Substring(Index + 1, tmpStr.Length - Index - 1).Trim();
                                            tmpStr = tmpStr.TrimStart(new char[] { ':' }).TrimStart(new char[] { '：' }).Trim();
                                            ItemsArr = System.Text.RegularExpressions.Regex.Replace(tmpStr.Trim(), @"\s{2,}", ",").Split(new char[] { ',' });
                                            foreach (string Istr in ItemsArr)
                                            {
                                                tmpStr = Istr.TrimStart('￥').TrimStart('¥').Trim();
                                                if (Utility.UtilityHeper.StrIsNum(tmpStr))
                                                {
                                                    if (!tmpb)
                                                    {
                                                        tmpb = true;
                                                        if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text))
                                                        {
                                                            InputInvoNoTaxAmntTb.Text = tmpStr;
                                                        }
                                                        decimal.TryParse(InputInvoNoTaxAmntTb.Text, out vale1);
                                                    }
                                                    else
                                                    {
                                                        fnot = true;
                                                        decimal.TryParse(tmpStr, out vale2);
                                                        if (vale1 > vale2)
                                                        {
                                                            if (string.IsNullOrEmpty(InputSeTb.Text))
                                                            {
                                                                InputSeTb.Text = tmpStr;
                                                            }
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if (string.IsNullOrEmpty(InputSeTb.Text))
                                                            {
                                                                InputSeTb.Text = vale1.ToString();
                                                            }
                                                            if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text))
                                                            {
                                                                InputInvoNoTaxAmntTb.Text = tmpStr;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A column of exactly three full-width or three
                                                    // ASCII asterisks means no tax figure is printed, so
                                                    // the tax is set to "0" if it is still empty.
                                                    if (System.Text.RegularExpressions.Regex.Matches(tmpStr, "＊").Count == 3)
                                                    {
                                                        if (string.IsNullOrEmpty(InputSeTb.Text))
                                                        {
                                                            InputSeTb.Text = "0";
                                                        }
                                                    }
                                                    else if ((tmpStr.Length - tmpStr.Replace("*", "").Length == 3) && string.IsNullOrEmpty(InputSeTb.Text))
                                                    {
                                                        InputSeTb.Text = "0";
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Console.WriteLine(ex.Message);
                                        }

                                        // The fallback pass runs when the first pass did not find
                                        // an amount and also settle the tax. It resets both
                                        // markers and re-splits the whole line. Whether the line
                                        // holds a currency sign chooses the path for every column.
                                        if (!tmpb || !fnot)
                                        {
                                            tmpb = fnot = false;
                                            ItemsArr = System.Text.RegularExpressions.Regex.Replace(LineStr.Trim(), @"\s{2,}", ",").Split(new char[] { ',' });
                                            foreach (string Str in ItemsArr)
                                            {
                                                if (!LineStr.Contains("￥") && !LineStr.Contains("¥"))
                                                {
                                                    // With no currency sign, the same first-number and
                                                    // second-number comparison as in the first pass
                                                    // applies, but it continues rather than stops, so a
                                                    // later numeric column can still be examined.
                                                    if (IsNumeric(Str.Trim(), true))
                                                    {
                                                        if (!tmpb)
                                                        {
                                                            tmpb = true;
                                                            if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text))
                                                            {
                                                                InputInvoNoTaxAmntTb.Text = Str.Trim();
                                                            }
                                                            decimal.TryParse(Str.Trim(), out vale1);
                                                        }
                                                        else
                                                        {
                                                            decimal.TryParse(Str.Trim(), out vale2);
                                                            if (vale1 > vale2)
                                                            {
                                                                if (string.IsNullOrEmpty(InputSeTb.Text))
                                                                {
                                                                    InputSeTb.Text = Str.Trim();
                                                                }
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                if (string.IsNullOrEmpty(InputSeTb.Text))
                                                                {
                                                                    InputSeTb.Text = vale1.ToString();
                                                                }
                                                                if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text))
                                                                {
                                                                    InputInvoNoTaxAmntTb.Text = Str.Trim();
                                                                }
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // fParse is set when the previous column was a bare
                                                    // currency sign, so this column holds the value. The
                                                    // first such value goes to the amount and the second
                                                    // to the tax, after which the scan of the line
                                                    // stops.
                                                    if (fParse)
                                                    {
                                                        fParse = false;
                                                        string tmpStr1 = Str.Trim();
                                                        if (!tmpb)
                                                        {
                                                            if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text))
                                                            {
                                                                InputInvoNoTaxAmntTb.Text = tmpStr1.Trim();
                                                            }
                                                            tmpb = true;
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            if (string.IsNullOrEmpty(InputSeTb.Text))
                                                            {
                                                                InputSeTb.Text = tmpStr1.Trim();
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    // Full-width "￥" and half-width "¥" are handled
                                                    // separately with the same rule. A bare sign defers
                                                    // to the next column, and a sign attached to digits
                                                    // yields the text after the sign.
                                                    if (Str.Contains("￥"))
                                                    {
                                                        string tmpStr1 = Str.Trim();
                                                        if (tmpStr1.Equals("￥"))
                                                        {
                                                            fParse = true;
                                                            continue;
                                                        }
                                                        if (!tmpb)
                                                        {
                                                            if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text))
                                                            {
                                                                FindIndex = tmpStr1.IndexOf("￥") + "￥".Length;
                                                                InputInvoNoTaxAmntTb.Text = tmpStr1.Substring(FindIndex, tmpStr1.Length - FindIndex).Trim();
                                                            }
                                                            tmpb = true;
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            if (string.IsNullOrEmpty(InputSeTb.Text))
                                                            {
                                                                FindIndex = tmpStr1.IndexOf("￥") + "￥".Length;
                                                                InputSeTb.Text = tmpStr1.Substring(FindIndex, tmpStr1.Length - FindIndex).Trim();
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    if (Str.Contains("¥"))
                                                    {
                                                        string tmpStr1 = Str.Trim();
                                                        if (tmpStr1.Equals("¥"))
                                                        {
                                                            fParse = true;
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            if (!tmpb)
                                                            {
                                                                if (string.IsNullOrEmpty(InputInvoNoTaxAmntTb.Text))
                                                                {
                                                                    FindIndex = tmpStr1.IndexOf("¥") + "¥".Length;
                                                                    InputInvoNoTaxAmntTb.Text = tmpStr1.Substring(FindIndex, tmpStr1.Length - FindIndex).Trim();
                                                                }
                                                                tmpb = true;
                                                            }
                                                            else
                                                            {
                                                                if (string.IsNullOrEmpty(InputSeTb.Text))
                                                                {
                                                                    FindIndex = tmpStr1.IndexOf("¥") + "¥".Length;
                                                                    InputSeTb.Text = tmpStr1.Substring(FindIndex, tmpStr1.Length - FindIndex).Trim();
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    continue;
                                }

                                // This is the price-and-tax total line. fChl5 is set even when the
                                // total is already filled, because it marks the point in the text
                                // after which a 名称 line is taken as the seller.
                                if (LineStr.Contains("价") && LineStr.Contains("税") && LineStr.Contains("合") && LineStr.Contains("计"))
                                {
                                    if (!string.IsNullOrEmpty(InputInvoIncTaxAmnttb.Text))
                                    {
                                        fChl5 = true;
                                    }
                                    else
                                    {
                                        bool fChl5bool = false;
                                        tmpStr = LineStr.Trim();
                                        // The value is read after "小写", with a leading closing
                                        // bracket and currency sign removed. For example,
                                        // "价税合计（大写）…（小写）￥113.00" gives "113.00". If "小写" is
                                        // absent, IndexOf returns -1 and only the first character
                                        // is dropped.
                                        int Index = tmpStr.IndexOf("小写");
                                        tmpStr = tmpStr.Substring(Index + 2, tmpStr.Length - Index - 2);
                                        tmpStr = tmpStr.TrimStart(new char[] { ')' }).Trim();
                                        tmpStr = tmpStr.TrimStart(new char[] { '）' }).Trim();

                                        tmpStr = tmpStr.TrimStart(new char[] { '￥' }).Trim();
                                        tmpStr = tmpStr.TrimStart(new char[] { '¥' }).Trim();

                                        if (Utility.UtilityHeper.StrIsNum(tmpStr))
                                        {
                                            InputInvoIncTaxAmnttb.Text = tmpStr;
                                            fChl5 = true;
                                        }
                                        else
                                        {
                                            // When the text after "小写" is not numeric, the line is
                                            // split into columns. With no currency sign, the last
                                            // column is used, minus a leading "(小写)" or "（小写）"
                                            // label.
                                            ItemsArr = System.Text.RegularExpressions.Regex.Replace(LineStr.Trim(), @"\s{2,}", ",").Split(new char[] { ',' });
                                            if (!LineStr.Contains("￥") && !LineStr.Contains("¥"))
                                            {
                                                string strL = ItemsArr[ItemsArr.Length - 1];
                                                if (!strL.Contains("小写"))
                                                {
                                                    if (InputInvoIncTaxAmnttb.Text.Trim() == "")
                                                    {
                                                        InputInvoIncTaxAmnttb.Text = strL;
                                                    }
                                                    fChl5 = true;
                                                }
                                                else
                                                {
                                                    string tmpStrL;
                                                    if (strL.Contains("(小写)")) tmpStrL = "(小写)";
                                                    else if (strL.Contains("（小写）")) tmpStrL = "（小写）";
                                                    else tmpStrL = string.Empty;

                                                    if (InputInvoIncTaxAmnttb.Text.Trim() == "")
                                                    {
                                                        InputInvoIncTaxAmnttb.Text = strL.Substring(tmpStrL.Length, strL.Length - tmpStrL.Length).Trim();
                                                    }
                                                    fChl5 = true;
                                                }
                                            }
                                            else
                                            {
                                                // With a currency sign, a bare sign column sets
                                                // fChl5bool so the next column is taken, while a
                                                // sign attached to digits yields the text after it.
                                                // The loop stops at the first value found.
                                                foreach (string Str in ItemsArr)
                                                {
                                                    string tmpStr1 = Str.Trim();
                                                    if (fChl5bool)
                                                    {
                                                        fChl5bool = false;
                                                        if (InputInvoIncTaxAmnttb.Text.Trim() == "")
                                                        {
                                                            InputInvoIncTaxAmnttb.Text = tmpStr1.Trim();
                                                        }
                                                        fChl5 = true;
                                                        break;
                                                    }
                                                    if (Str.Contains("￥"))
                                                    {
                                                        if (tmpStr1.Equals("￥"))
                                                        {
                                                            fChl5bool = true;
                                                            continue;
                                                        }
                                                        FindIndex = tmpStr1.IndexOf("￥") + "￥".Length;
                                                        if (InputInvoIncTaxAmnttb.Text.Trim() == "")
                                                        {
                                                            InputInvoIncTaxAmnttb.Text = tmpStr1.Substring(FindIndex, tmpStr1.Length - FindIndex).Trim();
                                                        }
                                                        fChl5 = true;
                                                        break;
                                                    }
                                                    if (Str.Contains("¥"))
                                                    {
                                                        if (tmpStr1.Equals("¥"))
                                                        {
                                                            fChl5bool = true;
                                                        }
                                                        else
                                                        {
                                                            FindIndex = tmpStr1.IndexOf("¥") + "¥".Length;
                                                            if (InputInvoIncTaxAmnttb.Text.Trim() == "")
                                                            {
                                                                InputInvoIncTaxAmnttb.Text = tmpStr1.Substring(FindIndex, tmpStr1.Length - FindIndex).Trim();
                                                            }
                                                            fChl5 = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    continue;
                                }
                                // A 名称 line without 税, 率 or 额 is either the seller (once the total
                                // line is passed and no seller is yet taken) or the buyer (while
                                // no buyer is taken). After the total line, a 名称 line always takes
                                // the seller branch's continue until the seller is found, so no
                                // buyer is read there.
                                if (LineStr.Contains("名") && LineStr.Contains("称") && !LineStr.Contains("税") && !LineStr.Contains("率") && !LineStr.Contains("额"))
                                {
                                    if (fChl5 && !fChl6)
                                    {
                                        // Columns are split on runs of four or more whitespace
                                        // characters so that shorter space runs stay inside a
                                        // name, and the spaces in each column are then removed. A
                                        // column starting with 称 just loses its label. Otherwise
                                        // the label becomes a comma and the second part is taken,
                                        // so "名称:ABC" becomes "名,ABC" and then "ABC".
                                        ItemsArr = System.Text.RegularExpressions.Regex.Replace(LineStr.Trim(), @"\s{4,}", ",").Trim().Split(new char[] { ',' });
                                        foreach (string tmpStrd in ItemsArr)
                                        {
                                            string tmpStr1 = tmpStrd.Replace(" ", "");
                                            if (tmpStr1.Contains("称：") || tmpStr1.Contains("称:"))
                                            {
                                                if (string.IsNullOrEmpty(InputSalerrNameTb.Text))
                                                {
                                                    tmpStr = tmpStr1.Trim();
                                                    if (tmpStr.StartsWith("称"))
                                                    {
                                                        InputSalerrNameTb.Text = tmpStr.Replace("称:", "").Replace("称：", "");
                                                    }
                                                    else
                                                    {
                                                        tmpStr = tmpStr1.Trim().Replace("称:", ",").Replace("称：", ",");
                                                        string[] stringsArray = tmpStr.Split(new char[] { ',' });
                                                        if (string.IsNullOrEmpty(InputSalerrNameTb.Text))
                                                        {
                                                            InputSalerrNameTb.Text = stringsArray[1];
                                                        }
                                                    }
                                                }
                                                fChl6 = true;
                                                break;
                                            }
                                        }
                                        continue;
                                    }
                                    if (!fChl7)
                                    {
                                        ItemsArr = System.Text.RegularExpressions.Regex.Replace(LineStr.Trim(), @"\s{4,}", ",").Trim().Split(new char[] { ',' });
                                        foreach (string tmpStrd in ItemsArr)
                                        {
                                            string tmpStr1 = tmpStrd.Replace(" ", "");
                                            if (tmpStr1.Contains("称：") || tmpStr1.Contains("称:"))
                                            {
                                                // The flag is cleared while the buyer box changes,
                                                // and the name is copied into getGfmcStr. The flag
                                                // is turned back on only when a column with the
                                                // label was found.
                                                fCanDispCopInfoLv = false;
                                                if (string.IsNullOrEmpty(InputBuyerNameTb.Text))
                                                {
                                                    tmpStr = tmpStr1.Trim();
                                                    if (tmpStr.StartsWith("称"))
                                                    {
                                                        getGfmcStr = InputBuyerNameTb.Text = tmpStr.Replace("称:", "").Replace("称：", "").Trim();
                                                    }
                                                    else
                                                    {
                                                        tmpStr = tmpStr1.Trim().Replace("称:", ",").Replace("称：", ",");
                                                        string[] stringsArray = tmpStr.Split(new char[] { ',' });
                                                        getGfmcStr = InputBuyerNameTb.Text = stringsArray[1].Trim();
                                                    }
                                                }
                                                fChl7 = true;
                                                fCanDispCopInfoLv = true;
                                                break;
                                            }
                                        }
                                        continue;
                                    }
                                }
                                // The tax id line is used only after the buyer name and only once,
                                // so the first 纳税人识别号 line after the buyer's name gives
                                // getGfshStr. The text starts two characters after 号. For example,
                                // "纳税人识别号:ABC123" gives "ABC123". Errors are ignored, and fChl8 is
                                // set either way.
                                if (LineStr.Contains("纳") && LineStr.Contains("税") && LineStr.Contains("人") && LineStr.Contains("识") && LineStr.Contains("别") && LineStr.Contains("号"))
                                {
                                    if (fChl7 && !fChl8)
                                    {
                                        ItemsArr = System.Text.RegularExpressions.Regex.Replace(LineStr.Trim(), @"\s{2,}", ",").Trim().Split(new char[] { ',' });
                                        int Index = 0;
                                        try
                                        {
                                            foreach (string tmpStrd in ItemsArr)
                                            {
                                                tmpStr = tmpStrd.Replace(" ", "");
                                                if (tmpStr.Contains("号：") || tmpStrd.Contains("号:"))
                                                {
                                                    Index = tmpStr.IndexOf("号");
                                                    tmpStr = tmpStr.Substring(Index + 2, tmpStr.Length - Index - 2);
                                                    getGfshStr = tmpStr.Trim();
                                                    break;
                                                }
                                            }
                                        }
                                        catch
                                        { }
                                        fChl8 = true;
                                    }
                                    continue;
                                }
                            }
                        }

                        // When no rate line was found, the rate is computed as the tax divided by
                        // the amount, rounded to two decimals. For example, 13.00 / 100.00 gives
                        // 0.13, shown as "13%" in the current culture's percent format. A zero
                        // amount, or a tax of "*", fails the condition, and the box is left
                        // unchanged.
                        if (!fChl3)
                        {
                            decimal NalV = 0, SeV = 0, Rate = 0;
                            if (decimal.TryParse(InputInvoNoTaxAmntTb.Text, out NalV) && decimal.TryParse(InputSeTb.Text, out SeV) && NalV != 0)
                            {
                                Rate = SeV / NalV;
                                Rate = decimal.Round(Rate, 2, MidpointRounding.AwayFromZero);
                                InvoInputSlvCb.Text = Rate.ToString("P0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the scan stops the remaining lines and shows a message,
                        // but the missing-field check below still runs on whatever has been
                        // filled.
                        Console.WriteLine(ex.Message);
                        MessageBox.Show("读取发票数据出错！\r\n当前版本软件暂不支持该类型发票，或文件解析出错！\r\n请尝试其它方式录入！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The code, number, date, check code and tax-exclusive amount are required. If
                    // any is blank, the prompt's No button ("手工补录") unlocks exactly these five
                    // boxes and focuses the code box. "确定" or Cancel leaves them read-only.
                    if (InputInvoCodeTb.Text.Trim().Length == 0 || InputInvoNoTb.Text.Trim().Length == 0 || InputInvoDateTb.Text.Trim().Length == 0 ||
                            InputInvoJymTb.Text.Trim().Length == 0 || InputInvoNoTaxAmntTb.Text.Trim().Length == 0)
                    {
                        if (MessageBoxExHelper.MessageBoxEx.Show(this, "读取发票数据出错！\r\n当前版本软件无法正确解析该张发票！\r\n请尝试其它方式录入或手工补录缺失的信息！", "错误提示", MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Warning, new string[2] { "确定", "手工补录" }) == DialogResult.No)
                        {
                            InputInvoCodeTb.ReadOnly = false;
                            InputInvoNoTb.ReadOnly = false;
                            InputInvoDateTb.ReadOnly = false;
                            InputInvoJymTb.ReadOnly = false;
                            InputInvoNoTaxAmntTb.ReadOnly = false;
                            InputInvoCodeTb.Focus();
                        }
                    }
                }
                #endregion
            }
            // The chosen file path is recorded for both OFD and PDF reads, but only when the code
            // or number was found. Early returns above skip this step and the focus change.
            if (InputInvoCodeTb.Text != string.Empty || InputInvoNoTb.Text != string.Empty)
            {
                InputInvoFileNameTb.Text = FullFileName;
            }
            InputPzhTb.Focus();
        }
    }
}
