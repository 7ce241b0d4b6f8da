using AlvoZa;

namespace VelmeRel.Client.Forms
{
    partial class AssessmentForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ElvaroPanel plContent;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.Panel plNav;
        private AlvoZa.ElvaroGroupLabel lbGroupItem5;
        private AlvoZa.ElvaroGroupLabel lbGroupItem4;
        private AlvoZa.ElvaroGroupLabel lbGroupItem3;
        private AlvoZa.ElvaroGroupLabel lbGroupItem2;
        private AlvoZa.ElvaroGroupLabel lbGroupItem1;
        private System.Windows.Forms.LinkLabel llbRecord;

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
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.plNav = new System.Windows.Forms.Panel();
            this.llbRecord = new System.Windows.Forms.LinkLabel();
            this.lbGroupItem5 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem4 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem3 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem2 = new AlvoZa.ElvaroGroupLabel();
            this.lbGroupItem1 = new AlvoZa.ElvaroGroupLabel();
            this.plContent = new AlvoZa.ElvaroPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.plNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Size = new System.Drawing.Size(153, 26);
            this.lbTitle.Text = "康复云-评估建议";
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pbLoading.BackColor = System.Drawing.Color.White;
            this.pbLoading.Image = global::VelmeRel.Client.Properties.Resources.loading;
            this.pbLoading.Location = new System.Drawing.Point(4, 51);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(995, 588);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLoading.TabIndex = 3;
            this.pbLoading.TabStop = false;
            // 
            // plNav
            // 
            this.plNav.BackColor = System.Drawing.Color.White;
            this.plNav.Controls.Add(this.llbRecord);
            this.plNav.Controls.Add(this.lbGroupItem5);
            this.plNav.Controls.Add(this.lbGroupItem4);
            this.plNav.Controls.Add(this.lbGroupItem3);
            this.plNav.Controls.Add(this.lbGroupItem2);
            this.plNav.Controls.Add(this.lbGroupItem1);
            this.plNav.Location = new System.Drawing.Point(1, 51);
            this.plNav.Name = "plNav";
            this.plNav.Size = new System.Drawing.Size(150, 588);
            this.plNav.TabIndex = 4;
            this.plNav.Visible = false;
            // 
            // llbRecord
            // 
            this.llbRecord.AutoSize = true;
            this.llbRecord.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbRecord.ForeColor = System.Drawing.Color.Gray;
            this.llbRecord.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbRecord.LinkColor = System.Drawing.Color.Gray;
            this.llbRecord.Location = new System.Drawing.Point(29, 550);
            this.llbRecord.Name = "llbRecord";
            this.llbRecord.Size = new System.Drawing.Size(93, 20);
            this.llbRecord.TabIndex = 10;
            this.llbRecord.TabStop = true;
            this.llbRecord.Text = "查看评估记录";
            this.llbRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbRecord.VisitedLinkColor = System.Drawing.Color.Gray;
            // 
            // lbGroupItem5
            // 
            this.lbGroupItem5.BackColor = System.Drawing.Color.White;
            this.lbGroupItem5.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem5.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem5.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem5.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem5.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem5.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem5.GroupTag = "assessment_moudle";
            this.lbGroupItem5.Image = global::VelmeRel.Client.Properties.Resources.zibizheng;
            this.lbGroupItem5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem5.ImageSelected = global::VelmeRel.Client.Properties.Resources.zibizheng_f;
            this.lbGroupItem5.ImageUnSelected = global::VelmeRel.Client.Properties.Resources.zibizheng;
            this.lbGroupItem5.Location = new System.Drawing.Point(1, 201);
            this.lbGroupItem5.Name = "lbGroupItem5";
            this.lbGroupItem5.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.lbGroupItem5.Selected = false;
            this.lbGroupItem5.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem5.TabIndex = 9;
            this.lbGroupItem5.Tag = "5";
            this.lbGroupItem5.Text = "自闭症评估";
            this.lbGroupItem5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem4
            // 
            this.lbGroupItem4.BackColor = System.Drawing.Color.White;
            this.lbGroupItem4.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem4.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem4.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem4.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem4.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem4.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem4.GroupTag = "assessment_moudle";
            this.lbGroupItem4.Image = global::VelmeRel.Client.Properties.Resources.renzhi;
            this.lbGroupItem4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem4.ImageSelected = global::VelmeRel.Client.Properties.Resources.renzhi_f;
            this.lbGroupItem4.ImageUnSelected = global::VelmeRel.Client.Properties.Resources.renzhi;
            this.lbGroupItem4.Location = new System.Drawing.Point(1, 151);
            this.lbGroupItem4.Name = "lbGroupItem4";
            this.lbGroupItem4.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem4.Selected = false;
            this.lbGroupItem4.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem4.TabIndex = 8;
            this.lbGroupItem4.Tag = "4";
            this.lbGroupItem4.Text = "认知能力";
            this.lbGroupItem4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem3
            // 
            this.lbGroupItem3.BackColor = System.Drawing.Color.White;
            this.lbGroupItem3.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem3.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem3.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem3.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem3.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem3.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem3.GroupTag = "assessment_moudle";
            this.lbGroupItem3.Image = global::VelmeRel.Client.Properties.Resources.yuyan;
            this.lbGroupItem3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem3.ImageSelected = global::VelmeRel.Client.Properties.Resources.yuyan_f;
            this.lbGroupItem3.ImageUnSelected = global::VelmeRel.Client.Properties.Resources.yuyan;
            this.lbGroupItem3.Location = new System.Drawing.Point(1, 101);
            this.lbGroupItem3.Name = "lbGroupItem3";
            this.lbGroupItem3.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.lbGroupItem3.Selected = false;
            this.lbGroupItem3.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem3.TabIndex = 7;
            this.lbGroupItem3.Tag = "3";
            this.lbGroupItem3.Text = "语言功能";
            this.lbGroupItem3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem2
            // 
            this.lbGroupItem2.BackColor = System.Drawing.Color.White;
            this.lbGroupItem2.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem2.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem2.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem2.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem2.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem2.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem2.GroupTag = "assessment_moudle";
            this.lbGroupItem2.Image = global::VelmeRel.Client.Properties.Resources.tingjue;
            this.lbGroupItem2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem2.ImageSelected = global::VelmeRel.Client.Properties.Resources.tingjue_f;
            this.lbGroupItem2.ImageUnSelected = global::VelmeRel.Client.Properties.Resources.tingjue;
            this.lbGroupItem2.Location = new System.Drawing.Point(1, 51);
            this.lbGroupItem2.Name = "lbGroupItem2";
            this.lbGroupItem2.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem2.Selected = false;
            this.lbGroupItem2.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem2.TabIndex = 6;
            this.lbGroupItem2.Tag = "1";
            this.lbGroupItem2.Text = "听觉功能";
            this.lbGroupItem2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbGroupItem1
            // 
            this.lbGroupItem1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbGroupItem1.BackColorMouseEnter = System.Drawing.Color.WhiteSmoke;
            this.lbGroupItem1.BackColorNormal = System.Drawing.Color.White;
            this.lbGroupItem1.BackColorSelected = System.Drawing.Color.Gainsboro;
            this.lbGroupItem1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGroupItem1.ForeColor = System.Drawing.Color.Black;
            this.lbGroupItem1.ForeColorMouseEnter = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem1.ForeColorNormal = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGroupItem1.ForeColorSelected = System.Drawing.Color.Black;
            this.lbGroupItem1.GroupTag = "assessment_moudle";
            this.lbGroupItem1.Image = global::VelmeRel.Client.Properties.Resources.yanyu_f;
            this.lbGroupItem1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGroupItem1.ImageSelected = global::VelmeRel.Client.Properties.Resources.yanyu_f;
            this.lbGroupItem1.ImageUnSelected = global::VelmeRel.Client.Properties.Resources.yanyu;
            this.lbGroupItem1.Location = new System.Drawing.Point(1, 1);
            this.lbGroupItem1.Name = "lbGroupItem1";
            this.lbGroupItem1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lbGroupItem1.Selected = true;
            this.lbGroupItem1.Size = new System.Drawing.Size(146, 50);
            this.lbGroupItem1.TabIndex = 5;
            this.lbGroupItem1.Tag = "2";
            this.lbGroupItem1.Text = "言语功能";
            this.lbGroupItem1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plContent
            // 
            this.plContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.plContent.BackColor = System.Drawing.Color.White;
            this.plContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plContent.Location = new System.Drawing.Point(151, 51);
            this.plContent.Name = "plContent";
            this.plContent.ScrollBarColor = System.Drawing.Color.LightGray;
            this.plContent.ScrollBarWidth = 6;
            this.plContent.Size = new System.Drawing.Size(847, 588);
            this.plContent.TabIndex = 0;
            // 
            // AssessmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.plNav);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.plContent);
            this.Name = "AssessmentForm";
            this.Text = "康复云-异步评估";
            this.Controls.SetChildIndex(this.plContent, 0);
            this.Controls.SetChildIndex(this.pbLoading, 0);
            this.Controls.SetChildIndex(this.plNav, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.plNav.ResumeLayout(false);
            this.plNav.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
