/*
 * When the form loads, a background worker checks the user's balance for the desktop item,
 * installs Citrix Receiver if it is missing, and asks the server for a launch URL. Each outcome is
 * passed as a state string or an ErrorInfo to ProgressChanged, which shows the matching message in
 * lbInfo on the UI thread. A URL returned by the worker is downloaded to a timestamp-named .ica
 * file under LaunchApps. The download handler then opens that file and closes the form. The worker
 * waits for the Citrix install by polling two volatile flags that the install callback sets.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using VelmeRel.Client.Core;
using VelmeRel.Client.Util;
using VelmeRel.ClientTools.Util;
using VelmeRel.Dto.Basic;
using System.Threading;

namespace VelmeRel.Client.Forms {
    public partial class YundesktopForm : InnerBaseForm {
        /// <summary>
        /// Folder under the application's startup path that receives downloaded launch files;
        /// InitPara creates it if needed.
        /// </summary>
        private string LaunchAppDirectory = null;
        /// <summary>
        /// Set just before DownloadFileAsync starts and read again when the download completes.
        /// </summary>
        private string curLaunchAppPath = null;

        /// <summary>
        /// The worker sets this before starting the install and the install callback clears it;
        /// volatile lets the polling worker thread see the callback's write.
        /// </summary>
        private volatile bool IsCitrixReceiverInstalling = false;
        private volatile bool IsCitrixReceiverInstallSucceed = false;

        private BackgroundWorker bkWork = new BackgroundWorker();
        private WebClient webClient = new WebClient();

        public YundesktopForm() {
            InitializeComponent();
            RegisterEvent();

            InitPara();
        }

        public YundesktopForm(MainForm _mainForm)
            : base(_mainForm) {
            InitializeComponent();
            RegisterEvent();

            InitPara();
        }

        private void RegisterEvent() {
            this.Load += (s, e) => {
                OpenFormFunc(InnerFormType.Yundesktop);
                // The worker starts only after the form has loaded, so the messages it reports
                // have a form to appear on.
                bkWork.RunWorkerAsync();
            };
            this.FormClosed += (s, e) => {
                CloseFormFunc(InnerFormType.Yundesktop);
            };

            bkWork.DoWork += BkWork_DoWork;
            bkWork.ProgressChanged += BkWork_ProgressChanged;
            bkWork.RunWorkerCompleted += BkWork_RunWorkerCompleted;
            // Without this, the worker's ReportProgress calls would throw
            // InvalidOperationException.
            bkWork.WorkerReportsProgress = true;
            bkWork.WorkerSupportsCancellation = true;

            webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
        }
        private void InitPara() {
            this.LaunchAppDirectory = Path.Combine(Application.StartupPath, "LaunchApps");
            if (!Directory.Exists(this.LaunchAppDirectory)) {
                Directory.CreateDirectory(LaunchAppDirectory);
            }

            // The loading image appears at once only if Citrix is already installed; otherwise
            // lbInfo shows the install messages first.
            this.pbLoading.Visible = CitrixHelper.CheckCitrixInstalled();
        }

        private void BkWork_DoWork(object sender, DoWorkEventArgs e) {
            string connStr = "http://api.rehab-service.example/balance/check/desktop?token={0}&itemid=1";
            connStr = string.Format(connStr, Program.Token);
            string result = WebHelper.Get(connStr);
            // A null answer from WebHelper.Get is treated as a network failure.
            if (result == null) {
                this.bkWork.ReportProgress(0, "NetError");
                return;
            }

            ModuleResult bResult = Newtonsoft.Json.JsonConvert.DeserializeObject<ModuleResult>(result);
            // RCode 0 or 1 ends the work with its own message; any other value lets it continue.
            if (bResult.RCode == 0) {
                this.bkWork.ReportProgress(0, "ModuleNotExist");
                return;
            }
            else if (bResult.RCode == 1) {
                this.bkWork.ReportProgress(0, "Insufficient");
                return;
            }

            if (!CitrixHelper.CheckCitrixInstalled()) {
                this.IsCitrixReceiverInstalling = true;
                this.bkWork.ReportProgress(0, "CitrixInstalling");

                // The install runs asynchronously, so this thread sleeps in 500 ms steps until the
                // callback clears the flag and then reads the success flag.
                CitrixHelper.StartInstallCitrixReceiver(new AsyncCallback(CitrixReceiverInstallFinished));
                while (IsCitrixReceiverInstalling) {
                    Thread.Sleep(500);
                }
                if (!IsCitrixReceiverInstallSucceed) {
                    this.bkWork.ReportProgress(0, "CitrixInstallFailed");
                    return;
                }
                this.bkWork.ReportProgress(0, "CitrixInstallSucceed");
            }

            connStr = "http://api.rehab-service.example/desktop/onlineurl?token={0}";
            connStr = string.Format(connStr, Program.Token);
            result = WebHelper.Get(connStr);
            if (result == null) {
                this.bkWork.ReportProgress(0, "NetError");
                return;
            }
            else if (result.Contains("ErrCode")) {
                ErrorInfo ei = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorInfo>(result);
                this.bkWork.ReportProgress(0, ei);
                return;
            }
            string launchAppUrl = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(result);
            // Every early return leaves Result null, so the completed handler downloads nothing.
            e.Result = launchAppUrl;
        }
        private void BkWork_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // An ErrorInfo state is not a string, so state is null and only the last branch can
            // match it.
            string state = e.UserState as string;
            if (state == "ModuleNotExist") {
                this.lbInfo.Show();
                this.lbInfo.Text = "该评估项目不存在！";
            }
            else if (state == "Insufficient") {
                this.lbInfo.Show();
                this.lbInfo.Text = "您的余额不足！";
            }
            else if (state == "NetError") {
                this.lbInfo.Show();
                this.lbInfo.Text = "您当前的网络不佳，请稍后再试！";
            }
            else if (state == "CitrixInstalling") {
                this.lbInfo.Show();
                this.lbInfo.Text = "正在安装Citrix Receiver...";
            }
            else if (state == "CitrixInstallFailed") {
                this.lbInfo.Show();
                this.lbInfo.Text = "Citrix Receiver安装失败，请重新安装！";
            }
            else if (state == "CitrixInstallSucceed") {
                // After a successful install, the install message gives way to the loading image.
                this.lbInfo.Hide();
                this.pbLoading.Show();
            }
            else if (e.UserState is ErrorInfo) {
                this.lbInfo.Show();
                this.lbInfo.Text = ((ErrorInfo)e.UserState).ErrMsg;
            }
        }
        private void BkWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // DoWork threw (for example on an answer that is not JSON): reading Result would throw it again.
            if (e.Error != null) {
                this.lbInfo.Show();
                this.lbInfo.Text = "您当前的网络不佳，请稍后再试！";
                return;
            }
            string launchAppUrl = e.Result as string;
            if (!string.IsNullOrWhiteSpace(launchAppUrl)) {
                // Tick counts give each launch a distinct file name, so earlier downloads are not
                // overwritten.
                this.curLaunchAppPath = Path.Combine(this.LaunchAppDirectory,
                                                        DateTime.Now.Ticks.ToString() + ".ica");
                // The download starts from the UI thread here, so its completed event is raised
                // back on the UI thread and can update lbInfo directly.
                webClient.DownloadFileAsync(new Uri(launchAppUrl), this.curLaunchAppPath);
            }
        }

        private void CitrixReceiverInstallFinished(IAsyncResult ar) {
            // The result is set before the flag the worker waits on, so the worker reads it set.
            this.IsCitrixReceiverInstallSucceed = CitrixHelper.CheckCitrixInstalled();
            this.IsCitrixReceiverInstalling = false;
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
            if (e.Error != null || e.Cancelled) {
                this.lbInfo.Show();
                this.lbInfo.Text = "您当前的网络不佳，请稍后再试！";
                return;
            }
            try {
                // Opening the .ica path hands it to the program associated with that extension;
                // any failure here is shown with the install-failed message.
                Process.Start(this.curLaunchAppPath);
                Thread.Sleep(500);
                this.Close();
            }
            catch {
                this.lbInfo.Show();
                this.lbInfo.Text = "Citrix Receiver安装失败，请重新安装！";
            }
        }
        private void DelegateUpdate(MethodInvoker mi) {
            this.Invoke(mi);
        }
    }
}
