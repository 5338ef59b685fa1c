/*
 * Shows one invoice record and, for users with the right permission, lets them edit it and save it
 * back. Load fills the combo lists and applies the repeat-entry and permission flags. Shown looks
 * the row up in the "record" table by the static selection fields and fills the controls. The
 * money handlers keep amount, tax and total consistent with the tax rate. A ListView built in code
 * suggests buyer companies from GlobalVars.CopInfoDt under whichever buyer field was typed in.
 * Saving compares each field with a fresh copy of the row, fills an update entry only for
 * differing columns plus a change note, and sets fNeedUpdateMainForm on success.
 */
using MyCtrls;
using NomalEleInvoiceManage;
using SQLiteUtil;
using ElneTo;
using ElneTo.DatabaseHelp;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FormExHelper;
using MessageBoxExHelper;
using Utility;
using Com.Vars;

namespace EleInvoMgmtProfession
{
    public partial class ViewInvoDetailForm : FormExNoIcon
    {
        /// <summary>
        /// Shown reads these three as the lookup key. Nothing in this form assigns them, so they
        /// must hold the wanted invoice before the form is shown. Being static, they are shared by
        /// every instance.
        /// </summary>
        public static string SelInvoType = string.Empty;
        public static string SelInvoCode = string.Empty;
        public static string SelInvoNo = string.Empty;
        /// <summary>
        /// Read only in Load: when true, the form opens in view-only mode with the edit controls
        /// hidden and RepeatInputPb shown.
        /// </summary>
        public static bool fRepeatInput = false;
        /// <summary>
        /// Save clears this after validation passes and sets it only when the database update
        /// succeeds. It is static, so the opener can still read it after ClosePageBtn disposes the
        /// form.
        /// </summary>
        public static bool fNeedUpdateMainForm = false;

        /// <summary>
        /// Picker value captured when the date picker is opened; CloseUp compares against it to
        /// decide whether the chosen date replaces the text.
        /// </summary>
        private DateTime InvoDateBak;
        /// <summary>
        /// Last tax rate the amounts were computed for. It is seeded from the loaded sl value and
        /// updated after each recalculation, so SelectionChangeCommitted does nothing when the same
        /// rate is picked again.
        /// </summary>
        private string InvoTaxRateBak = "";
        /// <summary>
        /// Save compares InvoChecksumTb against this display value, not against the stored jym
        /// column. A shortened checksum that the user left untouched therefore never overwrites the
        /// full stored value.
        /// </summary>
        private string InvoChecksumDispBak = "";  //显示的校验码(区块链发票只显示后5位)

        /// <summary>
        /// Tick counter for the debounced user lookup. It is reset on every change to
        /// InputPersonNoTb and checked in timer1_Tick.
        /// </summary>
        private int QryOperInfoDelay;
        /// <summary>
        /// Kept as a field so QryExpPersonFormClosing can read the picker's ret_ results when it
        /// closes.
        /// </summary>
        private FormQueryPerson FormQry;

        public ViewInvoDetailForm()
        {
            InitializeComponent();
            UtilityHeper.RaiseEventsMonoOmits(this);
        }

        /// <summary>
        /// Gate for the suggestion list. It stays false until the loaded buyer values are in place,
        /// and is dropped briefly whenever code writes a chosen name into InvoBuyerNameTb, so those
        /// writes don't reopen the list.
        /// </summary>
        private bool fCanDispCopInfoLv;
        /// <summary>
        /// One list serves both buyer fields. It is created here but only configured and added to
        /// the group box in Shown. The TextChanged handlers move it under the field that was typed
        /// in, and the Leave handlers tell the owner apart by its X position.
        /// </summary>
        private ListView CopInfoDispLv = new ListView();

        /// <summary>
        /// Runs after Load, so the combo item lists already exist when the record values are
        /// assigned to the combos' Text.
        /// </summary>
        private void ViewInvoDetailForm_Shown(object sender, EventArgs e)
        {
            #region 公司名称选框
            CopInfoDispLv.BackColor = Color.FloralWhite;
            CopInfoDispLv.GridLines = false;
            CopInfoDispLv.FullRowSelect = true;

            CopInfoDispLv.View = View.Details;
            CopInfoDispLv.Scrollable = true;
            CopInfoDispLv.MultiSelect = false;

            CopInfoDispLv.Name = "CopInfoDispLv";
            CopInfoDispLv.Size = new Size(300, 60);
            // Double-click and any key press on a selected row copy that company into both buyer
            // fields; Leave hides the list.
            CopInfoDispLv.MouseDoubleClick += new MouseEventHandler(CopInfoDispLv_MouseDoubleClick);
            CopInfoDispLv.Leave += new EventHandler(CopInfoDispLv_Leave);
            CopInfoDispLv.KeyPress += new KeyPressEventHandler(CopInfoDispLv_KeyPress);

            // Adding the list to InvoDataGb puts it in the same coordinate space as the buyer
            // textboxes, so their Location plus Height places it directly below them. BringToFront
            // lets it cover the fields underneath.
            this.InvoDataGb.Controls.Add(CopInfoDispLv);
            CopInfoDispLv.BringToFront();

            CopInfoDispLv.Visible = false;

            // Clear removes any columns as well as items. Two fixed columns follow (name, then tax
            // number), which the selection handlers read as SubItems[0] and SubItems[1]. The
            // header row is hidden.
            CopInfoDispLv.Clear();
            CopInfoDispLv.Items.Clear();
            CopInfoDispLv.Columns.Add("公司名称", 120, HorizontalAlignment.Left);
            CopInfoDispLv.Columns.Add("公司税号", 120, HorizontalAlignment.Left);
            CopInfoDispLv.HeaderStyle = ColumnHeaderStyle.None;

            // The buyer TextChanged handlers are detached while the record is loaded, so filling
            // the fields neither opens suggestions nor recomputes InvoBuyerMatchCb. They are
            // reattached at the end of this method whether or not loading succeeded.
            this.InvoBuyerNameTb.TextChanged -= this.InvoBuyerNameTb_TextChanged;
            this.InvoBuyerTaxNoTb.TextChanged -= this.InvoBuyerTaxNoTb_TextChanged;

            #endregion

            DataTable dt = new DataTable();
            // Two exact-match conditions, on fpdm and fphm, select the record.
            MsSlqMultItems[] msmi = new MsSlqMultItems[2];
            for (int i = 0; i < msmi.Length; i++)
            {
                msmi[i] = new MsSlqMultItems();
                msmi[i].fFuzzyQuery = false;
            }

            msmi[0].name = "fpdm";
            // SelInvoCode is used as the fpdm value only when SelInvoType is one of
            // GlobalVars.InvoTypeArr; any other type is matched with an empty fpdm value instead.
            if (Array.IndexOf(Com.Vars.GlobalVars.InvoTypeArr, SelInvoType) >= 0)
            { msmi[0].val = SelInvoCode; }
            else
            { msmi[0].val = ""; }

            msmi[1].name = "fphm";
            msmi[1].val = SelInvoNo;


            // GlobalVars.DbType chooses the backend; both paths query the same table with the same
            // conditions.
            if (Com.Vars.GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
            { dt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.RecDbFullName, "record", msmi); }
            else
            { dt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.RecDatSqlConnStr, "record", msmi); }

            // At least one row and at least 20 columns are required before any column is read by
            // name. Otherwise nothing is filled and a warning is shown.
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0 && dt.Columns.Count >= 20)
            {
                #region 

                // By default the full jym value is displayed.
                string EchecksumHandledStr = dt.Rows[0]["jym"].ToString();
                // When column 1 of the row equals that type string, jym is split at commas and
                // only the last five characters of the first part are shown. For example,
                // "ABCDEFGH12,xyz" displays "FGH12"; a first part shorter than five characters is
                // shown whole.
                if (dt.Rows[0][1].ToString().Trim().Equals("区块链电子发票"))
                {
                    #region
                    string[] temp = dt.Rows[0]["jym"].ToString().Trim().Split(',');
                    if (temp[0].Length >= 5)
                    {
                        EchecksumHandledStr = temp[0].Substring(temp[0].Length - 5, 5);
                    }
                    else
                    {
                        EchecksumHandledStr = temp[0];
                    }
                    #endregion
                }

                this.InvoTypeTb.Text = dt.Rows[0]["fplx"].ToString();
                this.InvoCodeTb.Text = dt.Rows[0]["fpdm"].ToString();
                this.InvoNoTb.Text = dt.Rows[0]["fphm"].ToString();

                this.InvoAmntWithoutTaxTb.Text = dt.Rows[0]["fpje"].ToString();
                this.InvoDateTb.Text = dt.Rows[0]["kprq"].ToString();
                // The chained assignment stores the displayed checksum as the save baseline in the
                // same step.
                this.InvoChecksumTb.Text = InvoChecksumDispBak = EchecksumHandledStr;

                // The loaded rate also becomes InvoTaxRateBak, so re-selecting it causes no
                // recalculation.
                this.InvoTaxRateTb.Text = InvoTaxRateBak = dt.Rows[0]["sl"].ToString();
                this.InvoTotalAmntTb.Text = dt.Rows[0]["jshj"].ToString();

                this.InvoTaxAmntTb.Text = dt.Rows[0]["se"].ToString();

                this.SalerrNameTb.Text = dt.Rows[0]["xfmc"].ToString();
                this.ExpPersonNameTb.Text = dt.Rows[0]["bxrm"].ToString();

                this.ExpDepartmentTb.Text = dt.Rows[0]["bxbm"].ToString();
                this.ExpPersonJobNoTb.Text = dt.Rows[0]["bxrgh"].ToString();
                this.VoucherNoTb.Text = dt.Rows[0]["pzh"].ToString();

                this.InvoExpTypeTb.Text = dt.Rows[0]["pjfl"].ToString();
                this.NoteTb.Text = dt.Rows[0]["bz"].ToString();

                this.InvoInputDateTb.Text = dt.Rows[0]["lrrq"].ToString();
                this.InputWayTb.Text = dt.Rows[0]["lrfs"].ToString();
                this.InputPersonTb.Text = dt.Rows[0]["lrrm"].ToString();
                this.InvoBuyerMatchCb.Text = dt.Rows[0]["gfpp"].ToString();

                this.InvoCheckResTb.Text = dt.Rows[0]["sfcy"].ToString();
                this.ChangeRecdTb.Text = dt.Rows[0]["ggjl"].ToString();

                // The gate is closed while the buyer name and tax number are written below.
                fCanDispCopInfoLv = false;

                // Results that have an fpbclj column are read by the named columns; otherwise the
                // same four values (file path, inputter number, buyer name, buyer tax number) come
                // from resv1 to resv4 in that order.
                if (dt.Columns.Contains("fpbclj"))
                {
                    this.InvoNameTb.Text = dt.Rows[0]["fpbclj"].ToString();
                    this.InputPersonNoTb.Text = dt.Rows[0]["lrrgh"].ToString();
                    this.InvoBuyerNameTb.Text = dt.Rows[0]["gfmc"].ToString();
                    this.InvoBuyerTaxNoTb.Text = dt.Rows[0]["gfsh"].ToString();
                }
                else
                {
                    this.InvoNameTb.Text = dt.Rows[0]["resv1"].ToString();
                    this.InputPersonNoTb.Text = dt.Rows[0]["resv2"].ToString();
                    this.InvoBuyerNameTb.Text = dt.Rows[0]["resv3"].ToString();
                    this.InvoBuyerTaxNoTb.Text = dt.Rows[0]["resv4"].ToString();
                }

                fCanDispCopInfoLv = true;

                // With no stored file path the view button is disabled; choosing a file through
                // ChgInvoFilePathBtn enables it again.
                if (string.IsNullOrEmpty(this.InvoNameTb.Text))
                { this.ViewOrgInvoFileBtn.Enabled = false; }

                #endregion
            }
            else
            {
                MessageBoxEx.Show(this, "发票数据加载出错，请重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Initial focus goes to the close button instead of a data field.
            this.ClosePageBtn.Focus();
            this.InvoBuyerTaxNoTb.TextChanged += this.InvoBuyerTaxNoTb_TextChanged;
            this.InvoBuyerNameTb.TextChanged += this.InvoBuyerNameTb_TextChanged;
        }

        #region 关闭页面

        /// <summary>
        /// Closes and disposes the form itself. The static flags survive disposal, so the opener
        /// can still read fNeedUpdateMainForm.
        /// </summary>
        private void ClosePageBtn_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void ViewInvoDetailForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //由打开本窗体者的FormClosed处理释放：在此先释放时，其后的处理弹出的提示框使ShowDialog(Mono)不再返回
        }
        #endregion

        #region 查看发票文件
        /// <summary>
        /// The text of InvoNameTb is treated as a file path and handed to Process.Start. An empty
        /// path gets a message, and a start failure is caught and reported. A non-empty path that
        /// does not exist produces no message at all.
        /// </summary>
        private void ViewOrgInvoFileBtn_Click(object sender, EventArgs e)
        {
            string pdfFilePath = this.InvoNameTb.Text.Trim();
            if (pdfFilePath.Length == 0)
            {
                MessageBoxEx.Show(this, "发票文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (System.IO.File.Exists(pdfFilePath))
            {
                try
                { System.Diagnostics.Process.Start(pdfFilePath); }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(this, "发票文件打开失败！\r\n" + ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Toggles edit mode. The permission test is the same one Load and Save use: the user
        /// passes with fModifyRecPerm, with id "001", or with fIsAdminPermCb. A user who fails it
        /// has the box unchecked again and sees a message.
        /// </summary>
        private void EnChgInvoDateCb_MouseClick(object sender, MouseEventArgs e)
        {
            if (!Com.Vars.GlobalVars.opUserMsg.fModifyRecPerm && Com.Vars.GlobalVars.opUserMsg.id != "001"
                && !Com.Vars.GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                this.EnChgInvoDateCb.Checked = false;
                MessageBoxEx.Show(this, "您没有修改发票数据权限！\r\n请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // First every TextBox in the group box is set to match the checkbox. The lines after
            // this loop then override it for particular fields, so this loop has to run first.
            foreach (Control item in this.InvoDataGb.Controls)
            {
                if (item is TextBox)
                {
                    (item as TextBox).ReadOnly = !this.EnChgInvoDateCb.Checked;
                }
            }

            // When editing is on, ChangeRecdTb stays editable only for the user with id "001".
            // Even then, Save overwrites ggjl with its own note and never compares this field.
            if (Com.Vars.GlobalVars.opUserMsg.id != "001")
            {
                this.ChangeRecdTb.ReadOnly = true;
            }

            // These stay locked in both modes. Department and job number are filled through the
            // person picker. The inputter's name is filled by the lookup on InputPersonNoTb.
            this.ExpDepartmentTb.ReadOnly = true;
            this.ExpPersonJobNoTb.ReadOnly = true;
            this.InputWayTb.ReadOnly = true;
            this.InvoBuyerMatchCb.Enabled = false;
            this.InvoCheckResTb.ReadOnly = true;
            this.InvoInputDateTb.ReadOnly = true;
            this.InputPersonTb.ReadOnly = true;

            // The inputter number follows the checkbox. Its KeyPress handler still refuses typing
            // from users who are neither "001" nor admin.
            if (this.EnChgInvoDateCb.Checked)
            { this.InputPersonNoTb.ReadOnly = false; }
            else
            { this.InputPersonNoTb.ReadOnly = true; }

            // Code and number stay locked because Save uses them as the key both to re-read and to
            // update the row.
            this.InvoCodeTb.ReadOnly = true;
            this.InvoNoTb.ReadOnly = true;

            // The file chooser button is shown only while edit mode is on.
            this.ChgInvoFilePathBtn.Visible = this.EnChgInvoDateCb.Checked ? true : false;

            // The combos have no ReadOnly, so they are enabled or disabled instead.
            // InvoBuyerMatchCb stays disabled because its value is always computed.
            this.InvoTypeTb.Enabled = this.InvoTaxRateTb.Enabled
                = this.EnChgInvoDateCb.Checked ? true : false;
            this.InvoExpTypeTb.Enabled = this.EnChgInvoDateCb.Checked ? true : false;

            this.InvoBuyerTaxNoTb.ReadOnly = !this.EnChgInvoDateCb.Checked;
        }

        /// <summary>
        /// Lets the user pick a PDF or OFD file and stores its full path in InvoNameTb, which Save
        /// writes to fpbclj or resv1. Cancelling leaves the path unchanged.
        /// </summary>
        private void ChgInvoFilePathBtn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "选择PDF/OFD格式的电子发票文件";
                ofd.Filter = "PDF/OFD电子发票(*.pdf;*PDF;*.ofd;*.OFD)|*.pdf;*.PDF;*.ofd;*.OFD";
                if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName.Trim() != string.Empty)
                {
                    this.InvoNameTb.Text = ofd.FileName;
                    this.ViewOrgInvoFileBtn.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Validates the permission, the ownership, the required fields and the money sum, and
        /// recomputes the buyer match. It then re-reads the row and writes only the columns whose
        /// stored text differs from the form.
        /// </summary>
        private void UpdateInvoInfoBtn_Click(object sender, EventArgs e)
        {
            #region 防止修改发票录入者重复输入信息填写

            // Same permission test as the edit checkbox, repeated here.
            if (Com.Vars.GlobalVars.opUserMsg.fModifyRecPerm == false && Com.Vars.GlobalVars.opUserMsg.id != "001"
                && !Com.Vars.GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                MessageBoxEx.Show(this, "您没有修改报销记录的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Users who are neither "001" nor admin may save only records whose inputter name
            // equals their own name.
            if (this.InputPersonTb.Text.Trim().Equals(Com.Vars.GlobalVars.opUserMsg.name) == false && Com.Vars.GlobalVars.opUserMsg.id != "001"
                && !Com.Vars.GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                MessageBoxEx.Show(this, "您不是此张票据的录入者，无法修改本条记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            #endregion

            // Both values are required. An empty inputter name means the timer lookup found no
            // user for the number typed.
            if (this.InputPersonNoTb.Text.Trim() == "")
            {
                MessageBoxEx.Show(this, "“录入人工号”不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.InputPersonNoTb.Focus();
                return;
            }

            // Here the inputter number is filled but its lookup produced no name, so the save
            // stops.
            if (this.InputPersonTb.Text.Trim() == "")
            {
                MessageBoxEx.Show(this, "“录入人员”不能为空！\r\n请确认输入的录入人员工号是否存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The sum check runs only when all three amounts parse; if any one fails to parse, it
            // is skipped. The comparison is exact decimal: 100.00 + 13.00 against 113.00 passes,
            // while 113.01 fails.
            bool fConvtRes = false;
            decimal InvoAmntWoTax;
            fConvtRes = decimal.TryParse(InvoAmntWithoutTaxTb.Text, out InvoAmntWoTax);
            if (fConvtRes)
            {
                decimal InvoTaxAmnt;
                fConvtRes = decimal.TryParse(InvoTaxAmntTb.Text, out InvoTaxAmnt);
                if (fConvtRes)
                {
                    decimal InvoTaAmnt;
                    fConvtRes = decimal.TryParse(InvoTotalAmntTb.Text, out InvoTaAmnt);
                    if (fConvtRes && InvoAmntWoTax + InvoTaxAmnt != InvoTaAmnt)
                    {
                        MessageBoxEx.Show(this, "发票金额与发票税额之和不等于发票价税合计！\r\n请确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // When buyer checking is on, the match flag is recomputed before comparing, so the
            // saved gfpp reflects the buyer values being saved. An empty name gives "否". With a
            // tax number, both gsmc and gssh must match a row; otherwise the name alone must. Any
            // matching row gives "是".
            if (GlobalVars.MfrmOpPara.fChkBuyerMsgEn)
            {
                if (string.IsNullOrEmpty(this.InvoBuyerNameTb.Text))
                {
                    this.InvoBuyerMatchCb.Text = "否";
                }
                else
                {
                    System.Data.DataRow[] drs;
                    if (!string.IsNullOrEmpty(this.InvoBuyerTaxNoTb.Text.Trim()))
                    {
                        drs = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerNameTb.Text.Trim())
                                                                    + "' and gssh='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerTaxNoTb.Text.Trim()) + "'");
                    }
                    else
                    {
                        drs = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerNameTb.Text.Trim()) + "'");
                    }
                    if (drs != null && drs.Length > 0)
                    {
                        this.InvoBuyerMatchCb.Text = "是";
                    }
                    else
                    {
                        this.InvoBuyerMatchCb.Text = "否";
                    }
                }
            }

            // Cleared here, so a save that changes nothing or fails leaves it false.
            fNeedUpdateMainForm = false;
            bool ret = false;
            bool fUpdateRec = false;
            // The row is re-read by the code and number shown in the form, not by the static
            // selection fields. Changes are therefore measured against what is stored now, not
            // against what was loaded.
            MsSlqMultItems[] msmi = new MsSlqMultItems[2];
            for (int i = 0; i < msmi.Length; i++)
            {
                msmi[i] = new MsSlqMultItems();
                msmi[i].fFuzzyQuery = false;
            }

            msmi[0].name = "fpdm";
            msmi[0].val = InvoCodeTb.Text.Trim();

            msmi[1].name = "fphm";
            msmi[1].val = InvoNoTb.Text.Trim();


            DataTable dt = new DataTable();

            if (Com.Vars.GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
            { dt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.RecDbFullName, "record", msmi); }
            else
            { dt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.RecDatSqlConnStr, "record", msmi); }

            // When no row is found nothing is written and no message is shown.
            if (dt != null && dt.Rows.Count > 0 && dt.Columns.Count > 0)
            {
                // Each column has a fixed slot: 0 to 17 for the compared fields, 18 for the change
                // note, and 24 to 26 for the buyer fields. Slots 19 to 23 are never filled here
                // and keep their empty names, like every slot whose column did not change.
                MsSlqMultItems[] msmiUpdate = new MsSlqMultItems[27];
                for (int i = 0; i < msmiUpdate.Length; i++)
                {
                    msmiUpdate[i] = new MsSlqMultItems();
                    msmiUpdate[i].name = string.Empty;
                }

                // Each block below compares the stored text with the trimmed field and, on a
                // difference, fills that column's slot and sets fUpdateRec. The stored value is
                // not trimmed, so a stored value with trailing spaces counts as changed.
                if (dt.Rows[0]["fplx"].ToString().Equals(this.InvoTypeTb.Text.Trim()) == false)
                {
                    msmiUpdate[0].name = "fplx";
                    msmiUpdate[0].val = this.InvoTypeTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["fpje"].ToString().Equals(this.InvoAmntWithoutTaxTb.Text.Trim()) == false)
                {
                    msmiUpdate[1].name = "fpje";
                    msmiUpdate[1].val = this.InvoAmntWithoutTaxTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["kprq"].ToString().Equals(this.InvoDateTb.Text.Trim()) == false)
                {
                    msmiUpdate[2].name = "kprq";
                    msmiUpdate[2].val = this.InvoDateTb.Text.Trim();
                    fUpdateRec = true;
                }

                // jym is compared against the displayed baseline. An untouched short display
                // leaves the stored jym alone, while an edited one replaces the whole column with
                // the typed text.
                if (InvoChecksumDispBak.Trim().Equals(this.InvoChecksumTb.Text.Trim()) == false)
                {
                    msmiUpdate[3].name = "jym";
                    msmiUpdate[3].val = this.InvoChecksumTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["sl"].ToString().Equals(this.InvoTaxRateTb.Text.Trim()) == false)
                {
                    msmiUpdate[4].name = "sl";
                    msmiUpdate[4].val = this.InvoTaxRateTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["se"].ToString().Equals(this.InvoTaxAmntTb.Text.Trim()) == false)
                {
                    msmiUpdate[5].name = "se";
                    msmiUpdate[5].val = this.InvoTaxAmntTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["jshj"].ToString().Equals(this.InvoTotalAmntTb.Text.Trim()) == false)
                {
                    msmiUpdate[6].name = "jshj";
                    msmiUpdate[6].val = this.InvoTotalAmntTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["xfmc"].ToString().Equals(this.SalerrNameTb.Text.Trim()) == false)
                {
                    msmiUpdate[7].name = "xfmc";
                    msmiUpdate[7].val = this.SalerrNameTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["pzh"].ToString().Equals(this.VoucherNoTb.Text.Trim()) == false)
                {
                    msmiUpdate[8].name = "pzh";
                    msmiUpdate[8].val = this.VoucherNoTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["bxrm"].ToString().Equals(this.ExpPersonNameTb.Text.Trim()) == false)
                {
                    msmiUpdate[9].name = "bxrm";
                    msmiUpdate[9].val = this.ExpPersonNameTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["bxrgh"].ToString().Equals(this.ExpPersonJobNoTb.Text.Trim()) == false)
                {
                    msmiUpdate[10].name = "bxrgh";
                    msmiUpdate[10].val = this.ExpPersonJobNoTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["bxbm"].ToString().Equals(this.ExpDepartmentTb.Text.Trim()) == false)
                {
                    msmiUpdate[11].name = "bxbm";
                    msmiUpdate[11].val = this.ExpDepartmentTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["pjfl"].ToString().Equals(this.InvoExpTypeTb.Text.Trim()) == false)
                {
                    msmiUpdate[12].name = "pjfl";
                    msmiUpdate[12].val = this.InvoExpTypeTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["bz"].ToString().Equals(this.NoteTb.Text.Trim()) == false)
                {
                    msmiUpdate[13].name = "bz";
                    msmiUpdate[13].val = this.NoteTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["lrfs"].ToString().Equals(this.InputWayTb.Text.Trim()) == false)
                {
                    msmiUpdate[14].name = "lrfs";
                    msmiUpdate[14].val = this.InputWayTb.Text.Trim();
                    fUpdateRec = true;
                }

                // fOldBillExpRecDb selects the column names for the next four fields: resv1 to
                // resv4, or fpbclj, lrrgh, gfmc and gfsh.
                string strTemp = "";
                if (GlobalVars.fOldBillExpRecDb)
                { strTemp = "resv1"; }
                else
                { strTemp = "fpbclj"; }

                if (dt.Rows[0][strTemp].ToString().Equals(this.InvoNameTb.Text.Trim()) == false)
                {
                    msmiUpdate[15].name = strTemp;
                    msmiUpdate[15].val = this.InvoNameTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (GlobalVars.fOldBillExpRecDb)
                { strTemp = "resv2"; }
                else
                { strTemp = "lrrgh"; }
                if (dt.Rows[0][strTemp].ToString().Equals(this.InputPersonNoTb.Text.Trim()) == false)
                {
                    msmiUpdate[16].name = strTemp;
                    msmiUpdate[16].val = this.InputPersonNoTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["lrrm"].ToString().Equals(this.InputPersonTb.Text.Trim()) == false)
                {
                    msmiUpdate[17].name = "lrrm";
                    msmiUpdate[17].val = this.InputPersonTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (GlobalVars.fOldBillExpRecDb)
                { strTemp = "resv3"; }
                else
                { strTemp = "gfmc"; }
                if (dt.Rows[0][strTemp].ToString().Equals(this.InvoBuyerNameTb.Text.Trim()) == false)
                {
                    // The buyer name, tax number and match flag use the slots at the end of the
                    // array.
                    msmiUpdate[24].name = strTemp;
                    msmiUpdate[24].val = this.InvoBuyerNameTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (GlobalVars.fOldBillExpRecDb)
                { strTemp = "resv4"; }
                else
                { strTemp = "gfsh"; }
                if (dt.Rows[0][strTemp].ToString().Equals(this.InvoBuyerTaxNoTb.Text.Trim()) == false)
                {
                    msmiUpdate[25].name = strTemp;
                    msmiUpdate[25].val = this.InvoBuyerTaxNoTb.Text.Trim();
                    fUpdateRec = true;
                }

                if (dt.Rows[0]["gfpp"].ToString().Equals(this.InvoBuyerMatchCb.Text.Trim()) == false)
                {
                    msmiUpdate[26].name = "gfpp";
                    msmiUpdate[26].val = this.InvoBuyerMatchCb.Text.Trim();
                    fUpdateRec = true;
                }

                // The change note is written only when at least one other column changed. Its text
                // is the user's name in 【】, then the current time as yyyy-MM-dd HH:mm:ss, then 更改,
                // and the form shows it immediately.
                if (fUpdateRec)
                {
                    msmiUpdate[18].name = "ggjl";
                    this.ChangeRecdTb.Text = msmiUpdate[18].val = "【" + Com.Vars.GlobalVars.opUserMsg.name + "】"
                        + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "更改";
                    // The update is keyed by the same fpdm and fphm values used to re-read the
                    // row.
                    MsSlqMultConds[] updateConds = new MsSlqMultConds[2];
                    for (int i = 0; i < updateConds.Length; i++)
                    {
                        updateConds[i] = new MsSlqMultConds();
                    }

                    updateConds[0].name = "fpdm";
                    updateConds[0].val = InvoCodeTb.Text.Trim();

                    updateConds[1].name = "fphm";
                    updateConds[1].val = InvoNoTb.Text.Trim();

                    if (Com.Vars.GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                    { ret = SQLiteHelper.UpdateValue(SQLiteHelper.RecDbFullName, "record", updateConds, msmiUpdate); }
                    else
                    { ret = SqlServerHelp.UpdateValue(SqlServerHelp.RecDatSqlConnStr, "record", updateConds, msmiUpdate); }

                    // Only a true result from the helper marks the main form for refresh.
                    if (ret)
                    {
                        fNeedUpdateMainForm = true;
                        MessageBoxEx.Show(this, "修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "修改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // No column differed, so nothing is written and the flag stays false.
                    MessageBoxEx.Show(this, "当前页面数据已经是最新的!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// Runs before Shown. It fills the type lists that Shown later selects from and applies the
        /// mode and permission restrictions.
        /// </summary>
        private void ViewInvoDetailForm_Load(object sender, EventArgs e)
        {
            if (fRepeatInput)
            {
                // In repeat-entry mode the file chooser, the save button and the edit checkbox are
                // hidden, leaving the record view-only.
                this.ChgInvoFilePathBtn.Visible = this.UpdateInvoInfoBtn.Visible = this.EnChgInvoDateCb.Visible = false;
                this.RepeatInputPb.Visible = true;
            }
            else
            {
                this.RepeatInputPb.Visible = false;
            }

            // The picker starts at the current time. InvoDateTb_Click replaces this with the
            // field's date whenever that parses.
            this.InvoDateSelDtp.Value = DateTime.Now;
            this.InvoTypeTb.Items.Clear();
            this.InvoTypeTb.Items.AddRange((object[])Com.Vars.GlobalVars.InvoTypeArr);
            this.InvoExpTypeTb.Items.Clear();
            this.InvoExpTypeTb.Items.AddRange(Com.Vars.GlobalVars.ExpInvoTypeList.ToArray());

            // Users failing the permission test cannot even enter edit mode or press save.
            if (!Com.Vars.GlobalVars.opUserMsg.fModifyRecPerm && Com.Vars.GlobalVars.opUserMsg.id != "001"
                && !Com.Vars.GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                this.EnChgInvoDateCb.Enabled = this.UpdateInvoInfoBtn.Enabled = false;
            }
        }

        /// <summary>
        /// The picker's results are copied only when ret_bxrm is not null, so closing without a
        /// choice leaves name, department and job number unchanged. These fields are otherwise
        /// read-only even in edit mode.
        /// </summary>
        private void QryExpPersonFormClosing(object sender, FormClosingEventArgs e)
        {
            if (FormQry.ret_bxrm != null)
            {
                ExpPersonNameTb.Text = FormQry.ret_bxrm;
                ExpDepartmentTb.Text = FormQry.ret_bxrbm;
                ExpPersonJobNoTb.Text = FormQry.ret_bxrgh;
                InvoDataGb.Focus();
            }
        }

        /// <summary>
        /// Opens the person picker only in edit mode, placed just below the name field by
        /// converting its top-left corner to screen coordinates. ShowDialog blocks until the picker
        /// closes, and its FormClosing handler fills the fields.
        /// </summary>
        private void ExpPersonNameTb_MouseClick(object sender, MouseEventArgs e)
        {
            if (!ExpPersonNameTb.ReadOnly)
            {
                FormQry = new FormQueryPerson();
                FormQry.Owner = this;
                FormQry.StartPosition = FormStartPosition.Manual;
                Point pt = ExpPersonNameTb.PointToScreen(new Point(0, 0));
                FormQry.Location = new Point(pt.X, pt.Y + ExpPersonNameTb.Height);
                FormQry.FormClosing += new FormClosingEventHandler(QryExpPersonFormClosing);
                FormQry.ShowDialog();
            }
        }

        /// <summary>
        /// Recalculates the amounts when a different tax rate is committed. "***" or an empty rate
        /// returns without updating InvoTaxRateBak. Labels containing the listed exemption words
        /// give a rate of 0; anything else must parse once "%" is removed, and is divided by 100.
        /// </summary>
        private void InvoTaxRateTb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (InvoTaxRateBak != InvoTaxRateTb.Text)
            {
                if (InvoTaxRateTb.Text.Trim() == "***" || string.IsNullOrEmpty(InvoTaxRateTb.Text.Trim()))
                {
                    return;
                }

                decimal ncurtax;
                if (InvoTaxRateTb.Text.Contains("免税") || InvoTaxRateTb.Text.Contains("不征税") || InvoTaxRateTb.Text.Contains("普通零税率")
                    || InvoTaxRateTb.Text.Contains("出口退税"))
                {
                    ncurtax = 0.0M;
                }
                else
                {
                    if (!decimal.TryParse(InvoTaxRateTb.Text.Replace("%", ""), out ncurtax))
                    {
                        return;
                    }
                    ncurtax = ncurtax / 100M;
                }

                decimal tmpDecimal;
                // With an amount before tax, the tax is that amount times the rate, rounded to 2
                // places: 100 at 13% gives 13.00 and a total of 113.00. An amount that doesn't
                // parse changes nothing, although the baseline below is still updated.
                if (!string.IsNullOrEmpty(InvoAmntWithoutTaxTb.Text.Trim()))
                {
                    if (decimal.TryParse(InvoAmntWithoutTaxTb.Text.Trim(), out tmpDecimal))
                    {
                        decimal ncurtaxAmnt = Math.Round(ncurtax * tmpDecimal, 2, MidpointRounding.AwayFromZero);
                        InvoTaxAmntTb.Text = ncurtaxAmnt.ToString();
                        InvoTotalAmntTb.Text = (tmpDecimal + ncurtaxAmnt).ToString();
                    }
                }
                else if (!string.IsNullOrEmpty(InvoTotalAmntTb.Text.Trim()) && decimal.TryParse(InvoTotalAmntTb.Text.Trim(), out tmpDecimal))
                {
                    decimal rNoTax = Math.Round(tmpDecimal / (decimal.One + ncurtax), 2, MidpointRounding.AwayFromZero);
                    InvoAmntWithoutTaxTb.Text = Math.Round(rNoTax, 2, MidpointRounding.AwayFromZero).ToString();
                    InvoTaxAmntTb.Text = Math.Round(tmpDecimal - rNoTax, 2, MidpointRounding.AwayFromZero).ToString();
                }
                InvoTaxRateBak = InvoTaxRateTb.Text;
            }
        }

        /// <summary>
        /// Accepts only digits, backspace (8) and '.'. A '.' is refused on an empty field. It is
        /// also refused when the current text parses but the text plus '.' does not, so "1.5"
        /// cannot become "1.5."; if the current text already fails to parse, the '.' is let
        /// through.
        /// </summary>
        private void InvoAmntWithoutTaxTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '.')
            {
                if (InvoAmntWithoutTaxTb.Text.Length <= 0)
                {
                    e.Handled = true;
                    return;
                }

                float tempfloat, tempfloatOld;
                bool fHaveChkRes = false;
                fHaveChkRes = float.TryParse(InvoAmntWithoutTaxTb.Text, out tempfloatOld);

                if (!float.TryParse(InvoAmntWithoutTaxTb.Text + e.KeyChar.ToString(), out tempfloat))
                {
                    if (fHaveChkRes)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                        e.Handled = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Same key filter as InvoAmntWithoutTaxTb_KeyPress, applied to the total field.
        /// </summary>
        private void InvoTotalAmntTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region

            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '.')
            {
                if (InvoTotalAmntTb.Text.Length <= 0)
                {
                    e.Handled = true;
                    return;
                }

                float tempfloat, tempfloatOld;
                bool fHaveChkRes = false;
                fHaveChkRes = float.TryParse(InvoTotalAmntTb.Text, out tempfloatOld);

                if (!float.TryParse(InvoTotalAmntTb.Text + e.KeyChar.ToString(), out tempfloat))
                {
                    if (fHaveChkRes)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                        e.Handled = false;
                }
            }

            #endregion
        }

        private void InvoTaxAmntTb_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Swaps the read-only date text for the picker at the same location. A date in the text
        /// that parses seeds the picker; otherwise the picker keeps its previous value. Sending F4
        /// after giving the picker focus opens its calendar at once.
        /// </summary>
        private void InvoDateTb_Click(object sender, EventArgs e)
        {
            if (InvoDateTb.ReadOnly)
                return;
            DateTime dt = DateTime.Now;
            if (DateTime.TryParse(this.InvoDateTb.Text.Trim(), out dt))
            {
                this.InvoDateSelDtp.Value = dt;
            }
            InvoDateBak = InvoDateSelDtp.Value;

            InvoDateSelDtp.Visible = true;
            InvoDateSelDtp.Focus();
            SendKeys.Send("{F4}");
            InvoDateTb.Visible = false;
        }

        /// <summary>
        /// The text is replaced only if the picker's value differs from when it was opened, so
        /// opening and closing without a choice leaves the original date text untouched. The
        /// textbox then takes the picker's place again.
        /// </summary>
        private void dateTimePicker2_CloseUp(object sender, EventArgs e)
        {
            if (InvoDateBak != InvoDateSelDtp.Value)
            {
                InvoDateTb.Text = InvoDateSelDtp.Text;
            }
            InvoDateSelDtp.Visible = false;
            InvoDateTb.Visible = true;
            InvoDateTb.Focus();
        }

        /// <summary>
        /// Even when the field is editable, only the user with id "001" or an admin may type in it.
        /// Everyone else gets a warning and the key is swallowed.
        /// </summary>
        private void InputPersonNoTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputPersonNoTb.ReadOnly
                && Com.Vars.GlobalVars.opUserMsg.id != "001"
                && !Com.Vars.GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                MessageBoxEx.Show(this, "抱歉，您没有修改录入人员工号的权限！\r\n请使用具有管理员权限的账号登录后进行修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Starts or restarts the debounce. The counter is reset on every change and the lookup
        /// runs from timer1_Tick. The ReadOnly guard keeps the loading in Shown from triggering a
        /// lookup.
        /// </summary>
        private void InputPersonNoTb_TextChanged(object sender, EventArgs e)
        {
            if (!InputPersonNoTb.ReadOnly)
            {
                QryOperInfoDelay = 0;
                timer1.Enabled = true;
                timer1.Start();
            }
        }

        /// <summary>
        /// The post-increment compares the old value, so the lookup runs on the 14th tick after the
        /// last change. The designer sets no Interval, so the Timer default of 100 ms applies,
        /// giving about 1.4 seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (QryOperInfoDelay++ > 12)
            {
                QryOperInfoDelay = 0;
                timer1.Stop();

                DataTable dt = new DataTable();
                MsSlqMultItems msmi = new MsSlqMultItems();
                msmi.name = "userNo";
                msmi.val = InputPersonNoTb.Text.Trim();
                msmi.fFuzzyQuery = false;
                string strErrMsg = "";
                try
                {
                    // The typed number is looked up as userNo in the userMsg table of the
                    // configuration database for the current backend.
                    if (Com.Vars.GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                        dt = SQLiteHelper.MultCondGetTabRecord(SQLiteHelper.CfgDbFullName, "userMsg", new MsSlqMultItems[] { msmi });
                    else
                        dt = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.ConfigSqlConnStr, "userMsg", new MsSlqMultItems[] { msmi });
                }
                catch (Exception ex)
                {
                    strErrMsg = ex.Message;
                    Console.WriteLine(ex.Message);
                }

                // A failed query is reported and InputPersonTb is left as it was.
                if (strErrMsg.Trim() != "")
                {
                    MessageBoxEx.Show(this, "数据库连接出错！\r\n" + strErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Column 1 of the first matching user becomes the inputter name. No match clears
                // it, which Save then rejects.
                if (dt != null && dt.Rows.Count > 0)
                {
                    InputPersonTb.Text = dt.Rows[0][1].ToString();
                }
                else
                {
                    InputPersonTb.Text = "";
                }
            }
        }

        /// <summary>
        /// Recomputes tax and total from the amount before tax after each key. Users lacking
        /// fManInputPerm who are neither "001" nor admin get a warning on every key except Enter
        /// (13), and nothing is recomputed.
        /// </summary>
        private void InvoAmntWithoutTaxTb_KeyUp(object sender, KeyEventArgs e)
        {
            if (!Com.Vars.GlobalVars.opUserMsg.fManInputPerm && Com.Vars.GlobalVars.opUserMsg.id != "001"
                && !Com.Vars.GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                if (e.KeyValue != 13)
                {
                    MessageBoxEx.Show(this, Com.Vars.GlobalVars.opUserMsg.name + "\r\n您没有手工录入权限，请联系管理员确认！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                decimal backTotalAmnt, InvoTaxAmnt, ncurtax;
                backTotalAmnt = InvoTaxAmnt = ncurtax = 0M;
                #region
                // Clearing the amount clears both derived fields.
                if (InvoAmntWithoutTaxTb.Text.Trim().Equals(string.Empty))
                {
                    InvoTotalAmntTb.Text = string.Empty;
                    InvoTaxAmntTb.Text = string.Empty;
                    return;
                }

                if (!string.IsNullOrEmpty(InvoTaxRateTb.Text.Trim()))
                {
                    // A rate without "%", such as the exemption labels or "***", leaves the other
                    // fields as they are.
                    if (!InvoTaxRateTb.Text.Contains("%"))
                    {
                        ncurtax = 0M;
                        return;
                    }

                    if (decimal.TryParse(InvoTaxRateTb.Text.TrimEnd(new char[] { '%' }), out ncurtax))
                    {
                        //税额
                        ncurtax = ncurtax / 100M;
                        if (decimal.TryParse(InvoAmntWithoutTaxTb.Text.Trim(), out backTotalAmnt))
                        {
                            // Tax is the amount times the rate and the total is their sum, each
                            // rounded to 2 places: 200 at 6% gives 12.00 and 212.00.
                            InvoTaxAmnt = Math.Round(backTotalAmnt * ncurtax, 2, MidpointRounding.AwayFromZero);
                            InvoTaxAmntTb.Text = InvoTaxAmnt.ToString();

                            InvoTaxAmnt += backTotalAmnt;
                            InvoTaxAmnt = Math.Round(InvoTaxAmnt, 2, MidpointRounding.AwayFromZero);
                            InvoTotalAmntTb.Text = InvoTaxAmnt.ToString();
                        }
                        else
                        {
                            MessageBoxEx.Show(this, "金额转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "税率转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Derives tax and amount before tax from the total after each key. Unlike the amount
        /// field's KeyUp there is no manual-input permission check here.
        /// </summary>
        private void InvoTotalAmntTb_KeyUp(object sender, KeyEventArgs e)
        {
            #region
            decimal backTotalAmnt, backAmnt, backTaxnAmnt, ncurtax;
            backTotalAmnt = backAmnt = backTaxnAmnt = ncurtax = 0M;

            if (InvoTotalAmntTb.Text.Trim().Equals(string.Empty))
            {
                InvoAmntWithoutTaxTb.Text = string.Empty;
                InvoTaxAmntTb.Text = string.Empty;
                return;
            }

            if (!string.IsNullOrEmpty(InvoTaxRateTb.Text.Trim()))
            {
                if (!InvoTaxRateTb.Text.Contains("%"))
                {
                    ncurtax = 0M;
                    return;
                }

                if (decimal.TryParse(InvoTaxRateTb.Text.TrimEnd(new char[] { '%' }), out ncurtax))
                {
                    //税额
                    ncurtax = ncurtax / 100M;

                    if (decimal.TryParse(InvoTotalAmntTb.Text.Trim(), out backTotalAmnt))
                    {
                        // Tax is total×rate/(1+rate), rounded, and the amount before tax is the
                        // exact remainder. For 113 at 13%, 14.69/1.13 gives 13, leaving 100.
                        backTaxnAmnt = Math.Round(backTotalAmnt * ncurtax / (decimal.One + ncurtax), 2, MidpointRounding.AwayFromZero);
                        InvoTaxAmntTb.Text = backTaxnAmnt.ToString();

                        backAmnt = backTotalAmnt - backTaxnAmnt;
                        InvoAmntWithoutTaxTb.Text = backAmnt.ToString();
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "金额转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBoxEx.Show(this, "税率转换失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs the company suggestion and, when buyer checking is enabled, the buyer match.
        /// </summary>
        private void InvoBuyerNameTb_TextChanged(object sender, EventArgs e)
        {
            #region 公司名称自动提示
            // The suggestion part is skipped while the gate is closed, which happens while the
            // form is loading or while a chosen name is being written.
            if (fCanDispCopInfoLv == true)
            {
                string strText = InvoBuyerNameTb.Text.Trim();
                if (string.IsNullOrEmpty(strText))
                {
                    this.CopInfoDispLv.Items.Clear();
                    CopInfoDispLv.Visible = false;
                }
                else
                {
                    Console.WriteLine(GlobalVars.CopInfoDt.Rows.Count);
                    if (GlobalVars.CopInfoDt != null && GlobalVars.CopInfoDt.Rows.Count > 0)
                    {
                        CopInfoDispLv.BeginUpdate();
                        CopInfoDispLv.Items.Clear();

                        System.Data.DataRow[] drs = null;
                        #region 
                        try
                        {
                            // Rows whose gsmc or gssh contains the typed text are listed. A filter
                            // exception is caught, leaving drs null, so the list is hidden.
                            drs = GlobalVars.CopInfoDt.Select("gsmc like '*%" + UtilityHeper.ReplaceQuotChars(strText) + "%*' or gssh like '*%" + UtilityHeper.ReplaceQuotChars(strText) + "%*'");
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                        #endregion

                        if (drs != null && drs.Length > 0)
                        {
                            foreach (System.Data.DataRow dr in drs)
                            {
                                ListViewItem lvItem = new ListViewItem();
                                lvItem.Text = dr["gsmc"].ToString();
                                lvItem.SubItems.Add(dr["gssh"].ToString());
                                CopInfoDispLv.Items.Add(lvItem);
                            }
                            this.Cursor = Cursors.Default;
                            CopInfoDispLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

                            // The height is a number of textbox heights: the match count plus one,
                            // but 5 once there are more than 5 matches. With 27-pixel fields, 2
                            // matches give 81 pixels and 9 matches give 135.
                            int nRows = CopInfoDispLv.Items.Count > 5 ? 5 : CopInfoDispLv.Items.Count + 1;
                            CopInfoDispLv.Height = nRows * InvoBuyerNameTb.Height;
                            CopInfoDispLv.Width = InvoBuyerNameTb.Width;
                            Point selsPt = InvoBuyerNameTb.Location;
                            CopInfoDispLv.Location = new Point(selsPt.X, selsPt.Y + InvoBuyerNameTb.Height);
                            CopInfoDispLv.Visible = true;
                        }
                        else
                        {
                            CopInfoDispLv.Items.Clear();
                            CopInfoDispLv.Visible = false;
                        }
                        CopInfoDispLv.EndUpdate();
                    }
                    else
                    {
                        CopInfoDispLv.Items.Clear();
                        CopInfoDispLv.Visible = false;
                    }
                }
            }
            #endregion

            // The match check runs on every change, whether or not the gate is open, so choosing a
            // suggestion also updates InvoBuyerMatchCb.
            if (GlobalVars.MfrmOpPara.fChkBuyerMsgEn)
            {
                if (string.IsNullOrEmpty(this.InvoBuyerNameTb.Text))
                {
                    this.InvoBuyerMatchCb.Text = "否";
                }
                else
                {
                    System.Data.DataRow[] drs;
                    if (!string.IsNullOrEmpty(this.InvoBuyerTaxNoTb.Text.Trim()))
                    {
                        drs = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerNameTb.Text.Trim())
                                                                    + "' and gssh='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerTaxNoTb.Text.Trim()) + "'");
                    }
                    else
                    {
                        drs = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerNameTb.Text.Trim()) + "'");
                    }
                    if (drs != null && drs.Length > 0)
                    {
                        this.InvoBuyerMatchCb.Text = "是";
                    }
                    else
                    {
                        this.InvoBuyerMatchCb.Text = "否";
                    }
                }
            }
        }

        /// <summary>
        /// The list's X position shows which field it was opened under. It is hidden unless focus
        /// went back to that same field.
        /// </summary>
        private void CopInfoDispLv_Leave(object sender, EventArgs e)
        {
            Control ctrlTemp = this.ActiveControl;
            if (CopInfoDispLv.Location.X == this.InvoBuyerTaxNoTb.Location.X)
            {
                if (ctrlTemp.Name != this.InvoBuyerTaxNoTb.Name)
                {
                    CopInfoDispLv.Visible = false;
                }
            }
            else if (CopInfoDispLv.Location.X == this.InvoBuyerNameTb.Location.X)
            {
                if (ctrlTemp.Name != this.InvoBuyerNameTb.Name)
                {
                    CopInfoDispLv.Visible = false;
                }
            }
        }

        /// <summary>
        /// The name is written with the gate closed so it shows no new suggestions. The tax number
        /// is written with the gate open, which may reposition and show the list under the tax
        /// field, so hiding it must come last.
        /// </summary>
        private void CopInfoDispLv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Console.WriteLine(CopInfoDispLv.SelectedItems);
            if (CopInfoDispLv.SelectedItems != null && CopInfoDispLv.SelectedItems.Count > 0)
            {
                fCanDispCopInfoLv = false;
                InvoBuyerNameTb.Text = this.CopInfoDispLv.SelectedItems[0].SubItems[0].Text;
                fCanDispCopInfoLv = true;
                InvoBuyerTaxNoTb.Text = this.CopInfoDispLv.SelectedItems[0].SubItems[1].Text;
                CopInfoDispLv.Visible = false;
            }
        }

        /// <summary>
        /// Any key press while a row is selected accepts it, in the same order of steps as a
        /// double-click.
        /// </summary>
        private void CopInfoDispLv_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CopInfoDispLv.SelectedItems.Count > 0)
            {
                fCanDispCopInfoLv = false;
                InvoBuyerNameTb.Text = this.CopInfoDispLv.SelectedItems[0].SubItems[0].Text;
                fCanDispCopInfoLv = true;
                InvoBuyerTaxNoTb.Text = this.CopInfoDispLv.SelectedItems[0].SubItems[1].Text;
                CopInfoDispLv.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors InvoBuyerNameTb_TextChanged for the tax number field and places the list under
        /// it.
        /// </summary>
        private void InvoBuyerTaxNoTb_TextChanged(object sender, EventArgs e)
        {
            #region 公司名称自动提示
            if (fCanDispCopInfoLv == true)
            {
                string strText = InvoBuyerTaxNoTb.Text.Trim();
                if (string.IsNullOrEmpty(strText))
                {
                    this.CopInfoDispLv.Items.Clear();
                    CopInfoDispLv.Visible = false;
                }
                else
                {
                    Console.WriteLine(GlobalVars.CopInfoDt.Rows.Count);
                    if (GlobalVars.CopInfoDt != null && GlobalVars.CopInfoDt.Rows.Count > 0)
                    {
                        CopInfoDispLv.BeginUpdate();
                        CopInfoDispLv.Items.Clear();

                        System.Data.DataRow[] drs = null;
                        #region 
                        try
                        {
                            drs = GlobalVars.CopInfoDt.Select("gsmc like '*%" + UtilityHeper.ReplaceQuotChars(strText) + "%*' or gssh like '*%" + UtilityHeper.ReplaceQuotChars(strText) + "%*'");
                        }
                        catch
                        {
                        }
                        #endregion

                        if (drs != null && drs.Length > 0)
                        {
                            foreach (System.Data.DataRow dr in drs)
                            {
                                ListViewItem lvItem = new ListViewItem();
                                lvItem.Text = dr["gsmc"].ToString();
                                lvItem.SubItems.Add(dr["gssh"].ToString());
                                CopInfoDispLv.Items.Add(lvItem);
                            }
                            this.Cursor = Cursors.Default;
                            CopInfoDispLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

                            int nRows = CopInfoDispLv.Items.Count > 5 ? 5 : CopInfoDispLv.Items.Count + 1;
                            CopInfoDispLv.Height = nRows * InvoBuyerTaxNoTb.Height;
                            CopInfoDispLv.Width = InvoBuyerTaxNoTb.Width;
                            Point selsPt = InvoBuyerTaxNoTb.Location;
                            CopInfoDispLv.Location = new Point(selsPt.X, selsPt.Y + InvoBuyerTaxNoTb.Height);
                            CopInfoDispLv.Visible = true;
                        }
                        else
                        {
                            CopInfoDispLv.Items.Clear();
                            CopInfoDispLv.Visible = false;
                        }
                        CopInfoDispLv.EndUpdate();
                    }
                    else
                    {
                        CopInfoDispLv.Items.Clear();
                        CopInfoDispLv.Visible = false;
                    }
                }
            }
            #endregion

            // Unlike the name handler, an empty buyer name is not short-cut to "否": the lookup
            // runs with whatever name the field holds.
            if (GlobalVars.MfrmOpPara.fChkBuyerMsgEn)
            {
                System.Data.DataRow[] drs;
                if (!string.IsNullOrEmpty(this.InvoBuyerTaxNoTb.Text.Trim()))
                {
                    drs = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerNameTb.Text.Trim())
                                                                + "' and gssh='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerTaxNoTb.Text.Trim()) + "'");
                }
                else
                {
                    drs = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(this.InvoBuyerNameTb.Text.Trim()) + "'");
                }
                if (drs != null && drs.Length > 0)
                {
                    this.InvoBuyerMatchCb.Text = "是";
                }
                else
                {
                    this.InvoBuyerMatchCb.Text = "否";
                }
            }
        }

        /// <summary>
        /// The list stays visible only when focus moved into it, so a click into the list does not
        /// hide it before the double-click.
        /// </summary>
        private void InvoBuyerTaxNoTb_Leave(object sender, EventArgs e)
        {
            Control ctrlTemp = this.ActiveControl;
            if (ctrlTemp.Name != CopInfoDispLv.Name)
            {
                CopInfoDispLv.Visible = false;
            }
        }

        /// <summary>
        /// Same rule as the tax number field's Leave, applied to the buyer name field.
        /// </summary>
        private void InvoBuyerNameTb_Leave(object sender, EventArgs e)
        {
            Control ctrlTemp = this.ActiveControl;
            if (ctrlTemp.Name != CopInfoDispLv.Name)
            {
                CopInfoDispLv.Visible = false;
            }
        }
    }
}
