namespace VelmeRel.Client.XControls
{
    partial class XEnvironmentItem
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
            this.pbThumbnai = new System.Windows.Forms.PictureBox();
            this.lbIntro = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.btnRepair = new VelmeRel.Client.XControls.XEnvironmentButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).BeginInit();
            this.SuspendLayout();
            // 
            // pbThumbnai
            // 
            this.pbThumbnai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbThumbnai.Image = global::VelmeRel.Client.Properties.Resources.cpp;
            this.pbThumbnai.Location = new System.Drawing.Point(36, 14);
            this.pbThumbnai.Name = "pbThumbnai";
            this.pbThumbnai.Size = new System.Drawing.Size(72, 72);
            this.pbThumbnai.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbThumbnai.TabIndex = 1;
            this.pbThumbnai.TabStop = false;
            // 
            // lbIntro
            // 
            this.lbIntro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIntro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbIntro.ForeColor = System.Drawing.Color.Gray;
            this.lbIntro.Location = new System.Drawing.Point(121, 54);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(518, 25);
            this.lbIntro.TabIndex = 4;
            this.lbIntro.Text = "相关模块：精准康复-言语障碍康复-言语障碍矫治（言语治疗）";
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbName.Location = new System.Drawing.Point(121, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(239, 22);
            this.lbName.TabIndex = 3;
            this.lbName.Text = "VC2015程序运行环境";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRepair
            // 
            this.btnRepair.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRepair.BackColor = System.Drawing.Color.Transparent;
            this.btnRepair.Content = "修 复";
            this.btnRepair.Installed = false;
            this.btnRepair.Location = new System.Drawing.Point(686, 31);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new System.Drawing.Size(120, 35);
            this.btnRepair.TabIndex = 5;
            // 
            // XEnvironmentItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnRepair);
            this.Controls.Add(this.lbIntro);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.pbThumbnai);
            this.Name = "XEnvironmentItem";
            this.Size = new System.Drawing.Size(829, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pbThumbnai;
        private System.Windows.Forms.Label lbIntro;
        private System.Windows.Forms.Label lbName;
        private XEnvironmentButton btnRepair;
    }
}
