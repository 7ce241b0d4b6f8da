/*
 * Plain data holder for what one environment check item shows: a name, an icon, a title, an
 * introduction and two button labels.
 */
using System.Drawing;

namespace VelmeRel.Client.XForms.Core
{
    /// <summary>
    /// 环境检测项的显示内容
    /// </summary>
    public class XEnvironmentTheme
    {
        public string ThemeName { get; set; }

        public Image Ico { get; set; }

        public string Title { get; set; }

        public string Introduction { get; set; }

        /// <summary>
        /// 未通过时的按钮文字
        /// </summary>
        public string BtnTextRepair { get; set; }

        /// <summary>
        /// 通过时的按钮文字
        /// </summary>
        public string BtnTextOK { get; set; }
    }
}
