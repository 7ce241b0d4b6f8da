/*
 * Declares a click callback that takes no arguments and returns nothing.
 */
using System.Windows.Forms;



namespace AlvoZa.SForm.Theme
{
    public delegate void ClickHandler();

}
