/*
 * Extends TextBox to paint its own border and a gray placeholder text over the native drawing. The
 * mouse move and leave overrides record whether the pointer is over the box. After base handling
 * of message 0xF, WndProc draws on the whole-window device context from GetWindowDC. It draws a
 * two-pixel rectangle in HotColor or BorderColor, then EmptyTextTip when the box is unfocused and
 * empty. The border colour follows the hover flag only at the next such paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace GaltaRio.Buttons
{
    public class ElvaroTextBox : TextBox
    {
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Set by OnMouseMove and cleared by OnMouseLeave; only WndProc reads it.
        /// </summary>
        private Boolean _IsMouseOver = false;
        private Color _BorderColor = Color.SkyBlue;
        private Color _HotColor = SystemColors.Highlight;
        private String _EmptyTextTip;
        private Boolean _DrawBorder = true;
        private Font _EmptyTextTipFont = new Font("宋体", 10, FontStyle.Regular);

        [Category("外观"), Description("获得或设置控件的边框颜色")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        [Category("外观"), Description("获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效")]
        public Color HotColor
        {
            get { return _HotColor; }
            set { _HotColor = value; }
        }

        [Category("外观"), Description("设置水印文字")]
        public string EmptyTextTip
        {
            get { return _EmptyTextTip; }
            set { _EmptyTextTip = value; }
        }

        [Category("外观"), Description("是否绘制边框")]
        public bool DrawBorder
        {
            get { return _DrawBorder; }
            set { _DrawBorder = value; }
        }

        [Category("外观"), Description("设置水印文字的字体")]
        public Font EmptyTextTipFont
        {
            get { return _EmptyTextTipFont; }
            set { _EmptyTextTipFont = value; }
        }

        public ElvaroTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _IsMouseOver = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _IsMouseOver = false;
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the border and the placeholder are drawn over
            // whatever the native control just painted.
            base.WndProc(ref m);
            if (m.Msg == 0xF)
            {
                // GetWindowDC covers the whole window, including its non-client edge. That is why
                // the rectangle starts at (0,0) and spans Width and Height and not the client
                // area.
                IntPtr hDC = GetWindowDC(m.HWnd);
                if (hDC.ToInt32() == 0)
                {
                    // When no DC is returned, nothing is drawn and there is nothing to release.
                    return;
                }

                Graphics g = Graphics.FromHdc(hDC);
                Pen p = new Pen(_BorderColor, 2);
                if (_IsMouseOver) p.Color = _HotColor;
                else p.Color = _BorderColor;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (_DrawBorder) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                p.Dispose();

                // The placeholder appears only when the box is unfocused, Text is empty and the
                // tip is non-empty. Focusing or typing hides it at the next repaint.
                if (!Focused && Text.Length == 0 && !string.IsNullOrEmpty(_EmptyTextTip))
                {
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                    if (RightToLeft == RightToLeft.Yes)
                    {
                        flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
                    }
                    // Multiline boxes draw the tip from the point (0,13) rather than centring it
                    // vertically in ClientRectangle.
                    if (Multiline)
                        TextRenderer.DrawText(g, _EmptyTextTip, _EmptyTextTipFont, new Point(0, 13), Color.Gray, flags);
                    else
                        TextRenderer.DrawText(g, _EmptyTextTip, _EmptyTextTipFont, ClientRectangle, Color.Gray, flags);
                }
                g.Dispose();
                m.Result = IntPtr.Zero;
                // The DC is released only after the Graphics drawn on it has been disposed.
                ReleaseDC(m.HWnd, hDC);
            }
        }
    }
}
