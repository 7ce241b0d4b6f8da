/*
 * Makes a tab bar button from a panel with one inner label that shows an icon above its text. A
 * mouse press other than a right click, on the panel or the label, raises AllClick and selects the
 * button if it is selectable. Selecting a button clears the other selected buttons in the same
 * parent that share its GroupId. The background image shows the visual state: Res.down while
 * selected, Res.enter while hovered and unselected, and none after the pointer leaves.
 * ShowSelected is the overridable hook for the selected look.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvoZa
{
    /// <summary>
    /// ElvaroTabBar按钮
    /// </summary>
    public class ElvaroTabBarButton:Panel
    {
        /// <summary>
        /// 全局点击事件
        /// </summary>
        public event AllClickHandler AllClick;

        /// <summary>
        /// ElvaroTabBar按钮
        /// </summary>
        public ElvaroTabBarButton()
        {
            // Double-buffered user painting keeps the background image swaps on hover and on
            // selection from flickering.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            Init();
            RegisterEvent();
        }

        /// <summary>
        /// 标签
        /// </summary>
        protected Label lbContent;
        /// <summary>
        /// 初始化组件
        /// </summary>
        void Init()
        {
            BackColor = Color.Transparent;
            BackgroundImageLayout = ImageLayout.Stretch;
            // The label is the only child. Its position and size are set only through IcoLocation
            // and IcoSize, so with neither set it stays at (0,0) with Label's default size.
            lbContent = new Label()
            {
                ImageAlign = ContentAlignment.TopCenter,
                TextAlign = ContentAlignment.BottomCenter,
            };
            Controls.Add(lbContent);
        }

        #region 属性

        /// <summary>
        /// Each backing field mirrors a value pushed into lbContent. The getters return the field,
        /// so changes made directly to lbContent are not reflected in them.
        /// </summary>
        Image _IcoImage;
        /// <summary>
        /// 图标
        /// </summary>
        [Category("内容"), Description("图标")]
        public Image IcoImage
        {  
            get { return _IcoImage; }
            set { _IcoImage = value; lbContent.Image = value; }
        }

        string _Content;
        /// <summary>
        /// 文字内容
        /// </summary>
        [Category("内容"), Description("文字内容")]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; lbContent.Text = value; }
        }

        Font _ContentFont;
        /// <summary>
        /// 文字字体
        /// </summary>
        [Category("内容"), Description("文字字体")]
        public Font ContentFont
        {
            get { return _ContentFont; }
            set { _ContentFont = value; lbContent.Font = value; }
        }

        Color _ContentForeColor;
        /// <summary>
        /// 文字颜色
        /// </summary>
        [Category("内容"), Description("文字颜色")]
        public Color ContentForeColor
        {
            get { return _ContentForeColor; }
            set { _ContentForeColor = value; lbContent.ForeColor = value; }
        }

        /// <summary>
        /// Each button gets a new Guid, which Selected uses to tell this button apart from the
        /// others in its group instead of comparing references.
        /// </summary>
        Guid _Uid = Guid.NewGuid();
        /// <summary>
        /// 编号
        /// </summary>
        public Guid Uid
        {
            get { return _Uid; }
            set { _Uid = value; }
        }

        /// <summary>
        /// 分组编号
        /// </summary>
        [Category("内容"), Description("分组编号")]
        public string GroupId { get; set; }
        /// <summary>
        /// 是否可选
        /// </summary>
        [Category("内容"), Description("是否可选")]
        public bool CanSelected { get; set; }
        bool _Selected = false;
        /// <summary>
        /// 是否选中
        /// </summary>
        [Category("内容"), Description("是否选中")]
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                // While CanSelected is false, setting Selected does nothing at all, so such a
                // button can neither become selected nor be cleared through this setter.
                if (!CanSelected)
                {
                    return;
                }
                if (_Selected == value)
                {
                    return;
                }
               
                _Selected = value;
                // ShowSelected runs for both true and false, but only selecting goes on to clear
                // the group. The false calls made by the loop below therefore stop here and do not
                // recurse.
                ShowSelected();
                if (!value)
                {
                    return;
                }
                //取消同组其它按钮
                foreach (var item in Parent.Controls)
                {
                    var ctrl = item as ElvaroTabBarButton;
                    // Only other buttons that are selectable and currently selected are cleared.
                    // Parent must not be null when Selected is set to true.
                    if (ctrl != null && ctrl.GroupId == GroupId && ctrl.Uid != this.Uid && ctrl.CanSelected && ctrl.Selected)
                    {
                        ctrl.Selected = false;
                    }
                }
            }
        }

        Point _IcoLocation;
        /// <summary>
        /// 内容位置
        /// </summary>
        [Category("内容"), Description("内容位置")]
        public Point IcoLocation
        {
            get { return _IcoLocation; }
            set { _IcoLocation = value; lbContent.Location = value; }
        }

        Size _IcoSize;
        /// <summary>
        /// 内容大小
        /// </summary>
        [Category("内容"), Description("内容大小")]
        public Size IcoSize
        {
            get { return _IcoSize; }
            set { _IcoSize = value; lbContent.Size = value; }
        }
        #endregion

        #region 实现

        /// <summary>
        /// 显示选中状态
        /// </summary>
        protected virtual void ShowSelected()
        {
            // A deselected button loses its background image even while the pointer is still over
            // it, until the next MouseEnter.
            BackgroundImage = _Selected ? Res.down : null;
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            MouseEnter += ElvaroTabBarButton_MouseEnter;
            MouseLeave += ElvaroTabBarButton_MouseLeave;
            MouseDown += ElvaroTabBarButton_MouseDown;
            lbContent.MouseEnter += ElvaroTabBarButton_MouseEnter;
            lbContent.MouseLeave += ElvaroTabBarButton_MouseLeave;
            lbContent.MouseDown += ElvaroTabBarButton_MouseDown;
        }

        #region 外观效果
        private void ElvaroTabBarButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Right clicks are ignored entirely, so neither AllClick nor selection happens for
            // them.
            if (e.Button==MouseButtons.Right)
            {
                return;
            }
            if (AllClick != null)
            {
                // AllClick is raised before selection, and also for buttons that are not
                // selectable. Sender is the panel or lbContent, whichever received the press.
                AllClick(sender, e);
            }
            if (!CanSelected)
            {
                return;
            }
            Selected = true;
        }



        private void ElvaroTabBarButton_MouseEnter(object sender, EventArgs e)
        {
            if (Selected)
            {
                return;
            }
            // The hover image is shown only on unselected buttons, so it never covers the selected
            // image.
            BackgroundImage = Res.enter;
        }

        private void ElvaroTabBarButton_MouseLeave(object sender, EventArgs e)
        {
            if (Selected)
            {
                return;
            }
            BackgroundImage = null;
        }
        #endregion
        #endregion

    }
}
