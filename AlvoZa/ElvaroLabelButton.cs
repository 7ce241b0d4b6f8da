/*
 * Turns a Label into a hover-and-press button by swapping its BackColor among three colors
 * editable in the designer. The constructor wires mouse handlers that apply the enter, down and
 * leave colors as the pointer moves over the control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AlvoZa
{
    /// <summary>
    /// 主要用在图片按钮上（比如“下一首”、“播放音乐”等等的控件）
    /// </summary>
    public class ElvaroLabelButton : Label
    {
        /// <summary>
        /// Applied only on MouseLeave, so before the first hover the label shows its ordinary
        /// BackColor.
        /// </summary>
        [Category("外观"), Description("背景颜色")]
        public Color BackColorNormal
        {
            get;
            set;
        }

        [Category("外观"), Description("鼠标进入时背景颜色")]
        public Color BackColorMouseEnter
        {
            get;
            set;
        }

        [Category("外观"), Description("鼠标按下时背景颜色")]
        public Color BackColorMouseDown
        {
            get;
            set;
        }

        public ElvaroLabelButton()
        {
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            MouseEnter += new EventHandler((object s, EventArgs e)=> {
                this.BackColor = BackColorMouseEnter;
            });

            // No MouseUp handler exists, so the pressed color stays after release until the
            // pointer leaves.
            MouseDown += new MouseEventHandler((object s, MouseEventArgs e) =>
            {
                this.BackColor = BackColorMouseDown;
            });

            MouseLeave += new EventHandler((object s, EventArgs e) =>
            {
                this.BackColor = BackColorNormal;
            });
        }
    }
}
