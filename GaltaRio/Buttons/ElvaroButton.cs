/*
 * Turns a PictureBox into an image button that swaps its Image among caller-supplied pictures for
 * the normal, hover, pressed, disabled and selected looks. The constructor wires the four mouse
 * handlers, and each of them changes the picture only while the control is Enabled. Enable and
 * Disable flip Enabled and show the matching picture. Selected adds group behaviour: selecting one
 * button deselects every sibling under the same Parent that has an equal GroupId.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GaltaRio.Buttons
{
    public class ElvaroButton : PictureBox
    {
        /// <summary>
        /// Backing field for Selected; MouseLeave reads it to choose between SelectedImage and
        /// NormalImage.
        /// </summary>
        private bool _Selected;

        [Category("外观"), Description("获得或设置控件的普通状态的背景图片")]
        public Image NormalImage { get; set; }

        [Category("外观"), Description("获得或设置控件的鼠标进入状态的背景图片")]
        public Image EnterImage { get; set; }

        [Category("外观"), Description("获得或设置控件的鼠标按下状态的背景图片")]
        public Image DownImage { get; set; }

        [Category("外观"), Description("获得或设置控件不可用状态的背景图片,调用Disable方法有效")]
        public Image DisabledImage { get; set; }

        [Category("外观"), Description("获得或设置控件选中状态的背景图片")]
        public Image SelectedImage { get; set; }

        [Category("属性"), Description("所在组的button中，最多允许一个button的Selected属性为true")]
        public String GroupId { get; set; }

        [Category("属性"), Description("是否选中状态")]
        public Boolean Selected
        {
            get { return _Selected; }
            set
            {
                // The early return ends the recursion below. A sibling that is already false
                // returns at once, and one that was true is set false without entering the loop.
                if (value == _Selected) return;
                _Selected = value;
                Image = _Selected ? SelectedImage : NormalImage;
                if (_Selected && this.Parent != null)
                {
                    foreach (object item in this.Parent.Controls)
                    {
                        var q = item as ElvaroButton;
                        // GroupId is compared with string ==, so buttons whose GroupId is null on
                        // both sides count as one group. Only direct children of the same Parent
                        // are searched.
                        if (q != null && q != this && q.GroupId == GroupId) q.Selected = false;
                    }
                }
            }
        }

        public ElvaroButton()
        {
            // Lets the control take focus, which a PictureBox does not do by default.
            SetStyle(ControlStyles.Selectable, true);
            SizeMode = PictureBoxSizeMode.StretchImage;
            BackColor = System.Drawing.Color.Transparent;
            MouseEnter += new EventHandler(PbButton_MouseEnter);
            MouseLeave += new EventHandler(PbButton_MouseLeave);
            MouseDown += new MouseEventHandler(PbButton_MouseDown);
            MouseUp += new MouseEventHandler(PbButton_MouseUp);
        }

        public void PbButton_MouseEnter(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                Image = EnterImage;
            }
        }

        /// <summary>
        /// Leaving restores SelectedImage on a selected button and NormalImage on the others.
        /// </summary>
        public void PbButton_MouseLeave(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                Image = _Selected ? SelectedImage : NormalImage;
            }
        }

        public void PbButton_MouseDown(Object sender, MouseEventArgs e)
        {
            if (Enabled && e.Button == MouseButtons.Left)
            {
                Image = DownImage;
            }
        }

        public void PbButton_MouseUp(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                // Releasing the mouse shows the hover picture, because the pointer is still over
                // the control.
                Image = EnterImage;
            }
        }

        public void Enable()
        {
            Enabled = true;
            Image = NormalImage;
        }

        public void Disable()
        {
            Enabled = false;
            // Without a DisabledImage, the picture shown last stays on screen while the button is
            // disabled.
            if (DisabledImage != null)
            {
                Image = DisabledImage;
            }
        }
    }
}
