namespace VelmeRel.Client.XForms
{
    partial class XMenuForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbSetting = new System.Windows.Forms.Label();
            this.lbSkin = new System.Windows.Forms.Label();
            this.lbAbout = new System.Windows.Forms.Label();
            this.lbEnvir = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbSetting
            // 
            this.lbSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSetting.BackColor = System.Drawing.Color.Transparent;
            this.lbSetting.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSetting.Image = global::VelmeRel.Client.Properties.Resources.setting;
            this.lbSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSetting.Location = new System.Drawing.Point(1, 1);
            this.lbSetting.Name = "lbSetting";
            this.lbSetting.Size = new System.Drawing.Size(93, 30);
            this.lbSetting.TabIndex = 0;
            this.lbSetting.Text = "设置";
            this.lbSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSkin
            // 
            this.lbSkin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSkin.BackColor = System.Drawing.Color.Transparent;
            this.lbSkin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSkin.Image = global::VelmeRel.Client.Properties.Resources.skin;
            this.lbSkin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSkin.Location = new System.Drawing.Point(1, 31);
            this.lbSkin.Name = "lbSkin";
            this.lbSkin.Size = new System.Drawing.Size(93, 30);
            this.lbSkin.TabIndex = 1;
            this.lbSkin.Text = "换肤";
            this.lbSkin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSkin.Visible = false;
            // 
            // lbAbout
            // 
            this.lbAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAbout.BackColor = System.Drawing.Color.Transparent;
            this.lbAbout.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAbout.Image = global::VelmeRel.Client.Properties.Resources.about;
            this.lbAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAbout.Location = new System.Drawing.Point(1, 62);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new System.Drawing.Size(93, 30);
            this.lbAbout.TabIndex = 2;
            this.lbAbout.Text = "关于";
            this.lbAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEnvir
            // 
            this.lbEnvir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEnvir.BackColor = System.Drawing.Color.Transparent;
            this.lbEnvir.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbEnvir.Image = global::VelmeRel.Client.Properties.Resources.envir;
            this.lbEnvir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEnvir.Location = new System.Drawing.Point(1, 31);
            this.lbEnvir.Name = "lbEnvir";
            this.lbEnvir.Size = new System.Drawing.Size(93, 30);
            this.lbEnvir.TabIndex = 3;
            this.lbEnvir.Text = "环境检测";
            this.lbEnvir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // XMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(95, 94);
            this.Controls.Add(this.lbEnvir);
            this.Controls.Add(this.lbAbout);
            this.Controls.Add(this.lbSkin);
            this.Controls.Add(this.lbSetting);
            this.DoubleBuffered = true;
            this.Name = "XMenuForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MenuForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbSetting;
        private System.Windows.Forms.Label lbSkin;
        private System.Windows.Forms.Label lbAbout;
        private System.Windows.Forms.Label lbEnvir;
    }
}
