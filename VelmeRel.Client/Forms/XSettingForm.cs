/*
 * Runs a borderless settings dialog with two panels, file management and module reset, and the
 * left navigation labels swap between them. Both panels act on the shared Program.CurSetting.
 * Changing or restoring the download folder writes it back at once through
 * RecordHelper.SaveSetting. A module reset deletes that module's downloaded files, version file
 * and thumbnail cache, then restarts the application.
 */
using System.Windows.Forms;
using VelmeRel.Client.Util;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;

namespace VelmeRel.Client.Forms
{
	public partial class XSettingForm : GaltaRio.Forms.NoBorderForm
	{
		[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ApiReleaseCapture();
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern bool ApiSendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// InitializeComponent must run first, because InitUI and RegisterEvent use the controls it
		/// creates.
		/// </summary>
		public XSettingForm()
		{
			InitializeComponent();

			InitUI();
			RegisterEvent();
		}

		void InitUI()
		{
			// The box is read-only, so in this form only the change and default buttons update the
			// path it shows.
			tbDirectory.Text = Program.CurSetting.DownloadFilePath;
		}

		void RegisterEvent()
		{
			pbClose.Click += delegate
			{
				this.Close();
			};

			// Draws a one-pixel light gray frame; subtracting 1 puts the right and bottom lines on
			// the last pixel inside the form, not just outside it.
			Paint += delegate(object s, PaintEventArgs e)
			{
				e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
			};

			// White marks the selected nav label, and the hover handlers read that color, so
			// selecting must set this label to White and the other back to WhiteSmoke.
			lbCache.MouseDown += delegate
			{
				lbCache.BackColor = Color.White;
				lbFile.BackColor = Color.WhiteSmoke;
				plCache.Show();
				plFile.Hide();

			};

			lbFile.MouseDown += delegate
			{
				lbFile.BackColor = Color.White;
				lbCache.BackColor = Color.WhiteSmoke;

				plCache.Hide();
				plFile.Show();
			};

			btnChangeDir.Click += delegate
			{
				FolderBrowserDialog fd = new FolderBrowserDialog();
				fd.Description = "请选择文件路径";
				if (fd.ShowDialog() == DialogResult.OK)
				{
					string path = fd.SelectedPath;
					// For example, "D:\Games" becomes "D:\Games\VelmeRel", and a folder named VelmeRel, such as
					// "D:\VelmeRel", stays. The saved path always ends in "VelmeRel", never in a separator.
					if (!path.EndsWith("\\") && Path.GetFileName(path) != "VelmeRel")
						path += "\\";
					if (!path.EndsWith("VelmeRel"))
						path += "VelmeRel";
					tbDirectory.Text = path;
					Program.CurSetting.DownloadFilePath = path;
					RecordHelper.SaveSetting(Program.CurSetting);
				}
			};

			btnDefault.Click += delegate
			{
				tbDirectory.Text = RecordHelper.DefaultDownloadDir;
				Program.CurSetting.DownloadFilePath = RecordHelper.DefaultDownloadDir;
				RecordHelper.SaveSetting(Program.CurSetting);
			};

			btnOpen.Click += delegate
			{
				// Does nothing when the folder does not exist yet, and shows no message.
				if (Directory.Exists(Program.CurSetting.DownloadFilePath))
				{
					System.Diagnostics.Process.Start("explorer.exe", Program.CurSetting.DownloadFilePath);
				}
			};

			// Each reset button passes its ModuleType value, and ResetModule uses that value
			// directly as an index into its arrays.
			btnAssessment.Click += delegate
			{
				ResetModule((int)ModuleType.精准评估);
			};

			btnRehab.Click += delegate
			{
				ResetModule((int)ModuleType.在线康复);
			};

			btnCourse.Click += delegate
			{
				ResetModule((int)ModuleType.云课件);
			};

			btnAll.Click += delegate
			{
				ResetModule((int)ModuleType.全部);
			};
		}

		private void plTitle_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ApiReleaseCapture();
				ApiSendMessage(base.Handle, 161, 2, 0);
			}
		}

		/// <summary>
		/// The hover tint applies only to unselected labels; a White, selected label keeps its
		/// color on enter and leave.
		/// </summary>
		private void Label_MouseEnter(object sender, EventArgs e)
		{
			Label lb = sender as Label;
			if (lb.BackColor != Color.White)
				lb.BackColor = Color.Gainsboro;
		}

		private void Label_MouseLeave(object sender, EventArgs e)
		{
			Label lb = sender as Label;
			if (lb.BackColor != Color.White)
				lb.BackColor = Color.WhiteSmoke;
		}

		/// <summary>
		/// The four arrays share positions. Index 0 is the all-modules entry, with the root
		/// download folder and empty version and cache paths. Indexes 1 to 3 are the single
		/// modules, so ModuleType values must match these positions.
		/// </summary>
		private void ResetModule(int moduleid)
		{
			string[] module_names = new string[] { "所有模块", "精准评估", "在线康复", "云课件" };

			string[] paths = new string[] { Program.CurSetting.DownloadFilePath,
			Program.CurSetting.AssessmentDownloadPath,
			Program.CurSetting.RehabilitationDownloadPath,
			Program.CurSetting.CourseDownloadPath};

			string[] libpaths = new string[] { "", RecordHelper.AssessmentLocalVersionPath,
			RecordHelper.RehabilitationLocalVersionPath,
			RecordHelper.CourseLocalVersionPath};

			string[] cachepaths = new string[] { "", RecordHelper.AssessmentThumbnailDirectoryPath,
			RecordHelper.RehabilitationThumbnailDirectoryPath,
			RecordHelper.CourseThumbnailDirectoryPath };

			if (MessageBox.Show("您确定重置" + module_names[moduleid] + "模块？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					if (Directory.Exists(paths[moduleid]))
						DeleteDirctoryFiles(paths[moduleid]);
					// For all modules, the root folder's files go first, then each module's
					// folder, version file and thumbnail folder; DeleteDirctoryFiles skips missing
					// folders.
					if (moduleid == (int)ModuleType.全部)//是全部模块
					{
						DeleteDirctoryFiles(paths[1]);
						DeleteDirctoryFiles(paths[2]);
						DeleteDirctoryFiles(paths[3]);

						if (File.Exists(libpaths[1]))
							File.Delete(libpaths[1]);
						if (File.Exists(libpaths[2]))
							File.Delete(libpaths[2]);
						if (File.Exists(libpaths[3]))
							File.Delete(libpaths[3]);

						if (Directory.Exists(cachepaths[1]))
							DeleteDirctoryFiles(cachepaths[1]);
						if (Directory.Exists(cachepaths[2]))
							DeleteDirctoryFiles(cachepaths[2]);
						if (Directory.Exists(cachepaths[3]))
							DeleteDirctoryFiles(cachepaths[3]);
					}
					else//否则删除相应模块
					{
						if (File.Exists(libpaths[moduleid]))
							File.Delete(libpaths[moduleid]);

						if (Directory.Exists(cachepaths[moduleid]))
							DeleteDirctoryFiles(cachepaths[moduleid]);
					}
				}
				catch
				{
					// Any exception during deletion lands here; files already deleted stay
					// deleted, and no restart follows.
					MessageBox.Show("该目录下文件正在被占用，请关闭后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				MessageBox.Show("重置成功，点击确定重启软件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

				// The form is disposed and closed before Application.Restart relaunches the
				// application.
				Dispose();
				Close();
				Application.Restart();
			}
		}

		/// <summary>
		/// Deletes only the files directly inside dir and leaves subfolders and their contents in
		/// place; a missing dir does nothing.
		/// </summary>
		private void DeleteDirctoryFiles(string dir)
		{
			if (Directory.Exists(dir))
				Array.ForEach(Directory.GetFiles(dir), f => File.Delete(f));
		}
	}
}
