// Stand-in for the CSkin (CCWin) skin library: a progress bar that paints Value as a TrackFore bar
// over TrackBack inside a Border line, and takes the other skin properties the project sets.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinProgressBar : ProgressBar
    {
        public SkinProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Back { get; set; }

        public Image BarBack { get; set; }

        public bool BarGlass { get; set; }

        public int BarRadius { get; set; }

        public RoundStyle BarRadiusStyle { get; set; }

        public RoundStyle RadiusStyle { get; set; }

        public Color Border { get; set; }

        public Color InnerBorder { get; set; }

        public Color TrackBack { get; set; }

        public Color TrackFore { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            int span = Maximum - Minimum;
            int width = span > 0 ? (Width - 2) * (Value - Minimum) / span : 0;
            using (var back = new SolidBrush(TrackBack))
            using (var fore = new SolidBrush(TrackFore))
            using (var pen = new Pen(Border))
            {
                e.Graphics.FillRectangle(back, 1, 1, Width - 2, Height - 2);
                e.Graphics.FillRectangle(fore, 1, 1, width, Height - 2);
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
