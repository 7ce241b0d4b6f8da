/*
 * Shows one rehabilitation entry as a row with up to two downloadable programs, a training one and
 * an optional homework one, each with its own button, progress bar and speed label. Each side runs
 * its own LoadState machine. A click queues the side through the AddToDownloadList event; a later
 * StartToDownload call fetches file URLs on a pool thread, and a RehabDownloadFile then downloads
 * them and reports progress back. On completion the server version number is saved as the local
 * one, and the button then launches the program as an external process. A background task also
 * counts recent prescription records for the homework program.
 */
namespace VelmeRel.Client.Controls
{
    using CCWin.SkinControl;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;
    using VelmeRel.Client.OssDownload;
    using VelmeRel.Dto;
    using VelmeRel.Client.Forms;
    using VelmeRel.ClientTools.Util;
    using VelmeRel.Client.Util;
    using VelmeRel.Client.Core;
    using VelmeRel.Dto.Client;

    /// <summary>
    /// The training and homework sides are handled either by paired Training/Homework members or by
    /// an isTraining flag that defaults to the training side, so a change to one side usually has
    /// to be mirrored on the other.
    /// </summary>
    public class RehabItem : UserControl
    {
        /// <summary>
        /// Stored from the constructor; nothing in this control reads it.
        /// </summary>
        private VelmeRel.Client.Forms.RehabilitationForm mainForm;
        private SkinButton btnHkStart;
        private SkinButton btnMaStart;
        public DtoRehabilitation ItemTraining;
        public DtoRehabilitation ItemHomework;
        private IContainer components = null;

        /// <summary>
        /// Local and server version records per side; comparing their VersionNumber values in the
        /// constructor decides the starting state, and the local record is rewritten and saved
        /// after a download or a failed launch.
        /// </summary>
        private RehabilitationVersion localVersionTraining = null;
        private RehabilitationVersion serverVersionTraining = null;
        private RehabilitationVersion localVersionHomework = null;
        private RehabilitationVersion serverVersionHomework = null;

        /// <summary>
        /// CurState drives the buttons and click handling, while PreState keeps the state computed
        /// at construction so a cancelled queue entry or a failed download start can fall back to
        /// it.
        /// </summary>
        private LoadState CurStateTraining;
        private LoadState PreStateTraining;
        private LoadState CurStateHomework;
        private LoadState PreStateHomework;
        private Label lbTitle;
        private Label lbIntroduction;
        private PictureBox pbThumbnai;
        private Label lbEffectivePrescription;

        /// <summary>
        /// Active downloaders, created in the DCallback methods; Close and the pause branch of the
        /// click handlers stop them.
        /// </summary>
        private RehabDownloadFile _DownloadFileTraining = null;
        private RehabDownloadFile _DownloadFileHomework = null;
        private List<string> _UpdateUrlsTraining = null;
        private List<string> _UpdateUrlsHomework = null;
        private SkinProgressBar pBarHkDownload;
        /// <summary>
        /// Set while URLs are fetched and the download is being started, so clicks during that
        /// window are ignored.
        /// </summary>
        private bool _IsExecutingTraining = false;
        private bool _IsExecutingHomework = false;

        /// <summary>
        /// Raised with this control and the side whenever a side enters the download queue;
        /// RemoveFromDownloadList is raised on cancel, pause, failed start and completion.
        /// </summary>
        public event AddToDownloadListHandler AddToDownloadList;

        public event RemoveFromDownloadListHandler RemoveFromDownloadList;

        /// <summary>
        /// Shared by every instance and bumped by each GetEffectivePrescriptionNumber call, so
        /// successive rows wait 400 ms, 500 ms, 600 ms and so on before querying.
        /// </summary>
        private static int GIndex = 3;
        private SkinLine line;
        private Label lbHkSpeed;
        private Label lbMaSpeed;
        private SkinProgressBar pBarMaDownload;
        private Label lbHorSplit;
        private Label lbMa;
        private Label lbHk;

        public RehabItem(RehabilitationForm _mainForm, DtoRehabilitation _Item, RehabilitationVersion _serverVersion, RehabilitationVersion _localVersion, DtoRehabilitation _ItemHk = null, RehabilitationVersion _serverVersionHk = null, RehabilitationVersion _localVersionHk = null)
        {
            this.InitializeComponent();
            this.mainForm = _mainForm;
            this.ItemTraining = _Item;
            this.localVersionTraining = _localVersion;
            this.serverVersionTraining = _serverVersion;
            this.ItemHomework = _ItemHk;
            this.localVersionHomework = _localVersionHk;
            this.serverVersionHomework = _serverVersionHk;

            // The training side starts as Unload if either version record is missing, Loaded if
            // the two numbers match, and ToBeUpdated otherwise; for example local "3" against
            // server "4" gives ToBeUpdated.
            if (this.localVersionTraining == null || this.serverVersionTraining == null)
            {
                this.CurStateTraining = LoadState.Unload;
            }
            else if (this.localVersionTraining.VersionNumber == this.serverVersionTraining.VersionNumber)
            {
                this.CurStateTraining = LoadState.Loaded;
            }
            else
            {
                this.CurStateTraining = LoadState.ToBeUpdated;
            }
            this.PreStateTraining = this.CurStateTraining;

            if (this.localVersionTraining == null)  //用于首次安装客户端时
            {
                // A fresh record keyed by the item ID lets the completion and failure paths set
                // and save VersionNumber without a null check.
                this.localVersionTraining = new RehabilitationVersion { ID = this.ItemTraining.ID };
            }

            // Without a homework item, the homework states stay at the enum default and InitMe
            // hides that column.
            if (ItemHomework != null)
            {
                if (this.localVersionHomework == null || this.serverVersionHomework == null)
                {
                    this.CurStateHomework = LoadState.Unload;
                }
                else if (this.localVersionHomework.VersionNumber == this.serverVersionHomework.VersionNumber)
                {
                    this.CurStateHomework = LoadState.Loaded;
                }
                else
                {
                    this.CurStateHomework = LoadState.ToBeUpdated;
                }

                this.PreStateHomework = this.CurStateHomework;

                // A missing local homework record is created only when a server record exists to
                // supply the ID; otherwise it stays null and the homework column is hidden.
                if (this.localVersionHomework == null && this.serverVersionHomework != null)  //用于首次安装客户端时
                {
                    this.localVersionHomework = new RehabilitationVersion { ID = this.serverVersionHomework.ID };
                }
            }

            this.InitMe();
            this.RegisterEvent();
        }

        private void RegisterEvent()
        {
            this.btnMaStart.Click += new EventHandler(this.BtnStartTraining_Click);
            this.btnHkStart.Click += new EventHandler(this.BtnStartHomework_Click);
        }

        /// <summary>
        /// Click dispatch by state: Unload, ToBeUpdated or Paused queue the item after a disk-space
        /// check; InDownloadQueue cancels back to PreState; ReadyToDownload begins the asynchronous
        /// URL fetch; Loading stops the downloader and pauses; Loaded launches the program.
        /// </summary>
        private void BtnStartTraining_Click(object sender, EventArgs e)
        {
            if (this._IsExecutingTraining)
            {
                return;
            }
            // Paused re-enters the queue like a new download, so resuming also goes through
            // AddToDownloadList and the owner's scheduling.
            if (this.CurStateTraining == LoadState.Unload || this.CurStateTraining == LoadState.ToBeUpdated || this.CurStateTraining == LoadState.Paused)
            {
                if (!RecordHelper.HasEnoughCapacity())
                {
                    new MessageForm("硬盘容量不足！").ShowDialog();
                    return;
                }
                if (this.AddToDownloadList != null)
                {
                    this.AddToDownloadList(this, RehabItemType.Tarining);
                }
                this.CurStateTraining = LoadState.InDownloadQueue;
                this.UpdateUI();
            }
            else if (this.CurStateTraining == LoadState.InDownloadQueue)
            {
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Tarining);
                }
                // Cancelling from the queue restores the construction-time state, not Paused, even
                // if the side had been paused before it was queued.
                this.CurStateTraining = this.PreStateTraining;
                this.UpdateUI();
            }
            else if (this.CurStateTraining == LoadState.ReadyToDownload)
            {
                // GetUpdateUrlsTraining runs on a thread-pool thread, and DCallbackTraining runs
                // after it on a pool thread, which is why everything downstream updates the UI
                // through DelegateUpdate.
                new DGetUpdateUrlsTraining(this.GetUpdateUrlsTraining).BeginInvoke(new AsyncCallback(this.DCallbackTraining), null);
                this.UpdateUI();
            }
            else if (this.CurStateTraining == LoadState.Loading)
            {
                this._DownloadFileTraining.Stop();
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Tarining);
                }
                this.CurStateTraining = LoadState.Paused;
                this.UpdateUI();
            }
            else if (this.CurStateTraining == LoadState.Loaded)
            {
                Start();
            }
        }

        /// <summary>
        /// Same state dispatch as the training handler, applied to the homework fields and
        /// controls.
        /// </summary>
        private void BtnStartHomework_Click(object sender, EventArgs e)
        {
            if (this._IsExecutingHomework)
            {
                return;
            }
            if (this.CurStateHomework == LoadState.Unload || this.CurStateHomework == LoadState.ToBeUpdated || this.CurStateHomework == LoadState.Paused)
            {
                if (!RecordHelper.HasEnoughCapacity())
                {
                    new MessageForm("硬盘容量不足！").ShowDialog();
                    return;
                }
                if (this.AddToDownloadList != null)
                {
                    this.AddToDownloadList(this, RehabItemType.Homework);
                }
                this.CurStateHomework = LoadState.InDownloadQueue;
                this.UpdateUI(false);
            }
            else if (this.CurStateHomework == LoadState.InDownloadQueue)
            {
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Homework);
                }
                this.CurStateHomework = this.PreStateHomework;
                this.UpdateUI(false);
            }
            else if (this.CurStateHomework == LoadState.ReadyToDownload)
            {
                new DGetUpdateUrlsHomework(this.GetUpdateUrlsHomework).BeginInvoke(new AsyncCallback(this.DCallbackHomework), null);
                this.UpdateUI(false);
            }
            else if (this.CurStateHomework == LoadState.Loading)
            {
                this._DownloadFileHomework.Stop();
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Homework);
                }
                this.CurStateHomework = LoadState.Paused;
                this.UpdateUI(false);
            }
            else if (this.CurStateHomework == LoadState.Loaded)
            {
                this.Start(false);
            }
        }

        /// <summary>
        /// Stops any downloader that has been created; the owner should call this before discarding
        /// the control so no transfer keeps running.
        /// </summary>
        public void Close()
        {
            if (this._DownloadFileTraining != null)
            {
                this._DownloadFileTraining.Stop();
            }
            if (this._DownloadFileHomework != null)
            {
                this._DownloadFileHomework.Stop();
            }
        }

        /// <summary>
        /// Fills the row from the training item and sets up the column layout; it relies on the
        /// states already computed by the constructor.
        /// </summary>
        private void InitMe()
        {
            try  //本地缩略图保存出错
            {
                this.pbThumbnai.Image = RecordHelper.GetRehabilitationThumbnail(ItemTraining);
            }
            catch { }
            this.lbTitle.Text = ItemTraining.Name;
            // The introduction text is split on '#': the first part goes in the label and the
            // second part, or the first when there is no '#', becomes the tooltip; for example
            // "Short#Longer text" shows "Short" and tips "Longer text".
            string[] descr = ItemTraining.Introduction.Split(new char[] { '#' });
            this.lbIntroduction.Text = string.Format("大小：{0}\r\n简介：{1}", ItemTraining.ZipSize, descr[0]);
            string content = NewlineString(descr.Length > 1 ? descr[1] : descr[0], 50);
            ToolTip tp = new ToolTip();
            tp.SetToolTip(this.lbIntroduction, content);

            // The initial button caption maps Loaded, ToBeUpdated and Paused to their own captions
            // and every other state to the download caption.
            this.btnMaStart.Text = (this.CurStateTraining == LoadState.Loaded) ? "打开" : (this.CurStateTraining == LoadState.ToBeUpdated ? "更新" : (this.CurStateTraining == LoadState.Paused ? "继续" : "下载"));
            this.btnHkStart.Text = (this.CurStateHomework == LoadState.Loaded) ? "打开" : (this.CurStateHomework == LoadState.ToBeUpdated ? "更新" : (this.CurStateHomework == LoadState.Paused ? "继续" : "下载"));

            // The designer leaves btnMaStart hidden; when there is no homework side, this branch
            // shows it, moves the training controls into the homework column's positions and hides
            // the homework controls, header labels and split line.
            if (this.ItemHomework == null || this.serverVersionHomework == null)
            {
                this.btnMaStart.Location = this.btnHkStart.Location;
                this.btnMaStart.Show();
                this.pBarMaDownload.Location = this.pBarHkDownload.Location;
                this.lbMaSpeed.Location = this.lbHkSpeed.Location;

                this.lbHorSplit.Hide();

                this.btnHkStart.Hide();
                this.pBarHkDownload.Hide();
                this.lbHkSpeed.Hide();

                this.lbMa.Hide();
                this.lbHk.Hide();
            }

            // The homework column header and the visibility of the prescription-count label depend
            // on the account role type; other role values keep the designer defaults.
            if (Program.CurAccount.RoleType == 2)
            {
                this.lbHk.Text = "扫码作业";
            }

            if (Program.CurAccount.RoleType == 1)
            {
                this.lbHk.Text = "处方资源";
            }

            this.lbEffectivePrescription.Visible = Program.CurAccount.RoleType == 1;
            // The count label is placed right after the title, whose width varies with AutoSize.
            this.lbEffectivePrescription.Left = this.lbTitle.Right + 2;
            this.GetEffectivePrescriptionNumber();
        }

        /// <summary>
        /// Breaks str into pieces of rownum characters, each followed by a newline; with rownum 50,
        /// a 120-character string gives pieces of 50, 50 and 20, and an empty string gives an empty
        /// result.
        /// </summary>
        private string NewlineString(string str, int rownum)
        {
            string rtn = string.Empty;
            int len = str.Length;
            int i = 0;
            while (i < len)
            {
                string subStr = (i + rownum) < len ? str.Substring(i, rownum) : str.Substring(i);
                rtn += subStr + Environment.NewLine;
                i += rownum;
            }
            return rtn;
        }

        /// <summary>
        /// Applies one side's state to its button caption, progress bar and speed label; the first
        /// check is a separate if, so InDownloadQueue matches none of the branches in the else-if
        /// chain.
        /// </summary>
        private void UpdateUI(bool isTraining = true)
        {
            LoadState state = isTraining ? this.CurStateTraining : this.CurStateHomework;
            SkinButton startButton = isTraining ? this.btnMaStart : this.btnHkStart;
            SkinProgressBar downloadBar = isTraining ? this.pBarMaDownload : this.pBarHkDownload;
            Label speedLabel = isTraining ? this.lbMaSpeed : this.lbHkSpeed;

            if (state == LoadState.InDownloadQueue)
            {
                startButton.Text = "取消";
                downloadBar.Hide();
                speedLabel.Show();
                speedLabel.Text = "等待中...";
            }
            // ReadyToDownload and Loading show the pause caption and a placeholder speed text
            // until the first progress callback overwrites it.
            if (state == LoadState.ReadyToDownload || state == LoadState.Loading)
            {
                startButton.Text = "暂停";
                downloadBar.Show();
                speedLabel.Show();

                speedLabel.Text = "获取信息中...";
            }
            else if (state == LoadState.Paused)
            {
                startButton.Text = "继续";
                downloadBar.Show();
                speedLabel.Hide();
            }
            else if (state == LoadState.Unload)
            {
                startButton.Text = "下载";
                downloadBar.Hide();
                // Resetting the bar here means a side that fell back after a failed start shows no
                // leftover progress when it is downloaded again.
                downloadBar.Value = 0;
                speedLabel.Hide();
            }
            else if (state == LoadState.ToBeUpdated)
            {
                startButton.Text = "更新";
                downloadBar.Hide();
                downloadBar.Value = 0;
                speedLabel.Hide();
            }
            else if (state == LoadState.Loaded)
            {
                startButton.Enabled = true;
                startButton.Text = "打开";
                downloadBar.Hide();
                speedLabel.Hide();
            }
        }

        /// <summary>
        /// Progress callback from the downloader, called off the UI thread; progress is a fraction,
        /// so 0.456 becomes bar value 45 after truncation.
        /// </summary>
        private void UpdateProgressTraining(float progress, long speed)
        {
            DelegateUpdate(delegate
            {
                this.pBarMaDownload.Value = (int)(100 * progress);
                this.lbMaSpeed.Text = this.GetSpeedString(speed);
            });

            // Completion is recognised only when the reported progress is exactly 1.
            if (progress == 1f)   //下载完成
            {
                this.CurStateTraining = LoadState.Loaded;
                this.DelegateUpdate(delegate
                {
                    this.UpdateUI();
                });
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Tarining);
                }

                // Saving the server number as the local one is what makes the next construction
                // compare equal and start in the Loaded state.
                localVersionTraining.VersionNumber = serverVersionTraining?.VersionNumber;
                RecordHelper.SaveRehabilitationLocalVersion(localVersionTraining);
            }
        }

        private void UpdateProgressHomework(float progress, long speed)
        {
            DelegateUpdate(delegate
            {
                this.pBarHkDownload.Value = (int)(100 * progress);
                this.lbHkSpeed.Text = this.GetSpeedString(speed);
            });

            if (progress == 1f)   //下载完成
            {
                this.CurStateHomework = LoadState.Loaded;
                this.DelegateUpdate(delegate
                {
                    this.UpdateUI(false);
                });
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Homework);
                }
                localVersionHomework.VersionNumber = serverVersionHomework.VersionNumber;
                RecordHelper.SaveRehabilitationLocalVersion(localVersionHomework);
            }
        }

        /// <summary>
        /// Runs mi synchronously on the UI thread through Control.Invoke; any exception, such as
        /// from a control that is already disposed, is discarded.
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                base.Invoke(mi);
            }
            catch { }
        }

        /// <summary>
        /// Launches the downloaded program, passing a dash-joined argument of a freshly encrypted
        /// time-stamped token, the session token and the item ID; it returns false if another rehab
        /// process is running or the launch fails.
        /// </summary>
        private bool Start(bool isTraining = true)
        {
            if (ProcessHelper.HasRehabExeRunning())
            {
                new MessageForm("同时只能打开一个设备，请关闭其他设备后重试！").ShowDialog();
                return false;
            }
            try
            {
                string dateStr = DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
                string tokenStr = InnerCryptHelper.Encrypt("tyg," + dateStr + ",zenvotro", "CRYPT_KEY_PLACEHOLDER");
                string paramStr = string.Format("{0}-{1}-{2}", tokenStr, Program.Token, isTraining ? this.ItemTraining.ID : this.ItemHomework.ID);

                string ename = isTraining ? this.ItemTraining.EName : this.ItemHomework.EName;
                // The executable name is the second dash-separated part of EName inside a folder
                // named after the whole EName; for example EName "X-Y" runs "X-Y\Y.exe" under the
                // download path. An EName without a dash throws here and goes to the catch.
                string prfile = ename.Split('-')[1];
                Process.Start(Path.Combine(Program.CurSetting.RehabilitationDownloadPath, ename, prfile + ".exe"), paramStr);
                return true;
            }
            catch (Exception)  //可能由于病人手动修改了配置文件，导致标志文件不正确，此处做一下纠正。即把其状态再次设为下载之前
            {
                // The catch marks the side as outdated, and the simulated click that follows finds
                // the ToBeUpdated state and queues a fresh download, subject to the disk-space
                // check.
                this.ResumeToUpdateState(isTraining);

                new MessageForm("该康复软件不存在，点击确定重新下载！").ShowDialog();

                if (isTraining)
                {
                    this.BtnStartTraining_Click(null, null);
                }
                else
                {
                    this.BtnStartHomework_Click(null, null);
                }

                return false;
            }
        }

        /// <summary>
        /// Sets the local version to "0", which will not match a server version number, so the side
        /// is treated as needing an update, and the record is persisted right away.
        /// </summary>
        private void ResumeToUpdateState(bool isTrainging = true)
        {
            if (isTrainging)
            {
                this.btnMaStart.Text = "更新";
                localVersionTraining.VersionNumber = "0";
                this.CurStateTraining = LoadState.ToBeUpdated;
                RecordHelper.SaveRehabilitationLocalVersion(localVersionTraining);
                return;
            }

            this.btnHkStart.Text = "更新";
            localVersionHomework.VersionNumber = "0";
            this.CurStateHomework = LoadState.ToBeUpdated;
            RecordHelper.SaveRehabilitationLocalVersion(localVersionHomework);
        }


        /// <summary>
        /// Moves the side to ReadyToDownload, then on the UI thread refreshes it and simulates a
        /// click, whose ReadyToDownload branch starts the URL fetch.
        /// </summary>
        public void StartToDownload(RehabItemType type)
        {
            if (type == RehabItemType.Tarining)
            {
                this.CurStateTraining = LoadState.ReadyToDownload;
                this.DelegateUpdate(delegate
                {
                    this.UpdateUI();
                    this.BtnStartTraining_Click(null, null);
                });
            }
            else
            {
                this.CurStateHomework = LoadState.ReadyToDownload;
                this.DelegateUpdate(delegate
                {
                    this.UpdateUI(false);
                    this.BtnStartHomework_Click(null, null);
                });
            }
        }

        /// <summary>
        /// Asks the server for the files needed to go from the current local version to the latest,
        /// sending "0" when there is no local version number; on a null response the previous URL
        /// list is left unchanged.
        /// </summary>
        private void GetUpdateUrlsTraining()
        {
            this._IsExecutingTraining = true;
            string versionNumber = (this.localVersionTraining == null || this.localVersionTraining.VersionNumber == null) ? "0" : this.localVersionTraining.VersionNumber;
            string urlJson = WebHelper.Get(string.Format("http://api.rehab-service.example/Rehabilitation/getlatesturlsandsize?itemid={0}&curv={1}", this.ItemTraining.ID, versionNumber));
            if (urlJson == null)
            {
                new MessageForm("对不起，您的网络连接不畅通，请稍后重试！").ShowDialog();
                return;
            }
            List<string> list = JsonConvert.DeserializeObject<List<string>>(urlJson);
            this._UpdateUrlsTraining = list;
        }

        /// <summary>
        /// Runs after GetUpdateUrlsTraining finishes; a null URL list ends the attempt with the
        /// side left in its current state.
        /// </summary>
        private void DCallbackTraining(IAsyncResult ar)
        {
            if (this._UpdateUrlsTraining == null)
            {
                this._IsExecutingTraining = false;
                return;
            }
            string path = System.IO.Path.Combine(Program.CurSetting.RehabilitationDownloadPath, this.ItemTraining.EName + ".config");
            // The downloader gets a per-item config file path under the download folder and
            // reports through UpdateProgressTraining.
            this._DownloadFileTraining = new RehabDownloadFile(this.ItemTraining.EName, path, this._UpdateUrlsTraining, new Action<float, long>(this.UpdateProgressTraining));
            this.CurStateTraining = LoadState.Loading;
            this.DelegateUpdate(delegate
            {
                this.UpdateUI();
            });
            // If the downloader cannot start, the side returns to its construction-time state and
            // leaves the queue so the owner can move on.
            if (!this._DownloadFileTraining.Start())
            {
                this.CurStateTraining = this.PreStateTraining;
                this.DelegateUpdate(delegate
                {
                    this.UpdateUI();
                });
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Tarining);
                }
                this._IsExecutingTraining = false;
                return;
            }

            // Until completion, the saved record holds the old VersionNumber together with the
            // server number as TargetVersionNumber.
            localVersionTraining.TargetVersionNumber = serverVersionTraining?.VersionNumber;  //再次保存本地目标版本号
            RecordHelper.SaveRehabilitationLocalVersion(localVersionTraining);
            this._IsExecutingTraining = false;
        }

        /// <summary>
        /// Homework counterpart of GetUpdateUrlsTraining, using the homework item ID and local
        /// version.
        /// </summary>
        private void GetUpdateUrlsHomework()
        {
            this._IsExecutingHomework = true;
            string versionNumber = (this.localVersionHomework == null || this.localVersionHomework.VersionNumber == null) ? "0" : this.localVersionHomework.VersionNumber;
            string urlJson = WebHelper.Get(string.Format("http://api.rehab-service.example/Rehabilitation/getlatesturlsandsize?itemid={0}&curv={1}", this.ItemHomework.ID, versionNumber));
            if (urlJson == null)
            {
                new MessageForm("对不起，您的网络连接不畅通，请稍后重试！").ShowDialog();
                return;
            }
            List<string> list = JsonConvert.DeserializeObject<List<string>>(urlJson);
            this._UpdateUrlsHomework = list;
        }

        /// <summary>
        /// Homework counterpart of DCallbackTraining, with the same fallback to PreStateHomework
        /// when the downloader fails to start.
        /// </summary>
        private void DCallbackHomework(IAsyncResult ar)
        {
            if (this._UpdateUrlsHomework == null)
            {
                this._IsExecutingHomework = false;
                return;
            }
            string path = System.IO.Path.Combine(Program.CurSetting.RehabilitationDownloadPath, this.ItemHomework.EName + ".config");
            this._DownloadFileHomework = new RehabDownloadFile(this.ItemHomework.EName, path, this._UpdateUrlsHomework, new Action<float, long>(this.UpdateProgressHomework));
            this.CurStateHomework = LoadState.Loading;
            this.DelegateUpdate(delegate
            {
                this.UpdateUI(false);
            });
            if (!this._DownloadFileHomework.Start())
            {
                this.CurStateHomework = this.PreStateHomework;
                this.DelegateUpdate(delegate
                {
                    this.UpdateUI(false);
                });
                if (this.RemoveFromDownloadList != null)
                {
                    this.RemoveFromDownloadList(this, RehabItemType.Homework);
                }
                this._IsExecutingHomework = false;
                return;
            }

            localVersionHomework.TargetVersionNumber = serverVersionHomework.VersionNumber;  //再次保存本地目标版本号
            RecordHelper.SaveRehabilitationLocalVersion(localVersionHomework);
            this._IsExecutingHomework = false;
        }

        /// <summary>
        /// speed is in bytes per second and integer division truncates; 512000 gives "500 K/s", and
        /// 2097152 gives 2048 KB, shown as "2.00 M/s". Values of 1000 KB and up switch to the
        /// megabyte format.
        /// </summary>
        private string GetSpeedString(long speed)
        {
            speed /= 1024;
            if (speed >= 1000L)  //大于1000KB，则以MB/s为单位
            {
                return string.Format("{0} M/s", (speed / 1024f).ToString("0.00"));
            }
            else
            {
                return string.Format("{0} K/s", speed);
            }
        }

        /// <summary>
        /// Counts, on a background task, the homework records from the last seven days across every
        /// URL for this program and writes the total to the label on the UI thread.
        /// </summary>
        private void GetEffectivePrescriptionNumber()
        {
            Task.Factory.StartNew(() =>
            {
                Thread.CurrentThread.IsBackground = true;
                // The staggered delay spreads the requests of many rows over time instead of
                // sending them all at once.
                Thread.Sleep((GIndex = GIndex + 1) * 100);
                List<string> urls = GetUrls(this.ItemHomework?.EName);
                // Programs with no record URLs, including rows without a homework item, keep the
                // designer's placeholder text.
                if (urls == null)
                {
                    return;
                }
                int? n = 0;
                urls.ForEach((url) =>
                {
                    string res = WebHelper.Get(url);
                    try
                    {
                        List<PrescriptionRecord> lists = JsonConvert.DeserializeObject<List<PrescriptionRecord>>(res);
                        // A record counts while RecordTime plus seven days is not earlier than
                        // now. A null list yields a null count, and the lifted addition then keeps
                        // n null, so the label shows no number.
                        int? tcount = lists?.Where(m => m.RecordTime.AddDays(7) >= DateTime.Now)?.Count();
                        n = n + tcount;
                    }
                    catch
                    {

                    }
                });

                DelegateUpdate(delegate
                {
                    this.lbEffectivePrescription.Text = $"有效处方数：{n}条";
                });
            });
        }

        /// <summary>
        /// Only RecordTime is mapped from the returned JSON; other fields in the records are
        /// ignored during deserialization.
        /// </summary>
        private class PrescriptionRecord
        {
            public DateTime RecordTime { get; set; }
        }

        /// <summary>
        /// Maps a homework EName to the record endpoints whose results are summed; some programs
        /// have several endpoints, and unknown names return null.
        /// </summary>
        private List<string> GetUrls(string ename)
        {
            switch (ename)
            {
                case "DrMusic-M11Homework":
                case "DrMusic-M12Homework":
                case "DrMusic-M13Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/M1Record?token={Program.Token}" };
                case "DrBrain-B1Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/NewBrainRecord?token={Program.Token}" };
                case "DrSpeech-S41Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/L4OralMotorTherapyRecord?token={Program.Token}" };
                case "DrSpeech-S43Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/PhonemeAcquisitionRecord?token={Program.Token}", $"http://api.rehab-service.example/Prescription/PhonemeContrastRecord?token={Program.Token}", $"http://api.rehab-service.example/Prescription/PhonemeGuideRecord?token={Program.Token}" };
                case "DrLanguage-L42Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/L4WordsRecognitionRecord?token={Program.Token}", $"http://api.rehab-service.example/Prescription/L4WordsCognitionRecord?token={Program.Token}" };
                case "DrLanguage-L43Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/L4WordsGroupRecord?token={Program.Token}" };
                case "DrLanguage-L44Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/L4SentenceCognitionRecord?token={Program.Token}", $"http://api.rehab-service.example/Prescription/L4SentenceRecognizeRecord?token={Program.Token}" };
                case "DrLanguage-L45Homework":
                    return new List<string> { $"http://api.rehab-service.example/Prescription/L4KnowPassageRecord?token={Program.Token}" };
            }
            return null;
        }

        /// <summary>
        /// Disposes the designer container; downloaders are not stopped here, only in Close.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the training column sits at x 678 and the homework column at x 841, and
        /// InitMe moves the training controls onto the homework positions for rows without
        /// homework.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pBarHkDownload = new CCWin.SkinControl.SkinProgressBar();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbIntroduction = new System.Windows.Forms.Label();
            this.btnHkStart = new CCWin.SkinControl.SkinButton();
            this.pbThumbnai = new System.Windows.Forms.PictureBox();
            this.line = new CCWin.SkinControl.SkinLine();
            this.lbHkSpeed = new System.Windows.Forms.Label();
            this.lbMaSpeed = new System.Windows.Forms.Label();
            this.pBarMaDownload = new CCWin.SkinControl.SkinProgressBar();
            this.btnMaStart = new CCWin.SkinControl.SkinButton();
            this.lbHorSplit = new System.Windows.Forms.Label();
            this.lbMa = new System.Windows.Forms.Label();
            this.lbHk = new System.Windows.Forms.Label();
            this.lbEffectivePrescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).BeginInit();
            this.SuspendLayout();
            // 
            // pBarHkDownload
            // 
            this.pBarHkDownload.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pBarHkDownload.Back = null;
            this.pBarHkDownload.BackColor = System.Drawing.Color.Transparent;
            this.pBarHkDownload.BarBack = null;
            this.pBarHkDownload.BarGlass = false;
            this.pBarHkDownload.BarRadius = 1;
            this.pBarHkDownload.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pBarHkDownload.Border = System.Drawing.Color.Silver;
            this.pBarHkDownload.ForeColor = System.Drawing.Color.Red;
            this.pBarHkDownload.InnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pBarHkDownload.Location = new System.Drawing.Point(841, 83);
            this.pBarHkDownload.Name = "pBarHkDownload";
            this.pBarHkDownload.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pBarHkDownload.Size = new System.Drawing.Size(127, 15);
            this.pBarHkDownload.TabIndex = 11;
            this.pBarHkDownload.TrackBack = System.Drawing.Color.White;
            this.pBarHkDownload.TrackFore = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pBarHkDownload.Visible = false;
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbTitle.Location = new System.Drawing.Point(142, 25);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(42, 16);
            this.lbTitle.TabIndex = 10;
            this.lbTitle.Text = "呼吸";
            // 
            // lbIntroduction
            // 
            this.lbIntroduction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIntroduction.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbIntroduction.ForeColor = System.Drawing.Color.Gray;
            this.lbIntroduction.Location = new System.Drawing.Point(140, 50);
            this.lbIntroduction.Name = "lbIntroduction";
            this.lbIntroduction.Size = new System.Drawing.Size(504, 67);
            this.lbIntroduction.TabIndex = 9;
            this.lbIntroduction.Text = "大小：1.9gb\r\n简介：肺的运动是言语产生的动力源，言语呼吸是言语产生的基础";
            // 
            // btnHkStart
            // 
            this.btnHkStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnHkStart.BackColor = System.Drawing.Color.Transparent;
            this.btnHkStart.BaseColor = System.Drawing.Color.White;
            this.btnHkStart.BorderColor = System.Drawing.Color.Silver;
            this.btnHkStart.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnHkStart.DownBack = null;
            this.btnHkStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHkStart.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(140)))), ((int)(((byte)(188)))));
            this.btnHkStart.Location = new System.Drawing.Point(841, 47);
            this.btnHkStart.MouseBack = null;
            this.btnHkStart.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(140)))), ((int)(((byte)(188)))));
            this.btnHkStart.Name = "btnHkStart";
            this.btnHkStart.NormlBack = null;
            this.btnHkStart.Size = new System.Drawing.Size(127, 30);
            this.btnHkStart.TabIndex = 8;
            this.btnHkStart.Text = "下载";
            this.btnHkStart.UseVisualStyleBackColor = false;
            // 
            // pbThumbnai
            // 
            this.pbThumbnai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbThumbnai.Image = global::VelmeRel.Client.Properties.Resources.customize;
            this.pbThumbnai.Location = new System.Drawing.Point(33, 25);
            this.pbThumbnai.Name = "pbThumbnai";
            this.pbThumbnai.Size = new System.Drawing.Size(80, 80);
            this.pbThumbnai.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbThumbnai.TabIndex = 7;
            this.pbThumbnai.TabStop = false;
            // 
            // line
            // 
            this.line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line.BackColor = System.Drawing.Color.Transparent;
            this.line.LineColor = System.Drawing.Color.Gainsboro;
            this.line.LineHeight = 1;
            this.line.Location = new System.Drawing.Point(0, 128);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(990, 2);
            this.line.TabIndex = 12;
            this.line.Text = "skinLine1";
            // 
            // lbHkSpeed
            // 
            this.lbHkSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHkSpeed.Location = new System.Drawing.Point(841, 100);
            this.lbHkSpeed.Name = "lbHkSpeed";
            this.lbHkSpeed.Size = new System.Drawing.Size(127, 17);
            this.lbHkSpeed.TabIndex = 13;
            this.lbHkSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHkSpeed.Visible = false;
            // 
            // lbMaSpeed
            // 
            this.lbMaSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMaSpeed.Location = new System.Drawing.Point(678, 100);
            this.lbMaSpeed.Name = "lbMaSpeed";
            this.lbMaSpeed.Size = new System.Drawing.Size(127, 17);
            this.lbMaSpeed.TabIndex = 16;
            this.lbMaSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMaSpeed.Visible = false;
            // 
            // pBarMaDownload
            // 
            this.pBarMaDownload.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pBarMaDownload.Back = null;
            this.pBarMaDownload.BackColor = System.Drawing.Color.Transparent;
            this.pBarMaDownload.BarBack = null;
            this.pBarMaDownload.BarGlass = false;
            this.pBarMaDownload.BarRadius = 1;
            this.pBarMaDownload.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pBarMaDownload.Border = System.Drawing.Color.Silver;
            this.pBarMaDownload.ForeColor = System.Drawing.Color.Red;
            this.pBarMaDownload.InnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pBarMaDownload.Location = new System.Drawing.Point(678, 83);
            this.pBarMaDownload.Name = "pBarMaDownload";
            this.pBarMaDownload.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pBarMaDownload.Size = new System.Drawing.Size(127, 15);
            this.pBarMaDownload.TabIndex = 15;
            this.pBarMaDownload.TrackBack = System.Drawing.Color.White;
            this.pBarMaDownload.TrackFore = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pBarMaDownload.Visible = false;
            // 
            // btnMaStart
            // 
            this.btnMaStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMaStart.BackColor = System.Drawing.Color.Transparent;
            this.btnMaStart.BaseColor = System.Drawing.Color.White;
            this.btnMaStart.BorderColor = System.Drawing.Color.Silver;
            this.btnMaStart.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMaStart.DownBack = null;
            this.btnMaStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMaStart.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(140)))), ((int)(((byte)(188)))));
            this.btnMaStart.Location = new System.Drawing.Point(678, 47);
            this.btnMaStart.MouseBack = null;
            this.btnMaStart.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(140)))), ((int)(((byte)(188)))));
            this.btnMaStart.Name = "btnMaStart";
            this.btnMaStart.NormlBack = null;
            this.btnMaStart.Size = new System.Drawing.Size(127, 30);
            this.btnMaStart.TabIndex = 14;
            this.btnMaStart.Text = "下载";
            this.btnMaStart.UseVisualStyleBackColor = false;
            this.btnMaStart.Visible = false;
            // 
            // lbHorSplit
            // 
            this.lbHorSplit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbHorSplit.BackColor = System.Drawing.Color.Gainsboro;
            this.lbHorSplit.Location = new System.Drawing.Point(822, 0);
            this.lbHorSplit.Name = "lbHorSplit";
            this.lbHorSplit.Size = new System.Drawing.Size(1, 130);
            this.lbHorSplit.TabIndex = 17;
            this.lbHorSplit.Visible = false;
            // 
            // lbMa
            // 
            this.lbMa.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMa.Location = new System.Drawing.Point(679, 21);
            this.lbMa.Name = "lbMa";
            this.lbMa.Size = new System.Drawing.Size(126, 23);
            this.lbMa.TabIndex = 18;
            this.lbMa.Text = "专用软件";
            this.lbMa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMa.Visible = false;
            // 
            // lbHk
            // 
            this.lbHk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHk.Location = new System.Drawing.Point(842, 21);
            this.lbHk.Name = "lbHk";
            this.lbHk.Size = new System.Drawing.Size(126, 23);
            this.lbHk.TabIndex = 19;
            this.lbHk.Text = "处方资源";
            this.lbHk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEffectivePrescription
            // 
            this.lbEffectivePrescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbEffectivePrescription.AutoSize = true;
            this.lbEffectivePrescription.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbEffectivePrescription.ForeColor = System.Drawing.Color.Red;
            this.lbEffectivePrescription.Location = new System.Drawing.Point(213, 25);
            this.lbEffectivePrescription.Name = "lbEffectivePrescription";
            this.lbEffectivePrescription.Size = new System.Drawing.Size(147, 14);
            this.lbEffectivePrescription.TabIndex = 20;
            this.lbEffectivePrescription.Text = "有效处方数：获取中..";
            // 
            // RehabItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbEffectivePrescription);
            this.Controls.Add(this.lbHk);
            this.Controls.Add(this.lbMa);
            this.Controls.Add(this.lbHorSplit);
            this.Controls.Add(this.lbMaSpeed);
            this.Controls.Add(this.pBarMaDownload);
            this.Controls.Add(this.btnMaStart);
            this.Controls.Add(this.lbHkSpeed);
            this.Controls.Add(this.line);
            this.Controls.Add(this.pBarHkDownload);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbIntroduction);
            this.Controls.Add(this.btnHkStart);
            this.Controls.Add(this.pbThumbnai);
            this.Name = "RehabItem";
            this.Size = new System.Drawing.Size(990, 130);
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Parameterless delegates that let the URL fetches run through delegate BeginInvoke with a
        /// completion callback.
        /// </summary>
        private delegate void DGetUpdateUrlsHomework();

        private delegate void DGetUpdateUrlsTraining();
    }
}
