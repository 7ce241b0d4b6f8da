/*
 * Provides the download-or-update button for one course, shown only while the installed course is
 * missing or differs from the server's version. The constructor derives the starting LoadState
 * from the two version records. A click starts or cancels an asynchronous WebClient download into
 * a temp archive. The completion handler removes the old course folder and extracts the archive
 * through a delegate's asynchronous call. After a successful install the local version is saved
 * and the control hides itself; ResumeToUpdateState lets the owning form force a reinstall.
 */
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using VelmeRel.ClientTools.Util;
using VelmeRel.Client.Core;
using VelmeRel.Client.Forms;
using VelmeRel.Client.Util;
using VelmeRel.Dto.Client;
using VelmeRel.Dto.DtoBasic;

namespace VelmeRel.Client.Controls
{
    public class CourseDownloadArea : UserControl
    {
        /// <summary>
        /// Its events are wired once in RegisterEvent; ReleaseResource cancels it if a download is
        /// still running.
        /// </summary>
        WebClient webClient = new WebClient();
        CourseVersion localVersion;
        CourseVersion serverVersion;

        LoadState CurState;
        LoadState OrginState;

        public int FirstClassId { get; set; } 
        /// <summary>
        /// True once the installed version matches the server's; InitUI and the install callback
        /// tie the control's visibility to it.
        /// </summary>
        public bool IsLastest { get; set; }
        CourseForm mainForm { get; set; }

        /// <summary>
        /// Indexed by serverVersion.ID to name the course folder and temp archive. Index 0 is
        /// empty, so IDs 1 to 7 map to the seven names, e.g. ID 2 gives folder "hearing" and
        /// archive "hearing-temp" plus FileType.
        /// </summary>
        private readonly string[] Course = new string[] { "", "speech", "hearing", "language", "cognition", "emotion", "study", "sport" };//声 听 语 知 情 学 体

        string zipPath;
        string desFolder;

        private IContainer components;
        private SkinButton btnStart;
        private SkinProgressBar pBarDownload;

        public CourseDownloadArea(CourseForm _MainForm, CourseVersion lcv, CourseVersion scv)
        {
            mainForm = _MainForm;
            localVersion = lcv;
            serverVersion = scv;
            // No local record means Waiting, equal version strings mean Loaded, and any other
            // difference means ToBeUpdated.
            OrginState = localVersion == null ? LoadState.Waiting : 
                (localVersion.VersionNumber == serverVersion.VersionNumber ? LoadState.Loaded : LoadState.ToBeUpdated);
            CurState = OrginState;
            IsLastest = CurState == LoadState.Loaded;
            if (localVersion == null)  //用于首次安装时
            {
                // Only ID is set, so ResumeToUpdateState has a record to overwrite even before the
                // first install.
                localVersion = new CourseVersion { ID = serverVersion.ID };
            }

            desFolder = Program.CurSetting.CourseDownloadPath;
            // An ID outside 0 to 7 throws IndexOutOfRangeException here, before the controls are
            // created.
            zipPath = Path.Combine(desFolder, Course[serverVersion.ID] + "-temp" + serverVersion.FileType);

            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        private void InitUI()
        {
            // A Loaded control gets no caption because it is hidden on the next line anyway.
            btnStart.Text = CurState == LoadState.Waiting ? "下载" : (CurState == LoadState.ToBeUpdated ? "更新" : "");
            this.Visible = !IsLastest;
        }

        private void RegisterEvent()
        {
            // Waiting and ToBeUpdated start a download and Loading cancels it; a Loaded control is
            // hidden, and a click in that state changes nothing.
            btnStart.Click+=(s,e)=>{
                if(CurState == LoadState.Waiting || CurState == LoadState.ToBeUpdated)
                {
                    try
                    {
                        webClient.DownloadFileAsync(new Uri(serverVersion.DownloadUrl), zipPath);
                    }
                    catch (WebException we)
                    {
                        new MessageForm("该资源不存在！").ShowDialog();
                        return;
                    }
                    catch (Exception ex)
                    {
                        new MessageForm("该资源不存在！").ShowDialog();
                        return;
                    }
                    
                        
                        // The UI switches to cancel mode only after DownloadFileAsync returned
                        // without throwing.
                        btnStart.Text = "取消";
                        pBarDownload.Show();
                    
                    CurState = LoadState.Loading;
                }
                else if(CurState == LoadState.Loading)
                {
                    // Cancellation finishes in WebClient_DownloadFileCompleted, which deletes the
                    // partial archive.
                    webClient.CancelAsync();
                    btnStart.Text = OrginState == LoadState.Waiting ? "下载" : "更新";
                    pBarDownload.Hide();
                    CurState = OrginState;
                }
            };


            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(WebClient_DownloadProgressChanged);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(WebClient_DownloadFileCompleted);
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The bar update goes through DelegateUpdate, which drops it once the course form has
            // closed.
            DelegateUpdate(new MethodInvoker(()=>{
                pBarDownload.Value = e.ProgressPercentage;
            }));
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if(e.Cancelled)
            {
                File.Delete(zipPath);
                return;
            }else if(e.Error is WebException)
            {
                // On a network error the control returns to OrginState so another click can retry.
                new MessageForm("您当前的网络不佳，请稍后再试！").ShowDialog();
                CurState = OrginState;
                btnStart.Text = "下载";
                pBarDownload.Hide();
                return;
            }
            
            DelegateUpdate(new MethodInvoker(()=>{
                btnStart.Enabled = false;
                btnStart.Text = "安装中";
            }));

            // The previous course folder is removed so the extracted files fully replace it.
            if(Directory.Exists(Path.Combine(desFolder, Course[serverVersion.ID])))
            {
                Directory.Delete(Path.Combine(desFolder, Course[serverVersion.ID]), true);
            }

            FileHelper.DelegateUncompressFile deler = new FileHelper.DelegateUncompressFile(FileHelper.UncompressFile);
            // The delegate is passed as AsyncState so UncompressFileFinished can call EndInvoke on
            // it.
            deler.BeginInvoke(desFolder, zipPath, true, new AsyncCallback(UncompressFileFinished), deler);
        }

        private void UncompressFileFinished(IAsyncResult ar)
        {
            // The archive is deleted before EndInvoke, so it is removed whether extraction
            // succeeded or threw.
            File.Delete(zipPath);
            try
            {
                ((FileHelper.DelegateUncompressFile)ar.AsyncState).EndInvoke(ar);
            }
            catch
            {
                // EndInvoke rethrows any extraction exception; the control then returns to its
                // starting state and asks for a new download.
                DelegateUpdate(new MethodInvoker(()=>{
                    CurState = OrginState;
                    btnStart.Enabled = true;
                    btnStart.Text = OrginState == LoadState.Waiting ? "下载" : "更新";
                    pBarDownload.Hide();
                    new MessageForm("安装失败，请重新下载！").ShowDialog();
                }));
                return;
            }
            // Saved only after extraction succeeded, so the next construction starts as Loaded and
            // hidden.
            RecordHelper.SaveCourseLocalVersion(serverVersion);
            DelegateUpdate(new MethodInvoker(()=>{
                CurState = LoadState.Loaded;
                IsLastest = true;
                // Hiding ends the control's use until ResumeToUpdateState shows it again.
                this.Hide();
            }));
        }

        private void DelegateUpdate(MethodInvoker mi)
        {
            if (mainForm.IsFormClosed){ return; }
            this.Invoke(mi);
        }

        /// <summary>
        /// Resets the UI and the saved version to ToBeUpdated, then clicks the button so a download
        /// starts at once. Show and Enabled come first because PerformClick does nothing on a
        /// button that can't be selected.
        /// </summary>
        public void ResumeToUpdateState(int firstclassid)
        {
            this.Show();
            IsLastest = false;
            pBarDownload.Value = 0;
            pBarDownload.Hide();
            btnStart.Enabled = true;
            btnStart.Text = "更新";
            // Version "0" is saved so later runs also see the course as needing an update, unless
            // the server version is itself "0".
            localVersion.VersionNumber = "0";
            OrginState = LoadState.ToBeUpdated;
            CurState = LoadState.ToBeUpdated;
            RecordHelper.SaveCourseLocalVersion(localVersion);
            btnStart.PerformClick();
        }

        /// <summary>
        /// Cancels an unfinished download; the completion handler then deletes the partial archive.
        /// </summary>
        public void ReleaseResource()
        {
            if (webClient.IsBusy)
                webClient.CancelAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnStart = new SkinButton();
            this.pBarDownload = new SkinProgressBar();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = AnchorStyles.Right;
            this.btnStart.BackColor = Color.Transparent;
            this.btnStart.BaseColor = Color.White;
            this.btnStart.BorderColor = Color.Silver;
            this.btnStart.ControlState = ControlState.Normal;
            this.btnStart.DownBack = null;
            this.btnStart.Font = new Font("微软雅黑", 10F);
            this.btnStart.GlowColor = Color.FromArgb(9, 140, 188);
            this.btnStart.Location = new Point(85, 5);
            this.btnStart.MouseBack = null;
            this.btnStart.MouseBaseColor = Color.FromArgb(9, 140, 188);
            this.btnStart.Name = "btnStart";
            this.btnStart.NormlBack = null;
            this.btnStart.Size = new Size(70, 30);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "下载";
            this.btnStart.UseVisualStyleBackColor = false;
            // 
            // pBarDownload
            // 
            this.pBarDownload.Anchor = AnchorStyles.Right;
            this.pBarDownload.Back = null;
            this.pBarDownload.BackColor = Color.Transparent;
            this.pBarDownload.BarBack = null;
            this.pBarDownload.BarGlass = false;
            this.pBarDownload.BarRadius = 1;
            this.pBarDownload.BarRadiusStyle = RoundStyle.All;
            this.pBarDownload.Border = Color.Silver;
            this.pBarDownload.ForeColor = Color.Red;
            this.pBarDownload.InnerBorder = Color.FromArgb(224, 224, 224);
            this.pBarDownload.Location = new Point(5, 15);
            this.pBarDownload.Name = "pBarDownload";
            this.pBarDownload.RadiusStyle = RoundStyle.All;
            this.pBarDownload.Size = new Size(75, 12);
            this.pBarDownload.TabIndex = 7;
            this.pBarDownload.TrackBack = Color.White;
            this.pBarDownload.TrackFore = Color.FromArgb(0, 192, 0);
            this.pBarDownload.Visible = false;
            // 
            // CourseDownloadArea
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pBarDownload);
            this.Controls.Add(this.btnStart);
            this.Name = "CourseDownloadArea";
            this.Size = new Size(160, 40);
            this.ResumeLayout(false);
        }
    }
}
