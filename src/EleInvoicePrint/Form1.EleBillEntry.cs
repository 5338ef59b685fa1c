/*
 * Handles entry of fiscal e-bills and invoices on the main form, either by reading a chosen PDF or
 * by taking a scanned QR string. The PDF path first looks for a QR code in the page images, then
 * reads the page text line by line by label and fills only the e-bill text boxes that are still
 * empty. Scanned strings are sorted by JudgeBillType into e-bill or invoice, and the user can jump
 * to the matching tab before ParseWxScanData fills it. Buttons for each input way check a per-user
 * permission, record the way in InputInvoInfoWay and start timer1. The clear methods reset the
 * input boxes and verification fields, keeping the ones that settings say to keep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data.SQLite;
using Spire.Pdf;
using System.Security.Cryptography;
using InvoCheckHelper;
using ICSharpCode.SharpZipLib.Zip;
using MessageBoxExHelper;
using ZXing;
using RestSharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using CefSharp;
using System.Net.Sockets;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using FormExHelper;
using Com.XmlOp;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {
        /// <summary>
        /// Resets the shared InvoVeriRes verification fields to empty and VerifyOk to false; unlike
        /// ClearInvoInputPageDat it leaves InvoVeriRes.InvoType as it is.
        /// </summary>
        private void ClearInvoVeriResBak()
        {
            InvoVeriRes.VeriBuyerName = string.Empty;
            InvoVeriRes.VeriBuyerTaxNum = string.Empty;
            InvoVeriRes.VeriSellerName = string.Empty;
            InvoVeriRes.VeriNoTaxAmnt = string.Empty;
            InvoVeriRes.VeriTaxAmnt = string.Empty;
            InvoVeriRes.VeriIncTaxAmnt = string.Empty;
            InvoVeriRes.VeriTaxRate = string.Empty;
            InvoVeriRes.VerifyOk = false;
            InvoVeriRes.VeriResDisp = string.Empty;
        }

        /// <summary>
        /// Reverse lookup in ExtInvoTypeDic: the key whose trimmed value equals the chosen text
        /// becomes InputInvoTypeCode, and the first match wins. If nothing matches,
        /// InputInvoTypeCode keeps its earlier value.
        /// </summary>
        private void InvoTypeCb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            foreach(KeyValuePair<string,string> keyValue in ExtInvoTypeDic)
            {
                if(keyValue.Value.Trim().Equals(InvoTypeCb.SelectedItem.ToString()))
                {
                    InputInvoTypeCode = keyValue.Key;
                    break;
                }
            }
        }

        private void CopInfoDispLv_Leave(object sender, EventArgs e)
        {
            // The focus has already moved when Leave fires, so ActiveControl is the control that
            // took it; the list stays open only when focus went to the buyer name box it belongs
            // to.
            Control con = this.ActiveControl;
            Console.WriteLine(con.Name);
            if(con.Name != InputBuyerNameTb.Name)
            {
                CopInfoDispLv.Visible = false;
            }
        }

        private void EleBillIputPagePb_Click(object sender, EventArgs e)
        {
            // Setting Parent adds the page to MainTabControl's tabs, which must happen before it
            // can be selected.
            EleBillDatInputPage.Parent = MainTabControl;
            MainTabControl.SelectedTab = EleBillDatInputPage;
        }

        /// <summary>
        /// Fills the e-bill page from a PDF in two passes, a QR read of the page images and then a
        /// text read of the labelled lines; fields filled by an earlier step are not overwritten by
        /// a later one. On a load failure it shows an error and stops, and when neither pass finds
        /// anything it rejects the file.
        /// </summary>
        private void EleBillStartRdPdfBtn_Click(object sender, EventArgs e)
        {
            // Clears the invoice type and saved-file names before the dialog, so they are empty
            // even when the user cancels.
            InputInvoTypeCode = string.Empty;
            InvoOrgFileNewFullName = string.Empty;
            InvoOrgFileSaveFullPath = string.Empty;
            string fp = "";

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "选择PDF格式电子票据文件";
            openFileDialog.Filter = "PDF/OFD电子票据文件(*.pdf;*PDF)|*.pdf;*.PDF;";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fp = openFileDialog.FileName;
                openFileDialog.Dispose();
            }
            else
            {
                openFileDialog.Dispose();
                return;
            }

            getGfshStr = "";
            // Clearing with fClearAll true empties every text box, so each label test below sees
            // empty fields and can fill them.
            ClearEleBillIputDatPageDat(true);
            
            string fileExt = Path.GetExtension(fp);
            string curFileQrRdRes = "";
            string curFileContent = "";
            PdfDocument pdf = new PdfDocument();

            try
            {
                pdf.LoadFromFile(fp);
            }
            catch (Exception eLoad)
            {
                MessageBox.Show("加载PDF电子发票文件失败!\r\n" + eLoad.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // fFileRdQrOk is tested only at the start of each page, so every image on the page
            // where a QR read succeeds is still processed. It ends up holding the result of the
            // last image on that page whose QR text was non-empty.
            fBcfpPdfRdQrcodeOk = false;
            bool fFileRdQrOk = false;
            int idx = 0;
            List<Image> images = new List<System.Drawing.Image>();
            //循环每一页，并提取每一页里的图片
            try
            {
                for (int i = 0; i < pdf.Pages.Count; i++)
                {
                    if (fFileRdQrOk)
                    {
                        break;
                    }
                    //提取图片
                    Image[] imageArray = pdf.Pages[i].ExtractImages();
                    if (imageArray != null && imageArray.Length > 0)
                    {
                        foreach (Image img in imageArray)
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                // Each image is written to PNG in memory so ReadQRCode can decode
                                // it from a stream; an empty result means no code was found and
                                // that image is skipped.
                                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                curFileQrRdRes = ReadQRCode(ms);
                                ms.Flush();
                            }
                            img.Dispose();
                            if (curFileQrRdRes != string.Empty)
                            {
                                fFileRdQrOk = ParseEleBillQrCodeDat(curFileQrRdRes);
                            }
                        };
                        images.Clear();

                    }

                }
            }
            catch (Exception exceptionRdImgQr)
            {
                // An error in image extraction or QR decoding is not fatal: the text pass below
                // still runs, only without a QR result.
                fFileRdQrOk = false;
                Console.WriteLine("读取PDF电子票据文件图片出错：" + exceptionRdImgQr.Message);
            }
            try
            {
                curFileContent = getPdfFullContent(fp);
                pdf.Close();
            }
            catch (Exception e4)
            {
                MessageBox.Show("读取PDF电子票据文件出错!\r\n" + e4.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pdf.Close();
                return;
            }
            if (curFileContent != string.Empty)
            {
                // Any "?" in the extracted text is removed before splitting; the fixed-length
                // Substring calls below count characters from each label, so leftover marks would
                // shift them.
                if (curFileContent.Contains("?"))
                {
                    curFileContent = curFileContent.Replace("?", "");
                }
                string[] strLine = curFileContent.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // A file is accepted when the QR read worked or the text contains the word for
                // bill; otherwise it is rejected before any field is touched.
                if ((!fFileRdQrOk) && (!curFileContent.Contains("票据")))
                {
                    MessageBox.Show("读取PDF电子票据文件失败！\r\n请确认PDF文件是否为有效的电子票据原始文件！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                fGfmcErr = false;
                try
                {
                    // From here curFileContent is reused as a scratch string for each line; the
                    // full text is no longer needed once strLine holds the split lines.
                    bool fFirst = false;
                    foreach (string lineStr in strLine)
                    {
                        if (!string.IsNullOrEmpty(lineStr))
                        {
                            // Only the first non-empty line is used for the area, and only if the
                            // label is still blank. For example, a first line of "广西壮族自治区..." has
                            // no 省 or 市, so the text before 自治区 is taken ("广西壮族") and the ethnic
                            // word is removed, leaving "广西".
                            if ((!fFirst) && string.IsNullOrEmpty(EleBillAreaDipLab.Text))
                            {
                                fFirst = true;
                                curFileContent = lineStr.Trim();
                                if (curFileContent.Contains("中央"))
                                {
                                    EleBillAreaDipLab.Text = "中央";
                                }
                                else if (curFileContent.Contains("省"))
                                {
                                    EleBillAreaDipLab.Text = curFileContent.Substring(0, curFileContent.IndexOf("省"));
                                }
                                else if (curFileContent.Contains("市"))
                                {
                                    EleBillAreaDipLab.Text = curFileContent.Substring(0, curFileContent.IndexOf("市"));
                                }
                                else if (curFileContent.Contains("自治区"))
                                {
                                    curFileContent = curFileContent.Substring(0, curFileContent.IndexOf("自治区"));
                                    EleBillAreaDipLab.Text = curFileContent.Replace("壮族", "").Replace("回族", "").Replace("维吾尔", "");
                                }
                                else
                                {
                                    EleBillAreaDipLab.Text = "";
                                }
                            }
                            // The branches form an else-if chain, so each line feeds at most one
                            // branch; a line holding both the bill code and bill number labels is
                            // handled wholly here. The start index skips the label and one
                            // separator character, so "票据代码：12345678" gives the 8 characters
                            // "12345678".
                            if (lineStr.Contains("票据代码"))
                            {
                                if (string.IsNullOrEmpty(EleBillCodeTb.Text))
                                {
                                    idx = lineStr.IndexOf("票据代码") + "票据代码".Length + 1;
                                    // Setting EleBillCodeTb.Text raises EleBillCodeTb_TextChanged,
                                    // which can replace the area label set from the first line
                                    // with the lookup result for the code.
                                    EleBillCodeTb.Text = lineStr.Substring(idx, 8).Trim();
                                    if (lineStr.Contains("票据号码")&&string.IsNullOrEmpty(EleBillNoTb.Text))
                                    {
                                        idx = lineStr.IndexOf("票据号码") + "票据号码".Length + 1;
                                        // The bill number is read as a fixed 10 characters after
                                        // its label; a line that is shorter makes Substring throw,
                                        // which the catch below turns into the unsupported-file
                                        // message.
                                        EleBillNoTb.Text = lineStr.Substring(idx, 10).Trim();
                                    }
                                }
                            }
                            else if (lineStr.Contains("票据号码"))
                            {
                                if (string.IsNullOrEmpty(EleBillNoTb.Text))
                                {
                                    idx = lineStr.IndexOf("票据号码") + "票据号码".Length + 1;
                                    EleBillNoTb.Text = lineStr.Substring(idx, 10).Trim();
                                }
                            }
                            else if (lineStr.Contains("校验码"))
                            {
                                if (string.IsNullOrEmpty(EleBillChkCodeTb.Text))
                                {
                                    idx = lineStr.IndexOf("校验码") + "校验码".Length + 1;
                                    // The check code is taken as the 6 characters after its label.
                                    EleBillChkCodeTb.Text = lineStr.Substring(idx, 6).Trim();
                                }
                                // This branch is tested before the payer branch, so a line
                                // carrying both the check code and the payer credit code label
                                // lands here; the credit code is whatever comes before the check
                                // code label, with the label and both colon forms removed.
                                if (lineStr.Contains("交款人统一社会信用代码"))
                                {
                                    curFileContent = lineStr.Remove(lineStr.IndexOf("校验码"));
                                    getGfshStr = curFileContent.Replace("交款人统一社会信用代码", "").Replace("：", "").Replace(":", "").Trim();
                                }
                            }
                            else if (lineStr.Contains("交款人"))
                            {
                                if (string.IsNullOrEmpty(EleBillBuyerTb.Text))
                                {
                                    // The payer name runs from after its label up to the issue
                                    // date label; when that label is missing (or at position 0)
                                    // the name is cut at character 70, and a line shorter than
                                    // that makes Substring throw.
                                    int dateIdx = lineStr.IndexOf("开票日期");
                                    if (dateIdx <= 0)
                                    {
                                        dateIdx = 70;
                                    }
                                    idx = lineStr.IndexOf("交款人") + "交款人".Length + 1;
                                    EleBillBuyerTb.Text = lineStr.Substring(idx, dateIdx - idx).Trim();
                                }
                                if (lineStr.Contains("开票日期") && string.IsNullOrEmpty(EleBillDateTb.Text))
                                {
                                    idx = lineStr.IndexOf("开票日期") + "开票日期".Length + 1;
                                    // The issue date is taken as 10 characters, enough for a
                                    // yyyy-MM-dd style date.
                                    EleBillDateTb.Text = lineStr.Substring(idx, 10).Trim();
                                }
                            }
                            else if (lineStr.Contains("开票日期"))
                            {
                                if (string.IsNullOrEmpty(EleBillDateTb.Text))
                                {
                                    idx = lineStr.IndexOf("开票日期") + "开票日期".Length + 1;
                                    EleBillDateTb.Text = lineStr.Substring(idx, 10).Trim();
                                }
                            }
                            else if (lineStr.Contains("金额合计"))
                            {
                                if (string.IsNullOrEmpty(EleBillAmountTb.Text))
                                {
                                    // Commas are removed first, then runs of two or more spaces
                                    // become commas so the line splits into columns. For
                                    // "金额合计（大写）壹佰元整   （小写）￥100.00" the second part is
                                    // "（小写）￥100.00", which after the brackets, 小写 and the currency
                                    // signs are removed becomes "100.00".
                                    curFileContent = lineStr.Trim().Replace(",", "").Replace("，", "");
                                    curFileContent = Regex.Replace(curFileContent, @"\s{2,}", ",");
                                    string[] strPart = curFileContent.Split(',');
                                    if (strPart.Length > 1)
                                    {
                                        curFileContent = strPart[1].Replace("(", "").Replace("（", "").Replace("小写", "").Replace("）", "").Replace(")", "");
                                        curFileContent = curFileContent.Replace("￥", "").Replace("¥", "");
                                        EleBillAmountTb.Text = curFileContent.Trim();
                                    }
                                }
                            }
                            else if (lineStr.Contains("收款单位") && string.IsNullOrEmpty(EleBillSellerTb.Text))
                            {
                                // When the seal marker is present in full brackets only that
                                // marker is removed; otherwise every bracket and 章 character is
                                // removed from the line.
                                if (lineStr.Contains("（章）"))
                                {
                                    curFileContent = lineStr.Replace("（章）", "");
                                }
                                else
                                {
                                    curFileContent = lineStr.Replace("（", "").Replace("）", "").Replace("(", "").Replace(")", "").Replace("章", "");
                                }
                                // The seller name ends at the reviewer label or, when that is
                                // missing, at character 70, the same fallback as the payer name.
                                int checkerIdx = curFileContent.IndexOf("复核人");
                                if (checkerIdx <= 0)
                                {
                                    checkerIdx = 70;
                                }
                                idx = curFileContent.IndexOf("收款单位") + "收款单位".Length + 1;
                                EleBillSellerTb.Text = curFileContent.Substring(idx, checkerIdx - idx).Trim();
                            }
                        }
                        
                    }
                    // The file path is stored only when the line loop finishes without an
                    // exception.
                    EleBillFileSavePathTb.Text = fp;

                }
                catch (Exception e5)
                {
                    Console.WriteLine(e5.Message);
                    MessageBox.Show("读取电子票据文件出错！\r\n当前版本软件暂不支持该类型或改地区的财政电子票据，或文件解析出错！\r\n请尝试其它方式录入！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The seller is not part of this check; any of the other six fields still empty
                // counts as an incomplete read.
                if(string.IsNullOrEmpty(EleBillCodeTb.Text)||
                    string.IsNullOrEmpty(EleBillNoTb.Text)||
                    string.IsNullOrEmpty(EleBillAmountTb.Text)||
                    string.IsNullOrEmpty(EleBillChkCodeTb.Text)||
                    string.IsNullOrEmpty(EleBillDateTb.Text)||
                    string.IsNullOrEmpty(EleBillBuyerTb.Text))
                {  
                    // When the dialog returns No the six fields become editable so the user can
                    // type the missing values; any other answer leaves them read-only.
                    if(MessageBoxEx.Show(this,"读取电子票据数据出错！\r\n当前版本软件无法正确解析该张电子票据文件！\r\n请尝试其它方式录入或手工补录缺失的信息！", 
                        "错误提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning,new string[] { "确定","手工补录" })==DialogResult.No)
                    {
                        EleBillCodeTb.ReadOnly = false;
                        EleBillNoTb.ReadOnly = false;
                        EleBillAmountTb.ReadOnly = false;
                        EleBillChkCodeTb.ReadOnly = false;
                        EleBillDateTb.ReadOnly = false;
                        EleBillBuyerTb.ReadOnly = false;
                    }                    
                }
            }
            // If the invoice page already holds a code or number, the PDF path is also copied to
            // its file name box.
            if(InputInvoCodeTb.Text!=string.Empty||InputInvoNoTb.Text!=string.Empty)
            {
                InputInvoFileNameTb.Text = fp;
            }
            InputPzhTb.Focus();
        }

        private void EleBillIputDatClearBtn_Click(object sender, EventArgs e)
        {
            ClearEleBillIputDatPageDat(true);
        }

        /// <summary>
        /// Looks up the area only once the code has at least 8 characters, passing the trimmed code
        /// to InvoCheck.getSwjg; an empty or null first element, or a shorter code, blanks the
        /// label.
        /// </summary>
        private void EleBillCodeTb_TextChanged(object sender, EventArgs e)
        {
            if (EleBillCodeTb.Text.Length >= 8)
            {
                string[] swjgStr = InvoCheck.getSwjg(EleBillCodeTb.Text.Trim(), "0");
                if (swjgStr[0] != null && swjgStr[0] != "")
                {
                    EleBillAreaDipLab.Text = swjgStr[0];
                }
                else
                {
                    EleBillAreaDipLab.Text = "";
                }
            }
            else
            {
                EleBillAreaDipLab.Text = "";
            }
        }

        /// <summary>
        /// Locks or unlocks the seven e-bill fields together, seller included;
        /// ClearEleBillIputDatPageDat calls this with null arguments after unchecking the box to
        /// lock them again.
        /// </summary>
        private void EnModifyEleBillDatCb_Click(object sender, EventArgs e)
        {
            if (EnModifyEleBillDatCb.Checked)
            {
                EleBillCodeTb.ReadOnly = false;
                EleBillNoTb.ReadOnly = false;
                EleBillAmountTb.ReadOnly = false;
                EleBillChkCodeTb.ReadOnly = false;
                EleBillDateTb.ReadOnly = false;
                EleBillBuyerTb.ReadOnly = false;
                EleBillSellerTb.ReadOnly = false;
            }
            else
            {
                EleBillCodeTb.ReadOnly = true;
                EleBillNoTb.ReadOnly = true;
                EleBillAmountTb.ReadOnly = true;
                EleBillChkCodeTb.ReadOnly = true;
                EleBillDateTb.ReadOnly = true;
                EleBillBuyerTb.ReadOnly = true;
                EleBillSellerTb.ReadOnly = true;
            }
        }

        /// <summary>
        /// The four input-way buttons share one pattern: a user without the matching flag is
        /// refused unless their id is "001", and the button and label colour are restored.
        /// Otherwise the way is stored in InputInvoInfoWay, InputInvoTypeCode is cleared and timer1
        /// is started at 500 ms.
        /// </summary>
        private void EleBillManulInputPb_Click(object sender, EventArgs e)
        {
            if (opUserMsg.fManInputPerm == false && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“手工录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                EleBillManulInputPb.Enabled = true;
                EleBillManualInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            InputInvoInfoWay = InputInvoInfoWayEnum.MANUAL_INPUT;
            InputInvoTypeCode = string.Empty;
            timer1.Interval = 500;
            timer1.Enabled = true;
            timer1.Start();
        }

        private void EleBillRdPdfInputPb_Click(object sender, EventArgs e)
        {
            if (opUserMsg.fRdPdfWayInputPerm == false && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“读取PDF录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                EleBillRdPdfInputPb.Enabled = true;
                EleBillRdPdfInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            InputInvoInfoWay = InputInvoInfoWayEnum.RD_PDF_OFD_INPUT;
            InputInvoTypeCode = string.Empty;
            timer1.Interval = 500;
            timer1.Enabled = true;
            timer1.Start();
        }

        private void EleBillCodeScannerInputPb_Click(object sender, EventArgs e)
        {
            if (opUserMsg.fScanInputPerm == false && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“扫码枪录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                EleBillCodeScannerInputPb.Enabled = true;
                EleBillCodeScannerInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            // Both scanning ways show the tips panel, whose VisibleChanged handler also shows the
            // hidden QR text box.
            EleBillScannerTipsAreaPanel.Visible = true;
            InputInvoInfoWay = InputInvoInfoWayEnum.CODE_SCANNER_INPUT;
            InputInvoTypeCode = string.Empty;
            timer1.Interval = 500;
            timer1.Enabled = true;
            timer1.Start();
        }

        private void EleBillWxScanrInputPb_Click(object sender, EventArgs e)
        {
            // WeChat scan input is gated by the same fScanInputPerm flag as the scanner gun.
            if (opUserMsg.fScanInputPerm == false && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有“微信扫码录入”的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                EleBillWxScanrInputPb.Enabled = true;
                EleBillWxScanrInputLab.ForeColor = SystemColors.ControlText;
                return;
            }
            EleBillScannerTipsAreaPanel.Visible = true;
            InputInvoInfoWay = InputInvoInfoWayEnum.WX_SCAN_INPUT;
            InputInvoTypeCode = string.Empty;
            timer1.Interval = 500;
            timer1.Enabled = true;
            timer1.Start();
        }

        /// <summary>
        /// A scanner types the QR text into this box and ends with Enter, so nothing happens until
        /// Enter arrives. InputInvoTypeCode is cleared on every key press.
        /// </summary>
        private void InvoQrCodeRdRsltTb_KeyDown(object sender, KeyEventArgs e)
        {
            InputInvoTypeCode = string.Empty;
            if (e.KeyCode == Keys.Enter)
            {
                string qrCodeStr = InvoQrCodeRdRsltTb.Text.Trim();
                // The invoice page is cleared before the length check, so even a rejected scan
                // wipes the fields that are not set to be kept.
                ClearInvoInputPageDat();
                // Strings shorter than 5 characters are treated as a failed scan.
                if (qrCodeStr.Length < 5)
                {
                    MessageBox.Show("二维码数据错误！\r\n请重新扫码！\r\n如果多次扫码失败请更换其他方式录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                CurInputBillTypeEnum billType = CurInputBillTypeEnum.NULL;
                CurInputInvoTypeEnum invoType = CurInputInvoTypeEnum.NULL;

                if (!JudgeBillType(qrCodeStr, ref billType, ref invoType))
                {
                    MessageBox.Show("二维码数据读取错误！\r\n请使用其他方式录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (billType == CurInputBillTypeEnum.INPUT_ELE_BILL)
                {
                    // An e-bill scanned on the invoice page is only parsed after the user agrees
                    // to switch tabs; on Cancel the scan is dropped.
                    if (MessageBox.Show("系统识别该张票据可能是财政电子票据！\r\n是否跳转电子票据录入界面？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        EleBillDatInputPage.Parent = MainTabControl;
                        MainTabControl.SelectedTab = EleBillDatInputPage;
                        // Refresh repaints the newly selected tab on this thread before the parse
                        // starts filling it.
                        MainTabControl.Refresh();
                        System.Threading.Thread.Sleep(50);
                        ParseWxScanData(qrCodeStr, true, CurInputBillTypeEnum.INPUT_ELE_BILL);
                    }
                }
                else
                {
                    ParseWxScanData(qrCodeStr, true, CurInputBillTypeEnum.INPUT_INVO, invoType);
                }
                
            }
        }

        /// <summary>
        /// Mirror of InvoQrCodeRdRsltTb_KeyDown for the e-bill page: here an invoice result offers
        /// a jump to the invoice page, while anything else is parsed as an e-bill.
        /// </summary>
        private void EleBillQrCodeOrgDatTb_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                string qrCodeStr= EleBillQrCodeOrgDatTb.Text.Trim();
                if (qrCodeStr.Length < 5)
                {
                    // Unlike the invoice handler, clearing happens only on a too-short scan and
                    // keeps the expense-person fields and, if set, the buyer name.
                    ClearEleBillIputDatPageDat(false);
                    MessageBox.Show("二维码数据错误！\r\n请重新扫码！\r\n如果多次扫码失败请更换其他方式录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CurInputBillTypeEnum billType = CurInputBillTypeEnum.NULL;
                CurInputInvoTypeEnum invoType = CurInputInvoTypeEnum.NULL;

                if (!JudgeBillType(qrCodeStr, ref billType, ref invoType))
                {
                    MessageBox.Show("二维码数据读取错误！\r\n请使用其他方式录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (billType == CurInputBillTypeEnum.INPUT_INVO)
                {                    

                    if (MessageBox.Show("系统识别该张票据可能是发票！\r\n是否跳转发票录入界面？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        InvoDatInputPage.Parent = MainTabControl;
                        MainTabControl.SelectedTab = InvoDatInputPage;
                        MainTabControl.Refresh();
                        System.Threading.Thread.Sleep(50);
                        ParseWxScanData(qrCodeStr, true, CurInputBillTypeEnum.INPUT_INVO, invoType);
                    }
                }
                else
                {
                    ParseWxScanData(qrCodeStr, true, CurInputBillTypeEnum.INPUT_ELE_BILL);
                }
            }
        }

        /// <summary>
        /// Sorts a QR string into e-bill or invoice, checking in order: e-bill URL markers, bcfp
        /// URLs, comma fields for the two invoice formats, and finally a server parse. It returns
        /// false only when that server parse fails, so every local match counts as success.
        /// BillDatFromServ is replaced on every call.
        /// </summary>
        private bool JudgeBillType(string QrCodeData, ref CurInputBillTypeEnum BillType,ref CurInputInvoTypeEnum CurInputInvoType)
        {
            BillType = CurInputBillTypeEnum.NULL;
            CurInputInvoType = CurInputInvoTypeEnum.NULL;
            BillDatFromServ = new BillDatFromServClass();
            string[] strArr = QrCodeData.Split(',');
            // By operator precedence, einvoice or jsczt needs an http prefix, but CZ-EI or hncz
            // anywhere in the string is enough on its own.
            if(QrCodeData.StartsWith("http",StringComparison.OrdinalIgnoreCase)&&(QrCodeData.Contains("einvoice")|| QrCodeData.Contains("jsczt")) ||(QrCodeData.Contains("CZ-EI")|| QrCodeData.Contains("hncz")))
            {
                BillType = CurInputBillTypeEnum.INPUT_ELE_BILL;
            }
            else if (QrCodeData.StartsWith("https", StringComparison.OrdinalIgnoreCase) && QrCodeData.Contains("bcfp"))
            {
                BillType = CurInputBillTypeEnum.INPUT_INVO;
                CurInputInvoType = CurInputInvoTypeEnum.BCFP_INVO;
            }
            else if (strArr.Length>2&&strArr[0].Length >= 10 && strArr[1].Length >=8)
            {
                BillType = CurInputBillTypeEnum.INPUT_INVO;
                CurInputInvoType = CurInputInvoTypeEnum.LOC_TAT_INVO;
            }
            else if(strArr.Length>3&&strArr[2].Length >= 10&&strArr[3].Length >= 8)
            {
                BillType = CurInputBillTypeEnum.INPUT_INVO;
                CurInputInvoType = CurInputInvoTypeEnum.VAT_INVO;
            }
            else
            {
                bool fRes = false;
                // Ref parameters cannot be used inside a lambda, so the callback writes into the
                // field BillDatFromServ and the local fRes, and BillType is copied out after
                // ShowLoading returns.
                Loading.LoadingHelper.ShowLoading("正在解析票据数据...",this, (this_o) =>
                {
                    try
                    {
                        fRes = EleInvoMgmtProfession.ParseInvoQrCodeFromServ.ParseQrcodeDat(QrCodeData, ref BillDatFromServ);
                    }
                    catch(Exception e_call)
                    {
                        // An exception from the server parse leaves fRes false, so the method
                        // returns false.
                        Console.WriteLine(e_call.Message);
                    }
                }, null);

                if (fRes)
                {
                    BillType = BillDatFromServ.CurInputBillTypeEnum;
                }
                else
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Clears the direct TextBox children of InvoInputAreaGb; with fClearAll false the buyer
        /// name, voucher number and expense fields are kept according to the settings. GetType
        /// equality skips controls that only derive from TextBox. It also resets the combos,
        /// relocks editing and clears every InvoVeriRes field, InvoType included.
        /// </summary>
        private void ClearInvoInputPageDat(bool fClearAll=false)
        {
            // The buyer tax number held from the last company pick or PDF read is dropped on every
            // clear.
            getGfshStr = "";
            foreach (Control con in InvoInputAreaGb.Controls)
            {
                if (con.GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)con;
                    if(fClearAll)
                    {
                        tb.Clear();
                    }
                    else if(tb.Name==InputBuyerNameTb.Name)
                    {
                        if (!MainFormOpParaClass.fKeepLastInvoBuyerName)
                        {
                            tb.Clear();
                        }
                    }
                    else if(tb.Name==InputPzhTb.Name)
                    {
                        // The voucher number is kept if either keeping the last one or
                        // auto-incrementing it is on.
                        if(!MainFormOpParaClass.fKeepLastVochNo && !MainFormOpParaClass.fVoucherNoAdd)
                        { 
                            tb.Clear();
                        }
                    }
                    else
                    {
                        // These reimbursement and note fields are never cleared by a partial
                        // clear.
                        if(tb.Name==InputBxrmTb.Name||tb.Name==InputBxrghTb.Name||tb.Name==InputBxbmCb.Name||tb.Name==InvoExpNoteTb.Name)
                        {
                            continue;
                        }
                        tb.Clear();
                    }
                    
                }                
            }
            if(fClearAll)
            {
                // The tax-rate combo is reset on a partial clear only when keeping the last rate
                // is off; the bill category combo is reset only on a full clear.
                InvoInputSlvCb.SelectedIndex = -1;
                InputPjflCb.SelectedIndex = -1;
            }
            else if (!MainFormOpParaClass.fKeepLastInvoSlv)
            {
                InvoInputSlvCb.SelectedIndex = -1;
            }
            InvoTypeCb.SelectedIndex = -1;
            EnInvoInputCb.Checked = false;
            // Calling the click handler directly applies the unchecked state, since changing
            // Checked in code does not raise MouseClick.
            EnInvoInputCb_MouseClick(null, null);
            InvoVeriRes.InvoType = "";
            InvoVeriRes.VeriBuyerName = "";
            InvoVeriRes.VeriBuyerTaxNum = "";
            InvoVeriRes.VeriSellerName = "";
            InvoVeriRes.VeriNoTaxAmnt = "";
            InvoVeriRes.VeriTaxAmnt = "";
            InvoVeriRes.VeriIncTaxAmnt = "";
            InvoVeriRes.VeriTaxRate = "";
            InvoVeriRes.VerifyOk = false;
            InvoVeriRes.VeriResDisp = "";
        }

        /// <summary>
        /// Same rules as ClearInvoInputPageDat for EleBillInputAreaGb: a full clear empties every
        /// direct TextBox, a partial one keeps the expense fields and, if set, the buyer name. The
        /// expense type combo is always reset and editing relocked.
        /// </summary>
        private void ClearEleBillIputDatPageDat(bool fClearAll = false)
        {
            foreach (Control con in EleBillInputAreaGb.Controls)
            {
                if (con.GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)con;
                    if (fClearAll)
                    {   
                        tb.Clear();
                    }
                    else if(tb.Name==EleBillBuyerTb.Name)
                    {
                        if (!MainFormOpParaClass.fKeepLastInvoBuyerName)
                        {
                            tb.Clear();
                        }
                    }
                    else
                    {
                        if (tb.Name == EleBillExpPersonTb.Name || tb.Name == EleBillExpPersonNoTb.Name || tb.Name == EleBillExpDptmntTb.Name || tb.Name == EleBillExpNoteTb.Name)
                        {
                            continue;
                        }
                        tb.Clear();
                    }
                }
            }
            EleBillExpTypeTb.SelectedIndex = -1;
            EnModifyEleBillDatCb.Checked = false;
            EnModifyEleBillDatCb_Click(null, null);            
        }

        /// <summary>
        /// Copies the name and tax number from the first selected row into the buyer fields and
        /// hides the list; an empty selection does nothing.
        /// </summary>
        private void CopInfoDispLv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Console.WriteLine(CopInfoDispLv.SelectedItems);
            if (CopInfoDispLv.SelectedItems != null && CopInfoDispLv.SelectedItems.Count > 0)
            {
                // fCanDispCopInfoLv is false only while the chosen name is written into
                // InputBuyerNameTb.
                fCanDispCopInfoLv = false;
                getGfmcStr = CopInfoDispLv.SelectedItems[0].SubItems[0].Text;
                InputBuyerNameTb.Text = getGfmcStr;
                fCanDispCopInfoLv = true;
                getGfshStr = CopInfoDispLv.SelectedItems[0].SubItems[1].Text;
                CopInfoDispLv.Visible = false;
            }
        }

        /// <summary>
        /// While the box has focus it is highlighted, the scan prompt is shown and timer4 is
        /// stopped; Leave clears the box and starts timer4 again.
        /// </summary>
        private void EleBillQrCodeOrgDatTb_Enter(object sender, EventArgs e)
        {
            EleBillQrCodeOrgDatTb.BackColor = Color.LightYellow;
            EleBillScannerTipsPanel.Visible = true;
            EleBillScannerTipsLab.Text = "请使用扫码枪扫码";
            EleBillScannerTipsLab.ForeColor = Color.DodgerBlue;
            timer4.Stop();
        }

        private void EleBillQrCodeOrgDatTb_Leave(object sender, EventArgs e)
        {
            EleBillQrCodeOrgDatTb.Text = "";
            EleBillQrCodeOrgDatTb.BackColor = Color.Wheat;
            EleBillScannerTipsPanel.Visible = false;
            EleBillScannerTipsLab.Text = "请点击开始扫码按钮";
            EleBillScannerTipsLab.ForeColor = Color.DeepPink;
            // Both tips panels are shown, which through their VisibleChanged handlers also shows
            // both hidden QR input boxes.
            ScannerTipsAreaPanel.Visible = EleBillScannerTipsAreaPanel.Visible = true;
            timer4.Enabled = true;
            timer4.Start();
        }

        /// <summary>
        /// Keeps the QR input box's visibility tied to its tips panel, for the e-bill page here and
        /// the invoice page below.
        /// </summary>
        private void EleBillScannerTipsAreaPanel_VisibleChanged(object sender, EventArgs e)
        {
            EleBillQrCodeOrgDatTb.Visible = EleBillScannerTipsAreaPanel.Visible;
        }

        private void ScannerTipsAreaPanel_VisibleChanged(object sender, EventArgs e)
        {
            InvoQrCodeRdRsltTb.Visible = ScannerTipsAreaPanel.Visible;
        }

        private void EleBillStartScanQrCodeBtn_Click(object sender, EventArgs e)
        {
            StartScanQrCodeHandler();
        }

        /// <summary>
        /// For WeChat input it sets up a local server and shows its QR dialog; for other ways it
        /// focuses the scan box of the current tab. A user without scan permission is refused
        /// unless their id is "001".
        /// </summary>
        private void StartScanQrCodeHandler()
        {
            if (opUserMsg.fScanInputPerm == false && opUserMsg.id != "001")
            {
                MessageBox.Show("您没有扫码录入的权限！\r\n请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (InputInvoInfoWay == InputInvoInfoWayEnum.WX_SCAN_INPUT)
            {
                // The address is chosen only once; later calls reuse ConnWxWsIp. SelIpIndex is
                // used if it fits the list, otherwise the first address; an empty list throws on
                // index 0 and is reported by the catch.
                if (string.IsNullOrEmpty(ConnWxWsIp))
                {
                    try
                    {
                        if (CurPcInuseIpv4List == null || CurPcInuseIpv4List.Count == 0)
                        {
                            CurPcInuseIpv4List = ComputerMsg.GetHardwareMsg.getCurInuseIpv4List();
                        }
                        if (CurPcInuseIpv4List.Count > SelIpIndex)
                        {
                            ConnWxWsIp = CurPcInuseIpv4List[SelIpIndex].ToString();
                        }
                        else
                        {
                            ConnWxWsIp = CurPcInuseIpv4List[0].ToString();
                        }
                        // The config file is written only when the stored address differs from the
                        // chosen one.
                        if (SystemConfigHelper.GetConfigData(sysCfgFileName, "WsIp", string.Empty) != ConnWxWsIp)
                        {
                            SystemConfigHelper.WriteConfigData(sysCfgFileName, "WsIp", ConnWxWsIp);
                        }                        
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("微信扫码录入功能打开失败！\r\n" + ee.Message + "\r\n请使用其他方式录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                
                if (WsServStartLinsten(ConnWxWsIp))
                {
                    // The using block also stores the new form in the field wsServQrCodeForm; the
                    // form is disposed once the modal dialog closes.
                    using (WsServQrCodeHelper.WsServQrCodeForm qrCodeForm = wsServQrCodeForm = new WsServQrCodeHelper.WsServQrCodeForm())
                    {
                        wsServQrCodeForm.FormClosed += this.wsServQrCodeForm_FormClosed;
                        WsServQrCodeHelper.WsServQrCodeForm.MainFrmRefreshWxConnQrcodeEvent += MainFrmRefreshWxConnQrcodeEventHandler;
                        wsServQrCodeForm.ShowDialog();
                    }
                }
            }
            else
            {
                if (MainTabControl.SelectedTab == InvoDatInputPage)
                {
                    InvoQrCodeRdRsltTb.Clear();
                    // Disabling the IME makes the scanner's keystrokes arrive as plain characters
                    // in the box.
                    InvoQrCodeRdRsltTb.ImeMode = ImeMode.Disable;
                    InvoQrCodeRdRsltTb.Focus();
                }
                else
                {
                    EleBillQrCodeOrgDatTb.Clear();
                    EleBillQrCodeOrgDatTb.ImeMode = ImeMode.Disable;
                    EleBillQrCodeOrgDatTb.Focus();
                }
            }
        }

        /// <summary>
        /// The sender argument carries a bool; only true restarts the listener, and the result is
        /// stored in WxServRestartOk. A non-bool sender makes the cast throw.
        /// </summary>
        private void MainFrmRefreshWxConnQrcodeEventHandler(object sender,EventArgs e)
        {            
            if (sender != null&&(bool)sender)
            {
                WxServRestartOk = RestartWsServLinsten();
                sender = null;
                System.Console.WriteLine("RestartWsServLinsten 刷新完成");
            }
        }
    }
}
