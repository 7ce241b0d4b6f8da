namespace VelmeRel.Client.XForms
{
    partial class XEnvironmentForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.plContent = new AlvoZa.ElvaroPanel();
            this.lbProgress = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCheckAgain = new GaltaRio.Buttons.ElvaroButton();
            this.btnCheckCancel = new GaltaRio.Buttons.ElvaroButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckAgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // plContent
            // 
            this.plContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plContent.BackColor = System.Drawing.Color.White;
            this.plContent.Location = new System.Drawing.Point(1, 130);
            this.plContent.Name = "plContent";
            this.plContent.ScrollBarColor = System.Drawing.Color.Gainsboro;
            this.plContent.ScrollBarWidth = 5;
            this.plContent.Size = new System.Drawing.Size(1196, 470);
            this.plContent.TabIndex = 0;
            // 
            // lbProgress
            // 
            this.lbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress.Location = new System.Drawing.Point(1, 125);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(1196, 5);
            this.lbProgress.TabIndex = 1;
            // 
            // pbLoading
            // 
            this.pbLoading.BackColor = System.Drawing.Color.Transparent;
            this.pbLoading.Image = global::VelmeRel.Client.Properties.Resources.loading2;
            this.pbLoading.Location = new System.Drawing.Point(48, 15);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(100, 100);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLoading.TabIndex = 2;
            this.pbLoading.TabStop = false;
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbTitle.Location = new System.Drawing.Point(154, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(653, 50);
            this.lbTitle.TabIndex = 3;
            this.lbTitle.Text = "正在进行环境检测...";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(156, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(653, 31);
            this.label1.TabIndex = 4;
            this.label1.Text = "环境检测确保您能正常使用康复云客户端的相关软件，请耐心等待";
            // 
            // btnCheckAgain
            // 
            this.btnCheckAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckAgain.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckAgain.DisabledImage = null;
            this.btnCheckAgain.DownImage = global::VelmeRel.Client.Properties.Resources.checkagain_down;
            this.btnCheckAgain.EnterImage = global::VelmeRel.Client.Properties.Resources.checkagain_enter;
            this.btnCheckAgain.GroupId = null;
            this.btnCheckAgain.Image = global::VelmeRel.Client.Properties.Resources.checkagain_normal;
            this.btnCheckAgain.Location = new System.Drawing.Point(1004, 40);
            this.btnCheckAgain.Name = "btnCheckAgain";
            this.btnCheckAgain.NormalImage = global::VelmeRel.Client.Properties.Resources.checkagain_normal;
            this.btnCheckAgain.Selected = false;
            this.btnCheckAgain.SelectedImage = null;
            this.btnCheckAgain.Size = new System.Drawing.Size(160, 50);
            this.btnCheckAgain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCheckAgain.TabIndex = 5;
            this.btnCheckAgain.TabStop = false;
            this.btnCheckAgain.Visible = false;
            // 
            // btnCheckCancel
            // 
            this.btnCheckCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckCancel.DisabledImage = null;
            this.btnCheckCancel.DownImage = global::VelmeRel.Client.Properties.Resources.checkcancel_down;
            this.btnCheckCancel.EnterImage = global::VelmeRel.Client.Properties.Resources.checkcancel_enter;
            this.btnCheckCancel.GroupId = null;
            this.btnCheckCancel.Image = global::VelmeRel.Client.Properties.Resources.checkcancel_normal;
            this.btnCheckCancel.Location = new System.Drawing.Point(1038, 47);
            this.btnCheckCancel.Name = "btnCheckCancel";
            this.btnCheckCancel.NormalImage = global::VelmeRel.Client.Properties.Resources.checkcancel_normal;
            this.btnCheckCancel.Selected = false;
            this.btnCheckCancel.SelectedImage = null;
            this.btnCheckCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCheckCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCheckCancel.TabIndex = 6;
            this.btnCheckCancel.TabStop = false;
            this.btnCheckCancel.Visible = false;
            // 
            // XEnvironmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1198, 600);
            this.Controls.Add(this.btnCheckCancel);
            this.Controls.Add(this.btnCheckAgain);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.plContent);
            this.Name = "XEnvironmentForm";
            this.Text = "EnvironmentForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckAgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AlvoZa.ElvaroPanel plContent;
        private System.Windows.Forms.Label lbProgress;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label label1;
        private GaltaRio.Buttons.ElvaroButton btnCheckAgain;
        private GaltaRio.Buttons.ElvaroButton btnCheckCancel;
    }
}
