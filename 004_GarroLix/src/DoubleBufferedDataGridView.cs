/*
 * A DataGridView with double buffering and full user painting turned on, which cuts down flicker
 * when it redraws.
 */
using System.Windows.Forms;

namespace GarroLix
{
    public class DoubleBufferedDataGridView : DataGridView
    {
        public DoubleBufferedDataGridView()
        {
            this.DoubleBuffered = true; // 开启双缓冲
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // UpdateStyles applies the new style bits to the control that already exists.
            this.UpdateStyles();
        }
    }
}
