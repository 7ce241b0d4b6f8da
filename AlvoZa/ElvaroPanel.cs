using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvoZa
{
    /// <summary>
    /// 滚动列表面板：子项随鼠标滚轮和自绘滚动条上下滑动
    /// </summary>
    public class ElvaroPanel : Panel
    {
        /// <summary>
        /// 滚动列表面板
        /// </summary>
        public ElvaroPanel()
        {
            // Selectable so that Focus() succeeds and the wheel reaches the panel.
            SetStyle(ControlStyles.Selectable, true);
            _Bar = new Panel()
            {
                BackColor = Color.LightGray,
                Visible = false
            };
            _Bar.MouseDown += (s, e) =>
            {
                _DragY = e.Y;
            };
            _Bar.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && _Bar.Height < Height)
                {
                    // The bar travels Height - bar height while the items travel the whole range.
                    ScrollTo(_Offset + (e.Y - _DragY) * _Range / (Height - _Bar.Height));
                }
            };
            Controls.Add(_Bar);
        }

        /// <summary>
        /// 滚动条
        /// </summary>
        Panel _Bar;
        /// <summary>
        /// 子项已向上移动的距离
        /// </summary>
        int _Offset;
        /// <summary>
        /// 最大滚动距离
        /// </summary>
        int _Range;
        int _DragY;
        /// <summary>
        /// 是否已启用滑动
        /// </summary>
        bool _Active;
        int _ScrollBarWidth = 5;

        #region 属性

        /// <summary>
        /// 滚动条颜色
        /// </summary>
        [Category("外观"), Description("滚动条颜色")]
        public Color ScrollBarColor
        {
            get { return _Bar.BackColor; }
            set { _Bar.BackColor = value; }
        }

        /// <summary>
        /// 滚动条宽度
        /// </summary>
        [Category("外观"), Description("滚动条宽度")]
        public int ScrollBarWidth
        {
            get { return _ScrollBarWidth; }
            set { _ScrollBarWidth = value; UpdateBar(); }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 移除所有子项（保留滚动条），不释放它们
        /// </summary>
        public void ControlsClear()
        {
            SuspendLayout();
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] != _Bar)
                {
                    Controls.RemoveAt(i);
                }
            }
            ResumeLayout();
            _Offset = 0;
            _Range = 0;
            _Active = false;
            UpdateBar();
        }

        /// <summary>
        /// 滚动位置回到顶部
        /// </summary>
        public void Release()
        {
            ScrollTo(0);
        }

        /// <summary>
        /// 子项添加完后计算滚动范围，启用滚轮和滚动条
        /// </summary>
        public void ActiveSlidingEffect()
        {
            // Item bottoms are measured as if the list were at the top.
            int bottom = 0;
            foreach (Control c in Controls)
            {
                if (c != _Bar && c.Bottom + _Offset > bottom)
                {
                    bottom = c.Bottom + _Offset;
                }
            }
            _Range = bottom > Height ? bottom - Height : 0;
            _Active = true;
            ScrollTo(_Offset);
        }

        /// <summary>
        /// 滚动到指定位置，超出范围时取边界
        /// </summary>
        private void ScrollTo(int offset)
        {
            if (offset > _Range) offset = _Range;
            if (offset < 0) offset = 0;
            int delta = offset - _Offset;
            _Offset = offset;
            if (delta != 0)
            {
                SuspendLayout();
                foreach (Control c in Controls)
                {
                    if (c != _Bar)
                    {
                        c.Top -= delta;
                    }
                }
                ResumeLayout();
            }
            UpdateBar();
        }

        /// <summary>
        /// 按滚动位置摆放滚动条，无可滚动内容时隐藏
        /// </summary>
        private void UpdateBar()
        {
            if (_Range <= 0)
            {
                _Bar.Visible = false;
                return;
            }
            // The bar's share of the height is the visible share of the list, 20 px at least.
            int h = Height * Height / (Height + _Range);
            if (h < 20) h = 20;
            _Bar.Bounds = new Rectangle(Width - _ScrollBarWidth, (Height - h) * _Offset / _Range, _ScrollBarWidth, h);
            _Bar.Visible = true;
            _Bar.BringToFront();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One notch (120) moves the list 60 px.
            ScrollTo(_Offset - e.Delta / 2);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A resized list gets its range again.
            if (_Active)
            {
                ActiveSlidingEffect();
            }
        }

        #endregion
    }
}
