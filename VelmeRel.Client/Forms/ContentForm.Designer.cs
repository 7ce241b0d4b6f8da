namespace VelmeRel.Client.Forms
{
    partial class ContentForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentForm));
            this.plMain = new System.Windows.Forms.Panel();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.帐号AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Switch_SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit_EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.激活VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Drive_DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.Active_AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.plMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.plMain.Location = new System.Drawing.Point(1, 67);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(956, 575);
            this.plMain.TabIndex = 0;
            // 
            // mainMenu
            // 
            this.mainMenu.BackColor = System.Drawing.Color.Transparent;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帐号AToolStripMenuItem,
            this.激活VToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(8, 39);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(944, 25);
            this.mainMenu.TabIndex = 1;
            this.mainMenu.Text = "menuStrip1";
            // 
            // 帐号AToolStripMenuItem
            // 
            this.帐号AToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Switch_SToolStripMenuItem,
            this.toolStripMenuItem1,
            this.Exit_EToolStripMenuItem});
            this.帐号AToolStripMenuItem.Name = "帐号AToolStripMenuItem";
            this.帐号AToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.帐号AToolStripMenuItem.Text = "帐号(&A)";
            // 
            // Switch_SToolStripMenuItem
            // 
            this.Switch_SToolStripMenuItem.Name = "Switch_SToolStripMenuItem";
            this.Switch_SToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.Switch_SToolStripMenuItem.Text = "切换(&S)";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(112, 6);
            // 
            // Exit_EToolStripMenuItem
            // 
            this.Exit_EToolStripMenuItem.Name = "Exit_EToolStripMenuItem";
            this.Exit_EToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.Exit_EToolStripMenuItem.Text = "退出(&E)";
            // 
            // 激活VToolStripMenuItem
            // 
            this.激活VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Drive_DToolStripMenuItem,
            this.toolStripMenuItem2,
            this.Active_AToolStripMenuItem});
            this.激活VToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.激活VToolStripMenuItem.Name = "激活VToolStripMenuItem";
            this.激活VToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.激活VToolStripMenuItem.Text = "激活(&V)";
            // 
            // Drive_DToolStripMenuItem
            // 
            this.Drive_DToolStripMenuItem.Name = "Drive_DToolStripMenuItem";
            this.Drive_DToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.Drive_DToolStripMenuItem.Text = "安装驱动(&D)";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(138, 6);
            // 
            // Active_AToolStripMenuItem
            // 
            this.Active_AToolStripMenuItem.Name = "Active_AToolStripMenuItem";
            this.Active_AToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.Active_AToolStripMenuItem.Text = "激活软件(&A)";
            // 
            // ContentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderColor = System.Drawing.Color.Silver;
            this.CaptionBackColorBottom = System.Drawing.Color.WhiteSmoke;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClientSize = new System.Drawing.Size(960, 650);
            this.Controls.Add(this.plMain);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "康复云 - 让人人享有康复";
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
