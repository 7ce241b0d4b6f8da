/*
 * Shows one course as a list row with its name, intro, thumbnail and a download/open button, and
 * drives downloading and launching it. The constructor compares the local and server version
 * numbers to pick the starting button state, and the thumbnail is loaded in the background when
 * the control loads. Pressing the download button checks disk space, then runs GetUpdateUrls on a
 * worker thread; DCallback uses the URLs it stored to start a CourseDownloadFile, and
 * UpdateProgress records the new version when the download finishes. _IsExecuting blocks a second
 * download or a pause until DCallback ends. Every version change is saved through RecordHelper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelmeRel.Client.Core;
using VelmeRel.Client.ZENVOTRO;
using VelmeRel.Client.OssDownload;
using VelmeRel.Client.Properties;
using VelmeRel.Client.Util;
using VelmeRel.ClientTools.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using ToolTip=System.Windows.Forms.ToolTip;

namespace VelmeRel.Client.XControls
{
    public partial class XCourseItem : UserControl
    {
        /// <summary>
        /// Course shown by this row; the parameterized constructor needs it and its Introduction to
        /// be non-null.
        /// </summary>
        public DtoOutCourse Item;

        private LoadState CurState;
        private VelmeRel.Dto.Client.CourseVersion localVersion;
        private VelmeRel.Dto.Client.CourseVersion serverVersion;
        /// <summary>
        /// Created in DCallback; the Cancel handler pauses it.
        /// </summary>
        private CourseDownloadFile _DownloadFile;
        /// <summary>
        /// Written by GetUpdateUrls and read by DCallback, which runs after it on the same worker
        /// thread.
        /// </summary>
        private List<string> _UpdateUrls;
        /// <summary>
        /// True from the start of GetUpdateUrls until DCallback returns; while it is set, Down and
        /// Cancel do nothing.
        /// </summary>
        private bool _IsExecuting;
        private TigerCourseService zenvotroService = new TigerCourseService();

        /// <summary>
        /// Builds the child controls only; Item stays null and no handlers are wired.
        /// </summary>
        public XCourseItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both versions present and equal, e.g. "3" and "3", gives Loaded; "2" against "3" gives
        /// ToBeUpdated; either one missing gives Unload.
        /// </summary>
        public XCourseItem(DtoOutCourse item, VelmeRel.Dto.Client.CourseVersion _serverVersion = null, VelmeRel.Dto.Client.CourseVersion _localVersion = null)
        {
            InitializeComponent();
            Item = item;
            Console.WriteLine("XCourseItem: [{0}]{1}", Item.ID, Item.Name);
            serverVersion = _serverVersion;
            localVersion = _localVersion;
            //判断更新
            if (localVersion == null || serverVersion == null)
            {
                CurState = LoadState.Unload;
            }
            else
            {
                if (localVersion.VersionNumber == serverVersion.VersionNumber)
                {
                    CurState = LoadState.Loaded;
                }
                else
                {
                    CurState = LoadState.ToBeUpdated;
                }
            }
            // A missing local version becomes a record holding only the ID, so later version
            // writes have an object to save.
            if (localVersion == null)
            {
                localVersion = new VelmeRel.Dto.Client.CourseVersion() { ID = Item.ID };
            }
            InitUI();
            RegisterEvent();
        }
        private void InitUI()
        {
            btnInstallOrOpen.SetLoadState(CurState);
            lbName.Text = Item.Name;
            // Only literal <p> and </p> tags are removed; other markup stays in the text.
            lbIntro.Text = Item.Introduction.Replace("<p>", "").Replace("</p>", "");
            // The label shows one short line, so the tooltip carries the full intro broken into
            // 50-character lines.
            new ToolTip().SetToolTip(lbIntro, NewlineString(lbIntro.Text, 50));
        }
        /// <summary>
        /// Cuts str into rownum-length pieces and ends each with a newline. For 120 characters and
        /// rownum 50 this gives pieces 0–49, 50–99 and 100–119; an empty string gives an empty
        /// result.
        /// </summary>
        private string NewlineString(string str, int rownum)
        {
            string result = string.Empty;
            int len = str.Length;
            for (int i = 0; i < len; i += rownum)
            {
                string itemStr = ((i + rownum) < len) ? str.Substring(i, rownum) : str.Substring(i);
                result += itemStr + Environment.NewLine;
            }
            return result;
        }

        private void GetThumbnailAsync()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.CurrentThread.IsBackground = true;
                System.Threading.Thread.Sleep(10);

                bool isNeedDownload = true;
                //判断预览图片是否存在，存在->显示
                string fname = Path.Combine(RecordHelper.CourseThumbnailDirectoryPath,  Item.ID+ "_" + Path.GetFileName(Item.Thumbnail));
                if (File.Exists(fname))
                {
                    try
                    {
                        // If the cached file fails to load, isNeedDownload stays true and the file
                        // is downloaded again to the same path.
                        Image image = GlobalFunction.GetBitmapFromMemery(fname);
                        DelegateUpdate(() =>
                        {
                            pbThumbnai.Image = image;
                        });
                        isNeedDownload = false;
                    }
                    catch (Exception e)
                    {
                        LogHelper.Write(String.Format("ModuleName：{0} \r\n Function：{1}\r\n Detail：{2}", "XCourseItem", "GetBitmapFromMemery", e.ToString()));
                    }
                }

                //不存在->下载
                if (isNeedDownload)
                {
                    try
                    {
                        // URLs under this fixed prefix go through
                        // DownloadHelper.DownloadFromAliYunOss; any other URL is fetched with
                        // WebClient.
                        if (Item.Thumbnail.StartsWith("http://download.rehabcloud.example/"))
                        {
                            DownloadHelper.DownloadFromAliYunOss(Item.Thumbnail, fname);
                        }
                        else
                        {
                            System.Net.WebClient wClient = new System.Net.WebClient();
                            wClient.DownloadFile(new Uri(Item.Thumbnail), fname);
                        }
                        // This runs on a pool thread, so the PictureBox is updated on the UI
                        // thread.
                        DelegateUpdate(() =>
                        {
                            pbThumbnai.Image = Image.FromFile(fname);
                        });
                    }
                    catch (Exception e)
                    {
                        LogHelper.Write(String.Format("ModuleName：{0} \r\n Function：{1}\r\n Detail：{2}", "XCourseItem", "DownloadFile", e.ToString()));
                    }
                }
            });
        }
        /// <summary>
        /// Runs mi on the UI thread through Invoke and waits for it to finish. Any exception, for
        /// example from a control whose handle is gone, is swallowed and that update is dropped.
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                this.Invoke(mi);
            }
            catch
            {
            }
        }
        private void RegisterEvent()
        {
            Load += (s, e) =>
            {
                GetThumbnailAsync();
                // With the designer sizes (thumbnail top 14, name height 20, row height 80) the
                // intro moves to top 44 with height 80 − 34 − 15 = 31.
                lbName.Top = pbThumbnai.Top;
                lbIntro.Top = lbName.Bottom + 10;
                lbIntro.Height = Height - lbName.Bottom - 15;
            };
            btnInstallOrOpen.Down += () =>
            {
                if (_IsExecuting)
                    return;
                if (!RecordHelper.HasEnoughCapacity())
                {
                    // The drive named in the warning is the first character of the download path,
                    // e.g. "D" for "D:\...".
                    string driver = Program.CurSetting.DownloadFilePath[0].ToString();
                    MessageBox.Show("硬盘容量不足，请确保" + driver + "盘存在5G以上的剩余空间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnInstallOrOpen.SetLoadState(LoadState.ToBeUpdated);
                    return;
                }
                DGetUpdateUrls dGetUpdateUrls = new DGetUpdateUrls(GetUpdateUrls);
                // BeginInvoke runs GetUpdateUrls on a thread-pool thread, and DCallback then runs
                // on that same thread once it returns.
                dGetUpdateUrls.BeginInvoke(DCallback, null);
            };
            btnInstallOrOpen.Cancel += () =>
            {
                if (_IsExecuting)
                {
                    return;
                }
                // The state changes only when the download reports that it paused.
                if (!_DownloadFile.Pause())
                {
                    return;
                }
                CurState = LoadState.Paused;
                btnInstallOrOpen.SetLoadState(CurState);
            };
            btnInstallOrOpen.Open += () =>
            {
                if (!AccountCheck(true))
                    return;

                try
                {
                    string date = DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
                    // The current local time, as comma-separated year-to-second fields between two
                    // fixed markers, is encrypted to form the first launch argument.
                    string code = InnerCryptHelper.Encrypt("tyg," + date + ",zenvotro", "YOUR_CRYPT_KEY");

                    // The folder is the part of YunBrowserName before its first '_' plus the ID,
                    // e.g. "abc_x" and 7 give <CourseDownloadPath>\abc\7\Start.exe.
                    string filename = Path.Combine(Item.YunBrowserName.Split('_')[0], Item.ID.ToString());
                    string exec = Path.Combine(Program.CurSetting.CourseDownloadPath, filename, "Start.exe");

                    // Arguments are joined with hyphens: code-token-ID.
                    string args = string.Format("{0}-{1}-{2}", code, Program.Token, Item.ID);
                    System.Diagnostics.Process.Start(exec, args);
                }
                catch
                {
                    MessageBox.Show("该课件发生错误，请更新后重新打开！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Any launch failure, such as a missing Start.exe, sends the row back to the
                    // update state.
                    ResumeToUpdateState();
                }
            };
        }

        /// <summary>
        /// Saving VersionNumber as "0" makes the next constructor see a mismatch unless the server
        /// version is also "0", and makes GetUpdateUrls send curv=0.
        /// </summary>
        private void ResumeToUpdateState()
        {
            localVersion.VersionNumber = "0";
            CurState = LoadState.ToBeUpdated;
            btnInstallOrOpen.SetLoadState(CurState);
            RecordHelper.SaveCourseLocalVersion(localVersion);
        }
        private delegate void DGetUpdateUrls();
        private void GetUpdateUrls()
        {
            _IsExecuting = true;
            // A missing local version number is sent to the server as "0".
            string curv = (localVersion == null || localVersion.VersionNumber == null) ? "0" : localVersion.VersionNumber;
            string updatestr = WebHelper.Get(string.Format("http://api.rehabcloud.example/course/getlatesturls?itemid={0}&curv={1}", Item.ID, curv));
            // A null response shows a network warning and leaves _UpdateUrls unset; DCallback
            // still runs afterwards.
            if (updatestr == null)
            {
                MessageBox.Show("对不起，您的网络连接不畅通，请稍后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The response is expected to be a JSON array of URL strings.
            _UpdateUrls = JsonConvert.DeserializeObject<List<string>>(updatestr);
        }
        private void DCallback(IAsyncResult ar)
        {
            if (_UpdateUrls == null)
            {
                _IsExecuting = false;
                return;
            }

            // The config path sits directly in CourseDownloadPath, e.g. "abc7.config";
            // UpdateProgress deletes the same path once the download is complete.
            string filepath = Path.Combine(Program.CurSetting.CourseDownloadPath, Item.YunBrowserName.Split('_')[0] + Item.ID + ".config");
            _DownloadFile = new CourseDownloadFile(Item.YunBrowserName.Split('_')[0] + Item.ID, filepath, _UpdateUrls, UpdateProgress);
            CurState = LoadState.Loading;
            DelegateUpdate(() =>
            {
                btnInstallOrOpen.SetLoadState(CurState);
                btnInstallOrOpen.SetText("信息获取中..");
            });

            // If the download does not start, no target version is recorded.
            if (!_DownloadFile.Start())
            {
                _IsExecuting = false;
                return;
            }

            // Only the target version is saved here; VersionNumber changes once UpdateProgress
            // sees the last file finish.
            localVersion.TargetVersionNumber = serverVersion?.VersionNumber;
            RecordHelper.SaveCourseLocalVersion(localVersion);
            _IsExecuting = false;
        }

        private void UpdateProgress(int finishNum, int totalNum)
        {
            // Float division, so 3 of 8 gives 0.375 and the button shows it in percent format; 0
            // of 0 gives NaN without throwing.
            float percent = (float)finishNum / (float)totalNum;
            DelegateUpdate(() =>
            {
                btnInstallOrOpen.SetPercent(percent);
                btnInstallOrOpen.SetText(percent.ToString("p"));
            });
            if (finishNum == totalNum)
            {
                CurState = LoadState.Loaded; //更新完成，下载完成
                DelegateUpdate(() =>
                {
                    btnInstallOrOpen.SetLoadState(CurState);
                });
                // When no server version was given, the saved local version number becomes null.
                localVersion.VersionNumber = serverVersion?.VersionNumber;
                RecordHelper.SaveCourseLocalVersion(localVersion);

                //删除更新文件（如果存在）
                string filepath = Path.Combine(Program.CurSetting.CourseDownloadPath, Item.YunBrowserName.Split('_')[0] + Item.ID + ".config");
                // Failures while deleting the config file are ignored, and the row still counts as
                // loaded.
                if (File.Exists(filepath))
                {
                    try
                    {
                        File.Delete(filepath);
                    }
                    catch { }
                }
            }
        }


        /// <summary>
        /// Succeeds only when GlobalFunction.CheckLogin does.
        /// </summary>
        private bool AccountCheck(bool isQuery)
        {
            if (!GlobalFunction.CheckLogin())
                return false;

            return true;
        }
    }
}
