/*
 * Shows a borderless About dialog that fills in the running assembly's version, opens two web
 * links and closes from either its OK button or its close button. The constructor builds the
 * controls first, then sets the version text, then attaches handlers, so each step relies on the
 * one before. Pressing the left button on the title strip or its label lets the user drag the
 * window.
 */
namespace VelmeRel.Client.XForms
{
    using Client.Properties;
    using Client.Util;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using GaltaRio.Buttons;
    using GaltaRio.Forms;

    public class XAboutForm : NoBorderForm
    {
        private IContainer components;
        private Label label1;
        private LinkLabel lbMiroto;
        private Label lbText2;
        private Label lbText3;
        private Label lbTitle;
        private Label lbVersion;
        private LinkLabel lbYKF;
        private AlvoZa.ElvaroPanelButton btnOK;
        private Panel plTitle;
        private ElvaroButton pbClose;

        public XAboutForm()
        {
            this.InitializeComponent();
            this.InitUI();
            this.RegisterEvent();
        }

        [DllImport("user32.dll", EntryPoint="ReleaseCapture")]
        public static extern bool ApiReleaseCapture();
        [DllImport("user32.dll", EntryPoint="SendMessage")]
        public static extern bool ApiSendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        private void InitUI()
        {
            this.lbVersion.Text = string.Format("康复云1.0（{0}）", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
        }

        private void RegisterEvent()
        {
            this.Paint += delegate (object s, PaintEventArgs e) {
                // Width - 1 and Height - 1 keep the right and bottom lines of the one-pixel frame
                // inside the form.
                e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, base.Width - 1, base.Height - 1);
            };
            this.pbClose.Click += delegate (object s, EventArgs e) {
                base.Close();
            };
            this.btnOK.Click += delegate (object s, EventArgs e) {
                base.Close();
            };
            this.lbMiroto.Click += delegate (object s, EventArgs e) {
                System.Diagnostics.Process.Start(this.lbMiroto.Text);
            };
            this.lbYKF.Click += delegate (object s, EventArgs e) {
                // Unlike the other link, this label's text is passed through UrlHelper before it
                // is opened.
                System.Diagnostics.Process.Start(UrlHelper.GetFullUrl4Clinic(this.lbYKF.Text));
            };
        }

        private void plTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Capture is released first so that the WM_NCLBUTTONDOWN message with HTCAPTION
                // (0xa1, 2) makes Windows run its normal title-bar drag on this borderless form.
                ApiReleaseCapture();
                ApiSendMessage(base.Handle, 0xa1, 2, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.plTitle = new Panel();
            this.lbTitle = new Label();
            this.pbClose = new ElvaroButton();
            this.lbYKF = new LinkLabel();
            this.lbMiroto = new LinkLabel();
            this.lbText3 = new Label();
            this.lbText2 = new Label();
            this.lbVersion = new Label();
            this.label1 = new Label();
            this.btnOK = new AlvoZa.ElvaroPanelButton();
            this.plTitle.SuspendLayout();
            ((ISupportInitialize) this.pbClose).BeginInit();
            base.SuspendLayout();
            this.plTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plTitle.BackgroundImage = Resources.bg_s;
            this.plTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this.plTitle.Controls.Add(this.lbTitle);
            this.plTitle.Controls.Add(this.pbClose);
            this.plTitle.Location = new Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new Size(0x19d, 40);
            this.plTitle.TabIndex = 1;
            this.plTitle.MouseDown += new MouseEventHandler(this.plTitle_MouseDown);
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(12, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(0x25, 20);
            this.lbTitle.TabIndex = 11;
            this.lbTitle.Text = "关于";
            this.lbTitle.MouseDown += new MouseEventHandler(this.plTitle_MouseDown);
            this.pbClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbClose.BackColor = Color.Transparent;
            this.pbClose.DisabledImage = null;
            this.pbClose.DownImage = Resources.close_down;
            this.pbClose.EnterImage = Resources.close_enter;
            this.pbClose.GroupId = null;
            this.pbClose.Image = Resources.close_normal;
            this.pbClose.Location = new Point(0x17b, 9);
            this.pbClose.Name = "pbClose";
            this.pbClose.NormalImage = Resources.close_normal;
            this.pbClose.Selected = false;
            this.pbClose.SelectedImage = null;
            this.pbClose.Size = new Size(0x19, 0x19);
            this.pbClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbClose.TabIndex = 10;
            this.pbClose.TabStop = false;
            this.lbYKF.ActiveLinkColor = Color.LightSkyBlue;
            this.lbYKF.AutoSize = true;
            this.lbYKF.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbYKF.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lbYKF.LinkColor = Color.SteelBlue;
            this.lbYKF.Location = new Point(0x1f, 0xb6);
            this.lbYKF.Name = "lbYKF";
            this.lbYKF.Size = new Size(0xc1, 20);
            this.lbYKF.TabIndex = 0x19;
            this.lbYKF.TabStop = true;
            this.lbYKF.Text = "http://www.rehabportal.example";
            this.lbYKF.VisitedLinkColor = Color.SteelBlue;
            this.lbMiroto.ActiveLinkColor = Color.LightSkyBlue;
            this.lbMiroto.AutoSize = true;
            this.lbMiroto.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbMiroto.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lbMiroto.LinkColor = Color.SteelBlue;
            this.lbMiroto.Location = new Point(0x1f, 0x99);
            this.lbMiroto.Name = "lbMiroto";
            this.lbMiroto.Size = new Size(0xab, 20);
            this.lbMiroto.TabIndex = 0x18;
            this.lbMiroto.TabStop = true;
            this.lbMiroto.Text = "http://www.vendorsite.example";
            this.lbMiroto.VisitedLinkColor = Color.SteelBlue;
            this.lbText3.AutoSize = true;
            this.lbText3.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbText3.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lbText3.Location = new Point(0x1f, 0x7c);
            this.lbText3.Name = "lbText3";
            this.lbText3.Size = new Size(0x133, 20);
            this.lbText3.TabIndex = 0x17;
            this.lbText3.Text = "Example Corp 版权所有";
            this.lbText2.AutoSize = true;
            this.lbText2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbText2.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lbText2.Location = new Point(0x1f, 0x5f);
            this.lbText2.Name = "lbText2";
            this.lbText2.Size = new Size(0x12f, 20);
            this.lbText2.TabIndex = 0x16;
            this.lbText2.Text = "云康复教育服务平台软件V1.0（综合康复支持）";
            this.lbVersion.AutoSize = true;
            this.lbVersion.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbVersion.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lbVersion.Location = new Point(0x1f, 0x3e);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new Size(70, 20);
            this.lbVersion.TabIndex = 0x15;
            this.lbVersion.Text = "康复云1.0";
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = Color.Gainsboro;
            this.label1.Location = new Point(1, 220);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x19b, 1);
            this.label1.TabIndex = 0x1a;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.Content = "确  定";
            this.btnOK.ContentFont = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnOK.DownColor = Color.FromArgb(240, 0, 0x86, 0xff);
            this.btnOK.ForeColor = Color.Black;
            this.btnOK.Location = new Point(0x12d, 0xe7);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalColor = Color.FromArgb(250, 250, 250);
            this.btnOK.OverColor = Color.FromArgb(230, 0, 0x86, 0xff);
            this.btnOK.Radius = 10;
            this.btnOK.Size = new Size(0x5c, 0x22);
            this.btnOK.TabIndex = 0x1c;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xfd, 0xfd, 0xfd);
            base.ClientSize = new Size(0x19d, 0x112);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lbYKF);
            base.Controls.Add(this.lbMiroto);
            base.Controls.Add(this.lbText3);
            base.Controls.Add(this.lbText2);
            base.Controls.Add(this.lbVersion);
            base.Controls.Add(this.plTitle);
            base.Name = "XAboutForm";
            base.Shadow = true;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "XAboutForm";
            this.plTitle.ResumeLayout(false);
            this.plTitle.PerformLayout();
            ((ISupportInitialize) this.pbClose).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
