namespace VelmeRel.Client.Forms
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.pbAvatar = new CCWin.SkinControl.SkinPictureBox();
            this.stbPassword = new GaltaRio.Buttons.ElvaroTextBox();
            this.lbRegister = new System.Windows.Forms.LinkLabel();
            this.lbFindPassword = new System.Windows.Forms.LinkLabel();
            this.pbUserIco = new System.Windows.Forms.PictureBox();
            this.pBPwdIco = new System.Windows.Forms.PictureBox();
            this.chkRemPwd = new CCWin.SkinControl.SkinCheckBox();
            this.chkAutoLogin = new CCWin.SkinControl.SkinCheckBox();
            this.lbLogin = new System.Windows.Forms.Label();
            this.lbBottomInfo = new System.Windows.Forms.Label();
            this.stbUsername = new GaltaRio.Buttons.ElvaroTextBox();
            this.pbBanner = new System.Windows.Forms.PictureBox();
            this.pbTitleIcon = new System.Windows.Forms.PictureBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBPwdIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // pbAvatar
            // 
            this.pbAvatar.BackColor = System.Drawing.Color.Transparent;
            this.pbAvatar.Image = global::VelmeRel.Client.Properties.Resources._default;
            this.pbAvatar.Location = new System.Drawing.Point(43, 202);
            this.pbAvatar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbAvatar.Name = "pbAvatar";
            this.pbAvatar.Size = new System.Drawing.Size(133, 125);
            this.pbAvatar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAvatar.TabIndex = 0;
            this.pbAvatar.TabStop = false;
            // 
            // stbPassword
            // 
            this.stbPassword.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.stbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stbPassword.EmptyTextTip = "密码";
            this.stbPassword.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.stbPassword.HotColor = System.Drawing.SystemColors.Highlight;
            this.stbPassword.Location = new System.Drawing.Point(232, 259);
            this.stbPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.stbPassword.Name = "stbPassword";
            this.stbPassword.PasswordChar = '·';
            this.stbPassword.Size = new System.Drawing.Size(287, 39);
            this.stbPassword.TabIndex = 2;
            // 
            // lbRegister
            // 
            this.lbRegister.ActiveLinkColor = System.Drawing.Color.LightSkyBlue;
            this.lbRegister.AutoSize = true;
            this.lbRegister.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRegister.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbRegister.LinkColor = System.Drawing.Color.SteelBlue;
            this.lbRegister.Location = new System.Drawing.Point(523, 211);
            this.lbRegister.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbRegister.Name = "lbRegister";
            this.lbRegister.Size = new System.Drawing.Size(82, 24);
            this.lbRegister.TabIndex = 3;
            this.lbRegister.TabStop = true;
            this.lbRegister.Text = "注册帐号";
            this.lbRegister.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            // 
            // lbFindPassword
            // 
            this.lbFindPassword.ActiveLinkColor = System.Drawing.Color.LightSkyBlue;
            this.lbFindPassword.AutoSize = true;
            this.lbFindPassword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFindPassword.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbFindPassword.LinkColor = System.Drawing.Color.SteelBlue;
            this.lbFindPassword.Location = new System.Drawing.Point(523, 266);
            this.lbFindPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbFindPassword.Name = "lbFindPassword";
            this.lbFindPassword.Size = new System.Drawing.Size(82, 24);
            this.lbFindPassword.TabIndex = 4;
            this.lbFindPassword.TabStop = true;
            this.lbFindPassword.Text = "忘记密码";
            this.lbFindPassword.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            // 
            // pbUserIco
            // 
            this.pbUserIco.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pbUserIco.Image = global::VelmeRel.Client.Properties.Resources.ico_user;
            this.pbUserIco.Location = new System.Drawing.Point(188, 202);
            this.pbUserIco.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbUserIco.Name = "pbUserIco";
            this.pbUserIco.Size = new System.Drawing.Size(44, 41);
            this.pbUserIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbUserIco.TabIndex = 9;
            this.pbUserIco.TabStop = false;
            // 
            // pBPwdIco
            // 
            this.pBPwdIco.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBPwdIco.Image = global::VelmeRel.Client.Properties.Resources.ico_password;
            this.pBPwdIco.Location = new System.Drawing.Point(188, 259);
            this.pBPwdIco.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pBPwdIco.Name = "pBPwdIco";
            this.pBPwdIco.Size = new System.Drawing.Size(44, 41);
            this.pBPwdIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBPwdIco.TabIndex = 10;
            this.pBPwdIco.TabStop = false;
            // 
            // chkRemPwd
            // 
            this.chkRemPwd.AutoSize = true;
            this.chkRemPwd.BackColor = System.Drawing.Color.Transparent;
            this.chkRemPwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkRemPwd.DownBack = null;
            this.chkRemPwd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkRemPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkRemPwd.Location = new System.Drawing.Point(189, 306);
            this.chkRemPwd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkRemPwd.MouseBack = null;
            this.chkRemPwd.Name = "chkRemPwd";
            this.chkRemPwd.NormlBack = null;
            this.chkRemPwd.SelectedDownBack = null;
            this.chkRemPwd.SelectedMouseBack = null;
            this.chkRemPwd.SelectedNormlBack = null;
            this.chkRemPwd.Size = new System.Drawing.Size(91, 24);
            this.chkRemPwd.TabIndex = 11;
            this.chkRemPwd.Text = "记住密码";
            this.chkRemPwd.UseVisualStyleBackColor = false;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkAutoLogin.DownBack = null;
            this.chkAutoLogin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAutoLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkAutoLogin.Location = new System.Drawing.Point(421, 309);
            this.chkAutoLogin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAutoLogin.MouseBack = null;
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.NormlBack = null;
            this.chkAutoLogin.SelectedDownBack = null;
            this.chkAutoLogin.SelectedMouseBack = null;
            this.chkAutoLogin.SelectedNormlBack = null;
            this.chkAutoLogin.Size = new System.Drawing.Size(91, 24);
            this.chkAutoLogin.TabIndex = 12;
            this.chkAutoLogin.Text = "自动登录";
            this.chkAutoLogin.UseVisualStyleBackColor = false;
            // 
            // lbLogin
            // 
            this.lbLogin.BackColor = System.Drawing.Color.SteelBlue;
            this.lbLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLogin.Enabled = false;
            this.lbLogin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLogin.ForeColor = System.Drawing.Color.White;
            this.lbLogin.Location = new System.Drawing.Point(189, 359);
            this.lbLogin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLogin.Name = "lbLogin";
            this.lbLogin.Size = new System.Drawing.Size(331, 42);
            this.lbLogin.TabIndex = 13;
            this.lbLogin.Text = "登  录";
            this.lbLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBottomInfo
            // 
            this.lbBottomInfo.AutoSize = true;
            this.lbBottomInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBottomInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBottomInfo.Location = new System.Drawing.Point(39, 419);
            this.lbBottomInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBottomInfo.Name = "lbBottomInfo";
            this.lbBottomInfo.Size = new System.Drawing.Size(111, 20);
            this.lbBottomInfo.TabIndex = 14;
            this.lbBottomInfo.Text = "正在检测更新...";
            // 
            // stbUsername
            // 
            this.stbUsername.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.stbUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stbUsername.EmptyTextTip = "帐号/手机/邮箱";
            this.stbUsername.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.stbUsername.HotColor = System.Drawing.SystemColors.Highlight;
            this.stbUsername.Location = new System.Drawing.Point(232, 204);
            this.stbUsername.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.stbUsername.Name = "stbUsername";
            this.stbUsername.Size = new System.Drawing.Size(287, 39);
            this.stbUsername.TabIndex = 1;
            // 
            // pbBanner
            // 
            this.pbBanner.BackColor = System.Drawing.Color.Transparent;
            this.pbBanner.Image = global::VelmeRel.Client.Properties.Resources.banner;
            this.pbBanner.Location = new System.Drawing.Point(2, 53);
            this.pbBanner.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbBanner.Name = "pbBanner";
            this.pbBanner.Size = new System.Drawing.Size(637, 88);
            this.pbBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBanner.TabIndex = 15;
            this.pbBanner.TabStop = false;
            // 
            // pbTitleIcon
            // 
            this.pbTitleIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbTitleIcon.Image = global::VelmeRel.Client.Properties.Resources.cloud;
            this.pbTitleIcon.Location = new System.Drawing.Point(11, 16);
            this.pbTitleIcon.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbTitleIcon.Name = "pbTitleIcon";
            this.pbTitleIcon.Size = new System.Drawing.Size(28, 15);
            this.pbTitleIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTitleIcon.TabIndex = 18;
            this.pbTitleIcon.TabStop = false;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(39, 14);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(54, 20);
            this.lbTitle.TabIndex = 17;
            this.lbTitle.Text = "康复云";
            // 
            // pbArrow
            // 
            this.pbArrow.BackColor = System.Drawing.Color.White;
            this.pbArrow.Image = global::VelmeRel.Client.Properties.Resources.arrow;
            this.pbArrow.Location = new System.Drawing.Point(488, 206);
            this.pbArrow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(28, 36);
            this.pbArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbArrow.TabIndex = 19;
            this.pbArrow.TabStop = false;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderColor = System.Drawing.Color.Silver;
            this.CaptionBackColorBottom = System.Drawing.Color.WhiteSmoke;
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CaptionHeight = 135;
            this.ClientSize = new System.Drawing.Size(640, 450);
            this.ControlBoxOffset = new System.Drawing.Point(6, 6);
            this.Controls.Add(this.pbArrow);
            this.Controls.Add(this.pbTitleIcon);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.pbBanner);
            this.Controls.Add(this.stbUsername);
            this.Controls.Add(this.lbBottomInfo);
            this.Controls.Add(this.lbLogin);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.chkRemPwd);
            this.Controls.Add(this.pBPwdIco);
            this.Controls.Add(this.pbUserIco);
            this.Controls.Add(this.lbFindPassword);
            this.Controls.Add(this.lbRegister);
            this.Controls.Add(this.stbPassword);
            this.Controls.Add(this.pbAvatar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.InnerBorderColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.ShowDrawIcon = false;
            this.Special = false;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBPwdIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinPictureBox pbAvatar;
        private GaltaRio.Buttons.ElvaroTextBox stbPassword;
        private System.Windows.Forms.LinkLabel lbRegister;
        private System.Windows.Forms.LinkLabel lbFindPassword;
        private System.Windows.Forms.PictureBox pbUserIco;
        private System.Windows.Forms.PictureBox pBPwdIco;
        private CCWin.SkinControl.SkinCheckBox chkRemPwd;
        private CCWin.SkinControl.SkinCheckBox chkAutoLogin;
        private System.Windows.Forms.Label lbLogin;
        private System.Windows.Forms.Label lbBottomInfo;
        private GaltaRio.Buttons.ElvaroTextBox stbUsername;
        private System.Windows.Forms.PictureBox pbBanner;
        private System.Windows.Forms.PictureBox pbTitleIcon;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.PictureBox pbArrow;
    }
}
