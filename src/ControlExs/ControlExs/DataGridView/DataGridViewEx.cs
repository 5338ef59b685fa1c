/*
 * Paints the grid's top-left corner cell and its column header cells in a colour set through
 * HeadersColor instead of the default header style. OnCellPainting fills the cell, draws a gray
 * border and paints the cell's content, while every other cell keeps the base painting.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ControlExs.ControlExs.DataGridView
{
    [ToolboxBitmap(typeof(DataGrid))]
    public class DataGridViewEx : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// Until HeadersColor is set, headers are filled with the default empty Color value.
        /// </summary>
        private Color _colHeaderColor = new Color();
        [Description("获取或设置DataGridView 列头单元格背景颜色"), DefaultValue(typeof(Color))]
        public Color HeadersColor
        {
            get { return _colHeaderColor; }
            set { _colHeaderColor = value; }
        }


        /// <summary>
        /// Row and column index -1 together mark the corner cell; RowIndex -1 alone marks a column
        /// header cell.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);

            //行标题及列标题交接的地方
            if (e.ColumnIndex == -1 && e.RowIndex == -1)
            {
                using (SolidBrush backColorBrush = new SolidBrush(_colHeaderColor))
                {
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    Rectangle borderBounds = e.CellBounds;
                    // Shifting by one pixel up and left puts the rectangle's right and bottom
                    // edges inside the cell, since DrawRectangle draws one pixel past the width
                    // and height.
                    borderBounds.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(Pens.Gray, borderBounds);
                }
                e.PaintContent(e.CellBounds);
                // Handled stops the default header painting from drawing over the custom fill.
                e.Handled = true;
                // The corner also has RowIndex -1, so without this return it would be painted
                // again by the column-header branch.
                return;
            }

            //列标题
            if (e.RowIndex == -1)
            {
                using (SolidBrush backColorBrush = new SolidBrush(_colHeaderColor))
                {
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    Rectangle borderBounds = e.CellBounds;
                    borderBounds.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(Pens.Gray, borderBounds);
                }
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
        }
    }
}
