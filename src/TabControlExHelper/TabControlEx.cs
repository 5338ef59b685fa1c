/*
 * Draws a tab strip entirely by hand. The constructor switches the control to owner-draw and hooks
 * DrawItem; that handler turns on user painting, and from then on OnPaint draws the whole control.
 * OnPaint fills the background, forces the configured item size and paints each tab through
 * DrawTabPage; on the selected tab it highlights the close cross when the mouse is over it.
 * OnMouseMove repaints on every move so that highlight stays current. OnMouseDown hit-tests the
 * same cross and removes the selected page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TabControlExHelper
{
	public class TabControlEx : TabControl
	{
		private bool showclose_button = true;
		private Color closebutton = Color.White;

		private Color closebutton_focuse = Color.White;

		private Color closebutton_fill = SystemColors.ControlDark;

		private Color _lineColor = Color.FromArgb(157, 162, 168);

		private Color _ColorActivateB = Color.FromArgb(255, 255, 255);

		private Color SelectedColor = Color.LightSkyBlue;

		private Color MoveColor = Color.LightSeaGreen;

		private Color FontColor = Color.Black;

		private int TextLeft = 10;

		/// <summary>
		/// True when the shifted mouse point lies inside rectClose. OnPaint and OnMouseDown
		/// recompute it before reading it.
		/// </summary>
		private bool above;

		/// <summary>
		/// Close-cross bounds of the selected tab. OnPaint, DrawTabPage and OnMouseDown each
		/// rebuild it before use, so no value carries over between calls.
		/// </summary>
		private Rectangle rectClose;

		[Description("是否显示关闭按钮")]
		[Category("自定义属性")]
		public bool Showclose_button
		{
			get
			{
				return showclose_button;
			}
			set
			{
				showclose_button = value;
				Invalidate();
			}
		}

		[Description("关闭按钮无操作的颜色")]
		[Category("自定义属性")]
		public Color closebuttonc
		{
			get
			{
				return closebutton;
			}
			set
			{
				closebutton = value;
				Invalidate();
			}
		}

		[Description("关闭按钮获昨焦点的颜色")]
		[Category("自定义属性")]
		public Color closebuttonfocuse
		{
			get
			{
				return closebutton_focuse;
			}
			set
			{
				closebutton_focuse = value;
				Invalidate();
			}
		}

		[Description("关闭按钮的填充色")]
		[Category("自定义属性")]
		public Color closebuttonfill
		{
			get
			{
				return closebutton_fill;
			}
			set
			{
				closebutton_fill = value;
				Invalidate();
			}
		}

		[Browsable(true)]
		[Description("选项卡标题左边距")]
		[Category("自定义属性")]
		[DefaultValue(10)]
		public int TitleTextLeft
		{
			get
			{
				return TextLeft;
			}
			// Unlike the close-button colour setters, this setter and the three title setters
			// below do not call Invalidate, so a new value appears only at the next repaint.
			set
			{
				TextLeft = value;
			}
		}

		[Browsable(true)]
		[Description("选项卡标题字体颜色")]
		[Category("自定义属性")]
		[DefaultValue(typeof(Color), "Black")]
		public Color TitleFontColor
		{
			get
			{
				return FontColor;
			}
			set
			{
				FontColor = value;
			}
		}

		[Browsable(true)]
		[Description("选项卡标题字体选中颜色")]
		[Category("自定义属性")]
		[DefaultValue(typeof(Color), "LightSkyBlue")]
		public Color TitleSelectedColor
		{
			get
			{
				return SelectedColor;
			}
			set
			{
				SelectedColor = value;
			}
		}

		[Browsable(true)]
		[Description("选项卡标题字体悬浮颜色")]
		[Category("自定义属性")]
		[DefaultValue(typeof(Color), "White")]
		public Color TitleMoveColor
		{
			get
			{
				return MoveColor;
			}
			set
			{
				MoveColor = value;
			}
		}

		[Browsable(true)]
		[Description("整个控件的背景色")]
		[Category("自定义属性")]
		public Color TabControlBackColor { get; set; } = Color.SeaShell;


		[Browsable(true)]
		[Description("TabControl ItemSize")]
		[Category("自定义属性")]
		public Size TabControlItemSize { get; set; } = new Size(100, 28);


		/// <summary>
		/// OnMouseDown never closes this page. When it is null, any page may be closed as long as
		/// more than one remains.
		/// </summary>
		[Browsable(true)]
		[Description("默认页面")]
		[Category("自定义属性")]
		public TabPage DefaultPage { get; set; } = null;


		public TabControlEx()
		{
			SuspendLayout();
			base.DrawMode = TabDrawMode.OwnerDrawFixed;
			ResumeLayout(false);
			SizeMode = TabSizeMode.FillToRight;
			base.Multiline = true;
			base.Multiline = false;
			// DrawItem is raised only because the draw mode is owner-draw. Its handler is what
			// switches the control over to OnPaint.
			DrawItem += tabMenu_DrawItem;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle clientRectangle = base.ClientRectangle;
			e.Graphics.FillRectangle(new SolidBrush(TabControlBackColor), clientRectangle);
			// Under Mono a paint can come while TabPages.Clear() removes the pages, before the selected index follows.
			if (SelectedIndex >= TabCount)
			{
				return;
			}
			// The item size is assigned only when it differs, so repeated paints do not reassign
			// it each time.
			if (base.ItemSize != TabControlItemSize)
			{
				base.ItemSize = TabControlItemSize;
			}
			// The point is shifted by (2, -5) before hit-testing. OnMouseDown shifts by (2, -8),
			// so the hover zone and the click zone differ by three pixels vertically.
			Point point = PointToClient(MousePosition);
			point.X += 2;
			point.Y -= 5;
			foreach (TabPage tabPage in base.TabPages)
			{
				if (showclose_button && base.SelectedTab == tabPage)
				{
					rectClose = GetCloseRect(GetTabRect(TabPages.IndexOf(tabPage)));
					above = rectClose.Contains(point);
					DrawTabPage(e.Graphics, GetTabRect(TabPages.IndexOf(tabPage)), tabPage);
					if (above)
					{
						drawclose(e.Graphics, rectClose);
					}
				}
				else
				{
					DrawTabPage(e.Graphics, GetTabRect(TabPages.IndexOf(tabPage)), tabPage);
				}
			}
		}

		private void DrawTabPage(Graphics graphics, Rectangle rectangle, TabPage tp)
		{
			StringFormat stringFormat = new StringFormat();
			int num = 0;
			stringFormat.Trimming = StringTrimming.EllipsisCharacter;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			if (ImageList != null)
			{
				num = ImageList.ImageSize.Width;
			}
			else
			{
				num = 0;
			}
			Point point = new Point(rectangle.X + 5, rectangle.Y + 5);
			// Text starts 7 px plus the image width from the tab's left edge and is centred
			// vertically. For a 28 px tab and a 12 px font, it sits at Y + 8.
			Rectangle layoutRectangle = new Rectangle(rectangle.X + 7 + num, rectangle.Y + (rectangle.Height - tp.Font.Height) / 2, rectangle.Width - 2 - num, tp.Font.Height);
			if (SelectedTab.Equals(tp))
			{
				graphics.FillRectangle(new SolidBrush(MoveColor), rectangle);
			}
			else
			{
				graphics.FillRectangle(new SolidBrush(SelectedColor), rectangle);
			}
			SolidBrush brush = new SolidBrush(FontColor);
			graphics.DrawString(tp.Text, base.Font, brush, layoutRectangle, stringFormat);
			if (showclose_button && tp == base.SelectedTab)
			{
				// This cross is drawn from the text rectangle moved 4 px left and 2 px down, not
				// from the tab rectangle that OnPaint uses.
				Rectangle rectangle2 = new Rectangle(layoutRectangle.X - 4, layoutRectangle.Y + 2, layoutRectangle.Width, layoutRectangle.Height);
				rectClose = GetCloseRect(rectangle2);
				Pen pen = new Pen(closebutton, 1.5f);
				graphics.DrawLine(pen, rectClose.X + 3, rectClose.Y + 3, rectClose.X - 3 + rectClose.Width, rectClose.Y + rectClose.Height - 3);
				graphics.DrawLine(pen, rectClose.X + 3, rectClose.Y - 3 + rectClose.Height, rectClose.X - 3 + rectClose.Width, rectClose.Y + 3);
			}
			// Any exception from drawing the image is ignored, so the tab still shows its text.
			try
			{
				if (num != 0)
				{
					// The image is drawn 5 px in from the tab's top-left corner.
					ImageList.Draw(graphics, point, tp.ImageIndex);
				}
			}
			catch
			{
			}
		}

		private void drawclose(Graphics graphics, Rectangle rectclose)
		{
			Pen pen = new Pen(closebutton_focuse, 1.5f);
			// The fill extends 3 px beyond the close rectangle on every side; a 12×12 cross gets
			// an 18×18 background.
			Rectangle rect = new Rectangle(rectclose.X - 3, rectclose.Y - 3, rectclose.Width + 6, rectclose.Height + 6);
			graphics.FillRectangle(new SolidBrush(closebutton_fill), rect);
			// Each stroke is inset 3 px from the rectangle's corners, forming an X.
			graphics.DrawLine(pen, rectclose.X + 3, rectclose.Y + 3, rectclose.X - 3 + rectclose.Width, rectclose.Y + rectclose.Height - 3);
			graphics.DrawLine(pen, rectclose.X + 3, rectclose.Y - 3 + rectclose.Height, rectclose.X - 3 + rectclose.Width, rectclose.Y + 3);
		}

		private Rectangle GetCloseRect(Rectangle rect)
		{
			// The cross sits one small-icon width in from the right edge and 5 px down, at three
			// quarters of the icon size. With a 16×16 icon and a tab at X=100, W=100, the result
			// is X=184, Y=5, 12×12.
			return new Rectangle(rect.X + rect.Width - SystemInformation.SmallIconSize.Width, rect.Y + 5, SystemInformation.SmallIconSize.Width * 3 / 4, SystemInformation.SmallIconSize.Height * 3 / 4);
		}

		protected override void OnEnter(EventArgs e)
		{
			// Under Mono the focus enters here while TabPages.Clear() removes the page that held it, before the
			// selected index follows.
			if (SelectedIndex < TabCount)
			{
				base.OnEnter(e);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// A full repaint is needed because the hover state is only recomputed inside OnPaint.
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The base selects the clicked tab under Mono (on Windows the native control already has).
			base.OnMouseDown(e);
			if (showclose_button && SelectedIndex >= 0)
			{
				Point point = PointToClient(MousePosition);
				point.Offset(2, -8);
				rectClose = GetCloseRect(GetTabRect(SelectedIndex));
				above = rectClose.Contains(point);
				// A page closes only when the cross is hit, more than one page remains and the
				// selected page is not DefaultPage. Afterwards the last remaining page is
				// selected.
				if (above && base.TabPages.Count > 1 && base.SelectedTab != DefaultPage)
				{
					base.TabPages.Remove(base.SelectedTab);
					// Mono keeps the index of a closed middle page without showing the page now at it; a
					// cleared selection lets the line below show it.
					if (Environment.OSVersion.Platform != PlatformID.Win32NT && base.SelectedIndex == base.TabPages.Count - 1)
					{
						base.SelectedIndex = -1;
					}
					base.SelectedIndex = base.TabPages.Count - 1;
				}
			}
		}

		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle displayRectangle = base.DisplayRectangle;
				// The page area is widened by 4 px on every side.
				return new Rectangle(displayRectangle.Left - 4, displayRectangle.Top - 4, displayRectangle.Width + 8, displayRectangle.Height + 8);
			}
		}

		private void tabMenu_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Once these styles are set, the control paints through OnPaint rather than native tab
			// drawing.
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, value: true);
			UpdateStyles();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 33554432;
                return createParams;
			}
		}
	}
}
