/*
 * Derives from Panel and adds nothing, so it acts as a plain Panel.
 */
using System.Windows.Forms;

namespace AlvoZa
{
    /// <summary>
    /// 下载控件
    /// </summary>
    public class ElvaroDownloadButton : Panel 
    {
        public ElvaroDownloadButton()
        { 
        }
    }
}
