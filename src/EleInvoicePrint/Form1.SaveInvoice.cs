/*
 * Validates the data entered for a paper or electronic invoice or a fiscal e-bill, then writes one
 * row into the "record" table of the active database. SaveInvoDat runs its steps in a fixed order:
 * field checks, an optional buyer-name check against CopInfoDt, a duplicate check on code and
 * number, date-range prompts, an optional copy of the source file, and the insert. Any failed
 * check or Cancel answer returns false and leaves the form as it is. The fields getGfmcStr and
 * getGfshStr carry the buyer name and tax id into the buyer check and the stored row. On success
 * the voucher number may be incremented, the input page is cleared and the method returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using ZXing;

using ICSharpCode.SharpZipLib;

using System.Data.OleDb;
namespace EleInvoicePrint
{
    public partial class Form1:FormExHelper.FormEx
    {
        //查验发票完成后保存发票
        private bool SaveInvoDat(CurInputBillTypeEnum BillType)
        {
            // Set to true only when the buyer did not match the configured companies and the user
            // chose to save anyway. The "gfpp" column is filled from this flag later.
            bool fCancelChkBuyerMsg = false;//是否是通过“继续保存”按钮继续保存的

            #region ***检查一些操作前提条件是否具备***
            // Each failing check below shows a message, moves focus to the offending control and
            // returns false, so nothing is written until every required field passes.
            if (BillType == CurInputBillTypeEnum.INPUT_INVO)
            {
                if (InvoTypeCb.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("“发票类型”不能为空！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    InvoTypeCb.Focus();
                    return false;
                }
                //检查发票代码输入是否正确
                string[] SwjGRet = InvoCheckHelper.InvoCheck.getSwjg(InputInvoCodeTb.Text.Trim(), "0");
                if (SwjGRet[0] == null || SwjGRet[0] == "")
                {
                    MessageBox.Show("请正确填写发票代码！", "发票保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputInvoCodeTb.Focus();
                    return false;
                }
                // The trimmed invoice number must be at least 8 characters; anything shorter stops
                // the save.
                if (InputInvoNoTb.Text.Trim().Length < 8)
                {
                    MessageBox.Show("请正确填写发票号码！", "发票保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputInvoNoTb.Focus();
                    return false;
                }
                // The issue date may only be left blank when the invoice type text is "通用机打发票".
                if (InputInvoDateTb.Text.Trim().Equals(string.Empty) && !InvoTypeCb.Text.Trim().Equals("通用机打发票"))
                {
                    MessageBox.Show("“开票日期”不能为空！", "发票保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputInvoDateTb.Focus();
                    return false;
                }
                // For any type other than ZZS_ZYFP, JDCXSTYFP and ESCXSTYFP, a missing check code
                // triggers a Yes/No prompt. Yes stops the save so the code can be entered; No
                // carries on with an empty code.
                if (InputInvoJymTb.Text.Trim().Length == 0 && InputInvoTypeCode != InvoTpyeEnum.ZZS_ZYFP && InputInvoTypeCode != InvoTpyeEnum.JDCXSTYFP && InputInvoTypeCode != InvoTpyeEnum.ESCXSTYFP)
                {
                    DialogResult res = MessageBox.Show("发票校验码未填写，是否需要填写？", "发票保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        InputInvoJymTb.Focus();
                        return false;
                    }
                }
                string fp_jeStr = "";
                string fp_jeName = "";
                // The amount that must be filled in depends on the type: ZZS_DZPTFP_EXT and
                // ZZS_JSFP use the tax-inclusive total box, and every other type uses the pre-tax
                // amount box. The chosen label is reused in the prompt text.
                if (InputInvoTypeCode == InvoTpyeEnum.ZZS_DZPTFP_EXT || InputInvoTypeCode == InvoTpyeEnum.ZZS_JSFP)
                {
                    fp_jeStr = InputInvoIncTaxAmnttb.Text.Trim();
                    fp_jeName = "价税合计";
                }
                else
                {
                    fp_jeStr = InputInvoNoTaxAmntTb.Text.Trim();
                    fp_jeName = "发票金额";
                }
                // ESCXSTYFP is exempt from the missing-amount prompt. For other types OK continues
                // with no amount and Cancel aborts.
                if (fp_jeStr.Equals(string.Empty) && InputInvoTypeCode != InvoTpyeEnum.ESCXSTYFP)
                {
                    DialogResult result = MessageBox.Show("“" + fp_jeName + "”未填写！\r\n是否继续保存？", "发票保存提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel)
                    {
                        InputInvoNoTaxAmntTb.Focus();
                        return false;
                    }
                }
                if (InputBxrmTb.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("“报销人名”不能为空！", "发票保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InputBxrmTb.Focus();
                    return false;
                }
                if (InvoInputPersonBtm.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("“录入人名”不能为空！", "发票保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InvoInputPersonBtm.Focus();
                    return false;
                }
                // The buyer name is copied into the shared field so the buyer-match check below
                // works the same way for both bill types.
                getGfmcStr = InputBuyerNameTb.Text.Trim();
            }
            else if (BillType == CurInputBillTypeEnum.INPUT_ELE_BILL)
            {
                // The e-bill code length is counted without trimming, while the number below is
                // trimmed and must have at least 10 characters.
                if (EleBillCodeTb.Text.Length < 8)
                {
                    MessageBox.Show("请正确填写电子票据代码！", "电子票据保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EleBillCodeTb.Focus();
                    return false;
                }
                if (EleBillNoTb.Text.Trim().Length < 10)
                {
                    MessageBox.Show("请正确填写电子票据号码！", "电子票据保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EleBillNoTb.Focus();
                    return false;
                }
                // IsNullOrEmpty does not trim, so a date or amount made only of spaces passes
                // these two checks.
                if (string.IsNullOrEmpty(EleBillDateTb.Text))
                {
                    MessageBox.Show("“开票日期”不能为空！", "电子票据保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EleBillDateTb.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(EleBillAmountTb.Text))
                {
                    MessageBox.Show("“票据金额”不能为空！", "电子票据保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EleBillAmountTb.Focus();
                    return false;
                }
                //无加密信息电子票据人员工号不必填写
                if (EleBillExpPersonTb.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("“报销人名”不能为空！", "发票保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EleBillExpPersonTb.Focus();
                    return false;
                }
                // For e-bills the payer name plays the buyer's role in the buyer-match check.
                getGfmcStr = EleBillBuyerTb.Text.Trim();
            }
            else
            {
                // Any bill type other than the two handled above is rejected without a message.
                return false;
            }
            #endregion


            // Only ever switched to false. It records that the buyer check actually ran, which
            // decides whether "gfpp" gets a yes/no value or stays empty.
            bool ItemsAreCompliant = true;
            #region *** 购买方必须是本公司信息
            if (MainFormOpParaClass.fChkBuyerMsgEn)
            {
                // The check runs when either the buyer name or getGfshStr (a field this method
                // reads but does not set) is non-empty. If only the tax id is present, the name
                // branches below are skipped and no prompt appears.
                if (!string.IsNullOrEmpty(getGfmcStr) || !string.IsNullOrEmpty(getGfshStr))
                {
                    ItemsAreCompliant = false;
                    string fErrText = "";
                    // Blockchain invoices are matched on company name alone, with no tax id,
                    // against the gsmc column of CopInfoDt.
                    if (BillType == CurInputBillTypeEnum.INPUT_INVO && InvoTypeCb.Text.Trim().Equals("区块链电子发票"))
                    {
                        // Single quotes are doubled so a name like O'Neil becomes 'O''Neil' inside
                        // the DataTable.Select filter literal and cannot end the string early.
                        DataRow[] dr = CopInfoDt.Select("gsmc='" + getGfmcStr.Replace("'", "''") + "'");
                        if (dr == null || dr.Length == 0)
                        {
                            fCancelChkBuyerMsg = true;
                            fErrText = "此张发票的购买方单位名称不在软件设定公司名称之列！\r\n发票上的购方单位名称为：" + getGfmcStr + "\r\n是否继续保存？";
                        }
                        else
                        {
                            fCancelChkBuyerMsg = false;
                        }
                    }
                    else
                    if (!string.IsNullOrEmpty(getGfmcStr))
                    {
                        bool IsChkGssh = false;
                        DataRow[] dr;
                        // A blank tax id gives a name-only match. A non-blank one requires a row
                        // matching both gsmc and gssh, and IsChkGssh adds the tax id to the
                        // message.
                        if (getGfshStr.Trim() == "")
                        {
                            dr = CopInfoDt.Select("gsmc='" + getGfmcStr.Replace("'", "''") + "'");
                        }
                        else
                        {
                            dr = CopInfoDt.Select("gsmc='" + getGfmcStr.Replace("'", "''") + "' and gssh='" + getGfshStr.Replace("'", "''") + "'");
                            IsChkGssh = true;
                        }
                        // No matching company row sets the flag and builds a prompt. The wording
                        // says invoice buyer or e-bill payer depending on the bill type.
                        if (dr == null || dr.Length == 0)
                        {
                            fCancelChkBuyerMsg = true;
                            if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                            {
                                fErrText = "此张发票的购买方名称不在软件设定单位名称之列！\r\n发票上的购方单位名称为：" + getGfmcStr;
                                if (IsChkGssh)
                                {
                                    fErrText += "\r\n发票上的购方单位税号为：" + getGfshStr;
                                }
                            }
                            else
                            {
                                fErrText = "此张电子票据的交款人名称不在软件设定公司名称之列！\r\n电子票据上的交款人为：" + getGfmcStr;
                                if (IsChkGssh)
                                {
                                    fErrText += "\r\n电子票据上的交款人统一社会信用代码为：" + getGfshStr;
                                }
                            }
                            fErrText += "\r\n是否继续保存？";
                        }
                        else
                        {
                            fCancelChkBuyerMsg = false;
                        }
                    }
                    // Only a mismatch reaches this prompt. Cancel aborts, and OK leaves the flag
                    // true so the stored row is marked as a non-matching buyer.
                    if (fCancelChkBuyerMsg)
                    {
                        DialogResult result1 = MessageBox.Show(fErrText, "保存提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result1 == DialogResult.Cancel)
                        {
                            return false;
                        }
                        fCancelChkBuyerMsg = true;
                    }
                }
            }
            #endregion

            #region ***检查发票是否已经保存过***
            DataTable dt = new DataTable();

            // Two exact-match conditions on fpdm and fphm. E-bills reuse the same two columns for
            // their code and number, so both kinds share one duplicate check in the "record"
            // table.
            ElneTo.DatabaseHelp.MsSlqMultItems[] QueryItems = new ElneTo.DatabaseHelp.MsSlqMultItems[2];
            for (int i = 0; i < QueryItems.Length; i++)
            {
                QueryItems[i] = new ElneTo.DatabaseHelp.MsSlqMultItems();
                QueryItems[i].fFuzzyQuery = false;      //必须的查询关键字
            }
            QueryItems[0].name = "fpdm";
            QueryItems[1].name = "fphm";
            if (BillType == CurInputBillTypeEnum.INPUT_INVO)
            {
                QueryItems[0].val = this.InputInvoCodeTb.Text.Trim();
                QueryItems[1].val = this.InputInvoNoTb.Text.Trim();
            }
            else
            {
                QueryItems[0].val = this.EleBillCodeTb.Text.Trim();
                QueryItems[1].val = this.EleBillNoTb.Text.Trim();
            }
            // DbType selects the SQLite file or the SQL Server connection. Both helpers get the
            // same table name and conditions, and the insert further down makes the same choice.
            if (DbType == dbTypeEnum.SQLITE)
            {
                dt = SQLiteUtil.SQLiteHelper.MultCondGetTabRecord(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", QueryItems);
            }
            else
            {
                dt = ElneTo.DatabaseHelp.SqlServerHelp.MultCondGetTabRecord(ElneTo.DatabaseHelp.SqlServerHelp.RecDatSqlConnStr, "record", QueryItems);
            }
            // A row with the same code and number means the bill was already saved. The method
            // shows a short timed notice, opens the stored record's detail dialog and returns
            // false without inserting.
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)//数据库有对应发票信息
            {
                //区块链新规，对于区块链电子发票的支持重复录入时，记录唯一的发票代码号码中会包含加密的文件名信息
                string fp_Query_jym = dt.Rows[0]["jym"].ToString();
                if (dt.Rows[0]["fplx"].ToString().Trim().Equals("区块链电子发票"))
                {
                    string[] BlockChainFileNameArr = fp_Query_jym.Trim().Split(new char[] { ',' });     //取出发票验证码内容
                    if (BlockChainFileNameArr[0].Length > 5)
                    {
                        string tempStr = BlockChainFileNameArr[0].Substring(BlockChainFileNameArr[0].Length - 5, 5);
                    }
                }
                //msgbox中的窗口都在设定时长后消失...
                Form1.MessageBoxTimeout(this.Handle, "  本张" + (BillType == CurInputBillTypeEnum.INPUT_INVO ? "发票" : "财政票据") + "已报销过！  ", "提示", 0, 0, 1300);
                if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                {
                    // The stored type, code and number are passed to the detail form through
                    // static members assigned before the instance is created. fRepeatInput marks
                    // the dialog as opened from a duplicate save.
                    EleInvoMgmtProfession.ViewInvoDetailForm.SelInvoType = dt.Rows[0]["fplx"].ToString();
                    EleInvoMgmtProfession.ViewInvoDetailForm.SelInvoCode = dt.Rows[0]["fpdm"].ToString();
                    EleInvoMgmtProfession.ViewInvoDetailForm.SelInvoNo = dt.Rows[0]["fphm"].ToString();
                    EleInvoMgmtProfession.ViewInvoDetailForm.fRepeatInput = true;
                    detailForm = new EleInvoMgmtProfession.ViewInvoDetailForm();
                    detailForm.FormClosed += new FormClosedEventHandler(this.DetailForm_FormClosed);
                    // ShowDialog blocks, so the rest of this branch runs only after the user
                    // closes the detail window.
                    detailForm.ShowDialog();
                }
                else
                {
                    EleInvoMgmtProfession.ViewEleBillDetailForm.SelInvoType = dt.Rows[0]["fplx"].ToString();
                    EleInvoMgmtProfession.ViewEleBillDetailForm.SelInvoCode = dt.Rows[0]["fpdm"].ToString();
                    EleInvoMgmtProfession.ViewEleBillDetailForm.SelInvoNo = dt.Rows[0]["fphm"].ToString();
                    EleInvoMgmtProfession.ViewEleBillDetailForm.fRepeatInput = true;
                    EleBillDetailForm = new EleInvoMgmtProfession.ViewEleBillDetailForm();
                    EleBillDetailForm.FormClosed += new FormClosedEventHandler(this.DetailForm_FormClosed);
                    EleBillDetailForm.ShowDialog();
                }
                dt.Dispose();
                dt = null;
                //二维码录入模式下自动保存一次，回车框内容要清除
                if (MainFormOpParaClass.fAutoSaveAfterQrInput)
                {
                    if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                    {
                        InvoQrCodeRdRsltTb.Clear();
                        InvoQrCodeRdRsltTb.Focus();
                    }
                    else
                    {
                        EleBillQrCodeOrgDatTb.Clear();
                        EleBillQrCodeOrgDatTb.Focus();
                    }
                }
                return false;
            }
            #endregion
            else
            {
                // The preceding #endregion is a preprocessor line, so this else still belongs to
                // the duplicate-check if and releases the empty result table.
                dt.Dispose();
                dt = null;
            }
            #region ***发票日期指示是否异常***
            // Once the year prompt has been shown and accepted, this stops the second, month-range
            // prompt from appearing for the same bill.
            bool fConfirmIsOk = false;
            {//发票年份与当前年份不一致检查
                DateTime TempDT;
                // The date is parsed with the current culture's rules. Invoice dates are trimmed
                // first and e-bill dates are not.
                if (DateTime.TryParse(BillType == CurInputBillTypeEnum.INPUT_INVO ? InputInvoDateTb.Text.Trim() : EleBillDateTb.Text, out TempDT))
                {
                    if (MainFormOpParaClass.fBillDateNotCurYearTip)
                    {
                        // Only the calendar year is compared. An invoice dated 31 December that is
                        // entered on 1 January still triggers this prompt.
                        if (TempDT.Year != DateTime.Now.Year)
                        {
                            fConfirmIsOk = true;
                            DialogResult result1 = MessageBox.Show("当前录入的是" + TempDT.Year + "年" + (BillType == CurInputBillTypeEnum.INPUT_INVO ? "发票" : "财政票据") + "\r\n是否继续录入？", "保存提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result1 == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                    // The allowed age in days is found by adding BillDataAndCurMouthDiff months to
                    // now. Example: on 15 March with a setting of 1, now+1 month is 15 April,
                    // giving 31 days. A bill dated 1 February is 42 days old, which is more than
                    // 31, so the prompt appears.
                    if (MainFormOpParaClass.fBillDateNotCurMouthTip && !fConfirmIsOk)//已经确认不是本月后，不再弹二回
                    {//是否票据日期异常检查
                        DateTime NowDateTime = DateTime.Now;
                        int DatePeriodDays = NowDateTime.Subtract(TempDT).Days;
                        NowDateTime = DateTime.Now;
                        NowDateTime = NowDateTime.AddMonths(MainFormOpParaClass.BillDataAndCurMouthDiff);
                        int ParaSetDatePeriodDays = NowDateTime.Subtract(DateTime.Now).Days;
                        //系统设定的非本月1为限制于1个月(BillDataAndCurMouthDiff取值为1)前
                        //当前时间大于票据的开具日期否则过早的日期肯定也是异常的
                        if (DateTime.Now > TempDT && DatePeriodDays > ParaSetDatePeriodDays)
                        {
                            DialogResult result1 = MessageBox.Show("该张" + (BillType == CurInputBillTypeEnum.INPUT_INVO ? "发票" : "财政票据") + "的开具日期已超过软件限定录入的日期\r\n软件当前设置允许录入" + MainFormOpParaClass.BillDataAndCurMouthDiff + "月以内的" + (BillType == CurInputBillTypeEnum.INPUT_INVO ? "发票" : "财政票据") + "\r\n是否继续录入？", "保存提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result1 == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                }//end if (DateTime.TryParse(
                else
                {
                    // A date that cannot be parsed only produces a warning, and only when either
                    // date check is enabled. Saving then continues unchecked.
                    if (MainFormOpParaClass.fBillDateNotCurYearTip || MainFormOpParaClass.fBillDateNotCurMouthTip)
                    {
                        MessageBox.Show("日期转换出错，请人工校核票据日期", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            #endregion

            #region ***发票文件另存***
            //发票文件保存名
            InvoOrgFileNewFullName = "";

            // Set when the user declines to create a missing save folder; the copy is then skipped
            // while the record is still saved.
            bool FileSaveDirNotPresent = false;     //保存文件夹不存在
            bool FileSaveOk = false;                //文件保存成功
            // The whole file-copy block runs only when auto-save is enabled. Otherwise FileSaveOk
            // stays false and the path column is stored empty.
            if (MainFormOpParaClass.fAutoSavePdfFile)
            {
                if (BillType == CurInputBillTypeEnum.INPUT_INVO && string.IsNullOrEmpty(MainFormOpParaClass.InvoFileSavePath))
                {
                    MessageBox.Show("系统当前开启自动保存发票文件选项，但未设定自动保存路径！\r\n请先设定后再执行保存！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (BillType == CurInputBillTypeEnum.INPUT_ELE_BILL && string.IsNullOrEmpty(MainFormOpParaClass.EleBillFileSavePath))
                {
                    MessageBox.Show("系统当前开启自动保存电子票据文件选项，但未设定自动保存路径！\r\n请先设定后再执行保存！", "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                bool fConnFileServState = false;
                // The setting is stored as text and compared against the enum member's name to
                // detect a remote shared folder.
                if (MainFormOpParaClass.InvoFileSaveWay == InvoFileSaveWayEnum.REMOTE_SAVE.ToString())
                {
                    string ErrMsg = "";
                    // The delegate writes its result into the captured locals fConnFileServState
                    // and ErrMsg, which are read after ShowLoading returns. An exception leaves
                    // the flag false and puts its message, after a line break, into ErrMsg.
                    Loading.LoadingHelper.ShowLoading("发票文件/票据保存路径连接检查中...", this,
                        delegate(object o)
                        {
                            try
                            {
                                if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                                {
                                    fConnFileServState = PrivonorUtility.OpLanShareFileHelper.ChkConnState(MainFormOpParaClass.InvoFileSavePath.Trim(), MainFormOpParaClass.SharePathLoginUn.Trim(), MainFormOpParaClass.SharePathLoginPsw.Trim());
                                }
                                else
                                {
                                    fConnFileServState = PrivonorUtility.OpLanShareFileHelper.ChkConnState(MainFormOpParaClass.EleBillFileSavePath.Trim(), MainFormOpParaClass.SharePathLoginUn.Trim(), MainFormOpParaClass.SharePathLoginPsw.Trim());
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrMsg = "\r\n" + ex.Message;
                            }
                        }, null);
                    // Answering Yes to this prompt keeps the connection flag false, so the folder
                    // check and the copy below are both skipped and only the database row is
                    // written.
                    if (!fConnFileServState)
                    {
                        DialogResult result1;
                        if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                        {
                            result1 = MessageBox.Show("发票文件保存失败，无法连接远程共享文件夹！" + ErrMsg + "\r\n是否继续保存发票数据？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            result1 = MessageBox.Show("电子票据文件保存失败，无法连接远程共享文件夹！" + ErrMsg + "\r\n是否继续保存电子票据数据？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        }
                        if (result1 == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Local saving needs no connection test, so the folder check and copy proceed
                    // directly.
                    fConnFileServState = true;
                }
                if (fConnFileServState)
                {
                    //检查本地保存文件夹情况
                    if (BillType == CurInputBillTypeEnum.INPUT_INVO && !Directory.Exists(MainFormOpParaClass.InvoFileSavePath.Trim()))
                    {
                        DialogResult result1 = MessageBox.Show("系统设定的“" + MainFormOpParaClass.InvoFileSavePath + "”文件夹不存在！\r\n是否允许软件自动创建？\r\n选择“否”软件将放弃发票文件保存！", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result1 == DialogResult.Yes)
                        {
                            try
                            {
                                Directory.CreateDirectory(MainFormOpParaClass.InvoFileSavePath.Trim());
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("文件夹“" + MainFormOpParaClass.InvoFileSavePath.Trim() + "”创建失败！\r\n" + ex.Message, "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                        else if (result1 == DialogResult.Cancel)
                        {
                            return false;
                        }
                        else
                        {
                            FileSaveDirNotPresent = true;
                        }
                    }
                    else if (BillType == CurInputBillTypeEnum.INPUT_ELE_BILL && !Directory.Exists(MainFormOpParaClass.EleBillFileSavePath.Trim()))
                    {
                        DialogResult result1 = MessageBox.Show("系统设定的“" + MainFormOpParaClass.EleBillFileSavePath + "”文件夹不存在！\r\n是否允许软件自动创建？\r\n选择“否”软件将放弃电子票据文件保存！", "保存提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result1 == DialogResult.Yes)
                        {
                            try
                            {
                                Directory.CreateDirectory(MainFormOpParaClass.EleBillFileSavePath.Trim());
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("文件夹“" + MainFormOpParaClass.EleBillFileSavePath.Trim() + "”创建失败！\r\n" + ex.Message, "保存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                        else if (result1 == DialogResult.Cancel)
                        {
                            return false;
                        }
                        else
                        {
                            FileSaveDirNotPresent = true;
                        }
                    }
                }
                //发票文件保存文件夹存在时，将指定文件拷贝到保存文件夹
                if (!FileSaveDirNotPresent)
                {
                    // A copy is attempted only when a source file path has been entered for the
                    // current bill type.
                    if ((BillType == CurInputBillTypeEnum.INPUT_INVO && !string.IsNullOrEmpty(InputInvoFileNameTb.Text)) || (BillType == CurInputBillTypeEnum.INPUT_ELE_BILL && !string.IsNullOrEmpty(EleBillFileSavePathTb.Text)))
                    {
                        if (fConnFileServState)
                        {
                            // The new name starts with code_number, then adds each item of
                            // RenameInvoFileOptStr (split on '_') whose field is non-empty.
                            // Unknown items are ignored. Example: with option "报销人员_凭证号", an empty
                            // person field and voucher 15, code 1234567890 and number 87654321
                            // give 1234567890_87654321_15 plus the source extension.
                            if (MainFormOpParaClass.fRenameInvoFile)
                            {
                                string invo_file_extension = "";
                                string invo_file_fpdm_fphm = "";
                                if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                                {
                                    // GetExtension keeps the leading dot, so the extension can be
                                    // appended straight onto the built name.
                                    invo_file_extension = Path.GetExtension(InputInvoFileNameTb.Text);
                                    invo_file_fpdm_fphm = InputInvoCodeTb.Text.Trim() + "_" + InputInvoNoTb.Text.Trim();
                                    if (!string.IsNullOrEmpty(RenameInvoFileOptStr))
                                    {
                                        foreach (string fItemStr in RenameInvoFileOptStr.Split(new char[] { '_' }))
                                        {
                                            if (fItemStr == "报销人员" && !string.IsNullOrEmpty(InputBxrmTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + InputBxrmTb.Text.Trim();
                                            }
                                            else if (fItemStr == "报销工号" && !string.IsNullOrEmpty(InputBxrghTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + InputBxrghTb.Text.Trim();
                                            }
                                            else if (fItemStr == "报销部门" && !string.IsNullOrEmpty(InputBxbmCb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + InputBxbmCb.Text.Trim();
                                            }
                                            else if (fItemStr == "凭证号" && !string.IsNullOrEmpty(InputPzhTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + InputPzhTb.Text.Trim();
                                            }
                                            else if (fItemStr == "票据分类" && !string.IsNullOrEmpty(InputPjflCb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + InputPjflCb.Text.Trim();
                                            }
                                        }
                                    }
                                    InvoOrgFileNewFullName = Path.Combine(MainFormOpParaClass.InvoFileSavePath, invo_file_fpdm_fphm + invo_file_extension);
                                }
                                else
                                {
                                    invo_file_extension = Path.GetExtension(EleBillFileSavePathTb.Text);
                                    invo_file_fpdm_fphm = EleBillCodeTb.Text.Trim() + "_" + EleBillNoTb.Text.Trim();
                                    if (!string.IsNullOrEmpty(RenameInvoFileOptStr))
                                    {
                                        foreach (string fItemStr in RenameInvoFileOptStr.Split(new char[] { '_' }))
                                        {
                                            if (fItemStr == "报销人员" && !string.IsNullOrEmpty(EleBillExpPersonTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + EleBillExpPersonTb.Text.Trim();
                                            }
                                            else if (fItemStr == "报销工号" && !string.IsNullOrEmpty(EleBillExpPersonNoTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + EleBillExpPersonNoTb.Text.Trim();
                                            }
                                            else if (fItemStr == "报销部门" && !string.IsNullOrEmpty(EleBillExpDptmntTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + EleBillExpDptmntTb.Text.Trim();
                                            }
                                            else if (fItemStr == "凭证号" && !string.IsNullOrEmpty(EleBillVoucherNoTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + EleBillVoucherNoTb.Text.Trim();
                                            }
                                            else if (fItemStr == "票据分类" && !string.IsNullOrEmpty(EleBillExpTypeTb.Text))
                                            {
                                                invo_file_fpdm_fphm += "_" + EleBillExpTypeTb.Text.Trim();
                                            }
                                        }
                                    }
                                    InvoOrgFileNewFullName = Path.Combine(MainFormOpParaClass.EleBillFileSavePath, invo_file_fpdm_fphm + invo_file_extension);
                                }
                            }
                            else
                            {
                                // Without renaming, the source file's own name (not just its
                                // extension) is kept inside the configured folder.
                                string invo_file_extension = "";
                                if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                                {
                                    invo_file_extension = Path.GetFileName(InputInvoFileNameTb.Text);
                                    InvoOrgFileNewFullName = Path.Combine(MainFormOpParaClass.InvoFileSavePath, invo_file_extension);
                                }
                                else
                                {
                                    invo_file_extension = Path.GetFileName(EleBillFileSavePathTb.Text);
                                    InvoOrgFileNewFullName = Path.Combine(MainFormOpParaClass.EleBillFileSavePath, invo_file_extension);
                                }
                            }
                            //保存文件夹存在后尝试拷贝文件
                            try
                            {
                                if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                                {
                                    // File.Copy is called without overwrite, so an existing target
                                    // file raises an exception and lands in the catch below.
                                    File.Copy(InputInvoFileNameTb.Text.Trim(), InvoOrgFileNewFullName);
                                }
                                else
                                {
                                    File.Copy(EleBillFileSavePathTb.Text.Trim(), InvoOrgFileNewFullName);
                                }
                                FileSaveOk = true;
                            }
                            catch (Exception ex)
                            {
                                // The target path is cleared so the stored row never points at a
                                // file that failed to copy.
                                InvoOrgFileNewFullName = "";
                                DialogResult result1;
                                // An exception message containing "访问被拒绝" gets a prompt that names
                                // the share login user. Any other error shows its own message.
                                if (ex.Message.Contains("访问被拒绝"))
                                {
                                    result1 = MessageBox.Show("发票/票据文件自动保存失败！\r\n请检查用户名“" + MainFormOpParaClass.SharePathLoginUn.Trim() + "”对发票保存文件夹是否有读写权限！\r\n是否继续保存发票/票据数据？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    result1 = MessageBox.Show("发票/票据文件自动保存失败！\r\n" + ex.Message + "\r\n是否继续保存发票/票据数据？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                }
                                if (result1 == DialogResult.No)
                                {
                                    return false;
                                }
                                else
                                {
                                    // Choosing to continue still aborts unless the selected tab is
                                    // one of the two data-entry pages.
                                    if (MainTabControl.SelectedTab != InvoDatInputPage && MainTabControl.SelectedTab != EleBillDatInputPage)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }//end if (!FileSaveDirNotPresent)
            }
            #endregion

            #region ***保存至发票历史记录文件***
            //有剔红标志的都需要在导出时单独处理
            ElneTo.DatabaseHelp.MsSlqMultItems[] FieldValItems = new ElneTo.DatabaseHelp.MsSlqMultItems[25];
            for (int i = 0; i < FieldValItems.Length; i++)
            {
                FieldValItems[i] = new ElneTo.DatabaseHelp.MsSlqMultItems();
            }
            FieldValItems[0].name = "lrrq";//有
            // The entry timestamp uses a sortable 24-hour format, for example 2024-03-15 14:05:09.
            FieldValItems[0].val = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            FieldValItems[1].name = "fplx";
            // E-bills store EleBillDispName as their type instead of a value from the invoice type
            // combo box.
            FieldValItems[1].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InvoTypeCb.Text : EleBillDispName;
            FieldValItems[2].name = "fpdm";
            FieldValItems[2].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputInvoCodeTb.Text.Trim() : EleBillCodeTb.Text.Trim();
            FieldValItems[3].name = "fphm";
            FieldValItems[3].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputInvoNoTb.Text.Trim() : EleBillNoTb.Text.Trim();
            FieldValItems[4].name = "fpje";
            // For invoices fpje always takes the pre-tax amount box, even for the types whose
            // required amount check used the tax-inclusive total.
            FieldValItems[4].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputInvoNoTaxAmntTb.Text.Trim() : EleBillAmountTb.Text;
            FieldValItems[5].name = "kprq";
            FieldValItems[5].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputInvoDateTb.Text.Trim() : EleBillDateTb.Text;
            FieldValItems[6].name = "jym";
            if (BillType == CurInputBillTypeEnum.INPUT_INVO)
            {
                if (InvoTypeCb.Text.Trim().Equals("区块链电子发票"))
                {
                    // Blockchain invoices store the check code, a comma and
                    // BlockchainInvoiceRegion in one column. This is the comma-separated value the
                    // duplicate check splits.
                    FieldValItems[6].val = InputInvoJymTb.Text.Trim() + "," + BlockchainInvoiceRegion;
                }
                else
                {
                    FieldValItems[6].val = InputInvoJymTb.Text.Trim();
                }
            }
            else
            {
                FieldValItems[6].val = EleBillChkCodeTb.Text.Trim();
            }
            FieldValItems[7].name = "sl";
            // Rate, tax and total apply only to invoices, so e-bills store empty strings in these
            // three columns.
            FieldValItems[7].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InvoInputSlvCb.Text : "";
            FieldValItems[8].name = "se";
            FieldValItems[8].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputSeTb.Text.Trim() : "";
            FieldValItems[9].name = "jshj";
            FieldValItems[9].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputInvoIncTaxAmnttb.Text.Trim() : "";
            FieldValItems[10].name = "xfmc";
            FieldValItems[10].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputSalerrNameTb.Text.Trim() : EleBillSellerTb.Text.Trim();
            FieldValItems[11].name = "pzh";
            FieldValItems[11].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputPzhTb.Text.Trim() : EleBillVoucherNoTb.Text.Trim();
            FieldValItems[12].name = "bxrm";
            FieldValItems[12].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputBxrmTb.Text : EleBillExpPersonTb.Text;
            FieldValItems[13].name = "bxrgh";
            FieldValItems[13].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputBxrghTb.Text : EleBillExpPersonNoTb.Text;
            FieldValItems[14].name = "bxbm";//有
            FieldValItems[14].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputBxbmCb.Text.Trim() : EleBillExpDptmntTb.Text;
            FieldValItems[15].name = "pjfl";
            FieldValItems[15].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputPjflCb.Text : EleBillExpTypeTb.Text;
            FieldValItems[16].name = "bz";
            FieldValItems[16].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InvoExpNoteTb.Text.Trim() : EleBillExpNoteTb.Text;
            FieldValItems[17].name = "gfpp";//有
            // "否" means the buyer did not match and the user saved anyway. "是" means the check ran
            // without that override. Empty means the check was off or there was no buyer name or
            // tax id.
            if (MainFormOpParaClass.fChkBuyerMsgEn && !ItemsAreCompliant)
            {
                if (fCancelChkBuyerMsg)
                {
                    FieldValItems[17].val = "否";
                }
                else
                {
                    FieldValItems[17].val = "是";       //发票云上查得的信息还是第一要素哈
                }
            }
            else
            {
                FieldValItems[17].val = "";
            }
            FieldValItems[18].name = "lrrm";
            FieldValItems[18].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InvoInputPersonBtm.Text.Trim() : EleBillInputPersonTb.Text;
            FieldValItems[19].name = "lrfs";
            FieldValItems[19].val = InputInvoInfoWayStr;
            FieldValItems[20].name = "sfcy";//有
            if (BillType == CurInputBillTypeEnum.INPUT_INVO)
            {
                // Blockchain invoices are always recorded as verified. Other invoices store the
                // verification display text, or "未查验" when there is none.
                if (InvoTypeCb.Text.Trim().Equals("区块链电子发票"))
                {
                    FieldValItems[20].val = "已查验";
                }
                else if (string.IsNullOrEmpty(InvoVeriRes.VeriResDisp))
                {
                    FieldValItems[20].val = "未查验";
                }
                else
                {
                    FieldValItems[20].val = InvoVeriRes.VeriResDisp;
                }
            }
            else
            {
                FieldValItems[20].val = "";     //电子票据无此项
            }
            // fOldBillExpRecDb switches the last four columns to the resv1 to resv4 names. Values
            // are the same in both cases; only the column names differ.
            FieldValItems[21].name = fOldBillExpRecDb ? "resv1" : "fpbclj";//有
            // The saved file path is written only when the copy succeeded; otherwise the column is
            // empty.
            FieldValItems[21].val = FileSaveOk ? InvoOrgFileNewFullName : "";
            FieldValItems[22].name = fOldBillExpRecDb ? "resv2" : "lrrgh";//有
            // Records the id of the operator currently signed in, alongside the typed entry person
            // name.
            FieldValItems[22].val = opUserMsg.id;
            FieldValItems[23].name = fOldBillExpRecDb ? "resv3" : "gfmc";
            FieldValItems[23].val = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputBuyerNameTb.Text.Trim() : EleBillBuyerTb.Text.Trim();
            FieldValItems[24].name = fOldBillExpRecDb ? "resv4" : "gfsh";
            // The tax id comes from the shared field for both bill types, with no form control
            // read here.
            FieldValItems[24].val = getGfshStr;
            #endregion
            //保存模式根据数据库类型有所差别
            try
            {
                bool InsResult = false;
                if (DbType == dbTypeEnum.SQLITE)
                {
                    InsResult = SQLiteUtil.SQLiteHelper.InsertNewVals(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", FieldValItems);
                }
                else
                {
                    InsResult = ElneTo.DatabaseHelp.SqlServerHelp.InsertNewVals(ElneTo.DatabaseHelp.SqlServerHelp.RecDatSqlConnStr, "record", FieldValItems);
                }
                // A false result from the helper skips this branch, and the method falls through
                // to the final return false without any message.
                if (InsResult)
                {
                    //发票凭证号递增
                    string InvoPzhStr = BillType == CurInputBillTypeEnum.INPUT_INVO ? InputPzhTb.Text.Trim() : EleBillVoucherNoTb.Text;
                    // When voucher auto-increment is on, the next voucher number is written back
                    // into the same field, ready for the next bill.
                    if (Form1.MainFormOpParaClass.fVoucherNoAdd && !string.IsNullOrEmpty(InvoPzhStr))
                    {
                        {
                            // A purely numeric voucher is parsed and incremented, so "0099"
                            // becomes "100": int.ToString drops leading zeros. If IsNumeric
                            // accepts it but int.TryParse fails, the field is left unchanged.
                            if (IsNumeric(InvoPzhStr, true))
                            {
                                int ConverTmpInt = 0;
                                if (int.TryParse(InvoPzhStr, out ConverTmpInt))
                                {
                                    // At 268435454 or above the value is written back without
                                    // being increased.
                                    if (ConverTmpInt < 268435454)
                                    {
                                        ConverTmpInt++;
                                    }
                                    if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                                    {
                                        InputPzhTb.Text = ConverTmpInt.ToString();
                                    }
                                    else
                                    {
                                        EleBillVoucherNoTb.Text = ConverTmpInt.ToString();
                                    }
                                }
                            }
                            else
                            {//编号中实际转换为数值的部分增加后重新组合
                                // Voucher numbers that are not purely numeric are passed to
                                // IncVoucherNoDigits, and its result replaces the field text.
                                InvoPzhStr = IncVoucherNoDigits(InvoPzhStr);
                                if (BillType == CurInputBillTypeEnum.INPUT_INVO)
                                {
                                    InputPzhTb.Text = InvoPzhStr;
                                }
                                else
                                {
                                    EleBillVoucherNoTb.Text = InvoPzhStr;
                                }
                            }
                        }
                    }
                    //增加一个软件配置选项去掉保存后的显示提示
                    if (!MainFormOpParaClass.fSaveInvoNoTip)
                    {
                        //设为可关闭的提示
                        Form1.MessageBoxTimeout(this.Handle, " 录入成功 ", "提示", 0, 0, 3000);
                    }
                    // Clearing the input page happens only after a successful insert, so a failed
                    // save keeps everything the user typed.
                    ClearInvoInputPageDat(false);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A database error containing both "列名" and "无效" is reported as a database version
                // that does not fit this software; any other exception shows its raw message.
                if (ex.Message.Contains("列名") && ex.Message.Contains("无效"))
                {
                    MessageBox.Show("保存失败\r\n数据库版本与当前软件不兼容!\r\n请重新下载最新版本软件或咨询软件服务人员！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("保存失败\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            // Reached only when the insert helper returned false without throwing.
            return false;
        }
    }
}
