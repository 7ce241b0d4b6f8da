namespace VelmeRel.Client.XForms
{
    partial class XDownloadForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.plTitle = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pbClose = new GaltaRio.Buttons.ElvaroButton();
            this.lbProgress = new System.Windows.Forms.Label();
            this.plTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // plTitle
            // 
            this.plTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plTitle.BackgroundImage = global::VelmeRel.Client.Properties.Resources.bg_s;
            this.plTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plTitle.Controls.Add(this.lbTitle);
            this.plTitle.Controls.Add(this.pbClose);
            this.plTitle.Location = new System.Drawing.Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(413, 40);
            this.plTitle.TabIndex = 1;
            this.plTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTitle_MouseDown);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(12, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(60, 20);
            this.lbTitle.TabIndex = 11;
            this.lbTitle.Text = "下载中...";
            this.lbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTitle_MouseDown);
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
            this.pbClose.Location = new System.Drawing.Point(379, 9);
            this.pbClose.Name = "pbClose";
            this.pbClose.NormalImage = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Selected = false;
            this.pbClose.SelectedImage = null;
            this.pbClose.Size = new System.Drawing.Size(25, 25);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClose.TabIndex = 10;
            this.pbClose.TabStop = false;
            // 
            // lbProgress
            // 
            this.lbProgress.BackColor = System.Drawing.Color.White;
            this.lbProgress.Location = new System.Drawing.Point(16, 73);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(376, 23);
            this.lbProgress.TabIndex = 28;
            // 
            // XDownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(413, 132);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.plTitle);
            this.Name = "XDownloadForm";
            this.Shadow = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XAboutForm";
            this.plTitle.ResumeLayout(false);
            this.plTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plTitle;
        private GaltaRio.Buttons.ElvaroButton pbClose;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbProgress;
    }
}
