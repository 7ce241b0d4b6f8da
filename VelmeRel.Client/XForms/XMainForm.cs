/*
 * Builds the main window: a borderless frame whose top bar switches between pages docked in
 * plContent. There are three embedded forms (customize, environment check, search) and three list
 * pages built in code for messages, document templates and uploaded videos. ShowPage is where the
 * visible page and the selected tab change. The account area follows Program.CurAccount, whether
 * it was set by the login dialog or elsewhere. Each time a different account appears,
 * RefreshAccount shows it and LoadLists fetches the three lists on a worker thread, handing the
 * results back to the UI thread through DelegateUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlvoZa;
using Newtonsoft.Json;
using VelmeRel.ClientTools.Util;
using VelmeRel.Client.Model;
using VelmeRel.Client.Util;
using VelmeRel.Client.XControls;
using VelmeRel.Client.XForms.Core;
using VelmeRel.Client.XForms.Interface;
using VelmeRel.Dto;
using VelmeRel.Model;
using VelmeRel.Tools;

namespace VelmeRel.Client.XForms
{
    /// <summary>
    /// 主窗口：顶部栏（帐号、页签、搜索、菜单、最小化、关闭）和承载各内页的内容区
    /// </summary>
    public partial class XMainForm : Form, IXMain
    {
        private XCustomizeForm fCustomize;      // 定制系统
        private XEnvironmentForm fEnvironment;  // 环境检测
        private XSearchResultForm fSearch;      // 搜索结果
        private XMenuForm fMenu;                // 菜单

        private Panel plMessage, plModel, plVideo;                  // 列表页
        private ElvaroPanel plMessageList, plModelList, plVideoList;
        private Label lbMessageTotal, lbModelTotal, lbVideoTotal;
        private Label lbPrescription;           // 展开的处方

        /// <summary>
        /// Compared by reference in RefreshAccount, so only a different account object triggers a
        /// redraw and a reload of the lists.
        /// </summary>
        private DtoOutAccount _ShownAccount;    // 帐号区正在显示的帐号
        private TbClientMessage _ShownMessage;  // 正在显示处方的消息
        /// <summary>
        /// Total and unread counts behind the message header and the tab badge; LoadLists sets
        /// them, and each ReduceUnreadMessage lowers the unread count by one.
        /// </summary>
        private int _MessageCount;
        private int _UnreadCount;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="account">已登录的本地帐号，null 表示尚无人登录</param>
        public XMainForm(LoginAccount account)
        {
            // The designer controls, plContent and the tabs included, must exist before InitUI
            // docks pages into them, and the pages must exist before RegisterEvent wires the tabs
            // to them.
            InitializeComponent();
            InitUI(account);
            RegisterEvent();
        }

        #region UI初始化

        private void InitUI(LoginAccount account)
        {
            // 内页各创建一次，嵌入内容区
            fCustomize = new XCustomizeForm(this);
            fEnvironment = new XEnvironmentForm(this);
            fSearch = new XSearchResultForm(this);
            foreach (Form f in new Form[] { fCustomize, fEnvironment, fSearch })
            {
                // A Form can be added as a child control only once it is no longer top level;
                // without a border and docked to fill, it looks like an ordinary page.
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                f.Dock = DockStyle.Fill;
                plContent.Controls.Add(f);
            }

            // 列表页：消息、文档模板、上传视频
            plMessage = CreateListPage(out lbMessageTotal, out plMessageList);
            plModel = CreateListPage(out lbModelTotal, out plModelList);
            plVideo = CreateListPage(out lbVideoTotal, out plVideoList);
            lbPrescription = new Label
            {
                Dock = DockStyle.Bottom,
                Height = 120,
                Padding = new Padding(15, 5, 15, 5),
                BackColor = Color.White,
                Font = new Font("微软雅黑", 10.5F),
                ForeColor = Color.FromArgb(64, 64, 64),
                Visible = false
            };
            // Added after the list and header, so it is laid out first and docks to the bottom,
            // and the Fill list takes the space above it.
            plMessage.Controls.Add(lbPrescription);

            // With a saved login, the account area shows the login name and the stored avatar path
            // at once, before any refresh.
            if (account != null)
            {
                ShowAccount(account.LoginName, account.AvatarPath);
            }
            ShowPage(fCustomize, tabCustomize);
        }

        /// <summary>
        /// 创建一个列表页：顶部说明，下面是滚动列表
        /// </summary>
        private Panel CreateListPage(out Label header, out ElvaroPanel list)
        {
            // 隐藏的页不参与停靠布局，先给出大小，列表才有正确的宽度
            var page = new Panel { Size = plContent.ClientSize, BackColor = Color.WhiteSmoke, Visible = false };
            list = new ElvaroPanel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.WhiteSmoke,
                ScrollBarColor = Color.FromArgb(211, 211, 211),
                ScrollBarWidth = 5
            };
            header = new Label
            {
                Dock = DockStyle.Top,
                Height = 35,
                Padding = new Padding(15, 0, 0, 0),
                Font = new Font("微软雅黑", 9F),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "登录后查看。"
            };
            // The Fill list is added before the Top header because WinForms lays out docked
            // controls starting from the last added, so the header takes its 35 pixels first and
            // the list fills the rest.
            page.Controls.Add(list);
            page.Controls.Add(header);
            page.Dock = DockStyle.Fill;
            plContent.Controls.Add(page);
            return page;
        }

        #endregion

        #region 事件

        private void RegisterEvent()
        {
            tabCustomize.AllClick += (s, e) => ShowPage(fCustomize, tabCustomize);
            tabMessage.AllClick += (s, e) => ShowPage(plMessage, tabMessage);
            tabModel.AllClick += (s, e) => ShowPage(plModel, tabModel);
            tabVideo.AllClick += (s, e) => ShowPage(plVideo, tabVideo);

            // 未登录时点击帐号区打开登录窗口
            pbAvatar.Click += (s, e) => Login();
            lbAccount.Click += (s, e) => Login();

            // 菜单显示在菜单按钮下方
            lbMenu.Click += (s, e) =>
            {
                // The menu is created on the first click and then reused, so its click handlers
                // are attached only once.
                if (fMenu == null)
                {
                    fMenu = new XMenuForm();
                    fMenu.SettingClick += () => { new Forms.XSettingForm().ShowDialog(this); };
                    fMenu.AboutClick += () => { new XAboutForm().ShowDialog(this); };
                    fMenu.EnvirClick += () => { ShowPage(fEnvironment, null); };
                }
                // Puts the menu just under the button, with its left edge 90 pixels left of the
                // button's right edge; for a 40-pixel-wide button it starts 50 pixels to the left
                // of the button.
                fMenu.Location = lbMenu.PointToScreen(new Point(lbMenu.Width - 90, lbMenu.Height));
                fMenu.Show();
                fMenu.Activate();
            };

            tbSearch.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    Search();
                }
            };
            lbSearch.Click += (s, e) => Search();

            lbMin.Click += (s, e) => { this.WindowState = FormWindowState.Minimized; };
            pbClose.Click += (s, e) => { this.Close(); };

            // GlobalFunction.CheckLogin() 等别处登录后，界面线程空闲时显示该帐号（无窗口管理器时
            // Activated 不触发）。登录窗口未关时帐号与头像尚未定下，不刷新
            EventHandler idle = (s, e) =>
            {
                if (!Application.OpenForms.OfType<XLoginForm>().Any())
                {
                    RefreshAccount();
                }
            };
            // Application.Idle is a static event, so the handler is removed when the form closes;
            // otherwise it would keep calling into a closed form.
            Application.Idle += idle;
            this.FormClosed += (s, e) => { Application.Idle -= idle; };
        }

        /// <summary>
        /// 鼠标左键点击标题栏按下时的处理
        /// </summary>
        private void plTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ApiReleaseCapture();
                // 0xA1 is WM_NCLBUTTONDOWN and 2 is HTCAPTION: once the mouse capture is released,
                // the press is handed to Windows as a caption click, so dragging the top bar moves
                // the borderless window.
                ApiSendMessage(this.Handle, 0xA1, 2, 0);
            }
        }

        #endregion

        #region 页面与帐号

        /// <summary>
        /// 显示指定页，选中对应页签（无对应页签时全部取消选中）
        /// </summary>
        private void ShowPage(Control page, ElvaroTabBarButton tab)
        {
            foreach (var t in new[] { tabCustomize, tabMessage, tabModel, tabVideo })
            {
                // A null tab leaves all four tabs unselected, as for the environment and search
                // pages.
                t.Selected = t == tab;
            }
            // Hides every other child of plContent, embedded forms and list pages alike, so only
            // the requested page stays visible among them.
            foreach (Control c in plContent.Controls)
            {
                if (c != page)
                {
                    c.Hide();
                }
            }
            page.Show();
            page.BringToFront();
        }

        private void Search()
        {
            ShowPage(fSearch, null);
            // Switches to the search page before searching, so the results land on a visible page;
            // surrounding spaces are trimmed from the query.
            fSearch.Search(tbSearch.Text.Trim());
        }

        private void Login()
        {
            // Once someone is logged in, clicking the account area does nothing.
            if (Program.CurAccount != null)
            {
                return;
            }
            using (var f = new XLoginForm())
            {
                // LoginSuccess 在登录线程上触发
                f.LoginSuccess += () => DelegateUpdate(RefreshAccount);
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// 当前帐号变化时更新帐号区，并加载该帐号的列表
        /// </summary>
        private void RefreshAccount()
        {
            var a = Program.CurAccount;
            // Returning on null and on the same account object keeps the call made on every idle
            // pass cheap.
            if (a == null || a == _ShownAccount)
            {
                return;
            }
            _ShownAccount = a;
            // 头像由 RecordHelper.SaveAvatar 保存为 Avatar\登录名+扩展名
            string avatar = a.AvatarPath == null ? null : Path.Combine(RecordHelper.AvatarPath, a.LoginName + Path.GetExtension(a.AvatarPath));
            ShowAccount(string.IsNullOrEmpty(a.RealName) ? a.LoginName : a.RealName, avatar);
            LoadLists();
        }

        private void ShowAccount(string name, string avatarFile)
        {
            lbAccount.Text = name;
            // File.Exists returns false for a null or missing path, so both cases get the default
            // image.
            pbAvatar.Image = File.Exists(avatarFile) ? GlobalFunction.GetBitmapFromMemery(avatarFile) : Properties.Resources._default;
        }

        #endregion

        #region 列表

        /// <summary>
        /// 在工作线程上取三个列表，再回到界面线程填充
        /// </summary>
        private void LoadLists()
        {
            // The token is read on the UI thread before the task starts, so all three requests use
            // the same token.
            string token = Program.Token;
            Task.Factory.StartNew(() =>
            {
                // The requests run one after another; GetList turns any failure into an empty
                // list, so one failed list does not stop the others from filling.
                var messages = GetList<TbClientMessage>("http://api.therapy-service.example/Client/GetMessageList?token=" + token);
                var models = GetList<XWordModel>("http://api.rehab-portal.example/client/wordmodels");
                var videos = GetList<TbRehabilitationVideo>("http://api.rehab-service.example/rehabilitation/videos?token=" + token);
                DelegateUpdate(() =>
                {
                    _MessageCount = messages.Count;
                    // A message counts as unread only when HasRead is exactly "n".
                    _UnreadCount = messages.Count(m => m.HasRead == "n");
                    FillList(plMessageList, messages.Select(m =>
                    {
                        var item = new XMessageItem(m);
                        // The lambda captures item, so IsExpand is read from the item that raised
                        // Expand.
                        item.Expand += msg => ShowPrescription(msg, item.IsExpand);
                        // 在线程池线程上触发
                        item.ReduceUnreadMessage += () => DelegateUpdate(() => { _UnreadCount--; ShowUnread(); });
                        return (Control)item;
                    }), 1);
                    ShowUnread();

                    // 每个分类一个模板项
                    FillList(plModelList, models.GroupBy(m => m.Category).Select(g => (Control)new XModelItem(g.ToList(), g.Key)), 10);
                    // This total counts every template, not the per-category items shown.
                    lbModelTotal.Text = $"共 {models.Count} 个文档模板。";

                    // 隔行灰色
                    FillList(plVideoList, videos.Select((v, i) => (Control)new XFileInfoItem(v, i % 2 == 1)), 0);
                    lbVideoTotal.Text = $"共 {videos.Count} 个上传视频。";
                });
            });
        }

        private static List<T> GetList<T>(string url)
        {
            try
            {
                // A network, parse or any other failure gives an empty list, as does a null result
                // such as a JSON null body.
                return JsonConvert.DeserializeObject<List<T>>(WebHelper.Get(url)) ?? new List<T>();
            }
            catch
            {
                return new List<T>();
            }
        }

        private void FillList(ElvaroPanel list, IEnumerable<Control> items, int gap)
        {
            // Old items are cleared first, so loading for a new account replaces the list rather
            // than appending to it.
            list.ControlsClear();
            list.Release();
            int top = 0;
            foreach (Control c in items)
            {
                // Items stack top to bottom with a 15-pixel margin on each side; with gap 10 and
                // items 60 high, the tops are 0, 70 and 140.
                c.Location = new Point(15, top);
                c.Width = list.Width - 30;
                // Anchoring left and right keeps the margins when the list is resized.
                c.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                list.Controls.Add(c);
                top = c.Bottom + gap;
            }
            list.ActiveSlidingEffect();
        }

        private void ShowUnread()
        {
            lbMessageTotal.Text = $"共 {_MessageCount} 条消息，未读 {_UnreadCount} 条。";
            // The tab shows the count in brackets only while it is above zero, for example 消息(3).
            tabMessage.Content = _UnreadCount > 0 ? $"消息({_UnreadCount})" : "消息";
        }

        /// <summary>
        /// 展开时显示该消息的处方，收起时隐藏
        /// </summary>
        private void ShowPrescription(TbClientMessage msg, bool expand)
        {
            if (!expand)
            {
                // Collapsing a message other than the shown one leaves the current prescription on
                // screen.
                if (msg == _ShownMessage)
                {
                    _ShownMessage = null;
                    lbPrescription.Hide();
                }
                return;
            }
            // The label is shared by all items, so expanding a message replaces whatever
            // prescription was shown before.
            _ShownMessage = msg;
            try
            {
                // The message body is read as a prescription record in JSON; a parse failure, a
                // null record or a failed type conversion all end in the fallback text.
                var record = JsonConvert.DeserializeObject<TbPrescriptionRecord>(msg.MessageContent);
                string type = ((XMessageItem.EItemType)record.Type).GetDescription();
                lbPrescription.Text = $"{record.TeacherName} 开的 {type} 处方：\r\n{record.Content}";
            }
            catch
            {
                lbPrescription.Text = "该处方无法解析";
            }
            lbPrescription.Show();
        }

        #endregion

        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                // Invoke blocks the worker until the delegate has run on the UI thread; any
                // exception is swallowed, whether it comes from the delegate or from Invoke once
                // the form's handle is gone.
                this.Invoke(mi);
            }
            catch { }
        }
    }
}
