namespace VelmeRel.Client.XControls
{
    partial class XCourseItem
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XCourseItem));
            this.lbSplit = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbIntro = new System.Windows.Forms.Label();
            this.btnInstallOrOpen = new VelmeRel.Client.XControls.XDownloadButton();
            this.pbThumbnai = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSplit
            // 
            this.lbSplit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSplit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbSplit.Location = new System.Drawing.Point(8, 79);
            this.lbSplit.Name = "lbSplit";
            this.lbSplit.Size = new System.Drawing.Size(800, 1);
            this.lbSplit.TabIndex = 3;
            // 
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbName.Location = new System.Drawing.Point(119, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(503, 20);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "/b/的构音";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbIntro
            // 
            this.lbIntro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIntro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbIntro.ForeColor = System.Drawing.Color.Gray;
            this.lbIntro.Location = new System.Drawing.Point(119, 42);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(518, 25);
            this.lbIntro.TabIndex = 2;
            this.lbIntro.Text = resources.GetString("lbIntro.Text");
            this.lbIntro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInstallOrOpen
            // 
            this.btnInstallOrOpen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnInstallOrOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnInstallOrOpen.Location = new System.Drawing.Point(681, 27);
            this.btnInstallOrOpen.Margin = new System.Windows.Forms.Padding(4);
            this.btnInstallOrOpen.Name = "btnInstallOrOpen";
            this.btnInstallOrOpen.Size = new System.Drawing.Size(120, 35);
            this.btnInstallOrOpen.TabIndex = 4;
            // 
            // pbThumbnai
            // 
            this.pbThumbnai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbThumbnai.Image = global::VelmeRel.Client.Properties.Resources.ico_course;
            this.pbThumbnai.Location = new System.Drawing.Point(20, 14);
            this.pbThumbnai.Name = "pbThumbnai";
            this.pbThumbnai.Size = new System.Drawing.Size(70, 52);
            this.pbThumbnai.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbThumbnai.TabIndex = 0;
            this.pbThumbnai.TabStop = false;
            // 
            // XCourseItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnInstallOrOpen);
            this.Controls.Add(this.lbSplit);
            this.Controls.Add(this.lbIntro);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.pbThumbnai);
            this.Name = "XCourseItem";
            this.Size = new System.Drawing.Size(829, 80);
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pbThumbnai;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbIntro;
        private System.Windows.Forms.Label lbSplit;
        private XDownloadButton btnInstallOrOpen;
    }
}
