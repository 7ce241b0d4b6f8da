// Stand-in for the CSkin (CCWin) skin library: a plain CheckBox that takes the skin properties the
// login form sets.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinCheckBox : CheckBox
    {
        public ControlState ControlState { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public Image SelectedNormlBack { get; set; }

        public Image SelectedMouseBack { get; set; }

        public Image SelectedDownBack { get; set; }
    }
}
