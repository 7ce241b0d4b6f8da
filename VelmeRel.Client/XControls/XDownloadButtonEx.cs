/*
 * Two WinForms user controls that each show one download action whose face depends on a LoadState:
 * an install/update button, an open button, or a progress panel with a cancel button shown on
 * hover. SetLoadState stores the state and calls UpdateUI, which hides every face and then shows
 * the one that matches. SetPercent and SetText feed the progress panel, which paints a filled bar
 * in proportion to the stored fraction. Clicking install or cancel changes the state locally and
 * then raises Down or Cancel; clicking open only raises Open. XDownloadButtonEx puts a title panel
 * to the left of the action area, while XDownloadButton has only the action area and draws its
 * status text itself.
 */
using System.Windows.Forms;
using VelmeRel.Client.Core;
using System.Drawing;
using System;

namespace VelmeRel.Client.XControls
{
    /// <summary>
    /// Two columns of equal width: the bordered title panel on the left and, stacked at the same
    /// spot on the right, the install, open, progress and cancel faces.
    /// </summary>
    public class XDownloadButtonEx : UserControl
    {
        /// <summary>
        /// Selects the visible face. Only SetLoadState and the click handlers change it.
        /// </summary>
        private LoadState loadState;
        /// <summary>
        /// Fraction of the progress bar to fill, from 0 to 1. SetPercent only raises it, and the
        /// install click sets it back to 0.
        /// </summary>
        private float percentage;
        private string text = "等待中..";
        private string _TitleString = string.Empty;

        private System.ComponentModel.IContainer components;
        private Label btnInstall;
        private Label btnOpen;
        private Panel plDown;
        private Label btnCancel;
        private Panel plTitle;
        private Label lbName;
        private Label lbDown;

        /// <summary>
        /// The setter writes both the field and lbName, so the title label always shows the last
        /// value set.
        /// </summary>
        [System.ComponentModel.Category("内容"), System.ComponentModel.Description("标题")]
        public string TitleString {
            get { return _TitleString; }
            set { _TitleString = value; lbName.Text = value; }
        }

        /// <summary>
        /// InitializeComponent must run first, because InitUI and RegisterEvent use the child
        /// controls it creates. UpdateUI is not called here, so no face is hidden until
        /// SetLoadState is first called.
        /// </summary>
        public XDownloadButtonEx()
        {
            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        /// <summary>
        /// Unload and ToBeUpdated both show btnInstall, and only its caption tells them apart.
        /// Other states leave the caption as it was. The stored percentage is not reset here.
        /// </summary>
        public void SetLoadState(LoadState loadstate)
        {
            if (loadstate == LoadState.Unload)
            {
                btnInstall.Text = "安 装";
            }

            if (loadstate == LoadState.ToBeUpdated)
            {
                btnInstall.Text = "更 新";
            }

            loadState = loadstate;
            UpdateUI();
        }

        /// <summary>
        /// Only rises of at least 0.01 are taken, so small steps and decreases cause no repaint.
        /// For example, with 0.30 stored, 0.35 is kept and repainted, and 1.2 is stored as 1.0.
        /// </summary>
        public void SetPercent(float p)
        {
            if (p - percentage >= 0.01)
            {
                percentage = Math.Min(p, 1.0f);
                plDown.Invalidate();
            }
        }

        /// <summary>
        /// lbDown lies inside plDown, so the text appears over the progress bar.
        /// </summary>
        public void SetText(string t)
        {
            text = t;
            lbDown.Text = t;
        }

        // 初始化界面参数
        private void InitUI()
        {
            // Integer division: with the designer width of 600, w is 120 and the control shrinks
            // to 240, a title column plus one action column. Height is left as it is.
            int w = Width / 5;
            Width = w * 2;

            plTitle.Location = new Point(0, 0);
            plTitle.Size = new Size(w, Height);

            btnInstall.Location = new Point(w, 0);
            btnInstall.Size = new Size(w, Height);

            btnOpen.Location = new Point(w, 0);
            btnOpen.Size = new Size(w, Height);

            plDown.Location = new Point(w, 0);
            plDown.Size = new Size(w, Height);

            btnCancel.Location = new Point(w, 0);
            btnCancel.Size = new Size(w, Height);
        }

        /// <summary>
        /// Hiding every face first leaves at most one shown. btnCancel goes to the front so that,
        /// when hovering shows it, it covers the progress panel at the same rectangle. The default
        /// branch covers InDownloadQueue and any other state not listed, which all show progress.
        /// </summary>
        private void UpdateUI()
        {
            btnInstall.Hide();
            btnOpen.Hide();
            btnCancel.Hide();
            plDown.Hide();
            btnCancel.BringToFront();

            switch (loadState)
            {
                case LoadState.Unload:
                case LoadState.ToBeUpdated:
                    btnInstall.Show();
                    break;

                case LoadState.Loaded:
                    btnOpen.Show();
                    break;

                default:
                    plDown.Show();
                    break;
            }
        }

        private void RegisterEvent()
        {
            SizeChanged += (s, e) =>
            {
            };

            // Enter and release set alpha 200, press sets alpha 180 and leave restores the opaque
            // base color. The control's background is transparent, so the lower alpha shows as a
            // lighter or darker tint.
            btnInstall.MouseEnter += (s, e) => { btnInstall.BackColor = Color.FromArgb(200, 255, 189, 20); };
            btnInstall.MouseLeave += (s, e) => { btnInstall.BackColor = Color.FromArgb(255, 189, 20); };
            btnInstall.MouseDown += (s, e) => { btnInstall.BackColor = Color.FromArgb(180, 255, 189, 20); };
            btnInstall.MouseUp += (s, e) => { btnInstall.BackColor = Color.FromArgb(200, 255, 189, 20); };

            btnOpen.MouseEnter += (s, e) => { btnOpen.BackColor = Color.FromArgb(200, 0, 192, 0); };
            btnOpen.MouseLeave += (s, e) => { btnOpen.BackColor = Color.FromArgb(0, 192, 0); };
            btnOpen.MouseDown += (s, e) => { btnOpen.BackColor = Color.FromArgb(180, 0, 192, 0); };
            btnOpen.MouseUp += (s, e) => { btnOpen.BackColor = Color.FromArgb(200, 0, 192, 0); };

            btnCancel.MouseEnter += (s, e) => { btnCancel.BackColor = Color.FromArgb(200, 70, 70, 70); };
            btnCancel.MouseLeave += (s, e) => { btnCancel.BackColor = Color.FromArgb(70, 70, 70); };
            btnCancel.MouseDown += (s, e) => { btnCancel.BackColor = Color.FromArgb(180, 70, 70, 70); };
            btnCancel.MouseUp += (s, e) => { btnCancel.BackColor = Color.FromArgb(200, 70, 70, 70); };

            // The outline is drawn one pixel short on each side, because DrawRectangle covers
            // width plus one pixel and the full size would clip the right and bottom edges.
            plTitle.Paint += (s, e) =>
            {
                Graphics g = e.Graphics;

                using (Pen pen = new Pen(Color.FromArgb(255, 189, 20)))
                {
                    g.DrawRectangle(pen, 0, 0, plTitle.Width - 1, plTitle.Height - 1);
                }
            };

            plDown.Paint += (s, e) =>
            {
                Graphics g = e.Graphics;

                // The fill width is truncated, so 0.5 on a 120 pixel panel fills 60 pixels. The
                // border is drawn after the fill and stays on top.
                Rectangle r = new Rectangle(0, 0, (int)(percentage * plDown.Width), plDown.Height);
                g.FillRectangle(Brushes.LightSkyBlue, r);

                using (Pen pen = new Pen(Color.FromArgb(255, 189, 20)))
                {
                    g.DrawRectangle(pen, 0, 0, plDown.Width - 1, plDown.Height - 1);
                }
            };

            // Hovering over the status label brings up cancel over the progress panel. Leaving
            // cancel hides it again and the progress view returns. The label is inset 5 pixels, so
            // the panel's edge does not trigger this.
            lbDown.MouseEnter += (s, e) => { btnCancel.Show(); };
            btnCancel.MouseLeave += (s, e) => { btnCancel.Hide(); };

            btnCancel.Click += (s, e) =>
            {
                // Right-button clicks are ignored.
                if ((e as MouseEventArgs).Button == MouseButtons.Right) return;

                // The control goes back to the install face before the host handles Cancel.
                loadState = LoadState.Unload;
                UpdateUI();
                Cancel?.Invoke();
            };

            btnInstall.Click += (s, e) =>
            {
                if ((e as MouseEventArgs).Button == MouseButtons.Right) return;

                // The control switches to the progress panel, its bar empty again, before the host
                // hears about it, without waiting for the download to start.
                percentage = 0;
                loadState = LoadState.InDownloadQueue;
                UpdateUI();
                Down?.Invoke();
            };

            btnOpen.Click += (s, e) =>
            {
                // The state is left unchanged, so the open face stays.
                if ((e as MouseEventArgs).Button == MouseButtons.Right) return;

                Open?.Invoke();
            };
        }

        /// <summary>
        /// Raised with no arguments after the local state change. If there are no subscribers the
        /// click only updates the control.
        /// </summary>
        public event DownHandler Down;
        public event CancelHandler Cancel;
        public event OpenHandler Open;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. InitUI later overrides the positions and sizes of the faces and the
        /// title panel. Both labels are anchored on all sides, so they keep their 5 pixel inset
        /// when their panel is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnInstall = new Label();
            this.btnOpen = new Label();
            this.plDown = new Panel();
            this.lbDown = new Label();
            this.btnCancel = new Label();
            this.plTitle = new Panel();
            this.lbName = new Label();
            this.plDown.SuspendLayout();
            this.plTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInstall
            // 
            this.btnInstall.BackColor = Color.FromArgb(255, 189, 20);
            this.btnInstall.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnInstall.ForeColor = Color.White;
            this.btnInstall.Location = new Point(120, 0);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new Size(120, 35);
            this.btnInstall.TabIndex = 0;
            this.btnInstall.Text = "安 装";
            this.btnInstall.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = Color.FromArgb(0, 192, 0);
            this.btnOpen.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOpen.ForeColor = Color.White;
            this.btnOpen.Location = new Point(240, 0);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(120, 35);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打 开";
            this.btnOpen.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plDown
            // 
            this.plDown.Controls.Add(this.lbDown);
            this.plDown.Location = new Point(360, 0);
            this.plDown.Name = "plDown";
            this.plDown.Size = new Size(120, 35);
            this.plDown.TabIndex = 2;
            // 
            // lbDown
            // 
            this.lbDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbDown.Font = new Font("幼圆", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbDown.ForeColor = Color.Gray;
            this.lbDown.Location = new Point(5, 5);
            this.lbDown.Name = "lbDown";
            this.lbDown.Size = new Size(110, 25);
            this.lbDown.TabIndex = 1;
            this.lbDown.Text = "等待中..";
            this.lbDown.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Gray;
            this.btnCancel.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(480, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消";
            this.btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plTitle
            // 
            this.plTitle.Controls.Add(this.lbName);
            this.plTitle.Location = new Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new Size(120, 35);
            this.plTitle.TabIndex = 4;
            // 
            // lbName
            // 
            this.lbName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbName.Font = new Font("幼圆", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = Color.Gray;
            this.lbName.Location = new Point(5, 5);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(110, 25);
            this.lbName.TabIndex = 0;
            this.lbName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // XDownloadButtonEx
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.plTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.plDown);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnInstall);
            this.Name = "XDownloadButtonEx";
            this.Size = new Size(600, 35);
            this.plDown.ResumeLayout(false);
            this.plTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }



    /// <summary>
    /// Same state machine as XDownloadButtonEx without the title column. Its status text is painted
    /// straight onto the progress panel instead of using a label.
    /// </summary>
    public class XDownloadButton : UserControl
    {
        private LoadState loadState;
        private float percentage;
        /// <summary>
        /// Read only by the progress panel's Paint handler.
        /// </summary>
        private string text = "等待中..";

        private System.ComponentModel.IContainer components;
        private Label btnInstall;
        private Label btnOpen;
        private Panel plDown;
        private Label btnCancel;

        public XDownloadButton()
        {
            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        public void SetLoadState(LoadState loadstate)
        {
            if (loadstate == LoadState.Unload)
            {
                btnInstall.Text = "安 装";
            }

            if (loadstate == LoadState.ToBeUpdated)
            {
                btnInstall.Text = "更 新";
            }

            loadState = loadstate;
            UpdateUI();
        }

        public void SetPercent(float p)
        {
            if (p - percentage >= 0.01)
            {
                percentage = Math.Min(p, 1.0f);
                plDown.Invalidate();
            }
        }

        /// <summary>
        /// Nothing is invalidated here, so the new text shows at the next repaint, such as after a
        /// SetPercent call that passes the 0.01 threshold.
        /// </summary>
        public void SetText(string t)
        {
            text = t;
        }

        // 初始化界面参数
        private void InitUI()
        {
            // With the designer width of 640 this gives 160, one column that every face fills in
            // full.
            Width = Width / 4;

            btnInstall.Location = new Point(0, 0);
            btnInstall.Size = new Size(Width, Height);

            btnOpen.Location = new Point(0, 0);
            btnOpen.Size = new Size(Width, Height);

            plDown.Location = new Point(0, 0);
            plDown.Size = new Size(Width, Height);

            btnCancel.Location = new Point(0, 0);
            btnCancel.Size = new Size(Width, Height);
        }

        private void UpdateUI()
        {
            btnInstall.Hide();
            btnOpen.Hide();
            btnCancel.Hide();
            plDown.Hide();
            btnCancel.BringToFront();

            switch (loadState)
            {
                case LoadState.Unload:
                case LoadState.ToBeUpdated:
                    btnInstall.Show();
                    break;

                case LoadState.Loaded:
                    btnOpen.Show();
                    break;

                default:
                    plDown.Show();
                    break;
            }
        }

        private void RegisterEvent()
        {
            btnInstall.MouseEnter += (s, e) => { btnInstall.BackColor = Color.FromArgb(200, 255, 189, 20); };
            btnInstall.MouseLeave += (s, e) => { btnInstall.BackColor = Color.FromArgb(255, 189, 20); };
            btnInstall.MouseDown += (s, e) => { btnInstall.BackColor = Color.FromArgb(180, 255, 189, 20); };
            btnInstall.MouseUp += (s, e) => { btnInstall.BackColor = Color.FromArgb(200, 255, 189, 20); };

            btnOpen.MouseEnter += (s, e) => { btnOpen.BackColor = Color.FromArgb(200, 0, 192, 0); };
            btnOpen.MouseLeave += (s, e) => { btnOpen.BackColor = Color.FromArgb(0, 192, 0); };
            btnOpen.MouseDown += (s, e) => { btnOpen.BackColor = Color.FromArgb(180, 0, 192, 0); };
            btnOpen.MouseUp += (s, e) => { btnOpen.BackColor = Color.FromArgb(200, 0, 192, 0); };

            btnCancel.MouseEnter += (s, e) => { btnCancel.BackColor = Color.FromArgb(200, 70, 70, 70); };
            btnCancel.MouseLeave += (s, e) => { btnCancel.BackColor = Color.FromArgb(70, 70, 70); };
            btnCancel.MouseDown += (s, e) => { btnCancel.BackColor = Color.FromArgb(180, 70, 70, 70); };
            btnCancel.MouseUp += (s, e) => { btnCancel.BackColor = Color.FromArgb(200, 70, 70, 70); };

            plDown.Paint += (s, e) =>
            {
                Graphics g = e.Graphics;

                Rectangle r = new Rectangle(0, 0, (int)(percentage * plDown.Width), plDown.Height);
                g.FillRectangle(Brushes.LightSkyBlue, r);

                using (Pen pen = new Pen(Color.FromArgb(255, 189, 20)))
                {
                    g.DrawRectangle(pen, 0, 0, plDown.Width - 1, plDown.Height - 1);
                }

                // Centered by measuring the text: on a 160 pixel panel, text 60 pixels wide starts
                // at x = 50.
                using (Font f = new Font("Microsoft YaHei", 10, FontStyle.Bold))
                {
                    SizeF sf = g.MeasureString(text, f);
                    g.DrawString(text, f, Brushes.Gray, (plDown.Width - sf.Width) / 2, (plDown.Height - sf.Height) / 2);
                }
            };

            // Here the panel itself takes the hover, because it has no child label that would
            // receive the mouse instead.
            plDown.MouseEnter += (s, e) => { btnCancel.Show(); };
            btnCancel.MouseLeave += (s, e) => { btnCancel.Hide(); };

            btnCancel.Click += (s, e) =>
            {
                if ((e as MouseEventArgs).Button == MouseButtons.Right) return;

                loadState = LoadState.Unload;
                UpdateUI();
                Cancel?.Invoke();
            };

            btnInstall.Click += (s, e) =>
            {
                if ((e as MouseEventArgs).Button == MouseButtons.Right) return;

                percentage = 0;
                loadState = LoadState.InDownloadQueue;
                UpdateUI();
                Down?.Invoke();
            };

            btnOpen.Click += (s, e) =>
            {
                if ((e as MouseEventArgs).Button == MouseButtons.Right) return;

                Open?.Invoke();
            };
        }

        // 事件
        public event DownHandler Down;
        public event CancelHandler Cancel;
        public event OpenHandler Open;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. InitUI moves every face to the origin and resizes it afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnInstall = new Label();
            this.btnOpen = new Label();
            this.plDown = new Panel();
            this.btnCancel = new Label();
            this.SuspendLayout();
            // 
            // btnInstall
            // 
            this.btnInstall.BackColor = Color.FromArgb(255, 189, 20);
            this.btnInstall.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnInstall.ForeColor = Color.White;
            this.btnInstall.Location = new Point(0, 0);
            this.btnInstall.Margin = new Padding(4, 0, 4, 0);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new Size(160, 44);
            this.btnInstall.TabIndex = 0;
            this.btnInstall.Text = "安 装";
            this.btnInstall.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = Color.FromArgb(0, 192, 0);
            this.btnOpen.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOpen.ForeColor = Color.White;
            this.btnOpen.Location = new Point(160, 0);
            this.btnOpen.Margin = new Padding(4, 0, 4, 0);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(160, 44);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打 开";
            this.btnOpen.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plDown
            // 
            this.plDown.Location = new Point(320, 0);
            this.plDown.Margin = new Padding(4);
            this.plDown.Name = "plDown";
            this.plDown.Size = new Size(160, 44);
            this.plDown.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Gray;
            this.btnCancel.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(480, 0);
            this.btnCancel.Margin = new Padding(4, 0, 4, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(160, 44);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消";
            this.btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // XDownloadButton
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.plDown);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnInstall);
            this.Margin = new Padding(4);
            this.Name = "XDownloadButton";
            this.Size = new Size(640, 44);
            this.ResumeLayout(false);
        }
    }
}
