/*
 * Builds a radio button on a Panel from a PictureBox showing one of three Res images and a Label
 * carrying the text. A click on the panel, the picture or the label sets Checked to true. Checking
 * one button unchecks every sibling under the same Parent with an equal GroupId, so at most one
 * per group stays checked. Grayed clears the checked state and shows the disabled picture. It also
 * makes the Checked setter ignore every assignment until Grayed is false again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace GaltaRio.Buttons
{
    public class ElvaroRadioButton : Panel
    {
        private PictureBox _PbRadio;
        private Label _LbText;

        private Boolean _Checked;
        private Boolean _Grayed;

        private String _Content;
        private Font _ContentFont;
        private Color _ContentColor;
        
        [Category("数据"), Description("状态是否选中")]
        public Boolean Checked
        {
            get { return _Checked; }
            set
            {
                // While the button is grayed, every assignment is dropped, including false.
                // Repeated values also return early, which ends the recursion when siblings are
                // unchecked.
                if (_Grayed || value == _Checked) return;
                _Checked = value;
                if (_Checked)
                {
                    _PbRadio.Image = Res.radio_checked;
                    if (this.Parent != null)
                    {
                        foreach (object item in this.Parent.Controls)
                        {
                            var q = item as ElvaroRadioButton;
                            // Groups are matched with string ==, so buttons with a null GroupId
                            // form one group, and only direct children of the same Parent are
                            // searched. A grayed sibling ignores this call, but Grayed has already
                            // cleared its state.
                            if (q != null && q != this && q.GroupId == GroupId) q.Checked = false;
                        }
                    }
                }
                else
                {
                    _PbRadio.Image = Res.radio_unchecked;
                }
            }
        }

        [Category("数据"), Description("是否不可用状态")]
        public Boolean Grayed
        {
            get { return _Grayed; }
            set
            {
                if (value == _Grayed) return;
                _Grayed = value;
                // This writes the field directly and bypasses the Checked setter, so siblings are
                // left as they are and no sibling becomes checked in its place.
                if (_Grayed) _Checked = false;
                // Ungraying shows the unchecked picture, and the button stays unchecked until it
                // is clicked or set.
                _PbRadio.Image = _Grayed ? Res.radio_disabled : Res.radio_unchecked;
            }
        }

        [Category("数据"), Description("选项内容")]
        public String Content
        {
            get { return _Content; }
            set
            {
                if (_Content == value) return;
                _Content = value;
                _LbText.Text = _Content;                
            }
        }

        [Category("数据"), Description("选项文字格式")]
        public Font ContentFont
        {
            get { return _ContentFont;  }
            set
            {
                if (_ContentFont == value) return;
                _ContentFont = value;
                _LbText.Font = _ContentFont;
            }
        }

        [Category("数据"), Description("选项文字颜色")]
        public Color ContentColor
        {
            get { return _ContentColor;  }
            set
            {
                if (_ContentColor == value) return;
                _ContentColor = value;
                _LbText.ForeColor = _ContentColor;
            }
        }

        [Category("数据"), Description("所在组的标记")]
        public String GroupId { get; set; }

        public ElvaroRadioButton()
        {
            InitControls();
            RegisterEvent();
        }

        private void InitControls()
        {
            // The size is set before the SizeChanged handler exists, so the child sizes below hold
            // until the size next changes.
            Size = new Size(200, 30);
            _PbRadio = new PictureBox()
            {
                Size = new Size(26, 26),
                Location = new Point(2, 2),
                SizeMode = PictureBoxSizeMode.StretchImage,
                BackColor = Color.Transparent,
                Image = Res.radio_unchecked
            };
            _LbText = new Label()
            {
                AutoSize = false,
                Size = new Size(165, 26),
                Location = new Point(34, 0),
                Font = this.Font,
                TextAlign = ContentAlignment.TopLeft,
                BackColor = Color.Transparent,
            };
            Controls.Add(_PbRadio);
            Controls.Add(_LbText);
        }

        private void RegisterEvent()
        {
            SizeChanged += (s, e) =>
            {
                // For Height 30 and Width 200, the picture is 28 by 26 at (2,2) with Right at 30,
                // and the label is 162 by 26 at (35,2). The picture is two pixels wider than it is
                // tall.
                _PbRadio.Size = new Size(Height - 2, Height - 4);
                _PbRadio.Location = new Point(2, 2);
                _LbText.Size = new Size(Width - _PbRadio.Width - 10, Height - 4);
                _LbText.Location = new Point(_PbRadio.Right + 5, 2);
            };
            Click += new EventHandler(ElvaroRadioButton_Click);
            _PbRadio.Click += new EventHandler(ElvaroRadioButton_Click);
            _LbText.Click += new EventHandler(ElvaroRadioButton_Click);
        }

        void ElvaroRadioButton_Click(object sender, EventArgs e)
        {
            // The value is always true, so clicking a checked button changes nothing. A button can
            // only be unchecked by code or by checking another button in its group.
            Checked = true;
        }
    }
}
