/*
 * Builds a rounded-rectangle outline as one closed figure of four corner arcs, which callers can
 * fill, draw or use as a clip region.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// 绘图工具类
    /// </summary>
    public static class GraphicsHelper
    {
        /// <summary>
        /// 圆角矩形路径，与 ElvaroPanelButton.DrawRoundRect 相同：radius 是每个圆角所在正方形的边长
        /// </summary>
        public static GraphicsPath GetRoundRectPath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // Corners run clockwise from the top-left; for rect (0,0,100,50) and radius 20, the
            // top-right square starts at x 80.
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            path.CloseAllFigures();
            return path;
        }
    }
}
