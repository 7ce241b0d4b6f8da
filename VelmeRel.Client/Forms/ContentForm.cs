/*
 * Hosts inner forms inside a panel under a menu bar. The account menu closes the window with a
 * result that tells switching from exiting. The activation menu starts the driver install or the
 * activator, then a thread-pool loop polls for the driver and flips which menu item is enabled
 * through the UI thread. The public IsApplicationClosed flag, set when closing begins, stops that
 * loop and blocks late UI updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using VelmeRel.Client.Core;
using VelmeRel.Client.Util;

namespace VelmeRel.Client.Forms
{
    public partial class ContentForm : CCWin.Skin_VS
    {
        /// <summary>
        /// Written on the UI thread in OnClosing and read by polling threads in StartDogDriverCheck
        /// and DelegateUpdate.
        /// </summary>
        public bool IsApplicationClosed;
        private IContainer components;
        // 内容客户区
        private Panel plMain;
        // 主菜单
        MenuStrip mainMenu;
        // 帐号
        ToolStripMenuItem 帐号AToolStripMenuItem;
        ToolStripMenuItem Switch_SToolStripMenuItem;
        ToolStripSeparator toolStripMenuItem1;
        ToolStripMenuItem Exit_EToolStripMenuItem;
        // 激活
        ToolStripMenuItem 激活VToolStripMenuItem;
        ToolStripMenuItem Drive_DToolStripMenuItem;
        ToolStripSeparator toolStripMenuItem2;
        ToolStripMenuItem Active_AToolStripMenuItem;

        // 窗口列表
        List<InnerBaseForm> formList = new List<InnerBaseForm>();

        public ContentForm()
        {
            // Must run first: RegisterEvent and InitFormList use the menu items and panel it
            // creates.
            InitializeComponent();

            // 初始化
            RegisterEvent();
            InitFormList();

            // InitFormList has already filled formList, so this shows the assessment form and
            // hides any others.
            LoadInnerForm(InnerFormType.Assessment);
        }

        // 注册事件
        private void RegisterEvent()
        {
            Exit_EToolStripMenuItem.Click += (s, e) =>
            {
                // Exit closes with No and switch closes with Yes, so whoever showed this form can
                // tell the two choices apart.
                this.DialogResult = DialogResult.No;
                this.Close();
            };

            Switch_SToolStripMenuItem.Click += (s, e) =>
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            };

            this.plMain.SizeChanged += (s, e) =>
            {
                // Keeps every inner form filling the panel as the window resizes.
                formList.ForEach(f => f.ClientSize = new System.Drawing.Size(plMain.Width, plMain.Height));
            };

            // The install item is offered only while the driver is missing.
            Drive_DToolStripMenuItem.Enabled = !DogDriverHelper.CheckDogDriverInstalled();

            Drive_DToolStripMenuItem.Click += (s, e) =>
            {
                try
                {
                    DogDriverHelper.StartInstallDogDriver(null);
                    // Polling runs off the UI thread because it sleeps in a loop until the driver
                    // appears.
                    ThreadPool.QueueUserWorkItem(m =>
                    {
                        StartDogDriverCheck();
                    });
                }
                catch
                {
                    // Any exception from starting the install ends up here, and no poller is
                    // queued.
                    new MessageForm("驱动路径不正确！").ShowDialog();
                    return;
                }

            };

            // The inverse of the install item, so exactly one of the two is enabled at start.
            Active_AToolStripMenuItem.Enabled = !Drive_DToolStripMenuItem.Enabled;

            Active_AToolStripMenuItem.Click += (s, e) =>
            {
                try
                {
                    // The relative path resolves against the process's current working directory.
                    System.Diagnostics.Process.Start("Activator\\Start.exe", "-i");
                    ThreadPool.QueueUserWorkItem(m =>
                    {
                        StartDogDriverCheck();
                    });
                }
                catch
                {
                    new MessageForm("激活工具路径不正确！").ShowDialog();
                    return;
                }
            };

        }


        // 初始化内窗体
        private void InitFormList()
        {
            // 标题显示当前登录用户名
            this.Text = this.Text + " - " + Program.CurAccount.RealName;
            // 测评
            formList.Add(new AssessmentForm(null));
            for (int i = 0; i < formList.Count; ++i)
            {
                formList[i].ClientSize = new System.Drawing.Size(plMain.Width, plMain.Height);
                // A form must stop being top-level before it can be parented to a panel, or
                // WinForms throws.
                formList[i].TopLevel = false;
                formList[i].FormBorderStyle = FormBorderStyle.None;
                formList[i].Parent = plMain;
            }
        }

        // 点击关闭界面
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            IsApplicationClosed = true;
            base.OnClosing(e);
        }

        // 加载内窗体
        public void LoadInnerForm(InnerFormType ftype)
        {
            // Only forms whose FormType matches become visible; if none match, the panel is left
            // empty.
            formList.ForEach(f => f.Visible = f.FormType == ftype);
        }

        private void StartDogDriverCheck()
        {
            // Polls until the driver is found or the window closes.
            while (!this.IsApplicationClosed)
            {
                // With the 500 ms sleep, the check runs about twice a second. On success both
                // items flip and the loop ends.
                if (DogDriverHelper.CheckDogDriverInstalled())
                {
                    DelegateUpdate(() =>
                    {
                        Drive_DToolStripMenuItem.Enabled = false;
                        Active_AToolStripMenuItem.Enabled = true;
                    });
                    return;
                }
                Thread.Sleep(500);
            }
        }

        // 多线程界面更新
        private void DelegateUpdate(MethodInvoker mi)
        {
            // Once closing has begun, updates from the polling thread are dropped; a close that comes between the
            // check and the Invoke makes the Invoke throw, which drops the update too.
            if (this.IsApplicationClosed) return;
            try
            {
                // Invoke blocks this worker until the UI thread has run the update.
                this.Invoke(mi);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
