namespace VelmeRel.Client.XForms
{
    partial class XMainForm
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
            this.plTop = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.tabCustomize = new AlvoZa.ElvaroTabBarButton();
            this.tabMessage = new AlvoZa.ElvaroTabBarButton();
            this.tabModel = new AlvoZa.ElvaroTabBarButton();
            this.tabVideo = new AlvoZa.ElvaroTabBarButton();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.lbSearch = new System.Windows.Forms.Label();
            this.pbAvatar = new System.Windows.Forms.PictureBox();
            this.lbAccount = new System.Windows.Forms.Label();
            this.lbMenu = new System.Windows.Forms.Label();
            this.lbMin = new System.Windows.Forms.Label();
            this.pbClose = new GaltaRio.Buttons.ElvaroButton();
            this.plContent = new System.Windows.Forms.Panel();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.plTop.Controls.Add(this.lbTitle);
            this.plTop.Controls.Add(this.tabCustomize);
            this.plTop.Controls.Add(this.tabMessage);
            this.plTop.Controls.Add(this.tabModel);
            this.plTop.Controls.Add(this.tabVideo);
            this.plTop.Controls.Add(this.tbSearch);
            this.plTop.Controls.Add(this.lbSearch);
            this.plTop.Controls.Add(this.pbAvatar);
            this.plTop.Controls.Add(this.lbAccount);
            this.plTop.Controls.Add(this.lbMenu);
            this.plTop.Controls.Add(this.lbMin);
            this.plTop.Controls.Add(this.pbClose);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(1200, 80);
            this.plTop.TabIndex = 0;
            this.plTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTop_MouseDown);
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(15, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(120, 40);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "康复云";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTop_MouseDown);
            // 
            // tabCustomize
            // 
            this.tabCustomize.CanSelected = true;
            this.tabCustomize.Content = "定制系统";
            this.tabCustomize.ContentFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabCustomize.ContentForeColor = System.Drawing.Color.White;
            this.tabCustomize.GroupId = "plTop";
            this.tabCustomize.IcoImage = global::VelmeRel.Client.Properties.Resources.customize;
            this.tabCustomize.IcoLocation = new System.Drawing.Point(0, 6);
            this.tabCustomize.IcoSize = new System.Drawing.Size(90, 68);
            this.tabCustomize.Location = new System.Drawing.Point(150, 0);
            this.tabCustomize.Name = "tabCustomize";
            this.tabCustomize.Size = new System.Drawing.Size(90, 80);
            this.tabCustomize.TabIndex = 1;
            // 
            // tabMessage
            // 
            this.tabMessage.CanSelected = true;
            this.tabMessage.Content = "消息";
            this.tabMessage.ContentFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMessage.ContentForeColor = System.Drawing.Color.White;
            this.tabMessage.GroupId = "plTop";
            this.tabMessage.IcoImage = global::VelmeRel.Client.Properties.Resources.unread;
            this.tabMessage.IcoLocation = new System.Drawing.Point(0, 6);
            this.tabMessage.IcoSize = new System.Drawing.Size(90, 68);
            this.tabMessage.Location = new System.Drawing.Point(240, 0);
            this.tabMessage.Name = "tabMessage";
            this.tabMessage.Size = new System.Drawing.Size(90, 80);
            this.tabMessage.TabIndex = 2;
            // 
            // tabModel
            // 
            this.tabModel.CanSelected = true;
            this.tabModel.Content = "文档模板";
            this.tabModel.ContentFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabModel.ContentForeColor = System.Drawing.Color.White;
            this.tabModel.GroupId = "plTop";
            this.tabModel.IcoImage = global::VelmeRel.Client.Properties.Resources.word;
            this.tabModel.IcoLocation = new System.Drawing.Point(0, 6);
            this.tabModel.IcoSize = new System.Drawing.Size(90, 68);
            this.tabModel.Location = new System.Drawing.Point(330, 0);
            this.tabModel.Name = "tabModel";
            this.tabModel.Size = new System.Drawing.Size(90, 80);
            this.tabModel.TabIndex = 3;
            // 
            // tabVideo
            // 
            this.tabVideo.CanSelected = true;
            this.tabVideo.Content = "上传视频";
            this.tabVideo.ContentFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabVideo.ContentForeColor = System.Drawing.Color.White;
            this.tabVideo.GroupId = "plTop";
            this.tabVideo.IcoImage = global::VelmeRel.Client.Properties.Resources.video;
            this.tabVideo.IcoLocation = new System.Drawing.Point(0, 6);
            this.tabVideo.IcoSize = new System.Drawing.Size(90, 68);
            this.tabVideo.Location = new System.Drawing.Point(420, 0);
            this.tabVideo.Name = "tabVideo";
            this.tabVideo.Size = new System.Drawing.Size(90, 80);
            this.tabVideo.TabIndex = 4;
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSearch.Location = new System.Drawing.Point(600, 26);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(200, 26);
            this.tbSearch.TabIndex = 5;
            // 
            // lbSearch
            // 
            this.lbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSearch.BackColor = System.Drawing.Color.Transparent;
            this.lbSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSearch.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSearch.ForeColor = System.Drawing.Color.White;
            this.lbSearch.Location = new System.Drawing.Point(805, 26);
            this.lbSearch.Name = "lbSearch";
            this.lbSearch.Size = new System.Drawing.Size(50, 26);
            this.lbSearch.TabIndex = 6;
            this.lbSearch.Text = "搜索";
            this.lbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbAvatar
            // 
            this.pbAvatar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbAvatar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAvatar.Image = global::VelmeRel.Client.Properties.Resources._default;
            this.pbAvatar.Location = new System.Drawing.Point(875, 20);
            this.pbAvatar.Name = "pbAvatar";
            this.pbAvatar.Size = new System.Drawing.Size(40, 40);
            this.pbAvatar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAvatar.TabIndex = 7;
            this.pbAvatar.TabStop = false;
            // 
            // lbAccount
            // 
            this.lbAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAccount.AutoEllipsis = true;
            this.lbAccount.BackColor = System.Drawing.Color.Transparent;
            this.lbAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbAccount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAccount.ForeColor = System.Drawing.Color.White;
            this.lbAccount.Location = new System.Drawing.Point(920, 20);
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.Size = new System.Drawing.Size(150, 40);
            this.lbAccount.TabIndex = 8;
            this.lbAccount.Text = "登录";
            this.lbAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMenu
            // 
            this.lbMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMenu.BackColor = System.Drawing.Color.Transparent;
            this.lbMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMenu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMenu.ForeColor = System.Drawing.Color.White;
            this.lbMenu.Location = new System.Drawing.Point(1090, 5);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(30, 25);
            this.lbMenu.TabIndex = 9;
            this.lbMenu.Text = "≡";
            this.lbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMin
            // 
            this.lbMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMin.BackColor = System.Drawing.Color.Transparent;
            this.lbMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMin.ForeColor = System.Drawing.Color.White;
            this.lbMin.Location = new System.Drawing.Point(1125, 5);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(30, 25);
            this.lbMin.TabIndex = 10;
            this.lbMin.Text = "—";
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.DownImage = global::VelmeRel.Client.Properties.Resources.close_down;
            this.pbClose.EnterImage = global::VelmeRel.Client.Properties.Resources.close_enter;
            this.pbClose.Image = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Location = new System.Drawing.Point(1165, 5);
            this.pbClose.Name = "pbClose";
            this.pbClose.NormalImage = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Size = new System.Drawing.Size(25, 25);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClose.TabIndex = 11;
            this.pbClose.TabStop = false;
            // 
            // plContent
            // 
            this.plContent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.plContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContent.Location = new System.Drawing.Point(0, 80);
            this.plContent.Name = "plContent";
            this.plContent.Size = new System.Drawing.Size(1200, 600);
            this.plContent.TabIndex = 1;
            // 
            // XMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1200, 680);
            this.Controls.Add(this.plContent);
            this.Controls.Add(this.plTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "康复云";
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Label lbTitle;
        private AlvoZa.ElvaroTabBarButton tabCustomize;
        private AlvoZa.ElvaroTabBarButton tabMessage;
        private AlvoZa.ElvaroTabBarButton tabModel;
        private AlvoZa.ElvaroTabBarButton tabVideo;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Label lbSearch;
        private System.Windows.Forms.PictureBox pbAvatar;
        private System.Windows.Forms.Label lbAccount;
        private System.Windows.Forms.Label lbMenu;
        private System.Windows.Forms.Label lbMin;
        private GaltaRio.Buttons.ElvaroButton pbClose;
        private System.Windows.Forms.Panel plContent;
    }
}
