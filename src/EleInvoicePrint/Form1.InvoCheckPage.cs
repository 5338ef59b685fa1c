/*
 * Runs the invoice check flow on the main form. GetInvoCheckCodePic clears old results, asks
 * InvoCheckHelper.InvoCheck for a captcha image and shows the input tab. buttonEx18_Click then
 * sends the typed code with the invoice fields to GetInvoData and splits the delimited reply into
 * the result text boxes and the item grid. The static InvoCheckPara holds the shared state:
 * invoice fields, the cookie container and the servIp, area, yzmSj and index values captured in
 * the captcha step, so that step must succeed before the data step. SaveInvoChkResBtn_Click copies
 * checked values back to the data-input page, InvoChkReturnBtn_Click resets everything, and tab
 * pages are shown or hidden by setting their Parent.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;
using System.Security.Cryptography;
using Spire.Pdf;
using System.Drawing.Imaging;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using System.Linq;
using System.Drawing.Printing;
using System.Security;
using System.Management.Instrumentation;
using NPOI.HPSF;
using System.Web.Services.Description;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;
using NPOI.OpenXmlFormats.Dml.Diagram;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        #region "发票查验"
        /// <summary>
        /// 点击【验证码刷新】或【发票查验下一步】时获取图片验证码
        /// </summary>
        private void GetInvoCheckCodePic()
        {
            // VerifyOk stays false until a successful data step sets it true, so a failed or
            // abandoned captcha request never leaves an earlier success flag in place.
            Form1.InvoVeriRes.VerifyOk = false;
            // Every result box is emptied here so values from a previous invoice are never shown
            // beside a new captcha.
            ChkResInvoChkCntTb.Clear();
            ChkResInvoNoteTb.Clear();
            ChkResSalerNameTb.Clear();
            ChkResSalerTaxNoTb.Clear();
            ChkResSalerAddrTb.Clear();
            ChkResSalerBakAccTb.Clear();
            ChkResInvoCodeTb.Clear();
            ChkResInvoNoTb.Clear();
            ChkResInvoDateTb.Clear();
            ChkResInvoChkCodeTb.Clear();
            ChkResInvoMachineNoTb.Clear();
            ChkResInvoAmntTb.Clear();
            ChkResInvoTaxAmntTb.Clear();
            ChkResInvoTaxAndAmntTb.Clear();
            ChkResBuyerNameTb.Clear();
            ChkResBuyerTaxNoTb.Clear();
            ChkResBuyerAddrNoTb.Clear();
            ChkResBuyerBakAcctTb.Clear();
            // The grid is emptied rows first, then columns; the data step rebuilds it with exactly
            // 8 columns.
            if (CheckInvoListDgv.RowCount > 0)
            {
                CheckInvoListDgv.RowCount = 0;
            }
            if (CheckInvoListDgv.ColumnCount > 0)
            {
                CheckInvoListDgv.ColumnCount = 0;
            }

            // Resetting ResizePicPb to the captcha box size means the 1.5x enlargement in
            // ResizePicPbBtn_Click starts again from the base size for each new captcha.
            ResizePicPb.Size = new Size(InvoCheckCodePb.Width, InvoCheckCodePb.Height);

            yzmTb.Text = "";
            InvoCheckCodePb.Image = null;
            ResizePicPb.Image = null;
            this.OnlyDispDestWordPic.Image = null;

            // Setting Parent to null removes the result tab from its tab control, hiding it until
            // a successful check attaches it again.
            CheckResPage.Parent = null;

            // The method stops before any network request when CheckInvoCodeValid rejects the
            // stored code.
            if (CheckInvoCodeValid(InvoCheckPara.InvoCode) == false)
            {
                MessageBox.Show("查验失败！\r\n请检查发票代码填写是否正确！\r\n", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A new cookie container is made for each captcha request and kept in InvoCheckPara,
            // because GetInvoData is later given the same container so both requests share one
            // session.
            InvoCheckPara.cookie = new CookieContainer();
            // res and fCheckErr are captured by the delegate below, so whatever it assigns is what
            // the code after ShowLoading reads.
            JObject res = new JObject();
            bool fCheckErr = false;
            Loading.LoadingHelper.ShowLoading("发票查验中...", this, delegate (object o)
            {
                try
                {
                    // Besides res, this call fills servIp, area and sfmc; servIp and area are
                    // passed on to GetInvoData, while sfmc is only used in the unsupported-area
                    // message.
                    InvoCheckHelper.InvoCheck.GetCheckCodePic(InvoCheckPara.InvoCode, InvoCheckPara.InvoNo, InvoCheckPara.cookie, out res, out InvoCheckPara.servIp, out InvoCheckPara.area, out InvoCheckPara.sfmc);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查验失败！\r\n" + ex.Message, "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fCheckErr = true;
                }
            }, null);
            // After an exception the error has already been shown in the catch, so the method
            // returns without a second message.
            if (fCheckErr == true)
            {
                return;
            }

            // A null reply leads only to the generic error message at the end; nothing else is
            // changed.
            if (res != null)
            {
                Console.WriteLine(res);
                // A reply with a "data" key is taken as an area this check method cannot handle;
                // the message names the area from sfmc and suggests switching to check method 2.
                if (res.ContainsKey("data"))
                {
                    MessageBox.Show("暂时无法查验【" + InvoCheckPara.sfmc + "】地区的发票！\r\n请切换“查验方式2”进行查验！\r\n后期更新会尽快适配该地区发票！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The captcha is used only when key1 to key4 are all present; if any is missing
                // the method ends without a message and the input tab is not shown.
                if (res.ContainsKey("key1") && res.ContainsKey("key2") && res.ContainsKey("key3") && res.ContainsKey("key4"))
                {
                    this.chkCodeColorLabel.Visible = true;
                    // key4 picks which characters the user must type: "00" all text, "01" red,
                    // "02" yellow, "03" blue; any other value hides the hint label.
                    if (res["key4"].ToString() == "00")
                    {
                        this.chkCodeColorLabel.Text = "请输入验证码图片中文字";
                        this.chkCodeColorLabel.ForeColor = Color.Black;
                    }
                    else if (res["key4"].ToString() == "01")
                    {
                        this.chkCodeColorLabel.Text = "请输入验证码图片中红色文字";
                        this.chkCodeColorLabel.ForeColor = Color.Red;
                    }
                    else if (res["key4"].ToString() == "02")
                    {
                        this.chkCodeColorLabel.Text = "请输入验证码图片中黄色文字";
                        this.chkCodeColorLabel.ForeColor = Color.Yellow;
                    }
                    else if (res["key4"].ToString() == "03")
                    {
                        this.chkCodeColorLabel.Text = "请输入验证码图片中蓝色文字";
                        this.chkCodeColorLabel.ForeColor = Color.Blue;
                    }
                    else
                    {
                        this.chkCodeColorLabel.Visible = false;
                    }

                    // key2 and key3 are kept in yzmSj and index because GetInvoData must send them
                    // back together with the typed captcha.
                    InvoCheckPara.yzmSj = res["key2"].ToString();
                    InvoCheckPara.index = res["key3"].ToString();

                    // key1 holds the base64 captcha image; it is decoded once for the main box and
                    // once more for OnlyDispDestWordPic.
                    InvoCheckCodePb.Image = Utility.UtilityHeper.Base64ToImage(res["key1"].ToString());
                    this.OnlyDispDestWordPic.Image = Utility.UtilityHeper.Base64ToImage(res["key1"].ToString());
                    InvoCheckCodePb.SizeMode = PictureBoxSizeMode.StretchImage;


                    // The tabs are switched only when an image was obtained; otherwise the user is
                    // told to retry.
                    if (InvoCheckCodePb.Image != null)
                    {
                        // Attaching InputYzmPage to InvoChkTabCtl and InvoCheckPage to
                        // MainTabControl, then selecting both, brings the user straight to the
                        // captcha input.
                        InputYzmPage.Parent = InvoChkTabCtl;
                        InvoChkTabCtl.SelectedTab = InputYzmPage;

                        InvoCheckPage.Parent = MainTabControl;
                        MainTabControl.SelectedTab = InvoCheckPage;


                    }
                    else
                    {
                        MessageBox.Show("获取验证码出错，请重试！\r\n若当前查验方式多次尝试仍无法正常查验时请切换其他查验方式！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("查验出错，请重试！\r\n若当前查验方式多次尝试仍无法正常查验时请切换其他查验方式！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps an invoice code to a two-character type code by its length and digits; "99" means
        /// unrecognised, and invocode must not be null. Example: the 10-digit code "0000000500" has
        /// '5' at index 7, so it returns "01"; a 12-digit code starting with "0" and ending in "11"
        /// returns "10".
        /// </summary>
        private string CalcInvoTpye(string invocode)
        {
            // These fixed 12-digit codes are matched first and map straight to "10" before any
            // digit rules are applied.
            string[] shenzhen_invl_invo_code = new string[] { "144031539110", "131001570151", "133011501118", "111001571071" };

            string wlaqpzfs;
            string InvoTpye = "99";
            // For 12-digit codes, wlaqpzfs (the character at index 7) matters only when the code
            // does not start with "0".
            if (invocode.Length == 12)//兼容12位
            {
                wlaqpzfs = invocode.Substring(7, 1);
                for (int i = 0; i < shenzhen_invl_invo_code.Length; i++)
                {
                    if (invocode == shenzhen_invl_invo_code[i])
                    {
                        InvoTpye = "10";
                        break;
                    }
                }
                // The digit rules run only when no entry of the fixed list matched.
                if (InvoTpye == "99")
                {
                    // A leading "0" makes the last two digits decide: "11" gives "10", "04"/"05"
                    // give "04", "06"/"07" give "11", "12" gives "14", "17" gives "15", and
                    // anything else gives "99".
                    if (invocode.Substring(0, 1) == "0")
                    {
                        if (invocode.Substring(10, 2) == "11")
                            InvoTpye = "10";
                        else if (invocode.Substring(10, 2) == "04" || invocode.Substring(10, 2) == "05")
                            InvoTpye = "04";
                        else if (invocode.Substring(10, 2) == "06" || invocode.Substring(10, 2) == "07")
                            InvoTpye = "11";
                        else if (invocode.Substring(10, 2) == "12")
                            InvoTpye = "14";
                        else if (invocode.Substring(10, 2) == "17")
                            InvoTpye = "15";
                        else
                            InvoTpye = "99";
                    }
                    else if (wlaqpzfs == "2")
                    {
                        // A 12-digit code that does not start with "0" and has '2' at index 7
                        // becomes "03"; any other digit there leaves "99".
                        InvoTpye = "03";
                    }
                }
            }
            else if (invocode.Length == 10)//常规
            {
                // For 10-digit codes the character at index 7 alone decides: '1' or '5' gives
                // "01", '3' or '6' gives "04", '2' or '7' gives "02", and anything else gives
                // "99".
                wlaqpzfs = invocode.Substring(7, 1);
                switch (wlaqpzfs)
                {
                    case "1":
                    case "5":
                        InvoTpye = "01";
                        break;
                    case "3":
                    case "6":
                        InvoTpye = "04";
                        break;
                    case "2":
                    case "7":
                        InvoTpye = "02";
                        break;
                    default:
                        InvoTpye = "99";
                        break;
                }
            }
            else
                InvoTpye = "99";
            return InvoTpye;
        }
        /// <summary>
        /// 点击【发票查验下一步】时执行发票查验操作
        /// </summary>
        private void buttonEx18_Click(object sender, EventArgs e)
        {
            // kjje is the fifth value sent to GetInvoData: the amount for types "01", "02" and
            // "03", and the check code for every other type.
            string kjje;
            // Nothing is sent unless a captcha has been typed and a captcha image is present.
            if (yzmTb.Text.Trim().Length == 0)
            {
                MessageBox.Show("请根据提示输入图片中的验证码！");
                return;
            }

            if (InvoCheckCodePb.Image == null)
            {
                MessageBox.Show("验证码获取失败！");
                return;
            }

            // The old item grid is removed before the request, so a failed check leaves the grid
            // empty.
            if (CheckInvoListDgv.RowCount > 0)
            {
                CheckInvoListDgv.RowCount = 0;
            }
            if (CheckInvoListDgv.ColumnCount > 0)
            {
                CheckInvoListDgv.ColumnCount = 0;
            }

            // The computed type is also stored in InvoCheckPara.InvoTpye, because the reply
            // parsing below branches on it to choose the field order and item layout.
            string fplx = InvoCheckPara.InvoTpye = CalcInvoTpye(InvoCheckPara.InvoCode);
            // Example: a 10-digit code with '5' at index 7 gives "01", so the amount is sent; a
            // 12-digit code "0…04" gives "04", so the check code is sent.
            if (fplx == "01" || fplx == "02" || fplx == "03")
            {
                kjje = InvoCheckPara.InvoAmnt;
            }
            else
            {
                kjje = InvoCheckPara.InvoCheckCode;
            }
            JObject res = new JObject();
            Loading.LoadingHelper.ShowLoading("发票数据查验中...", this, delegate (object o)
            {
                try
                {
                    // yzmSj, index, area, servIp and cookie come from the last GetInvoCheckCodePic
                    // call, so the captcha must have been fetched for this same invoice.
                    InvoCheckHelper.InvoCheck.GetInvoData(InvoCheckPara.InvoCode, InvoCheckPara.InvoNo, InvoCheckPara.InvoDate, kjje, fplx, yzmTb.Text, InvoCheckPara.yzmSj, InvoCheckPara.index, InvoCheckPara.area, InvoCheckPara.servIp, InvoCheckPara.cookie, out res);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查验失败！\r\n" + ex.Message, "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }, null);
            // If GetInvoData throws, res keeps the empty JObject created above, which lacks the
            // keys, so the generic error in the final else is shown after the exception message.
            if (res != null && res.ContainsKey("key1") && res.ContainsKey("key2") && res.ContainsKey("key3") && res.ContainsKey("key4"))
            {
                try
                {
                    // ifWuzhen is set from field 17 of the basic record ("06" or "07"); it
                    // switches the grid to the alternate column headers and to a straight 8-field
                    // copy of each item.
                    bool ifWuzhen = false;
                    // key1 is a status code: "006"/"009" ask for a retry, "008" means a wrong
                    // captcha, "002" means the daily limit is reached, and "001" is success; any
                    // other code shows the generic error.
                    if (res["key1"].ToString() == "006" || res["key1"].ToString() == "009")
                    {
                        MessageBox.Show("查询异常，请刷新验证码重新尝试！\r\n若此张发票多次查询异常，建议登录发票查验平台网页手工查验！");
                    }
                    else if (res["key1"].ToString() == "008")
                    {
                        MessageBox.Show("验证码填写错误！");
                        // On a wrong captcha the typed text is cleared and a new captcha is
                        // requested through RefreshChkCodeBtn_Click.
                        yzmTb.Clear();
                        RefreshChkCodeBtn_Click(null, null);
                    }
                    else if (res["key1"].ToString() == "002")
                    {
                        MessageBox.Show("此发票本日已超过查验次数！\r\n一张发票一天最多可以查5次！");
                    }
                    else if (res["key1"].ToString() == "001")
                    {
                        // key2 is a '≡'-separated record. Field 0 is a count, 2–9 are the party
                        // fields, 10 the check code, 11 the tax amount, 12 the total, 14 the
                        // machine number, 16 the invalid flag and 17 the type flag.
                        string basicInfo = res["key2"].ToString();
                        string[] basicInfoArray = basicInfo.Split(new char[] { '≡' });
                        // With fewer than 18 fields all basic fields are skipped, but the note and
                        // items below are still filled in.
                        if (basicInfoArray.Length >= 18)
                        {
                            if (basicInfoArray[17] == "06" || basicInfoArray[17] == "07")
                            {
                                ifWuzhen = true;
                            }
                            uint checkCnt = 0;
                            if (uint.TryParse(basicInfoArray[0], out checkCnt))
                            {
                                // The shown count is field 0 plus one, e.g. "2" shows "3";
                                // anything uint.TryParse rejects, such as a negative or empty
                                // value, shows "***".
                                ChkResInvoChkCntTb.Text = (checkCnt + 1).ToString();
                            }
                            else
                            {
                                ChkResInvoChkCntTb.Text = "***";
                            }
                            ChkResInvoCodeTb.Text = InvoCheckPara.InvoCode;
                            ChkResInvoNoTb.Text = InvoCheckPara.InvoNo;
                            // InvoDate must be an eight-character yyyyMMdd string; it is cut into
                            // year, month and day with Chinese markers, and a shorter string
                            // throws into the catch below.
                            ChkResInvoDateTb.Text = InvoCheckPara.InvoDate.Substring(0, 4) + "年" + InvoCheckPara.InvoDate.Substring(4, 2) + "月" + InvoCheckPara.InvoDate.Substring(6, 2) + "日";
                            // The check code from field 10 is shown only if the user entered one;
                            // otherwise "***" is shown.
                            if (InvoCheckPara.InvoCheckCode.Trim().Length == 0)
                            {
                                ChkResInvoChkCodeTb.Text = "***";
                            }
                            else
                            {
                                ChkResInvoChkCodeTb.Text = basicInfoArray[10];
                            }
                            ChkResInvoMachineNoTb.Text = basicInfoArray[14];

                            decimal amouttemp;
                            amouttemp = 0;
                            // The amount comes from the user's input, not the reply; a parsable
                            // value is shown in the current culture's currency format, otherwise
                            // as typed.
                            if (decimal.TryParse(InvoCheckPara.InvoAmnt, out amouttemp))
                            {
                                ChkResInvoAmntTb.Text = amouttemp.ToString("C");
                            }
                            else
                            {
                                ChkResInvoAmntTb.Text = InvoCheckPara.InvoAmnt;
                            }

                            // Tax and total are shown with "C" but stored with "{0:N}" (group
                            // separators, two decimals), the form SaveInvoChkResBtn_Click copies
                            // into the input page; e.g. 1234.5 is stored as "1,234.50" in a
                            // culture that uses comma grouping.
                            if (decimal.TryParse(basicInfoArray[11], out amouttemp))
                            {
                                ChkResInvoTaxAmntTb.Text = amouttemp.ToString("C");
                                InvoCheckPara.InvoTaxAmnt = String.Format("{0:N}", amouttemp);
                            }
                            else
                            {
                                ChkResInvoTaxAmntTb.Text = InvoCheckPara.InvoTaxAmnt = basicInfoArray[11];
                            }

                            if (decimal.TryParse(basicInfoArray[12], out amouttemp))
                            {
                                ChkResInvoTaxAndAmntTb.Text = amouttemp.ToString("C");
                                InvoCheckPara.InvoTaxAndAmnt = String.Format("{0:N}", amouttemp);
                            }
                            else
                            {
                                ChkResInvoTaxAndAmntTb.Text = InvoCheckPara.InvoTaxAndAmnt = basicInfoArray[12];
                            }
                            // Party order depends on the type: for "01"/"02"/"03" the buyer is in
                            // fields 2–5 and the seller in 6–9; for every other type the order is
                            // reversed.
                            if (InvoCheckPara.InvoTpye == "01" || InvoCheckPara.InvoTpye == "02" || InvoCheckPara.InvoTpye == "03")
                            {
                                ChkResBuyerNameTb.Text = InvoCheckPara.InvoBuyerName = basicInfoArray[2];
                                ChkResBuyerTaxNoTb.Text = InvoCheckPara.InvoBuyerTaxNo = basicInfoArray[3];
                                ChkResBuyerAddrNoTb.Text = basicInfoArray[4];
                                ChkResBuyerBakAcctTb.Text = basicInfoArray[5];


                                ChkResSalerNameTb.Text = InvoCheckPara.InvoSalerName = basicInfoArray[6];
                                ChkResSalerTaxNoTb.Text = basicInfoArray[7];
                                ChkResSalerAddrTb.Text = basicInfoArray[8];
                                ChkResSalerBakAccTb.Text = basicInfoArray[9];

                            }
                            else
                            {
                                ChkResSalerNameTb.Text = InvoCheckPara.InvoSalerName = basicInfoArray[2];
                                ChkResSalerTaxNoTb.Text = basicInfoArray[3];
                                ChkResSalerAddrTb.Text = basicInfoArray[4];
                                ChkResSalerBakAccTb.Text = basicInfoArray[5];

                                ChkResBuyerNameTb.Text = InvoCheckPara.InvoBuyerName = basicInfoArray[6];
                                ChkResBuyerTaxNoTb.Text = InvoCheckPara.InvoBuyerTaxNo = basicInfoArray[7];
                                ChkResBuyerAddrNoTb.Text = basicInfoArray[8];
                                ChkResBuyerBakAcctTb.Text = basicInfoArray[9];
                            }
                            InvoCheckPara.InvoInvalid = basicInfoArray[16];
                            // Field 16 equal to "Y" or "1" marks the invoice as void, which is
                            // shown in the box and in a warning.
                            if (InvoCheckPara.InvoInvalid == "Y" || InvoCheckPara.InvoInvalid == "1")
                            {
                                ChkResIfInvalidTb.Text = "已作废";
                                MessageBox.Show("请注意，本张发票已作废！", "查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                ChkResIfInvalidTb.Text = "正常";
                            }
                            // Fonts are adjusted only after all party boxes are filled, since the
                            // sizes depend on text length.
                            AdjustTextboxFontSize();
                        }

                        // key4 fills the note box whatever the basic record length.
                        ChkResInvoNoteTb.Text = res["key4"].ToString();

                        // fWithTaxRate becomes true when the item data has its own header rate;
                        // per-item rate tracking is then skipped.
                        bool fWithTaxRate = false;
                        InvoCheckPara.fMutipleTaxTate = false;
                        InvoCheckPara.InvoTaxRate = "";

                        basicInfo = res["key3"].ToString().Trim();

                        string[] invoItemArray;
                        string[] invoItemDetail;
                        // For types "01" and "04", key3 may be split by '▄' into a header and the
                        // items; the header's seventh '█' field gives InvoTaxRate after
                        // RemoveSurplusZeroBehindDecimalPoint, with "%" appended.
                        if (InvoCheckPara.InvoTpye == "01" || InvoCheckPara.InvoTpye == "04")
                        {
                            string invoItemInfo = "";
                            basicInfoArray = basicInfo.Split(new char[] { '▄' });
                            if (basicInfoArray.Length >= 2)
                            {
                                fWithTaxRate = true;

                                invoItemInfo = basicInfoArray[1];

                                InvoCheckPara.InvoTaxRate = Utility.UtilityHeper.RemoveSurplusZeroBehindDecimalPoint((basicInfoArray[0].Split(new char[] { '█' }))[6]) + "%";
                            }
                            else
                            {
                                invoItemInfo = basicInfoArray[0];
                            }

                            // Items are split on '▎' when it is present, otherwise on '≡'.
                            if (invoItemInfo.Contains("▎"))
                            {
                                invoItemArray = invoItemInfo.Split(new char[] { '▎' });
                            }
                            else
                            {
                                invoItemArray = invoItemInfo.Split(new char[] { '≡' });
                            }
                        }
                        else
                        {
                            // Every other type keeps its items in key3 separated only by '≡'.
                            invoItemArray = basicInfo.Split(new char[] { '≡' });
                        }

                        // String.Split always returns at least one element, so an empty item
                        // string still makes one row, which stays blank.
                        CheckInvoListDgv.RowCount = invoItemArray.Length;
                        CheckInvoListDgv.ColumnCount = 8;

                        // The 8 headers depend on ifWuzhen; both layouts share the amount, tax
                        // rate and tax columns 5 to 7.
                        if (ifWuzhen)
                        {
                            CheckInvoListDgv.Columns[0].HeaderText = "项目名称";
                            CheckInvoListDgv.Columns[1].HeaderText = "车牌号";
                            CheckInvoListDgv.Columns[2].HeaderText = "类型";
                            CheckInvoListDgv.Columns[3].HeaderText = "通行日期起";
                            CheckInvoListDgv.Columns[4].HeaderText = "通行日期止";
                            CheckInvoListDgv.Columns[5].HeaderText = "金额";
                            CheckInvoListDgv.Columns[6].HeaderText = "税率";
                            CheckInvoListDgv.Columns[7].HeaderText = "税额";
                            //通行费专票
                            //项目名称 
                            //车牌号 
                            //类型 
                            //通行日期起 
                            //通行日期止 
                            //金额 
                            //税率 
                            //税额
                        }
                        else
                        {
                            CheckInvoListDgv.Columns[0].HeaderText = "货物或应税劳务、服务名称";
                            CheckInvoListDgv.Columns[1].HeaderText = "规格型号";
                            CheckInvoListDgv.Columns[2].HeaderText = "单位";
                            CheckInvoListDgv.Columns[3].HeaderText = "数量";
                            CheckInvoListDgv.Columns[4].HeaderText = "单价";
                            CheckInvoListDgv.Columns[5].HeaderText = "金额";
                            CheckInvoListDgv.Columns[6].HeaderText = "税率";
                            CheckInvoListDgv.Columns[7].HeaderText = "税额";
                        }

                        string itemTaxRate = "";
                        for (int i = 0; i < invoItemArray.Length; i++)
                        {
                            invoItemDetail = invoItemArray[i].Split(new char[] { '█' });
                            // An item with fewer than 8 '█' fields leaves its row blank and takes
                            // no part in rate tracking.
                            if (invoItemDetail.Length >= 8)
                            {
                                // For ifWuzhen or types "01"/"02"/"03", fields 0–7 go straight
                                // into cells 0–7, with "%" added to the rate in column 6.
                                if (ifWuzhen || InvoCheckPara.InvoTpye == "01" || InvoCheckPara.InvoTpye == "02" || InvoCheckPara.InvoTpye == "03")
                                {
                                    for (int j = 0; j < 8; j++)
                                    {
                                        CheckInvoListDgv.Rows[i].Cells[j].Value = invoItemDetail[j];
                                    }
                                    CheckInvoListDgv.Rows[i].Cells[6].Value = CheckInvoListDgv.Rows[i].Cells[6].Value + "%";

                                    // Without a header rate, the first item's rate sets
                                    // InvoTaxRate; any later item whose trimmed rate text differs
                                    // sets fMutipleTaxTate and "***". Because the check is a text
                                    // comparison, "13" and "13.00" count as different.
                                    if (fWithTaxRate == false)
                                    {
                                        if (i == 0)
                                        {
                                            itemTaxRate = invoItemDetail[6].Trim();
                                            InvoCheckPara.InvoTaxRate = Utility.UtilityHeper.RemoveSurplusZeroBehindDecimalPoint(itemTaxRate) + "%";
                                        }
                                        else
                                        {
                                            if (itemTaxRate != invoItemDetail[6].Trim())
                                            {
                                                InvoCheckPara.fMutipleTaxTate = true;
                                                InvoCheckPara.InvoTaxRate = "***";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //项目名称 
                                    //规格型号 
                                    //单位 
                                    //数量
                                    //单价 
                                    //金额 
                                    //税率
                                    //税额
                                    CheckInvoListDgv.Rows[i].Cells[0].Value = invoItemDetail[0];
                                    // For the other types the fields are reordered: quantity comes
                                    // from field 6, price from 4, amount from 5, rate from field 3
                                    // and tax from 7.
                                    CheckInvoListDgv.Rows[i].Cells[1].Value = invoItemDetail[1];
                                    CheckInvoListDgv.Rows[i].Cells[2].Value = invoItemDetail[2];
                                    CheckInvoListDgv.Rows[i].Cells[3].Value = invoItemDetail[6];
                                    CheckInvoListDgv.Rows[i].Cells[4].Value = invoItemDetail[4];
                                    CheckInvoListDgv.Rows[i].Cells[5].Value = invoItemDetail[5];
                                    CheckInvoListDgv.Rows[i].Cells[6].Value = invoItemDetail[3] + "%";
                                    CheckInvoListDgv.Rows[i].Cells[7].Value = invoItemDetail[7];
                                    if (fWithTaxRate == false)
                                    {
                                        if (i == 0)
                                        {
                                            itemTaxRate = invoItemDetail[3].Trim();
                                            InvoCheckPara.InvoTaxRate = Utility.UtilityHeper.RemoveSurplusZeroBehindDecimalPoint(itemTaxRate) + "%";
                                        }
                                        else
                                        {
                                            if (itemTaxRate != invoItemDetail[3].Trim())
                                            {
                                                InvoCheckPara.fMutipleTaxTate = true;
                                                InvoCheckPara.InvoTaxRate = "***";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Columns are first auto-sized to their contents, then columns 0 and 2 are
                        // given fixed widths.
                        CheckInvoListDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; ;
                        CheckInvoListDgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                        CheckInvoListDgv.Columns[0].Width = 220;
                        CheckInvoListDgv.Columns[2].Width = 70;
                        // Clearing the current cell leaves no cell looking selected, as the
                        // MouseLeave handler also does.
                        CheckInvoListDgv.CurrentCell = null;
                        // Sorting is turned off so the rows keep the order of the reply.
                        for (int i = 0; i < CheckInvoListDgv.ColumnCount; i++)
                        {
                            CheckInvoListDgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        CheckResPage.Refresh();
                        // The result is marked unsaved so that InvoChkReturnBtn_Click asks before
                        // throwing it away.
                        fCheckedInvoInfoHasSaved = false;

                        // On success the result tab is shown, the captcha input, images and hint
                        // label go back to their defaults, and the captcha input page is detached.
                        InvoVeriRes.VerifyOk = true;
                        CheckResPage.Parent = InvoChkTabCtl;
                        InvoChkTabCtl.SelectedTab = CheckResPage;
                        yzmTb.Clear();
                        AuxToolsGb.Visible = false;
                        UndoBtn_Click(null, null);
                        InvoCheckCodePb.Image = null;
                        ResizePicPb.Image = null;
                        this.OnlyDispDestWordPic.Image = null;
                        ResizePicPb.Image = null;
                        chkCodeColorLabel.Visible = false;
                        chkCodeColorLabel.Text = "请输入验证码图片中文字";
                        chkCodeColorLabel.ForeColor = Color.Black;
                        InputYzmPage.Parent = null;
                    }
                    else
                    {
                        MessageBox.Show("查验出错，请重试！\r\n若当前查验方式多次尝试仍无法正常查验时请切换其他查验方式！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception errinfo)
                {
                    MessageBox.Show("查验出错，请重试！\r\n" + errinfo.Message + "\r\n若当前查验方式多次尝试仍无法正常查验时请切换其他查验方式！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("查验出错，请重试！\r\n若当前查验方式多次尝试仍无法正常查验时请切换其他查验方式！", "发票查验", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 当文本框内容太长时自动缩小字体
        /// </summary>
        private void AdjustTextboxFontSize()
        {
            // Each of the six party boxes changes size by its own length: over 30 characters gives
            // 8pt, 27 to 30 gives 9pt, and 26 or fewer keeps the current font. For example, a
            // 28-character name gets 9pt. This method never makes a font larger, and the tax
            // number boxes are not included.
            if (ChkResSalerNameTb.Text.Length > 30)
            {
                ChkResSalerNameTb.Font = new Font(ChkResSalerNameTb.Font.FontFamily, 8, ChkResSalerNameTb.Font.Style);
            }
            else if (ChkResSalerNameTb.Text.Length > 26)
            {
                ChkResSalerNameTb.Font = new Font(ChkResSalerNameTb.Font.FontFamily, 9, ChkResSalerNameTb.Font.Style);
            }

            if (ChkResSalerAddrTb.Text.Length > 30)
            {
                ChkResSalerAddrTb.Font = new Font(ChkResSalerAddrTb.Font.FontFamily, 8, ChkResSalerAddrTb.Font.Style);
            }
            else if (ChkResSalerAddrTb.Text.Length > 26)
            {
                ChkResSalerAddrTb.Font = new Font(ChkResSalerAddrTb.Font.FontFamily, 9, ChkResSalerAddrTb.Font.Style);
            }

            if (ChkResSalerBakAccTb.Text.Length > 30)
            {
                ChkResSalerBakAccTb.Font = new Font(ChkResSalerBakAccTb.Font.FontFamily, 8, ChkResSalerBakAccTb.Font.Style);
            }
            else if (ChkResSalerBakAccTb.Text.Length > 26)
            {
                ChkResSalerBakAccTb.Font = new Font(ChkResSalerBakAccTb.Font.FontFamily, 9, ChkResSalerBakAccTb.Font.Style);
            }

            if (ChkResBuyerNameTb.Text.Length > 30)
            {
                ChkResBuyerNameTb.Font = new Font(ChkResBuyerNameTb.Font.FontFamily, 8, ChkResBuyerNameTb.Font.Style);
            }
            else if (ChkResBuyerNameTb.Text.Length > 26)
            {
                ChkResBuyerNameTb.Font = new Font(ChkResBuyerNameTb.Font.FontFamily, 9, ChkResBuyerNameTb.Font.Style);
            }

            if (ChkResBuyerAddrNoTb.Text.Length > 30)
            {
                ChkResBuyerAddrNoTb.Font = new Font(ChkResBuyerAddrNoTb.Font.FontFamily, 8, ChkResBuyerAddrNoTb.Font.Style);
            }
            else if (ChkResBuyerAddrNoTb.Text.Length > 26)
            {
                ChkResBuyerAddrNoTb.Font = new Font(ChkResBuyerAddrNoTb.Font.FontFamily, 9, ChkResBuyerAddrNoTb.Font.Style);
            }

            if (ChkResBuyerBakAcctTb.Text.Length > 30)
            {
                ChkResBuyerBakAcctTb.Font = new Font(ChkResBuyerBakAcctTb.Font.FontFamily, 8, ChkResBuyerBakAcctTb.Font.Style);
            }
            else if (ChkResBuyerBakAcctTb.Text.Length > 26)
            {
                ChkResBuyerBakAcctTb.Font = new Font(ChkResBuyerBakAcctTb.Font.FontFamily, 9, ChkResBuyerBakAcctTb.Font.Style);
            }
        }
        /// <summary>
        /// 点击【查验信息录入】按钮
        /// </summary>
        private void SaveInvoChkResBtn_Click(object sender, EventArgs e)
        {
            // Checked values overwrite the input page only when the check began from
            // InvoDatInputPage, only where the input differs, and never with an empty checked
            // value.
            if (InvoCheckPara.OriginTabControlPage == InvoDatInputPage)
            {
                // InvoTaxAndAmnt holds the "{0:N}" text set after a successful check, so the
                // comparison is between that formatted text and the trimmed input.
                if (!InputInvoIncTaxAmnttb.Text.Trim().Equals(InvoCheckPara.InvoTaxAndAmnt) && InvoCheckPara.InvoTaxAndAmnt.Trim().Length > 0)
                {
                    InputInvoIncTaxAmnttb.Text = InvoCheckPara.InvoTaxAndAmnt;
                }

                string taxtrate = InvoCheckPara.InvoTaxRate.Trim();
                if (!InvoInputSlvCb.Text.Trim().Equals(taxtrate) && taxtrate.Length > 0)
                {
                    InvoInputSlvCb.Text = taxtrate;
                }

                if (!InputSeTb.Text.Trim().Equals(InvoCheckPara.InvoTaxAmnt) && InvoCheckPara.InvoTaxAmnt.Trim().Length > 0)
                {
                    InputSeTb.Text = InvoCheckPara.InvoTaxAmnt;
                }

                if (!this.InputSalerrNameTb.Text.Trim().Equals(InvoCheckPara.InvoSalerName) && InvoCheckPara.InvoSalerName.Trim().Length > 0)
                {
                    InputSalerrNameTb.Text = InvoCheckPara.InvoSalerName;
                }

                // The buyer name and tax number are stored, trimmed, in getGfmcStr and getGfshStr.
                getGfmcStr = InvoCheckPara.InvoBuyerName.Trim();
                getGfshStr = InvoCheckPara.InvoBuyerTaxNo.Trim();//购方税号 
            }
            // When the auto-export option is set, the result is exported through
            // ExportInvoChkResBtn_Click before the carried values are cleared.
            if (MainFormOpParaClass.fCheckInvoAutoExportXls == true)
            {
                ExportInvoChkResBtn_Click(sender, null);
            }
            // After saving, the checked values are emptied so a later save cannot copy them into
            // another invoice's inputs.
            fCheckedInvoInfoHasSaved = true;
            InvoCheckPara.InvoTaxRate = "";
            InvoCheckPara.InvoTaxAndAmnt = "";
            InvoCheckPara.InvoTaxAmnt = "";
            InvoCheckPara.InvoSalerName = "";
            InvoCheckPara.InvoBuyerName = "";
            InvoCheckPara.InvoBuyerTaxNo = "";
            // Control returns to the page the check started from; that page reference is then
            // dropped and both check pages are detached.
            MainTabControl.SelectedTab = InvoCheckPara.OriginTabControlPage;
            InvoCheckPara.OriginTabControlPage = null;
            InputYzmPage.Parent = null;
            InvoCheckPage.Parent = null;
            this.Refresh();
        }
        /// <summary>
        /// 点击【发票信息返回】按钮
        /// </summary>
        private void InvoChkReturnBtn_Click(object sender, EventArgs e)
        {
            // The flag is set before asking, so the save prompt is shown once; answering Yes runs
            // the full save, including its page switch.
            if (fCheckedInvoInfoHasSaved == false)
            {
                fCheckedInvoInfoHasSaved = true;
                if (MessageBox.Show("查验的结果未保存！\r\n是否需要保存？", "发票查验提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveInvoChkResBtn_Click(null, null);
                }
            }

            // Every result box and the grid are cleared, as in GetInvoCheckCodePic.
            ChkResInvoChkCntTb.Clear();
            ChkResInvoNoteTb.Clear();
            ChkResSalerNameTb.Clear();
            ChkResSalerTaxNoTb.Clear();
            ChkResSalerAddrTb.Clear();
            ChkResSalerBakAccTb.Clear();
            ChkResInvoCodeTb.Clear();
            ChkResInvoNoTb.Clear();
            ChkResInvoDateTb.Clear();
            ChkResInvoChkCodeTb.Clear();
            ChkResInvoMachineNoTb.Clear();
            ChkResInvoAmntTb.Clear();
            ChkResInvoTaxAmntTb.Clear();
            ChkResInvoTaxAndAmntTb.Clear();
            ChkResBuyerNameTb.Clear();
            ChkResBuyerTaxNoTb.Clear();
            ChkResBuyerAddrNoTb.Clear();
            ChkResBuyerBakAcctTb.Clear();
            if (CheckInvoListDgv.RowCount > 0)
            {
                CheckInvoListDgv.RowCount = 0;
            }
            if (CheckInvoListDgv.ColumnCount > 0)
            {
                CheckInvoListDgv.ColumnCount = 0;
            }
            // All invoice inputs, session values (yzmSj, index, area, servIp) and checked values
            // are reset with a new cookie container, so the next check must set the invoice fields
            // and fetch a captcha again.
            InvoCheckPara.InvoCode = "";
            InvoCheckPara.InvoNo = "";
            InvoCheckPara.InvoDate = "";
            InvoCheckPara.InvoAmnt = "";
            InvoCheckPara.InvoCheckCode = "";
            InvoCheckPara.yzmSj = "";
            InvoCheckPara.index = "";
            InvoCheckPara.area = "";
            InvoCheckPara.servIp = "";
            InvoCheckPara.cookie = new CookieContainer();
            InvoCheckPara.InvoTaxRate = "";
            InvoCheckPara.InvoTaxAndAmnt = "";
            InvoCheckPara.InvoTaxAmnt = "";
            InvoCheckPara.InvoSalerName = "";
            InvoCheckPara.InvoBuyerName = "";
            InvoCheckPara.InvoBuyerTaxNo = "";

            // The origin page is selected and forgotten, and all three check pages are detached
            // from their tab controls.
            MainTabControl.SelectedTab = InvoCheckPara.OriginTabControlPage;
            InvoCheckPara.OriginTabControlPage = null;
            InvoCheckPage.Parent = null;
            CheckResPage.Parent = null;
            InputYzmPage.Parent = null;


        }
        /// <summary>
        /// 发票查验集成发票查验结果tab页
        /// 查验结果单击鼠标离开时，当前选择单元格为空，避免查验结果显示列被选中时显示绿颜色
        /// </summary>
        private void CheckInvoListDgv_MouseLeave(object sender, EventArgs e)
        {
            CheckInvoListDgv.CurrentCell = null;
        }
        /// <summary>
        /// Copies the current captcha into ResizePicPb and grows it 1.5x per click while the new
        /// height stays under 180; the int cast truncates. Example: a base height of 40 grows to
        /// 60, 90, then 135, and the next step (202) is refused, so the size stays at 135 while the
        /// image is still reassigned.
        /// </summary>
        private void ResizePicPbBtn_Click(object sender, EventArgs e)
        {
            ResizePicPb.Image = InvoCheckCodePb.Image;
            int height = (int)(ResizePicPb.Size.Height * 1.5);
            int width = (int)(ResizePicPb.Size.Width * 1.5);
            if (height < 180)
            {
                ResizePicPb.Size = new Size(width, height);
                ResizePicPb.SizeMode = PictureBoxSizeMode.StretchImage;
            }
        }
        #endregion
    }
}
