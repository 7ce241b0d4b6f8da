/*
 * A login window. On load, a pool thread asks the server for its version and enables the login
 * button only once that check answers; a differing or unknown version starts the updater and ends
 * this process instead. Logging in first asks every other top-level window with a given title,
 * over WM_COPYDATA, whether it already holds the same account, with replies gathered in
 * DefWndProc. It then fetches a token, the account and the balance into Program's static fields,
 * caches the item lists through RecordHelper, saves the account locally and shows MainForm.
 * Closing this window exits the whole application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
using VelmeRel.Client.Util;
using VelmeRel.Client.Properties;
using VelmeRel.Dto;
using VelmeRel.Model;
using Newtonsoft.Json;
using System.Diagnostics;
using VelmeRel.Client.Core;
using System.IO;
using VelmeRel.ClientTools.Model;
using System.Threading.Tasks;
using System.Threading;
using VelmeRel.ClientTools.Util;
using System.Reflection;
using VelmeRel.Client.Model;
using VelmeRel.Dto.Client;

namespace VelmeRel.Client.Forms
{
    public partial class LoginForm : CCWin.Skin_VS
    {
        #region [ Private Memebrs ]
        /// <summary>
        /// Accounts saved on this machine, reloaded by UpdateLocalAccounts; LoginNameChanged and
        /// the drop-down list search it by exact login name.
        /// </summary>
        List<LoginAccount> localAccounts = new List<LoginAccount>();
        TVersion localVersion, serverVersion;
        /// <summary>
        /// Set once by OnClosing; from then on DelegateUpdate drops every request to reach the
        /// window.
        /// </summary>
        bool IsApplicationClosed;
        /// <summary>
        /// State of the local duplicate-login check: LbLogin_Click resets it before asking the
        /// other windows, and DefWndProc updates it as their replies arrive.
        /// </summary>
        string LoginNameToLogin;
        bool HasCurAccountLogged;
        int ResponseNum;
        object _lock = new object();
        #endregion

        #region [ Cotr & Basic Methods ]
        /// <summary>
        /// InitializeComponent must run before RegisterEvent, which hooks the controls it creates.
        /// UpdateLocalAccounts runs last so that setting the name box fires the TextChanged handler
        /// and fills avatar, password and check boxes for the first saved account.
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();
            RegisterEvent();
            UpdateLocalAccounts();
            // The check answers through Invoke, which needs the window's handle: it starts once the window is loaded.
            Load += (s, e) => ThreadPool.QueueUserWorkItem((m) => CheckUpdate());
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Application.Exit closes this window again; mono's has no guard against that, so without one here the
            // two call each other until the stack overflows.
            if (IsApplicationClosed)
                return;
            IsApplicationClosed = true;
            Application.Exit();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs after base.OnLoad, so the Load handlers have already queued their pool work;
            // AW_ACTIVATE with AW_VER_POSITIVE shows the window as a 200 ms top-to-bottom slide.
            AnimateWindow(this.Handle, 200, AW_ACTIVATE | AW_VER_POSITIVE);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }
        #endregion

        #region [ Form Events ]

        /// <summary>
        /// Wires all control handlers once, from the constructor; the Load handlers registered here
        /// run before OnLoad's animation starts.
        /// </summary>
        private void RegisterEvent()
        {
            // One handler serves both icons but measures pbUserIco, so the frame fits pBPwdIco
            // only while both keep the same size.
            pbUserIco.Paint += new PaintEventHandler(PbUserAndPwdIco_Paint);
            pBPwdIco.Paint += new PaintEventHandler(PbUserAndPwdIco_Paint);

            // Entering and releasing show the lighter colour, pressing and leaving restore
            // SteelBlue, so a press darkens the button until release.
            this.lbLogin.MouseEnter += (s, e) => this.lbLogin.BackColor = Color.FromArgb(80, 140, 190);
            this.lbLogin.MouseDown += (s, e) => this.lbLogin.BackColor = Color.SteelBlue;
            this.lbLogin.MouseUp += (s, e) => this.lbLogin.BackColor = Color.FromArgb(80, 140, 190);
            this.lbLogin.MouseLeave += (s, e) => this.lbLogin.BackColor = Color.SteelBlue;

            this.lbRegister.Click += (s, e) => Process.Start("http://www.cloud-service.example/account/register");
            this.lbFindPassword.Click += (s, e) => Process.Start("http://www.cloud-service.example/account/findpwd");
            this.lbLogin.Click += LbLogin_Click;
            // These two handlers keep the rule that auto-login implies remember-password: clearing
            // remember clears auto, checking auto checks remember.
            this.chkRemPwd.CheckedChanged += (s, e) =>
            {
                if (!chkRemPwd.Checked)
                    chkAutoLogin.Checked = false;
            };
            this.chkAutoLogin.CheckedChanged += (s, e) =>
            {
                if (chkAutoLogin.Checked)
                    chkRemPwd.Checked = true;
            };
            // Enter in either box calls the click handler directly with null arguments, which it
            // never reads.
            this.stbUsername.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    LbLogin_Click(null, null);
            };
            this.stbPassword.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    LbLogin_Click(null, null);
            };
            this.stbUsername.TextChanged += (s, e) => LoginNameChanged(stbUsername.Text);
            // The list opens just under the name box: the form's screen Left/Top plus the box's
            // Left/Bottom, e.g. Left 100 gives x = 100 + 232 = 332.
            this.pbArrow.Click += (s, e) =>
            {
                new UserListForm(this, localAccounts)
                {
                    Location = new Point(this.Left + stbUsername.Left, this.Top + stbUsername.Bottom),
                }.Show();
            };
            this.Load += (s, e) =>
            {
                ThreadPool.QueueUserWorkItem((m) =>
                {
                    AutoLogin();
                });
            };
            // Each time the window is shown again, the arrow image is disposed and replaced with a
            // fresh copy from the resources.
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    pbArrow.Image.Dispose();
                    pbArrow.Image = Resources.arrow;
                }
            };
            // These Paint handlers draw nothing; they clip each control to a rounded rectangle of
            // radius 2 by resetting its Region on every paint.
            lbLogin.Paint += (s, e) => DrawRoundRect(e.Graphics, lbLogin, 2);
            pbAvatar.Paint += (s, e) => DrawRoundRect(e.Graphics, pbAvatar, 2);
        }

        /// <summary>
        /// Two lookups: the first, by name alone, picks the avatar, falling back to the default
        /// when there is no account, no path or no file. The second also requires RememberPassword,
        /// so password and both check boxes come only from a remembered entry and are otherwise
        /// cleared.
        /// </summary>
        public void LoginNameChanged(string newloginname)
        {
            pbArrow.Image = Resources.arrow;
            stbUsername.Text = newloginname;
            LoginAccount accoutTemp = localAccounts.Find(m => m.LoginName == stbUsername.Text);
            pbAvatar.Image = accoutTemp != null && !string.IsNullOrEmpty(accoutTemp.AvatarPath) ? (File.Exists(accoutTemp.AvatarPath) ? Image.FromFile(accoutTemp.AvatarPath) : Resources._default) : Resources._default;

            accoutTemp = localAccounts.Find(m => m.LoginName == stbUsername.Text && m.RememberPassword == true);
            // Reverses the CryptHelper.DESEncrypt done when the account is saved in LbLogin_Click;
            // both calls must use the same key and vector.
            stbPassword.Text = accoutTemp != null ? CryptHelper.DESDecrypt(accoutTemp.Password, "CHANGEME", "CHANGEME") : string.Empty;
            chkRemPwd.Checked = accoutTemp != null ? accoutTemp.RememberPassword : false;
            chkAutoLogin.Checked = accoutTemp != null ? accoutTemp.AutoLogin : false;
        }
        private void PbUserAndPwdIco_Paint(object sender, PaintEventArgs e)
        {
            // Width-1 and Height-1 keep the right and bottom edges inside the client area, where a
            // full-size rectangle would lose them.
            e.Graphics.DrawRectangle(Pens.LightGray, new Rectangle(0, 0, pbUserIco.Width - 1, pbUserIco.Height - 1));
        }

        /// <summary>
        /// Clips the control rather than drawing on g, using the path from GraphicsHelper sized to
        /// the control's full bounds.
        /// </summary>
        private void DrawRoundRect(Graphics g, Control c, int radius)
        {
            var path = GraphicsHelper.GetRoundRectPath(new Rectangle(0, 0, c.Width, c.Height), radius);
            c.Region = new Region(path);
        }
        #endregion

        #region [ Private Methods ]
        /// <summary>
        /// Setting the name box raises its TextChanged handler, so the first account's details load
        /// at once; with no saved accounts the box is emptied.
        /// </summary>
        public void UpdateLocalAccounts()
        {
            localAccounts = RecordHelper.GetAllLocalAccounts();
            stbUsername.Text = localAccounts.Count > 0 ? localAccounts[0].LoginName : string.Empty;
        }

        /// <summary>
        /// Called from pool threads; Invoke blocks the caller until the UI thread has run mi.
        /// </summary>
        void DelegateUpdate(MethodInvoker mi)
        {
            if (IsApplicationClosed)
                return;
            try
            {
                Invoke(mi);   // 由于切换登录窗体的时候，调用Form的Close方法关闭，这时候会导致CheckUpdate方法无法得到响应，因此要进行try-catch
            }
            catch
            {
            }
        }

        /// <summary>
        /// With no response it shows a network message, waits one second and calls itself, so it
        /// keeps retrying while login stays disabled. Equal versions enable login; anything else
        /// runs the update branch.
        /// </summary>
        private void CheckUpdate()
        {
            localVersion = VersionHelper.GetLoacalVersion();
            string res = WebHelper.Get("http://api.cloud-service.example/client/version?curv=" + (localVersion == null ? "0.0.0.0" : localVersion.VersionNumber));
            if (res == null)
            {
                DelegateUpdate(() => lbBottomInfo.Text = ("您的网络不佳！"));
                System.Threading.Thread.Sleep(1000);
                CheckUpdate();
                return;
            }
            serverVersion = JsonConvert.DeserializeObject<TVersion>(res);
            if (localVersion != null && serverVersion != null && localVersion.VersionNumber == serverVersion.VersionNumber)
            {
                DelegateUpdate(() =>
                {
                    lbBottomInfo.Text = ("当前为最新版本，版本号" + serverVersion.VersionNumber);
                    lbLogin.Enabled = true;
                });
                return;
            }
            DelegateUpdate(() =>
            {
                lbBottomInfo.ForeColor = Color.Red;
                lbBottomInfo.Text = ("检测到新版本，点击更新！");
                lbBottomInfo.Cursor = System.Windows.Forms.Cursors.Hand;
                lbLogin.Enabled = true;
                // Starts update.exe with a fixed argument, then ends this process by name through
                // ProcessHelper; the UI changes before it are shown only briefly.
                Process.Start("update.exe", "velmerel");
                ProcessHelper.KillProcess(Process.GetCurrentProcess().ProcessName);
                Close();
            });
        }

        /// <summary>
        /// Runs on the UI thread, and every network call in it is synchronous, so the window stays
        /// unresponsive until the login finishes or fails.
        /// </summary>
        private void LbLogin_Click(object sender, EventArgs e)
        {
            string strLoginName = stbUsername.Text.Trim();
            string strPassword = stbPassword.Text;

            /// 本地多开检查帐号
            ResponseNum = 0;
            HasCurAccountLogged = false;
            LoginNameToLogin = strLoginName;
            List<IntPtr> ptrList = new List<IntPtr>();
            IntPtr ptr = IntPtr.Zero;
            // A null parent makes FindWindowEx search top-level windows; passing the last handle
            // found continues the search after it, collecting every window with that title.
            while ((ptr = FindWindowEx(IntPtr.Zero, ptr, null, "TigerMainForm")) != IntPtr.Zero)
            {
                ptrList.Add(ptr);
            }
            // Each window gets "ask:0" with this window's handle in dwData so it knows where to
            // reply; cbData counts the default-encoding bytes plus one for the terminator, e.g. 5
            // + 1 = 6.
            ptrList.ForEach(p =>
            {
                DataStruct data;
                data.dwData = Handle;
                data.cbData = Encoding.Default.GetBytes("ask:0").Length + 1;
                data.lpData = "ask:0";
                SendMessage(p, InnerConstValue.WM_COPYDATA, 0, ref data);
            });
            // Each window answers from within the SendMessage above; one that has not answered within a second never
            // will, so the wait ends there instead of freezing this window.
            DateTime answerBy = DateTime.Now.AddSeconds(1);
            while (ResponseNum < ptrList.Count && !HasCurAccountLogged && DateTime.Now < answerBy)
            {
                Thread.Sleep(1);
            }
            // The duplicate check comes before the empty-field check, so a running copy is
            // reported even when the boxes are blank.
            if (HasCurAccountLogged)
            {
                UpdateUI(LoginState.LocalLogged);
                return;
            }

            if (string.IsNullOrWhiteSpace(strLoginName) || string.IsNullOrWhiteSpace(strPassword))
            {
                UpdateUI(LoginState.FiledEmpty);
                return;
            }
            UpdateUI(LoginState.Logining);
            /// 验证登录
            ///
            #region 采用统一资源验证账号信息
            string res = WebHelper.Post("http://api.cloud-service.example/token/get?version=" + Assembly.GetExecutingAssembly().GetName().Version.ToString(), new DtoInLogin
            {
                LoginName = strLoginName,
                Password = strPassword
            });
            if (res == null)
            {
                UpdateUI(LoginState.NetError);
                return;
            }
            // Any reply containing "ErrCode" counts as wrong credentials; any other reply is read
            // as a JSON string holding the token.
            if (res.Contains("ErrCode"))
            {
                UpdateUI(LoginState.AccountError);
                return;
            }
            Program.Token = JsonConvert.DeserializeObject<string>(res);
            string accountRes = WebHelper.Get("http://api.cloud-service.example/account/get?token=" + Program.Token);
            string balanceRes = WebHelper.Get("http://api.cloud-service.example/balance/get?token=" + Program.Token);
            // Both requests go out before either reply is checked; if either is null, nothing is
            // stored in Program and the UI is unlocked.
            if (accountRes == null || balanceRes == null)
            {
                UpdateUI(LoginState.NetError);
                return;
            }
            Program.CurAccount = JsonConvert.DeserializeObject<DtoOutAccount>(accountRes);
            var balance = JsonConvert.DeserializeObject<Decimal>(balanceRes);
            Program.CurAccountBalance = new AccountBalance()
            {
                Id = Program.CurAccount.Id,
                YunCardPoints = balance
            };
            // UpdateItems runs before the unlock and before the role check below, so its caches
            // are filled for every account that logs in.
            UpdateItems();
            UpdateUI(LoginState.LoginSuccess);

            #endregion
            // Accounts with RoleType 20 or above are shown a notice and sent to a web page, then
            // this window closes, which exits the application through OnClosing.
            if (Program.CurAccount.RoleType >= 20)
            {
                MessageBox.Show("您好，你的帐号是“小小虎在线”类型账号，请下载最新小小虎在线客户端登录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Process.Start("http://www.notice-site.example/notice/index/27");
                this.Close();

            }
            else
            {
                // Looked up before saving, so an earlier avatar path is kept when SaveAvatar
                // returns nothing new.
                var account = localAccounts.Find(m => m.LoginName == strLoginName);
                var avatarFile = RecordHelper.SaveAvatar(Program.CurAccount, account);

                RecordHelper.SaveAccount(new LoginAccount()
                {
                    LoginName = strLoginName,
                    Password = chkRemPwd.Checked ? CryptHelper.DESEncrypt(strPassword, "CHANGEME", "CHANGEME") : string.Empty,
                    RememberPassword = chkRemPwd.Checked,
                    AutoLogin = chkAutoLogin.Checked,
                    AvatarPath = !String.IsNullOrEmpty(avatarFile) ? avatarFile : (account != null ? account.AvatarPath : avatarFile),
                });
                // Hide rather than Close, because closing this window exits the application;
                // MainForm receives this form and the plain password.
                UpdateLocalAccounts();
                this.Hide();
                new MainForm(this, new LoginAccount()
                {
                    LoginName = strLoginName,
                    Password = strPassword
                }).Show();
            }
        }

        /// <summary>
        /// FiledEmpty and LocalLogged only set a message, since they occur before LockUI; the error
        /// states unlock first and then set theirs.
        /// </summary>
        private void UpdateUI(LoginState state)
        {
            switch (state)
            {
                case LoginState.FiledEmpty:
                    lbBottomInfo.ForeColor = Color.Red;
                    lbBottomInfo.Text = "帐号或密码不能为空！";
                    break;

                case LoginState.LocalLogged:
                    lbBottomInfo.ForeColor = Color.Red;
                    lbBottomInfo.Text = "同一账号不能重复登录！";
                    break;

                case LoginState.Logining:
                    LockUI();
                    break;

                case LoginState.NetError:
                    ResumeUI();
                    lbBottomInfo.Text = "您的网络不佳，请稍候再试！";
                    break;

                case LoginState.AccountError:
                    ResumeUI();
                    lbBottomInfo.Text = "帐号或密码错误！";
                    break;

                case LoginState.LoginSuccess:
                    ResumeUI();
                    break;
            }
        }

        /// <summary>
        /// Only the password box and button are disabled; the name box and both check boxes stay
        /// usable during the login.
        /// </summary>
        private void LockUI()
        {
            this.Cursor = Cursors.WaitCursor;
            lbLogin.Text = "正在登录...";
            lbLogin.Enabled = false;
            stbPassword.Enabled = false;
        }

        /// <summary>
        /// The password is cleared unless remember is checked, and focus moves to the password box
        /// for another try.
        /// </summary>
        private void ResumeUI()
        {
            lbLogin.Enabled = true;
            this.Cursor = Cursors.Default;
            lbLogin.Text = "登  录";
            stbPassword.Enabled = true;
            if (!chkRemPwd.Checked)
                stbPassword.Clear();
            stbPassword.Focus();
        }

        /// <summary>
        /// Runs on a pool thread: after a one-second pause it checks auto-login and polls every 500
        /// ms until CheckUpdate enables the button, then runs the click on the UI thread.
        /// </summary>
        private void AutoLogin()
        {
            Thread.Sleep(1000);
            if (chkAutoLogin.Checked)
            {
                while (!lbLogin.Enabled)
                {
                    Thread.Sleep(500);
                }
                DelegateUpdate(() => LbLogin_Click(null, null));
            }
        }

        /// <summary>
        /// Each block has its own try/catch, so a failed request or parse skips only that block and
        /// leaves its cache or flag unchanged.
        /// </summary>
        private void UpdateItems()
        {
            #region 当前账号是否属于指定医院
            try
            {
                var school = JsonConvert.DeserializeObject<TbSchool>(WebHelper.Get("http://api.cloud-service.example/school/get?token=" + Program.Token));
                // True only when the school's AccountID is one of the three listed values.
                Program.CurAccountBelongsToPelraVo = school.AccountID == 10147 || school.AccountID == 10051 || school.AccountID == 10048;
            }
            catch { }
            #endregion
            #region 评估项
            try
            {
                var res = WebHelper.Get("http://api.cloud-service.example/assessment/getall");
                var alist = JsonConvert.DeserializeObject<List<DtoOutAssessment>>(res);
                // RoleType 21 keeps every item outside first levels 3 and 4 but only the first
                // three of each of those two; ten level-3 items become three. Order becomes:
                // others, then level 3, then level 4.
                if (Program.CurAccount.RoleType == 21)
                {
                    var alistExcludeMusicAndColorSound = alist.Where(m => m.FirstLevelID != 3 && m.FirstLevelID != 4);
                    var alistMusicOnly = alist.Where(m => m.FirstLevelID == 3).Take(3);
                    var alistColorSoundOnly = alist.Where(m => m.FirstLevelID == 4).Take(3);
                    alist = alistExcludeMusicAndColorSound.Concat(alistMusicOnly).Concat(alistColorSoundOnly).ToList();
                }
                RecordHelper.SaveAssessmentItems(alist);
                // Thumbnails are saved on a pool thread from the same list, which is no longer
                // modified after this point.
                ThreadPool.QueueUserWorkItem(s => RecordHelper.SaveAssessmentThumbnails(alist));
                res = WebHelper.Get("http://api.cloud-service.example/assessment/version");
                RecordHelper.SaveAssessmentServerVersion(JsonConvert.DeserializeObject<List<AssessmentVersion>>(res));
            }
            catch { }
            #endregion
            #region 课堂项
            try
            {
                var res = WebHelper.Get("http://api.cloud-service.example/course/getallclass_full");
                RecordHelper.SaveCourseClass(JsonConvert.DeserializeObject<List<DtoOutCourseClass>>(res));
                res = WebHelper.Get("http://api.cloud-service.example/course/getlist_full?fid=0&sid=0&tid=0&cp=1&pn=1000");
                var clist = JsonConvert.DeserializeObject<List<DtoOutCourse>>(res);
                RecordHelper.SaveCourseItems(clist);
                ThreadPool.QueueUserWorkItem(s => RecordHelper.SaveCourseThumbnails(clist, null));
                res = WebHelper.Get("http://api.cloud-service.example/course/version2");
                RecordHelper.SaveCourseServerVersion(JsonConvert.DeserializeObject<List<CourseVersion>>(res));
            }
            catch { }
            #endregion
            #region 康复项
            try
            {
                var res = WebHelper.Get("http://api.cloud-service.example/rehabilitation/getalllist");
                var rlist = JsonConvert.DeserializeObject<List<DtoRehabilitation>>(res);
                RecordHelper.SaveRehabilitationItems(rlist);
                ThreadPool.QueueUserWorkItem(s => RecordHelper.SaveRehabilitationThumbnails(rlist, null));
                res = WebHelper.Get("http://api.cloud-service.example/rehabilitation/version");
                RecordHelper.SaveRehabilitationServerVersion(JsonConvert.DeserializeObject<List<RehabilitationVersion>>(res));
            }
            catch { }
            #endregion
            Task.Factory.StartNew(() =>//异步请求服务器上资源，解决第一次加载卡顿及图片偶尔不显示的问题
            {
                string url = "https://apps.desktop-host.example/Citrix/DesktopWeb/media/CitrixXenApp.png";
                try
                {
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    request.AllowAutoRedirect = true;
                    request.CookieContainer = new CookieContainer();
                    request.ServicePoint.Expect100Continue = false;
                    request.Method = "GET";
                    request.KeepAlive = true;
                    request.ContentType = "image/*";
                    // The response stream is opened and disposed without being read; only the
                    // request itself matters here.
                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        using (Stream s = response.GetResponseStream())
                        {
                        }
                    }
                }
                catch { }
            });

        }
        #endregion

        #region [ WndProc ]

        /// <summary>
        /// Every WM_COPYDATA is counted as a reply, even one not starting with "answer:", and none
        /// reach base.DefWndProc.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == InnerConstValue.WM_COPYDATA)
            {
                ResponseNum++;

                DataStruct info = new DataStruct();
                // GetLParam copies the structure that lParam points to into a DataStruct.
                info = (DataStruct)m.GetLParam(info.GetType());
                if (info.lpData.StartsWith("answer:"))
                {
                    string curAccount = info.lpData.Split(':')[1];
                    // The text after the first colon is compared case-insensitively with the login
                    // name, so "answer:Alice" matches "alice"; once true, the flag stays true for
                    // this attempt.
                    HasCurAccountLogged = HasCurAccountLogged || string.Compare(curAccount, LoginNameToLogin.ToLower(), true) == 0;
                }
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }
        #endregion

        #region [ Extern ]
        /// <summary>
        /// Win32 flag values for AnimateWindow: slide from top to bottom, and activate the window.
        /// </summary>
        const int AW_VER_POSITIVE = 0x00000004;
        const int AW_ACTIVATE = 0x00020000;

        [DllImport("user32.dll")]
        static extern bool AnimateWindow(IntPtr handle, int ms, int flags);

        [DllImport("User32.dll", EntryPoint = "FindWindowEx")]
        extern static IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpClassName, string lpWindowName);

        /// <summary>
        /// DataStruct is passed by reference so lParam points at it; SendMessage returns only after
        /// the receiving window has handled the message.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref DataStruct lParam);

        #endregion
    }
}
