/*
 * Shows a list of assessment items grouped by category, with a left navigation panel that filters
 * which items appear in the content panel. On Load, three independent thread-pool jobs start:
 * building the item list from the assessment list and its server and local versions, registering
 * two video components through Regsvr32 when they are not yet registered, and writing the camera
 * count to an INI file. The list-building job sends every UI change through DelegateUpdate, which
 * does nothing once FormClosed has set IsFormClosed. itemList owns every created item; UpdatePanel
 * places only the subset for the clicked category, while the resize and close handlers walk the
 * whole list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using VelmeRel.Client.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using VelmeRel.Client.Core;
using VelmeRel.Client.Controls;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 异步评估窗体
    /// </summary>
    public partial class AssessmentForm : InnerBaseForm
    {
        //---评估列表---
        private List<DtoOutAssessment> assessmentList;
        //---评估列表版本----
        private List<AssessmentVersion> serverVersions;
        //---本地评估模块版本---
        private List<AssessmentVersion> localVersions;
        //导航列表
        private List<AlvoZa.ElvaroGroupLabel> navList = new List<AlvoZa.ElvaroGroupLabel>();
        //评估项列表
        private List<AssessmentItem> itemList = new List<AssessmentItem>();

        public AssessmentForm()
        {
            InitializeComponent();
            RegisterEvent();
        }

        public AssessmentForm(MainForm _mainForm)
            : base(_mainForm)
        {
            InitializeComponent();
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            this.Load += delegate
            {
                IsFormClosed = false;
                //--设置当前激活窗体类型---
                OpenFormFunc(InnerFormType.Assessment);
                // The three jobs have no ordering between them, so neither the item list nor the
                // registration nor the camera file can be assumed ready when another job runs.
                ThreadPool.QueueUserWorkItem(m =>
                    {
                        InitPanelList();
                    });
                ThreadPool.QueueUserWorkItem(m =>
                    {
                        RegisterOcxAndDll();
                    });
                ThreadPool.QueueUserWorkItem(m =>
                    {
                        GetCameraNum();
                    });
            };
            //绘制导航线
            plNav.Paint += delegate(object sender, PaintEventArgs e)
            {
                // Repaints a one-pixel vertical separator two pixels in from the navigation
                // panel's right edge, over its full height.
                e.Graphics.DrawLine(Pens.LightGray, new Point(plNav.Width - 2, 0), new Point(plNav.Width - 2, plNav.Height));
            };
            //查看记录
            llbRecord.Click += delegate
            {
                Process.Start(UrlHelper.GetFullUrl("http://www.rehab-portal.example/center#assessment"));
            };
            //关闭窗口
            FormClosed += delegate
            {
                // Set before disposing so that background work calling DelegateUpdate stops
                // touching the form's controls.
                IsFormClosed = true;
                CloseFormFunc(InnerFormType.Assessment);
                // Items not currently placed in plContent are disposed here too, because itemList
                // rather than the panel holds all of them.
                itemList.ForEach(m =>
                    {
                        m.Dispose();
                        m = null;
                    });
            };
            //大小改变
            this.SizeChanged += delegate
            {
                itemList.ForEach(m =>
                    {
                        // Items are created, and kept on resize, 40 px narrower than the content
                        // panel. For example, 847 - 40 = 807.
                        m.Width = plContent.Width - 40;
                    });
            };
            //导航事件
            navList.Add(lbGroupItem1);
            navList.Add(lbGroupItem2);
            navList.Add(lbGroupItem3);
            navList.Add(lbGroupItem4);
            navList.Add(lbGroupItem5);
            // Each label filters by exact match of its displayed Text against FirstLevelName; the
            // designer's Tag values play no part, so changing a label's text changes which items
            // it shows.
            navList.ForEach(m =>
            {
                m.Click += delegate
                {
                    List<AssessmentItem> slist = itemList.Where(item => item.Item.FirstLevelName == m.Text).ToList();
                    UpdatePanel(slist);
                };
            });
        }

        #region 窗体基本方法

        /// <summary>
        /// 重置参数变量
        /// </summary>
        public override void ResetPara()
        {
        }

        /// <summary>
        /// 设置当前窗体类型
        /// </summary>
        public override void SetFormType()
        {
            FormType = InnerFormType.Assessment;
        }

        #endregion

        #region 加载评估列表

        /// <summary>
        /// 加载评估列表
        /// </summary>
        private void InitPanelList()
        {
            // Runs on a thread-pool thread, so this pause and the three RecordHelper calls block
            // only that thread, not the UI.
            Thread.Sleep(500);
            assessmentList = RecordHelper.GetAssessmentItems();
            localVersions = RecordHelper.GetAssessmentLocalVersion();
            serverVersions = RecordHelper.GetAssessmentServerVersion();
            // The loading image covers the area while items are built; navigation and content stay
            // hidden until the final update.
            DelegateUpdate(() =>
            {
                this.plNav.Hide();
                this.plContent.Hide();
                this.pbLoading.Show();
            });
            assessmentList.ForEach(m =>
            {
                //检测评估版本
                AssessmentVersion sv = serverVersions.Find(v => v.UID == m.Uid);
                AssessmentVersion lv = localVersions.Find(v => v.UID == m.Uid);
                // Items with no matching server version are skipped; lv is passed on even when
                // Find returns null. Each item is created on the UI thread through Invoke.
                DelegateUpdate(() =>
                    {
                        try
                        {
                            if (sv != null)
                            {
                                // Height 120 matches the vertical step used by UpdatePanel.
                                AssessmentItem item = new AssessmentItem(this, m, sv, lv)
                                {
                                    Size = new Size(this.plContent.Width - 40, 120)
                                };
                                this.itemList.Add(item);
                            }
                        }
                        catch(Exception es)
                        {
                            // A failure building any item logs it, shows a message and closes the
                            // form; the close sets IsFormClosed, so the remaining DelegateUpdate
                            // calls from this loop return without running.
                            LogHelper.ExceptionUpload2Server(es.ToString());
                            new MessageForm("您当前的网络不佳，请稍后再试！").ShowDialog();
                            this.Close();
                        }
                    });
            });
            DelegateUpdate(() =>
                {
                    // The first view shows the category whose name matches lbGroupItem1's text,
                    // the label the designer marks as selected.
                    List<AssessmentItem> slist = itemList.Where(item => item.Item.FirstLevelName == "言语功能").ToList();
                    UpdatePanel(slist);
                });
            DelegateUpdate(() =>
                {
                    this.pbLoading.Hide();
                    this.plContent.Show();
                    this.plNav.Show();
                    this.plContent.Focus();
                });
        }

        private void UpdatePanel(List<AssessmentItem> slist)
        {
            plContent.ControlsClear();
            plContent.Release();
            // Items stack at 120-pixel steps from the top: the third item (i = 2) is placed at y =
            // 240.
            Int32 i = 0;
            slist.ForEach(m =>
            {
                m.Location = new Point(0, i++ * 120);
                this.plContent.Controls.Add(m);
            });
            this.plContent.Focus();
            this.plContent.ActiveSlidingEffect();
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// 委托更新
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            // Invoke blocks the calling thread until mi has run on the UI thread; any exception
            // from Invoke or from mi is caught and ignored.
            if (IsFormClosed)
                return;
            try
            {
                this.Invoke(mi);
            }
            catch { }
        }

        /// <summary>
        /// 注册ocx控件
        /// </summary>
        private void RegisterOcxAndDll()
        {
            //检测是否已经注册
            if (!RegisterHelper.CheckRegistredOcxOrDll("CLSID\\{C76C4144-5486-4CD7-8258-57EC9A41DAA5}"))
            {
                // Regsvr32 runs silently with a path relative to the working directory; Start does
                // not wait, so registration may still be running when this method returns.
                Process p = new Process();
                p.StartInfo = new ProcessStartInfo
                {
                    FileName = "Regsvr32.exe",
                    Arguments = "/s VideoDll/videocap.ocx"
                };
                p.Start();
            }
            //检测是否已经注册
            if (!RegisterHelper.CheckRegistredOcxOrDll("CLSID\\{7E8ED8B4-16A3-430D-8270-C871AB63B4B0}"))
            {
                Process p = new Process();
                p.StartInfo = new ProcessStartInfo
                {
                    FileName = "Regsvr32.exe",
                    Arguments = "/s VideoDll/viscomtran.dll"
                };
                p.Start();
            }
        }

        /// <summary>
        /// 获取摄像头个数
        /// </summary>
        private void GetCameraNum()
        {
            // Num stays 0 if DirectShow enumeration throws, so the file then records zero cameras.
            Int32 Num = 0;
            try
            {
                AForge.Video.DirectShow.FilterInfoCollection DS = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
                Num = DS.Count;
            }
            catch
            {
            }
            string path = Path.Combine(RecordHelper.AssessmentDirectoryPath, "camera.ini");
            //写摄像头个数
            if (!File.Exists(path))
                File.Create(path).Dispose();
            // StreamWriter replaces any earlier contents, so the file holds only this section and
            // the latest count.
            using (StreamWriter sw = new StreamWriter(path))
            {
                sw.WriteLine("[" + "TigerData" + "]");
                sw.WriteLine(";系统控制文件");
                sw.WriteLine();
                sw.WriteLine("Num=" + Num.ToString());
            }
        }
        #endregion
    }
}
