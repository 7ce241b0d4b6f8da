// Stand-in for the CSkin (CCWin) skin library: a plain PictureBox.
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinPictureBox : PictureBox
    {
    }
}
