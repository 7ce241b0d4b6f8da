/*
 * Runs a borderless login dialog. On load it reads the locally saved accounts and prefills the
 * username with the first one. The button or Enter in either text box starts LoginExecute, which
 * checks the input on the UI thread and then, on a background task, posts the credentials, fetches
 * the account, checks its role and saves the account locally. It then raises LoginSuccess and
 * closes the form. Every control change made from that task goes through DelegateUpdate, and
 * isLogining keeps a second login from starting while one is running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelmeRel.ClientTools.Util;
using VelmeRel.Client.Util;
using VelmeRel.Dto;
using GaltaRio.Forms;
using VelmeRel.Client.Model;

namespace VelmeRel.Client.XForms
{
    public partial class XLoginForm : NoBorderForm
    {
        /// <summary>
        /// Set by the login task when it starts and cleared on each failure path; it stays set on
        /// success because the form then closes.
        /// </summary>
        private bool isLogining = false;     // 正在登录

        /// <summary>
        /// The history popup gets this list and reports a picked row as an index, which is read
        /// back against this same list.
        /// </summary>
        List<LoginAccount> localAccounts = new List<LoginAccount>();    // 本地保存的帐号信息

        /// <summary>
        /// 登录成功时的事件
        /// </summary>
        public event LoignSuccessHandler LoginSuccess;

        /// <summary>
        /// 构造方法
        /// </summary>
        public XLoginForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the handlers attach to controls that it
            // creates.
            RegisterEvent();
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            this.Load += delegate(Object s, EventArgs e)
            {
                this.UpdateLocalAccounts();
            };

            // The size is reduced by one so the right and bottom edges fall inside the form: at
            // width 442 the right line is drawn at x = 441.
            this.Paint += delegate(Object s, PaintEventArgs e)
             {
                 e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
             };

            this.pbClose.Click += delegate(Object s, EventArgs e)
            {
                this.Close();
            };

            this.plUsername.Paint += delegate(Object s, PaintEventArgs e)
            {
                e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.plUsername.Width - 1, this.plUsername.Height - 1);
            };

            this.plPassword.Paint += delegate(Object s, PaintEventArgs e)
             {
                 e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.plPassword.Width - 1, this.plPassword.Height - 1);
             };

            // 打开用户注册页面
            this.lbRegister.Click += delegate(Object s, EventArgs e)
            {
                System.Diagnostics.Process.Start("http://www.rehab-portal.example/account/register");
            };

            // 打开忘记密码页面
            this.lbFindPassword.Click += delegate(Object s, EventArgs e)
            {
                System.Diagnostics.Process.Start("http://www.rehab-portal.example/account/findpwd");
            };

            // The popup's screen position adds the form, panel and text box offsets, so with the
            // form's Left at 100 it opens at x = 100 + 106 + 34 = 240, just under the username
            // panel.
            this.pbArrow.Click += delegate(Object s, EventArgs e)   // 展开历史登录帐号
            {
                XHistoryUsersForm hisForm = new XHistoryUsersForm(this.localAccounts);
                hisForm.SelectItem += (int index) => { this.tbUsername.Text = this.localAccounts[index].LoginName; };
                hisForm.Location = new Point(this.Left + this.plUsername.Left + this.tbUsername.Left, this.Top + this.plUsername.Bottom);
                hisForm.Show();
            };

            this.btnLogin.Click += delegate(Object s, EventArgs e)
            {
                LoginExecute();
            };

            // Enter in either box runs the same login path, so the isLogining guard covers every
            // trigger.
            this.tbUsername.KeyUp += delegate(Object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    LoginExecute();
                }
            };

            this.tbPassword.KeyUp += delegate(Object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    LoginExecute();
                }
            };
        }

        /// <summary>
        /// 登录
        /// </summary>
        private void LoginExecute()
        {
            if (isLogining)
            {
                return;
            }

            // Only the username is trimmed; spaces in the password are sent and saved as typed.
            String strLoginName = this.tbUsername.Text.Trim();
            String strPassword = this.tbPassword.Text;


            // Runs on the UI thread before any task starts, so empty input never reaches the
            // network.
            if (!CheckInputAccount())
            {
                return;
            }


            Task.Factory.StartNew(() =>
            {
                isLogining = true;
                
                this.DelegateUpdate(() => { this.btnLogin.Content = "登 录 中..."; });

                // The executing assembly's version is appended to the token request as a query
                // value.
                String strResponse = WebHelper.Post("http://api.rehab-portal.example/token/get?version=" + Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                             new DtoInLogin { LoginName = strLoginName, Password = strPassword });

                // A null response is reported as a network problem, not a credential error.
                if (null == strResponse)
                {
                    isLogining = false;
                    this.DelegateUpdate(() => { this.btnLogin.Content = "立 即 登 录"; this.lbTip.Text = "您的网络不佳，请稍候再试！"; });
                    return;
                }

                // Any body containing "ErrCode" is taken as a rejected account or password.
                if (strResponse.Contains("ErrCode"))
                {
                    isLogining = false;
                    this.DelegateUpdate(() => { this.btnLogin.Content = "立 即 登 录"; this.lbTip.Text = "帐号或密码错误！"; });
                    return;
                }

                // A successful body is a JSON string holding the token.
                Program.Token = JsonConvert.DeserializeObject<String>(strResponse);
                // A failed request (null) is read as an empty body: both give no account.
                Program.CurAccount = JsonConvert.DeserializeObject<DtoOutAccount>(WebHelper.Get("http://api.rehab-portal.example/account/get?token=" + Program.Token) ?? "");

                // If no account came back, the token is cleared so no half-finished login is left
                // in Program.
                if (Program.CurAccount == null)
                {
                    Program.Token = null;
                    isLogining = false;
                    this.DelegateUpdate(() => { this.btnLogin.Content = "立 即 登 录"; this.lbTip.Text = "您的网络不佳，请稍候再试！"; });
                    return;
                }

                // Roles below 20 are refused (19 fails, 20 passes), and both token and account are
                // cleared.
                if (Program.CurAccount.RoleType < 20)
                {
                    Program.Token = null;
                    Program.CurAccount = null;
                    isLogining = false;
                    this.DelegateUpdate(() => { this.btnLogin.Content = "立 即 登 录"; this.lbTip.Text = "此帐号不是小小虎在线账号！"; });
                    return;
                }

                // 设置本地登录帐号头像
                RecordHelper.SaveAvatar(Program.CurAccount, null);

                // 保存账户基本信息到本地
                RecordHelper.SaveAccount(new LoginAccount { LoginName = strLoginName, Password = CryptHelper.DESEncrypt(strPassword, "CHANGEME", "CHANGEME") });

                // Raised on the background task's thread and before the form closes, so handlers
                // that touch controls must marshal to the UI thread themselves.
                if (this.LoginSuccess != null)
                {
                    this.LoginSuccess();
                }

                this.DelegateUpdate(() => { this.Close(); });
            });
        }


        #region


        /// <summary>
        /// 鼠标左键点击标题栏按下时的处理
        /// </summary>
        private void plTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button drags: releasing capture and sending 0xA1 (WM_NCLBUTTONDOWN)
            // with 2 (HTCAPTION) makes Windows move the form as if its caption were pressed.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ApiReleaseCapture();
                ApiSendMessage(this.Handle, 0XA1, 2, 0);
            }
        }

        #endregion

        /// <summary>
        /// 检查输入的账户
        /// </summary>
        /// <returns></returns>
        private bool CheckInputAccount()
        {
            if (String.IsNullOrWhiteSpace(this.tbUsername.Text) || String.IsNullOrWhiteSpace(this.tbPassword.Text))
            {
                this.lbTip.Text = "帐号和密码不能为空";

                // The password box is focused first and the username box second, so when both are
                // empty the focus ends on the username.
                if (String.IsNullOrWhiteSpace(this.tbPassword.Text))
                {
                    this.tbPassword.Focus();
                }

                if (String.IsNullOrWhiteSpace(this.tbUsername.Text))
                {
                    this.tbUsername.Focus();
                }

                return false;
            }

            // Valid input clears any tip left by an earlier attempt.
            this.lbTip.Text = "";
            return true;
        }

        
        /// <summary>
        /// 保存指定账户
        /// </summary>
        private void SaveLocalAccount()
        {
            // Stores only the name with no password, then reloads the list so the prefilled name
            // follows the saved records.
            RecordHelper.SaveAccount(new LoginAccount { LoginName = this.tbUsername.Text });
            this.UpdateLocalAccounts();
        }

        /// <summary>
        /// 更新本地保存的登录信息
        /// </summary>
        public void UpdateLocalAccounts()
        {
            this.localAccounts = RecordHelper.GetAllLocalAccounts();
            // An empty list leaves the username box blank; otherwise the first saved account is
            // shown.
            this.tbUsername.Text = this.localAccounts.Count > 0 ? this.localAccounts[0].LoginName : String.Empty;
        }


        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                // Invoke runs the delegate on the UI thread and blocks the task until it finishes.
                // Any exception, including one thrown by the delegate itself, is discarded.
                this.Invoke(mi);
            }
            catch { }
        }

    }
}
