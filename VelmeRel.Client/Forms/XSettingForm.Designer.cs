using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;

namespace VelmeRel.Client.Forms
{
    partial class XSettingForm
    {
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
			this.plNav = new System.Windows.Forms.Panel();
			this.lbFile = new System.Windows.Forms.Label();
			this.lbCache = new System.Windows.Forms.Label();
			this.plFile = new System.Windows.Forms.Panel();
			this.btnDefault = new AlvoZa.ElvaroLabelButton();
			this.label4 = new System.Windows.Forms.Label();
			this.btnOpen = new AlvoZa.ElvaroLabelButton();
			this.btnChangeDir = new AlvoZa.ElvaroLabelButton();
			this.tbDirectory = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.plCache = new System.Windows.Forms.Panel();
			this.btnAll = new AlvoZa.ElvaroLabelButton();
			this.btnCourse = new AlvoZa.ElvaroLabelButton();
			this.btnRehab = new AlvoZa.ElvaroLabelButton();
			this.btnAssessment = new AlvoZa.ElvaroLabelButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.plTitle = new System.Windows.Forms.Panel();
			this.lbTitle = new System.Windows.Forms.Label();
			this.pbClose = new GaltaRio.Buttons.ElvaroButton();
			this.plNav.SuspendLayout();
			this.plFile.SuspendLayout();
			this.plCache.SuspendLayout();
			this.plTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
			this.SuspendLayout();
			// 
			// plNav
			// 
			this.plNav.BackColor = System.Drawing.Color.WhiteSmoke;
			this.plNav.Controls.Add(this.lbFile);
			this.plNav.Controls.Add(this.lbCache);
			this.plNav.Location = new System.Drawing.Point(1, 41);
			this.plNav.Name = "plNav";
			this.plNav.Size = new System.Drawing.Size(100, 358);
			this.plNav.TabIndex = 5;
			// 
			// lbFile
			// 
			this.lbFile.BackColor = System.Drawing.Color.White;
			this.lbFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbFile.Location = new System.Drawing.Point(0, 0);
			this.lbFile.Name = "lbFile";
			this.lbFile.Size = new System.Drawing.Size(100, 35);
			this.lbFile.TabIndex = 1;
			this.lbFile.Text = "文件管理";
			this.lbFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbFile.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbFile.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbCache
			// 
			this.lbCache.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbCache.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbCache.Location = new System.Drawing.Point(0, 36);
			this.lbCache.Name = "lbCache";
			this.lbCache.Size = new System.Drawing.Size(100, 35);
			this.lbCache.TabIndex = 0;
			this.lbCache.Text = "模块重置";
			this.lbCache.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbCache.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbCache.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// plFile
			// 
			this.plFile.Controls.Add(this.btnDefault);
			this.plFile.Controls.Add(this.label4);
			this.plFile.Controls.Add(this.btnOpen);
			this.plFile.Controls.Add(this.btnChangeDir);
			this.plFile.Controls.Add(this.tbDirectory);
			this.plFile.Controls.Add(this.label1);
			this.plFile.Location = new System.Drawing.Point(108, 51);
			this.plFile.Name = "plFile";
			this.plFile.Size = new System.Drawing.Size(488, 128);
			this.plFile.TabIndex = 7;
			// 
			// btnDefault
			// 
			this.btnDefault.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDefault.BackColorMouseDown = System.Drawing.Color.LightGray;
			this.btnDefault.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
			this.btnDefault.BackColorNormal = System.Drawing.Color.WhiteSmoke;
			this.btnDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnDefault.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnDefault.Location = new System.Drawing.Point(185, 94);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(85, 25);
			this.btnDefault.TabIndex = 28;
			this.btnDefault.Text = "恢复默认";
			this.btnDefault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.Location = new System.Drawing.Point(89, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(371, 35);
			this.label4.TabIndex = 27;
			this.label4.Text = "软件下载位置（软件较大，请预留至少20G以上的空间）";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOpen
			// 
			this.btnOpen.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOpen.BackColorMouseDown = System.Drawing.Color.LightGray;
			this.btnOpen.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
			this.btnOpen.BackColorNormal = System.Drawing.Color.WhiteSmoke;
			this.btnOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnOpen.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnOpen.Location = new System.Drawing.Point(281, 94);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(100, 25);
			this.btnOpen.TabIndex = 26;
			this.btnOpen.Text = "打开文件夹";
			this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnChangeDir
			// 
			this.btnChangeDir.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnChangeDir.BackColorMouseDown = System.Drawing.Color.LightGray;
			this.btnChangeDir.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
			this.btnChangeDir.BackColorNormal = System.Drawing.Color.WhiteSmoke;
			this.btnChangeDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnChangeDir.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnChangeDir.Location = new System.Drawing.Point(89, 94);
			this.btnChangeDir.Name = "btnChangeDir";
			this.btnChangeDir.Size = new System.Drawing.Size(85, 25);
			this.btnChangeDir.TabIndex = 25;
			this.btnChangeDir.Text = "更改目录";
			this.btnChangeDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbDirectory
			// 
			this.tbDirectory.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbDirectory.Location = new System.Drawing.Point(89, 51);
			this.tbDirectory.Name = "tbDirectory";
			this.tbDirectory.ReadOnly = true;
			this.tbDirectory.Size = new System.Drawing.Size(371, 23);
			this.tbDirectory.TabIndex = 24;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(3, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 35);
			this.label1.TabIndex = 23;
			this.label1.Text = "文件管理： ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plCache
			// 
			this.plCache.Controls.Add(this.btnAll);
			this.plCache.Controls.Add(this.btnCourse);
			this.plCache.Controls.Add(this.btnRehab);
			this.plCache.Controls.Add(this.btnAssessment);
			this.plCache.Controls.Add(this.label3);
			this.plCache.Controls.Add(this.label2);
			this.plCache.Location = new System.Drawing.Point(108, 51);
			this.plCache.Name = "plCache";
			this.plCache.Size = new System.Drawing.Size(488, 203);
			this.plCache.TabIndex = 8;
			this.plCache.Visible = false;
			// 
			// btnAll
			// 
			this.btnAll.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAll.BackColorMouseDown = System.Drawing.Color.LightGray;
			this.btnAll.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
			this.btnAll.BackColorNormal = System.Drawing.Color.WhiteSmoke;
			this.btnAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnAll.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnAll.Location = new System.Drawing.Point(374, 77);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(85, 25);
			this.btnAll.TabIndex = 32;
			this.btnAll.Text = "全部";
			this.btnAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCourse
			// 
			this.btnCourse.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCourse.BackColorMouseDown = System.Drawing.Color.LightGray;
			this.btnCourse.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
			this.btnCourse.BackColorNormal = System.Drawing.Color.WhiteSmoke;
			this.btnCourse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnCourse.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCourse.Location = new System.Drawing.Point(279, 76);
			this.btnCourse.Name = "btnCourse";
			this.btnCourse.Size = new System.Drawing.Size(85, 25);
			this.btnCourse.TabIndex = 31;
			this.btnCourse.Text = "云课件";
			this.btnCourse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnRehab
			// 
			this.btnRehab.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRehab.BackColorMouseDown = System.Drawing.Color.LightGray;
			this.btnRehab.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
			this.btnRehab.BackColorNormal = System.Drawing.Color.WhiteSmoke;
			this.btnRehab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnRehab.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnRehab.Location = new System.Drawing.Point(184, 76);
			this.btnRehab.Name = "btnRehab";
			this.btnRehab.Size = new System.Drawing.Size(85, 25);
			this.btnRehab.TabIndex = 30;
			this.btnRehab.Text = "在线康复";
			this.btnRehab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAssessment
			// 
			this.btnAssessment.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAssessment.BackColorMouseDown = System.Drawing.Color.LightGray;
			this.btnAssessment.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
			this.btnAssessment.BackColorNormal = System.Drawing.Color.WhiteSmoke;
			this.btnAssessment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnAssessment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnAssessment.Location = new System.Drawing.Point(89, 76);
			this.btnAssessment.Name = "btnAssessment";
			this.btnAssessment.Size = new System.Drawing.Size(85, 25);
			this.btnAssessment.TabIndex = 29;
			this.btnAssessment.Text = "精准评估";
			this.btnAssessment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.Location = new System.Drawing.Point(89, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(371, 46);
			this.label3.TabIndex = 28;
			this.label3.Text = "软件出异常时，可选择模块重置，重置后该模块软件需重新下载。请选择重置模块（完成后软件需要重启）：\r\n";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(3, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 35);
			this.label2.TabIndex = 24;
			this.label2.Text = "模块重置";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plTitle
			// 
			this.plTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.plTitle.BackgroundImage = global::VelmeRel.Client.Properties.Resources.bg_s;
			this.plTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.plTitle.Controls.Add(this.lbTitle);
			this.plTitle.Controls.Add(this.pbClose);
			this.plTitle.Location = new System.Drawing.Point(0, 0);
			this.plTitle.Name = "plTitle";
			this.plTitle.Size = new System.Drawing.Size(600, 40);
			this.plTitle.TabIndex = 9;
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
			this.lbTitle.Size = new System.Drawing.Size(37, 20);
			this.lbTitle.TabIndex = 11;
			this.lbTitle.Text = "设置";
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
			this.pbClose.Location = new System.Drawing.Point(566, 9);
			this.pbClose.Name = "pbClose";
			this.pbClose.NormalImage = global::VelmeRel.Client.Properties.Resources.close_normal;
			this.pbClose.Selected = false;
			this.pbClose.SelectedImage = null;
			this.pbClose.Size = new System.Drawing.Size(25, 25);
			this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbClose.TabIndex = 10;
			this.pbClose.TabStop = false;
			// 
			// XSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.plTitle);
			this.Controls.Add(this.plCache);
			this.Controls.Add(this.plFile);
			this.Controls.Add(this.plNav);
			this.Name = "XSettingForm";
			this.Shadow = true;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "系统设置";
			this.plNav.ResumeLayout(false);
			this.plFile.ResumeLayout(false);
			this.plFile.PerformLayout();
			this.plCache.ResumeLayout(false);
			this.plTitle.ResumeLayout(false);
			this.plTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

		private System.Windows.Forms.Panel plNav;
		private System.Windows.Forms.Label lbCache;
		private System.Windows.Forms.Label lbFile;
		private System.Windows.Forms.Panel plFile;
		private AlvoZa.ElvaroLabelButton btnDefault;
		private System.Windows.Forms.Label label4;
		private AlvoZa.ElvaroLabelButton btnOpen;
		private AlvoZa.ElvaroLabelButton btnChangeDir;
		private System.Windows.Forms.TextBox tbDirectory;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel plCache;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private AlvoZa.ElvaroLabelButton btnAssessment;
		private AlvoZa.ElvaroLabelButton btnCourse;
		private AlvoZa.ElvaroLabelButton btnRehab;
		private AlvoZa.ElvaroLabelButton btnAll;
		private System.Windows.Forms.Panel plTitle;
		private System.Windows.Forms.Label lbTitle;
		private GaltaRio.Buttons.ElvaroButton pbClose;
    }
}
