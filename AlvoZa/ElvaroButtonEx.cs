/*
 * Subclasses the Windows Forms Button without adding any behavior or state.
 */
using System.Windows.Forms;

namespace AlvoZa
{
    /// <summary>
    /// 按钮控件
    /// </summary>
    public class ElvaroButtonEx : Button
    {
        public ElvaroButtonEx()
        {
        }
    }
}
