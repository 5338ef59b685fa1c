/*
 * Shows a borderless WinForms window that draws its own title bar: a title label, minimize,
 * maximize and close buttons made of picture boxes, and a frame made of four Label strips. The
 * constructor builds the controls in InitializeComponent, and then InitForm copies the image and
 * color fields onto them and hooks header dragging. Most property setters store a backing field
 * and push the value straight onto the matching control. The border setters and the Resize handler
 * all go through SetBorder, which places the strips from the current size. Clicks and hover on the
 * three buttons are dispatched by each button's Tag through FrmClickMeans and ImageSwitch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FormExHelper
{
    public class FormExNoIcon : Form
    {
        /// <summary>
        /// These three Win32 values are combined in panel_Title_MouseDown: SC_MOVE + HTCAPTION =
        /// 0xF010 + 0x0002 = 0xF012, which is passed as the wParam of WM_SYSCOMMAND to start a
        /// system-driven window move.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;

        public const int SC_MOVE = 0xF010;

        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Starts false, so InitForm disables the maximize button and its panel and shows the
        /// disabled image until MaxBtnEnable is set to true.
        /// </summary>
        private bool _maxBtnEnable;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox_Close;
        private MyCtrls.PanelEx FrmHeaderPanel;
        private System.Windows.Forms.PictureBox pictureBox_Min;
        private System.Windows.Forms.PictureBox pictureBox_Max;
        private MyCtrls.PanelEx MaxBtnPanel;
        private MyCtrls.PanelEx CloseBtnPanel;
        private MyCtrls.PanelEx panel1;
        private System.Windows.Forms.Label FormTileLabel;

        /// <summary>
        /// Called just before SendMessage in panel_Title_MouseDown to drop the mouse capture the
        /// header panel takes on mouse down.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #region Class Members

        /// <summary>
        /// These defaults are set by field initializers, which run before the constructor body, so
        /// InitForm can copy them onto the controls.
        /// </summary>
        Color _titleColor = Color.Turquoise;
        Image _titleMinBtnImg = EleInvoMgmtProfession.Properties.Resources.BtnMin;
        Image _titleMaxBtnMaxImg = EleInvoMgmtProfession.Properties.Resources.BtnMax;
        Image _titleMaxBtnNomalImg = EleInvoMgmtProfession.Properties.Resources.BtnMaxNomal;
        Image _titleMaxBtnMaxDisableImg = EleInvoMgmtProfession.Properties.Resources.BtnMaxDisable;
        Image _titleColseBtnImg = EleInvoMgmtProfession.Properties.Resources.BtnClose;

        bool _maxBtnVisible = true;
        bool _minBtnVisible = true;
        bool _closeBtnVisible = true;

        bool _dispFormText = true;

        Color _frmTextColor = Color.White;

        /// <summary>
        /// Border thickness in pixels. SetBorder uses it as the height of the top and bottom strips
        /// and the width of the left and right strips, and hides every strip when it is zero or
        /// less.
        /// </summary>
        private int _Border = 1;
        private Color _BorderTopColor = Color.Black;
        private Color _BorderBottomColor = Color.Black;
        private Color _BorderLeftColor = Color.Black;
        private Color _BorderRightColor = Color.Black;
        /// <summary>
        /// The four strips are created here rather than in InitializeComponent, and SetBorder adds
        /// them to Controls.
        /// </summary>
        private Label BorderTop = new Label();
        private Label BorderBottom = new Label();
        private Label BorderLeft = new Label();
        private Label BorderRight = new Label();
        #endregion
        #region Class Propertys
        public FormExNoIcon()
        {
            // InitializeComponent must run first, because InitForm dereferences the header panel
            // and picture boxes it creates and would throw NullReferenceException on null fields.
            InitializeComponent();
            InitForm();
        }

        /// <summary>
        /// 获取标题栏面板
        /// </summary>
        public MyCtrls.PanelEx HeaderPanel
        {
            get
            {
                return this.FrmHeaderPanel;
            }
            set
            {
                // Only the field is replaced. The MouseDown drag handler that InitForm attached
                // stays on the panel built by InitializeComponent, and the new panel is not added
                // to Controls here.
                this.FrmHeaderPanel = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置顶部标题栏基础色
        /// </summary>
        [DefaultValue(typeof(Color), "Turquoise")]
        public Color TitleBaseColor
        {
            get
            {
                return this._titleColor;
            }
            set
            {
                this._titleColor = value;
                // ImageSwitch restores a hovered button panel to the header's BackColor, so this
                // color is also what each button falls back to when the mouse leaves.
                this.FrmHeaderPanel.BackColor = this._titleColor;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置是否显示最大化按钮
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public bool MaxBtnVisible
        {
            get
            {
                return this._maxBtnVisible;
            }
            set
            {
                this._maxBtnVisible = value;
                this.Invalidate();
                // Hiding the parent panel as well as the picture box removes the whole 40x36 hover
                // area, not just the 24x24 icon.
                this.pictureBox_Max.Parent.Visible = this.pictureBox_Max.Visible = this._maxBtnVisible;
            }
        }

        /// <summary>
        /// 获取或设置是否显示最小化按钮
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public bool MinBtnVisible
        {
            get
            {
                return this._minBtnVisible;
            }
            set
            {
                this._minBtnVisible = value;
                this.Invalidate();
                this.pictureBox_Min.Parent.Visible = this.pictureBox_Min.Visible = this._minBtnVisible;
            }
        }

        /// <summary>
        /// 获取或设置是否显示关闭按钮
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public bool CloseBtnVisible
        {
            get
            {
                return this._closeBtnVisible;
            }
            set
            {
                this._closeBtnVisible = value;
                this.Invalidate();
                this.pictureBox_Close.Parent.Visible = this.pictureBox_Close.Visible = this._closeBtnVisible;
            }
        }

        /// <summary>
        /// 设置最大化按钮是否可用
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        public bool MaxBtnEnable
        {
            get
            {
                return this._maxBtnEnable;
            }
            set
            {
                this._maxBtnEnable = value;
                this.Invalidate();
                // Enabled is set on both the panel and the picture box. The image is chosen from
                // the enable state alone, without looking at WindowState.
                this.pictureBox_Max.Parent.Enabled = this.pictureBox_Max.Enabled = this._maxBtnEnable;
                if (this._maxBtnEnable)
                {
                    this.pictureBox_Max.Image = this._titleMaxBtnNomalImg;
                }
                else
                {
                    this.pictureBox_Max.Image = this._titleMaxBtnMaxDisableImg;
                }
            }
        }
        /// <summary>
        /// 获取或设置最小化按钮图像
        /// </summary>
        [DefaultValue(typeof(Image))]
        public Image TitleMinBtnImage
        {
            get
            {
                return this._titleMinBtnImg;
            }
            set
            {
                this._titleMinBtnImg = value;
                this.pictureBox_Min.Image = this._titleMinBtnImg;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置最大化按钮图像
        /// </summary>
        [DefaultValue(typeof(Image))]
        public Image TitleMaxBtnImage
        {
            get
            {
                return this._titleMaxBtnMaxImg;
            }
            set
            {
                // Only the field changes; the picture box shows this image the next time
                // FrmClickMeans maximizes the form.
                this._titleMaxBtnMaxImg = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置最大化按钮常态图像
        /// </summary>
        [DefaultValue(typeof(Image))]
        public Image TitleMaxBtnNomalImage
        {
            get
            {
                return this._titleMaxBtnNomalImg;
            }
            set
            {
                this._titleMaxBtnNomalImg = value;
                // The normal image is shown only when the button is enabled and the form is not
                // maximized, because when maximized, FrmClickMeans has put the maximized image on
                // the button.
                if (this._maxBtnEnable && this.WindowState != FormWindowState.Maximized)
                {
                    this.pictureBox_Max.Image = this._titleMaxBtnNomalImg;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置最大化按钮不可用图像
        /// </summary>
        [DefaultValue(typeof(Image))]
        public Image TitleMaxBtnDisableImage
        {
            get
            {
                return this._titleMaxBtnMaxDisableImg;
            }
            set
            {
                this._titleMaxBtnMaxDisableImg = value;
                // Applied at once only while the button is disabled; otherwise it is kept for the
                // next time MaxBtnEnable is set to false.
                if (!this._maxBtnEnable)
                {
                    this.pictureBox_Max.Image = this._titleMaxBtnMaxDisableImg;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置关闭按钮图像
        /// </summary>
        [DefaultValue(typeof(Image))]
        public Image TitleCloseBtnImage
        {
            get
            {
                return this._titleColseBtnImg;
            }
            set
            {
                this._titleColseBtnImg = value;
                this.pictureBox_Close.Image = this._titleColseBtnImg;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置窗体标题是否可见
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public bool DispFormText
        {
            get
            {
                return this._dispFormText;
            }
            set
            {
                this._dispFormText = value;
                // Only the label's visibility changes; base.Text keeps its value.
                this.FormTileLabel.Visible = this._dispFormText;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置窗体标题字体颜色
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public Color FormTextColor
        {
            get
            {
                return this._frmTextColor;
            }
            set
            {
                this._frmTextColor = value;
                this.FormTileLabel.ForeColor = this._frmTextColor;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 重新设置Text
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.Invalidate();
                // Mirrors the caption onto the header label. InitializeComponent creates
                // FormTileLabel before it assigns Text, so the label already exists when the
                // designer code sets the title.
                this.FormTileLabel.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置窗体边框的粗细
        /// </summary>
        [Category("Style")]
        [Description("窗体边框粗细")]
        [DefaultValue(typeof(Int32), "1")]
        public int Border
        {
            get
            {
                return this._Border;
            }
            set
            {
                // The equality check skips the relayout when the value is unchanged; the four
                // color setters use the same guard.
                if (this._Border != value)
                {
                    this._Border = value;
                    this.SetBorder();
                }
            }
        }

        /// <summary>
        /// 获取或设置窗体顶部边框颜色
        /// </summary>
        [Category("Style")]
        [Description("窗体顶部边框颜色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderTopColor
        {
            get
            {
                return this._BorderTopColor;
            }
            set
            {
                if (this._BorderTopColor != value)
                {
                    this._BorderTopColor = value;
                    this.SetBorder();
                }
            }
        }

        /// <summary>
        /// 获取或设置窗体底部边框颜色
        /// </summary>
        [Category("Style")]
        [Description("窗体底部边框颜色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderBottomColor
        {
            get
            {
                return this._BorderBottomColor;
            }
            set
            {
                if (this._BorderBottomColor != value)
                {
                    this._BorderBottomColor = value;
                    this.SetBorder();
                }
            }
        }

        /// <summary>
        /// 获取或设置窗体左边框颜色
        /// </summary>
        [Category("Style")]
        [Description("窗体左边框颜色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderLeftColor
        {
            get
            {
                return this._BorderLeftColor;
            }
            set
            {
                if (this._BorderLeftColor != value)
                {
                    this._BorderLeftColor = value;
                    this.SetBorder();
                }
            }
        }
        /// <summary>
        /// 获取或设置窗体右边框颜色
        /// </summary>
        [Category("Style")]
        [Description("窗体右边框颜色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderRightColor
        {
            get
            {
                return this._BorderRightColor;
            }
            set
            {
                if (this._BorderRightColor != value)
                {
                    this._BorderRightColor = value;
                    this.SetBorder();
                }
            }
        }
        #endregion
        #region Class Method

        /// <summary>
        /// 设置边框属性
        /// </summary>
        protected void SetBorder()
        {
            // A maximized form shows no border: all four strips are hidden and the method returns
            // before any sizing.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.BorderTop.Visible
                    = this.BorderBottom.Visible
                    = this.BorderLeft.Visible
                    = this.BorderRight.Visible = false;
                return;
            }
            // Example with the designer size 497x291, no system border and Border 1: the top strip
            // is 497x1 at (0,0), the bottom strip 497x1 at Top 290, the left strip 1x291 at (0,0),
            // and the right strip 1x291 at Left 496.
            if (this._Border > 0)
            {
                this.BorderTop.Visible
                    = this.BorderBottom.Visible
                    = this.BorderLeft.Visible
                    = this.BorderRight.Visible = true;
                //顶部
                this.BorderTop.BackColor = this._BorderTopColor;
                this.BorderTop.Width = this.Width;
                this.BorderTop.Height = this._Border;
                // Each strip is added to Controls and then BringToFront is called, so it is drawn
                // above the docked header panel and the other children.
                this.Controls.Add(this.BorderTop);
                this.BorderTop.BringToFront();
                this.BorderTop.Top = 0;
                this.BorderTop.Left = 0;

                //底部
                this.BorderBottom.BackColor = this._BorderBottomColor;
                this.BorderBottom.Width = this.Width;
                this.BorderBottom.Height = this._Border;
                this.Controls.Add(this.BorderBottom);
                this.BorderBottom.BringToFront();
                // Positions come from the form's outer Width and Height, so they have to be
                // recomputed on every size change, which FormEx_Resize does.
                this.BorderBottom.Top = this.Height - this._Border;
                this.BorderBottom.Left = 0;

                //左边
                this.BorderLeft.BackColor = this._BorderLeftColor;
                this.BorderLeft.Width = this._Border;
                this.BorderLeft.Height = this.Height;
                this.Controls.Add(this.BorderLeft);
                this.BorderLeft.BringToFront();
                this.BorderLeft.Top = 0;
                this.BorderLeft.Left = 0;

                //右边
                this.BorderRight.BackColor = this._BorderRightColor;
                this.BorderRight.Width = this._Border;
                this.BorderRight.Height = this.Height;
                this.Controls.Add(this.BorderRight);
                this.BorderRight.BringToFront();
                this.BorderRight.Top = 0;
                this.BorderRight.Left = this.Width - this._Border;
            }
            else
            {
                // A zero or negative thickness hides the strips instead of sizing them.
                this.BorderTop.Visible
                    = this.BorderBottom.Visible
                    = this.BorderLeft.Visible
                    = this.BorderRight.Visible = false;
            }
        }
        
        private void InitForm()
        {
            // InitializeComponent sets no images or maximize enable state, so this method pushes
            // the field defaults onto the controls. Minimize and close visibility is not set here,
            // so those controls keep their default.
            this.pictureBox_Max.Parent.Enabled = this.pictureBox_Max.Enabled = this._maxBtnEnable;
            this.pictureBox_Max.Parent.Visible = this.pictureBox_Max.Visible = this._maxBtnVisible;
            #region Init Form Propertys
            #region Title
            this.FrmHeaderPanel.BackColor = this._titleColor;
            this.pictureBox_Min.Image = this._titleMinBtnImg;
            if (this._maxBtnEnable)
            {
                this.pictureBox_Max.Image = this._titleMaxBtnNomalImg;
            }
            else
            {
                this.pictureBox_Max.Image = this._titleMaxBtnMaxDisableImg;
            }
            this.pictureBox_Close.Image = this._titleColseBtnImg;
            #endregion

            #endregion

            // Dragging starts only from the header panel's own surface, because the title label
            // and button panels are child controls that receive their own mouse events.
            this.FrmHeaderPanel.MouseDown += new MouseEventHandler(panel_Title_MouseDown);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// 控制重写于Log窗体绘图方式
        /// </summary>
        private void SetStyles()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// 窗口按钮单击功能（重置最大化按钮图像）
        /// </summary>
        /// <param name="CurFrm">当前窗口</param>
        /// <param name="sender">PictureBox Object</param>
        /// <param name="n">操作标识</param>
        public void FrmClickMeans(Form CurFrm, object sender, int n)
        {
            // The sender must be a PictureBox or the cast throws InvalidCastException. n follows
            // the Tags set in InitializeComponent: 0 minimizes, 1 toggles maximize, 2 closes, and
            // any other value does nothing.
            PictureBox pb = (PictureBox)sender;
            switch (n)
            {
                case 0:
                    CurFrm.WindowState = FormWindowState.Minimized;
                    break;
                case 1:
                    if (CurFrm.WindowState == FormWindowState.Maximized)
                    {
                        CurFrm.WindowState = FormWindowState.Normal;
                        pb.Image = this._titleMaxBtnNomalImg;
                    }
                    else
                    {
                        // Before maximizing, MaximumSize is capped at the primary screen's working
                        // area. For a 1920x1040 working area, the maximized form is at most
                        // 1920x1040. The cap stays in place after the form is restored.
                        CurFrm.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                        CurFrm.WindowState = FormWindowState.Maximized;
                        pb.Image = this._titleMaxBtnMaxImg;
                    }
                    break;
                case 2:
                    CurFrm.Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 窗口按钮颜色切换（红色突出显示关闭按钮）
        /// </summary>
        /// <param name="sender">PictureBox Object</param>
        /// <param name="n"></param>
        /// <param name="ns">0::突出颜色  1::母体背景色</param>
        public void ImageSwitch(object sender, int n, int ns)
        {
            // The picture box's parent must be a Panel, or the cast throws.
            Panel pb = (Panel)((PictureBox)sender).Parent;
            // ns 0 highlights the panel: red for the close button (n 2) and LightSeaGreen for the
            // other two. ns 1 restores the header color, and any other ns leaves the color as it
            // is.
            if (ns == 0)
            {
                if (n == 2)
                {
                    pb.BackColor = Color.Red;
                }
                else
                {
                    pb.BackColor = Color.LightSeaGreen;
                }
            }
            else if (ns == 1)
            {
                pb.BackColor = this.FrmHeaderPanel.BackColor;
            }
        }

        /// <summary>
        /// 单击按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Close_Click(object sender, EventArgs e)
        {
            // All three buttons share this handler, and the Tag string "0", "1" or "2" picks the
            // action. A null Tag throws NullReferenceException on ToString, and a non-numeric Tag
            // throws FormatException.
            this.FrmClickMeans(this, sender, Convert.ToInt16(((PictureBox)sender).Tag.ToString()));
        }

        /// <summary>
        /// 鼠标进入按钮时切换背景颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Close_MouseEnter(object sender, EventArgs e)
        {
            // Same Tag dispatch as the click handler, with ns 0 to highlight the hovered button's
            // panel.
            this.ImageSwitch(sender, Convert.ToInt16(((PictureBox)sender).Tag.ToString()), 0);
        }

        /// <summary>
        /// 鼠标移出按钮时还原背景颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Close_MouseLeave(object sender, EventArgs e)
        {
            // ns 1 sets the panel back to the header's current BackColor, so a TitleBaseColor
            // change made while hovering is picked up here.
            this.ImageSwitch(sender, Convert.ToInt16(((PictureBox)sender).Tag.ToString()), 1);
        }

        /// <summary>
        /// 标题栏按下窗口移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_Title_MouseDown(object sender, MouseEventArgs e)
        {
            // e.Button is not checked, so any mouse button starts a move. Sending WM_SYSCOMMAND
            // with 0xF012 to this window hands the drag to the system move loop, which follows the
            // mouse until it is released.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header: a 40-pixel panel docked to the top holds the title label and three
        /// 40x36 panels at x 369, 412 and 455, each with a 24x24 centered picture box. All of them
        /// are anchored top-right so they follow the right edge on resize. Tags "0", "1" and "2"
        /// drive the shared click and hover handlers. FormBorderStyle None removes the system
        /// frame, which is why the title bar, dragging and border strips are drawn by this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.FrmHeaderPanel = new MyCtrls.PanelEx();
            this.FormTileLabel = new System.Windows.Forms.Label();
            this.panel1 = new MyCtrls.PanelEx();
            this.pictureBox_Min = new System.Windows.Forms.PictureBox();
            this.MaxBtnPanel = new MyCtrls.PanelEx();
            this.pictureBox_Max = new System.Windows.Forms.PictureBox();
            this.CloseBtnPanel = new MyCtrls.PanelEx();
            this.pictureBox_Close = new System.Windows.Forms.PictureBox();
            this.FrmHeaderPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Min)).BeginInit();
            this.MaxBtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Max)).BeginInit();
            this.CloseBtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmHeaderPanel
            // 
            this.FrmHeaderPanel.AutoSize = true;
            this.FrmHeaderPanel.Controls.Add(this.FormTileLabel);
            this.FrmHeaderPanel.Controls.Add(this.panel1);
            this.FrmHeaderPanel.Controls.Add(this.MaxBtnPanel);
            this.FrmHeaderPanel.Controls.Add(this.CloseBtnPanel);
            this.FrmHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FrmHeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FrmHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.FrmHeaderPanel.Margin = new System.Windows.Forms.Padding(4);
            this.FrmHeaderPanel.Name = "FrmHeaderPanel";
            this.FrmHeaderPanel.Size = new System.Drawing.Size(497, 40);
            this.FrmHeaderPanel.TabIndex = 2;
            // 
            // FormTileLabel
            // 
            this.FormTileLabel.AutoSize = true;
            this.FormTileLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormTileLabel.ForeColor = System.Drawing.Color.White;
            this.FormTileLabel.Location = new System.Drawing.Point(7, 9);
            this.FormTileLabel.Name = "FormTileLabel";
            this.FormTileLabel.Size = new System.Drawing.Size(53, 20);
            this.FormTileLabel.TabIndex = 8;
            this.FormTileLabel.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.pictureBox_Min);
            this.panel1.Location = new System.Drawing.Point(369, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(40, 36);
            this.panel1.TabIndex = 6;
            // 
            // pictureBox_Min
            // 
            this.pictureBox_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Min.Location = new System.Drawing.Point(8, 6);
            this.pictureBox_Min.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_Min.Name = "pictureBox_Min";
            this.pictureBox_Min.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Min.TabIndex = 2;
            this.pictureBox_Min.TabStop = false;
            this.pictureBox_Min.Tag = "0";
            this.pictureBox_Min.Click += new System.EventHandler(this.pictureBox_Close_Click);
            this.pictureBox_Min.MouseEnter += new System.EventHandler(this.pictureBox_Close_MouseEnter);
            this.pictureBox_Min.MouseLeave += new System.EventHandler(this.pictureBox_Close_MouseLeave);
            // 
            // MaxBtnPanel
            // 
            this.MaxBtnPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxBtnPanel.Controls.Add(this.pictureBox_Max);
            this.MaxBtnPanel.Location = new System.Drawing.Point(412, 1);
            this.MaxBtnPanel.Name = "MaxBtnPanel";
            this.MaxBtnPanel.Size = new System.Drawing.Size(40, 36);
            this.MaxBtnPanel.TabIndex = 4;
            // 
            // pictureBox_Max
            // 
            this.pictureBox_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Max.Location = new System.Drawing.Point(8, 7);
            this.pictureBox_Max.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_Max.Name = "pictureBox_Max";
            this.pictureBox_Max.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Max.TabIndex = 0;
            this.pictureBox_Max.TabStop = false;
            this.pictureBox_Max.Tag = "1";
            this.pictureBox_Max.Click += new System.EventHandler(this.pictureBox_Close_Click);
            this.pictureBox_Max.MouseEnter += new System.EventHandler(this.pictureBox_Close_MouseEnter);
            this.pictureBox_Max.MouseLeave += new System.EventHandler(this.pictureBox_Close_MouseLeave);
            // 
            // CloseBtnPanel
            // 
            this.CloseBtnPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtnPanel.Controls.Add(this.pictureBox_Close);
            this.CloseBtnPanel.Location = new System.Drawing.Point(455, 1);
            this.CloseBtnPanel.Name = "CloseBtnPanel";
            this.CloseBtnPanel.Size = new System.Drawing.Size(40, 36);
            this.CloseBtnPanel.TabIndex = 5;
            // 
            // pictureBox_Close
            // 
            this.pictureBox_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Close.Location = new System.Drawing.Point(8, 7);
            this.pictureBox_Close.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_Close.Name = "pictureBox_Close";
            this.pictureBox_Close.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Close.TabIndex = 3;
            this.pictureBox_Close.TabStop = false;
            this.pictureBox_Close.Tag = "2";
            this.pictureBox_Close.Click += new System.EventHandler(this.pictureBox_Close_Click);
            this.pictureBox_Close.MouseEnter += new System.EventHandler(this.pictureBox_Close_MouseEnter);
            this.pictureBox_Close.MouseLeave += new System.EventHandler(this.pictureBox_Close_MouseLeave);
            // 
            // FormExNoIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(497, 291);
            this.Controls.Add(this.FrmHeaderPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormExNoIcon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TmpFrm";
            this.Resize += new System.EventHandler(this.FormEx_Resize);
            this.FrmHeaderPanel.ResumeLayout(false);
            this.FrmHeaderPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Min)).EndInit();
            this.MaxBtnPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Max)).EndInit();
            this.CloseBtnPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 窗口绘图相关

        /// <summary>
        /// Adds bit 0x00020000 to the window style built by the base class. WinForms reads
        /// CreateParams when it creates the window handle, so the style applies from handle
        /// creation onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x00020000;
                return cp;
            }
        }
        #endregion

        private void FormEx_Resize(object sender, EventArgs e)
        {
            // Runs on every size change, including maximize, minimize and restore, so the strips
            // are hidden while maximized and laid out again after a restore.
            this.SetBorder();
        }
    }
}
