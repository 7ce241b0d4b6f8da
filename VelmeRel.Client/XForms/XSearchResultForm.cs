/*
 * Runs a keyword search over two catalogues, rehabilitation entries and courses, and shows the
 * matches as a scrolling list of item controls. Search hides the panel behind a loading picture. A
 * worker task then loads each catalogue and its server version list through XCache, falling back
 * to an HTTP GET and JSON parse, filters by name and marshals back to the UI thread. There
 * InitRehabItems and InitCourseItems build controls into rehabItems and courseItems, and
 * UpdateContentPanel lays them out under two count bars. Search needs InitUI to have run, since
 * the layout writes to the bars it creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using VelmeRel.Client.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using VelmeRel.ClientTools.Util;
using Newtonsoft.Json;
using System.Linq;
using VelmeRel.Client.XControls;
using VelmeRel.Client.XForms.Interface;
using System.Threading.Tasks;
using VelmeRel.Client.Properties;

namespace VelmeRel.Client.XForms
{
    /// <summary>
    /// 搜索结果主窗体。
    /// </summary>
    public class XSearchResultForm : BaseInnerForm
    {
        /// <summary>
        /// 精准康复内容条目列表。
        /// </summary>
        private List<XRehabItem> rehabItems = new List<XRehabItem>();

        /// <summary>
        /// 康复课件条目列表。
        /// </summary>
        private List<XCourseItem> courseItems = new List<XCourseItem>();

        /// <summary>
        /// 初始化搜索结果窗口的实例。
        /// </summary>
        public XSearchResultForm()
        {
            // Builds only the designer controls; the two bars and the resize handler come from the
            // IXMain overload, so an instance made here has no bars.
            InitializeComponent();
        }
        /// <summary>
        /// Passes ixmain to the base form, then builds the controls, the two count bars and the
        /// resize handler in that order, since the handler reads plContent.
        /// </summary>
        public XSearchResultForm(IXMain ixmain)
            : base(ixmain)
        {
            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        /// <summary>
        /// 加载精准康复相关资源。
        /// </summary>
        private void InitRehabRes()
        {
            try
            {
                // The as-cast yields null both for a missing entry and for one of another type,
                // and either case triggers the download below.
                rehabList = XCache.Get("rehab_items") as List<DtoRehabilitation>;
                if (rehabList == null)
                {
                    string rehabJson =
                        WebHelper.Get("http://api.rehab-service.example/rehabilitation/getalllist");
                    // Any network or parse exception jumps to the empty catch, leaving rehabList
                    // null at that point.
                    rehabList = JsonConvert.DeserializeObject<List<DtoRehabilitation>>(rehabJson);
                    XCache.Set("rehab_items", rehabList);
                }
                // The server version list has its own cache key, so a cache hit on the catalogue
                // does not skip this fetch, and the reverse.
                serverVersionsRehab = XCache.Get("rehab_sv") as List<RehabilitationVersion>;
                if (serverVersionsRehab == null)
                {
                    string serverVersionRehabJson =
                        WebHelper.Get("http://api.rehab-service.example/rehabilitation/version");
                    serverVersionsRehab =
                        JsonConvert.DeserializeObject<List<RehabilitationVersion>>(serverVersionRehabJson);
                    XCache.Set("rehab_sv", serverVersionsRehab);
                }
            }
            catch { }
            // A failed request leaves an empty list, which is not cached, so the next search asks again.
            rehabList = rehabList ?? new List<DtoRehabilitation>();
            serverVersionsRehab = serverVersionsRehab ?? new List<RehabilitationVersion>();
            // Local versions come from RecordHelper once per form instance and are kept across
            // later searches, while the server lists are re-read from the cache on each call.
            if (localVersionsRehab == null)
            {
                localVersionsRehab = RecordHelper.GetRehabilitationLocalVersion();
            }
        }

        /// <summary>
        /// 加载课件相关资源。
        /// </summary>
        private void InitCourseRes()
        {
            try
            {
                // The course catalogue follows the same steps as the rehabilitation load: cache
                // first, then GET and deserialize, then cache.
                courseList = XCache.Get("course_items") as List<DtoOutCourse>;
                if (courseList == null)
                {
                    string courseJson =
                        WebHelper.Get("http://api.rehab-service.example/course/getlist_full?fid=0&sid=0&tid=0&cp=1&pn=1000");
                    courseList = JsonConvert.DeserializeObject<List<DtoOutCourse>>(courseJson);
                    XCache.Set("course_items", courseList);
                }
                serverVersionsCourse = XCache.Get("course_sv") as List<CourseVersion>;
                if (serverVersionsCourse == null)
                {
                    string serverVersionCourseJson =
                        WebHelper.Get("http://api.rehab-service.example/course/version2");
                    serverVersionsCourse =
                        JsonConvert.DeserializeObject<List<CourseVersion>>(serverVersionCourseJson);
                    XCache.Set("course_sv", serverVersionsCourse);
                }
            }
            catch {}
            // Same fallback as InitRehabRes, so the filters in Search never see a null list.
            courseList = courseList ?? new List<DtoOutCourse>();
            serverVersionsCourse = serverVersionsCourse ?? new List<CourseVersion>();
            if (localVersionsCourse == null)
            {
                localVersionsCourse = RecordHelper.GetCourseLocalVersion();
            }
        }
        /// <summary>
        /// 精准康复列表。
        /// </summary>
        private List<DtoRehabilitation> rehabList;

        /// <summary>
        /// 精准康复服务器版本号。
        /// </summary>
        private List<RehabilitationVersion> serverVersionsRehab;

        /// <summary>
        /// 精准康复本地版本号。
        /// </summary>
        private List<RehabilitationVersion> localVersionsRehab;

        /// <summary>
        /// 课件列表。
        /// </summary>
        private List<DtoOutCourse> courseList;

        /// <summary>
        /// 课件服务器版本号。
        /// </summary>
        private List<CourseVersion> serverVersionsCourse;

        /// <summary>
        /// 课件本地版本号。
        /// </summary>
        private List<CourseVersion> localVersionsCourse;

        /// <summary>
        /// 精准康复内容条幅。
        /// </summary>
        private Label rehabBar;


        /// <summary>
        /// 康复课件内容条幅。
        /// </summary>
        private Label courseBar;

        private System.ComponentModel.IContainer components = null;

        private AlvoZa.ElvaroPanel plContent;

        private PictureBox pbLoading;

        /// <summary>
        /// 初始化界面样式。
        /// </summary>
        private void InitUI()
        {
            // Both bars are fixed-size labels; UpdateContentPanel sets their text, location and
            // size on every search, so only style is set here.
            rehabBar = new Label()
            {
                AutoSize = false,
                Font = new Font("Microsoft YaHei", 10f),
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = Color.FromArgb(230, 230, 230),
                ForeColor = Color.DimGray
            };
            courseBar = new Label()
            {
                AutoSize = false,
                Font = new Font("Microsoft YaHei", 10f),
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = Color.FromArgb(230, 230, 230),
                ForeColor = Color.Gray
            };
        }

        /// <summary>
        /// Invoke 异常处理。
        /// </summary>
        /// <param name="mi">委托。</param>
        private void DelegateUpdate(MethodInvoker mi)
        {
            // Any exception from Invoke is swallowed, whether thrown inside mi or raised because
            // the handle is gone, so callers cannot tell whether mi ran.
            try
            {
                Invoke(mi);
            }
            catch { }
        }
        /// <summary>
        /// 注册布局相关的事件。
        /// </summary>
        private void RegisterEvent()
        {
            // On resize, stretches the two bars and every non-Label child to the panel width less
            // a 15-pixel margin on each side; other Labels keep their width.
            this.SizeChanged += (s, e) =>
            {
                foreach (var c in plContent.Controls)
                {
                    var cc = c as Control;
                    if (cc == rehabBar || cc == courseBar || !(cc is Label))
                    {
                        cc.Width = plContent.Width - 30;
                    }
                }
                plContent.Focus();
            };
        }

        /// <summary>
        /// 搜索关键字。
        /// </summary>
        public void Search(string key)
        {
            // The loading picture sits under the panel at the same origin, so hiding the panel
            // reveals it until the worker task shows the panel again.
            plContent.Hide();
            pbLoading.Show();
            plContent.ControlsClear();
            // Catalogue loading and filtering run off the UI thread; every step that touches
            // controls goes through DelegateUpdate.
            Task.Factory.StartNew(() =>
            {
                Thread.CurrentThread.IsBackground = true;
                Thread.Sleep(10);
                // 为检索节省时间，用到的时候才加载资源。
                InitRehabRes();
                InitCourseRes();
                // Splits on spaces and commas with empty parts dropped, so "a b,c" gives three
                // keys. An entry matches if its Name contains any key (ordinal, case-sensitive),
                // and each category keeps its first 30 matches. A blank key gives no keys and
                // therefore no matches.
                string[] keys = key.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                // 查询精准康复
                var rehabs = rehabList
                    .Where(m => { foreach (string k in keys) { if (m.Name.Contains(k)) { return true; } } return false; })
                    .Take(30)
                    .ToList();
                // 查询课件。
                var courses = courseList
                    .Where(m => { foreach (string k in keys) { if (m.Name.Contains(k)) { return true; } } return false; })
                    .Take(30)
                    .ToList();
                // 同步数据。
                DelegateUpdate(() =>
                {
                    // InitRehabItems and InitCourseItems call DelegateUpdate again from inside
                    // this delegate. Invoke on the owning thread runs those calls at once, so both
                    // item lists are filled before UpdateContentPanel reads them.
                    try
                    {
                        // 初始化列表
                        InitRehabItems(rehabs);
                        InitCourseItems(courses);
                        // 刷新布局
                        UpdateContentPanel();
                    }
                    catch (Exception ex)
                    {
                        // Reported as an unhandled exception would be; the page comes back all the same.
                        LogHelper.ExceptionUpload2Server(ex.ToString());
                    }
                    // 显示
                    pbLoading.Hide();
                    // The panel is shown after every item has been laid out, or after the failure was reported.
                    plContent.Show();
                });
            });
        }

        /// <summary>
        /// 初始化精准康复列表。
        /// </summary>
        private void InitRehabItems(List<DtoRehabilitation> rehabs)
        {
            // 以ZipUrlList中首个资源排序。
            var rehabsO = rehabs.OrderBy(m => m.ZipUrlList[0]).ToList();
            // Items from the previous search are dropped here; their controls were already cleared
            // from the panel by Search.
            rehabItems.Clear();
            for (int i = 0, l = rehabsO.Count; i < l; ++i)
            {
                DtoRehabilitation cur = rehabsO[i];
                RehabilitationVersion sv = serverVersionsRehab.Find(
                            v => v.ID == cur.ID);
                RehabilitationVersion lv = localVersionsRehab.Find(
                            v => v.ID == cur.ID);
                DtoRehabilitation secondM = null;
                RehabilitationVersion secondSV = null;
                RehabilitationVersion secondLV = null;
                // When the next entry's EName ends with "Homework" and at least two entries
                // follow, the following two entries are folded into this one. Roles 1 and 21 pair
                // with the first of them, roles 2 and 22 with the second, and any other role or no
                // login pairs with neither. With five sorted entries where entry 1 is homework,
                // i=0 pairs with entry 1 or 2, i becomes 2, and the loop step makes it 3.
                if (i < l - 2 && rehabsO[i + 1].EName.EndsWith("Homework"))
                {
                    // 检测是否需要处理相关的习题。
                    if (!string.IsNullOrEmpty(Client.Program.Token) && Client.Program.CurAccount != null)
                    {
                        if (Client.Program.CurAccount.RoleType == 1 ||
                            Client.Program.CurAccount.RoleType == 21)
                        {
                            secondM = rehabsO[i + 1];
                        }
                    }
                    if (!string.IsNullOrEmpty(Client.Program.Token) && Client.Program.CurAccount != null)
                    {
                        if (Client.Program.CurAccount.RoleType == 2 ||
                            Client.Program.CurAccount.RoleType == 22)
                        {
                            secondM = rehabsO[i + 2];
                        }
                    }
                    // The paired entry's versions are matched by ID, as for cur; Find returns null
                    // when no version is listed.
                    if (secondM != null)
                    {
                        secondSV = serverVersionsRehab.Find(
                            v => v.ID == secondM.ID);
                        secondLV = localVersionsRehab.Find(
                            v => v.ID == secondM.ID);
                    }
                    i += 2;
                }
                // The closure captures cur, sv, lv and the second* locals declared inside the loop
                // body, so each item gets its own values.
                DelegateUpdate(() =>
                {
                    var item = new XRehabItem(cur,
                            sv,
                            lv,
                            secondM,
                            secondSV,
                            secondLV);
                    rehabItems.Add(item);
                });
                // 让界面有即时响应。
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 初始化课件列表。
        /// </summary>
        private void InitCourseItems(List<DtoOutCourse> courses)
        {
            // Courses are grouped by first-level ID, then by second-level ID; OrderBy is stable,
            // so ties keep the order of the search result.
            var coursesO = courses.OrderBy(m => m.FirstLevelID).ThenBy(m => m.SecondLevelID);
            courseItems.Clear();
            foreach (var m in coursesO)
            {
                // A course missing from either version list passes null for that version to
                // XCourseItem.
                CourseVersion lcv = localVersionsCourse.Find(
                        mm => mm.ID == m.ID);
                CourseVersion scv = serverVersionsCourse.Find(
                        mm => mm.ID == m.ID);
                DelegateUpdate(() =>
                {
                    var item = new XCourseItem(m, scv, lcv);
                    courseItems.Add(item);
                });
                // 让界面有即时响应。
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 刷新内容面板布局。
        /// </summary>
        private void UpdateContentPanel()
        {
            // Rebuilds the panel from scratch. Each control is placed 10 pixels below the previous
            // control's Bottom, and curY tracks that Bottom.
            plContent.Release();
            plContent.ControlsClear();
            int curY = 0;
            rehabBar.Text = string.Format("  精准康复 搜索结果 {0} 项。", rehabItems.Count);
            // The bar at y 10 with height 35 ends at 45, so the first item lands at 55.
            rehabBar.Location = new Point(15, 10);
            rehabBar.Size = new Size(plContent.Width - 30, 35);
            plContent.Controls.Add(rehabBar);
            curY = rehabBar.Bottom;
            Application.DoEvents();
            foreach (var i in rehabItems)
            {
                i.Location = new Point(15, curY + 10);
                i.Width = plContent.Width - 30;
                plContent.Controls.Add(i);
                curY = i.Bottom;
                Application.DoEvents();
            }
            courseBar.Text = string.Format("  康复课件 搜索结果 {0} 项。", courseItems.Count);
            // The course bar follows the last rehabilitation item, or the rehabilitation bar
            // itself when there are no rehabilitation matches.
            courseBar.Location = new Point(15, curY + 10);
            courseBar.Size = new Size(plContent.Width - 30, 35);
            plContent.Controls.Add(courseBar);
            curY = courseBar.Bottom;
            Application.DoEvents();
            foreach (var i in courseItems)
            {
                i.Location = new Point(15, curY + 10);
                i.Width = plContent.Width - 30;
                plContent.Controls.Add(i);
                curY = i.Bottom;
                Application.DoEvents();
            }
            plContent.ActiveSlidingEffect();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, then defers to the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体控件。
        /// </summary>
        private void InitializeComponent()
        {
            this.plContent = new AlvoZa.ElvaroPanel();
            this.pbLoading = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // plContent
            // 
            this.plContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.plContent.BackColor = Color.Transparent;
            this.plContent.Location = new Point(1, 1);
            this.plContent.Name = "plContent";
            this.plContent.ScrollBarColor = Color.LightGray;
            this.plContent.ScrollBarWidth = 5;
            this.plContent.Size = new Size(1196, 568);
            this.plContent.TabIndex = 0;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbLoading.Image = Resources.loading1;
            this.pbLoading.Location = new Point(1, 1);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new Size(1196, 598);
            this.pbLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbLoading.TabIndex = 3;
            this.pbLoading.TabStop = false;
            // 
            // XSearchResultForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1198, 600);
            this.Controls.Add(this.plContent);
            this.Controls.Add(this.pbLoading);
            this.Name = "XSearchResultForm";
            this.Text = "XSearchResultForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
