/*
 * Declares a six-value enum: None, All, or one of four sides.
 */
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace AlvoZa.SForm.SGraphics
{
    public enum RoundStyle
    {
        None,
        All,
        Top,
        Bottom,
        Left,
        Right
    }
}
