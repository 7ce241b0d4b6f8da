using System.ComponentModel;
using System.Drawing;

namespace AlvoZa
{
    /// <summary>
    /// 单选组标签：同一容器内GroupTag相同的标签中最多一个被选中
    /// </summary>
    public class ElvaroGroupLabel : ElvaroLabelButton
    {
        public ElvaroGroupLabel()
        {
            // These run after the handlers of ElvaroLabelButton, so a selected label keeps its
            // selected colours while hovered or pressed.
            MouseEnter += (s, e) => ShowState(true);
            MouseDown += (s, e) => ShowState(true);
            MouseLeave += (s, e) => ShowState(false);
            Click += (s, e) => Selected = true;
        }

        [Category("外观"), Description("选中时背景颜色")]
        public Color BackColorSelected { get; set; }

        [Category("外观"), Description("文字颜色")]
        public Color ForeColorNormal { get; set; }

        [Category("外观"), Description("鼠标进入时文字颜色")]
        public Color ForeColorMouseEnter { get; set; }

        [Category("外观"), Description("选中时文字颜色")]
        public Color ForeColorSelected { get; set; }

        /// <summary>
        /// 所在组标签
        /// </summary>
        [Category("数据"), Description("所在组标签")]
        public string GroupTag { get; set; }

        [Category("外观"), Description("被选中的图片")]
        public Image ImageSelected { get; set; }

        [Category("外观"), Description("正常状态的图片")]
        public Image ImageUnSelected { get; set; }

        private bool _Selected = false;
        /// <summary>
        /// 是否被选中
        /// </summary>
        [Category("数据"), Description("是否被选中")]
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                // Returning when nothing changes also ends the peer loop: a peer that is already
                // unselected returns here at once, so clearing peers never recurses further than
                // one level.
                if (value == _Selected)
                {
                    return;
                }
                _Selected = value;
                ShowState(false);
                // Only a label that becomes selected clears its peers. A label with no parent
                // changes only its own look.
                if (!value || Parent == null)
                {
                    return;
                }
                //取消同组其它标签
                foreach (var item in Parent.Controls)
                {
                    var ctrl = item as ElvaroGroupLabel;
                    // Only direct siblings in the same parent count. Tags are compared with string
                    // equality, so labels whose GroupTag is null form one group with each other.
                    if (ctrl != null && ctrl != this && ctrl.GroupTag == GroupTag)
                    {
                        ctrl.Selected = false;
                    }
                }
            }
        }

        private void ShowState(bool mouseOver)
        {
            // Selection takes priority over hover. The image follows selection alone and ignores
            // the mouse.
            BackColor = _Selected ? BackColorSelected : mouseOver ? BackColorMouseEnter : BackColorNormal;
            ForeColor = _Selected ? ForeColorSelected : mouseOver ? ForeColorMouseEnter : ForeColorNormal;
            Image = _Selected ? ImageSelected : ImageUnSelected;
        }
    }
}
