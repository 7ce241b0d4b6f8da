using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GaltaRio.Buttons
{
    /// <summary>
    /// Picture box whose image is clipped to a rounded rectangle, used for avatars.
    /// </summary>
    public class RoundRectPictureBox : PictureBox
    {
        private const int Radius = 6;

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Each corner arc spans a square of twice the radius.
            int d = Radius * 2;
            Rectangle r = ClientRectangle;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(r.X, r.Y, d, d, 180, 90);
                path.AddArc(r.Right - d - 1, r.Y, d, d, 270, 90);
                path.AddArc(r.Right - d - 1, r.Bottom - d - 1, d, d, 0, 90);
                path.AddArc(r.X, r.Bottom - d - 1, d, d, 90, 90);
                path.CloseFigure();
                pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                pe.Graphics.SetClip(path);
                base.OnPaint(pe);
            }
        }
    }
}
