/*
 * Shows a small borderless menu of five clickable labels over a MainForm, and each click runs one
 * action: exiting the application, opening the settings or about dialog, launching an activator
 * executable, or asking the main form to switch user. Every click handler and the Deactivate
 * handler dispose and close the menu before doing anything else. The labels share one pair of
 * hover handlers, and a Paint handler draws the outline.
 */
using System;
using System.Windows.Forms;
using VelmeRel.Client.Util;
using System.Drawing;
using System.IO;
using VelmeRel.Client.XForms;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// Borderless popup menu that is not shown in the taskbar. It removes itself when any item is
    /// clicked or when it loses focus.
    /// </summary>
    public class MenuForm : Form
    {
        /// <summary>
        /// Kept for the settings dialog and the user switch.
        /// </summary>
        private MainForm mainForm;
        private System.ComponentModel.IContainer components;
        private Label lbExit;
        private Label lbAbout;
        private Label lbActive;
        private Label lbChangeUser;
        private Label lbSetting;

        public MenuForm(MainForm _mainForm)
        {
            // InitializeComponent must run before RegisterEvent, because the handlers are attached
            // to the label fields it creates.
            InitializeComponent();
            mainForm = _mainForm;
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            // Each item tears the menu down first, so the menu is gone before a modal dialog or a
            // user switch begins.
            lbExit.Click += delegate
            { 
                Dispose();
                Close();
                // Application.Exit stops the application's message loops, so the main form closes
                // as well.
                System.Windows.Forms.Application.Exit();
            };

            lbSetting.Click += delegate
            {
                Dispose();
                Close();
                // The using block disposes the dialog once ShowDialog returns.
                using (SettingForm settingForm = new SettingForm(mainForm))
                {
                    settingForm.ShowDialog();
                }
            };

            lbAbout.Click += delegate
            { 
                Dispose();
                Close();
                using (XAboutForm aboutForm = new XAboutForm())
                {
                    aboutForm.ShowDialog();
                }
            };

            lbActive.Click += delegate
            { 
                Dispose();
                Close();
                // When the driver is missing, the activator is launched from the install callback
                // instead, so it only starts after installation ends.
                if (!DogDriverHelper.CheckDogDriverInstalled())
                {
                    DogDriverHelper.StartInstallDogDriver(DogDriverInstallFinished);
                }
                else
                {
                    // The path is resolved against the application's base directory, not the
                    // current working directory.
                    System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Activator/Start.exe"));
                }
            };

            lbChangeUser.Click += delegate
            { 
                Dispose();
                Close();
                mainForm.ChangeLoginUser();                 
            };

            // Clicking anywhere outside the menu dismisses it.
            this.Deactivate += new EventHandler(delegate 
            { 
                Dispose();
                Close(); 
            });

            this.Paint += (s, e) =>
                {
                    // DrawRectangle covers Width+1 by Height+1 pixels, so the 125x155 client gets
                    // an outline from 0..124 by 0..154. The labels sit inside it at x=1 with width
                    // 123.
                    e.Graphics.DrawRectangle(Pens.LightSteelBlue, new Rectangle(0,0,Width - 1,Height - 1));
                };

        }

        /// <summary>
        /// Shared by all five labels through InitializeComponent. The highlight is cleared by
        /// setting White, which matches each label's design-time BackColor.
        /// </summary>
        private void Label_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).BackColor = Color.WhiteSmoke;
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = Color.White;
        }

        private void DogDriverInstallFinished(IAsyncResult ar)
        {
            System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Activator/Start.exe"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels stack top to bottom at y=1, 32, 63, 94 and 124, each 30 tall, so the last one
        /// ends at 154, inside the 155-pixel client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbExit = new Label();
            this.lbAbout = new Label();
            this.lbActive = new Label();
            this.lbChangeUser = new Label();
            this.lbSetting = new Label();
            this.SuspendLayout();
            // 
            // lbExit
            // 
            this.lbExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbExit.BackColor = Color.White;
            this.lbExit.Cursor = Cursors.Hand;
            this.lbExit.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbExit.ForeColor = Color.Black;
            this.lbExit.Location = new Point(1, 124);
            this.lbExit.Name = "lbExit";
            this.lbExit.Size = new Size(123, 30);
            this.lbExit.TabIndex = 0;
            this.lbExit.Text = " 退出";
            this.lbExit.TextAlign = ContentAlignment.MiddleLeft;
            this.lbExit.MouseEnter += new EventHandler(this.Label_MouseEnter);
            this.lbExit.MouseLeave += new EventHandler(this.Label_MouseLeave);
            // 
            // lbAbout
            // 
            this.lbAbout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbAbout.BackColor = Color.White;
            this.lbAbout.Cursor = Cursors.Hand;
            this.lbAbout.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbAbout.ForeColor = Color.Black;
            this.lbAbout.Location = new Point(1, 32);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new Size(123, 30);
            this.lbAbout.TabIndex = 1;
            this.lbAbout.Text = " 关于";
            this.lbAbout.TextAlign = ContentAlignment.MiddleLeft;
            this.lbAbout.MouseEnter += new EventHandler(this.Label_MouseEnter);
            this.lbAbout.MouseLeave += new EventHandler(this.Label_MouseLeave);
            // 
            // lbActive
            // 
            this.lbActive.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbActive.BackColor = Color.White;
            this.lbActive.Cursor = Cursors.Hand;
            this.lbActive.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbActive.ForeColor = Color.Black;
            this.lbActive.Location = new Point(1, 1);
            this.lbActive.Name = "lbActive";
            this.lbActive.Size = new Size(123, 30);
            this.lbActive.TabIndex = 2;
            this.lbActive.Text = " Fabrikam激活工具";
            this.lbActive.TextAlign = ContentAlignment.MiddleLeft;
            this.lbActive.MouseEnter += new EventHandler(this.Label_MouseEnter);
            this.lbActive.MouseLeave += new EventHandler(this.Label_MouseLeave);
            // 
            // lbChangeUser
            // 
            this.lbChangeUser.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbChangeUser.BackColor = Color.White;
            this.lbChangeUser.Cursor = Cursors.Hand;
            this.lbChangeUser.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbChangeUser.ForeColor = Color.Black;
            this.lbChangeUser.Location = new Point(1, 94);
            this.lbChangeUser.Name = "lbChangeUser";
            this.lbChangeUser.Size = new Size(123, 30);
            this.lbChangeUser.TabIndex = 5;
            this.lbChangeUser.Text = " 切换用户";
            this.lbChangeUser.TextAlign = ContentAlignment.MiddleLeft;
            this.lbChangeUser.MouseEnter += new EventHandler(this.Label_MouseEnter);
            this.lbChangeUser.MouseLeave += new EventHandler(this.Label_MouseLeave);
            // 
            // lbSetting
            // 
            this.lbSetting.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbSetting.BackColor = Color.White;
            this.lbSetting.Cursor = Cursors.Hand;
            this.lbSetting.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbSetting.ForeColor = Color.Black;
            this.lbSetting.Location = new Point(1, 63);
            this.lbSetting.Name = "lbSetting";
            this.lbSetting.Size = new Size(123, 30);
            this.lbSetting.TabIndex = 6;
            this.lbSetting.Text = " 设置";
            this.lbSetting.TextAlign = ContentAlignment.MiddleLeft;
            this.lbSetting.MouseEnter += new EventHandler(this.Label_MouseEnter);
            this.lbSetting.MouseLeave += new EventHandler(this.Label_MouseLeave);
            // 
            // MenuForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(125, 155);
            this.Controls.Add(this.lbSetting);
            this.Controls.Add(this.lbChangeUser);
            this.Controls.Add(this.lbActive);
            this.Controls.Add(this.lbAbout);
            this.Controls.Add(this.lbExit);
            this.ForeColor = SystemColors.ControlText;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(1, 1);
            this.Name = "MenuForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
