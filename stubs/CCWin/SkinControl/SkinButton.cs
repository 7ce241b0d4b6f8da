// Stand-in for the CSkin (CCWin) skin library: a plain Button that takes the skin properties the
// project's controls set.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        public Color BaseColor { get; set; }

        public Color BorderColor { get; set; }

        public Color GlowColor { get; set; }

        public Color MouseBaseColor { get; set; }

        public ControlState ControlState { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }
    }
}
