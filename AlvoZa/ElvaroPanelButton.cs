/*
 * Draws a Label-based button as a filled rounded rectangle with a light grey outline and centred
 * text, painting it in its own Paint handler. Mouse enter and leave start a background task that
 * steps the fill colour between NormalColor and OverColor, and each step is pushed onto the UI
 * thread through DelegateUpdate. Mouse down and up only switch the state that shifts the text by
 * one pixel. The fill always comes from the shared _CurDrawColor field: the fade and the
 * NormalColor setter write it, and Paint reads it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AlvoZa
{
    /// <summary>
    /// 资源面板关闭按钮
    /// </summary>
    public class ElvaroPanelButton : Label
    {
        /// <summary>
        /// 资源面板关闭按钮
        /// </summary>
        public ElvaroPanelButton()
        {
            // AutoSize is off so the control keeps the size it is given, because the text is
            // centred inside Width and Height rather than the control being sized to the text.
            AutoSize = false;
            BackColor = Color.Transparent;
            // User painting with double buffering, and all painting done in WM_PAINT, lets the
            // many Invalidate calls of a colour fade redraw the control without flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            RegisterEvent();
        }

        #region 属性

        private Color _NormalColor = Color.FromArgb(250, 250, 250);
        private Color _OverColor = Color.FromArgb(210, 210, 210);
        private Color _DownColor = Color.FromArgb(195, 195, 195);
        /// <summary>
        /// This is the colour actually used for the fill. It starts equal to the normal colour and
        /// is then changed by each fade step and by the NormalColor setter.
        /// </summary>
        private Color _CurDrawColor = Color.FromArgb(250, 250, 250);
        /// <summary>
        /// 按钮普通状态颜色
        /// </summary>
        [Category("自定义属性"), Description("按钮普通状态颜色")]
        public Color NormalColor
        {
            get { return _NormalColor; }
            set
            {
                _NormalColor = value;
                // The setter also resets the current fill so the new normal colour shows at once,
                // while a new OverColor only appears at the next mouse enter.
                _CurDrawColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 鼠标经过颜色
        /// </summary>
        [Category("自定义属性"), Description("鼠标经过颜色")]
        public Color OverColor
        {
            get { return _OverColor; }
            set
            {
                _OverColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 鼠标按下颜色
        /// </summary>
        [Category("自定义属性"), Description("鼠标按下颜色")]
        public Color DownColor
        {
            get { return _DownColor; }
            set
            {
                _DownColor = value;
                Invalidate();
            }
        }

        private string _Content;
        /// <summary>
        /// 内容
        /// </summary>
        [Category("自定义属性"), Description("内容")]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; Invalidate(); }
        }

        /// <summary>
        /// DrawRoundRect uses this value as the side of each corner's arc box, so the visible
        /// corner curve has half this radius.
        /// </summary>
        private int _Radius = 5;
        /// <summary>
        /// 圆角弧度
        /// </summary>
        [Category("自定义属性"), Description("圆角弧度")]
        public int Radius
        {
            get { return _Radius; }
            set { _Radius = value; Invalidate(); }
        }

        private Font _ContentFont = new Font("Microsoft YaHei", 10);
        /// <summary>
        /// 字体
        /// </summary>
        [Category("自定义属性"), Description("字体")]
        public Font ContentFont
        {
            get { return _ContentFont; }
            set { _ContentFont = value; Invalidate(); }
        }
        #endregion

        #region 实现

        /// <summary>
        /// Only Down changes the drawing, by offsetting the text one pixel; MouseUp sets the state
        /// back to Hover.
        /// </summary>
        MouseState _CurMouseState;
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            Paint += (s, e) =>{
                var g = e.Graphics;
                // The text is centred by its measured size. For example, on an 80x30 button, text
                // measuring 40x20 is drawn at (20,5), or at (21,6) while the button is pressed.
                var measure = g.MeasureString(_Content, _ContentFont);
                var myPoint = new PointF((Width - measure.Width) / 2, (Height - measure.Height) / 2);
                switch (_CurMouseState){
                    case MouseState.Down:
                        myPoint.X += 1;
                        myPoint.Y += 1;
                        break;
                }
                // The background shape is painted before the text so the text stays on top of the
                // fill.
                Draw(g, ClientRectangle, _Radius, _CurDrawColor);
                using (var cbr = new SolidBrush(ForeColor))
                {
                    g.DrawString(_Content, _ContentFont, cbr, myPoint);
                }
            };
            MouseEnter += (s, e) =>{
                // Entering fades from the normal colour to the hover colour, and leaving (below)
                // fades back the other way.
                ChangeColor(_NormalColor, _OverColor);
            };
            MouseLeave += (s, e) =>{
                ChangeColor(_OverColor, _NormalColor);
            };
            MouseDown += (s, e) =>{
                _CurMouseState = MouseState.Down;
                Invalidate();
            };
            MouseUp += (s, e) => {
                _CurMouseState = MouseState.Hover;
                Invalidate();
            };
        }

        /// <summary>
        /// 切换背景色
        /// </summary>
        /// <param name="startColor"></param>
        /// <param name="endColor"></param>
        private void ChangeColor(Color startColor, Color endColor)
        {
            // The fade loop runs on a task so the mouse handlers return at once. Each step is
            // still run on the control's thread through DelegateUpdate.
            Task.Factory.StartNew(() =>
            {
                Thread.CurrentThread.IsBackground = true;
                // Each channel moves one fiftieth of its difference per step. For example, red
                // going from 250 to 210 changes by -0.8 per step.
                float deltaA = (endColor.A - startColor.A) / 50.0f;
                float deltaR = (endColor.R - startColor.R) / 50.0f;
                float deltaG = (endColor.G - startColor.G) / 50.0f;
                float deltaB = (endColor.B - startColor.B) / 50.0f;
                int count = 0;
                // The loop applies steps 1 to 49, so the last colour is start + (int)(delta*49).
                // In the 250 to 210 example this is 250 - 39 = 211.
                while (++count < 50)
                {
                    DelegateUpdate(() =>
                    {
                        _CurDrawColor = Color.FromArgb(startColor.A + (int)(deltaA * count), startColor.R + (int)(deltaR * count), startColor.G + (int)(deltaG * count), startColor.B + (int)(deltaB * count));
                        Invalidate();
                        // Invoke waits until the step finishes, so this pause of about 2 ms also
                        // sets the pace of the background loop.
                        Thread.Sleep(2);
                    });
                }
            });
        }

        /// <summary>
        /// 在界面线程上执行
        /// </summary>
        /// <param name="mi"></param>
        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                // Invoke blocks the fade task until mi has run on the thread that owns the
                // control. Any exception is caught and dropped, so a failed step neither stops nor
                // faults the task.
                Invoke(mi);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制按钮
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rectangle"></param>
        /// <param name="radius"></param>
        /// <param name="color"></param>
        private void Draw(Graphics g, Rectangle rectangle, int radius, Color color)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Width is reduced by 2 and height by 1 so the outline, which is drawn on the edge of
            // the path, stays inside the client area.
            var drawPath = DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - 2, rectangle.Height - 1, radius);
            using (var cbr = new SolidBrush(color))
            {
                //填充背景
                g.FillPath(cbr, drawPath);
                g.DrawPath(Pens.LightGray, drawPath);
            }
        }

        /// <summary>
        /// 绘制一个圆角矩形
        /// </summary>
        /// <param name="x">开始点x轴坐标</param>
        /// <param name="y">开始点y轴坐标</param>
        /// <param name="width">圆角矩形宽度</param>
        /// <param name="height">圆角矩形高度</param>
        /// <param name="radius">内部圆角弧度度数(5)</param>
        /// <returns></returns>
        public GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            // The path adds four corner arcs clockwise from the top-left; GraphicsPath joins them
            // with straight lines, and CloseAllFigures adds the left edge. The right and bottom
            // arcs are placed from width and height alone, so the shape fits only when x and y are
            // 0, as they are in Draw. Example: width 78, height 29 and radius 5 give 5x5 arc boxes
            // at (0,0), (73,0), (73,24) and (0,24).
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }
        #endregion

    }
}
