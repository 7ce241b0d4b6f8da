/*
 * Downloads one file with a WebClient into a folder chosen by the download type and draws the
 * progress bar by hand. The constructor builds the client before registering handlers, and the
 * download starts on Load. Type 1 launches the downloaded file and closes this form when that
 * process exits. Type 2 copies the file, with a timestamp added to its name, into the template
 * directory, opens the copy and closes. While a download runs, the close button only cancels it,
 * and the completion handler then closes the form.
 */
using System;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using VelmeRel.Client.Util;
using GaltaRio.Forms;

namespace VelmeRel.Client.XForms
{
    public partial class XDownloadForm : NoBorderForm
    {
        string _Title;
        string _DownloadUrl;
        float _Percentage = 0;
        string _DownloadPath;
        WebClient _WebClient;

        //1 代表电子签名助手 2代表文档模板
        int _DownloadType = 1;

        /// <summary>
        /// Only downloadType 1 or 2 is accepted; any other value throws when the form loads.
        /// </summary>
        public XDownloadForm(string title, string url, int downloadType = 1)
        {
            InitializeComponent();
            this._Title = title;
            this._DownloadUrl = url;
            this._DownloadType = downloadType;

            InitUI();
            // This must run before RegisterEvent, which subscribes to _WebClient events and would
            // fail on a null client.
            InitRes();
            RegisterEvent();
        }

        void InitRes()
        {
            _WebClient = new WebClient();
        }

        void InitUI()
        {
            lbTitle.Text = _Title + " 下载中...";
        }

        void RegisterEvent()
        {
            this.Paint += (s, e) =>
            {
                // Width - 1 and Height - 1 are used because DrawRectangle includes the right and
                // bottom pixel edges.
                e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
            };

            pbClose.Click += (s, e) =>
            {
                // While busy, a click only requests cancellation. When idle, for example after a
                // failure, it closes the form.
                if (_WebClient != null && _WebClient.IsBusy)
                {
                    _WebClient.CancelAsync();
                }
                else
                {
                    Close();
                }
            };

            lbProgress.Paint += (s, e) =>
            {
                Graphics g = e.Graphics;
                // The green fill width scales with the fraction, so 376 px at 0.5 gives 188 px.
                g.FillRectangle(Brushes.Green, 0, 0, (int)(lbProgress.Width * _Percentage), lbProgress.Height);
                g.DrawRectangle(Pens.DarkGray, 0, 0, lbProgress.Width - 1, lbProgress.Height - 1);
            };

            this.Load += (s, e) =>
            {
                Uri url = new Uri(_DownloadUrl);

                // The name comes from the last segment of the raw URL and is decoded below. For
                // example, ".../My%20Tool.exe" is saved as "My Tool.exe".
                string fileName = System.IO.Path.GetFileName(_DownloadUrl);
                string folder = "";
                if (_DownloadType == 1)
                {
                    folder = Program.CurSetting.DriverDownloadPath;
                }
                else if (_DownloadType == 2)
                {
                    folder = Program.CurSetting.WordModelDownloadPath;
                }
                else
                {
                    throw new Exception("out of index");
                }
                string path = System.IO.Path.Combine(folder, HttpUtility.UrlDecode(fileName));
                _DownloadPath = path;
                _WebClient.DownloadFileAsync(url, path);
            };

            _WebClient.DownloadProgressChanged += (s, e) =>
            {
                // ProgressPercentage runs from 0 to 100, so 42 becomes 0.42.
                _Percentage = e.ProgressPercentage / 100F;
                lbProgress.Invalidate();
            };

            _WebClient.DownloadFileCompleted += (s, e) =>
            {
                // Cancellation is checked first, so a cancelled download closes silently rather
                // than showing failure.
                if (e.Cancelled)
                {
                    Close();
                }
                else if (e.Error != null)
                {
                    lbTitle.Text = _Title + " 下载失败！";
                }
                else
                {
                    Finished();

                }
            };
        }

        void Finished()
        {
            // The bar is forced to full in case the last progress event reported less than 100.
            _Percentage = 1;
            lbProgress.Invalidate();
            lbTitle.Text = _Title + " 下载完成！";

            if (_DownloadType == 1)
            {
                // The form stays open until the started process exits. Exited is raised off the UI
                // thread, so the close is marshalled through Invoke.
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(_DownloadPath);
                process.EnableRaisingEvents = true;
                //进程退出时响应代码
                process.Exited += (ss, ee) =>
                {
                    DelegateUpdate(new MethodInvoker(() =>
                    {
                        Close();
                    }));
                };
            }
            else if (_DownloadType == 2)
            {
                //文件名后添加时间戳
                string fileName = System.IO.Path.GetFileNameWithoutExtension(_DownloadPath);
                string extention = System.IO.Path.GetExtension(_DownloadPath);
                // This yields a 14-digit stamp, so repeated downloads of "Template.docx" get
                // distinct copy names.
                string dateTimeStampString = DateTime.Now.ToString("yyyyMMddHHmmss");
                var path = System.IO.Path.Combine(RecordHelper.WordModelDirectoryPath, fileName + dateTimeStampString + extention);

                //将下载文件 拷贝一份到文档模板文件夹
                System.IO.File.Copy(_DownloadPath, path);

                //打开此文件
                System.Diagnostics.Process.Start(path);
                this.Close();
            }

        }

        void DelegateUpdate(MethodInvoker mi)
        {
            // Invoke can throw once the form's handle is gone, for example if the form was already
            // closed; such errors are ignored.
            try
            {
                this.Invoke(mi);
            }
            catch { }
        }

        private void plTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ApiReleaseCapture();
                // This sends a left-button-down on the caption area, so Windows drags the
                // borderless form.
                ApiSendMessage(this.Handle, 0xa1, 0x0002, 0);
            }
        }

        #region win32 apis

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ApiReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool ApiSendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
    }
}
