/*
 * Shows the course library in a window with seven area buttons on the left, a row of subclass
 * buttons across the top and a scrolling list of course rows. On Load, a pool thread reads the
 * class list, the courses and the local and server versions from RecordHelper. It then builds one
 * CourseItem per course on the UI thread and shows area 1. Clicking an area filters the shared
 * itemList by FirstLevelID and rebuilds the subclass buttons from classlist by ParentID. Clicking
 * a subclass narrows the list further by SecondLevelID. IsFormClosed is cleared on Load and set on
 * close, and DelegateUpdate checks it, so a load still running after close stops touching
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelmeRel.Client.Controls;
using VelmeRel.Client.Core;
using VelmeRel.Client.Properties;
using VelmeRel.Client.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;

namespace VelmeRel.Client.Forms
{
    public class CourseForm : InnerBaseForm
    {
        /// <summary>
        /// These four lists are filled once on the worker thread in InitPanelList and are only read
        /// afterwards by UI-thread handlers.
        /// </summary>
        private List<DtoOutCourseClass> classlist;
        private List<DtoOutCourse> courseList;
        private List<CourseVersion> serverVersions;
        private List<CourseVersion> localVersions;

        private IContainer components = null;
        private Panel plNav;
        private AlvoZa.ElvaroGroupLabel lbGroupItem5;
        private AlvoZa.ElvaroGroupLabel lbGroupItem4;
        private AlvoZa.ElvaroGroupLabel lbGroupItem3;
        private AlvoZa.ElvaroGroupLabel lbGroupItem2;
        private AlvoZa.ElvaroGroupLabel lbGroupItem1;
        private AlvoZa.ElvaroPanel plContent;
        private AlvoZa.ElvaroGroupLabel lbGroupItem7;
        private AlvoZa.ElvaroGroupLabel lbGroupItem6;
        private PictureBox pbLoading;
        private Panel plTop;
        private Label lbModuleName;
        private AlvoZa.ElvaroPanel plSubClass;

        /// <summary>
        /// itemList holds every CourseItem built during the load. Each click shows a filtered
        /// subset of it, so rows are reused rather than rebuilt, and all of them are released
        /// together on close.
        /// </summary>
        List<AlvoZa.ElvaroGroupLabel> navList = new List<AlvoZa.ElvaroGroupLabel>();
        List<CourseItem> itemList = new List<CourseItem>();
        public CourseForm()
        {
            // Registers no handlers; only the MainForm overload wires loading and navigation.
            InitializeComponent();
        }
        public CourseForm(MainForm _mainForm)
            : base(_mainForm)
        {
            InitializeComponent();
            RegisterEvent();
        }
        public override void ResetPara()
        {
        }
        public override void SetFormType()
        {
            this.FormType = InnerFormType.Course;
        }
        private void RegisterEvent()
        {
            // IsFormClosed is reset before the worker is queued, because DelegateUpdate returns at
            // once while it is true.
            this.Load += (s, e) =>
            {
                this.IsFormClosed = false;
                OpenFormFunc(InnerFormType.Course);
                // Data loads off the UI thread so the loading image keeps showing.
                ThreadPool.QueueUserWorkItem(m =>
                {
                    InitPanelList();
                });
            };
            this.FormClosed += (s, e) =>
            {
                this.CloseFormFunc(InnerFormType.Course);
                // Set before the items are released so pending DelegateUpdate calls from the
                // loader are dropped.
                this.IsFormClosed = true;
                itemList.ForEach(m =>
                {
                    m.ReleaseResource();
                    m.Dispose();
                    m = null;
                });
                GC.Collect();
            };
            plNav.Paint += new PaintEventHandler((s, e) =>
            {
                // Draws the divider along the nav panel's right edge.
                e.Graphics.DrawLine(Pens.LightGray, new Point(plNav.Width - 2, 0), new Point(plNav.Width - 2, plNav.Height));
            });
            #region 左侧模块栏Click事件处理
            navList.Add(lbGroupItem1);
            navList.Add(lbGroupItem2);
            navList.Add(lbGroupItem3);
            navList.Add(lbGroupItem4);
            navList.Add(lbGroupItem5);
            navList.Add(lbGroupItem6);
            navList.Add(lbGroupItem7);


            // Each handler captures its own label m, so its Text and Tag are read at click time.
            navList.ForEach(m =>
            {
                m.Click += new EventHandler((s, e) =>
                {
                    this.lbModuleName.Text = m.Text; //左上角标题栏处理
                    // Nav Tags are the strings "1" to "7", so FirstLevelID is compared as text.
                    List<CourseItem> fitems = itemList.Where(item => item.Item.FirstLevelID.ToString() == m.Tag.ToString()).ToList();
                    UpdatePanel(fitems);
                    // The Tag strings "1" to "7" become the first-level ID that the subclass
                    // buttons are built for and filter on.
                    UpdateSubClassPanel(Convert.ToInt32(m.Tag));
                });
            });
            #endregion
        }
        private void InitPanelList()
        {
            Thread.Sleep(200);
            // The four fetches run one after another on the worker thread before any control
            // changes, so the designer's initial state shows during them.
            classlist = RecordHelper.GetCourseClass();
            courseList = RecordHelper.GetCourseItems();
            localVersions = RecordHelper.GetCourseLocalVersion();
            serverVersions = RecordHelper.GetCourseServerVersion();
            // Top bar and list stay hidden until every item has been built.
            DelegateUpdate(() =>
            {
                this.plTop.Hide();
                this.plContent.Hide();
                this.pbLoading.Show();
            });
            // Each CourseItem is built inside Invoke because it is a control and must be created
            // on the UI thread; this costs one cross-thread call per course.
            courseList.ForEach(m =>
            {
                DelegateUpdate(() =>
                {
                    try
                    {
                        // Find returns null when no version record has this course's ID, and that
                        // null is passed to CourseItem unchanged.
                        var localVersion = localVersions.Find(mm => mm.ID == m.ID);
                        var serverVersion = serverVersions.Find(mm => mm.ID == m.ID);
                        // The width is taken from plContent at build time. The 80-px height
                        // matches the row step used by UpdatePanel.
                        CourseItem pl = new CourseItem(this, m, serverVersion, localVersion) { Size = new Size(plContent.Width, 80) };
                        pl.Tag = m.FirstLevelID;
                        itemList.Add(pl);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.ExceptionUpload2Server(ex.ToString());
                        // Closing here raises FormClosed, which sets IsFormClosed, so the
                        // remaining queued item builds are skipped.
                        new MessageForm("您当前的网络不佳，请稍后再试！").ShowDialog();
                        this.Close();
                    }
                });
            });
            // This runs only after every build above has finished, because each DelegateUpdate
            // blocks on Invoke.
            DelegateUpdate(() =>
            {
                // Area 1 is shown first, to match lbGroupItem1 being selected and the title's
                // default text.
                var fitems = itemList.Where(item => item.Item.FirstLevelID == 1).ToList();
                UpdatePanel(fitems);
            });
            DelegateUpdate(() =>
            {
                this.pbLoading.Hide();
                this.plContent.Show();
                this.plTop.Show();
                this.plContent.Focus();
                // Builds the subclass buttons for area 1, which matches the area shown above.
                UpdateSubClassPanel(1);
            });
        }
        private void UpdatePanel(List<CourseItem> slist)
        {
            // The previous rows are cleared before the new subset is laid out from y=0. An empty
            // list leaves the panel empty.
            this.plContent.ControlsClear();
            this.plContent.Release();
            int i = 0;
            slist.ForEach(m =>
            {
                // Rows stack at 80 px, the height each item gets when built, so the third row is
                // at y=160.
                m.Location = new Point(0, i++ * 80);
                this.plContent.Controls.Add(m);
            });
            this.plContent.Focus();
            this.plContent.ActiveSlidingEffect();
        }
        private void UpdateSubClassPanel(int firstclassid)
        {
            // The labels shown so far are disposed with the fonts made for them.
            this.plSubClass.Controls.OfType<AlvoZa.ElvaroGroupLabel>().ToList().ForEach(m =>
            {
                Font font = m.Font;
                m.Dispose();
                font.Dispose();
            });
            this.plSubClass.Controls.Clear();
            // Where is lazy and is evaluated by the foreach below. It keeps only the subclasses
            // whose ParentID equals the chosen area.
            var slist = this.classlist.Where(m => m.ParentID == firstclassid);
            int lastRight = 0;
            // Tag holds the subclass's class ID, which the click filter compares SecondLevelID to.
            foreach (var ss in slist)
            {
                // Each label is 75 px wide and sits 15 px right of the previous label's Right
                // edge. For example, x=15 for the first, 105 for the second and 195 for the third.
                // Each label gets its own Font, which the next call disposes.
                AlvoZa.ElvaroGroupLabel sgl = new AlvoZa.ElvaroGroupLabel
                {
                    AutoSize = false,
                    Location = new Point(lastRight + 15, 8),
                    Size = new Size(75, 24),
                    Text = ss.ClassName,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("微软雅黑", 10F),
                    ForeColor = Color.Teal,
                    BackColor = Color.Gainsboro,
                    BackColorNormal = Color.Gainsboro,
                    ForeColorNormal = Color.Teal,
                    BackColorMouseEnter = Color.LightGray,
                    ForeColorMouseEnter = Color.Teal,
                    BackColorSelected = Color.FromArgb(34, 122, 229),
                    ForeColorSelected = Color.White,
                    Tag = ss.ClassID
                };
                this.plSubClass.Controls.Add(sgl);
                // Read after Add so the next label is placed from this one's actual right edge.
                lastRight = sgl.Right;
                sgl.Click += new EventHandler((s, e) =>
                    {
                        // Both checks are needed: SecondLevelID is compared as text with the
                        // clicked label's ClassID, and only within the current area.
                        var fitems = itemList.Where(item => item.Item.FirstLevelID == firstclassid && item.Item.SecondLevelID.ToString() == sgl.Tag.ToString()).ToList();
                        UpdatePanel(fitems);
                    });
            }


        }
        #region 外部线程请求更新

        /// <summary>
        /// Runs the delegate on the UI thread and blocks the worker until it finishes. Once the
        /// form has closed, every later call returns without running, so a load cut short stops
        /// touching controls. Exceptions from Invoke are swallowed.
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            if(this.IsFormClosed)
            {
                return;
            }
            try
            {
                this.Invoke(mi);
            }
            catch
            {
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form at 1000×640. The 150-px nav column sits at x=1, the top bar at
        /// (151,51) and the list at (151,102), and pbLoading spans both right-hand areas. Nav
        /// labels are 50 px tall at y=1, 51, … 301. Their Tags "1" to "7" are the area IDs the
        /// click handler reads. Only lbGroupItem1 starts Selected, with its selected colors and
        /// image, to match area 1 being loaded first. Each SetChildIndex puts its control at index
        /// 0, the front of the z-order. The final order from front to back is panel1, plTop,
        /// pbLoading, plContent, plNav, so the loading image covers the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.plNav = new System.Windows.Forms.Panel();
            this.lbGroupItem7 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem6 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem5 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem4 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem3 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem2 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem1 = new AlvoZa.ElvaroGroupLabel();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.plContent = new AlvoZa.ElvaroPanel();
            this.plTop = new System.Windows.Forms.Panel();
            this.plSubClass = new AlvoZa.ElvaroPanel();
            this.lbModuleName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.plNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.plTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Size = new System.Drawing.Size(153, 26);
            this.lbTitle.Text = "康复云-康复课件";
            // 
            // plNav
            // 
            this.plNav.BackColor = System.Drawing.Color.White;
            this.plNav.Controls.Add(this.lbGroupItem7);
            this.plNav.Controls.Add(this.lbGroupItem6);
            this.plNav.Controls.Add(this.lbGroupItem5);
            this.plNav.Controls.Add(this.lbGroupItem4);
            this.plNav.Controls.Add(this.lbGroupItem3);
            this.plNav.Controls.Add(this.lbGroupItem2);
            this.plNav.Controls.Add(this.lbGroupItem1);
            this.plNav.Location = new System.Drawing.Point(1, 51);
            this.plNav.Name = "plNav";
            this.plNav.Size = new System.Drawing.Size(150, 588);
            this.plNav.TabIndex = 6;
            // 
            // lbGroupItem7
            // 
            this.lbGroupItem7.BackColor = System.Drawing.Color.White;
            this.lbGroupItem7.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem7.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem7.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem7.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem7.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem7.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem7.GroupTag = "assessment_moudle";
            this.lbGroupItem7.Image = Resources.kyundong;
            this.lbGroupItem7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem7.ImageSelected = Resources.kyundong_f;
            this.lbGroupItem7.ImageUnSelected = Resources.kyundong;
            this.lbGroupItem7.Location = new System.Drawing.Point(1, 301);
            this.lbGroupItem7.Name = "lbGroupItem7";
            this.lbGroupItem7.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem7.Selected = false;
            this.lbGroupItem7.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem7.TabIndex = 12;
            this.lbGroupItem7.Tag = "7";
            this.lbGroupItem7.Text = "运动康复";
            this.lbGroupItem7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem6
            // 
            this.lbGroupItem6.BackColor = System.Drawing.Color.White;
            this.lbGroupItem6.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem6.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem6.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem6.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem6.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem6.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem6.GroupTag = "assessment_moudle";
            this.lbGroupItem6.Image = Resources.kxuexi;
            this.lbGroupItem6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem6.ImageSelected = Resources.kxuexi_f;
            this.lbGroupItem6.ImageUnSelected = Resources.kxuexi;
            this.lbGroupItem6.Location = new System.Drawing.Point(1, 251);
            this.lbGroupItem6.Name = "lbGroupItem6";
            this.lbGroupItem6.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem6.Selected = false;
            this.lbGroupItem6.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem6.TabIndex = 11;
            this.lbGroupItem6.Tag = "6";
            this.lbGroupItem6.Text = "学习能力";
            this.lbGroupItem6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem5
            // 
            this.lbGroupItem5.BackColor = System.Drawing.Color.White;
            this.lbGroupItem5.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem5.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem5.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem5.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem5.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem5.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem5.GroupTag = "assessment_moudle";
            this.lbGroupItem5.Image = Resources.kqingxu;
            this.lbGroupItem5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem5.ImageSelected = Resources.kqingxu_f;
            this.lbGroupItem5.ImageUnSelected = Resources.kqingxu;
            this.lbGroupItem5.Location = new System.Drawing.Point(1, 201);
            this.lbGroupItem5.Name = "lbGroupItem5";
            this.lbGroupItem5.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem5.Selected = false;
            this.lbGroupItem5.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem5.TabIndex = 9;
            this.lbGroupItem5.Tag = "5";
            this.lbGroupItem5.Text = "情绪行为";
            this.lbGroupItem5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem4
            // 
            this.lbGroupItem4.BackColor = System.Drawing.Color.White;
            this.lbGroupItem4.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem4.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem4.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem4.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem4.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem4.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem4.GroupTag = "assessment_moudle";
            this.lbGroupItem4.Image = Resources.krenzhi;
            this.lbGroupItem4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem4.ImageSelected = Resources.krenzhi_f;
            this.lbGroupItem4.ImageUnSelected = Resources.krenzhi;
            this.lbGroupItem4.Location = new System.Drawing.Point(1, 151);
            this.lbGroupItem4.Name = "lbGroupItem4";
            this.lbGroupItem4.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem4.Selected = false;
            this.lbGroupItem4.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem4.TabIndex = 8;
            this.lbGroupItem4.Tag = "4";
            this.lbGroupItem4.Text = "认知康复";
            this.lbGroupItem4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem3
            // 
            this.lbGroupItem3.BackColor = System.Drawing.Color.White;
            this.lbGroupItem3.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem3.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem3.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem3.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem3.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem3.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem3.GroupTag = "assessment_moudle";
            this.lbGroupItem3.Image = Resources.kyuyan;
            this.lbGroupItem3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem3.ImageSelected = Resources.kyuyan_f;
            this.lbGroupItem3.ImageUnSelected = Resources.kyuyan;
            this.lbGroupItem3.Location = new System.Drawing.Point(1, 101);
            this.lbGroupItem3.Name = "lbGroupItem3";
            this.lbGroupItem3.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.lbGroupItem3.Selected = false;
            this.lbGroupItem3.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem3.TabIndex = 7;
            this.lbGroupItem3.Tag = "3";
            this.lbGroupItem3.Text = "语言康复";
            this.lbGroupItem3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem2
            // 
            this.lbGroupItem2.BackColor = System.Drawing.Color.White;
            this.lbGroupItem2.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem2.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem2.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem2.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem2.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem2.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem2.GroupTag = "assessment_moudle";
            this.lbGroupItem2.Image = Resources.ktingjue;
            this.lbGroupItem2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem2.ImageSelected = Resources.ktingjue_f;
            this.lbGroupItem2.ImageUnSelected = Resources.ktingjue;
            this.lbGroupItem2.Location = new System.Drawing.Point(1, 51);
            this.lbGroupItem2.Name = "lbGroupItem2";
            this.lbGroupItem2.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem2.Selected = false;
            this.lbGroupItem2.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem2.TabIndex = 6;
            this.lbGroupItem2.Tag = "2";
            this.lbGroupItem2.Text = "听觉康复";
            this.lbGroupItem2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem1
            // 
            this.lbGroupItem1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbGroupItem1.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem1.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem1.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem1.ForeColor = System.Drawing.Color.Black;
            this.lbGroupItem1.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem1.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem1.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem1.GroupTag = "assessment_moudle";
            this.lbGroupItem1.Image = Resources.kyanyu_f;
            this.lbGroupItem1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem1.ImageSelected = Resources.kyanyu_f;
            this.lbGroupItem1.ImageUnSelected = Resources.kyanyu;
            this.lbGroupItem1.Location = new System.Drawing.Point(1, 1);
            this.lbGroupItem1.Name = "lbGroupItem1";
            this.lbGroupItem1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem1.Selected = true;
            this.lbGroupItem1.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem1.TabIndex = 5;
            this.lbGroupItem1.Tag = "1";
            this.lbGroupItem1.Text = "言语康复";
            this.lbGroupItem1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoading.BackColor = System.Drawing.Color.White;
            this.pbLoading.Image = Resources.loading;
            this.pbLoading.Location = new System.Drawing.Point(4, 52);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(995, 587);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLoading.TabIndex = 8;
            this.pbLoading.TabStop = false;
            // 
            // plContent
            // 
            this.plContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plContent.BackColor = System.Drawing.Color.White;
            this.plContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plContent.Location = new System.Drawing.Point(151, 102);
            this.plContent.Name = "plContent";
            this.plContent.ScrollBarColor = System.Drawing.Color.LightGray;
            this.plContent.ScrollBarWidth = 6;
            this.plContent.Size = new System.Drawing.Size(848, 537);
            this.plContent.TabIndex = 7;
            // 
            // plTop
            // 
            this.plTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.plTop.Controls.Add(this.plSubClass);
            this.plTop.Controls.Add(this.lbModuleName);
            this.plTop.Location = new System.Drawing.Point(151, 51);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(848, 50);
            this.plTop.TabIndex = 9;
            this.plTop.Visible = false;
            // 
            // plSubClass
            // 
            this.plSubClass.Location = new System.Drawing.Point(135, 5);
            this.plSubClass.Name = "plSubClass";
            this.plSubClass.ScrollBarColor = System.Drawing.Color.LightGray;
            this.plSubClass.ScrollBarWidth = 10;
            this.plSubClass.Size = new System.Drawing.Size(526, 40);
            this.plSubClass.TabIndex = 10;
            // 
            // lbModuleName
            // 
            this.lbModuleName.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lbModuleName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.lbModuleName.Location = new System.Drawing.Point(15, 5);
            this.lbModuleName.Name = "lbModuleName";
            this.lbModuleName.Size = new System.Drawing.Size(110, 40);
            this.lbModuleName.TabIndex = 9;
            this.lbModuleName.Text = "言语康复";
            this.lbModuleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CourseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.plTop);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.plContent);
            this.Controls.Add(this.plNav);
            this.Name = "CourseForm";
            this.Text = "康复云-康复课件";
            this.Controls.SetChildIndex(this.plNav, 0);
            this.Controls.SetChildIndex(this.plContent, 0);
            this.Controls.SetChildIndex(this.pbLoading, 0);
            this.Controls.SetChildIndex(this.plTop, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.plNav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.plTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
