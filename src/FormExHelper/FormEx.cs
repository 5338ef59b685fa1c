/*
 * A borderless WinForms form that draws its own title bar: a header panel docked at the top holds
 * an icon, a title label and minimize, maximize and close picture boxes, and four Label strips act
 * as a colored border around the edges. The constructor runs InitializeComponent to build the
 * controls, then InitForm copies the field defaults (images, colors, enabled and visible flags)
 * onto them. Property setters store their field, push the value to the matching control and
 * invalidate. All three buttons share click and hover handlers that parse each PictureBox's Tag
 * ("0", "1" or "2") and pass it to FrmClickMeans or ImageSwitch. Dragging the header asks Windows
 * to move the form, and every Resize re-runs SetBorder to lay the strips out again.
 */
namespace FormExHelper
{
    #region
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
using System.ComponentModel;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 自定义Form(FormEx)
    /// 包含窗体标题文字(DispFormText)及窗体图标(DispFormIcon)
    /// 隐藏系统标题栏，可通过自定义标题栏移动窗体
    /// </summary>
    public class FormEx : Form
    {
        #region WinApi_部分
        /// <summary>
        /// panel_Title_MouseDown sends these together: WM_SYSCOMMAND with wParam SC_MOVE +
        /// HTCAPTION (61456 + 2 = 61458) tells Windows to start moving the window as if its caption
        /// were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 274;
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;
        /// <summary>
        /// Called before SendMessage so the header panel gives up the mouse capture it took on
        /// MouseDown and the system move loop can track the mouse.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Used in InitForm to free the GDI bitmap handle returned by Bitmap.GetHbitmap once
        /// Image.FromHbitmap has built a managed Image from it.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion



        #region 滑动时各种按钮图像部分
          //滑动时各种按钮图像
        #region 正常时颜色及图像
        //标题栏颜色
        private Color _titleColor = Color.Turquoise;
        //最小化按钮图像
        private Image _titleMinBtnImg = EleInvoMgmtProfession.Properties.Resources.BtnMin;
        //最大化按钮最大化时的图片
        private Image _titleMaxBtnMaxImg = EleInvoMgmtProfession.Properties.Resources.BtnMax;
        //最大化按钮正常时的图片
        private Image _titleMaxBtnNomalImg = EleInvoMgmtProfession.Properties.Resources.BtnMaxNomal;
        //最大化按钮禁用时的图片
        private Image _titleMaxBtnMaxDisableImg = EleInvoMgmtProfession.Properties.Resources.BtnMaxDisable;
        //关闭按钮的图像
        private Image _titleColseBtnImg = EleInvoMgmtProfession.Properties.Resources.BtnClose;
        #endregion
        #region 显示或隐藏相应按钮部分
        /// <summary>
        /// 是否显示最大化按钮
        /// </summary>
        bool _maxBtnVisible = true;
        /// <summary>
        /// 是否显示最小化按钮
        /// </summary>
        bool _minBtnVisible = true;
        #endregion
        #endregion

        #region 标题栏部分
        //标题栏是否可以点击
        private bool _maxBtnEnable = false;
        //标图栏是否显示图标
        private bool _dispFormIcon = true;
        //标题栏图标
        private Image _formIconImg;
        //标图栏是否显示图标文字
        private bool _dispFormText = true;
        #endregion

        #region 缩放部分

        /// <summary>
        /// Border thickness in pixels, used as the height of the top and bottom strips and the
        /// width of the left and right strips; SetBorder hides all four strips when it is 0 or
        /// less.
        /// </summary>
        private int _Border = 1;                                //边框宽
        private Color _BorderTopColor = Color.Black;            //顶部颜色
        private Color _BorderBottomColor = Color.Black;         //底部颜色
        private Color _BorderLeftColor = Color.Black;           //左部边框颜色
        private Color _BorderRightColor = Color.Black;          //右部边框颜色

        /// <summary>
        /// Plain labels used as filled rectangles; they become children of the form only when
        /// SetBorder first runs with _Border &gt; 0.
        /// </summary>
        private Label BorderTop = new Label();
        private Label BorderBottom = new Label();
        private Label BorderLeft = new Label();
        private Label BorderRight = new Label();

        #endregion


        #region Public_部分
        /// <summary>
        /// 自定义窗体
        /// </summary>
        public FormEx()
        {
            // Must come first: InitForm and every property setter write to controls that
            // InitializeComponent creates.
            InitializeComponent();
            InitForm();
        }

        #region 标题栏部分
        [System.ComponentModel.DefaultValueAttribute(typeof(Color), "Turquoise")]
        public Color TitleBaseColor
        {
            get { return _titleColor; }
            set
            {
                _titleColor = value;
                // ImageSwitch reads this header color back on MouseLeave, so hovered button panels
                // return to the new color.
                FrmHeaderLab.BackColor = _titleColor;
                this.Invalidate();
            }
        }
        [System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
        public bool MaxBtnVisible
        {
            get { return _maxBtnVisible; }
            set
            {
                _maxBtnVisible = value;
                this.Invalidate();
                // The host panel is hidden too; otherwise its 44x38 slot would still light up on
                // hover.
                pictureBox_Max.Visible = _maxBtnVisible;
                if (pictureBox_Max.Parent != null)
                    pictureBox_Max.Parent.Visible = _maxBtnVisible;
            }
        }
        [System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
        public bool MinBtnVisible
        {
            get { return _minBtnVisible; }
            set
            {
                _minBtnVisible = value;
                this.Invalidate();
                pictureBox_Min.Visible = _minBtnVisible;
                if (pictureBox_Min.Parent != null)
                    pictureBox_Min.Parent.Visible = _minBtnVisible;
            }
        }
        [System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
        public bool MaxBtnEnable
        {
            get { return _maxBtnEnable; }
            set
            {
                _maxBtnEnable = value;
                this.Invalidate();
                // Disabling the picture box and its panel stops them from receiving clicks and
                // hover events; the image is then switched to the normal or disabled picture to
                // match.
                pictureBox_Max.Enabled = _maxBtnEnable;
                if (pictureBox_Max.Parent != null)
                    pictureBox_Max.Parent.Enabled = _maxBtnEnable;
                if (_maxBtnEnable)
                    pictureBox_Max.Image = _titleMaxBtnNomalImg;
                else
                    pictureBox_Max.Image = _titleMaxBtnMaxDisableImg;
            }
        }
        /// <summary>
        /// 最小化按钮图像
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Image))]
        public Image TitleMinBtnImage
        {
            set
            {
                _titleMinBtnImg = value;
                // Applied at once because the minimize box shows only one image.
                pictureBox_Min.Image = _titleMinBtnImg;
                this.Invalidate();
            }
            get { return _titleMinBtnImg; }
        }
        /// <summary>
        /// 最大化按钮最大时的图像
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Image))]
        public Image TitleMaxBtnImage
        {
            set
            {
                // Only stored; FrmClickMeans puts it on the maximize box the next time the form is
                // maximized.
                _titleMaxBtnMaxImg = value;
                this.Invalidate();
            }
            get { return _titleMaxBtnMaxImg; }
        }
        /// <summary>
        /// 最大化按钮正常时的图像
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Image))]
        public Image TitleMaxBtnNomalImage
        {
            set
            {
                _titleMaxBtnNomalImg = value;
                // Shown at once only when the button is enabled and the form is not maximized; in
                // the other cases the box is showing the maximized or disabled image.
                if (_maxBtnEnable && this.WindowState != FormWindowState.Maximized)
                    pictureBox_Max.Image = _titleMaxBtnNomalImg;
                this.Invalidate();
            }
            get { return _titleMaxBtnNomalImg; }
        }
        /// <summary>
        /// 最大化按钮禁用时的图像
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Image))]
        public Image TitleMaxBtnDisableImage
        {
            set
            {
                _titleMaxBtnMaxDisableImg = value;
                // Shown at once only while the maximize button is disabled.
                if (!_maxBtnEnable)
                    pictureBox_Max.Image = _titleMaxBtnMaxDisableImg;
                this.Invalidate();
            }
            get { return _titleMaxBtnMaxDisableImg; }
        }
        /// <summary>
        /// 关闭按钮的图像
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Image))]
        public Image TitleCloseBtnImage
        {
            set
            {
                _titleColseBtnImg = value;
                pictureBox_Close.Image = _titleColseBtnImg;
                this.Invalidate();
            }
            get { return _titleColseBtnImg; }
        }
        #endregion

        #region 标题栏Icon及文字区
        /// <summary>
        /// 窗体Icon
        /// </summary>
        public Image FormIconImage
        {
            get { return _formIconImg; }
            set
            {
                // Replaces the image that InitForm derived from the form's Icon.
                _formIconImg = value;
                this.Invalidate();
                FormIconPb.Image = _formIconImg;
            }
        }
        /// <summary>
        /// 是否显示标题栏图标
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
        public bool DispFormIcon
        {
            get { return _dispFormIcon; }
            set
            {
                _dispFormIcon = value;
                // Only the picture box is hidden; the title label keeps its designer position.
                FormIconPb.Visible = _dispFormIcon;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 是否显示标题栏文字
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        public bool DispFormText
        {
            get { return _dispFormText; }
            set
            {
                _dispFormText = value;
                FormTileLabel.Visible = _dispFormText;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 重新实现set或get以同步标题
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // base.Text keeps the real window caption (used by the taskbar) in step with the
                // header label. InitializeComponent assigns "TmpFrm" through this setter after
                // FormTileLabel has been created.
                base.Text = value;
                this.Invalidate();
                FormTileLabel.Text = value;
            }
        }
        #endregion

        #region 缩放部分
        /// <summary>
        /// 窗体边框大小
        /// </summary>
        [Description("窗体边框粗细")]
        [Category("Style")]
        [DefaultValue(typeof(int), "1")]
        public int Border
        {
            get { return _Border; }
            set
            {
                // Skips SetBorder when the value is unchanged, since SetBorder re-adds the strips
                // and brings them to the front.
                if (_Border != value)
                {
                    _Border = value;
                    SetBorder();
                }
            }
        }
        /// <summary>
        /// 窗体边框
        /// </summary>
        [Description("窗体顶部边框颜色")]
        [Category("Style")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderTopColor
        {
            get { return _BorderTopColor; }
            set
            {
                if (_BorderTopColor != value)
                {
                    _BorderTopColor = value;
                    SetBorder();
                }
            }
        }
        /// <summary>
        /// 窗体边框
        /// </summary>
        [Description("窗体底部边框颜色")]
        [Category("Style")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderBottomColor
        {
            get { return _BorderBottomColor; }
            set
            {
                if (_BorderBottomColor != value)
                {
                    _BorderBottomColor = value;
                    SetBorder();
                }
            }
        }
        /// <summary>
        /// 窗体边框
        /// </summary>
        [Description("窗体左边框颜色")]
        [Category("Style")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderLeftColor
        {
            get { return _BorderLeftColor; }
            set
            {
                if (_BorderLeftColor != value)
                {
                    _BorderLeftColor = value;
                    SetBorder();
                }
            }
        }
        /// <summary>
        /// 窗体边框
        /// </summary>
        [Description("窗体右边框颜色")]
        [Category("Style")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderRightColor
        {
            get { return _BorderRightColor; }
            set
            {
                if (_BorderRightColor != value)
                {
                    _BorderRightColor = value;
                    SetBorder();
                }
            }
        }
        #endregion
#endregion

        #region Private_部分

        /// <summary>
        /// 设置窗体边框
        /// </summary>
        protected void SetBorder()
        {
            // While maximized all strips are hidden; the Resize that follows a restore calls
            // SetBorder again and shows them.
            if (WindowState == FormWindowState.Maximized)
            {
                BorderTop.Visible = BorderBottom.Visible = BorderLeft.Visible = BorderRight.Visible = false;
                return;
            }
            if (_Border > 0)
            {
                BorderTop.Visible = BorderBottom.Visible = BorderLeft.Visible = BorderRight.Visible = true;

                BorderTop.BackColor = _BorderTopColor;
                // Strips are sized from the outer Width and Height; with FormBorderStyle None
                // these match the client area.
                BorderTop.Width = this.Width;
                BorderTop.Height = _Border;
                this.Controls.Add(BorderTop);
                // BringToFront puts each strip above the docked header panel, so the top strip
                // covers the header's top row.
                BorderTop.BringToFront();
                BorderTop.Top = 0;
                BorderTop.Left = 0;

                BorderBottom.BackColor = _BorderBottomColor;
                BorderBottom.Width = this.Width;
                BorderBottom.Height = _Border;
                this.Controls.Add(BorderBottom);
                BorderBottom.BringToFront();
                // Example: a 291-pixel-high form with Border 1 puts the bottom strip at Top 290.
                BorderBottom.Top = this.Height - _Border;
                BorderBottom.Left = 0;

                BorderLeft.BackColor = _BorderLeftColor;
                BorderLeft.Width = _Border;
                BorderLeft.Height = this.Height;
                this.Controls.Add(BorderLeft);
                BorderLeft.BringToFront();
                BorderLeft.Top = 0;
                BorderLeft.Left = 0;

                BorderRight.BackColor = _BorderRightColor;
                BorderRight.Width = _Border;
                BorderRight.Height = this.Height;
                this.Controls.Add(BorderRight);
                BorderRight.BringToFront();
                BorderRight.Top = 0;
                // Example: a 497-pixel-wide form with Border 1 puts the right strip at Left 496.
                BorderRight.Left = this.Width - _Border;
            }
            else
            {
                // The strips are only hidden and stay in Controls, so a later positive Border
                // shows them again.
                BorderTop.Visible = BorderBottom.Visible = BorderLeft.Visible = BorderRight.Visible = false;
            }
        }
        /// <summary>
        /// 窗体初始化时的设置
        /// </summary>
        private void InitForm()
        {
            //加载最大化按钮的初始状态
            pictureBox_Max.Enabled = _maxBtnEnable;
            // Copies the maximize-button defaults onto the controls, because the property setters
            // do not run for field initializers.
            pictureBox_Max.Visible = _maxBtnVisible;
            // The host panel follows the same state, as in the MaxBtnEnable and MaxBtnVisible
            // setters.
            if (pictureBox_Max.Parent != null)
            {
                pictureBox_Max.Parent.Enabled = _maxBtnEnable;
                pictureBox_Max.Parent.Visible = _maxBtnVisible;
            }

            //加载窗体Icon
            if (_dispFormIcon)
            {
                Image _img;
                // Converts the form's Icon to a Bitmap, then to a GDI bitmap handle, and builds a
                // new Image from that handle. The using block disposes the temporary Bitmap, and
                // the handle is released with DeleteObject on NT platforms.
                using (Bitmap _bmp = this.Icon.ToBitmap())
                {
                    IntPtr _hbmp = _bmp.GetHbitmap();
                    _img = Image.FromHbitmap(_hbmp);
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        DeleteObject(_hbmp);
                }

                // Set on the field directly, bypassing the FormIconImage setter. When
                // _dispFormIcon is false, FormIconPb gets no image here.
                _formIconImg = _img;
                FormIconPb.Image = _formIconImg;
            }

            //加载顶栏的图常
            FrmHeaderLab.BackColor = _titleColor;
            pictureBox_Min.Image = _titleMinBtnImg;
            // Picks the same normal or disabled image as the MaxBtnEnable setter, so the first
            // image matches the enabled flag.
            if (_maxBtnEnable)
                pictureBox_Max.Image = _titleMaxBtnNomalImg;
            else
                pictureBox_Max.Image = _titleMaxBtnMaxDisableImg;
            pictureBox_Close.Image = _titleColseBtnImg;
            // Only the header panel is hooked. A MouseDown on the title label or the icon box goes
            // to that child control instead, so those areas do not start a drag.
            FrmHeaderLab.MouseDown += this.panel_Title_MouseDown;
        }
        private void SetStyles()
        {
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            this.UpdateStyles();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// 窗体右上角的关闭，最大化及最小化按钮的处理主程序
        /// </summary>
        /// <param name="CurFrm">目标窗体</param>
        /// <param name="sender">当前区分的是哪个按钮</param>
        /// <param name="n">标识当前是哪个按钮的一个数字</param>
        public void FrmClickMeans(Form CurFrm, object sender, int n)
        {
            // sender must be a PictureBox or the cast throws. n selects the action: 0 minimizes, 1
            // toggles between maximized and normal, 2 closes, and any other value does nothing.
            PictureBox _pb = (PictureBox)sender;

            switch (n)
            {
                case 0:
                    CurFrm.WindowState = FormWindowState.Minimized;
                    break;
                case 1:
                    if (CurFrm.WindowState == FormWindowState.Maximized)
                    {
                        CurFrm.WindowState = FormWindowState.Normal;
                        // The box shows the "normal" image while the form is not maximized and the
                        // "maximized" image while it is.
                        _pb.Image = _titleMaxBtnNomalImg;
                    }
                    else
                    {
                        // Before maximizing, limits the maximum size to the primary screen's
                        // working area (the screen minus the taskbar), so the borderless window
                        // does not fill the whole screen.
                        CurFrm.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width,
                            Screen.PrimaryScreen.WorkingArea.Height);
                        CurFrm.WindowState = FormWindowState.Maximized;
                        _pb.Image = _titleMaxBtnMaxImg;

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
        /// 窗体右上角的关闭，最大化及最小化按钮的颜色变换
        /// </summary>
        /// <param name="sender">哪个区域</param>
        /// <param name="n">区分是哪个按钮的数字标识</param>
        /// <param name="ns">指明是进入还是离开事件(0:进入事件,1:离开事件)</param>
        public void ImageSwitch(PictureBox sender, int n, int ns)
        {
            // Hover colors the button's parent panel rather than the picture box, so the whole
            // 44x38 slot changes color. The parent must be a Panel or the cast throws.
            Panel sth = (Panel)sender.Parent;
            // ns 0 is mouse enter: the close button (n = 2) turns red and the others turn
            // LightSeaGreen. ns 1 is mouse leave and restores the header color. Any other ns value
            // changes nothing.
            if (ns == 0)
            {
                switch (n)
                {
                    case 2:
                        sth.BackColor = System.Drawing.Color.Red;
                        break;
                    default:
                        sth.BackColor = System.Drawing.Color.LightSeaGreen;
                        break;
                }
            }
            else if (ns == 1)
            {
                sth.BackColor = FrmHeaderLab.BackColor;
            }
        }


        /// <summary>
        /// 点击右上角的按钮时(关闭，最大化，最小化)处理的事件
        /// </summary>
        /// <param name="sender">which（可在sender中判断起是哪个窗体的哪个按钮）</param>
        /// <param name="e">这个事件的所有消息属性</param>
        private void pictureBox_Close_Click(object sender, EventArgs e)
        {
            // Wired to all three boxes despite its name. The Tag strings "0", "1" and "2" set in
            // InitializeComponent become the n that FrmClickMeans switches on; a box without a Tag
            // would throw on ToString.
            FrmClickMeans(this, sender, Convert.ToInt16(((PictureBox)sender).Tag.ToString()));
        }
        /// <summary>
        /// 当鼠标碰到窗体右上角的最大化,最小化，关闭按钮时的颜色变换
        /// </summary>
        /// <param name="sender">which按钮</param>
        /// <param name="e">这个事件的所有消息属性</param>
        private void pictureBox_Close_MouseEnter(object sender, EventArgs e)
        {
            // 确保sender的类型为PictureBox
            if (sender is PictureBox)
            {
                PictureBox _pb = (PictureBox)sender;
                // 0 marks a mouse-enter event for ImageSwitch.
                ImageSwitch(_pb, Convert.ToInt16(_pb.Tag.ToString()), 0);
            }
        }
        /// <summary>
        /// 当鼠标离开窗体右上角的最大化,最小化，关闭按钮时的颜色变换
        /// </summary>
        /// <param name="sender">which按钮</param>
        /// <param name="e">这个事件的所有消息属性</param>
        private void pictureBox_Close_MouseLeave(object sender, EventArgs e)
        {
            // 确保sender的类型为PictureBox
            if (sender is PictureBox)
            {
                PictureBox _pb = (PictureBox)sender;
                // 1 marks a mouse-leave event for ImageSwitch, which restores the panel to the
                // header color.
                ImageSwitch(_pb, Convert.ToInt16(_pb.Tag.ToString()), 1);
            }

        }
        /// <summary>
        /// 当点击标题栏背的景区域可实现窗体随标题移动的效果
        /// </summary>
        /// <param name="sender">当前的控制信使</param>
        /// <param name="e">对应的事件类型</param>
        private void panel_Title_MouseDown(object sender, MouseEventArgs e)
        {
            // The order matters: capture must be released before the move command, or the system
            // move loop cannot take the mouse. SendMessage returns only when the drag ends.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Adds WS_MINIMIZEBOX (0x00020000) to the window style; without it, clicking the
                // taskbar button does not minimize or restore this borderless window.
                param.Style |= 0x00020000;
                return param;
            }
        }

        #endregion

        /// <summary>
        /// Runs on every Resize, including changes of window state, so the strips follow the new
        /// size and are hidden while maximized.
        /// </summary>
        private void FormEx_Resize(object sender, EventArgs e)
        {
            SetBorder();
        }

        #region 窗体设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container when it exists; child controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Form_Frame的设计器变量。
        /// </summary>
        //自定义窗体（最小化、最大化和关闭按钮集成）
        private System.Windows.Forms.PictureBox pictureBox_Close;
        /// <summary>
        /// A panel despite the "Lab" name. It is docked to the top and holds the icon, the title
        /// and three 44x38 button panels anchored to the top right, so the buttons stay at the
        /// right edge when the form is resized.
        /// </summary>
        private MyCtrls.PanelEx FrmHeaderLab;
        private System.Windows.Forms.PictureBox pictureBox_Min;
        private System.Windows.Forms.PictureBox pictureBox_Max;
        private MyCtrls.PanelEx MaxBtnPanel;
        private MyCtrls.PanelEx CloseBtnPanel;
        /// <summary>
        /// Host panel for the minimize box; MinBtnVisible hides it along with the box.
        /// </summary>
        private MyCtrls.PanelEx panel1;
        private System.Windows.Forms.PictureBox FormIconPb;
        private System.Windows.Forms.Label FormTileLabel;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.FrmHeaderLab = new MyCtrls.PanelEx();
            this.FormTileLabel = new System.Windows.Forms.Label();
            this.FormIconPb = new System.Windows.Forms.PictureBox();
            this.panel1 = new MyCtrls.PanelEx();
            this.pictureBox_Min = new System.Windows.Forms.PictureBox();
            this.MaxBtnPanel = new MyCtrls.PanelEx();
            this.pictureBox_Max = new System.Windows.Forms.PictureBox();
            this.CloseBtnPanel = new MyCtrls.PanelEx();
            this.pictureBox_Close = new System.Windows.Forms.PictureBox();
            this.FrmHeaderLab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormIconPb)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Min)).BeginInit();
            this.MaxBtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Max)).BeginInit();
            this.CloseBtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmHeaderLab
            // 
            this.FrmHeaderLab.AutoSize = true;
            this.FrmHeaderLab.Controls.Add(this.FormTileLabel);
            this.FrmHeaderLab.Controls.Add(this.FormIconPb);
            this.FrmHeaderLab.Controls.Add(this.panel1);
            this.FrmHeaderLab.Controls.Add(this.MaxBtnPanel);
            this.FrmHeaderLab.Controls.Add(this.CloseBtnPanel);
            this.FrmHeaderLab.Dock = System.Windows.Forms.DockStyle.Top;
            this.FrmHeaderLab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FrmHeaderLab.Location = new System.Drawing.Point(0, 0);
            this.FrmHeaderLab.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.FrmHeaderLab.Name = "FrmHeaderLab";
            this.FrmHeaderLab.Size = new System.Drawing.Size(497, 42);
            this.FrmHeaderLab.TabIndex = 2;
            // 
            // FormTileLabel
            // 
            this.FormTileLabel.AutoSize = true;
            this.FormTileLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormTileLabel.ForeColor = System.Drawing.Color.White;
            this.FormTileLabel.Location = new System.Drawing.Point(37, 9);
            this.FormTileLabel.Name = "FormTileLabel";
            this.FormTileLabel.Size = new System.Drawing.Size(53, 20);
            this.FormTileLabel.TabIndex = 8;
            this.FormTileLabel.Text = "label1";
            // 
            // FormIconPb
            // 
            this.FormIconPb.Location = new System.Drawing.Point(2, 3);
            this.FormIconPb.Name = "FormIconPb";
            this.FormIconPb.Size = new System.Drawing.Size(32, 32);
            this.FormIconPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.FormIconPb.TabIndex = 7;
            this.FormIconPb.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.pictureBox_Min);
            this.panel1.Location = new System.Drawing.Point(363, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(44, 38);
            this.panel1.TabIndex = 6;
            // 
            // pictureBox_Min
            // 
            this.pictureBox_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Min.Location = new System.Drawing.Point(10, 7);
            this.pictureBox_Min.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox_Min.Name = "pictureBox_Min";
            this.pictureBox_Min.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Min.TabIndex = 2;
            this.pictureBox_Min.TabStop = false;
            this.pictureBox_Min.Tag = "0";
            this.pictureBox_Min.Click += this.pictureBox_Close_Click;
            this.pictureBox_Min.MouseEnter += this.pictureBox_Close_MouseEnter;
            this.pictureBox_Min.MouseLeave += this.pictureBox_Close_MouseLeave;
            // 
            // MaxBtnPanel
            // 
            this.MaxBtnPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxBtnPanel.Controls.Add(this.pictureBox_Max);
            this.MaxBtnPanel.Location = new System.Drawing.Point(407, 1);
            this.MaxBtnPanel.Name = "MaxBtnPanel";
            this.MaxBtnPanel.Size = new System.Drawing.Size(44, 38);
            this.MaxBtnPanel.TabIndex = 4;
            // 
            // pictureBox_Max
            // 
            this.pictureBox_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Max.Location = new System.Drawing.Point(10, 7);
            this.pictureBox_Max.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox_Max.Name = "pictureBox_Max";
            this.pictureBox_Max.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Max.TabIndex = 0;
            this.pictureBox_Max.TabStop = false;
            this.pictureBox_Max.Tag = "1";
            this.pictureBox_Max.Click += this.pictureBox_Close_Click;
            this.pictureBox_Max.MouseEnter += this.pictureBox_Close_MouseEnter;
            this.pictureBox_Max.MouseLeave += this.pictureBox_Close_MouseLeave;
            // 
            // CloseBtnPanel
            // 
            this.CloseBtnPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtnPanel.Controls.Add(this.pictureBox_Close);
            this.CloseBtnPanel.Location = new System.Drawing.Point(451, 1);
            this.CloseBtnPanel.Name = "CloseBtnPanel";
            this.CloseBtnPanel.Size = new System.Drawing.Size(44, 38);
            this.CloseBtnPanel.TabIndex = 5;
            // 
            // pictureBox_Close
            // 
            this.pictureBox_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Close.Location = new System.Drawing.Point(11, 7);
            this.pictureBox_Close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox_Close.Name = "pictureBox_Close";
            this.pictureBox_Close.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Close.TabIndex = 3;
            this.pictureBox_Close.TabStop = false;
            this.pictureBox_Close.Tag = "2";
            this.pictureBox_Close.Click += this.pictureBox_Close_Click;
            this.pictureBox_Close.MouseEnter += this.pictureBox_Close_MouseEnter;
            this.pictureBox_Close.MouseLeave += this.pictureBox_Close_MouseLeave;
            // 
            // FormEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(497, 291);
            this.Controls.Add(this.FrmHeaderLab);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TmpFrm";
            this.Resize += this.FormEx_Resize;
            this.FrmHeaderLab.ResumeLayout(false);
            this.FrmHeaderLab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormIconPb)).EndInit();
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
    }
}
