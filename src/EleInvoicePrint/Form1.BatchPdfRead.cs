/*
 * Imports a folder of electronic invoice files, in OFD or PDF form, into the invoice record table
 * in one batch. RdMultPdfFileProc loads the stored records once and then walks the files in
 * EleInvoOrigFileDir. For each file it reads invoice fields from the OFD XML, or from a PDF's QR
 * code and page text. It skips invoices that match either the stored records or invoices already
 * seen in this run, can copy the file to an archive folder, moves it to ProcFileMoveDir and stages
 * one row per invoice in memory. All staged rows are bulk-inserted after the loop, and four
 * counters go back through out parameters. The buyer name, buyer tax ID, buyer-mismatch flag and
 * archive path are class fields that each file iteration resets or overwrites.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Spire.Pdf;

using ElneTo.DatabaseHelp;

using Utility;
using Utilities;

namespace EleInvoicePrint
{
    public partial class Form1
    {
        /// <summary>
        /// Batch entry point. args must hold at least nine items, because args[8] is read for every
        /// stored invoice. Positions 0, 1, 2, 3 and 8 carry the 报销人员, 报销工号, 报销部门, 票据分类 and 凭证号
        /// values, which can also go into the archive file name. Positions 4 to 7 fill bz, lrrm,
        /// lrfs and lrrgh (or resv2). fConnFileServState must be true before a remote archive copy
        /// is attempted. On return, pdfProcCnt equals the number of rows staged for insert, not the
        /// number of files looked at.
        /// </summary>
        public void RdMultPdfFileProc(string[] args, bool fConnFileServState, out int pdfTotalCnt, out int pdfProcCnt, out int invoRepeatCnt, out int canNotRecogPdfCnt)
        {
            // Per-invoice fields. The top of each file iteration clears them, so a value from one
            // file never fills a gap in the next.
            string invoTypeStr = "";
            string invoCodeStr = "";
            string invoNoStr = "";
            string invoNoTaxAmntStr = "";
            string invoDateStr = "";
            string invoHashCodeStr = "";
            string invoTaxRateStr = "";
            string invoTaxAmntStr = "";
            string invoIncTaxAmntStr = "";
            string invoSellNameStr = "";
            string pdfContentStr = string.Empty;
            string QRCodeResultStr = string.Empty;
            string[] arrContentLine = null;
            // fGetQrCode is set when a first-page image decodes to text that contains a comma or
            // starts with "http". isOnlineQrCode marks the "http" case, which is resolved through
            // OnlieAnalyzeBcInvoData instead of being split locally.
            bool fGetQrCode = false;
            bool isOnlineQrCode = false;

            // A PDF is added to the total before it is loaded, so a PDF that fails to load counts
            // both here and as unrecognized. An OFD is added only after its XML has been read, so
            // OFD unzip or parse failures count only as unrecognized.
            int pdfTotalCntTmp = 0;  ////转换PDF文件的总数
            int invoRepeatCntTmp = 0;  ////重复发票的总数
            int canNotRecogPdfCntTmp = 0;  ////无法识别PDF文件的总数

            // These flags drive the line-by-line text parse. The buyer name comes from the first
            // name line, the buyer tax ID is taken only after that, and fGetSeperLine stops
            // further item rows once a tax rate is found.
            bool fGetBuyerMsgStr = false;  ////是否取得购方名称
            bool fGetNaShuiRenShiBieHao = false;  ////是否取得购方税号
            bool fGetSeperLine = false;  ////是否已取得税率

            // Every path below is built from this snapshot of the source folder, so all files are
            // read from and moved out of the same directory.
            string curOrigFileDir = EleInvoOrigFileDir;

            // Keys have the form "code,number". The list catches repeats inside this batch,
            // because staged rows are only written to the database after the loop and so are not
            // yet in dt.
            List<string> invoCodeCheckList = new List<string>();
            DataTable dt = new DataTable();
            // The whole record table is read once up front. Each duplicate check then runs
            // DataTable.Select on fpdm and fphm in memory instead of querying the database per
            // file.
            if (DbType == dbTypeEnum.SQLITE)
            {
                dt = SQLiteUtil.SQLiteHelper.GetTabAllRecord(SQLiteUtil.SQLiteHelper.RecDbFullName, "record");
            }
            else
            {
                dt = SqlServerHelp.GetTabAllRecord(SqlServerHelp.RecDatSqlConnStr, "record");
            }
            DataTable dtTmp = new DataTable();
            // The staging table follows one of two schemas. The old one uses InvoDbHeaderNameArr
            // plus resv2 and resv1, the new one uses InvoDbHeaderNameNewArr plus lrrgh and fpbclj.
            // The columns are added without a type, so every value is stored as a string. Any
            // column name assigned when a row is built must exist here, or the DataRow indexer
            // throws ArgumentException.
            if (fOldBillExpRecDb)
            {
                foreach (string colNameTmpStr in InvoDbHeaderNameArr)
                {
                    dtTmp.Columns.Add(colNameTmpStr);
                }
                dtTmp.Columns.Add("resv2");
                dtTmp.Columns.Add("resv1");
            }
            else
            {
                foreach (string colNameTmpStr in InvoDbHeaderNameNewArr)
                {
                    dtTmp.Columns.Add(colNameTmpStr);
                }
                dtTmp.Columns.Add("lrrgh");
                dtTmp.Columns.Add("fpbclj");
            }

            // Shared by the OFD, QR and text branches. Any branch that sets it logs the file to
            // RepeatFiles and skips to the next file, leaving the file in the source folder.
            bool isRepeatQRCode = false;  ////是否重复发票
            bool fBuyerChecked = false;  ////是否进行了购方信息核对
            int locIndex = 0, spacePos = 0;
            string invoHeJiStr = "";
            // fGetXiaoHejin is set once the 价税合计 amount has been read. The name-line parser uses
            // it to tell the two name lines apart: before the total a name line is the buyer,
            // after it the line is the seller.
            bool fGetXiaoHejin = false;
            bool fGetTaxAmnt = false;  ////是否已取得税额

            // Builds the suffix used when archived files are renamed. Example: with
            // RenameInvoFileOptStr "报销人员_报销部门", args[0] "A" and args[2] "B", the suffix is "_A_B".
            // Labels not listed below are ignored, and a label whose argument is empty adds
            // nothing. The parts follow the order of the option string.
            string saveRenameOptStr = "";
            if (!string.IsNullOrEmpty(RenameInvoFileOptStr))
            {
                foreach (string str in RenameInvoFileOptStr.Split('_'))
                {
                    ////如果包含有'报销人员'则重命名的名称包含报销人员
                    if (str == "报销人员" && !string.IsNullOrEmpty((args[0])))
                    {
                        saveRenameOptStr += "_" + args[0];
                    }
                    else if (str == "报销工号" && !string.IsNullOrEmpty((args[1])))
                    {
                        saveRenameOptStr += "_" + args[1];
                    }
                    else if (str == "报销部门" && !string.IsNullOrEmpty((args[2])))
                    {
                        saveRenameOptStr += "_" + args[2];
                    }
                    else if (str == "凭证号" && !string.IsNullOrEmpty((args[8])))
                    {
                        saveRenameOptStr += "_" + args[8];
                    }
                    else if (str == "票据分类" && !string.IsNullOrEmpty((args[3])))
                    {
                        saveRenameOptStr += "_" + args[3];
                    }
                }               
            }

            // A single PdfDocument is reused for every PDF. Each file is loaded into it and closed
            // again after its first page has been scanned.
            DirectoryInfo folder = new DirectoryInfo(curOrigFileDir);
            PdfDocument pdf = new PdfDocument();

            ////循环处理多个PDF文件
            foreach (FileInfo file in folder.GetFiles())
            {
                // Resets all per-file state, including the class fields getGfmcStr, getGfshStr and
                // fGfmcErr. Most text-parse branches only fill a field while it is still empty, so
                // a leftover value would block extraction for the next file.
                invoTypeStr = "";
                invoCodeStr = "";
                invoNoStr = "";
                invoNoTaxAmntStr = "";
                invoDateStr = "";
                invoHashCodeStr = "";
                invoTaxRateStr = "";
                invoTaxAmntStr = "";
                invoIncTaxAmntStr = "";
                invoSellNameStr = "";

                getGfmcStr = "";
                getGfshStr = "";

                isRepeatQRCode = false;
                fBuyerChecked = false;
                isOnlineQrCode = false;
                spacePos = 0;
                fGetXiaoHejin = false;
                fGetSeperLine = false;
                fGetBuyerMsgStr = false;
                fGetNaShuiRenShiBieHao = false;
                fGfmcErr = false;
                locIndex = 0;
                invoHeJiStr = "";
                fGetTaxAmnt = false;

                // The extension is compared in upper case, so ".ofd" and ".OFD" both take this
                // branch. Files that are neither OFD nor PDF fall through with an empty invoice
                // number and are skipped without any log entry.
                if (file.Extension.ToUpper() == ".OFD")
                {
                    string unzipOfdFileFullName = "";

                    ////文件是否合法就由是否能正确解压来判断
                    try
                    {
                        // A file that cannot be unzipped is treated as invalid. It is logged to
                        // CanNotRecognizeFile, counted as unrecognized and moved to
                        // ProcFileMoveDir so it is not picked up again. A failed move is only
                        // written to ErrLogFile.
                        unzipOfdFileFullName = OfdFileOpHelper.UnzipOfdInvoFile(Path.Combine(curOrigFileDir, file.Name), TempFilePath);
                    }
                    catch (Exception ex)
                    {
                        AppendNewData2TxtFile(CanNotRecognizeFile, "ODF文件名：" + file.Name + "\t\t 原因：" + ex.Message);
                        canNotRecogPdfCntTmp++;

                        try
                        {
                            System.IO.File.Move((curOrigFileDir + "\\" + file.Name), (ProcFileMoveDir + "\\" + file.Name));
                        }
                        catch (Exception ex1)
                        {
                            AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "文件移动失败，文件名：" + file.Name + "\t\t 失败原因：" + ex1.Message);
                        }
                        continue;
                    }

                    XmlDocument root = new XmlDocument();

                    try
                    {
                        // Each tag is read as list[0].InnerXml. When a tag is missing, XmlNodeList
                        // returns null for index 0 and the property access throws
                        // NullReferenceException. The catch below then handles it like a bad file:
                        // the file is logged, counted and moved.
                        root.Load(unzipOfdFileFullName);
                        XmlNodeList GraphCodeList = root.GetElementsByTagName("fp:GraphCode");
                        string GraphCodeTmpStr = GraphCodeList[0].InnerXml;
                        // The GraphCode text is comma-separated, and its second field is matched
                        // against the trimmed keys of ExtInvoTypeDic. With fewer than six fields,
                        // or no matching key, invoTypeStr stays empty and the file is still
                        // processed.
                        string[] arrStr = GraphCodeTmpStr.Split(',');
                        if (arrStr.Length >= 6)
                        {
                            foreach (var typeSet in ExtInvoTypeDic)
                            {
                                if (typeSet.Key.Trim().Equals(arrStr[1].Trim()))
                                {
                                    invoTypeStr = typeSet.Value;
                                    break;
                                }
                            }
                        }
                        // Code and number are read before the duplicate check, so the remaining
                        // tags are read only for invoices that are not already known.
                        XmlNodeList fpdmNodeList = root.GetElementsByTagName("fp:InvoiceCode");
                        invoCodeStr = fpdmNodeList[0].InnerXml;
                        XmlNodeList fphmNodeList = root.GetElementsByTagName("fp:InvoiceNo");
                        invoNoStr = fphmNodeList[0].InnerXml;

                        ////还需验证发票代码与发票号码是否已经存入数据库
                        if (invoCodeCheckList.Contains(invoCodeStr + "," + invoNoStr))
                        {
                            isRepeatQRCode = true;
                        }
                        else
                        {
                            // Single quotes are doubled so a quote inside a code or number cannot
                            // break the DataTable.Select filter expression.
                            DataRow[] drrr = dt.Select("fpdm='" + invoCodeStr.Replace("'", "''") + "' and fphm='" + invoNoStr.Replace("'", "''") + "'");
                            if (drrr != null && drrr.Length > 0)
                            {
                                isRepeatQRCode = true;
                            }
                            else
                            {
                                XmlNodeList kprqNodeList = root.GetElementsByTagName("fp:IssueDate");
                                string invoDateTmpStr = kprqNodeList[0].InnerXml;
                                // Normalises a date of the form yyyy年MM月dd日 to yyyy-MM-dd. A date
                                // without 年 is kept as written.
                                if (invoDateTmpStr.Contains("年"))
                                {
                                    invoDateTmpStr = invoDateTmpStr.Replace("年", "-").Replace("月", "-").Replace("日", "");
                                }
                                invoDateStr = invoDateTmpStr;

                                XmlNodeList jymNodeList = root.GetElementsByTagName("fp:InvoiceCheckCode");
                                invoHashCodeStr = jymNodeList[0].InnerXml;

                                XmlNodeList bhsjeNodeList = root.GetElementsByTagName("fp:TaxExclusiveTotalAmount");
                                invoNoTaxAmntStr = bhsjeNodeList[0].InnerXml;

                                XmlNodeList hjjeNodeList = root.GetElementsByTagName("fp:TaxInclusiveTotalAmount");
                                invoIncTaxAmntStr = hjjeNodeList[0].InnerXml;

                                XmlNodeList slNodeList = root.GetElementsByTagName("fp:TaxScheme");
                                invoTaxRateStr = slNodeList[0].InnerXml;

                                XmlNodeList seNodeList = root.GetElementsByTagName("fp:TaxTotalAmount");
                                invoTaxAmntStr = seNodeList[0].InnerXml;

                                XmlNodeList xfmcNodeList = root.GetElementsByTagName("fp:SellerName");
                                invoSellNameStr = xfmcNodeList[0].InnerXml;

                                // The buyer name and tax ID go into the class fields that the
                                // buyer check further down reads. OFD files therefore skip the
                                // text-based buyer extraction.
                                XmlNodeList gfmcNodeList = root.GetElementsByTagName("fp:BuyerName");
                                getGfmcStr = gfmcNodeList[0].InnerXml;

                                XmlNodeList gfshNodeList = root.GetElementsByTagName("fp:BuyerTaxID");
                                getGfshStr = gfshNodeList[0].InnerXml;
                            }
                        }

                        // Counted only after the XML has been read successfully. Duplicates count
                        // toward the total too.
                        pdfTotalCntTmp++;

                        // An OFD duplicate is counted and logged but not moved, so it stays in the
                        // source folder for the next run.
                        if (isRepeatQRCode)
                        {
                            invoRepeatCntTmp++;
                            AppendNewData2TxtFile(RepeatFiles, "发票文件名：" + file.Name + "\t发票代码：" + invoCodeStr + "\t发票号码：" + invoNoStr);
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any parse or lookup error is treated like an unzip failure: the file is
                        // logged, counted as unrecognized and moved out of the source folder.
                        AppendNewData2TxtFile(CanNotRecognizeFile, "ODF文件名：" + file.Name + "\t\t 原因：" + ex.Message);
                        canNotRecogPdfCntTmp++;

                        try
                        {
                            System.IO.File.Move((curOrigFileDir + "\\" + file.Name), (ProcFileMoveDir + "\\" + file.Name));
                        }
                        catch (Exception ex1)
                        {
                            AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "文件移动失败，文件名：" + file.Name + "\t\t 失败原因：" + ex1.Message);
                        }
                        continue;
                    }
                }
                else if (file.Extension.ToUpper() == ".PDF")
                {
                    // Unlike OFD files, PDFs that fail at any stage below are not moved; they stay
                    // in the source folder.
                    pdfTotalCntTmp++;

                    try
                    {
                        pdf.LoadFromFile(Path.Combine(curOrigFileDir, file.Name));
                    }
                    catch (Exception ex)
                    {
                        AppendNewData2TxtFile(CanNotRecognizeFile, "PDF文件名：" + file.Name + "\t\t 原因：" + ex.Message);
                        canNotRecogPdfCntTmp++;
                        continue;
                    }

                    // fGetPdfText becomes true when the QR code yields a recognised invoice type,
                    // or when the page text names an electronic invoice. If it is still false
                    // after both stages, the file is reported as unrecognized.
                    bool fGetPdfText = false;

                    List<Image> imageStringList = new List<Image>();

                    try
                    {
                        // Only the first page is searched for a QR code.
                        PdfPageBase page = pdf.Pages[0];

                        fGetQrCode = false;
                        QRCodeResultStr = string.Empty;

                        Image[] images = page.ExtractImages();

                        if ((images != null) && (images.Length > 0))
                        {
                            foreach (Image image in images)
                            {
                                // Each embedded image is re-encoded as PNG into memory and passed
                                // to ReadQRCode. The first decoded text that contains a comma, or
                                // starts with "http" (case-insensitive), ends the search. Any
                                // other decoded text is ignored.
                                using (MemoryStream ms = new System.IO.MemoryStream())
                                {
                                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                QRCodeResultStr = ReadQRCode(ms);
                                if (!QRCodeResultStr.Equals(string.Empty))
                                {
                                    if (QRCodeResultStr.Contains(","))
                                    {
                                        fGetQrCode = true;
                                        ms.Flush();
                                        break;
                                    }
                                    else if (QRCodeResultStr.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                                    {
                                        isOnlineQrCode = true;
                                        fGetQrCode = true;
                                        break;
                                    }
                                }
                                ms.Flush();
                                }
                            }
                            // All extracted images are disposed here, including when the search
                            // stopped early at a match.
                            foreach (Image image in images)
                            {
                                image.Dispose();
                            }

                            if (fGetQrCode)
                            {
                                if (isOnlineQrCode)
                                {
                                    // For an online QR code the fields come from the remote
                                    // lookup. The check code gets ",shenzhen" appended, and no tax
                                    // rate is set here. If the lookup returns null, all fields
                                    // stay empty and the text stage below does the work.
                                    // fGetPdfText stays false on this path, so the text stage
                                    // still re-derives invoTypeStr from the page text.
                                    BcInvoVeriRetValClass retVal = OnlieAnalyzeBcInvoData(QRCodeResultStr);

                                    if (retVal != null)
                                    {
                                        invoTypeStr = retVal.InvoType;
                                        invoCodeStr = retVal.InvoCode;
                                        invoNoStr = retVal.InvoNo;
                                        invoNoTaxAmntStr = retVal.InvoNoTaxAmnt;
                                        invoDateStr = retVal.InvoDate;
                                        invoHashCodeStr = retVal.InvoHashCode + "," + "shenzhen";
                                        invoTaxAmntStr = retVal.InvoTaxAmnt;
                                        invoIncTaxAmntStr = retVal.InvoIncTaxAmnt;
                                        invoSellNameStr = retVal.SellerName;
                                        getGfmcStr = retVal.BuyerName;

                                        ////还需验证发票代码与发票号码是否已经存入数据库
                                        DataRow[] drOnline = dt.Select("fpdm='" + (invoCodeStr ?? "").Replace("'", "''") + "' and fphm='" + (invoNoStr ?? "").Replace("'", "''") + "'");
                                        if (invoCodeCheckList.Contains(invoCodeStr + "," + invoNoStr) || (drOnline != null && drOnline.Length > 0))
                                        {
                                            invoRepeatCntTmp++;
                                            AppendNewData2TxtFile(RepeatFiles, "发票文件名：" + file.Name + "\t发票代码：" + invoCodeStr + "\t发票号码：" + invoNoStr);
                                            continue;
                                        }
                                    }

                                }
                                else
                                {
                                    // Local QR layout, by position: 1 is the type key, 2 the code,
                                    // 3 the number, 4 the amount, 5 the date and 6 an optional
                                    // check code. Example: "x,K,C,N,100.00,12345678,H" gives code
                                    // C, number N, date "1234-56-78" and check code H, with K
                                    // looked up in ExtInvoTypeDic.
                                    string[] resultStringArr = QRCodeResultStr.Split(',');

                                    if (resultStringArr.Length >= 6)
                                    {
                                        invoCodeStr = resultStringArr[2].Trim();
                                        invoNoStr = resultStringArr[3].Trim();

                                        ////还需验证发票代码与发票号码是否已经存入数据库
                                        if (invoCodeCheckList.Contains(invoCodeStr + "," + invoNoStr))
                                        {
                                            isRepeatQRCode = true;
                                        }
                                        else
                                        {
                                            DataRow[] drrr = dt.Select("fpdm='" + invoCodeStr.Replace("'", "''") + "' and fphm='" + invoNoStr.Replace("'", "''") + "'");
                                            if (drrr != null && drrr.Length > 0)
                                            {
                                                isRepeatQRCode = true;
                                            }
                                        }
                                        if (isRepeatQRCode)
                                        {
                                            invoRepeatCntTmp++;
                                            AppendNewData2TxtFile(RepeatFiles, "发票文件名：" + file.Name + "\t发票代码：" + invoCodeStr + "\t发票号码：" + invoNoStr);
                                            continue;
                                        }

                                        // If the type key is not in ExtInvoTypeDic, only code and
                                        // number are kept from the QR code. fGetPdfText stays
                                        // false, and the text fallback below tries to fill the
                                        // rest.
                                        bool fFindInvoTypeEn = false;
                                        foreach (var typeSet in ExtInvoTypeDic)
                                        {
                                            if (typeSet.Key.Trim().Equals(resultStringArr[1].Trim()))
                                            {
                                                // InputInvoTypeCode is a class field. It is
                                                // overwritten here and read again right below to
                                                // choose the field layout.
                                                InputInvoTypeCode = typeSet.Key;
                                                invoTypeStr = typeSet.Value;
                                                fFindInvoTypeEn = true;
                                                break;
                                            }
                                        }
                                        if (fFindInvoTypeEn)
                                        {
                                            fGetPdfText = true;
                                            // For ZZS_DZPTFP_EXT the fourth QR field is the
                                            // tax-inclusive total and the date is the first eight
                                            // characters of the fifth field. For every other type
                                            // the fourth field is the pre-tax amount and the fifth
                                            // field is used whole. Substring(0, 8) throws if that
                                            // field is shorter than eight characters, and the
                                            // outer catch then reports the file as unrecognized.
                                            if (InputInvoTypeCode == InvoTpyeEnum.ZZS_DZPTFP_EXT)
                                            {
                                                invoIncTaxAmntStr = resultStringArr[4];
                                            }
                                            else
                                            {
                                                invoNoTaxAmntStr = resultStringArr[4];
                                            }
                                            if (InputInvoTypeCode == InvoTpyeEnum.ZZS_DZPTFP_EXT)
                                            {
                                                invoDateStr = resultStringArr[5].Substring(0, 8);
                                            }
                                            else
                                            {
                                                invoDateStr = resultStringArr[5];
                                            }
                                            // Only an eight-character date is reformatted, for
                                            // example "12345678" becomes "1234-56-78". Any other
                                            // length is stored as it is.
                                            if (invoDateStr.Length == 8)
                                            {
                                                invoDateStr = invoDateStr.Substring(0, 4) + "-" + invoDateStr.Substring(4, 2) + "-" + invoDateStr.Substring(6, 2);
                                            }
                                            invoHashCodeStr = resultStringArr.Length > 6 ? resultStringArr[6] : "";
                                        }
                                    }
                                    else if ((resultStringArr.Length == 5) && (resultStringArr[0].Trim().Length == 12))
                                    {
                                        // A five-field QR code whose first field is twelve
                                        // characters long is read as DFTY_DZPTFP, in the order
                                        // code, number, date, tax-inclusive total, check code. The
                                        // type name is found by comparing each dictionary key with
                                        // the enum value.
                                        InputInvoTypeCode = InvoTpyeEnum.DFTY_DZPTFP;
                                        foreach (var typeSet in ExtInvoTypeDic)
                                        {
                                            if (typeSet.Key.Trim().Equals(InputInvoTypeCode))
                                            {
                                                invoTypeStr = typeSet.Value;
                                                break;
                                            }
                                        }

                                        invoCodeStr = resultStringArr[0].Trim();
                                        invoNoStr = resultStringArr[1].Trim();
                                        invoDateStr = resultStringArr[2].Trim();
                                        if (invoDateStr.Length == 8)
                                        {
                                            invoDateStr = invoDateStr.Substring(0, 4) + "-" + invoDateStr.Substring(4, 2) + "-" + invoDateStr.Substring(6, 2);
                                        }
                                        invoIncTaxAmntStr = resultStringArr[3].Trim();
                                        invoHashCodeStr = resultStringArr[4];

                                        fGetPdfText = true;
                                    }
                                }
                            }
                        }

                        // Closing the document releases it before the next file is loaded into the
                        // same PdfDocument. Any exception in this block counts the file as
                        // unrecognized and skips it.
                        imageStringList.Clear();
                        images = null;
                        pdf.Close();
                    }
                    catch (Exception ex)
                    {
                        AppendNewData2TxtFile(CanNotRecognizeFile, "PDF文件名：" + file.Name + "\t\t 原因：" + ex.Message);
                        canNotRecogPdfCntTmp++;
                        continue;
                    }

                    try
                    {
                        // The full page text is read separately from the QR scan, so text-derived
                        // fields can fill whatever the QR code left empty.
                        pdfContentStr = getPdfFullContent(curOrigFileDir + "\\" + file.Name);

                        ////？是转换失败及不知名的字符
                        if (pdfContentStr.Contains("?"))
                        {
                            pdfContentStr = pdfContentStr.Replace("?", "");
                        }

                        // The text must contain one of 增值税, 普通 or 通用, and also both 电子 and 发票.
                        // Otherwise fGetPdfText keeps whatever the QR stage set.
                        if (pdfContentStr.Contains("增值税") || pdfContentStr.Contains("普通") || pdfContentStr.Contains("通用"))
                        {
                            ////这里识别的是电子发票
                            if (pdfContentStr.Contains("电子") && pdfContentStr.Contains("发票"))
                            {
                                if (pdfContentStr != string.Empty)
                                {
                                    // Lines are split on CRLF only, so the parsing below assumes
                                    // getPdfFullContent uses that line separator.
                                    arrContentLine = pdfContentStr.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                    // This fallback runs only when the QR stage did not produce a
                                    // recognised type. Here the text supplies the type and, if
                                    // still missing, the code and number, and the duplicate check
                                    // is repeated on those values.
                                    if (!fGetPdfText)
                                    {
                                        ////二维码识别失败，则要以这里取得的发票号码，发票代码等信息判断发票是否重复

                                        if (pdfContentStr.Contains("增值税"))
                                        {
                                            // Text containing 增值税 becomes the ordinary or special
                                            // VAT e-invoice type, and 增值税 alone leaves the type
                                            // unchanged. Text that passed the gate through 普通 or
                                            // 通用 but has no 增值税 becomes 区块链电子发票.
                                            if (pdfContentStr.Contains("普通发票"))
                                            {
                                                invoTypeStr = "增值税电子普通发票";
                                            }
                                            else if (pdfContentStr.Contains("专用发票"))
                                            {
                                                invoTypeStr = "增值税电子专用发票";
                                            }
                                        }
                                        else
                                        {
                                            invoTypeStr = "区块链电子发票";
                                        }
                                        ////发票代码，发票号码在二维码识别有问题，或无二维码的情况

                                        if (invoCodeStr.Trim() == "" || invoNoStr.Trim() == "")
                                        {
                                            // Scans for the 发票代码 and 发票号码 lines and stops as soon
                                            // as both values are non-empty. The value after an
                                            // ASCII colon is tried first, then the value after a
                                            // full-width colon. A code is cut to 12 characters and
                                            // a number to 10. Example: "发票代码:1234567890123" gives
                                            // "123456789012".
                                            foreach (string line in arrContentLine)
                                            {
                                                ////发票代码
                                                if (line.Contains("发票代码"))
                                                {
                                                    if (!fGetPdfText)
                                                    {
                                                        string[] propArry = line.Trim().Split(new char[] { ':' });
                                                        if (propArry.Length < 2)
                                                        {
                                                            propArry = line.Trim().Split(new char[] { '：' });
                                                        }
                                                        if (propArry.Length >= 2)
                                                        {
                                                            invoCodeStr = propArry[1].Trim();
                                                            if (invoCodeStr.Length > 12)
                                                            {
                                                                invoCodeStr = propArry[1].Trim().Substring(0, 12).Trim();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // With no colon, TrimStart strips any leading
                                                            // characters that belong to the label's character
                                                            // set, not the label as a whole word. Example: "发票代码
                                                            // 123" is trimmed to " 123", and Trim then gives
                                                            // "123".
                                                            invoCodeStr = line.Trim().TrimStart("发票代码:".ToCharArray());
                                                            invoCodeStr = invoCodeStr.TrimStart("发票代码：".ToCharArray()).Trim();
                                                            invoCodeStr = invoCodeStr.Substring(0, Math.Min(12, invoCodeStr.Length)).Trim();
                                                        }
                                                    }
                                                }
                                                ////发票号码
                                                else if (line.Contains("发票号码"))
                                                {
                                                    if (!fGetPdfText)
                                                    {
                                                        string[] propArry = line.Trim().Split(new char[] { ':' });
                                                        if (propArry.Length < 2)
                                                        {
                                                            propArry = line.Trim().Split(new char[] { '：' });
                                                        }
                                                        if (propArry.Length >= 2)
                                                        {
                                                            invoNoStr = propArry[1].Trim();
                                                            if (invoNoStr.Length > 10)
                                                            {
                                                                invoNoStr = invoNoStr.Substring(0, 10);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            invoNoStr = line.Trim().TrimStart("发票号码:".ToCharArray());
                                                            invoNoStr = invoNoStr.TrimStart("发票号码：".ToCharArray()).Trim();
                                                            invoNoStr = invoNoStr.Substring(0, Math.Min(10, invoNoStr.Length)).Trim();
                                                        }
                                                    }
                                                }
                                                if (invoCodeStr.Trim() != "" && invoNoStr.Trim() != "")
                                                {
                                                    break;
                                                }
                                            }

                                            // The duplicate check repeats with the text-derived
                                            // code and number, using the same batch list and
                                            // stored-record lookup as the QR path.
                                            if (invoCodeCheckList.Contains(invoCodeStr + "," + invoNoStr))
                                            {
                                                isRepeatQRCode = true;
                                            }
                                            else
                                            {
                                                DataRow[] drrr = dt.Select("fpdm='" + invoCodeStr.Replace("'", "''") + "' and fphm='" + invoNoStr.Replace("'", "''") + "'");
                                                if (drrr != null && drrr.Length > 0)
                                                {
                                                    isRepeatQRCode = true;
                                                }
                                            }
                                            if (isRepeatQRCode)
                                            {
                                                invoRepeatCntTmp++;
                                                AppendNewData2TxtFile(RepeatFiles, "发票文件名：" + file.Name + "\t发票代码：" + invoCodeStr + "\t发票号码：" + invoNoStr);
                                                continue;
                                            }
                                        }
                                    }

                                    // Second pass over every line. Each line is tried as the issue
                                    // date, then the check code, and otherwise as an item row, a
                                    // 合计 row, a 价税合计 row, a name line or a taxpayer-ID line. Most
                                    // branches fill a field only while it is empty, so values from
                                    // the QR code or the online lookup take precedence over the
                                    // text.
                                    try
                                    {
                                        foreach (string line in arrContentLine)
                                        {
                                            if (line != null)
                                            {
                                                if (!string.IsNullOrEmpty(line))
                                                {
                                                    // Counts ASCII '*' characters. The item-row test
                                                    // below needs at least two of them on a line.
                                                    locIndex = 0; spacePos++; int asteriskCount = Regex.Matches(line, "\\*").Count;
                                                    if (line.Contains("开票日期"))
                                                    {
                                                        if (string.IsNullOrEmpty(invoDateStr))
                                                        {
                                                            // Takes everything after 开票日期, then removes colons,
                                                            // 年, 月, 日 and spaces. Example: "开票日期：1234年56月78日"
                                                            // becomes "12345678" and then "1234-56-78". The date
                                                            // is only parsed while invoDateStr is empty, so a
                                                            // date from the QR code wins.
                                                            locIndex = line.IndexOf("开票日期");
                                                            string invoDateTmpStr = line.Substring(locIndex + "开票日期".Length, line.Length - locIndex - "开票日期".Length);
                                                            invoDateTmpStr = invoDateTmpStr.Replace(":", "").Replace("：", "").Trim();
                                                            invoDateTmpStr = invoDateTmpStr.Replace("年", "").Replace("月", "").Replace("日", "").Trim();
                                                            invoDateTmpStr = invoDateTmpStr.Replace(" ", "");
                                                            if (invoDateTmpStr.Length == 8)
                                                            {
                                                                invoDateStr = invoDateTmpStr.Substring(0, 4) + "-" + invoDateTmpStr.Substring(4, 2) + "-" + invoDateTmpStr.Substring(6, 2);
                                                            }
                                                            else
                                                            {
                                                                //// 提取数字字符串
                                                                string digits = "";
                                                                // Fallback that keeps only the ASCII digits. Exactly
                                                                // eight digits are reformatted as yyyy-MM-dd. Any
                                                                // other count, for example "1234/5/6" giving
                                                                // "123456", is stored as the bare digits.
                                                                foreach (var c in invoDateTmpStr)
                                                                {
                                                                    if (c >= '0' && c <= '9')
                                                                    { digits += c.ToString(); }
                                                                }
                                                                invoDateStr = digits;
                                                                if (invoDateStr.Length == 8)
                                                                {
                                                                    invoDateStr = invoDateStr.Substring(0, 4) + "-" + invoDateStr.Substring(4, 2) + "-" + invoDateStr.Substring(6, 2);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (line.Contains("校") && line.Contains("验") && line.Contains("码"))
                                                    {
                                                        // The check code is the text after "码" plus a
                                                        // following colon, if there is one, with all spaces
                                                        // removed. Example: "校验码: 12345 67890" gives
                                                        // "1234567890". The three characters are tested
                                                        // separately, so they need not sit next to each
                                                        // other on the line.
                                                        if (string.IsNullOrEmpty(invoHashCodeStr))
                                                        {
                                                            string line_tmp = line.Trim();
                                                            string tstr;
                                                            if ((line.Contains("码:")))
                                                            {
                                                                tstr = "码:";
                                                            }
                                                            else if ((line.Contains("码：")))
                                                            { tstr = "码："; }
                                                            else
                                                            { tstr = "码"; }
                                                            locIndex = line_tmp.IndexOf("码") + tstr.Length;
                                                            invoHashCodeStr = line_tmp.Substring(locIndex, line_tmp.Length - locIndex).Trim().Replace(" ", "");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ////税率所在行
                                                        if (asteriskCount >= 2 & !fGetSeperLine)
                                                        {
                                                            // An item row has at least two '*' and a percent
                                                            // sign, 不征税 or 免税. Once a rate has been taken, later
                                                            // item rows are skipped whole by the continue
                                                            // statements.
                                                            if (line.Contains("%") || line.Contains("不征税") || line.Contains("免税"))
                                                            {
                                                                if (!string.IsNullOrEmpty(invoTaxRateStr))
                                                                {
                                                                    continue;
                                                                }
                                                                else
                                                                {
                                                                    // The text rates 不征税 and 免税 are stored as they are,
                                                                    // and fGetSeperLine is set. That also stops the rate
                                                                    // being worked out from amounts after the loop.
                                                                    if (line.Contains("不征税"))
                                                                    {
                                                                        invoTaxRateStr = "不征税";
                                                                        fGetSeperLine = true;
                                                                        continue;
                                                                    }
                                                                    else if (line.Contains("免税"))
                                                                    {
                                                                        invoTaxRateStr = "免税";
                                                                        fGetSeperLine = true;
                                                                        continue;
                                                                    }
                                                                }

                                                                ////标准的普票与专票
                                                                string[] strEnd = Regex.Replace(line.Trim(), @"\s{2,}", ",").Split(',');
                                                                // The row is split into columns wherever two or more
                                                                // whitespace characters occur. The first column that
                                                                // contains '%' gives the rate.
                                                                foreach (string lineTmpStr in strEnd)
                                                                {
                                                                    ////判断一下是否有％
                                                                    if (lineTmpStr.Contains("%"))
                                                                    {
                                                                        if (lineTmpStr.Contains("."))
                                                                        {
                                                                            string invoTaxRateTmp = lineTmpStr.Trim();
                                                                            // For a column with a decimal point, the two
                                                                            // characters just before '%' are read as the rate.
                                                                            // Example: "100.00 13%" reads "13", giving "13%".
                                                                            // When an amount runs straight into a one-digit
                                                                            // rate, as in "100.053%", the two characters are
                                                                            // "53". Since 53 > 20, the modulo takes it to 3,
                                                                            // giving "3%".
                                                                            int invoTaxRateIndexTmp = invoTaxRateTmp.IndexOf("%") - 2;
                                                                            string invoTaxRateNumTmp = invoTaxRateTmp.Substring(invoTaxRateIndexTmp, invoTaxRateTmp.Length - invoTaxRateIndexTmp - 1).Trim();
                                                                            int shuiLvIntNum = 0;
                                                                            int.TryParse(invoTaxRateNumTmp, out shuiLvIntNum);
                                                                            if (shuiLvIntNum > 20)
                                                                            {
                                                                                shuiLvIntNum = shuiLvIntNum % 10;
                                                                            }
                                                                            invoTaxRateStr = shuiLvIntNum.ToString() + "%";
                                                                        }
                                                                        else
                                                                        {
                                                                            // A column without a decimal point, such as "13%",
                                                                            // is stored as the rate unchanged.
                                                                            invoTaxRateStr = lineTmpStr.Trim();
                                                                        }
                                                                        fGetSeperLine = true;
                                                                        break;
                                                                    }
                                                                }
                                                                // An item row is fully handled here, so the 合计, name
                                                                // and tax-ID checks are skipped for it.
                                                                continue;
                                                            }
                                                        }
                                                        ////全电票识别
                                                        if (line.Contains("合") && line.Contains("计") && !line.Contains("价") && !line.Contains("税"))
                                                        {
                                                            // A 合计 row without 价 or 税 holds the pre-tax total
                                                            // and the tax total. In the first parse, the first
                                                            // numeric column is the amount and the second is the
                                                            // tax. The flags record which of the two have been
                                                            // seen, and isNeedInnoNumCmp marks a lone currency
                                                            // sign whose number is in the next column.
                                                            bool isGetInvoNoTaxAmnt = false;
                                                            bool isGetInvoTaxAmnt = false;
                                                            bool isNeedInnoNumCmp = false;
                                                            decimal invoNoTaxAmntDigit = new decimal(0.00);
                                                            decimal invoTaxAmntDigit = new decimal(0.00);
                                                            string amntTmpStr = "";
                                                            string[] strEnd;
                                                            // A '*' on the total row sets the rate to "***" and
                                                            // the tax to "*" and counts the tax as found. A tax
                                                            // value of "*" also stops the rate calculation after
                                                            // the loop.
                                                            if (line.Contains("*"))
                                                            {
                                                                invoTaxRateStr = "***";
                                                                invoTaxAmntStr = "*";
                                                                isGetInvoTaxAmnt = true;
                                                            }
                                                            try
                                                            {
                                                                // Keeps the text after "计", with either kind of
                                                                // colon stripped. It is then split on runs of two or
                                                                // more whitespace characters, and each column has a
                                                                // leading ￥ or ¥ removed.
                                                                amntTmpStr = line.Trim();
                                                                locIndex = amntTmpStr.IndexOf("计");
                                                                amntTmpStr = amntTmpStr.Substring(locIndex + 1, amntTmpStr.Length - locIndex - 1).Trim();
                                                                amntTmpStr = amntTmpStr.TrimStart(new char[] { ':' }).TrimStart(new char[] { '：' }).Trim();
                                                                //// 单独一行没有“小写”等字符，没有区分金额还是税额

                                                                strEnd = Regex.Replace(amntTmpStr.Trim(), @"\s{2,}", ",").Split(',');
                                                                foreach (string lineTmpStr in strEnd)
                                                                {
                                                                    amntTmpStr = lineTmpStr.TrimStart(new char[] { '￥' }).TrimStart(new char[] { '¥' }).Trim();
                                                                    if (Utility.UtilityHeper.StrIsNum(amntTmpStr))
                                                                    {
                                                                        // The first numeric column becomes the pre-tax
                                                                        // amount only if none was set earlier, but it is
                                                                        // always parsed into invoNoTaxAmntDigit for the
                                                                        // comparison below. Example: "合    计    ¥100.00
                                                                        // ¥13.00" gives an amount of 100.00 and, because
                                                                        // 13.00 is smaller, a tax of 13.00.
                                                                        if (!isGetInvoNoTaxAmnt)
                                                                        {
                                                                            isGetInvoNoTaxAmnt = true;
                                                                            if (string.IsNullOrEmpty(invoNoTaxAmntStr))
                                                                            {
                                                                                invoNoTaxAmntStr = amntTmpStr;
                                                                            }
                                                                            decimal.TryParse(invoNoTaxAmntStr, out invoNoTaxAmntDigit);
                                                                            continue;
                                                                        }
                                                                        else
                                                                        {
                                                                            isGetInvoTaxAmnt = true;
                                                                            decimal.TryParse(amntTmpStr, out invoTaxAmntDigit);
                                                                            if (invoNoTaxAmntDigit > invoTaxAmntDigit)
                                                                            {
                                                                                if (!string.IsNullOrEmpty(invoTaxAmntStr))
                                                                                {
                                                                                    break;
                                                                                }
                                                                                invoTaxAmntStr = amntTmpStr;
                                                                                fGetTaxAmnt = true;
                                                                                break;
                                                                            }
                                                                            else
                                                                            {
                                                                                // When the second number is not smaller than the
                                                                                // first, an empty tax field takes the first number,
                                                                                // formatted from the parsed decimal. The pre-tax
                                                                                // field takes the second number only if it is still
                                                                                // empty, and it is usually already set from the
                                                                                // first column.
                                                                                if (string.IsNullOrEmpty(invoTaxAmntStr))
                                                                                {
                                                                                    invoTaxAmntStr = invoNoTaxAmntDigit.ToString();
                                                                                    fGetTaxAmnt = true;
                                                                                }
                                                                                if (!string.IsNullOrEmpty(invoNoTaxAmntStr))
                                                                                {
                                                                                    break;
                                                                                }
                                                                                invoNoTaxAmntStr = amntTmpStr;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        ////连续3个＊的情况
                                                                        int asCountTmp = Regex.Matches(amntTmpStr, @"＊").Count;
                                                                        // A non-numeric column with exactly three full-width
                                                                        // '＊', or exactly three ASCII '*', means no tax. The
                                                                        // tax is set to "0" if it is still empty.
                                                                        if (asCountTmp == 3)
                                                                        {
                                                                            if (string.IsNullOrEmpty(invoTaxAmntStr))
                                                                            {
                                                                                invoTaxAmntStr = "0";
                                                                                fGetTaxAmnt = true;
                                                                            }
                                                                        }
                                                                        else if (((amntTmpStr.Length - amntTmpStr.Replace("*", "").Length) == 3))
                                                                        {
                                                                            if (string.IsNullOrEmpty(invoTaxAmntStr))
                                                                            {
                                                                                invoTaxAmntStr = "0";
                                                                                fGetTaxAmnt = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                // Errors in the first parse are only written to the
                                                                // console, and the fallback parse below then runs.
                                                                Console.WriteLine(ex.Message);
                                                            }

                                                            // Fallback when the amount or the tax is still
                                                            // missing. It re-splits the whole line, 合计 label
                                                            // included. If the line has no currency sign,
                                                            // numeric columns are taken in order as amount and
                                                            // then tax. Otherwise only columns that carry ￥ or ¥
                                                            // are used, and a column that is just the sign means
                                                            // the next column holds the number.
                                                            if ((!isGetInvoNoTaxAmnt || !isGetInvoTaxAmnt))
                                                            {
                                                                strEnd = Regex.Replace(line.Trim(), @"\s{2,}", ",").Split(',');
                                                                foreach (string lineTmpStr in strEnd)
                                                                {
                                                                    // This tests the whole line, not the column, so one
                                                                    // currency sign anywhere on the line switches every
                                                                    // column to the currency-sign rules.
                                                                    if (!line.Contains("￥") && !line.Contains("¥"))
                                                                    {
                                                                        if (IsNumeric(lineTmpStr, true))
                                                                        {
                                                                            if (!isGetInvoNoTaxAmnt)
                                                                            {
                                                                                isGetInvoNoTaxAmnt = true;
                                                                                if (string.IsNullOrEmpty(invoNoTaxAmntStr))
                                                                                {
                                                                                    invoNoTaxAmntStr = lineTmpStr.Trim();
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (string.IsNullOrEmpty(invoTaxAmntStr))
                                                                                {
                                                                                    invoTaxAmntStr = lineTmpStr.Trim();
                                                                                    fGetTaxAmnt = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // The previous column was a lone currency sign, so
                                                                        // this column's text is taken as the amount, or as
                                                                        // the tax once the amount is known.
                                                                        if (isNeedInnoNumCmp)
                                                                        {
                                                                            isNeedInnoNumCmp = false;
                                                                            string lineTmp = lineTmpStr.Trim();
                                                                            if (!isGetInvoNoTaxAmnt)
                                                                            {
                                                                                if (string.IsNullOrEmpty(invoNoTaxAmntStr))
                                                                                {
                                                                                    invoNoTaxAmntStr = lineTmp.Trim();
                                                                                }
                                                                                isGetInvoNoTaxAmnt = true;
                                                                                continue;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (!string.IsNullOrEmpty(invoTaxAmntStr))
                                                                                {
                                                                                    break;
                                                                                }
                                                                                invoTaxAmntStr = lineTmp.Trim();
                                                                                fGetTaxAmnt = true;
                                                                                break;
                                                                            }
                                                                        }

                                                                        if (lineTmpStr.Contains("￥"))
                                                                        {
                                                                            string lineTmp = lineTmpStr.Trim();
                                                                            // A lone ￥ defers to the next column. A column such
                                                                            // as "￥100.00" is cut after the sign, giving
                                                                            // "100.00".
                                                                            if (lineTmp.Equals("￥"))
                                                                            {
                                                                                isNeedInnoNumCmp = true;
                                                                                continue;
                                                                            }
                                                                            if (!isGetInvoNoTaxAmnt)
                                                                            {
                                                                                if (string.IsNullOrEmpty(invoNoTaxAmntStr))
                                                                                {
                                                                                    locIndex = lineTmp.IndexOf("￥") + "￥".Length;
                                                                                    invoNoTaxAmntStr = lineTmp.Substring(locIndex, lineTmp.Length - locIndex).Trim();
                                                                                }
                                                                                isGetInvoNoTaxAmnt = true;
                                                                                continue;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (!string.IsNullOrEmpty(invoTaxAmntStr))
                                                                                {
                                                                                    break;
                                                                                }
                                                                                locIndex = lineTmp.IndexOf("￥") + "￥".Length;
                                                                                invoTaxAmntStr = lineTmp.Substring(locIndex, lineTmp.Length - locIndex).Trim();
                                                                                fGetTaxAmnt = true;
                                                                                break;
                                                                            }
                                                                        }

                                                                        if (lineTmpStr.Contains("¥"))
                                                                        {
                                                                            string lineTmp = lineTmpStr.Trim();
                                                                            if (lineTmp.Equals("¥"))
                                                                            {
                                                                                isNeedInnoNumCmp = true;
                                                                            }
                                                                            else if (!isGetInvoNoTaxAmnt)
                                                                            {
                                                                                if (string.IsNullOrEmpty(invoNoTaxAmntStr))
                                                                                {
                                                                                    locIndex = lineTmp.IndexOf("¥") + "¥".Length;
                                                                                    invoNoTaxAmntStr = lineTmp.Substring(locIndex, lineTmp.Length - locIndex).Trim();
                                                                                }
                                                                                isGetInvoNoTaxAmnt = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (!string.IsNullOrEmpty(invoTaxAmntStr))
                                                                                {
                                                                                    break;
                                                                                }
                                                                                locIndex = lineTmp.IndexOf("¥") + "¥".Length;
                                                                                invoTaxAmntStr = lineTmp.Substring(locIndex, lineTmp.Length - locIndex).Trim();
                                                                                fGetTaxAmnt = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        ////价税合计
                                                        else if (line.Contains("价") && line.Contains("税") && line.Contains("合") && line.Contains("计"))
                                                        {
                                                            // If the QR code already gave the tax-inclusive
                                                            // total, the line is only marked as seen. That still
                                                            // switches the next name line to the seller.
                                                            if (!string.IsNullOrEmpty(invoIncTaxAmntStr))
                                                            {
                                                                fGetXiaoHejin = true;
                                                            }
                                                            else
                                                            {
                                                                bool isNeedResetFlg = false;
                                                                // Takes the text after "小写", then strips closing
                                                                // brackets and a currency sign. Example: "价税合计(大写)
                                                                // ... (小写)¥113.00" gives "113.00".
                                                                invoHeJiStr = line.Trim();
                                                                locIndex = invoHeJiStr.IndexOf("小写");
                                                                invoHeJiStr = invoHeJiStr.Substring(locIndex + "小写".Length, invoHeJiStr.Length - locIndex - "小写".Length);
                                                                invoHeJiStr = invoHeJiStr.TrimStart(new char[] { ')' }).Trim();
                                                                invoHeJiStr = invoHeJiStr.TrimStart(new char[] { '）' }).Trim();
                                                                invoHeJiStr = invoHeJiStr.TrimStart(new char[] { '￥' }).Trim();
                                                                invoHeJiStr = invoHeJiStr.TrimStart(new char[] { '¥' }).Trim();


                                                                if (Utility.UtilityHeper.StrIsNum(invoHeJiStr))
                                                                {
                                                                    invoIncTaxAmntStr = invoHeJiStr;
                                                                    fGetXiaoHejin = true;
                                                                }
                                                                else
                                                                {
                                                                    // Fallback when that text is not a plain number.
                                                                    // With no currency sign on the line, the last column
                                                                    // is used, minus any "(小写)" or "（小写）" prefix. With a
                                                                    // currency sign, the first column carrying one is
                                                                    // used, and a lone sign takes the number from the
                                                                    // next column.
                                                                    string[] strEnd = line.Trim().Split(' ');
                                                                    strEnd = Regex.Replace(line.Trim(), @"\s{2,}", ",").Split(',');
                                                                    if (!line.Contains("￥") && !line.Contains("¥"))
                                                                    {
                                                                        string lineTmp = strEnd[strEnd.Length - 1];
                                                                        if (!lineTmp.Contains("小写"))
                                                                        {
                                                                            // Here the last column is stored as the total but
                                                                            // fGetXiaoHejin is not set, so a later name line is
                                                                            // still parsed as the buyer.
                                                                            invoIncTaxAmntStr = lineTmp;
                                                                        }
                                                                        else
                                                                        {
                                                                            string strNumTmp;
                                                                            if (lineTmp.Contains("(小写)"))
                                                                            {
                                                                                strNumTmp = "(小写)";
                                                                            }
                                                                            else if (lineTmp.Contains("（小写）"))
                                                                            {
                                                                                strNumTmp = "（小写）";
                                                                            }
                                                                            else
                                                                            {
                                                                                strNumTmp = string.Empty;
                                                                            }
                                                                            invoIncTaxAmntStr = lineTmp.Substring(strNumTmp.Length, lineTmp.Length - strNumTmp.Length).Trim();
                                                                            fGetXiaoHejin = true;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        foreach (string lineTmpStr in strEnd)
                                                                        {
                                                                            string lineTmp = lineTmpStr.Trim();
                                                                            if (isNeedResetFlg)
                                                                            {
                                                                                isNeedResetFlg = false;
                                                                                invoIncTaxAmntStr = lineTmp.Trim();
                                                                                fGetXiaoHejin = true;
                                                                                break;

                                                                            }
                                                                            else if (lineTmpStr.Contains("￥"))
                                                                            {
                                                                                if (lineTmp.Equals("￥"))
                                                                                {
                                                                                    isNeedResetFlg = true;
                                                                                    continue;
                                                                                }
                                                                                locIndex = lineTmp.IndexOf("￥") + "￥".Length;
                                                                                invoIncTaxAmntStr = lineTmp.Substring(locIndex, lineTmp.Length - locIndex).Trim();
                                                                                fGetXiaoHejin = true;
                                                                                break;
                                                                            }
                                                                            else if (lineTmpStr.Contains("¥"))
                                                                            {
                                                                                if (lineTmp.Equals("¥"))
                                                                                {
                                                                                    isNeedResetFlg = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    locIndex = lineTmp.IndexOf("¥") + "¥".Length;
                                                                                    invoIncTaxAmntStr = lineTmp.Substring(locIndex, lineTmp.Length - locIndex).Trim();
                                                                                    fGetXiaoHejin = true;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else if (line.Contains("名") && line.Contains("称")
                                                            && !line.Contains("税") && !line.Contains("率") && !line.Contains("额")) ////这样可以区分开口上有没有名称的情况
                                                        {
                                                            // A name line is a line with 名 and 称 and none of 税,
                                                            // 率 or 额. After the total has been read, it fills
                                                            // the seller name once. Before that, only the first
                                                            // such line is used, for the buyer.
                                                            if (fGetXiaoHejin && string.IsNullOrEmpty(invoSellNameStr))
                                                            {
                                                                // Columns are split on runs of four or more
                                                                // whitespace characters, and the spaces inside each
                                                                // column are then removed. Example: "名称:ABC" does
                                                                // not start with 称, so the label is replaced by a
                                                                // comma, giving "名,ABC", and element 1 is "ABC". A
                                                                // column that starts with "称:" keeps what follows
                                                                // the colon.
                                                                string[] namecolTest = Regex.Replace(line.Trim(), @"\s{4,}", ",").Trim().Split(',');
                                                                foreach (string linetmp in namecolTest)
                                                                {
                                                                    string ssss = linetmp.Replace(" ", "");
                                                                    if (ssss.Contains("称：") || ssss.Contains("称:"))
                                                                    {
                                                                        ssss = ssss.Trim();
                                                                        if (ssss.StartsWith("称"))
                                                                        {
                                                                            invoSellNameStr = ssss.Replace("称:", "").Replace("称：", "").Trim();
                                                                            break;
                                                                        }
                                                                        else
                                                                        {
                                                                            ssss = ssss.Trim().Replace("称:", ",").Replace("称：", ",");
                                                                            invoSellNameStr = (ssss.Split(','))[1].Trim();
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (!fGetBuyerMsgStr)
                                                            {
                                                                if (string.IsNullOrEmpty(getGfmcStr))
                                                                {
                                                                    string[] namecolTest = Regex.Replace(line.Trim(), @"\s{4,}", ",").Trim().Split(',');
                                                                    foreach (string linetmp in namecolTest)
                                                                    {
                                                                        string ssss = linetmp.Replace(" ", "");
                                                                        if (ssss.Contains("称：") || ssss.Contains("称:"))
                                                                        {
                                                                            if (ssss.StartsWith("称"))
                                                                            {
                                                                                getGfmcStr = ssss.Replace("称:", "").Replace("称：", "").Trim();
                                                                                break;
                                                                            }
                                                                            else
                                                                            {
                                                                                ssss = ssss.Trim().Replace("称:", ",").Replace("称：", ",");
                                                                                getGfmcStr = (ssss.Split(','))[1].Trim();
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // Set even when no name was found, so only the first
                                                                // name line before the total is ever used for the
                                                                // buyer.
                                                                fGetBuyerMsgStr = true;
                                                            }
                                                        }
                                                        ////购方纳税人识别号
                                                        else if ((line.Contains("纳") && line.Contains("税") && line.Contains("人") && line.Contains("识") && line.Contains("别") && line.Contains("号"))
                                                            && fGetBuyerMsgStr && !fGetNaShuiRenShiBieHao && string.IsNullOrEmpty(getGfshStr))
                                                        {
                                                            // Runs once, after the buyer name line and only
                                                            // while no buyer tax ID is known. The line is split
                                                            // on runs of two or more whitespace characters.
                                                            string[] namecolTest = Regex.Replace(line.Trim(), @"\s{2,}", ",").Trim().Split(',');

                                                            locIndex = 0;
                                                            foreach (string linetmp in namecolTest)
                                                            {
                                                                try
                                                                {
                                                                    string ssss = linetmp.Replace(" ", "");
                                                                    if (ssss.Contains("号：") || ssss.Contains("号:"))
                                                                    {
                                                                        locIndex = ssss.IndexOf("号");
                                                                        // Skips "号" and the colon after it (both colon forms
                                                                        // are one character). Example: "纳税人识别号:ABC123" gives
                                                                        // "ABC123". An exception in one column is swallowed
                                                                        // and the next column is tried.
                                                                        ssss = ssss.Substring(locIndex + 2, ssss.Length - locIndex - 2);
                                                                        getGfshStr = ssss.Trim();
                                                                        break;
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                            // Set after the first matching line whether or not
                                                            // an ID was found, so later lines cannot overwrite
                                                            // the buyer tax ID.
                                                            fGetNaShuiRenShiBieHao = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        ////未取得税率但取得税额时，按税额与金额计算税率
                                        if ((!fGetSeperLine && invoTaxAmntStr != "*") && fGetTaxAmnt)
                                        {
                                            decimal invoAmountDecimal = new Decimal(0.0);
                                            decimal invoTaxDecimal = new Decimal(0.0);
                                            decimal invoRateDecimal = new Decimal(0.0);
                                            if (Decimal.TryParse(invoNoTaxAmntStr, out invoAmountDecimal) && Decimal.TryParse(invoTaxAmntStr, out invoTaxDecimal) && invoAmountDecimal != 0)
                                            {
                                                // Example: tax 13.00 / amount 100.00 = 0.13, rounded
                                                // to two places, then shown with format P0 as a
                                                // whole percent, "13%" (spacing follows the current
                                                // culture). A zero or unparsable amount leaves the
                                                // rate unchanged.
                                                invoRateDecimal = invoTaxDecimal / invoAmountDecimal;
                                                invoRateDecimal = Decimal.Round(invoRateDecimal, 2, MidpointRounding.AwayFromZero);
                                                invoTaxRateStr = invoRateDecimal.ToString("P0");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The file is counted as unrecognized, but there is no
                                        // continue. If an invoice number was found it still goes
                                        // on to the record stage below, so it can be both counted
                                        // as unrecognized and stored.
                                        Console.WriteLine(ex.Message);
                                        canNotRecogPdfCntTmp++;

                                        AppendNewData2TxtFile(CanNotRecognizeFile, "PDF文件名：" + file.Name + "\t\t 原因：无法识别发票详细数据，此文件可能不是发票文件或当前版本软件不支持该种发票数据格式");

                                    }
                                }
                                // Any text with the e-invoice keywords marks the file as
                                // recognised, even when detail parsing failed.
                                fGetPdfText = true;
                            }
                        }

                        // Neither the QR code nor the text identified an invoice. The file is
                        // logged, counted and left in the source folder.
                        if (!fGetPdfText)
                        {
                            AppendNewData2TxtFile(CanNotRecognizeFile, "PDF文件名：" + file.Name + "\t\t 原因：无法识别文件，此文件可能不是发票文件或当前版本软件不支持该种发票数据格式");
                            canNotRecogPdfCntTmp++;
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from reading or splitting the page text land here. The file is
                        // counted as unrecognized and left where it is.
                        AppendNewData2TxtFile(CanNotRecognizeFile, "PDF文件名：" + file.Name + "\t\t 原因：" + ex.Message);
                        canNotRecogPdfCntTmp++;
                        continue;
                    }
                }

                // Only files with a non-empty invoice number are recorded, archived and moved. Any
                // other file produces no row and stays in the source folder.
                if (invoNoStr.Trim().Length > 0)
                {
                    // Registered before archiving, so a second file with the same code and number
                    // later in this batch is treated as a duplicate.
                    invoCodeCheckList.Add(invoCodeStr + "," + invoNoStr);

                    ////保存的文件名称，主要看客户怎么保存
                    if (MainFormOpParaClass.fAutoSavePdfFile)
                    {
                        // Archiving runs when automatic saving is on and the save mode is local,
                        // or when it is remote and the file server connection is reported up.
                        if (MainFormOpParaClass.InvoFileSaveWay == InvoFileSaveWayEnum.LOCAL_SAVE.ToString() || (MainFormOpParaClass.InvoFileSaveWay == InvoFileSaveWayEnum.REMOTE_SAVE.ToString() && fConnFileServState))
                        {
                            if (MainFormOpParaClass.fRenameInvoFile)
                            {
                                // Example: code C, number N and suffix "_A_B" on a ".pdf" file
                                // give "C_N__A_B.pdf". The double underscore comes from the
                                // suffix's own leading "_". If the combined path resolves outside
                                // InvoFileSavePath, the original file name is used instead.
                                InvoOrgFileNewFullName = Path.Combine(MainFormOpParaClass.InvoFileSavePath, invoCodeStr + "_" + invoNoStr + "_" + saveRenameOptStr + file.Extension);
                                if (!IsPathInsideFolder(MainFormOpParaClass.InvoFileSavePath, InvoOrgFileNewFullName))
                                {
                                    InvoOrgFileNewFullName = Path.Combine(MainFormOpParaClass.InvoFileSavePath, file.Name);
                                }
                            }
                            else
                            {
                                InvoOrgFileNewFullName = Path.Combine(MainFormOpParaClass.InvoFileSavePath, file.Name);
                            }

                            try
                            {
                                // File.Copy without the overwrite flag throws IOException when the
                                // target already exists, and that takes the failure path below.
                                System.IO.File.Copy(Path.Combine(curOrigFileDir, file.Name), InvoOrgFileNewFullName);
                            }
                            catch (Exception ex)
                            {
                                InvoOrgFileNewFullName = "";
                                if (ex.Message.Contains("访问被拒绝"))
                                {
                                    MessageBox.Show("发票文件自动归档保存失败！\r\n请检查用户名“" + MainFormOpParaClass.SharePathLoginUn.Trim() + "”对发票保存文件夹是否有读写权限！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show("发票文件自动归档保存失败！\r\n" + ex.Message + "\r\n请检查设置！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                                // A failed archive copy shows a message box and stops the whole
                                // batch. The current file gets no row and is not moved, later
                                // files are untouched, and rows staged so far are still inserted
                                // after the loop.
                                break;
                            }
                        }
                    }
                    // The file is moved to ProcFileMoveDir so it is not imported again. If the
                    // move fails, the archive path is cleared and an error logged, but the row is
                    // still staged.
                    try
                    {
                        ////将处理后发票文件移到指定目录
                        System.IO.File.Move(Path.Combine(curOrigFileDir, file.Name), Path.Combine(ProcFileMoveDir, file.Name));
                    }
                    catch (Exception ex)
                    {
                        InvoOrgFileNewFullName = "";
                        AppendNewData2TxtFile(ErrLogFile, DateTime.Now.ToString() + "发票移动失败，文件名：" + file.Name + "\t\t 失败原因：" + ex.Message);
                    }
                    // The buyer check runs only when it is enabled and a buyer name or tax ID was
                    // found. It looks the buyer up in CopInfoDt, and fGfmcErr records a mismatch.
                    if (MainFormOpParaClass.fChkBuyerMsgEn)
                    {
                        if (!string.IsNullOrEmpty(getGfmcStr) || !string.IsNullOrEmpty(getGfshStr))
                        {
                            fBuyerChecked = true;

                            // A 区块链电子发票 is matched on company name (gsmc) only. Other types also
                            // match the tax ID (gssh) when one was read.
                            if (invoTypeStr == "区块链电子发票")
                            {
                                DataRow[] drs = CopInfoDt.Select("gsmc='" + (getGfmcStr ?? "").Replace("'", "''") + "'");
                                if (drs == null || drs.Length == 0)
                                {
                                    fGfmcErr = true;
                                }
                                else
                                {
                                    fGfmcErr = false;
                                }
                            }
                            else
                            {
                                DataRow[] drs;
                                if (!string.IsNullOrEmpty(getGfshStr))
                                {
                                    drs = CopInfoDt.Select("gsmc='" + (getGfmcStr ?? "").Replace("'", "''") + "' and gssh='" + getGfshStr.Replace("'", "''") + "'");
                                }
                                else
                                {
                                    drs = CopInfoDt.Select("gsmc='" + (getGfmcStr ?? "").Replace("'", "''") + "'");
                                }
                                if (drs == null || drs.Length == 0)
                                {
                                    fGfmcErr = true;
                                }
                                else
                                {
                                    fGfmcErr = false;
                                }
                            }
                        }
                    }

                    // Every value is a string. Missing fields are stored as empty strings.
                    DataRow rr = dtTmp.NewRow();
                    rr["lrrq"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    rr["fplx"] = invoTypeStr;
                    rr["fpdm"] = invoCodeStr;
                    rr["fphm"] = invoNoStr;
                    rr["fpje"] = invoNoTaxAmntStr;
                    rr["kprq"] = invoDateStr;
                    rr["jym"] = invoHashCodeStr;
                    rr["sl"] = invoTaxRateStr;
                    rr["se"] = invoTaxAmntStr;
                    rr["jshj"] = invoIncTaxAmntStr;
                    rr["xfmc"] = invoSellNameStr;
                    // Maps the caller's arguments to their columns. Since args[8] is read
                    // unconditionally, a shorter args array throws IndexOutOfRangeException, which
                    // is not caught in this method.
                    rr["pzh"] = args[8];
                    rr["bxrm"] = args[0];
                    rr["bxrgh"] = args[1];
                    rr["bxbm"] = args[2];
                    rr["pjfl"] = args[3];
                    rr["bz"] = args[4];
                    // gfpp is "是" for a match and "否" for a mismatch, and empty when no buyer
                    // check ran.
                    if (fBuyerChecked)
                    {
                        rr["gfpp"] = MainFormOpParaClass.fChkBuyerMsgEn ? (fGfmcErr ? "否" : "是") : "";
                    }
                    else
                    {
                        rr["gfpp"] = "";
                    }
                    rr["lrrm"] = args[5];
                    rr["lrfs"] = args[6];
                    // Every imported invoice starts as 未查验.
                    rr["sfcy"] = "未查验";
                    rr["ggjl"] = "";
                    // The old schema stores the entry staff number, archive path, buyer name and
                    // buyer tax ID in resv2, resv1, resv3 and resv4, and the new schema in lrrgh,
                    // fpbclj, gfmc and gfsh. resv3 and resv4 must come from InvoDbHeaderNameArr,
                    // since only resv1 and resv2 are added explicitly.
                    if (fOldBillExpRecDb)
                    {
                        rr["resv2"] = args[7];
                        rr["resv1"] = InvoOrgFileNewFullName;
                        rr["resv3"] = getGfmcStr;
                        rr["resv4"] = getGfshStr;
                    }
                    else
                    {
                        rr["lrrgh"] = args[7];
                        rr["fpbclj"] = InvoOrgFileNewFullName;
                        rr["gfmc"] = getGfmcStr;
                        rr["gfsh"] = getGfshStr;
                    }

                    dtTmp.Rows.Add(rr);
                }
            }

            // All staged rows go to the record table in one bulk insert, and nothing is written
            // when the batch produced no rows. Nothing here catches an exception from the insert.
            if (dtTmp.Rows.Count > 0)
            {
                if (DbType == dbTypeEnum.SQLITE)
                {
                    SQLiteUtil.SQLiteHelper.InsertDataBulkWay(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", dtTmp);
                }
                else
                {
                    SqlServerHelp.InsertDataBulkWay(SqlServerHelp.RecDatSqlConnStr, "record", dtTmp);
                }
            }

            // pdfProcCnt is the staged row count. OFD files are included in every counter, despite
            // the PDF wording.
            pdfTotalCnt = pdfTotalCntTmp;  ////转换PDF文件的总数
            pdfProcCnt = dtTmp.Rows.Count;  ////成功处理PDF文件的总数
            invoRepeatCnt = invoRepeatCntTmp;  ////重复发票的总数
            canNotRecogPdfCnt = canNotRecogPdfCntTmp;  ////无法识别PDF文件的总数
        }

        /// <summary>
        /// Returns true only when fullName resolves to a path inside folder. Example: with folder
        /// "C:\save", "C:\save\a.pdf" passes, while "C:\save\..\x.pdf" and "C:\save2\a.pdf" fail.
        /// Any exception while resolving the paths returns false.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string fullName)
        {
            try
            {
                // An empty or null folder is resolved against the current directory.
                string baseDir = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
                // The trailing separator stops a sibling folder that shares the prefix, such as
                // "C:\save2", from matching "C:\save". The comparison ignores case.
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                return Path.GetFullPath(fullName).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Path.GetFullPath throws on malformed paths. Returning false sends the caller
                // back to the original file name.
                return false;
            }
        }
    }
}
