/*
 * A pop-up menu form whose settings, about and environment-check labels report mouse releases
 * through events for the owner to handle. It draws its own grey border and hides itself when it
 * loses focus.
 */
using VelmeRel.Client.Properties;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeRel.Client.Controls;
using VelmeRel.Tools;
using AlvoZa.SForm.Theme;

namespace VelmeRel.Client.XForms
{
    /// <summary>
    /// 菜单窗口
    /// </summary>
    public partial class XMenuForm : GaltaRio.Forms.NoBorderForm
    {
        public event ClickHandler SettingClick;
        public event ClickHandler EnvirClick;
        public event ClickHandler AboutClick;
        public XMenuForm()
        {
            InitializeComponent();

            RegisterEvent();
        }

        /// <summary>
        /// Must run after InitializeComponent, because the handlers attach to labels created there.
        /// </summary>
        private void RegisterEvent()
        {
            this.Load += (s, e) =>
            {
                // The labels are anchored left and right, so narrowing the form from its designed
                // 95 px narrows them too.
                this.Width =90;
            };

            this.Paint += (s,e) =>
            {
                // Subtracting one keeps the frame inside the client area: a 90-wide form draws it
                // from x 0 to x 89.
                e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
            };

            this.Deactivate += (s, e) =>
            {
                this.Hide();
            };


            // Hover shows grey 220 and press a darker 210. Release restores the hover shade, since
            // the pointer is still over the label.
            lbSetting.MouseEnter += (s, e) => { lbSetting.BackColor = Color.FromArgb(220, 220, 220); };
            lbSetting.MouseLeave += (s, e) => { lbSetting.BackColor = Color.Transparent; };
            lbSetting.MouseDown += (s, e) => { lbSetting.BackColor = Color.FromArgb(210, 210, 210); };
            lbSetting.MouseUp += (s, e) => { lbSetting.BackColor = Color.FromArgb(220, 220, 220); };
            lbSetting.MouseUp += (s, e) => { SettingClick?.Invoke(); };

            lbAbout.MouseEnter += (s, e) => { lbAbout.BackColor = Color.FromArgb(220, 220, 220); };
            lbAbout.MouseLeave += (s, e) => { lbAbout.BackColor = Color.Transparent; };
            lbAbout.MouseDown += (s, e) => { lbAbout.BackColor = Color.FromArgb(210, 210, 210); };
            lbAbout.MouseUp += (s, e) => { lbAbout.BackColor = Color.FromArgb(220, 220, 220); };
            lbAbout.MouseUp += (s, e) => { AboutClick?.Invoke(); };
         
            lbEnvir.MouseEnter += (s, e) => { lbEnvir.BackColor = Color.FromArgb(220, 220, 220); };
            lbEnvir.MouseLeave += (s, e) => { lbEnvir.BackColor = Color.Transparent; };
            lbEnvir.MouseDown += (s, e) => { lbEnvir.BackColor = Color.FromArgb(210, 210, 210); };
            lbEnvir.MouseUp += (s, e) => { lbEnvir.BackColor = Color.FromArgb(220, 220, 220); };
            // Unlike the other items, this one also hides the menu after notifying subscribers.
            lbEnvir.MouseUp += (s, e) => { EnvirClick?.Invoke();this.Hide(); };
        }
    }
}
