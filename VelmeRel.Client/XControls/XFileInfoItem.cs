/*
 * Shows one rehabilitation video as a row with its file name, size and upload time; isGray gives
 * the row a light gray background.
 */
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using VelmeRel.Client.Core;
using VelmeRel.Client.Properties;
using VelmeRel.Client.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using VelmeRel.Model;

namespace VelmeRel.Client.XControls
{
    public partial class XFileInfoItem : UserControl
    {
        private TbRehabilitationVideo _Video;
        private bool _IsGray;

        public XFileInfoItem(TbRehabilitationVideo video, bool isGray=false)
        {
            InitializeComponent();
            _Video = video;
            _IsGray = isGray;
            InitUI();
        }
        private void InitUI()
        {
            if (_IsGray)
            {
                this.BackColor = Color.FromArgb(250, 250, 250);
            }
            // The URL is decoded before its file name is taken, so ".../a%20b.mp4" is shown as "a
            // b.mp4".
            lbName.Text = Path.GetFileName(HttpUtility.UrlDecode(_Video.Url));
            lbSize.Text = StringHelper.GetFileSizeString(_Video.FileSize);
            lbDate.Text = _Video.UploadTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

    }
}
