/*
 * Shows one row of the "record" table and lets a permitted user edit and save it. The caller sets
 * the static selection fields before opening the form. Load sets which controls are visible and
 * enabled. Shown looks up the row by invoice code and number and fills the read-only boxes.
 * EnChgInvoDateCb_Click switches which boxes can be edited. UpdateInvoInfoBtn_Click reads the row
 * again, compares it field by field, writes only the changed columns plus a change stamp, and
 * raises fNeedUpdateMainForm. A ListView built in code works as a suggestion list under the buyer
 * name and tax number boxes, filled from GlobalVars.CopInfoDt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FormExHelper;
using MyCtrls;
using ElneTo.DatabaseHelp;
using Utility;
using Com.Vars;
using MessageBoxExHelper;
using System.IO;
using System.Diagnostics;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 查看电子票据信息
    /// </summary>
    public partial class ViewEleBillDetailForm : FormExNoIcon
    {
        /// <summary>
        /// These static fields are shared by every instance and must be set before the form is
        /// shown, because Shown reads them to build its lookup. SelInvoCode is only used when
        /// SelInvoType is found in GlobalVars.InvoTypeArr.
        /// </summary>
        public static string SelInvoType = string.Empty;     //保存已选择的发票类型
        public static string SelInvoCode = string.Empty;     //保存已选择的发票代码
        public static string SelInvoNo = string.Empty;       //保存已选择的发票号码
        /// <summary>
        /// Read in Load. When true, the picture is shown and the edit, save and file-path controls
        /// are hidden, so the record can only be viewed.
        /// </summary>
        public static bool fRepeatInput = false;             //是否为重复录入

        /// <summary>
        /// Cleared at the start of every save that passes the input checks, and set true only after
        /// the database update reports success. Code that opened the form can read it after the
        /// form closes.
        /// </summary>
        public static bool fNeedUpdateMainForm = false;      //是否需要更新记录主窗体

        /// <summary>
        /// Created here but only set up and added to InvoDataGb in Shown. One instance serves both
        /// buyer boxes: each TextChanged handler moves it directly under its own box.
        /// </summary>
        private ListView CopInfoDispLv = new ListView();         //用于显示公司信息的选择列表

        /// <summary>
        /// Holds the picker value from the moment its calendar opens, so CloseUp can tell whether
        /// the user actually picked a different date.
        /// </summary>
        private DateTime InvoDateBak;

        /// <summary>
        /// Stays false until Shown has filled the buyer fields, so the initial text does not pop up
        /// the suggestion list. It is also dropped briefly while a chosen suggestion is copied into
        /// the name box.
        /// </summary>
        private bool fCanDispCopInfoLv;

        public ViewEleBillDetailForm()
        {
            InitializeComponent();
            UtilityHeper.RaiseEventsMonoOmits(this);
        }

        private void ViewEleBillDetailForm_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so these visibility settings are in place before any record
            // data is loaded.
            if (fRepeatInput)
            {
                this.RepeatInputPb.Visible = true;         //此项用于提示用户这是过往记录中重复的发票
                this.ChgInvoFilePathBtn.Visible = this.UpdateInvoInfoBtn.Visible = this.EnChgInvoDateCb.Visible = false;  //重复记录不允许启用编辑功能和修改电子票据的存储路径
            }
            else
            {
                this.RepeatInputPb.Visible = false;       //此项用于提示用户这是过往记录中重复的发票
            }

            // Gives the picker a fallback start value for InvoDateTb_Click when the date box text
            // cannot be parsed.
            InvoDateSelDtp.Value = DateTime.Now;     //将手动选择时间控件中的起始时间设置为当前系统时间

            // The category list is refilled from the global list. InvoExpTypeCb is not a
            // DropDownList, so Shown can still show a stored category that is missing from this
            // list.
            InvoExpTypeCb.Items.Clear();
            InvoExpTypeCb.Items.AddRange(GlobalVars.ExpInvoTypeList.ToArray());

            //判断当前操作用户是否为管理员,如果不是则检查是否有修改记录的权力,如果不是也无手动修改权限
            if (!GlobalVars.opUserMsg.fModifyRecPerm && GlobalVars.opUserMsg.id != "001" && !GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                // The three conditions are joined with AND, so any one of modify permission, the
                // id match or the admin flag keeps the edit checkbox and save button enabled.
                EnChgInvoDateCb.Enabled = UpdateInvoInfoBtn.Enabled = false;
            }
        }

        private void ClosePageBtn_Click(object sender, EventArgs e)
        {
            // Closes the window and then disposes it, so the instance cannot be shown again.
            this.Close();
            this.Dispose();
        }

        private void ViewEleBillDetailForm_Shown(object sender, EventArgs e)
        {
            // The suggestion list is set up here rather than in the designer. It is added to
            // InvoDataGb and brought to the front so it draws over the boxes below the buyer
            // fields, and it starts hidden.
            this.CopInfoDispLv.BackColor = Color.FloralWhite;
            this.CopInfoDispLv.GridLines = false;
            this.CopInfoDispLv.FullRowSelect = true;
            this.CopInfoDispLv.View = System.Windows.Forms.View.Details;
            this.CopInfoDispLv.Scrollable = true;
            this.CopInfoDispLv.MultiSelect = false;
            this.CopInfoDispLv.Name = "CopInfoDispLv";
            this.CopInfoDispLv.Size = new System.Drawing.Size(300, 60);
            this.CopInfoDispLv.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CopInfoDispLv_MouseDoubleClick);
            this.CopInfoDispLv.Leave += new EventHandler(this.CopInfoDispLv_Leave);
            this.CopInfoDispLv.KeyPress += new KeyPressEventHandler(this.CopInfoDispLv_KeyPress);
            this.InvoDataGb.Controls.Add(CopInfoDispLv);
            this.CopInfoDispLv.BringToFront();
            CopInfoDispLv.Visible = false;

            // Clear removes both columns and items, so the two columns added next are the only
            // ones. Header style None hides their titles.
            CopInfoDispLv.Clear();
            CopInfoDispLv.Items.Clear();
            this.CopInfoDispLv.Columns.Add("公司名称", 120, System.Windows.Forms.HorizontalAlignment.Left);
            this.CopInfoDispLv.Columns.Add("公司税号", 120, System.Windows.Forms.HorizontalAlignment.Left);
            this.CopInfoDispLv.HeaderStyle = ColumnHeaderStyle.None;



            DataTable dt1 = new DataTable();
            // Two exact-match conditions select the record: the invoice code (fpdm) and the
            // invoice number (fphm).
            MsSlqMultItems[] msqlItems = new MsSlqMultItems[2];

            for (int i = 0; i < msqlItems.Length; i++)
            {
                msqlItems[i] = new MsSlqMultItems();
                msqlItems[i].fFuzzyQuery = false;                  //此项设置为false则在查询中用“等于”的方式查询
            }
            msqlItems[0].name = "fpdm";
            // The selected code goes into the fpdm condition only for types listed in InvoTypeArr.
            // For other types that condition does not carry SelInvoCode.
            if (Array.IndexOf(GlobalVars.InvoTypeArr, SelInvoType) >= 0)
            {
                msqlItems[0].val = SelInvoCode;
            }
            else
            {
                msqlItems[0].val = "";
            }
            msqlItems[1].name = "fphm";
            msqlItems[1].val = SelInvoNo;
            // Both backends get the same table name and condition array. Only the helper and its
            // connection target differ.
            if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
            {
                dt1 = SQLiteUtil.SQLiteHelper.MultCondGetTabRecord(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", msqlItems);
            }
            else
            {
                dt1 = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.RecDatSqlConnStr, "record", msqlItems);
            }
            // The row is used only if the result has at least 20 columns. If several rows match,
            // only the first is shown. Otherwise a load-error warning appears and the boxes stay
            // empty.
            if (dt1 != null && dt1.Rows != null && dt1.Rows.Count > 0 && dt1.Columns.Count >= 20)
            {
                InvoCodeTb.Text = dt1.Rows[0]["fpdm"].ToString();
                InvoNoTb.Text = dt1.Rows[0]["fphm"].ToString();
                InvoAmntWithoutTaxTb.Text = dt1.Rows[0]["fpje"].ToString();
                InvoDateTb.Text = dt1.Rows[0]["kprq"].ToString();
                InvoChecksumTb.Text = dt1.Rows[0]["jym"].ToString();
                SalerrNameTb.Text = dt1.Rows[0]["xfmc"].ToString();
                ExpPersonNameTb.Text = dt1.Rows[0]["bxrm"].ToString();
                ExpDepartmentTb.Text = dt1.Rows[0]["bxbm"].ToString();
                ExpPersonJobNoTb.Text = dt1.Rows[0]["bxrgh"].ToString();
                VoucherNoTb.Text = dt1.Rows[0]["pzh"].ToString();
                InvoExpTypeCb.Text = dt1.Rows[0]["pjfl"].ToString();
                NoteTb.Text = dt1.Rows[0]["bz"].ToString();
                InvoInputDateTb.Text = dt1.Rows[0]["lrrq"].ToString();
                InputWayTb.Text = dt1.Rows[0]["lrfs"].ToString();
                InputPersonTb.Text = dt1.Rows[0]["lrrm"].ToString();
                // InvoBuyerMatchCb is a DropDownList holding an empty item, "是" and "否", so
                // setting Text selects the matching item. When fChkBuyerMsgEn is on, this value is
                // replaced when the buyer name is set below, because that TextChanged handler
                // recomputes the match.
                InvoBuyerMatchCb.Text = dt1.Rows[0]["gfpp"].ToString();
                InvoCheckResTb.Text = dt1.Rows[0]["sfcy"].ToString();
                ChangeRecdTb.Text = dt1.Rows[0]["ggjl"].ToString();

                // Turned off while the buyer name and tax number are written, so their TextChanged
                // handlers skip the suggestion list. It is turned back on afterwards for user
                // typing.
                fCanDispCopInfoLv = false;
                // The presence of the fpbclj column decides whether the four fields come from
                // named columns or from resv1–resv4. The save path chooses between the same two
                // name sets using GlobalVars.fOldBillExpRecDb instead of this column check.
                if (dt1.Columns.Contains("fpbclj"))
                {
                    EleBillFileNameTb.Text = dt1.Rows[0]["fpbclj"].ToString();
                    InputPersonNoTb.Text = dt1.Rows[0]["lrrgh"].ToString();
                    InvoBuyerNameTb.Text = dt1.Rows[0]["gfmc"].ToString();
                    InvoBuyerTaxNoTb.Text = dt1.Rows[0]["gfsh"].ToString();
                }
                else            //为旧版调试时的数据库结构
                {
                    EleBillFileNameTb.Text = dt1.Rows[0]["resv1"].ToString();
                    InputPersonNoTb.Text = dt1.Rows[0]["resv2"].ToString();
                    InvoBuyerNameTb.Text = dt1.Rows[0]["resv3"].ToString();
                    InvoBuyerTaxNoTb.Text = dt1.Rows[0]["resv4"].ToString();
                }

                fCanDispCopInfoLv = true;

                if (string.IsNullOrEmpty(EleBillFileNameTb.Text))
                {
                    // ChgInvoFilePathBtn_Click enables this button again once a file has been
                    // chosen.
                    ViewOrgInvoFileBtn.Enabled = false;        //如果找不到对应的票据文件，则禁用查看电子票据按钮
                }
            }
            else
            {
                MessageBoxEx.Show(this, "发票数据加载出错，请重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Runs whether or not the load succeeded, so Close is always the focused button.
            ClosePageBtn.Focus();     //使“关 闭”按钮默认获取焦点
        }

        private void CopInfoDispLv_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the suggestion list. The list's X position is compared with
            // each buyer box's X to pick a branch, and the list is hidden unless the newly focused
            // control has that box's name.
            Control ctl = this.ActiveControl;
            if (CopInfoDispLv.Location.X == InvoBuyerTaxNoTb.Location.X)
            {
                if (ctl.Name != InvoBuyerTaxNoTb.Name)
                {
                    CopInfoDispLv.Visible = false;
                }
            }
            else if (CopInfoDispLv.Location.X == InvoBuyerNameTb.Location.X)
            {
                if (ctl.Name != InvoBuyerNameTb.Name)
                {
                    CopInfoDispLv.Visible = false;
                }
            }
        }

        /// <summary>
        /// Copies the chosen company name (sub-item 0) and tax number (sub-item 1) into the buyer
        /// boxes.
        /// </summary>
        private void CopInfoDispLv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Console.WriteLine(CopInfoDispLv.SelectedItems);
            if (CopInfoDispLv.SelectedItems != null && CopInfoDispLv.SelectedItems.Count > 0)
            {
                // The flag is off while the name is set, so the name handler does not rebuild the
                // list. It is back on before the tax number is set, so that handler runs its
                // search. Hiding the list last hides whatever that search just showed.
                this.fCanDispCopInfoLv = false;
                this.InvoBuyerNameTb.Text = CopInfoDispLv.SelectedItems[0].SubItems[0].Text;
                this.fCanDispCopInfoLv = true;
                this.InvoBuyerTaxNoTb.Text = CopInfoDispLv.SelectedItems[0].SubItems[1].Text;
                CopInfoDispLv.Visible = false;
            }
        }

        private void CopInfoDispLv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key pressed while a row is selected accepts that row in the same way as a
            // double-click, not only Enter.
            if (CopInfoDispLv.SelectedItems.Count > 0)
            {
                this.fCanDispCopInfoLv = false;
                this.InvoBuyerNameTb.Text = CopInfoDispLv.SelectedItems[0].SubItems[0].Text;
                this.fCanDispCopInfoLv = true;
                this.InvoBuyerTaxNoTb.Text = CopInfoDispLv.SelectedItems[0].SubItems[1].Text;
                CopInfoDispLv.Visible = false;
            }
        }

        /// <summary>
        /// For a CheckBox, Checked has already toggled by the time Click runs, so it holds the new
        /// state. Without permission the box is forced back to unchecked and nothing else changes.
        /// </summary>
        private void EnChgInvoDateCb_Click(object sender, EventArgs e)
        {
            //判断当前操作用户是否为管理员,如果不是则检查是否有修改记录的权利,如果不是也无手动修改权限
            if (!GlobalVars.opUserMsg.fModifyRecPerm && GlobalVars.opUserMsg.id != "001" && !GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                this.EnChgInvoDateCb.Checked = false;
                MessageBoxEx.Show(this, "您没有修改发票数据权限！\r\n请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //此时如果选择允许修改发票数据则把手动修改发票数据按钮设置为可点击状态
            foreach (Control control in this.InvoDataGb.Controls)
            {
                // Every TextBox in the group first follows the checkbox. The lines after this loop
                // then override single boxes, so the loop must come first. The suggestion ListView
                // is not a TextBox and is not touched.
                if (control is TextBox)
                {
                    (control as TextBox).ReadOnly = EnChgInvoDateCb.Checked ? false : true;    //选中时允许编辑，未选中时只读
                }
            }
            // When editing is on, the change record box stays editable from the loop only when the
            // id check matches. Otherwise it is put back to read-only.
            if (GlobalVars.opUserMsg.id != "001")
                this.ChangeRecdTb.ReadOnly = true;   //更改记录设置为只读
            this.ExpDepartmentTb.ReadOnly = true;   //报销部门设置为只读
            this.ExpPersonJobNoTb.ReadOnly = true;   //报销人工号设置为只读
            this.InputWayTb.ReadOnly = true;   //录入方式设置为只读
            // The buyer-match combo is never editable by the user. Its value is computed from the
            // buyer name and tax number.
            this.InvoBuyerMatchCb.Enabled = false;
            this.InvoInputDateTb.ReadOnly = true;   //录入日期设置为只读
            this.InputPersonTb.ReadOnly = true;   //录入人员设置为只读
            if (EnChgInvoDateCb.Checked)
            {
                // The entry person number follows the checkbox in the same way the loop did. When
                // editable it can be filled in, and UpdateInvoInfoBtn_Click refuses to save while
                // it is blank.
                this.InputPersonNoTb.ReadOnly = false;   //允许编辑录入人工号（为空时须补填才能保存）
            }
            else
            {
                this.InputPersonNoTb.ReadOnly = true;   //录入人工号设置为只读
            }
            // Code and number stay read-only because UpdateInvoInfoBtn_Click uses their text both
            // to find the row again and as the update's WHERE values.
            this.InvoCodeTb.ReadOnly = true;   //票据代码设置为只读
            this.InvoNoTb.ReadOnly = true;   //票据号码为只读
            // The file-path button and the category combo are only usable while editing is on.
            this.ChgInvoFilePathBtn.Visible = this.EnChgInvoDateCb.Checked ? true : false;  //只有当允许编辑时，才显示变更按钮
            this.InvoExpTypeCb.Enabled = this.EnChgInvoDateCb.Checked ? true : false;   //票据分类
            this.InvoBuyerTaxNoTb.ReadOnly = this.EnChgInvoDateCb.Checked ? false : true;  //只有当允许编辑时，交款人税号才可修改
        }

        private void ViewOrgInvoFileBtn_Click(object sender, EventArgs e)
        {
            // An empty path shows a message. A non-empty path that does not exist on disk does
            // nothing at all.
            string filename = EleBillFileNameTb.Text.Trim();
            if (filename.Length == 0)
            {
                MessageBoxEx.Show(this, "票据文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (File.Exists(filename))
            {
                try
                {
                    // Process.Start with a file path opens the file in the program associated with
                    // its extension. Any exception it throws is shown to the user.
                    Process.Start(filename);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(this, "电子票据文件打开失败！" + "\r\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// The checks run in order: modify permission, then whether the stored entry person name
        /// equals the current user's name (unless the id check or admin flag applies), then a
        /// non-empty entry person number, then a non-empty entry person name. The first check that
        /// fails shows its message and stops.
        /// </summary>
        private void UpdateInvoInfoBtn_Click(object sender, EventArgs e)
        {
            //判断当前操作用户是否为管理员,如果不是则检查是否有修改记录的权力,如果不是也无手动修改权限
            if (!GlobalVars.opUserMsg.fModifyRecPerm && GlobalVars.opUserMsg.id != "001" && !GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                MessageBoxEx.Show(this, "您没有修改报销记录的权限，请联系管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;    //如果是否允许修改记录为否且当前操作用户不是超级管理员则退出
            }
            else if (!InputPersonTb.Text.Trim().Equals(GlobalVars.opUserMsg.name) && GlobalVars.opUserMsg.id != "001" && !GlobalVars.opUserMsg.fIsAdminPermCb)
            {
                MessageBoxEx.Show(this, "您不是此张票据的录入者，无法修改本条记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;      //如果修改发票数据的不是录入数据的人且不是超级管理员则退出
            }
            else if (this.InputPersonNoTb.Text.Trim() == "")
            {
                MessageBoxEx.Show(this, "“录入人工号”不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                InputPersonNoTb.Focus();            //重新将光标移动到录入人工号一栏
                return;
            }
            else if (this.InputPersonTb.Text.Trim() == "")
            {
                MessageBoxEx.Show(this, "“录入人员”不能为空！\r\n请确认输入的录入人员工号是否存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // Reset here, so a failed or empty save leaves it false even if an earlier save in
                // this form succeeded.
                fNeedUpdateMainForm = false;            //将需要更新主窗体标记清零	
                bool fBuyerDataHasChanged = false;      //此标志用于判断发票数据是否有改动，如果无改动就不要进行操作
                bool fBuyerChanged = false;
                DataTable dt1 = new DataTable();
                // The row is read again using the code and number in the boxes. Because those
                // boxes stay read-only, this finds the same row that Shown loaded.
                MsSlqMultItems[] msqlItems = new MsSlqMultItems[2];

                for (int i = 0; i < msqlItems.Length; i++)
                {
                    msqlItems[i] = new MsSlqMultItems();
                    msqlItems[i].fFuzzyQuery = false;                  //此项设置为false则在查询中用“等于”的方式查询
                }
                msqlItems[0].name = "fpdm";
                msqlItems[0].val = InvoCodeTb.Text.Trim();
                msqlItems[1].name = "fphm";
                msqlItems[1].val = InvoNoTb.Text.Trim();
                if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                {
                    dt1 = SQLiteUtil.SQLiteHelper.MultCondGetTabRecord(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", msqlItems);
                }
                else
                {
                    dt1 = SqlServerHelp.MultCondGetTabRecord(SqlServerHelp.RecDatSqlConnStr, "record", msqlItems);
                }

                // If the row is not found, the method ends with no message.
                if (dt1 != null && dt1.Rows.Count > 0 && dt1.Columns.Count > 0)
                {
                    // Each column has a fixed slot: fpje 1, kprq 2, jym 3, xfmc 7–lrrm 17, ggjl
                    // 18, buyer name 24, tax number 25, gfpp 26. A slot whose column did not
                    // change keeps its empty name. Slots 0, 4–6 and 19–23 are never filled here.
                    MsSlqMultItems[] recMsqlItems = new MsSlqMultItems[27];      //保存需要更新的记录信息
                    for (int i = 0; i < recMsqlItems.Length; i++)
                    {
                        recMsqlItems[i] = new MsSlqMultItems();
                        recMsqlItems[i].name = string.Empty;
                    }
                    //以下各项依次检查,如果发票数据项被改动则把新数据存入对应的更新项中

                    if (!dt1.Rows[0]["fpje"].ToString().Equals(InvoAmntWithoutTaxTb.Text.Trim()))
                    {
                        recMsqlItems[1].name = "fpje";
                        recMsqlItems[1].val = InvoAmntWithoutTaxTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["kprq"].ToString().Equals(InvoDateTb.Text.Trim()))
                    {
                        recMsqlItems[2].name = "kprq";
                        recMsqlItems[2].val = InvoDateTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["jym"].ToString().Equals(InvoChecksumTb.Text.Trim()))
                    {
                        recMsqlItems[3].name = "jym";
                        recMsqlItems[3].val = InvoChecksumTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["xfmc"].ToString().Equals(SalerrNameTb.Text.Trim()))
                    {
                        recMsqlItems[7].name = "xfmc";
                        recMsqlItems[7].val = SalerrNameTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["pzh"].ToString().Equals(VoucherNoTb.Text.Trim()))
                    {
                        recMsqlItems[8].name = "pzh";
                        recMsqlItems[8].val = VoucherNoTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["bxrm"].ToString().Equals(ExpPersonNameTb.Text.Trim()))
                    {
                        recMsqlItems[9].name = "bxrm";
                        recMsqlItems[9].val = ExpPersonNameTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["bxrgh"].ToString().Equals(ExpPersonJobNoTb.Text.Trim()))
                    {
                        recMsqlItems[10].name = "bxrgh";
                        recMsqlItems[10].val = ExpPersonJobNoTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["bxbm"].ToString().Equals(ExpDepartmentTb.Text.Trim()))
                    {
                        recMsqlItems[11].name = "bxbm";
                        recMsqlItems[11].val = ExpDepartmentTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["pjfl"].ToString().Equals(InvoExpTypeCb.Text.Trim()))
                    {
                        recMsqlItems[12].name = "pjfl";
                        recMsqlItems[12].val = InvoExpTypeCb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["bz"].ToString().Equals(NoteTb.Text.Trim()))
                    {
                        recMsqlItems[13].name = "bz";
                        recMsqlItems[13].val = NoteTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["lrfs"].ToString().Equals(InputWayTb.Text.Trim()))
                    {
                        recMsqlItems[14].name = "lrfs";
                        recMsqlItems[14].val = InputWayTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    string strTemp = string.Empty;
                    // The legacy flag picks the column name for the four fields that have resv
                    // equivalents. The chosen name is used both to read the old value and to write
                    // the new one.
                    strTemp = GlobalVars.fOldBillExpRecDb ? "resv1" : "fpbclj";
                    if (!dt1.Rows[0][strTemp].ToString().Equals(EleBillFileNameTb.Text.Trim()))
                    {
                        recMsqlItems[15].name = strTemp;
                        recMsqlItems[15].val = EleBillFileNameTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    strTemp = GlobalVars.fOldBillExpRecDb ? "resv2" : "lrrgh";
                    if (!dt1.Rows[0][strTemp].ToString().Equals(InputPersonNoTb.Text.Trim()))
                    {
                        recMsqlItems[16].name = strTemp;
                        recMsqlItems[16].val = InputPersonNoTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    if (!dt1.Rows[0]["lrrm"].ToString().Equals(InputPersonTb.Text.Trim()))
                    {
                        recMsqlItems[17].name = "lrrm";
                        recMsqlItems[17].val = InputPersonTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                    }
                    strTemp = GlobalVars.fOldBillExpRecDb ? "resv3" : "gfmc";
                    if (!dt1.Rows[0][strTemp].ToString().Equals(InvoBuyerNameTb.Text.Trim()))
                    {
                        recMsqlItems[24].name = strTemp;
                        recMsqlItems[24].val = InvoBuyerNameTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                        // Only buyer name or tax number changes set fBuyerChanged. That is what
                        // causes gfpp to be recomputed below.
                        fBuyerChanged = true;
                    }
                    strTemp = GlobalVars.fOldBillExpRecDb ? "resv4" : "gfsh";
                    if (!dt1.Rows[0][strTemp].ToString().Equals(InvoBuyerTaxNoTb.Text.Trim()))
                    {
                        recMsqlItems[25].name = strTemp;
                        recMsqlItems[25].val = InvoBuyerTaxNoTb.Text.Trim();
                        fBuyerDataHasChanged = true;
                        fBuyerChanged = true;
                    }

                    // Recomputes the buyer match against GlobalVars.CopInfoDt. With a tax number,
                    // both name and tax number must match one row. With an empty tax number, any
                    // row with the same name counts, so name "A" and tax "" gives "是" if any row
                    // has gsmc 'A'.
                    if (fBuyerDataHasChanged && fBuyerChanged)
                    {
                        recMsqlItems[26].name = "gfpp";
                        DataRow[] infoDts = null;
                        if (!string.IsNullOrEmpty(InvoBuyerTaxNoTb.Text.Trim()))
                        {
                            infoDts = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(InvoBuyerNameTb.Text.Trim()) + "' and gssh='"
                              + UtilityHeper.ReplaceQuotChars(InvoBuyerTaxNoTb.Text.Trim()) + "'");
                        }
                        else
                        {
                            infoDts = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(InvoBuyerNameTb.Text.Trim()) + "'");
                        }

                        if (infoDts != null && infoDts.Length > 0)
                            recMsqlItems[26].val = "是";
                        else
                            recMsqlItems[26].val = "否";
                        // The combo is updated to show the value about to be saved.
                        InvoBuyerMatchCb.Text = recMsqlItems[26].val;
                    }

                    // The change record is replaced, not appended to: "【user name】" plus the
                    // current time as yyyy-MM-dd HH:mm:ss plus "更改". Text typed into ChangeRecdTb
                    // is never compared. It is only overwritten with this stamp when some other
                    // field changed.
                    if (fBuyerDataHasChanged)                             //如果有任何一项改动则更改修改记录
                    {
                        recMsqlItems[18].name = "ggjl";
                        ChangeRecdTb.Text = recMsqlItems[18].val = "【" + GlobalVars.opUserMsg.name + "】" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "更改";		//记录更改人及更改时间
                        // The WHERE part of the update uses the same code and number that located
                        // the row. recMsqlItems carries the new values.
                        MsSlqMultConds[] oldItems = new MsSlqMultConds[2];
                        for (int i = 0; i < oldItems.Length; i++)
                        {
                            oldItems[i] = new MsSlqMultConds();
                        }
                        oldItems[0].name = "fpdm";
                        oldItems[0].val = InvoCodeTb.Text.Trim();
                        oldItems[1].name = "fphm";
                        oldItems[1].val = InvoNoTb.Text.Trim();
                        bool fSuccess = false;     //此标识用于判断操作是否成功
                        if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                        {
                            fSuccess = SQLiteUtil.SQLiteHelper.UpdateValue(SQLiteUtil.SQLiteHelper.RecDbFullName, "record", oldItems, recMsqlItems);
                        }
                        else
                        {
                            fSuccess = SqlServerHelp.UpdateValue(SqlServerHelp.RecDatSqlConnStr, "record", oldItems, recMsqlItems);
                        }
                        // Only a successful update raises fNeedUpdateMainForm. A failure shows an
                        // error and leaves the flag false.
                        if (fSuccess)
                        {
                            fNeedUpdateMainForm = true; //标记记录成功修改了,并更改更新主窗体更改数据按钮的提醒标志
                            MessageBoxEx.Show(this, "修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        else
                        {
                            MessageBoxEx.Show(this, "修改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show(this, "当前页面数据已经是最新的!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Disposed only on the branch where a row was found.
                    dt1.Dispose();
                }
            }
        }

        private void ChgInvoFilePathBtn_Click(object sender, EventArgs e)
        {
            //此处应修改发票存储文件路径
            OpenFileDialog openFD1 = new OpenFileDialog();

            // The filter lists only .pdf and .PDF patterns. The chosen full path is stored in
            // EleBillFileNameTb and saved the next time changes are stored.
            openFD1.Title = "选择PDF格式的财政电子票据文件";
            openFD1.Filter = "PDF/OFD电子发票(*.pdf;*PDF;)|*.pdf;*.PDF;";
            if (openFD1.ShowDialog() == DialogResult.OK)
            {
                if (openFD1.FileName.Trim() != "")
                {
                    EleBillFileNameTb.Text = openFD1.FileName;
                    this.ViewOrgInvoFileBtn.Enabled = true;
                }
                // The dialog is disposed on both the OK and cancel branches.
                openFD1.Dispose();
            }
            else
            {
                openFD1.Dispose();
            }
        }

        private void InvoDateTb_Click(object sender, EventArgs e)
        {
            // Clicking only works while the box is editable, which happens once EnChgInvoDateCb is
            // checked.
            if (InvoDateTb.ReadOnly == true)
                return;  //只有当允许修改的时候才开启点击之后弹出选择按钮的功能
            DateTime tempTime = DateTime.Now;
            // If the current text parses as a date, the picker starts from it. Otherwise it keeps
            // its previous value, which Load set to now.
            if (DateTime.TryParse(InvoDateTb.Text.Trim(), out tempTime))
            {
                InvoDateSelDtp.Value = tempTime;     //将手动选择时间控件中的起始时间设置为之前变量中的时间
            }
            // The backup is taken after seeding, so CloseUp changes the text only when a different
            // date is picked.
            InvoDateBak = InvoDateSelDtp.Value;
            InvoDateSelDtp.Visible = true;          //显示时间手动修改控件
            InvoDateSelDtp.Focus();                 //设置时间手动修改控件获取焦点
            // The picker sits exactly over the date box (both at 738,56). Sending F4 opens its
            // calendar straight away, and the text box is hidden so only the picker shows.
            System.Windows.Forms.SendKeys.Send("{F4}");
            InvoDateTb.Visible = false;             //隐藏以单元格形式显示开票日期控件
        }

        private void InvoDateSelDtp_CloseUp(object sender, EventArgs e)
        {
            // When the date is unchanged, the original text is kept in whatever format it had. A
            // new date is written using the picker's yyyy-MM-dd format.
            if (InvoDateBak != InvoDateSelDtp.Value)
            {
                InvoDateTb.Text = InvoDateSelDtp.Text;
            }

            //输入之后设置回原模式
            InvoDateSelDtp.Visible = false;
            // The text box is shown and focused again, so the next click can reopen the picker.
            InvoDateTb.Visible = true;
            InvoDateTb.Focus();
        }

        private void InvoAmntWithoutTaxTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than a digit, backspace (0x08) or '.' is rejected.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != 0x08) && (e.KeyChar != '.'))	//只能是数字或退格或小数点
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')	//如果有两个小数点，应屏蔽第二次的
            {
                // A '.' typed into an empty box is rejected, so the amount cannot start with a
                // point.
                if (InvoAmntWithoutTaxTb.Text.Length <= 0)
                {
                    e.Handled = true;
                    return;
                }
                float num, num2;//定义测试用的临时变量可以是 float/decimal/double类型
                bool isNum = false;
                // The test appends '.' to the end of the text, whatever the caret position. "12"
                // becomes "12.", which parses, so it is allowed. "12.5" becomes "12.5.", which
                // fails while "12.5" parses, so the second point is blocked.
                isNum = float.TryParse(InvoAmntWithoutTaxTb.Text, out num2);
                if (!float.TryParse(InvoAmntWithoutTaxTb.Text + e.KeyChar.ToString(), out num))
                {
                    if (isNum)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // When neither the current text nor the text with '.' parses, the point is
                        // let through.
                        e.Handled = false;
                    }
                }
            }
        }

        private void InvoBuyerNameTb_TextChanged(object sender, EventArgs e)
        {
            // While the flag is on, the company table is searched for the typed text. An empty box
            // clears and hides the list.
            if (this.fCanDispCopInfoLv)
            {
                string searStr = this.InvoBuyerNameTb.Text.Trim();
                if (string.IsNullOrEmpty(searStr))
                {
                    CopInfoDispLv.Items.Clear();
                    this.CopInfoDispLv.Visible = false;
                }
                else
                {
                    Console.WriteLine(GlobalVars.CopInfoDt.Rows.Count);
                    if (GlobalVars.CopInfoDt != null && GlobalVars.CopInfoDt.Rows.Count > 0)
                    {
                        CopInfoDispLv.BeginUpdate();
                        this.CopInfoDispLv.Items.Clear();
                        DataRow[] copDr = null;
                        try
                        {
                            // Both company name (gsmc) and tax number (gssh) are matched with
                            // wildcards on both sides of the typed text, so partial input in
                            // either column finds rows. A Select error is written to the console
                            // and treated as no match.
                            copDr = GlobalVars.CopInfoDt.Select("gsmc like '*%" + UtilityHeper.ReplaceQuotChars(searStr) + "%*' "
                                + "or gssh like '*%" + UtilityHeper.ReplaceQuotChars(searStr) + "%*'");
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                        if (copDr != null && copDr.Length > 0)
                        {
                            foreach (DataRow dr in copDr)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = dr["gsmc"].ToString();
                                item.SubItems.Add(dr["gssh"].ToString());
                                this.CopInfoDispLv.Items.Add(item);
                            }
                            CopInfoDispLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            // Height is the row count plus one, capped at five box heights. With
                            // the designer's 27-pixel box, 2 matches give 3 × 27 = 81 and 8
                            // matches give 5 × 27 = 135.
                            int num = CopInfoDispLv.Items.Count > 5 ? 5 : CopInfoDispLv.Items.Count + 1;
                            CopInfoDispLv.Height = num * this.InvoBuyerNameTb.Height;
                            this.CopInfoDispLv.Width = this.InvoBuyerNameTb.Width;
                            System.Drawing.Point tbPoint = this.InvoBuyerNameTb.Location;
                            // The list is placed directly below the name box and given the same
                            // width.
                            this.CopInfoDispLv.Location = new System.Drawing.Point(tbPoint.X, tbPoint.Y + this.InvoBuyerNameTb.Height);
                            CopInfoDispLv.Visible = true;
                        }
                        else
                        {
                            CopInfoDispLv.Items.Clear();
                            this.CopInfoDispLv.Visible = false;
                        }
                        // BeginUpdate/EndUpdate pair around the whole rebuild, so the list redraws
                        // once.
                        CopInfoDispLv.EndUpdate();
                    }
                    else
                    {
                        CopInfoDispLv.Items.Clear();
                        this.CopInfoDispLv.Visible = false;
                    }
                }

            }

            // The match check is not gated by fCanDispCopInfoLv, so it also runs when Shown sets
            // the buyer name during loading. An empty name always gives "否".
            if (GlobalVars.MfrmOpPara.fChkBuyerMsgEn)
            {
                if (string.IsNullOrEmpty(InvoBuyerNameTb.Text))
                {
                    this.InvoBuyerMatchCb.Text = "否";
                    return;
                }
                DataRow[] infoDts = null;
                // With a tax number, name and tax number must match the same company row. Without
                // one, the name alone decides.
                if (!string.IsNullOrEmpty(InvoBuyerTaxNoTb.Text.Trim()))
                {
                    infoDts = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(InvoBuyerNameTb.Text.Trim()) + "' and gssh='"
                      + UtilityHeper.ReplaceQuotChars(InvoBuyerTaxNoTb.Text.Trim()) + "'");
                }
                else
                {
                    infoDts = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(InvoBuyerNameTb.Text.Trim()) + "'");
                }

                if (infoDts != null && infoDts.Length > 0)
                {
                    this.InvoBuyerMatchCb.Text = "是";
                    return;
                }
                else
                {
                    this.InvoBuyerMatchCb.Text = "否";
                }
            }
        }

        private void InvoBuyerNameTb_Leave(object sender, EventArgs e)
        {           
            // Moving focus into the suggestion list keeps it open so a row can be picked. Moving
            // anywhere else hides it.
            Control ctl = this.ActiveControl;
            if (ctl.Name == CopInfoDispLv.Name)
                return;      //如果是属于子级控件操作则不进行处理
            else
            {
                CopInfoDispLv.Visible = false;
            }
        }

        private void InvoBuyerTaxNoTb_TextChanged(object sender, EventArgs e)
        {
            // Works like the name box handler, but the search text comes from the tax number box
            // and is matched against both columns. Here a Select error is swallowed without
            // logging.
            if (this.fCanDispCopInfoLv)
            {
                string searTaxNo = this.InvoBuyerTaxNoTb.Text.Trim();
                if (string.IsNullOrEmpty(searTaxNo))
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
                        this.CopInfoDispLv.Items.Clear();
                        DataRow[] copDr = null;
                        try
                        {
                            copDr = GlobalVars.CopInfoDt.Select("gsmc like '*%" + UtilityHeper.ReplaceQuotChars(searTaxNo) + "%*' "
                                + "or gssh like '*%" + UtilityHeper.ReplaceQuotChars(searTaxNo) + "%*'");
                        }
                        catch
                        {
                        }
                        if (copDr != null && copDr.Length > 0)
                        {
                            foreach (DataRow dr in copDr)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = dr["gsmc"].ToString();
                                item.SubItems.Add(dr["gssh"].ToString());
                                this.CopInfoDispLv.Items.Add(item);
                            }
                            CopInfoDispLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            int num = CopInfoDispLv.Items.Count > 5 ? 5 : CopInfoDispLv.Items.Count + 1;
                            CopInfoDispLv.Height = num * this.InvoBuyerTaxNoTb.Height;
                            this.CopInfoDispLv.Width = this.InvoBuyerTaxNoTb.Width;
                            System.Drawing.Point tbPoint = this.InvoBuyerTaxNoTb.Location;
                            this.CopInfoDispLv.Location = new System.Drawing.Point(tbPoint.X, tbPoint.Y + this.InvoBuyerTaxNoTb.Height);
                            CopInfoDispLv.Visible = true;
                        }
                        else
                        {
                            CopInfoDispLv.Items.Clear();
                            this.CopInfoDispLv.Visible = false;
                        }
                        CopInfoDispLv.EndUpdate();
                    }
                    else
                    {
                        CopInfoDispLv.Items.Clear();
                        this.CopInfoDispLv.Visible = false;
                    }
                }

            }

            // Unlike the name handler, there is no early exit for an empty buyer name, so an empty
            // name is looked up as gsmc=''.
            if (GlobalVars.MfrmOpPara.fChkBuyerMsgEn)
            {
                DataRow[] infoDts = null;
                if (!string.IsNullOrEmpty(InvoBuyerTaxNoTb.Text.Trim()))
                {
                    infoDts = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(InvoBuyerNameTb.Text.Trim()) + "' and gssh='"
                      + UtilityHeper.ReplaceQuotChars(InvoBuyerTaxNoTb.Text.Trim()) + "'");
                }
                else
                {
                    infoDts = GlobalVars.CopInfoDt.Select("gsmc='" + UtilityHeper.ReplaceQuotChars(InvoBuyerNameTb.Text.Trim()) + "'");
                }

                if (infoDts != null && infoDts.Length > 0)
                {
                    this.InvoBuyerMatchCb.Text = "是";
                    return;
                }
                else
                {
                    this.InvoBuyerMatchCb.Text = "否";
                }
            }
        }

        private void InvoBuyerTaxNoTb_Leave(object sender, EventArgs e)
        {
            // Keeps the list open when focus moves into it, so it can be clicked. Otherwise the
            // list is hidden.
            Control ctl = this.ActiveControl;
            if (ctl.Name == CopInfoDispLv.Name)
                return;      //如果是属于子级控件操作则不进行处理
            else
            {
                CopInfoDispLv.Visible = false;
            }
        }

    }
}
