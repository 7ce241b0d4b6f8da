namespace VelmeRel.Client.Forms
{
    partial class MainForm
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
            this.plTop = new System.Windows.Forms.Panel();
            this.pbTitleIcon = new System.Windows.Forms.PictureBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbAccount = new System.Windows.Forms.Label();
            this.lbMenu = new System.Windows.Forms.Label();
            this.lbMin = new System.Windows.Forms.Label();
            this.pbClose = new GaltaRio.Buttons.ElvaroButton();
            this.lbAssessment = new AlvoZa.ElvaroLabelButton();
            this.lbCourse = new AlvoZa.ElvaroLabelButton();
            this.lbRehabilitation = new AlvoZa.ElvaroLabelButton();
            this.lbYundesktop = new AlvoZa.ElvaroLabelButton();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.plTop.Controls.Add(this.pbTitleIcon);
            this.plTop.Controls.Add(this.lbTitle);
            this.plTop.Controls.Add(this.lbAccount);
            this.plTop.Controls.Add(this.lbMenu);
            this.plTop.Controls.Add(this.lbMin);
            this.plTop.Controls.Add(this.pbClose);
            this.plTop.Location = new System.Drawing.Point(1, 1);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(638, 50);
            this.plTop.TabIndex = 0;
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
            this.lbTitle.Size = new System.Drawing.Size(220, 26);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "康复云 - 让人人享有康复";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAccount
            // 
            this.lbAccount.BackColor = System.Drawing.Color.Transparent;
            this.lbAccount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAccount.ForeColor = System.Drawing.Color.White;
            this.lbAccount.Location = new System.Drawing.Point(370, 12);
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.Size = new System.Drawing.Size(170, 26);
            this.lbAccount.TabIndex = 2;
            this.lbAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMenu
            // 
            this.lbMenu.BackColor = System.Drawing.Color.Transparent;
            this.lbMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMenu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMenu.ForeColor = System.Drawing.Color.White;
            this.lbMenu.Location = new System.Drawing.Point(546, 12);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(28, 26);
            this.lbMenu.TabIndex = 3;
            this.lbMenu.Text = "≡";
            this.lbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMin
            // 
            this.lbMin.BackColor = System.Drawing.Color.Transparent;
            this.lbMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMin.ForeColor = System.Drawing.Color.White;
            this.lbMin.Location = new System.Drawing.Point(578, 12);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(28, 26);
            this.lbMin.TabIndex = 4;
            this.lbMin.Text = "—";
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbClose
            // 
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.DownImage = global::VelmeRel.Client.Properties.Resources.close_down;
            this.pbClose.EnterImage = global::VelmeRel.Client.Properties.Resources.close_enter;
            this.pbClose.Image = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Location = new System.Drawing.Point(610, 13);
            this.pbClose.Name = "pbClose";
            this.pbClose.NormalImage = global::VelmeRel.Client.Properties.Resources.close_normal;
            this.pbClose.Size = new System.Drawing.Size(24, 24);
            this.pbClose.TabIndex = 5;
            this.pbClose.TabStop = false;
            // 
            // lbAssessment
            // 
            this.lbAssessment.BackColor = System.Drawing.Color.SteelBlue;
            this.lbAssessment.BackColorMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.lbAssessment.BackColorMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(190)))));
            this.lbAssessment.BackColorNormal = System.Drawing.Color.SteelBlue;
            this.lbAssessment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbAssessment.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAssessment.ForeColor = System.Drawing.Color.White;
            this.lbAssessment.Location = new System.Drawing.Point(24, 110);
            this.lbAssessment.Name = "lbAssessment";
            this.lbAssessment.Size = new System.Drawing.Size(130, 130);
            this.lbAssessment.TabIndex = 1;
            this.lbAssessment.Text = "精准评估";
            this.lbAssessment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCourse
            // 
            this.lbCourse.BackColor = System.Drawing.Color.SteelBlue;
            this.lbCourse.BackColorMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.lbCourse.BackColorMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(190)))));
            this.lbCourse.BackColorNormal = System.Drawing.Color.SteelBlue;
            this.lbCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCourse.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCourse.ForeColor = System.Drawing.Color.White;
            this.lbCourse.Location = new System.Drawing.Point(178, 110);
            this.lbCourse.Name = "lbCourse";
            this.lbCourse.Size = new System.Drawing.Size(130, 130);
            this.lbCourse.TabIndex = 2;
            this.lbCourse.Text = "康复课件";
            this.lbCourse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRehabilitation
            // 
            this.lbRehabilitation.BackColor = System.Drawing.Color.SteelBlue;
            this.lbRehabilitation.BackColorMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.lbRehabilitation.BackColorMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(190)))));
            this.lbRehabilitation.BackColorNormal = System.Drawing.Color.SteelBlue;
            this.lbRehabilitation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbRehabilitation.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRehabilitation.ForeColor = System.Drawing.Color.White;
            this.lbRehabilitation.Location = new System.Drawing.Point(332, 110);
            this.lbRehabilitation.Name = "lbRehabilitation";
            this.lbRehabilitation.Size = new System.Drawing.Size(130, 130);
            this.lbRehabilitation.TabIndex = 3;
            this.lbRehabilitation.Text = "精准康复";
            this.lbRehabilitation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbYundesktop
            // 
            this.lbYundesktop.BackColor = System.Drawing.Color.SteelBlue;
            this.lbYundesktop.BackColorMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(122)))), ((int)(((byte)(229)))));
            this.lbYundesktop.BackColorMouseEnter = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(190)))));
            this.lbYundesktop.BackColorNormal = System.Drawing.Color.SteelBlue;
            this.lbYundesktop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbYundesktop.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYundesktop.ForeColor = System.Drawing.Color.White;
            this.lbYundesktop.Location = new System.Drawing.Point(486, 110);
            this.lbYundesktop.Name = "lbYundesktop";
            this.lbYundesktop.Size = new System.Drawing.Size(130, 130);
            this.lbYundesktop.TabIndex = 4;
            this.lbYundesktop.Text = "云讲台";
            this.lbYundesktop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.plTop);
            this.Controls.Add(this.lbAssessment);
            this.Controls.Add(this.lbCourse);
            this.Controls.Add(this.lbRehabilitation);
            this.Controls.Add(this.lbYundesktop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TigerMainForm";
            this.plTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.PictureBox pbTitleIcon;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbAccount;
        private System.Windows.Forms.Label lbMenu;
        private System.Windows.Forms.Label lbMin;
        private GaltaRio.Buttons.ElvaroButton pbClose;
        private AlvoZa.ElvaroLabelButton lbAssessment;
        private AlvoZa.ElvaroLabelButton lbCourse;
        private AlvoZa.ElvaroLabelButton lbRehabilitation;
        private AlvoZa.ElvaroLabelButton lbYundesktop;
    }
}
