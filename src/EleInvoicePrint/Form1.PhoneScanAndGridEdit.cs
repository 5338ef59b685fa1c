/*
 * Turns an invoice or e-bill scan into filled-in input fields, checks the record table for an
 * existing entry, and answers either with message boxes (local use) or with a JObject carrying
 * RetCode, RetMsg and RetData (remote use). ParseWxScanData first clears the previous scan and
 * then takes fields from BillDatFromServ, the e-bill parser or one of three comma-separated QR
 * layouts. It splits amounts by the chosen tax rate and then runs the check button, a duplicate
 * lookup or an optional save. The buyer-name box offers suggestions from CopInfoDt in
 * CopInfoDispLv, and fCanDispCopInfoLv is cleared whenever code sets the name so the list stays
 * hidden. The two grid editors keep a backup of the cell value, compare it at end of edit, and
 * write changes back to SQLite or SQL Server according to DbType.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EleInvoMgmtProfession;
using FormExHelper;
using Loading;
using Newtonsoft.Json.Linq;
using ElneTo.DatabaseHelp;

namespace EleInvoicePrint
{
	public partial class Form1 : FormEx
	{
        /// <summary>
        /// RetCode -1 means no permission or an unreadable code, 0 means fields were filled (and
        /// maybe checked or saved), and 999 means a matching record already exists. With fLocalOp
        /// true the permission and blockchain-host failures only show a message and return an empty
        /// object. The unreadable-code path fills retObj in both modes. BillType picks e-bill or
        /// invoice controls, and CurInputInvoType picks the QR layout.
        /// </summary>
        private JObject ParseWxScanData(string QrCodeData, bool fLocalOp, CurInputBillTypeEnum BillType, CurInputInvoTypeEnum CurInputInvoType = CurInputInvoTypeEnum.NULL)
        {
            // fGetQrDat turns true once any source yields fields, and it gates everything after
            // parsing; fIsBcInvo marks the blockchain path, whose values are already written to
            // the controls.
            bool fGetQrDat = false;
            bool fIsBcInvo = false;
            string invoSeStr = "";
            string invoNoTaxAmntStr = "";
            string invoTypeName = "";
            string invoCodeStr = "";
            string invoNoStr = "";
            string invoIncTaxAmntStr = "";
            string invoDateStr = "";
            string jym = "";
            // Earlier scan results are cleared first so they cannot mix with this invoice. Buyer
            // name, tax rate and voucher number are kept when their keep-last options are set, and
            // the voucher number is also kept when fVoucherNoAdd is set.
            ClearInvoVeriResBak();
            InvoQrCodeRdRsltTb.Clear();
            InputInvoTypeCode = string.Empty;
            BlockchainInvoiceRegion = string.Empty;
            if (!MainFormOpParaClass.fKeepLastInvoBuyerName)
            {
                InputBuyerNameTb.Clear();
            }
            InputSalerrNameTb.Clear();
            InputSeTb.Clear();
            InputInvoIncTaxAmnttb.Clear();
            InputInvoJymTb.Clear();
            InputInvoNoTaxAmntTb.Clear();
            if (!MainFormOpParaClass.fKeepLastInvoSlv)
            {
                // A tax rate kept here stays in InvoInputSlvCb.Text, which the amount calculations
                // below read.
                InvoInputSlvCb.SelectedIndex = -1;
            }
            if (!MainFormOpParaClass.fKeepLastVochNo && !MainFormOpParaClass.fVoucherNoAdd)
            {
                InputPzhTb.Clear();
            }
            getGfmcStr = getGfshStr = "";
            JObject retObj = new JObject();
            // Users lacking scan permission are refused, except the user whose id is "001".
            if (!opUserMsg.fScanInputPerm && opUserMsg.id != "001")
            {
                if (fLocalOp)
                {
                    MessageBox.Show(opUserMsg.name + "\r\n当前用户没有扫码录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    retObj.Add("RetCode", -1);
                    retObj.Add("RetMsg", "没有扫码录入权限！");
                    retObj.Add("RetData", "");
                }
                return retObj;
            }
            // Data fetched from the server takes priority, so QrCodeData is not read at all on
            // this path.
            if (BillDatFromServ.fGetFromServ)
            {
                fGetQrDat = true;
                if (BillType == CurInputBillTypeEnum.INPUT_ELE_BILL)
                {
                    EleBillCodeTb.Text = (invoCodeStr = BillDatFromServ.BillCode);
                    EleBillNoTb.Text = (invoNoStr = BillDatFromServ.BillNo);
                    EleBillChkCodeTb.Text = BillDatFromServ.BillChksum;
                    EleBillDateTb.Text = BillDatFromServ.BillDate;
                    EleBillAmountTb.Text = BillDatFromServ.BillNoTaxAmnt;
                    EleBillBuyerTb.Text = (getGfmcStr = BillDatFromServ.BillBuyer);
                    getGfshStr = BillDatFromServ.BillBuyerTaxNo;
                    EleBillSellerTb.Text = BillDatFromServ.BillSeller;
                }
                else
                {
                    // The combo is put in DropDown style only while its Text is assigned, then
                    // returned to the list-only style.
                    InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDown;
                    InvoTypeCb.Text = BillDatFromServ.BillTypeStr;
                    InvoTypeCb.DropDownStyle = ComboBoxStyle.DropDownList;
                    InputInvoCodeTb.Text = (invoCodeStr = BillDatFromServ.BillCode);
                    InputInvoNoTb.Text = (invoNoStr = BillDatFromServ.BillNo);
                    InputInvoDateTb.Text = BillDatFromServ.BillDate;
                    InputInvoJymTb.Text = BillDatFromServ.BillChksum;
                    InputInvoNoTaxAmntTb.Text = BillDatFromServ.BillNoTaxAmnt;
                    InputInvoIncTaxAmnttb.Text = BillDatFromServ.BillIncTaxAmnt;
                    // The flag is cleared around this assignment so InputBuyerNameTb_TextChanged
                    // does not open the suggestion list for text set by code.
                    fCanDispCopInfoLv = false;
                    InputBuyerNameTb.Text = (getGfmcStr = BillDatFromServ.BillBuyer);
                    fCanDispCopInfoLv = true;
                    getGfshStr = BillDatFromServ.BillBuyerTaxNo;
                    InputSalerrNameTb.Text = BillDatFromServ.BillSeller;
                }
            }
            else if (BillType == CurInputBillTypeEnum.INPUT_ELE_BILL)
            {
                // The e-bill parser's boolean result alone decides whether the scan counts as
                // read.
                fGetQrDat = ParseEleBillQrCodeDat(QrCodeData);
                EleBillQrCodeOrgDatTb.Clear();
            }
            else
            {
                decimal calcAmnt = default(decimal);
                // Field positions in this split depend on the layout chosen below; the blockchain
                // branch uses the whole string as a URL instead.
                string[] qrFields = QrCodeData.Split(',');
                if (CurInputInvoType == CurInputInvoTypeEnum.BCFP_INVO)
                {
                    BcInvoVeriResBak = null;
                    BlockchainInvoiceRegion = "";
                    // A blockchain QR payload is parsed as a URI, and only hosts starting with
                    // "bcfp" go on to analysis.
                    Uri uri = new Uri(QrCodeData);
                    if (!uri.Host.StartsWith("bcfp"))
                    {
                        Console.WriteLine("不是区块链电子普通发票");
                        if (fLocalOp)
                        {
                            MessageBox.Show("获取二维码信息失败！\r\n请确认是否发票二维码或二维码图案是否完整。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            retObj.Add("RetCode", -1);
                            retObj.Add("RetMsg", "软件无法识别该类型票据！");
                            retObj.Add("RetData", "");
                        }
                        return retObj;
                    }
                    try
                    {
                        EleInvoMgmtProfession.BcInvoHelper BcInvo = new EleInvoMgmtProfession.BcInvoHelper();
                        EleInvoMgmtProfession.BcInvoHelper.BcInvoVeriResClass VeriRes = null;
                        // VeriRes is assigned inside the lambda and tested after ShowLoading; a
                        // null result leaves fGetQrDat false, so the unreadable-code reply
                        // follows.
                        LoadingHelper.ShowLoading("数据处理中，请稍后...", this, (object o) => {
                            VeriRes = BcInvo.AnalyzeBcInvoData(QrCodeData);
                        }, null);
                        if (VeriRes != null)
                        {
                            // The full result and its region are kept in BcInvoVeriResBak and
                            // BlockchainInvoiceRegion. The rate box gets the literal "***" and the
                            // buyer tax number is left empty.
                            BcInvoVeriResBak = VeriRes;
                            BlockchainInvoiceRegion = VeriRes.BcInvoRegion;
                            InvoTypeCb.Text = VeriRes.BcInvoDispName;
                            InputInvoCodeTb.Text = VeriRes.BcfpCode;
                            InputInvoNoTb.Text = VeriRes.BcfpNo;
                            InputInvoNoTaxAmntTb.Text = VeriRes.BcfpAmnt;
                            InputInvoDateTb.Text = VeriRes.BcfpDate;
                            InputInvoJymTb.Text = VeriRes.BcfpHashCode;
                            InputInvoIncTaxAmnttb.Text = VeriRes.BcfpTaxAndAmnt;
                            InputSeTb.Text = VeriRes.BcfpTaxAmnt;
                            InputSalerrNameTb.Text = VeriRes.BcfpSelerName;
                            fCanDispCopInfoLv = false;
                            InputBuyerNameTb.Text = (getGfmcStr = VeriRes.BcfpBuyerName);
                            fGfmcErr = false;
                            getGfshStr = "";
                            fCanDispCopInfoLv = true;
                            InvoInputSlvCb.Text = "***";
                            fIsBcInvo = true;
                            fGetQrDat = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Analysis errors are shown only locally; for remote calls fGetQrDat stays
                        // false, so the caller gets the unreadable-code reply.
                        if (fLocalOp)
                        {
                            MessageBox.Show(ex.Message, "区块链发票获取数据提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    InvoQrCodeRdRsltTb.Clear();
                }
                else if (CurInputInvoType == CurInputInvoTypeEnum.VAT_INVO)
                {
                    // In this layout field 1 is the type code, which must be a key of
                    // ExtInvoTypeDic or nothing is parsed. Fields 2 and 3 give code and number,
                    // field 4 an amount and field 5 the date. The amount is tax-inclusive only for
                    // ZZS_DZPTFP_EXT.
                    InputInvoTypeCode = qrFields[1].Trim();
                    if (ExtInvoTypeDic.TryGetValue(InputInvoTypeCode, out invoTypeName))
                    {
                        fGetQrDat = true;
                        decimal qrAmnt = default(decimal);
                        invoCodeStr = qrFields[2];
                        invoNoStr = qrFields[3];
                        if (InputInvoTypeCode == InvoTpyeEnum.ZZS_DZPTFP_EXT)
                        {
                            invoIncTaxAmntStr = qrFields[4];
                            // Only the first eight characters of the date are kept; an
                            // eight-character date is reformatted with dashes further down.
                            invoDateStr = qrFields[5].Substring(0, 8);
                            if (!InvoInputSlvCb.Text.Trim().Equals(string.Empty))
                            {
                                // For the non-taxable and exempt rate labels the whole amount
                                // counts as untaxed, and tax is written as "0.0".
                                if (InvoInputSlvCb.Text == "不征税" || InvoInputSlvCb.Text == "免税")
                                {
                                    invoNoTaxAmntStr = invoIncTaxAmntStr;
                                    invoSeStr = "0.0";
                                }
                                else
                                {
                                    decimal slvRate = default(decimal);
                                    string slvText = InvoInputSlvCb.Text.Trim().Replace("%", "");
                                    if (decimal.TryParse(invoIncTaxAmntStr, out qrAmnt) && decimal.TryParse(slvText, out slvRate))
                                    {
                                        // The untaxed amount is backed out of the total and
                                        // rounded to cents, away from zero, and tax is the
                                        // remainder. For example, 113.00 at "13%" gives 113 / 1.13
                                        // = 100.00 and tax 13.00. If either parse fails, both
                                        // strings stay empty.
                                        calcAmnt = Math.Round(qrAmnt / (Decimal.One + slvRate / 100m), 2, MidpointRounding.AwayFromZero);
                                        invoNoTaxAmntStr = calcAmnt.ToString();
                                        invoSeStr = (qrAmnt - calcAmnt).ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            invoNoTaxAmntStr = qrFields[4];
                            invoDateStr = qrFields[5].Trim();   // 开票日期
                            if (!InvoInputSlvCb.Text.Trim().Equals(string.Empty))
                            {
                                if (InvoInputSlvCb.Text == "不征税" || InvoInputSlvCb.Text == "免税")
                                {
                                    invoIncTaxAmntStr = invoNoTaxAmntStr;
                                    invoSeStr = "0.0";
                                }
                                else
                                {
                                    decimal slvRate = default(decimal);
                                    string slvText = InvoInputSlvCb.Text.Trim().Replace("%", "");
                                    if (decimal.TryParse(invoNoTaxAmntStr, out qrAmnt) && decimal.TryParse(slvText, out slvRate))
                                    {
                                        // Here the QR amount is untaxed, so tax is computed
                                        // forward. For example, 100.00 at "6%" gives tax 6.00 and
                                        // a total of 106.00.
                                        calcAmnt = Math.Round(qrAmnt * slvRate / 100m, 2, MidpointRounding.AwayFromZero);
                                        invoSeStr = calcAmnt.ToString();
                                        invoIncTaxAmntStr = (calcAmnt + qrAmnt).ToString();
                                    }
                                }
                            }
                        }
                        // The three types JDCXSTYFP, ESCXSTYFP and ZZS_ZYFP take no check code, so
                        // field 6 is not read for them.
                        if (InputInvoTypeCode == InvoTpyeEnum.JDCXSTYFP || InputInvoTypeCode == InvoTpyeEnum.ESCXSTYFP || InputInvoTypeCode == InvoTpyeEnum.ZZS_ZYFP)
                        {
                            jym = "";
                        }
                        else
                        {
                            jym = qrFields[6];    // 校验码
                        }
                    }
                }
                else if (CurInputInvoType == CurInputInvoTypeEnum.LOC_TAT_INVO)
                {
                    // The local-tax layout has no type field, so the type is fixed to DFTY_DZPTFP.
                    // Fields 0 to 4 are code, number, date, tax-inclusive amount and check code.
                    InputInvoTypeCode = InvoTpyeEnum.DFTY_DZPTFP;
                    if (ExtInvoTypeDic.TryGetValue(InputInvoTypeCode, out invoTypeName))
                    {
                        fGetQrDat = true;
                        decimal qrIncTaxAmnt = default(decimal);
                        invoCodeStr = qrFields[0].Trim();
                        invoNoStr = qrFields[1].Trim();
                        invoDateStr = qrFields[2].Trim();
                        invoIncTaxAmntStr = qrFields[3].Trim();
                        jym = qrFields[4];
                        if (!InvoInputSlvCb.Text.Trim().Equals(string.Empty) && decimal.TryParse(invoIncTaxAmntStr, out qrIncTaxAmnt))
                        {
                            decimal taxRate = default(decimal);
                            // A rate that fails to parse, such as a text label, leaves taxRate at
                            // 0. A total of 113.00 then gives an untaxed amount of 113.00 and tax
                            // 0.
                            decimal.TryParse(InvoInputSlvCb.Text.Trim().Replace("%", ""), out taxRate);
                            calcAmnt = Math.Round(qrIncTaxAmnt / (Decimal.One + taxRate / 100m), 2, MidpointRounding.AwayFromZero);
                            invoNoTaxAmntStr = calcAmnt.ToString();
                            invoSeStr = (qrIncTaxAmnt - calcAmnt).ToString();
                        }
                    }
                }
            }
            if (fGetQrDat)
            {
                if (!BillDatFromServ.fGetFromServ)
                {
                    if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                    {
                        // Blockchain values are already on the controls, so only code and number
                        // are read back for the duplicate lookup.
                        if (fIsBcInvo)
                        {
                            invoCodeStr = InputInvoCodeTb.Text;
                            invoNoStr = InputInvoNoTb.Text;
                        }
                        else
                        {
                            // Values parsed from a QR layout are copied to the invoice controls
                            // only here, after a successful parse.
                            InvoTypeCb.Text = invoTypeName;
                            InputInvoCodeTb.Text = invoCodeStr;
                            InputInvoNoTb.Text = invoNoStr;
                            if (invoDateStr.Length == 8)
                            {
                                // Characters 0-3, 4-5 and 6-7 are joined with dashes; dates of any
                                // other length are not written to InputInvoDateTb.
                                invoDateStr = invoDateStr.Substring(0, 4) + "-" + invoDateStr.Substring(4, 2) + "-" + invoDateStr.Substring(6, 2);
                                InputInvoDateTb.Text = invoDateStr;
                            }
                            InputInvoIncTaxAmnttb.Text = invoIncTaxAmntStr;
                            InputInvoJymTb.Text = jym;
                            InputInvoNoTaxAmntTb.Text = invoNoTaxAmntStr;
                            InputSeTb.Text = invoSeStr;
                        }
                    }
                    else
                    {
                        // For e-bills, code and number are read back from the trimmed e-bill boxes
                        // that the e-bill parser filled.
                        invoCodeStr = EleBillCodeTb.Text.Trim();
                        invoNoStr = EleBillNoTb.Text.Trim();
                    }
                }
                // With check-after-scan on for invoices, the check handler runs instead of the
                // duplicate lookup and save. RetCode 0 is returned without looking at the check's
                // outcome.
                if (MainFormOpParaClass.fCheckInvoAfterQrInput && BillType == CurInputBillTypeEnum.INPUT_INVO)
                {
                    InvoChkBtn_Click(null, null);
                    retObj.Add("RetCode", 0);
                    retObj.Add("RetMsg", "PC端已执行查验！");
                    retObj.Add("RetData", "");
                }
                else
                {
                    // The duplicate lookup is an exact match (fFuzzyQuery false) of fpdm against
                    // invoCodeStr and fphm against invoNoStr in the "record" table of whichever
                    // database DbType selects.
                    DataTable recDt = new DataTable();
                    MsSlqMultItems[] qryItems = new MsSlqMultItems[2];
                    for (int idx = 0; idx < qryItems.Length; idx++)
                    {
                        qryItems[idx] = new MsSlqMultItems();
                        qryItems[idx].fFuzzyQuery = false;
                    }
                    qryItems[0].name = "fpdm";
                    qryItems[0].val = invoCodeStr;
                    qryItems[1].name = "fphm";
                    qryItems[1].val = invoNoStr;
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        recDt = SQLiteUtil.SQLiteHelper.MultCondGetTabRecord(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", qryItems);
                    }
                    else
                    {
                        recDt = ElneTo.DatabaseHelp.SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.RecDatSqlConnStr, "record", qryItems);
                    }
                    // A hit needs at least one row and more than one column; only the first row is
                    // used.
                    if (recDt != null && recDt.Rows != null && recDt.Rows.Count > 0 && recDt.Columns.Count > 1)
                    {
                        string jymStr = recDt.Rows[0]["jym"].ToString();
                        // For stored blockchain records jym holds comma-separated parts, and only
                        // the last five characters of the first part are reported. For example,
                        // "ABCDEFGHIJ,..." becomes "FGHIJ".
                        if (recDt.Rows[0]["fplx"].ToString().Trim().Equals("区块链电子发票"))
                        {
                            string[] jymParts = recDt.Rows[0]["jym"].ToString().Trim().Split(',');
                            jymStr = jymParts[0].Substring(jymParts[0].Length - 5, 5);
                        }
                        if (fLocalOp)
                        {
                            // Locally, a one-second timed notice is followed by a modal detail
                            // form for the existing record. The form's static selection fields and
                            // fRepeatInput must be set before it is constructed.
                            MessageBoxTimeout(this.Handle, " 本张发票已报销过！ ", "重复录入提示", 0U, 0, 1000);
                            if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                            {
                                ViewInvoDetailForm.SelInvoType = recDt.Rows[0]["fplx"].ToString();
                                ViewInvoDetailForm.SelInvoCode = recDt.Rows[0]["fpdm"].ToString();
                                ViewInvoDetailForm.SelInvoNo = recDt.Rows[0]["fphm"].ToString();
                                ViewInvoDetailForm.fRepeatInput = true;
                                detailForm = new ViewInvoDetailForm();
                                detailForm.FormClosed += DetailForm_FormClosed;
                                detailForm.ShowDialog();
                            }
                            else
                            {
                                ViewEleBillDetailForm.SelInvoType = recDt.Rows[0]["fplx"].ToString();
                                ViewEleBillDetailForm.SelInvoCode = recDt.Rows[0]["fpdm"].ToString();
                                ViewEleBillDetailForm.SelInvoNo = recDt.Rows[0]["fphm"].ToString();
                                ViewEleBillDetailForm.fRepeatInput = true;
                                EleBillDetailForm = new ViewEleBillDetailForm();
                                EleBillDetailForm.FormClosed += DetailForm_FormClosed;
                                EleBillDetailForm.ShowDialog();
                            }
                        }
                        else
                        {
                            // Remotely, the existing record goes back as RetData. Column "sl" is
                            // sent as "slv" and "jshj" as "hsje".
                            JObject recObj = new JObject();
                            recObj.Add("fplx", recDt.Rows[0]["fplx"].ToString());
                            recObj.Add("lrrq", recDt.Rows[0]["lrrq"].ToString());
                            recObj.Add("fpdm", recDt.Rows[0]["fpdm"].ToString());
                            recObj.Add("fphm", recDt.Rows[0]["fphm"].ToString());
                            recObj.Add("fpje", recDt.Rows[0]["fpje"].ToString());
                            recObj.Add("kprq", recDt.Rows[0]["kprq"].ToString());
                            recObj.Add("jym", jymStr);
                            recObj.Add("pzh", recDt.Rows[0]["pzh"].ToString());
                            recObj.Add("bxrm", recDt.Rows[0]["bxrm"].ToString());
                            recObj.Add("bxbm", recDt.Rows[0]["bxbm"].ToString());
                            recObj.Add("lrrm", recDt.Rows[0]["lrrm"].ToString());
                            recObj.Add("slv", recDt.Rows[0]["sl"].ToString());
                            recObj.Add("se", recDt.Rows[0]["se"].ToString());
                            recObj.Add("hsje", recDt.Rows[0]["jshj"].ToString());
                            recObj.Add("xfmc", recDt.Rows[0]["xfmc"].ToString());
                            recObj.Add("lrfs", recDt.Rows[0]["lrfs"].ToString());
                            retObj.Add("RetCode", 999);
                            retObj.Add("RetMsg", "该张发票已录入！");
                            retObj.Add("RetData", recObj);
                        }
                    }
                    else
                    {
                        // A new invoice is saved only when auto-save is on. After a successful
                        // save the buyer name and tax number caches are cleared, and RetCode is 0
                        // whether or not the save succeeded.
                        if (MainFormOpParaClass.fAutoSaveAfterQrInput)
                        {
                            if (SaveInvoDat(BillType))
                            {
                                retObj.Add("RetMsg", "录入成功！");
                                getGfmcStr = (getGfshStr = "");
                            }
                            else
                            {
                                retObj.Add("RetMsg", "扫码成功！");
                            }
                        }
                        else
                        {
                            retObj.Add("RetMsg", "扫码成功！");
                        }
                        retObj.Add("RetCode", 0);
                        retObj.Add("RetData", "");
                    }
                }
            }
            else
            {
                // An unreadable scan is reported with a message box locally and with RetCode -1 in
                // both modes.
                if (fLocalOp)
                {
                    MessageBox.Show("二维码错误或无法识别此二维码！\r\n请更换其他录入方法录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                retObj.Add("RetCode", -1);
                retObj.Add("RetMsg", "二维码无法识别！");
                retObj.Add("RetData", "");
            }
            return retObj;
        }

		/// <summary>
		/// Any key pressed with a row selected takes the first selected row. Column 0 becomes the
		/// buyer name, set with the suggestion flag off, and column 1 goes to getGfshStr before the
		/// list is hidden.
		/// </summary>
		private void CopInfoDispLv_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.CopInfoDispLv.SelectedItems.Count > 0)
			{
				this.fCanDispCopInfoLv = false;
				this.InputBuyerNameTb.Text = (this.getGfmcStr = this.CopInfoDispLv.SelectedItems[0].SubItems[0].Text);
				this.fCanDispCopInfoLv = true;
				this.getGfshStr = this.CopInfoDispLv.SelectedItems[0].SubItems[1].Text;
				this.CopInfoDispLv.Visible = false;
			}
		}

		private void InputBuyerNameTb_Leave(object sender, EventArgs e)
		{
			// The list stays open only when focus has moved into it, so the Down-arrow handoff
			// from InputBuyerNameTb_KeyDown still works.
			Control activeControl = base.ActiveControl;
			Console.WriteLine(activeControl.Name);
			if (activeControl.Name != this.CopInfoDispLv.Name)
			{
				this.CopInfoDispLv.Visible = false;
			}
		}

		private void InputBuyerNameTb_KeyDown(object sender, KeyEventArgs e)
		{
			// The list is made visible only when it has matches, so item 0 exists whenever this
			// branch runs.
			if (e.KeyData == Keys.Down && this.CopInfoDispLv.Visible)
			{
				this.CopInfoDispLv.Focus();
				this.CopInfoDispLv.Items[0].Selected = true;
			}
		}

		private void InputBuyerNameTb_TextChanged(object sender, EventArgs e)
		{
			// The list is filtered only when the text changes through typing; code that sets the
			// name clears fCanDispCopInfoLv first.
			if (this.fCanDispCopInfoLv)
			{
				string text = this.InputBuyerNameTb.Text.Trim();
				if (string.IsNullOrEmpty(text))
				{
					this.CopInfoDispLv.Items.Clear();
					this.CopInfoDispLv.Visible = false;
					return;
				}
				if (this.CopInfoDt != null && this.CopInfoDt.Rows.Count > 0)
				{
					this.CopInfoDispLv.BeginUpdate();
					this.CopInfoDispLv.Items.Clear();
					DataRow[] array = null;
					try
					{
						// Single quotes are doubled for the DataTable filter syntax. A filter that
						// still throws is ignored, which leaves array null and hides the list.
						array = this.CopInfoDt.Select("gsmc like '*%" + text.Replace("'", "''") + "%*'");
					}
					catch
					{
					}
					if (array != null && array.Length != 0)
					{
						foreach (DataRow dataRow in array)
						{
							this.CopInfoDispLv.Items.Add(new ListViewItem
							{
								Text = dataRow["gsmc"].ToString(),
								SubItems =
						{
							dataRow["gssh"].ToString()
						}
							});
						}
						this.Cursor = Cursors.Default;
						this.CopInfoDispLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
						// The list is five box heights tall for more than five matches and one
						// more than the match count otherwise. Two matches give three heights. It
						// sits directly under the box at the same width.
						int num = (this.CopInfoDispLv.Items.Count > 5) ? 5 : (this.CopInfoDispLv.Items.Count + 1);
						this.CopInfoDispLv.Height = num * this.InputBuyerNameTb.Height;
						this.CopInfoDispLv.Width = this.InputBuyerNameTb.Width;
						Point location = this.InputBuyerNameTb.Location;
						this.CopInfoDispLv.Location = new Point(location.X, location.Y + this.InputBuyerNameTb.Height);
						this.CopInfoDispLv.Visible = true;
					}
					else
					{
						this.CopInfoDispLv.Items.Clear();
						this.CopInfoDispLv.Visible = false;
					}
					this.CopInfoDispLv.EndUpdate();
					return;
				}
				this.CopInfoDispLv.Items.Clear();
				this.CopInfoDispLv.Visible = false;
			}
		}

		private void UserMgmtDgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// The trimmed value before editing is kept in UserMgmtDgvCellValBak for the comparison
			// in UserMgmtDgv_CellEndEdit.
			this.UserMgmtDgvCellValBak = Convert.ToString(this.UserMgmtDgv.CurrentCell.Value).Trim();
			// From column 4 on, cells are edited through UserInfoDgvCb. It is laid over the cell's
			// display rectangle, preselected with the current value and opened, and
			// UserInfoDgvCb_SelectionChangeCommitted writes the choice back.
			if (e.ColumnIndex >= 4)
			{
				DataGridViewCell dataGridViewCell = this.UserMgmtDgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
				Rectangle cellDisplayRectangle = this.UserMgmtDgv.GetCellDisplayRectangle(dataGridViewCell.ColumnIndex, dataGridViewCell.RowIndex, true);
				this.UserInfoDgvCb.Location = cellDisplayRectangle.Location;
				this.UserInfoDgvCb.Size = cellDisplayRectangle.Size;
				if (dataGridViewCell.Value != null)
				{
					this.comfirmComboBoxValue(this.UserInfoDgvCb, dataGridViewCell.Value.ToString());
				}
				this.UserInfoDgvCb.Visible = true;
				this.UserInfoDgvCb.DroppedDown = true;
			}
		}

		private void UserMgmtDgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			// Row headers show a 1-based row number, rewritten on every row state change.
			e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
		}

		private void UserMgmtDgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Nothing is saved unless the trimmed value differs from the backup taken in
			// UserMgmtDgv_CellBeginEdit.
			if (this.UserMgmtDgvCellValBak != this.UserMgmtDgv.CurrentCell.Value.ToString().Trim())
			{
				// A blank value is put back to the backup, and nothing is saved.
				if (this.UserMgmtDgv.CurrentCell.Value.ToString().Trim().Equals(string.Empty))
				{
					this.UserMgmtDgv.CurrentCell.Value = this.UserMgmtDgvCellValBak;
					MessageBox.Show("工号不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				bool fUserExist = false;
				// The row's column 0 value must match a userNo in userMsg. If column 0 itself was
				// edited, the new number is looked up, so a number matching no stored user stops
				// the save.
				if (DbType == dbTypeEnum.SQLITE)
				{
					fUserExist = SQLiteUtil.SQLiteHelper.MatchItemValue(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userMsg", "userNo", this.UserMgmtDgv.CurrentRow.Cells[0].Value.ToString().Trim());
				}
				else
				{
					fUserExist = SqlServerHelp.MatchItemValue(SqlServerHelp.ConfigSqlConnStr, "userMsg", "userNo", this.UserMgmtDgv.CurrentRow.Cells[0].Value.ToString().Trim());
				}
				if (!fUserExist)
				{
					MessageBox.Show("无法查询到当前工号所对应的员工信息！\r\n工号不能修改！！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Every field of the row is written, not only the edited cell. Items 7 to 10 are
				// named and filled only when the grid has at least 12 columns; otherwise they stay
				// as newly constructed.
				MsSlqMultItems[] updItems = new MsSlqMultItems[11];
				for (int idx = 0; idx < updItems.Length; idx++)
				{
					updItems[idx] = new MsSlqMultItems();
				}
				updItems[0].name = "userName";
				updItems[0].val = this.UserMgmtDgv.CurrentRow.Cells[1].Value.ToString().Trim();
				updItems[1].name = "userPsw";
				updItems[1].val = this.UserMgmtDgv.CurrentRow.Cells[2].Value.ToString().Trim();
				updItems[2].name = "userEmail";
				updItems[2].val = this.UserMgmtDgv.CurrentRow.Cells[3].Value.ToString().Trim();
				updItems[3].name = "manInputPermission";
				updItems[3].val = this.UserMgmtDgv.CurrentRow.Cells[4].Value.ToString().Trim();
				updItems[4].name = "scanInputPermission";
				updItems[4].val = this.UserMgmtDgv.CurrentRow.Cells[5].Value.ToString().Trim();
				updItems[5].name = "bxrManagePermission";
				updItems[5].val = this.UserMgmtDgv.CurrentRow.Cells[6].Value.ToString().Trim();
				updItems[6].name = "recDelPermission";
				updItems[6].val = this.UserMgmtDgv.CurrentRow.Cells[7].Value.ToString().Trim();
				if (this.UserMgmtDgv.ColumnCount >= 12)
				{
					updItems[7].name = "RdPdfWayInput";
					updItems[7].val = this.UserMgmtDgv.CurrentRow.Cells[8].Value.ToString().Trim();
					updItems[8].name = "ModifyRec";
					updItems[8].val = this.UserMgmtDgv.CurrentRow.Cells[9].Value.ToString().Trim();
					updItems[9].name = "OnlyQryOwnInputDat";
					updItems[9].val = this.UserMgmtDgv.CurrentRow.Cells[10].Value.ToString().Trim();
					updItems[10].name = "AllowModifySetCfg";
					updItems[10].val = this.UserMgmtDgv.CurrentRow.Cells[11].Value.ToString().Trim();
				}
				try
				{
					// The update is keyed by userNo taken from column 0. A failure is only
					// reported and the grid keeps the edited value.
					if (DbType == dbTypeEnum.SQLITE)
					{
						SQLiteUtil.SQLiteHelper.UpdateValue(SQLiteUtil.SQLiteHelper.CfgDbFullName, "userMsg", "userNo", this.UserMgmtDgv.CurrentRow.Cells[0].Value.ToString().Trim(), updItems);
					}
					else
					{
						SqlServerHelp.UpdateValue(SqlServerHelp.ConfigSqlConnStr, "userMsg", "userNo", this.UserMgmtDgv.CurrentRow.Cells[0].Value.ToString().Trim(), updItems);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("查询异常！\r\n" + ex.Message.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				updItems = null;
			}
		}

		private void UserInfoDgvCb_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The selected item is written into the cell that UserMgmtDgv_CellBeginEdit opened,
			// and the overlay is then hidden.
			this.UserMgmtDgv.CurrentCell.Value = this.UserInfoDgvCb.SelectedItem;
			this.UserInfoDgvCb.Visible = false;
		}

		private void ExpPersonMgmtDgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Unlike the user grid, this comparison with the backup does not trim.
			if (this.ExpPersonMgmtDgvCellValBak != this.ExpPersonMgmtDgv.CurrentCell.Value.ToString())
			{
				// Name, department and short-name columns may not be blank. The first blank one
				// found gets the backup value, and nothing is saved.
				if (this.ExpPersonMgmtDgv.CurrentRow.Cells["bxrm"].Value.ToString().Trim() == "")
				{
					MessageBox.Show("姓名不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.ExpPersonMgmtDgv.CurrentRow.Cells["bxrm"].Value = this.ExpPersonMgmtDgvCellValBak;
					return;
				}
				if (this.ExpPersonMgmtDgv.CurrentRow.Cells["bxrbm"].Value.ToString().Trim() == "")
				{
					MessageBox.Show("部门不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.ExpPersonMgmtDgv.CurrentRow.Cells["bxrbm"].Value = this.ExpPersonMgmtDgvCellValBak;
					return;
				}
				if (this.ExpPersonMgmtDgv.CurrentRow.Cells["bxrmjp"].Value.ToString().Trim() == "")
				{
					MessageBox.Show("姓名简称不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.ExpPersonMgmtDgv.CurrentRow.Cells["bxrmjp"].Value = this.ExpPersonMgmtDgvCellValBak;
					return;
				}
				// Only the edited column is saved, named by the grid column's Name, in the bxr_msg
				// row whose bxrgh matches this row's.
				MsSlqMultItems msSlqMultItems = new MsSlqMultItems();
				msSlqMultItems.name = this.ExpPersonMgmtDgv.Columns[this.ExpPersonMgmtDgv.CurrentCell.ColumnIndex].Name;
				msSlqMultItems.val = this.ExpPersonMgmtDgv.CurrentCell.Value.ToString();
				string bxrgh = this.ExpPersonMgmtDgv.CurrentRow.Cells["bxrgh"].Value.ToString();
				if (DbType == dbTypeEnum.SQLITE)
				{
					SQLiteUtil.SQLiteHelper.UpdateValue(SQLiteUtil.SQLiteHelper.CfgDbFullName, "bxr_msg", "bxrgh", bxrgh, new MsSlqMultItems[]
				{
					msSlqMultItems
				});
					// Returning here keeps the SQLite path from also running the SQL Server
					// update.
					return;
				}
				SqlServerHelp.UpdateValue(SqlServerHelp.ConfigSqlConnStr, "bxr_msg", "bxrgh", bxrgh, new MsSlqMultItems[]
				{
					msSlqMultItems
				});
			}
		}

		private void ExpPersonMgmtDgv_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			// The department combo is hidden whenever the grid cell loses focus.
			this.BxbmSelDgvCb.Visible = false;
		}

		private void BxbmSelDgvCb_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The chosen department text goes into the current cell, which then raises this grid's
			// end-edit save if the value changed.
			this.ExpPersonMgmtDgv.CurrentCell.Value = this.BxbmSelDgvCb.SelectedItem.ToString();
			this.BxbmSelDgvCb.Visible = false;
		}

		private void InputInvoDate_tb_KeyUp(object sender, KeyEventArgs e)
		{
			// Releasing any key empties the date box and then calls InputInvoDate_tb_Click as
			// though the box had been clicked.
			this.InputInvoDateTb.Clear();
			this.InputInvoDate_tb_Click(null, null);
		}

	}
}
