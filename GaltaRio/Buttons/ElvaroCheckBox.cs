/*
 * Builds a check box from a PictureBox holding two children: a small picture that shows
 * Res._checked or Res._unchecked, and a Label for the text. Content, ContentFont and ContentColor
 * copy their values onto the label, and Checked swaps the picture. Clicks on the container, the
 * picture or the label all reach one handler that toggles Checked. AddClickEvent lets callers join
 * those same three click events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace GaltaRio.Buttons
{
    public class ElvaroCheckBox : PictureBox
    {
        private PictureBox _PbCheckBox;
        private Label _LbText;

        private String _Content;
        private Font _ContentFont;
        private Color _ContentColor;
        private Boolean _Checked;

        [Category("数据"), Description("选项内容")]
        public String Content
        {
            get { return _Content; }
            set
            {
                // Each of these setters returns early on an equal value. So assigning null here,
                // or Color.Empty to ContentColor, leaves the label as the constructor set it.
                if (_Content == value) return;
                _Content = value;
                _LbText.Text = _Content;
            }
        }

        [Category("数据"), Description("选项文字格式")]
        public Font ContentFont
        {
            get { return _ContentFont; }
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
            get { return _ContentColor; }
            set
            {
                if (_ContentColor == value) return;
                _ContentColor = value;
                _LbText.ForeColor = _ContentColor;
            }
        }

        [Category("数据"), Description("状态是否选中")]
        public Boolean Checked
        {
            get { return _Checked; }
            set
            {
                if (value == _Checked) return;
                _Checked = value;
                _PbCheckBox.Image = _Checked ? Res._checked : Res._unchecked;
            }
        }

        public ElvaroCheckBox()
        {
            InitControls();
            RegisterEvent();
        }

        private void InitControls()
        {
            // The size is set before RegisterEvent attaches the SizeChanged handler, so the first
            // layout uses the fixed child sizes below and not the computed ones.
            Size = new Size(200, 30);
            BackColor = Color.Transparent;
            _PbCheckBox = new PictureBox()
            {
                Size = new Size(25, 25),
                Location = new Point(2, 2),
                SizeMode = PictureBoxSizeMode.StretchImage,
                BackColor = Color.Transparent,
                Image = Res._unchecked
            };
            _LbText = new Label()
            {
                AutoSize = false,
                Size = new Size(165, 25),
                Location = new Point(34, 2),
                Font = this.Font,
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = Color.Transparent
            };
            Controls.Add(_PbCheckBox);
            Controls.Add(_LbText);
        }

        private void RegisterEvent()
        {
            SizeChanged += (s, e) =>
            {
                // The picture stays square and follows the height. For Height 30 and Width 200,
                // the picture is 28 by 28 at (1,1) with Right at 29, and the label is 162 by 28 at
                // (34,1).
                _PbCheckBox.Size = new Size(Height - 2, Height - 2);
                _PbCheckBox.Location = new Point(1, 1);
                _LbText.Size = new Size(Width - _PbCheckBox.Width - 10, Height - 2);
                _LbText.Location = new Point(_PbCheckBox.Right + 5, 1);
            };
            Click += new EventHandler(ElvaroCheckBox_Click);
            // Child controls raise their own Click events. Without these lines, a click on the
            // picture or the label would not toggle the state.
            _PbCheckBox.Click += new EventHandler(ElvaroCheckBox_Click);
            _LbText.Click += new EventHandler(ElvaroCheckBox_Click);
        }

        void ElvaroCheckBox_Click(object sender, EventArgs e)
        {
            Checked = !Checked;
        }


        /// <summary>
        /// These handlers are added after the toggle handler, so when they run for the same click,
        /// Checked already holds its new value.
        /// </summary>
        public void AddClickEvent(EventHandler handler)
        {
            Click += handler;
            _PbCheckBox.Click += handler;
            _LbText.Click += handler;
        }
    }
}
