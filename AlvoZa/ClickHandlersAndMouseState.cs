/*
 * Declares two delegates with the same sender/EventArgs signature and a four-value MouseState
 * enum.
 */
using System;
using System.Windows.Forms;

namespace AlvoZa
{
    public delegate void AllClickHandler(object sender, EventArgs e);
    public delegate void ClickAllHandler(object sender, EventArgs e);

    public enum MouseState
    {
        Normal,
        Hover,
        Down,
        Up
    }
}
