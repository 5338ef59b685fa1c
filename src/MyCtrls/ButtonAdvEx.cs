namespace MyCtrls
{
    #region
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// 圆角按钮(ButtonAdvEx)
    /// 用BaseColor填充按钮区域，Radius/RoundStyle决定圆角；
    /// 鼠标滑过时颜色变浅，按下时变深，禁用时为灰色
    /// </summary>
    public class ButtonAdvEx : Button
    {
        #region 字段
        //按钮的基本颜色
        private Color _baseColor = Color.FromArgb(51, 161, 224);
        //鼠标状态
        private ControlState _controlState = ControlState.Normal;
        //圆角的大小
        private int _radius = 8;
        //圆角样式
        private RoundStyle _roundStyle = RoundStyle.All;
        //图像的绘制宽度(高度相同)
        private int _imageWidth = 18;
        #endregion

        #region Public_部分
        public ButtonAdvEx()
        {
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor,
                true);
            this.UpdateStyles();
        }

        /// <summary>
        /// 按钮的基本颜色
        /// </summary>
        [Description("按钮的基本颜色")]
        [Category("自定义属性")]
        [DefaultValue(typeof(Color), "51, 161, 224")]
        public Color BaseColor
        {
            get { return _baseColor; }
            set
            {
                _baseColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当前的鼠标状态
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(ControlState), "Normal")]
        public ControlState ControlState
        {
            get { return _controlState; }
            set
            {
                if (_controlState != value)
                {
                    _controlState = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 圆角的大小(圆弧所在正方形的边长，不超过按钮的宽和高)
        /// </summary>
        [Description("圆角的大小")]
        [Category("自定义属性")]
        [DefaultValue(typeof(int), "8")]
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    _radius = value < 1 ? 1 : value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 圆角样式
        /// </summary>
        [Description("圆角样式")]
        [Category("自定义属性")]
        [DefaultValue(typeof(RoundStyle), "All")]
        public RoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set
            {
                if (_roundStyle != value)
                {
                    _roundStyle = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 按钮图像的绘制宽度，图像画在文字左侧
        /// </summary>
        [Description("按钮图像的绘制宽度")]
        [Category("自定义属性")]
        [DefaultValue(typeof(int), "18")]
        public int ImageWidth
        {
            get { return _imageWidth; }
            set
            {
                if (_imageWidth != value)
                {
                    _imageWidth = value < 0 ? 0 : value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region 鼠标状态部分
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ControlState = ControlState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ControlState = ControlState.Pressed;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ControlState = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
            }
        }
        #endregion

        #region 绘制部分
        protected override void OnPaint(PaintEventArgs e)
        {
            //圆角以外的区域画成背景(BackColor为Transparent时显示父控件)
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            using (GraphicsPath path = CreateRoundPath(rect, _radius, _roundStyle))
            using (SolidBrush brush = new SolidBrush(GetFillColor()))
            {
                g.FillPath(brush, path);
            }

            //有图像时图像在左，文字在右侧剩余区域居中
            Rectangle textRect = this.ClientRectangle;
            if (this.Image != null && _imageWidth > 0)
            {
                int imgLeft = Math.Max(4, Math.Min(_radius, this.Height) / 2);
                Rectangle imgRect = new Rectangle(imgLeft, (this.Height - _imageWidth) / 2, _imageWidth, _imageWidth);
                g.DrawImage(this.Image, imgRect);
                textRect = new Rectangle(imgRect.Right, 0, Math.Max(0, this.Width - imgRect.Right), this.Height);
            }

            TextRenderer.DrawText(g, this.Text, this.Font, textRect,
                this.Enabled ? this.ForeColor : Color.WhiteSmoke,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter |
                TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// 按鼠标状态取填充颜色：滑过变浅，按下变深，禁用为灰色
        /// </summary>
        private Color GetFillColor()
        {
            if (!this.Enabled)
            {
                return Color.FromArgb(190, 190, 190);
            }
            switch (_controlState)
            {
                case ControlState.Hover:
                    return MixColor(_baseColor, Color.White, 0.2);
                case ControlState.Pressed:
                    return MixColor(_baseColor, Color.Black, 0.2);
                default:
                    return _baseColor;
            }
        }

        /// <summary>
        /// 按比例把颜色混向另一种颜色
        /// </summary>
        private static Color MixColor(Color from, Color to, double ratio)
        {
            return Color.FromArgb(from.A,
                (int)(from.R + (to.R - from.R) * ratio),
                (int)(from.G + (to.G - from.G) * ratio),
                (int)(from.B + (to.B - from.B) * ratio));
        }

        /// <summary>
        /// 生成圆角矩形路径；圆角大小超过宽或高时取宽、高中的较小者(正方形按钮成为圆形)
        /// </summary>
        private static GraphicsPath CreateRoundPath(Rectangle rect, int radius, RoundStyle style)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(radius, Math.Min(rect.Width, rect.Height));
            if (style == RoundStyle.None || d < 2)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
        #endregion
    }
}
