/*
 * Shows one saved login entry as a row with a rounded avatar, a name drawn in OnPaint and a public
 * close button. Hovering turns the background blue and enlarges the avatar, and OnPaint draws the
 * name in a larger font while IsMouseEnter is set. Each mouse handler calls Invalidate so the name
 * is repainted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GaltaRio.Buttons;
using AlvoZa;
using VelmeRel.Client.Properties;

namespace VelmeRel.Client.Controls
{
	public class LoginUserItem : UserControl
	{
		private Image Avatar;

		private string LoginName;

		private bool IsMouseEnter;

		private IContainer components = null;

		public ElvaroButton pbClose;

		private RoundRectPictureBox pbAvatar;

		public LoginUserItem(string avatarpath, string loginame)
		{
			this.InitializeComponent();
			// Uses the default resource image when the path is empty or the file does not exist.
			this.Avatar = (string.IsNullOrEmpty(avatarpath) ? Resources._default : (File.Exists(avatarpath) ? Image.FromFile(avatarpath) : Resources._default));
			// Names longer than 16 characters are cut to their first 16 characters.
			this.LoginName = ((loginame.Length > 16) ? loginame.Substring(0, 16) : loginame);
			this.pbAvatar.Image = this.Avatar;
			this.RegisterEvent();
		}

		private void RegisterEvent()
		{
			this.MouseEnter += delegate(object s, EventArgs e)
			{
				this.BackColor = Color.FromArgb(34, 122, 229);
				this.IsMouseEnter = true;
				this.Invalidate();
				this.pbAvatar.Location = new Point(4, 4);
				this.pbAvatar.Size = new Size(32, 32);
			};
			this.MouseLeave += delegate(object s, EventArgs e)
			{
				this.BackColor = Color.White;
				this.IsMouseEnter = false;
				this.Invalidate();
				this.pbAvatar.Location = new Point(7, 7);
				this.pbAvatar.Size = new Size(26, 26);
			};
		}

		/// <summary>
		/// The name is drawn at x 45, to the right of the avatar: 12 pt on hover, otherwise 10 pt,
		/// placed 2 px lower.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			if (this.IsMouseEnter)
			{
				using (Font font = new Font("微软雅黑", 12f))
				{
					graphics.DrawString(this.LoginName, font, Brushes.Black, new PointF(45f, 8f));
				}
			}
			else
			{
				using (Font font = new Font("微软雅黑", 10f))
				{
					graphics.DrawString(this.LoginName, font, Brushes.Black, new PointF(45f, 10f));
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// The avatar image set in the constructor is released together with the control.
			if (disposing)
			{
				this.Avatar.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pbAvatar = new RoundRectPictureBox();
			this.pbClose = new ElvaroButton();
			((System.ComponentModel.ISupportInitialize)this.pbAvatar).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pbClose).BeginInit();
			base.SuspendLayout();
			this.pbAvatar.Location = new Point(7, 7);
			this.pbAvatar.Name = "pbAvatar";
			this.pbAvatar.Size = new Size(26, 26);
			this.pbAvatar.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbAvatar.TabIndex = 3;
			this.pbAvatar.TabStop = false;
			this.pbClose.Anchor = AnchorStyles.Right;
			this.pbClose.DownImage = Resources.close_down;
			this.pbClose.EnterImage = Resources.close_down;
			this.pbClose.Image = Resources.close_enter;
			this.pbClose.Location = new Point(190, 14);
			this.pbClose.Name = "pbClose";
			this.pbClose.NormalImage = Resources.close_enter;
			this.pbClose.Size = new Size(12, 12);
			this.pbClose.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbClose.TabIndex = 2;
			this.pbClose.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.pbAvatar);
			base.Controls.Add(this.pbClose);
			this.DoubleBuffered = true;
			base.Name = "LoginUserItem";
			base.Size = new Size(214, 40);
			((System.ComponentModel.ISupportInitialize)this.pbAvatar).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pbClose).EndInit();
			base.ResumeLayout(false);
		}
	}
}
