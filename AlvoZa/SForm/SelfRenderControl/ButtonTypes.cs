/*
 * Declares a delegate that builds a GraphicsPath from a Rectangle, and enums for border shape, bar
 * alignment, mouse operations and button state.
 */
using AlvoZa.SForm.Theme;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace AlvoZa.SForm.SelfRenderControl
{
    public delegate GraphicsPath ButtonForePathGetter(Rectangle rect);

    public enum ButtonBorderType
    {
        Rectangle,
        Ellipse,
    }

    public enum BarButtonAlignmentType
    {
        Left,
        AfterLastTab,
    }

    public enum MouseOperationType
    {
        Move,
        Down,
        Up,
        Hover,
        Leave,
    }

    /// <summary>
    /// Unlike MouseState, this enum ends in PressLeave instead of Up.
    /// </summary>
    public enum ButtonState
    {
        Normal,
        Hover,
        Pressed,
        PressLeave,
    }
}
