/*
 * Main window shown after login. Clicking one of four labels opens the matching module window, and
 * openForms keeps one entry per InnerFormType, so a second click raises that window instead of
 * making another. Closing this window also closes loginForm, unless ChangeLoginUser has set
 * isChangingUser first; in that case the login window is shown again. DefWndProc answers a
 * WM_COPYDATA query carrying "ask:0" by sending the login name back to the window whose handle the
 * query carried.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using VelmeRel.Client.Core;
using VelmeRel.Client.Model;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 经典客户端的主窗口：登录后由 LoginForm 打开，四个入口各打开一个模块窗口（每种同时只开一个），
    /// 菜单按钮打开 MenuForm。窗口标题为 TigerMainForm，回答 LoginForm 的本机重复登录询问。
    /// </summary>
    public partial class MainForm : Form
    {
        private LoginForm loginForm;
        private LoginAccount account;
        // 已打开的模块窗口，由 InnerBaseForm 的 OpenFormFunc / CloseFormFunc 维护
        private Dictionary<InnerFormType, InnerBaseForm> openForms = new Dictionary<InnerFormType, InnerBaseForm>();
        // 切换用户时关闭本窗口不退出程序
        private bool isChangingUser;
        /// <summary>
        /// Cursor position inside the pressed control at MouseDown. Each MouseMove with the left
        /// button shifts the window by the offset from it: pressed at (100,10) and moved to
        /// (130,15), the window moves 30 right and 5 down.
        /// </summary>
        private Point dragStart;

        public MainForm(LoginForm _loginForm, LoginAccount _account)
        {
            InitializeComponent();
            loginForm = _loginForm;
            account = _account;
            // Uses the real name of Program.CurAccount, and falls back to the login name when
            // there is no current account or its real name is empty.
            lbAccount.Text = Program.CurAccount != null && !string.IsNullOrEmpty(Program.CurAccount.RealName) ? Program.CurAccount.RealName : account.LoginName;
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            lbAssessment.Click += (s, e) => OpenInnerForm(InnerFormType.Assessment);
            lbCourse.Click += (s, e) => OpenInnerForm(InnerFormType.Course);
            lbRehabilitation.Click += (s, e) => OpenInnerForm(InnerFormType.Rehabilitation);
            lbYundesktop.Click += (s, e) => OpenInnerForm(InnerFormType.Yundesktop);

            // 菜单显示在菜单按钮下方，右边对齐
            lbMenu.Click += (s, e) =>
            {
                MenuForm menu = new MenuForm(this);
                // x is lbMenu.Width - menu.Width in button coordinates. For a 40 px button and a
                // 120 px menu, the menu starts 80 px left of the button and their right edges line
                // up.
                menu.Location = lbMenu.PointToScreen(new Point(lbMenu.Width - menu.Width, lbMenu.Height));
                menu.Show();
                menu.Activate();
            };

            lbMin.Click += (s, e) => this.WindowState = FormWindowState.Minimized;
            pbClose.Click += (s, e) => this.Close();

            // 按住标题栏拖动窗口
            foreach (Control c in new Control[] { plTop, lbTitle, pbTitleIcon })
            {
                c.MouseDown += (s, e) => dragStart = e.Location;
                c.MouseMove += (s, e) =>
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        this.Location = new Point(this.Left + e.X - dragStart.X, this.Top + e.Y - dragStart.Y);
                    }
                };
            }
            // Width - 1 and Height - 1 keep the one-pixel border inside the window, because
            // DrawRectangle also paints the right and bottom edges.
            this.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.LightSteelBlue, new Rectangle(0, 0, Width - 1, Height - 1));

            // 不是切换用户时，关闭主窗口即退出程序
            this.FormClosed += (s, e) =>
            {
                if (!isChangingUser)
                {
                    loginForm.Close();
                }
            };
        }

        /// <summary>
        /// 打开模块窗口；该类型的窗口已打开时只把它提到前面
        /// </summary>
        private void OpenInnerForm(InnerFormType type)
        {
            InnerBaseForm form;
            if (openForms.TryGetValue(type, out form))
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.BringToFront();
                form.Activate();
                return;
            }
            switch (type)
            {
                case InnerFormType.Assessment:
                    form = new AssessmentForm(this);
                    break;
                case InnerFormType.Course:
                    form = new CourseForm(this);
                    break;
                case InnerFormType.Rehabilitation:
                    form = new RehabilitationForm(this);
                    break;
                default:
                    form = new YundesktopForm(this);
                    break;
            }
            form.Show();
        }

        internal void InnerFormOpened(InnerFormType type, InnerBaseForm form)
        {
            // The indexer replaces any earlier entry of the same type, so the latest reported
            // window is the one OpenInnerForm raises.
            openForms[type] = form;
        }

        internal void InnerFormClosed(InnerFormType type, InnerBaseForm form)
        {
            InnerBaseForm open;
            // Only the registered window is removed, so an older window of the same type that
            // closes later does not drop the entry of a newer one.
            if (openForms.TryGetValue(type, out open) && open == form)
            {
                openForms.Remove(type);
            }
        }

        /// <summary>
        /// 切换用户：关闭所有模块窗口和主窗口，重新显示登录窗口
        /// </summary>
        public void ChangeLoginUser()
        {
            // Deferred until the calling dialog (SettingForm) has ended. A dialog that disposes
            // itself while shown leaves the other windows disabled under mono, and a disabled window
            // does not close, so they are enabled again first.
            BeginInvoke((MethodInvoker)delegate
            {
                isChangingUser = true;
                Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Enabled = true);
                // Iterates a copy, because closing a module window can reach InnerFormClosed and
                // remove it from openForms while the loop runs.
                openForms.Values.ToList().ForEach(f => f.Close());
                this.Close();
                // The account list is refreshed before the login window is shown again.
                loginForm.UpdateLocalAccounts();
                loginForm.Show();
            });
        }

        #region [ WndProc ]

        /// <summary>
        /// LoginForm 发来 "ask:0" 时回答 "answer:登录名"，使同一帐号不能在本机重复登录
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == InnerConstValue.WM_COPYDATA)
            {
                DataStruct info = (DataStruct)m.GetLParam(typeof(DataStruct));
                if (info.lpData == "ask:0")
                {
                    DataStruct data;
                    data.dwData = Handle;
                    data.lpData = "answer:" + account.LoginName;
                    // Byte length in the system default code page plus one for the terminating
                    // null; for example, "answer:abc" gives 10 + 1 = 11.
                    data.cbData = Encoding.Default.GetBytes(data.lpData).Length + 1;
                    // The answer goes to the handle that the query carried in its dwData.
                    SendMessage(info.dwData, InnerConstValue.WM_COPYDATA, 0, ref data);
                }
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref DataStruct lParam);

        #endregion
    }
}
