/*
 * Builds a settings menu of icon tiles that highlight on hover. Most tiles open a settings editor
 * in one shared modal dialog: the handler empties the dialog, docks a new editor under the kept
 * header panel, centres the dialog on the main window and shows it. Two tiles skip the dialog and
 * only raise the static UcMoreSetEvent. MoreSetPagePassDat records which editor was opened, and
 * the close handler passes that enum value as the event's sender, so the main form learns what
 * changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EleInvoMgmtProfession {
    public partial class UcMoreSetPage : UserControl {
        /// <summary>
        /// One dialog host shared by every click handler, which refills its controls each time.
        /// UcMoreSetPage_Load replaces it with a fresh instance before any click can use it.
        /// </summary>
        private MoreSetForm BaseFrm = new MoreSetForm();
        /// <summary>
        /// Static, so subscribers hear every instance of this page. The sender argument carries a
        /// Form1.UcMoreSetPagePassDatEnum value instead of the control.
        /// </summary>
        public static event EventHandler UcMoreSetEvent;
        public UcMoreSetPage() {
            InitializeComponent();
        }

        /// <summary>
        /// Hover highlight for a tile: the icon gets a salmon background, and every control in the
        /// icon's panel gets salmon bold text.
        /// </summary>
        private void Obj_MouseEnter(object sender, EventArgs e) {
            PictureBox Obj = (PictureBox)sender;
            base.OnMouseEnter(e);
            Obj.BackColor = Color.LightSalmon;
            // The cast requires each hooked PictureBox to sit directly inside a Panel, as every
            // tile in the designer layout does.
            foreach (Control i in ((Panel)Obj.Parent).Controls) {
                i.ForeColor = Color.LightSalmon;
                FontFamily fonttype = i.Font.FontFamily;
                float fontsize = i.Font.Size;
                // Font objects are immutable, so a bold copy is built with the same family and
                // size.
                i.Font = new Font(fonttype, fontsize, FontStyle.Bold);
            }
        }
        /// <summary>
        /// Undoes the hover highlight. The icon background always returns to white.
        /// </summary>
        private void Obj_MouseLeave(object sender, EventArgs e) {
            PictureBox Obj = (PictureBox)sender;
            base.OnLeave(e);
            Obj.BackColor = Color.White;
            // Text and font in the panel are restored only for an enabled icon; a disabled one
            // keeps the highlighted label styling.
            if (Obj.Enabled) {
                foreach (Control i in ((Panel)Obj.Parent).Controls) {
                    i.ForeColor = SystemColors.ControlText;
                    FontFamily fonttype = i.Font.FontFamily;
                    float fontsize = i.Font.Size;
                    i.Font = new Font(fonttype, fontsize, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Opens the bill-category editor in the shared dialog and records the matching enum, which
        /// the close handler reports through UcMoreSetEvent.
        /// </summary>
        private void InvoTypeMgmntPb_Click(object sender, EventArgs e) {
            MoreSetPagePassDat = EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.EXP_INVO_TYPE_MGMNT;

            // The header panel is taken before Controls.Clear so it can be added back; Clear only
            // detaches it from the dialog.
            System.Windows.Forms.Panel HeaderPanel = BaseFrm.HeaderPanel;

            BaseFrm.Controls.Clear();
            using (UcInvoTypeMgmnt UcInvoTypeMgmnt = new UcInvoTypeMgmnt()) {
                // The dialog is sized to the editor plus a margin. For example, a 600×400 editor
                // gives a 610×450 dialog.
                BaseFrm.Size = new Size(UcInvoTypeMgmnt.Width + 10, UcInvoTypeMgmnt.Height + 50);
                BaseFrm.Controls.Add(UcInvoTypeMgmnt);
                BaseFrm.Controls.Add(HeaderPanel);
                HeaderPanel.Dock = DockStyle.Top;
                UcInvoTypeMgmnt.Dock = DockStyle.Fill;
                BaseFrm.Text = "票据分类";
                // The close handler unsubscribes itself, so it must be attached again on every
                // opening to fire exactly once.
                BaseFrm.FormClosed += BaseForm_FormClosed;
                // Centres the dialog on the main form. For example, a main form at (100,100) sized
                // 1000×800 with a 610×450 dialog gives X = 100+500−305 = 295 and Y = 100+400−225 =
                // 275. Any exception leaves the default start position.
                try {
                    //Form1创建的窗口将在Form语句“父”窗口的中部出现。
                    int FormLocX = EleInvoicePrint.Form1.mainForm.Location.X + EleInvoicePrint.Form1.mainForm.Width / 2 - BaseFrm.Width / 2;
                    int FormLocY = EleInvoicePrint.Form1.mainForm.Location.Y + EleInvoicePrint.Form1.mainForm.Height / 2 - BaseFrm.Height / 2;
                    BaseFrm.StartPosition = FormStartPosition.Manual;
                    BaseFrm.Location = new Point(FormLocX, FormLocY);
                }
                catch {
                }
                // Blocks until the user closes the dialog. The using block then disposes the
                // editor.
                BaseFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs when the shared dialog closes after an editor that subscribed it. It reports the
        /// enum recorded by that click.
        /// </summary>
        void BaseForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Detaching here stops repeated openings from stacking handlers, which would raise the
            // event more than once per close.
            BaseFrm.FormClosed -= BaseForm_FormClosed;  //每次打开时重新订阅
            if (UcMoreSetEvent != null) {
                // The recorded enum is passed as the sender, so subscribers switch on it to decide
                // what to refresh.
                UcMoreSetEvent(this.MoreSetPagePassDat, e);
            }
        }

        /// <summary>
        /// Starts each load with a new dialog and clears the recorded selection to NULL.
        /// </summary>
        private void UcMoreSetPage_Load(object sender, EventArgs e) {
            BaseFrm = new MoreSetForm();
            MoreSetPagePassDat = EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.NULL;
        }

        /// <summary>
        /// Same flow as the bill-category tile, using the expense-department editor and
        /// EXP_DPTMNT_MGMNT.
        /// </summary>
        private void ExpPartmMgmntPb_Click(object sender, EventArgs e) {
            MoreSetPagePassDat = EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.EXP_DPTMNT_MGMNT;

            System.Windows.Forms.Panel HeaderPanel = BaseFrm.HeaderPanel;

            BaseFrm.Controls.Clear();
            using (UcExpDptmntMgmnt UcExpDptmntMgmnt = new UcExpDptmntMgmnt()) {
                BaseFrm.Size = new Size(UcExpDptmntMgmnt.Width + 10, UcExpDptmntMgmnt.Height + 50);
                BaseFrm.Controls.Add(UcExpDptmntMgmnt);
                BaseFrm.Controls.Add(HeaderPanel);
                HeaderPanel.Dock = DockStyle.Top;
                UcExpDptmntMgmnt.Dock = DockStyle.Fill;
                BaseFrm.Text = "报销部门管理";
                BaseFrm.FormClosed += BaseForm_FormClosed;
                try {
                    //Form1创建的窗口将在Form语句“父”窗口的中部出现。
                    int FormLocX = EleInvoicePrint.Form1.mainForm.Location.X + EleInvoicePrint.Form1.mainForm.Width / 2 - BaseFrm.Width / 2;
                    int FormLocY = EleInvoicePrint.Form1.mainForm.Location.Y + EleInvoicePrint.Form1.mainForm.Height / 2 - BaseFrm.Height / 2;
                    BaseFrm.StartPosition = FormStartPosition.Manual;
                    BaseFrm.Location = new Point(FormLocX, FormLocY);
                }
                catch {
                }
                BaseFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow, using the general-settings editor and COMM_SET.
        /// </summary>
        private void ComSetPb_Click(object sender, EventArgs e) {
            MoreSetPagePassDat = EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.COMM_SET;

            System.Windows.Forms.Panel HeaderPanel = BaseFrm.HeaderPanel;

            BaseFrm.Controls.Clear();
            using (UcCommSet UcCommSet = new UcCommSet()) {
                BaseFrm.Size = new Size(UcCommSet.Width + 10, UcCommSet.Height + 50);
                BaseFrm.Controls.Add(UcCommSet);
                BaseFrm.Controls.Add(HeaderPanel);
                HeaderPanel.Dock = DockStyle.Top;
                UcCommSet.Dock = DockStyle.Fill;
                BaseFrm.Text = "通用设定";
                BaseFrm.FormClosed += BaseForm_FormClosed;
                try {
                    //Form1创建的窗口将在Form语句“父”窗口的中部出现。
                    int FormLocX = EleInvoicePrint.Form1.mainForm.Location.X + EleInvoicePrint.Form1.mainForm.Width / 2 - BaseFrm.Width / 2;
                    int FormLocY = EleInvoicePrint.Form1.mainForm.Location.Y + EleInvoicePrint.Form1.mainForm.Height / 2 - BaseFrm.Height / 2;
                    BaseFrm.StartPosition = FormStartPosition.Manual;
                    BaseFrm.Location = new Point(FormLocX, FormLocY);
                }
                catch {
                }
                BaseFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the invoice-verification editor. This handler neither records an enum nor attaches
        /// the close handler, so closing this dialog raises no UcMoreSetEvent from here.
        /// </summary>
        private void InvoVeriSetPb_Click(object sender, EventArgs e) {
            System.Windows.Forms.Panel HeaderPanel = BaseFrm.HeaderPanel;

            BaseFrm.Controls.Clear();
            using (UcInvoVeriSet UcInvoVeriSet = new UcInvoVeriSet()) {
                BaseFrm.Size = new Size(UcInvoVeriSet.Width + 10, UcInvoVeriSet.Height + 50);
                BaseFrm.Controls.Add(UcInvoVeriSet);
                BaseFrm.Controls.Add(HeaderPanel);
                HeaderPanel.Dock = DockStyle.Top;
                UcInvoVeriSet.Dock = DockStyle.Fill;
                BaseFrm.Text = "发票查验设定";
                try {
                    //Form1创建的窗口将在Form语句“父”窗口的中部出现。
                    int FormLocX = EleInvoicePrint.Form1.mainForm.Location.X + EleInvoicePrint.Form1.mainForm.Width / 2 - BaseFrm.Width / 2;
                    int FormLocY = EleInvoicePrint.Form1.mainForm.Location.Y + EleInvoicePrint.Form1.mainForm.Height / 2 - BaseFrm.Height / 2;
                    BaseFrm.StartPosition = FormStartPosition.Manual;
                    BaseFrm.Location = new Point(FormLocX, FormLocY);
                }
                catch {
                }
                BaseFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as the bill-category tile, using the invoice-file archiving editor and
        /// BILL_FILE_SAVE_MGMNT.
        /// </summary>
        private void InvoFileSaveSetPb_Click(object sender, EventArgs e) {
            MoreSetPagePassDat = EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.BILL_FILE_SAVE_MGMNT;

            System.Windows.Forms.Panel HeaderPanel = BaseFrm.HeaderPanel;

            BaseFrm.Controls.Clear();
            using (UcInvoFileSaveMgmnt UcInvoFileSaveMgmnt = new UcInvoFileSaveMgmnt()) {
                BaseFrm.Size = new Size(UcInvoFileSaveMgmnt.Width + 10, UcInvoFileSaveMgmnt.Height + 50);
                BaseFrm.Controls.Add(UcInvoFileSaveMgmnt);
                BaseFrm.Controls.Add(HeaderPanel);
                HeaderPanel.Dock = DockStyle.Top;
                UcInvoFileSaveMgmnt.Dock = DockStyle.Fill;
                BaseFrm.Text = "发票文件辅助存档设定";
                BaseFrm.FormClosed += BaseForm_FormClosed;
                try {
                    //Form1创建的窗口将在Form语句“父”窗口的中部出现。
                    int FormLocX = EleInvoicePrint.Form1.mainForm.Location.X + EleInvoicePrint.Form1.mainForm.Width / 2 - BaseFrm.Width / 2;
                    int FormLocY = EleInvoicePrint.Form1.mainForm.Location.Y + EleInvoicePrint.Form1.mainForm.Height / 2 - BaseFrm.Height / 2;
                    BaseFrm.StartPosition = FormStartPosition.Manual;
                    BaseFrm.Location = new Point(FormLocX, FormLocY);
                }
                catch {
                }
                BaseFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens no dialog. It raises the event at once with COP_INFO_SET, leaving the response to
        /// subscribers.
        /// </summary>
        private void CopInfoSetPb_Click(object sender, EventArgs e) {
            if (UcMoreSetEvent != null) {
                UcMoreSetEvent(EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.COP_INFO_SET, e);
            }
        }

        /// <summary>
        /// Opens no dialog, like the company tile. It raises the event with USER_INFO_MGMNT.
        /// </summary>
        private void UserInfoMgmntPb_Click(object sender, EventArgs e) {
            if (UcMoreSetEvent != null) {
                UcMoreSetEvent(EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.USER_INFO_MGMNT, e);
            }
        }

        private void OptBakAndRecovPb_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Shows the scanner editor. The close handler is not attached here; instead the result is
        /// checked after the modal call returns.
        /// </summary>
        private void ScannerSetPb_Click(object sender, EventArgs e) {
            MoreSetPagePassDat = EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.SCANNER_SET;

            System.Windows.Forms.Panel HeaderPanel = BaseFrm.HeaderPanel;

            BaseFrm.Controls.Clear();
            using (UcScannerSet UcScannerSet = new UcScannerSet()) {
                BaseFrm.Size = new Size(UcScannerSet.Width + 10, UcScannerSet.Height + 50);
                BaseFrm.Controls.Add(UcScannerSet);
                BaseFrm.Controls.Add(HeaderPanel);
                HeaderPanel.Dock = DockStyle.Top;
                UcScannerSet.Dock = DockStyle.Fill;
                BaseFrm.Text = "扫码设置";
                try {
                    //Form1创建的窗口将在Form语句“父”窗口的中部出现。
                    int FormLocX = EleInvoicePrint.Form1.mainForm.Location.X + EleInvoicePrint.Form1.mainForm.Width / 2 - BaseFrm.Width / 2;
                    int FormLocY = EleInvoicePrint.Form1.mainForm.Location.Y + EleInvoicePrint.Form1.mainForm.Height / 2 - BaseFrm.Height / 2;
                    BaseFrm.StartPosition = FormStartPosition.Manual;
                    BaseFrm.Location = new Point(FormLocX, FormLocY);
                }
                catch {
                }
                BaseFrm.ShowDialog();

                // The editor is still undisposed inside the using block, so its IsSubmit flag can
                // be read. The event fires only when that flag is true.
                if (UcScannerSet.IsSubmit && UcMoreSetEvent != null) {
                    UcMoreSetEvent(EleInvoicePrint.Form1.UcMoreSetPagePassDatEnum.SCANNER_SET, e);
                }
            }
        }
    }
}
