/*
 * Builds a radio option from a panel holding a stretched PictureBox icon and a text label, and
 * lays both out from the panel's size whenever it changes. A click on the panel, the icon or the
 * label selects this option. It then clears Selected on sibling ElvaroPanelRadio controls in the
 * same parent that have an equal GroupTag. The icon shows ImageSelected while the option is
 * selected, ImageOver while the pointer is over an unselected option, and ImageUnSelected after
 * the pointer leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvoZa
{
    /// <summary>
    /// 单选组件
    /// </summary>
    public class ElvaroPanelRadio : Panel
    {
        /// <summary>
        /// 单选组件
        /// </summary>
        public ElvaroPanelRadio()
        {
            // The children are created before RegisterEvent so their events can be wired up. Their
            // sizes and positions are set only by the SizeChanged handler.
            _Image = new PictureBox()
            {
                SizeMode = PictureBoxSizeMode.StretchImage
            };
            _Label = new Label()
            {
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("Microsoft YaHei", 10),
            };
            Controls.Add(_Image);
            Controls.Add(_Label);
            RegisterEvent();
        }

        /// <summary>
        /// 图标
        /// </summary>
        PictureBox _Image;
        /// <summary>
        /// 文字标签
        /// </summary>
        Label _Label;

        #region 属性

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
                // Equal values return early, so setting the same value does not reload the image.
                // Unlike ClickMe, this setter does not clear the other options in the group.
                if (value == _Selected)
                {
                    return;
                }
                _Selected = value;
                _Image.Image = _Selected ? ImageSelected : ImageUnSelected;
            }
        }


        /// <summary>
        /// 所在组标签
        /// </summary>
        [Category("数据"), Description("所在组标签")]
        public string GroupTag { get; set; }

        private Image _ImageUnSelected;
        /// <summary>
        /// 正常状态的图片
        /// </summary>
        [Category("外观"), Description("正常状态的图片")]
        public Image ImageUnSelected
        {
            get { return _ImageUnSelected; }
            set
            {
                _ImageUnSelected = value;
                // The new image is shown at once, unless the radio is currently selected.
                _Image.Image = _Selected ? ImageSelected : value;
            }
        }
        /// <summary>
        /// 被选中的图片
        /// </summary>
        [Category("外观"), Description("被选中的图片")]
        public Image ImageSelected { get; set; }

        /// <summary>
        /// 鼠标略过的图片
        /// </summary>
        [Category("外观"), Description("鼠标略过的图片")]
        public Image ImageOver { get; set; }


        private string _Description;

        /// <summary>
        /// 文字
        /// </summary>
        [Category("数据"), Description("文字")]
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                _Label.Text = value;
            }
        }

        #endregion

        #region 实现

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            // The same handlers are attached to the panel and to both children, because a click or
            // hover over a child does not raise the panel's own event.
            Click += ClickMe;
            _Image.Click += ClickMe;
            _Label.Click += ClickMe;
            MouseEnter += MouseEnterMe;
            _Image.MouseEnter += MouseEnterMe;
            _Label.MouseEnter += MouseEnterMe;
            MouseLeave += MouseLeaveMe;
            _Image.MouseLeave += MouseLeaveMe;
            _Label.MouseLeave += MouseLeaveMe;
            SizeChanged += (s, e) =>
            {
                // The icon is a square two thirds of the panel's height. For example, a 200x30
                // panel gives a 20x20 icon at (10,5) and a 160x20 label at (33,5).
                _Image.Size = new Size(Height * 2 / 3, Height * 2 / 3);
                _Image.Location = new Point(10, Height / 6);

                _Label.Size = new Size(Width - _Image.Width - 20, Height * 2 / 3);
                _Label.Location = new Point(_Image.Right + 3, _Image.Top);
            };
        }

        private void MouseEnterMe(object sender, EventArgs e)
        {
            if (Selected)
            {
                return;
            }
            // The hover image is skipped while the option is selected, so the selected image stays
            // visible.
            _Image.Image = ImageOver;
        }
        private void MouseLeaveMe(object sender, EventArgs e)
        {
            if (Selected)
            {
                return;
            }
            _Image.Image = ImageUnSelected;
        }

        /// <summary>
        /// 被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMe(object sender, EventArgs e)
        {
            // An already selected option ignores the click, so clicking it again can never
            // deselect it.
            if (Selected)
            {
                return;
            }
            // This option is marked selected before its siblings are cleared.
            Selected = true;
            //取消同组其它按钮
            foreach (var item in Parent.Controls)
            {
                // GroupTag values are compared as strings, so options whose tags are both null
                // form one group. Parent must not be null when this runs.
                var ctrl = item as ElvaroPanelRadio;
                if (ctrl != null && ctrl != this && ctrl.GroupTag == GroupTag)
                {
                    ctrl.Selected = false;
                }
            }
        }

        /// <summary>
        /// 添加点击事件
        /// </summary>
        /// <param name="action"></param>
        public void AddClickEvent(EventHandler action)
        {
            // These handlers run after ClickMe, which was subscribed first in the constructor, so
            // they see Selected already true for a newly selected option. Sender is whichever of
            // the three controls was clicked.
            Click += action;
            _Image.Click += action;
            _Label.Click += action;
        }
        #endregion
    }
}
