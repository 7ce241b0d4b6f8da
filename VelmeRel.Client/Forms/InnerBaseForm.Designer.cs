namespace VelmeRel.Client.Forms
{
    partial class InnerBaseForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbTitleIcon = new System.Windows.Forms.PictureBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbClose = new GaltaRio.Buttons.ElvaroButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.panel1.Controls.Add(this.pbTitleIcon);
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Controls.Add(this.pbMin);
            this.panel1.Controls.Add(this.pbClose);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(998, 50);
            this.panel1.TabIndex = 0;
            // 
            // pbTitleIcon
            // 
            this.pbTitleIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbTitleIcon.Image = global::VelmeRel.Client.Properties.Resources.cloud;
            this.pbTitleIcon.Location = new System.Drawing.Point(11, 17);
            this.pbTitleIcon.Name = "pbTitleIcon";
            this.pbTitleIcon.Size = new System.Drawing.Size(28, 15);
            this.pbTitleIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTitleIcon.TabIndex = 0;
            this.pbTitleIcon.TabStop = false;
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(43, 12);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(153, 26);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "康复云";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbMin
            // 
            this.pbMin.BackColor = System.Drawing.Color.Transparent;
            this.pbMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMin.Location = new System.Drawing.Point(942, 13);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(24, 24);
            this.pbMin.TabIndex = 2;
            this.pbMin.TabStop = false;
            // 
            // pbClose
            // 
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.DownImage = global::VelmeRel.Client.Properties.Resources.close_down;
            this.pbClose.EnterImage = global::VelmeRel.Client.Properties.Resources.close_enter;
            this.pbClose.Image = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Location = new System.Drawing.Point(970, 13);
            this.pbClose.Name = "pbClose";
            this.pbClose.NormalImage = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Size = new System.Drawing.Size(24, 24);
            this.pbClose.TabIndex = 3;
            this.pbClose.TabStop = false;
            // 
            // InnerBaseForm
            // 
            // No autoscaling here: the derived forms set it, and scaling in both designers would scale the title bar twice.
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InnerBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InnerBaseForm";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.PictureBox pbTitleIcon;
        protected System.Windows.Forms.Label lbTitle;
        protected System.Windows.Forms.PictureBox pbMin;
        protected GaltaRio.Buttons.ElvaroButton pbClose;
    }
}
