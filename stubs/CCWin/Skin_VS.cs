// Stand-in for the CSkin (CCWin) skin library, which no package registry serves: a plain Form
// that takes the caption and border properties the project's forms set.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class Skin_VS : Form
    {
        public Color BorderColor { get; set; }

        public Color InnerBorderColor { get; set; }

        public Color CaptionBackColorTop { get; set; }

        public Color CaptionBackColorBottom { get; set; }

        public Font CaptionFont { get; set; }

        public int CaptionHeight { get; set; }

        public Point ControlBoxOffset { get; set; }

        public bool ShowDrawIcon { get; set; }

        public bool Special { get; set; }
    }
}
