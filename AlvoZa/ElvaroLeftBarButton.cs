using System.ComponentModel;
using System.Drawing;

namespace AlvoZa
{
    /// <summary>
    /// 左侧栏按钮：选中时文字颜色和图标改变
    /// </summary>
    public class ElvaroLeftBarButton : ElvaroTabBarButton
    {
        /// <summary>
        /// 左侧栏按钮
        /// </summary>
        public ElvaroLeftBarButton()
        {
            // A left bar button is always selectable; its page selects it in code.
            CanSelected = true;
        }

        /// <summary>
        /// 选中时文字颜色
        /// </summary>
        [Category("内容"), Description("选中时文字颜色")]
        public Color ColorSelected { get; set; }

        /// <summary>
        /// 选中时图标
        /// </summary>
        [Category("内容"), Description("选中时图标")]
        public Image IcoImageSelect { get; set; }

        protected override void ShowSelected()
        {
            base.ShowSelected();
            lbContent.ForeColor = Selected ? ColorSelected : ContentForeColor;
            lbContent.Image = Selected ? IcoImageSelect : IcoImage;
        }
    }
}
