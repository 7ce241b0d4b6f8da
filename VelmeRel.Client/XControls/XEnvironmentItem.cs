/*
 * Shows one runtime-environment entry as a row with an icon, title, intro and a repair button.
 * Clicks on the button are passed on through BtnClick, and SetChecked and SetText set the button's
 * Installed flag and its Content text.
 */
using System.Drawing;
using System.Windows.Forms;
using VelmeRel.Client.Properties;

namespace VelmeRel.Client.XControls
{
    public partial class XEnvironmentItem : UserControl
    {
        public XEnvironmentItem(Image ico, string title, string intro)
        {
            InitializeComponent();
            InitUI(ico, title, intro);
            RegisterEvent();
        }
        private void InitUI(Image ico, string title, string intro)
        {
            pbThumbnai.Image = ico;
            lbName.Text = title;
            lbIntro.Text = intro;
        }

        public event BtnClickHandler BtnClick;

        public void SetChecked(bool hasChecked)
        {
            btnRepair.Installed = hasChecked;
        }
        public void SetText(string text)
        {
            btnRepair.Content = text;
        }

        private void RegisterEvent()
        {
            // With the designer sizes (thumbnail top 14, name height 22, row height 100) the intro
            // moves to top 51 with height 100 − 36 − 15 = 49.
            Load += (s, e) =>
            {
                lbName.Top = pbThumbnai.Top;
                lbIntro.Top = lbName.Bottom + 15;
                lbIntro.Height = Height - lbName.Bottom -15;
            };
            btnRepair.BtnClick += () =>
            {
                if (BtnClick != null)
                    BtnClick();
            };
        }
    }
}
