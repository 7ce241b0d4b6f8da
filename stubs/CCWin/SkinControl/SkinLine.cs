// Stand-in for the CSkin (CCWin) skin library: a separator line of LineColor, LineHeight pixels
// thick, across the middle of the control.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinLine : Control
    {
        public SkinLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color LineColor { get; set; }

        public int LineHeight { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(LineColor))
            {
                e.Graphics.FillRectangle(brush, 0, (Height - LineHeight) / 2, Width, LineHeight);
            }
        }
    }
}
