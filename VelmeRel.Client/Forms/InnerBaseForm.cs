using System;
using System.Drawing;
using System.Windows.Forms;
using VelmeRel.Client.Core;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 经典客户端模块窗口的基类：无边框，标题栏 panel1 上有图标、标题、最小化和关闭，按住标题栏可拖动。
    /// 由 MainForm 打开时，窗口加载和关闭时通过 OpenFormFunc / CloseFormFunc 告知 MainForm。
    /// </summary>
    public partial class InnerBaseForm : Form
    {
        /// <summary>
        /// 打开本窗口的主窗体，ContentForm 中为 null
        /// </summary>
        protected MainForm mainForm;

        /// <summary>
        /// 窗口是否已关闭（工作线程据此停止更新界面）
        /// </summary>
        public bool IsFormClosed { get; set; }

        /// <summary>
        /// 窗口类型，由 SetFormType 设置
        /// </summary>
        public InnerFormType FormType { get; set; }

        private Point dragStart;

        public InnerBaseForm()
        {
            InitializeComponent();
            RegisterBaseEvent();
            // Overrides run before the derived constructor body, so they must not rely on derived
            // fields.
            SetFormType();
        }

        public InnerBaseForm(MainForm _mainForm)
            : this()
        {
            // Set after this(), so SetFormType always sees mainForm as null.
            mainForm = _mainForm;
        }

        /// <summary>
        /// 重置参数变量
        /// </summary>
        public virtual void ResetPara()
        {
        }

        /// <summary>
        /// 设置当前窗体类型
        /// </summary>
        public virtual void SetFormType()
        {
        }

        /// <summary>
        /// 告知主窗体该类型的窗口已打开
        /// </summary>
        protected void OpenFormFunc(InnerFormType type)
        {
            if (mainForm != null)
            {
                mainForm.InnerFormOpened(type, this);
            }
        }

        /// <summary>
        /// 告知主窗体该类型的窗口已关闭
        /// </summary>
        protected void CloseFormFunc(InnerFormType type)
        {
            if (mainForm != null)
            {
                mainForm.InnerFormClosed(type, this);
            }
        }

        private void RegisterBaseEvent()
        {
            pbMin.Click += (s, e) => this.WindowState = FormWindowState.Minimized;
            pbClose.Click += (s, e) => this.Close();
            // 最小化按钮画一条横线
            pbMin.Paint += (s, e) => e.Graphics.DrawLine(Pens.White, 6, pbMin.Height / 2, pbMin.Width - 7, pbMin.Height / 2);
            // 按住标题栏拖动窗口
            foreach (Control c in new Control[] { panel1, lbTitle, pbTitleIcon })
            {
                c.MouseDown += (s, e) => dragStart = e.Location;
                c.MouseMove += (s, e) =>
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // dragStart is in the pressed control's coordinates, and that control
                        // moves with the form. For example, pressing at X 100 and moving to X 130
                        // shifts the form right 30.
                        this.Location = new Point(this.Left + e.X - dragStart.X, this.Top + e.Y - dragStart.Y);
                    }
                };
            }
            // Width - 1 and Height - 1 keep the outline inside the form, and panel1 at (1, 1)
            // leaves this border showing.
            this.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.LightSteelBlue, new Rectangle(0, 0, Width - 1, Height - 1));
        }
    }
}
