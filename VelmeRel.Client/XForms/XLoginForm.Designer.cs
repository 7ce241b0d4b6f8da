using GaltaRio.Buttons;

namespace VelmeRel.Client.XForms
{
    partial class XLoginForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ApiReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool ApiSendMessage(System.IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.plTitle = new System.Windows.Forms.Panel();
            this.pbClose = new ElvaroButton();
            this.lbFindPassword = new System.Windows.Forms.LinkLabel();
            this.lbRegister = new System.Windows.Forms.LinkLabel();
            this.plUsername = new System.Windows.Forms.Panel();
            this.pbArrow = new ElvaroButton();
            this.tbUsername = new GaltaRio.Buttons.ElvaroTextBox();
            this.pbUsername = new System.Windows.Forms.PictureBox();
            this.plPassword = new System.Windows.Forms.Panel();
            this.tbPassword = new GaltaRio.Buttons.ElvaroTextBox();
            this.pbPassword = new System.Windows.Forms.PictureBox();
            this.lbTip = new System.Windows.Forms.Label();
            this.btnLogin = new AlvoZa.ElvaroPanelButton();
            this.plTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.plUsername.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUsername)).BeginInit();
            this.plPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // plTitle
            // 
            this.plTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.plTitle.BackgroundImage = global::VelmeRel.Client.Properties.Resources.lg_bg;
            this.plTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plTitle.Controls.Add(this.pbClose);
            this.plTitle.Location = new System.Drawing.Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(442, 78);
            this.plTitle.TabIndex = 0;
            this.plTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTitle_MouseDown);
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.DisabledImage = null;
            this.pbClose.DownImage = global::VelmeRel.Client.Properties.Resources.close_down;
            this.pbClose.EnterImage = global::VelmeRel.Client.Properties.Resources.close_enter;
            this.pbClose.GroupId = null;
            this.pbClose.Image = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Location = new System.Drawing.Point(408, 9);
            this.pbClose.Name = "pbClose";
            this.pbClose.NormalImage = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Selected = false;
            this.pbClose.SelectedImage = null;
            this.pbClose.Size = new System.Drawing.Size(25, 25);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClose.TabIndex = 10;
            this.pbClose.TabStop = false;
            // 
            // lbFindPassword
            // 
            this.lbFindPassword.ActiveLinkColor = System.Drawing.Color.LightSkyBlue;
            this.lbFindPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFindPassword.AutoSize = true;
            this.lbFindPassword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFindPassword.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbFindPassword.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.lbFindPassword.Location = new System.Drawing.Point(361, 270);
            this.lbFindPassword.Name = "lbFindPassword";
            this.lbFindPassword.Size = new System.Drawing.Size(65, 20);
            this.lbFindPassword.TabIndex = 6;
            this.lbFindPassword.TabStop = true;
            this.lbFindPassword.Text = "忘记密码";
            this.lbFindPassword.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            // 
            // lbRegister
            // 
            this.lbRegister.ActiveLinkColor = System.Drawing.Color.LightSkyBlue;
            this.lbRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbRegister.AutoSize = true;
            this.lbRegister.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRegister.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbRegister.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.lbRegister.Location = new System.Drawing.Point(17, 270);
            this.lbRegister.Name = "lbRegister";
            this.lbRegister.Size = new System.Drawing.Size(65, 20);
            this.lbRegister.TabIndex = 5;
            this.lbRegister.TabStop = true;
            this.lbRegister.Text = "注册帐号";
            this.lbRegister.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            // 
            // plUsername
            // 
            this.plUsername.Controls.Add(this.pbArrow);
            this.plUsername.Controls.Add(this.tbUsername);
            this.plUsername.Controls.Add(this.pbUsername);
            this.plUsername.Location = new System.Drawing.Point(106, 108);
            this.plUsername.Name = "plUsername";
            this.plUsername.Size = new System.Drawing.Size(230, 32);
            this.plUsername.TabIndex = 7;
            // 
            // pbArrow
            // 
            this.pbArrow.BackColor = System.Drawing.Color.White;
            this.pbArrow.DisabledImage = null;
            this.pbArrow.DownImage = global::VelmeRel.Client.Properties.Resources.arrow_enter;
            this.pbArrow.EnterImage = global::VelmeRel.Client.Properties.Resources.arrow_enter;
            this.pbArrow.GroupId = null;
            this.pbArrow.Image = global::VelmeRel.Client.Properties.Resources.arrow;
            this.pbArrow.Location = new System.Drawing.Point(206, 5);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.NormalImage = global::VelmeRel.Client.Properties.Resources.arrow;
            this.pbArrow.Selected = false;
            this.pbArrow.SelectedImage = null;
            this.pbArrow.Size = new System.Drawing.Size(21, 22);
            this.pbArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbArrow.TabIndex = 20;
            this.pbArrow.TabStop = false;
            // 
            // tbUsername
            // 
            this.tbUsername.BorderColor = System.Drawing.Color.White;
            this.tbUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUsername.DrawBorder = false;
            this.tbUsername.EmptyTextTip = "用户名/手机/邮箱";
            this.tbUsername.EmptyTextTipFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbUsername.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbUsername.HotColor = System.Drawing.Color.White;
            this.tbUsername.Location = new System.Drawing.Point(34, 5);
            this.tbUsername.MaxLength = 20;
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(171, 22);
            this.tbUsername.TabIndex = 1;
            // 
            // pbUsername
            // 
            this.pbUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.pbUsername.Image = global::VelmeRel.Client.Properties.Resources.username;
            this.pbUsername.Location = new System.Drawing.Point(7, 7);
            this.pbUsername.Name = "pbUsername";
            this.pbUsername.Size = new System.Drawing.Size(18, 18);
            this.pbUsername.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbUsername.TabIndex = 0;
            this.pbUsername.TabStop = false;
            // 
            // plPassword
            // 
            this.plPassword.Controls.Add(this.tbPassword);
            this.plPassword.Controls.Add(this.pbPassword);
            this.plPassword.Location = new System.Drawing.Point(106, 152);
            this.plPassword.Name = "plPassword";
            this.plPassword.Size = new System.Drawing.Size(230, 32);
            this.plPassword.TabIndex = 8;
            // 
            // tbPassword
            // 
            this.tbPassword.BorderColor = System.Drawing.Color.White;
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPassword.DrawBorder = false;
            this.tbPassword.EmptyTextTip = "密码";
            this.tbPassword.EmptyTextTipFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPassword.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tbPassword.HotColor = System.Drawing.Color.White;
            this.tbPassword.Location = new System.Drawing.Point(34, 5);
            this.tbPassword.MaxLength = 20;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '·';
            this.tbPassword.Size = new System.Drawing.Size(171, 22);
            this.tbPassword.TabIndex = 2;
            // 
            // pbPassword
            // 
            this.pbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.pbPassword.Image = global::VelmeRel.Client.Properties.Resources.password;
            this.pbPassword.Location = new System.Drawing.Point(7, 7);
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.Size = new System.Drawing.Size(18, 18);
            this.pbPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPassword.TabIndex = 1;
            this.pbPassword.TabStop = false;
            // 
            // lbTip
            // 
            this.lbTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.ForeColor = System.Drawing.Color.Red;
            this.lbTip.Location = new System.Drawing.Point(106, 257);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(230, 23);
            this.lbTip.TabIndex = 15;
            this.lbTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.Content = "立 即 登 录";
            this.btnLogin.ContentFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnLogin.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(109, 212);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.btnLogin.OverColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.btnLogin.Radius = 10;
            this.btnLogin.Size = new System.Drawing.Size(230, 38);
            this.btnLogin.TabIndex = 16;
            // 
            // XLoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(442, 310);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.plPassword);
            this.Controls.Add(this.plUsername);
            this.Controls.Add(this.lbFindPassword);
            this.Controls.Add(this.lbRegister);
            this.Controls.Add(this.plTitle);
            this.Name = "XLoginForm";
            this.Shadow = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.plTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.plUsername.ResumeLayout(false);
            this.plUsername.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUsername)).EndInit();
            this.plPassword.ResumeLayout(false);
            this.plPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel plTitle;
        private ElvaroButton pbClose;
        private System.Windows.Forms.LinkLabel lbFindPassword;
        private System.Windows.Forms.LinkLabel lbRegister;
        private System.Windows.Forms.Panel plUsername;
        private System.Windows.Forms.Panel plPassword;
        private System.Windows.Forms.PictureBox pbUsername;
        private System.Windows.Forms.PictureBox pbPassword;
        private GaltaRio.Buttons.ElvaroTextBox tbUsername;
        private GaltaRio.Buttons.ElvaroTextBox tbPassword;
        private ElvaroButton pbArrow;
        private System.Windows.Forms.Label lbTip;
        private AlvoZa.ElvaroPanelButton btnLogin;
    }
}
