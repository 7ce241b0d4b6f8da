/*
 * Shows one assessment entry as a row with thumbnail, title and introduction, and drives its
 * download, install and launch through a single button. The constructor compares the local and
 * server version numbers to pick the starting LoadState. BtnStart_Click then starts an
 * asynchronous WebClient download into a temp archive, cancels it, or launches the installed
 * program, depending on CurState. When the download completes, the old install folder is removed
 * and the archive is extracted through a delegate's asynchronous call. UncompressFileFinished
 * saves the server version as the local one and routes UI changes through DelegateUpdate.
 */
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using VelmeRel.ClientTools.Util;
using VelmeRel.Client.Core;
using VelmeRel.Client.Forms;
using VelmeRel.Client.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Basic;
using VelmeRel.Dto.Client;
using VelmeRel.Dto.DtoBasic;
using Newtonsoft.Json;

namespace VelmeRel.Client.Controls
{
    public class AssessmentItem : UserControl
    {
        /// <summary>
        /// One WebClient per row; its progress and completion events are wired once in
        /// RegisterEvent, so every download of this item reports to the same handlers.
        /// </summary>
        WebClient webClient = new WebClient();
        AssessmentForm mainForm;
        public DtoOutAssessment Item;

        /// <summary>
        /// OrginState is the state to return to after a cancel or a failure; CurState is the live
        /// state that BtnStart_Click branches on.
        /// </summary>
        LoadState OrginState;
        LoadState CurState;

        /// <summary>
        /// When nothing is installed, localVersion is replaced by a stub in the constructor, so
        /// ResumeToUpdateState always has a record to write through.
        /// </summary>
        AssessmentVersion localVersion;
        AssessmentVersion serverVersion;

        string zipPath;
        string desFolder;

        private IContainer components;
        private PictureBox pbThumbnai;
        private SkinButton btnStart;
        private Label lbIntroduction;
        private SkinLine line;
        private Label lbTitle;
        private SkinProgressBar pBarDownload;
        private SkinButton btnUpload;

        public AssessmentItem(AssessmentForm _mainForm, DtoOutAssessment _Item, AssessmentVersion _serverVersion, AssessmentVersion _localVersion)
        {
            InitializeComponent();

            mainForm = _mainForm;
            Item = _Item;
            serverVersion = _serverVersion;
            localVersion = _localVersion;
            // No local record means Waiting (download), equal version strings mean Loaded, and any
            // other difference means ToBeUpdated, so a server version lower than the local one
            // also counts as an update.
            OrginState = localVersion == null ? LoadState.Waiting : (localVersion.VersionNumber == serverVersion.VersionNumber ? LoadState.Loaded : LoadState.ToBeUpdated);
            CurState = OrginState;
            if (localVersion == null)  //用于首次安装时
            {
                // Only UID is copied; VersionNumber stays unset until ResumeToUpdateState or a
                // successful install saves a record.
                localVersion = new AssessmentVersion { UID = serverVersion.UID };
            }
            desFolder = Program.CurSetting.AssessmentDownloadPath;
            // The archive sits next to the install folder with a "-temp" suffix, e.g. UID abc with
            // FileType .zip gives abc-temp.zip inside desFolder; it is deleted after extraction or
            // cancel.
            zipPath = Path.Combine(desFolder, serverVersion.UID + "-temp" + serverVersion.FileType);

            // InitMe reads OrginState and Item, so both must be set before it runs.
            InitMe();
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            btnStart.Click += new EventHandler(BtnStart_Click);

            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(WebClient_DownloadProgressChanged);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(WebClient_DownloadFileCompleted);

            // The upload dialog is modal and disposed as soon as it closes, so each click builds a
            // fresh form for this item's ID.
            btnUpload.Click += (s, e) =>
            {
                UploadForm UF = new UploadForm(Item.ID);
                UF.ShowDialog();
                UF.Dispose();
            };
        }

        private void InitMe()
        {
            this.pbThumbnai.Image = RecordHelper.GetAssessmentThumbnail(Item);
            this.lbTitle.Text = Item.ThirdLevelName;
            this.lbIntroduction.Text = Item.Introduction;
            // The tooltip shows the full introduction split into 50-character lines, since the
            // label itself may clip it.
            new ToolTip().SetToolTip(lbIntroduction, NewlineString(Item.Introduction, 50));


            // The caption follows the starting state: start assessment, update, or download.
            btnStart.Text = OrginState == LoadState.Loaded ? "开始评估" : (OrginState == LoadState.ToBeUpdated ? "更新" : "下载");
            btnUpload.Visible = Program.CurAccountBelongsToPelraVo;

            if (Program.CurAccountBelongsToPelraVo)
            {
                // When the upload button is shown, the introduction is narrowed to end 10 pixels
                // left of it so the two don't overlap.
                lbIntroduction.Width = btnUpload.Left - lbIntroduction.Left - 10;
            }
        }

        /// <summary>
        /// Splits str into chunks of rownum characters, each followed by a newline. E.g. a
        /// 120-character string with rownum 50 gives chunks of 50, 50 and 20, so three lines. An
        /// empty string returns empty; a null str throws at Length.
        /// </summary>
        private string NewlineString(string str,int rownum)
        {
            string resultstr = string.Empty;
            int len = str.Length;
            for (int i = 0; i < len; i += rownum)
            {
                string cursr = i + rownum < len ? str.Substring(i, rownum) : str.Substring(i);
                resultstr += cursr + Environment.NewLine;
            }
            return resultstr;
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            // State and UI switch to Loading only after DownloadFileAsync returned without
            // throwing, so a download that fails to start leaves the button as it was.
            if (CurState == LoadState.Waiting || CurState == LoadState.ToBeUpdated)
            {
                try
                {
                    // DownloadFileAsync returns at once; progress and completion arrive through
                    // the handlers registered in RegisterEvent.
                    webClient.DownloadFileAsync(new Uri(serverVersion.DownloadUrl), zipPath);
                }
                catch (WebException we)
                {
                    new MessageForm("该资源不存在！").ShowDialog();
                    return;
                }
                catch(Exception ex)
                {
                    new MessageForm("该资源不存在！").ShowDialog();
                    return;
                }
               
                CurState = LoadState.Loading;
                btnStart.Text = "取消";
                pBarDownload.Value = 0;
                pBarDownload.Show();
            }
            else if (CurState == LoadState.Loading)
            {
                // After CancelAsync the completion handler sees Cancelled and deletes the partial
                // archive.
                webClient.CancelAsync();
                CurState = OrginState;
                // OrginState can only be Waiting or ToBeUpdated here, since Loading is entered
                // only from those two.
                btnStart.Text = OrginState == LoadState.Waiting ? "下载" : "更新";
                pBarDownload.Hide();
            }
            else if (CurState == LoadState.Loaded)
            {
                Start();
            }
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The bar update goes through DelegateUpdate, which drops it once the parent form has
            // closed.
            DelegateUpdate(new MethodInvoker(()=>{
                pBarDownload.Value = e.ProgressPercentage;
            }));
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download only removes the partial archive; BtnStart_Click has already
            // reset the state and the button.
            if (e.Cancelled)
            {
                File.Delete(zipPath);
                return;
            }
            else if (e.Error is WebException)
            {
                // On a network error the row returns to OrginState so another click can retry.
                new MessageForm("您当前的网络不佳，请稍后再试！").ShowDialog();
                CurState = OrginState;
                btnStart.Text = "下载";
                pBarDownload.Hide();
                return;
            }

            DelegateUpdate(new MethodInvoker(()=>{
                btnStart.Enabled = false;
                btnStart.Text = "正在安装";
            }));

            // The previous install folder for this UID is removed first, so files from an older
            // version don't mix with the new ones.
            if (Directory.Exists(Path.Combine(desFolder, serverVersion.UID)))
            {
                Directory.Delete(Path.Combine(desFolder, serverVersion.UID), true);
            }

            FileHelper.DelegateUncompressFile deler = new FileHelper.DelegateUncompressFile(FileHelper.UncompressFile);
            // Extraction runs through the delegate's BeginInvoke so the UI isn't blocked; the
            // delegate itself is passed as AsyncState so the callback can call EndInvoke on it.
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
                // EndInvoke rethrows any exception from the extraction; the row then returns to
                // its starting state and asks for a new download.
                DelegateUpdate(new MethodInvoker(()=>{
                    CurState = OrginState;
                    btnStart.Enabled = true;
                    btnStart.Text = OrginState == LoadState.Waiting ? "下载" : "更新";
                    pBarDownload.Hide();
                    new MessageForm("安装失败，请重新下载！").ShowDialog();
                }));
                return;
            }
            // The local version is saved only after a successful extraction, so a later
            // construction against the same server version starts as Loaded.
            RecordHelper.SaveAssessmentLocalVersion(serverVersion);
            DelegateUpdate(new MethodInvoker(()=>{
                CurState = LoadState.Loaded;
                btnStart.Enabled = true;
                btnStart.Text = "开始评估";
                pBarDownload.Hide();
            }));
        }

        /// <summary>
        /// Runs mi synchronously on the control's UI thread through Invoke, or skips it once
        /// mainForm reports it has closed.
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            if (mainForm.IsFormClosed) { return; }

            this.Invoke(mi);
        }

        /// <summary>
        /// Asks the server whether the item exists and the balance suffices, and launches the
        /// installed program only when RCode is neither 0 nor 1. Returns true only when the process
        /// was started.
        /// </summary>
        private bool Start()
        {
            // The token and the item ID go into the query string; the response body is
            // deserialized as a ModuleResult.
            string responeCode = WebHelper.Get("http://api.rehab-service.example/balance/check/assessment?token=" + Program.Token + "&itemid=" + this.Item.ID);
            ModuleResult result = Newtonsoft.Json.JsonConvert.DeserializeObject<ModuleResult>(responeCode);
            
            if (result.RCode == 0)
            {
                new MessageForm("该评估项目不存在！").ShowDialog();
                return false;
            }
            else if (result.RCode == 1)
            {
                new MessageForm("您的余额不足！").ShowDialog();
                return false;
            }

            try {

                // The current local time, as comma-separated fields from year to second, is part
                // of the string encrypted into the first launch argument.
                string miStr = DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
                string secretKey = InnerCryptHelper.Encrypt("tyg," + miStr + ",zenvotro", "<ENCRYPTION_KEY>");
                string fullPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OssUploader\\"  + "ALiYunOssUpload.exe");
                // The arguments are the encrypted string, the account Id, the item ID and the
                // uploader's full path, joined by hyphens; the executable is looked up in the
                // folder named by Item.Uid.
                Process.Start(Path.Combine(desFolder, Item.Uid, "Start.exe"), string.Format("{0}-{1}-{2}-{3}", secretKey, Program.CurAccount.Id, Item.ID,fullPath));
                return true;
            }catch (Exception e) {
                // If the launch throws, the installed copy is treated as broken: the saved version
                // is reset and BtnStart_Click, now seeing ToBeUpdated, starts a fresh download.
                ResumeToUpdateState();
                new MessageForm("该评估软件不存在，点击确定重新下载！").ShowDialog();
                BtnStart_Click(null, null);
                return false;
            }
        }

        /// <summary>
        /// Forces ToBeUpdated and saves version "0", so the next construction compares it as
        /// different from the server version unless that version is also "0".
        /// </summary>
        void ResumeToUpdateState()
        {
            btnStart.Text = "更新";
            localVersion.VersionNumber = "0";
            OrginState = LoadState.ToBeUpdated;
            CurState = LoadState.ToBeUpdated;
            RecordHelper.SaveAssessmentLocalVersion(localVersion);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AssessmentItem));
            this.btnStart = new SkinButton();
            this.pbThumbnai = new PictureBox();
            this.lbIntroduction = new Label();
            this.line = new SkinLine();
            this.lbTitle = new Label();
            this.pBarDownload = new SkinProgressBar();
            this.btnUpload = new SkinButton();
            ((ISupportInitialize)this.pbThumbnai).BeginInit();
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
            this.btnStart.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.GlowColor = Color.FromArgb(9, 140, 188);
            this.btnStart.Location = new Point(720, 45);
            this.btnStart.MouseBack = null;
            this.btnStart.MouseBaseColor = Color.FromArgb(9, 140, 188);
            this.btnStart.Name = "btnStart";
            this.btnStart.NormlBack = null;
            this.btnStart.Size = new Size(86, 30);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "下载";
            this.btnStart.UseVisualStyleBackColor = false;
            // 
            // pbThumbnai
            // 
            this.pbThumbnai.Anchor = AnchorStyles.Left;
            this.pbThumbnai.Location = new Point(15, 20);
            this.pbThumbnai.Name = "pbThumbnai";
            this.pbThumbnai.Size = new Size(80, 80);
            this.pbThumbnai.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbThumbnai.TabIndex = 0;
            this.pbThumbnai.TabStop = false;
            // 
            // lbIntroduction
            // 
            this.lbIntroduction.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbIntroduction.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbIntroduction.ForeColor = Color.Gray;
            this.lbIntroduction.Location = new Point(122, 51);
            this.lbIntroduction.Name = "lbIntroduction";
            this.lbIntroduction.Size = new Size(571, 55);
            this.lbIntroduction.TabIndex = 3;
            this.lbIntroduction.Text = resources.GetString("lbIntroduction.Text");
            // 
            // line
            // 
            this.line.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.line.BackColor = Color.Transparent;
            this.line.LineColor = Color.Silver;
            this.line.LineHeight = 1;
            this.line.Location = new Point(0, 118);
            this.line.Name = "line";
            this.line.Size = new Size(829, 2);
            this.line.TabIndex = 4;
            this.line.Text = "skinLine1";
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = AnchorStyles.Left;
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = Color.SteelBlue;
            this.lbTitle.Location = new Point(124, 22);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(42, 16);
            this.lbTitle.TabIndex = 5;
            this.lbTitle.Text = "呼吸";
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
            this.pBarDownload.Location = new Point(720, 81);
            this.pBarDownload.Name = "pBarDownload";
            this.pBarDownload.RadiusStyle = RoundStyle.All;
            this.pBarDownload.Size = new Size(86, 12);
            this.pBarDownload.TabIndex = 6;
            this.pBarDownload.TrackBack = Color.White;
            this.pBarDownload.TrackFore = Color.FromArgb(0, 192, 0);
            this.pBarDownload.Visible = false;
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = AnchorStyles.Right;
            this.btnUpload.BackColor = Color.Transparent;
            this.btnUpload.BaseColor = Color.White;
            this.btnUpload.BorderColor = Color.Silver;
            this.btnUpload.ControlState = ControlState.Normal;
            this.btnUpload.DownBack = null;
            this.btnUpload.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnUpload.GlowColor = Color.FromArgb(9, 140, 188);
            this.btnUpload.Location = new Point(625, 45);
            this.btnUpload.MouseBack = null;
            this.btnUpload.MouseBaseColor = Color.FromArgb(9, 140, 188);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.NormlBack = null;
            this.btnUpload.Size = new Size(86, 30);
            this.btnUpload.TabIndex = 7;
            this.btnUpload.Text = "本地上传";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Visible = false;
            // 
            // AssessmentItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.pBarDownload);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.line);
            this.Controls.Add(this.lbIntroduction);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.pbThumbnai);
            this.DoubleBuffered = true;
            this.Name = "AssessmentItem";
            this.Size = new Size(829, 120);
            ((ISupportInitialize)this.pbThumbnai).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
