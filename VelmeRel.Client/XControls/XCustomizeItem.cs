/*
 * Two WinForms user controls are defined here. XCustomizeItem shows one XCustomizeModel as a row
 * with its title, intro, icon, an online button that opens a web page, and a download/open button
 * whose state depends on whether the client exe exists on disk. Download progress comes back
 * through UpdateProgress, which the CustomizeDownloadFile helper receives at construction, and is
 * routed to the button through Invoke. XEnvironmentButton shows one of two stacked labels, repair
 * or installed, according to Installed, and raises BtnClick only from the repair label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VelmeRel.Client.Core;
using VelmeRel.Client.OssDownload;
using VelmeRel.Client.Util;
using VelmeRel.Client.XForms.Core;

namespace VelmeRel.Client.XControls
{
    public class XCustomizeItem : UserControl
    {
        /// <summary>
        /// Set in the constructor before InitRes and InitUI run, because both of them read it.
        /// </summary>
        XCustomizeModel _Model;
        /// <summary>
        /// Created in InitRes and started by the download button's Down event.
        /// </summary>
        CustomizeDownloadFile _DownloadFile;

        private IContainer components = null;
        private Label lbPpt;
        private Panel plRight;
        private XDownloadButtonEx btnRight;
        private Panel plLeft;
        private Label lbTipLeft;
        private Label lbPriceLeft;
        private XDownloadButtonEx btnLeft;
        private Label lbIntro;
        private Label lbName;
        private PictureBox pbThumbnai;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before InitUI and RegisterEvent
        /// touch them, and _Model must be set before InitRes builds the download helper.
        /// </summary>
        public XCustomizeItem(XCustomizeModel model)
        {
            InitializeComponent();
            _Model = model;
            InitRes();
            InitUI();
            RegisterEvent();
        }

        private void InitRes()
        {
            // The helper reports progress through this control's UpdateProgress.
            _DownloadFile = new CustomizeDownloadFile(_Model, UpdateProgress);
        }
        private void InitUI()
        {
            // The online button is set to Loaded without any check of files on disk.
            btnLeft.SetLoadState(LoadState.Loaded);
            // The exe is expected at <CustomizeDownloadPath>\<EName>\<EName>.exe; OpenClient
            // builds the same path, so keep both in step.
            if (File.Exists(Path.Combine(Program.CurSetting.CustomizeDownloadPath, _Model.EName, _Model.EName + ".exe")))
            {
                btnRight.SetLoadState(LoadState.Loaded);
            }
            else
            {
                btnRight.SetLoadState(LoadState.Unload);
            }
            lbName.Text = _Model.Title;
            lbIntro.Text = _Model.BriefIntroduction;
            // The download button is shown only for models that have a client.
            btnRight.Visible = _Model.HasClient;
            pbThumbnai.Image = _Model.Icon;
            // Only the tooltip gets the full introduction, wrapped at 50 characters per line,
            // while the label shows the brief one.
            string textIntros = NewlineString(_Model.FullIntroduction, 50);
            new ToolTip().SetToolTip(lbIntro, textIntros);
            new ToolTip().SetToolTip(this.lbPpt, "在线PPT详细介绍");
        }

        private string NewlineString(string str, int rownum)  //传入字符串和每行显示的长度
        {
            string temp = string.Empty;
            int StrLength = str.Length;
            for (int i = 0; i < StrLength; i += rownum)
            {
                // Splits the text into chunks of rownum characters, each followed by a newline: a
                // 120-character intro with rownum 50 gives lines of 50, 50 and 20. An empty string
                // returns an empty string; a null string throws on Length.
                string line = (i + rownum) < StrLength ? str.Substring(i, rownum) : str.Substring(i);

                temp += line + Environment.NewLine;
            }
            return temp;
        }

        private void UpdateProgress(float progress, long speed)
        {
            // The percentage is pushed on every callback, before the completion check.
            DelegateUpdate(() => { btnRight.SetPercent(progress); });
            // The button switches to Loaded only when progress equals exactly 1.
            if (progress == 1)
            {
                DelegateUpdate(() => { btnRight.SetLoadState(LoadState.Loaded); });
            }
        }
        /// <summary>
        /// Runs the update on the UI thread and waits for it. Any exception from Invoke is
        /// discarded, so an update after the handle is gone does nothing.
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                Invoke(mi);
            }
            catch
            {
            }
        }
        private void RegisterEvent()
        {
            // Layout keeps 147 px for the icon column. At width 1024, lbIntro is 877 wide, each
            // panel (877 - 21) / 2 = 428, and plRight starts 21 px after plLeft. At height 175 the
            // panels start at 87 and are 69 high.
            SizeChanged += (s, e) =>
             {
                 // Centres the icon vertically: at height 175 with the 70 px icon, Top is 52.
                 pbThumbnai.Top = (Height - pbThumbnai.Height) / 2;
                 lbIntro.Width = Width - 147;
                 lbIntro.Top = 18;
                 // This line decides the final Top: with the designer label at 14 and 23 high,
                 // Bottom is 37 and the intro sits at 44.
                 lbIntro.Top = lbName.Bottom + 7;
                 lbIntro.Height = lbName.Height;
                 plLeft.Width = (lbIntro.Width - 21) / 2;
                 plRight.Left = plLeft.Right + 21;
                 plRight.Width = plLeft.Width;
                 plLeft.Top = Height / 2;
                 plLeft.Height = Height / 2 - 18;
                 plRight.Top = plLeft.Top;
                 plRight.Height = plLeft.Height;
                 // btnLeft is offset 10 px left of centre: (428 - 240) / 2 - 10 = 84 across and
                 // (69 - 35) / 2 = 17 down.
                 btnLeft.Location = new Point { X = (plLeft.Width - btnLeft.Width) / 2 - 10, Y = (plLeft.Height - btnLeft.Height) / 2 };
                 // Uses plLeft and btnLeft sizes, which give the same result because both panels
                 // and both buttons are equal in size, so btnRight lands at 94.
                 btnRight.Location = new Point { X = (plLeft.Width - btnLeft.Width) / 2, Y = (plLeft.Height - btnLeft.Height) / 2 };
                 // Puts the price label 5 px right of btnLeft, at 84 + 240 + 5 = 329 in the
                 // example.
                 lbPriceLeft.Left = btnLeft.Right + 5;
                 lbTipLeft.Left = lbPriceLeft.Left;
                 lbPpt.Top = lbName.Top;
                 // Right-aligns the intro link with the right panel's right edge.
                 lbPpt.Left = plRight.Right - lbPpt.Width;
             };

            //点击课程简介
            this.lbPpt.Click += (s, e) =>
            {
                // The model's relative PptUrl is made absolute by UrlHelper and handed to
                // Process.Start.
                System.Diagnostics.Process.Start(UrlHelper.GetFullUrl4Clinic(_Model.PptUrl));
            };

            //在线定制
            btnLeft.Open += () =>
            {
                System.Diagnostics.Process.Start(UrlHelper.GetFullUrl4Clinic(_Model.OnlineUrl));
            };
            //下载训练软件
            btnRight.Down += () =>
            {
                // The button enters Loading before the download starts, so progress arrives on a
                // button already in that state.
                btnRight.SetLoadState(LoadState.Loading);
                // Progress then comes back through UpdateProgress.
                _DownloadFile.StartDownload();
            };
            //打开定制软件
            btnRight.Open += () =>
            {
                OpenClient();
            };
        }

        /// <summary>
        /// Returns true only when Process.Start returns without throwing. It is public, so it can
        /// be called without going through the button's Open event.
        /// </summary>
        public bool OpenClient()
        {
            // Without a login nothing is started and false is returned.
            if (!GlobalFunction.CheckLogin())
                return false;

            string path = Path.Combine(Program.CurSetting.CustomizeDownloadPath, _Model.EName, _Model.EName + ".exe");
            string emotionPath = Path.Combine(Program.CurSetting.CustomizeDownloadPath, "Emotion");
            // The client gets the login token first, then the Emotion folder under the download
            // path, separated by a space; the folder is quoted, so a path with spaces stays one
            // argument.
            string confVar = string.Format("{0} \"{1}\"", Program.Token, emotionPath);
            try
            {
                // The token and Emotion path go to the exe as one argument string.
                System.Diagnostics.Process.Start(path, confVar);
                return true;
            }
            catch
            {
                // Any exception from Process.Start, not only a missing file, lands here. The
                // button is then reset so the user can download again.
                MessageBox.Show("该康复软件不存在，请重新下载！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ResumeToUpdateState();
            }
            return false;

        }

        private void ResumeToUpdateState()
        {
            // Unload puts the button back into its download state.
            btnRight.SetLoadState(LoadState.Unload);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sizes and positions here are starting values; the SizeChanged handler recomputes
        /// most of them whenever the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPpt = new Label();
            this.plRight = new Panel();
            this.btnRight = new XDownloadButtonEx();
            this.plLeft = new Panel();
            this.lbTipLeft = new Label();
            this.lbPriceLeft = new Label();
            this.btnLeft = new XDownloadButtonEx();
            this.lbIntro = new Label();
            this.lbName = new Label();
            this.pbThumbnai = new PictureBox();
            this.plRight.SuspendLayout();
            this.plLeft.SuspendLayout();
            ((ISupportInitialize)(this.pbThumbnai)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPpt
            // 
            this.lbPpt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPpt.Cursor = Cursors.Hand;
            this.lbPpt.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbPpt.ForeColor = Color.SteelBlue;
            this.lbPpt.Location = new Point(952, 14);
            this.lbPpt.Name = "lbPpt";
            this.lbPpt.Size = new Size(44, 23);
            this.lbPpt.TabIndex = 12;
            this.lbPpt.Text = "简介";
            this.lbPpt.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plRight
            // 
            this.plRight.BackColor = Color.WhiteSmoke;
            this.plRight.Controls.Add(this.btnRight);
            this.plRight.Location = new Point(590, 86);
            this.plRight.Name = "plRight";
            this.plRight.Size = new Size(406, 70);
            this.plRight.TabIndex = 11;
            // 
            // btnRight
            // 
            this.btnRight.Anchor = AnchorStyles.None;
            this.btnRight.BackColor = Color.Transparent;
            this.btnRight.Location = new Point(83, 18);
            this.btnRight.Margin = new Padding(4);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new Size(240, 35);
            this.btnRight.TabIndex = 1;
            this.btnRight.TitleString = "训 练 软 件";
            // 
            // plLeft
            // 
            this.plLeft.BackColor = Color.WhiteSmoke;
            this.plLeft.Controls.Add(this.lbTipLeft);
            this.plLeft.Controls.Add(this.lbPriceLeft);
            this.plLeft.Controls.Add(this.btnLeft);
            this.plLeft.Location = new Point(119, 86);
            this.plLeft.Name = "plLeft";
            this.plLeft.Size = new Size(421, 70);
            this.plLeft.TabIndex = 10;
            // 
            // lbTipLeft
            // 
            this.lbTipLeft.AutoSize = true;
            this.lbTipLeft.BackColor = Color.Transparent;
            this.lbTipLeft.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTipLeft.ForeColor = Color.Gray;
            this.lbTipLeft.Location = new Point(304, 18);
            this.lbTipLeft.Name = "lbTipLeft";
            this.lbTipLeft.Size = new Size(56, 17);
            this.lbTipLeft.TabIndex = 2;
            this.lbTipLeft.Text = "会员价：";
            this.lbTipLeft.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbPriceLeft
            // 
            this.lbPriceLeft.AutoSize = true;
            this.lbPriceLeft.BackColor = Color.Transparent;
            this.lbPriceLeft.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceLeft.ForeColor = Color.Gray;
            this.lbPriceLeft.Location = new Point(304, 36);
            this.lbPriceLeft.Name = "lbPriceLeft";
            this.lbPriceLeft.Size = new Size(63, 17);
            this.lbPriceLeft.TabIndex = 1;
            this.lbPriceLeft.Text = "50云币/次";
            this.lbPriceLeft.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = AnchorStyles.None;
            this.btnLeft.BackColor = Color.Transparent;
            this.btnLeft.Location = new Point(61, 18);
            this.btnLeft.Margin = new Padding(4);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new Size(240, 35);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.TitleString = "在 线 定 制";
            // 
            // lbIntro
            // 
            this.lbIntro.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbIntro.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbIntro.ForeColor = Color.Gray;
            this.lbIntro.Location = new Point(119, 52);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new Size(877, 23);
            this.lbIntro.TabIndex = 9;
            this.lbIntro.Text = "言语构音康复定制在构音康复训练课件的基础上，增加并丰富了原有课件的内容。在音位对比的模块中，提供了音调高低的对比训练，帮助音调异常的康复对象在构音训练的同时纠正音调问题。";
            this.lbIntro.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbName
            // 
            this.lbName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbName.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = Color.FromArgb(64, 64, 64);
            this.lbName.Location = new Point(119, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(721, 23);
            this.lbName.TabIndex = 8;
            this.lbName.Text = "言语构音定制系统";
            this.lbName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pbThumbnai
            // 
            this.pbThumbnai.Image = Properties.Resources.ico_rehab;
            this.pbThumbnai.Location = new Point(20, 52);
            this.pbThumbnai.Name = "pbThumbnai";
            this.pbThumbnai.Size = new Size(70, 70);
            this.pbThumbnai.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbThumbnai.TabIndex = 7;
            this.pbThumbnai.TabStop = false;
            // 
            // XCustomizeItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbPpt);
            this.Controls.Add(this.plRight);
            this.Controls.Add(this.plLeft);
            this.Controls.Add(this.lbIntro);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.pbThumbnai);
            this.Name = "XCustomizeItem";
            this.Size = new Size(1024, 175);
            this.plRight.ResumeLayout(false);
            this.plLeft.ResumeLayout(false);
            this.plLeft.PerformLayout();
            ((ISupportInitialize)(this.pbThumbnai)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The two labels share the same spot, and UpdateUI shows exactly one of them.
    /// </summary>
    public class XEnvironmentButton : UserControl
    {

        /// <summary>
        /// 是否安装成功，同时设置右边控制器显示状态
        /// </summary>
        public bool Installed
        {
            get
            {
                return _Installed;
            }
            set
            {
                // Unchanged values return early, so UpdateUI runs only on a real change.
                if (value == _Installed)
                    return;
                _Installed = value;
                UpdateUI();
            }
        }
        /// <summary>
        /// Only the label for the current Installed state receives the text.
        /// </summary>
        public string Content
        {
            get
            {
                return _Content;
            }
            set
            {
                _Content = value;
                // Only the label for the current state gets the text; a later change of Installed
                // does not carry it over.
                if (Installed)
                {
                    btnOK.Text = _Content;
                }
                else
                {
                    btnRepair.Text = _Content;
                }
            }
        }

        /// <summary>
        /// Starts false, so the repair label is the one shown first.
        /// </summary>
        private bool _Installed = false;
        /// <summary>
        /// Matches the designer text of btnRepair.
        /// </summary>
        private string _Content = "修 复";

        private IContainer components = null;
        private Label btnRepair;
        private Label btnOK;

        public XEnvironmentButton()
        {
            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        private void InitUI()
        {
            // Halves the designer width (240 to 120) so each label fills the whole control when
            // shown at (0, 0).
            this.Width /= 2;
            btnRepair.Size = new Size(this.Width, this.Height);
            btnOK.Size = new Size(this.Width, this.Height);
            // Needed once here, because _Installed starts false and the setter skips an unchanged
            // value.
            UpdateUI();
        }

        private void UpdateUI()
        {
            // Both branches also move the shown label to (0, 0), because btnOK starts at x = 120
            // in the designer.
            if (!Installed)
            {
                btnOK.Hide();
                btnRepair.Show();
                btnRepair.Location = new Point(0, 0);
            }
            else
            {
                btnRepair.Hide();
                btnOK.Show();
                btnOK.Location = new Point(0, 0);
            }
        }

        private void RegisterEvent()
        {
            // Hover and press feedback fade the orange: alpha 200 on hover, 180 while pressed, and
            // opaque on leave.
            btnRepair.MouseEnter += (s, e) => { btnRepair.BackColor = Color.FromArgb(200, 255, 189, 20); };
            btnRepair.MouseLeave += (s, e) => { btnRepair.BackColor = Color.FromArgb(255, 189, 20); };
            btnRepair.MouseDown += (s, e) => { btnRepair.BackColor = Color.FromArgb(180, 255, 189, 20); };
            // Mouse up restores the hover shade, because the pointer is still over the label.
            btnRepair.MouseUp += (s, e) => { btnRepair.BackColor = Color.FromArgb(200, 255, 189, 20); };
            // Only the repair label raises BtnClick; the installed label has no click handler.
            btnRepair.Click += (s, e) =>
            {
                // The null check makes a click with no subscriber do nothing.
                if (BtnClick != null)
                    BtnClick();
            };
        }

        /// <summary>
        /// Raised with no arguments from the repair label's Click handler.
        /// </summary>
        public event BtnClickHandler BtnClick;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer gives a 240 px width, which InitUI halves to 120 to match the label size.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRepair = new Label();
            this.btnOK = new Label();
            this.SuspendLayout();
            // 
            // btnRepair
            // 
            this.btnRepair.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnRepair.BackColor = Color.FromArgb(255, 189, 20);
            this.btnRepair.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnRepair.ForeColor = Color.White;
            this.btnRepair.Location = new Point(0, 0);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new Size(120, 35);
            this.btnRepair.TabIndex = 1;
            this.btnRepair.Text = "修 复";
            this.btnRepair.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(0, 192, 0);
            this.btnOK.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(120, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(120, 35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "已安装 ✔";
            this.btnOK.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // XEnvironmentButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRepair);
            this.Name = "XEnvironmentButton";
            this.Size = new Size(240, 35);
            this.ResumeLayout(false);
        }
    }
}
