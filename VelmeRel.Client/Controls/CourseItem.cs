/*
 * Shows one course as a list row with a thumbnail, title, introduction, an action button and a
 * download progress bar, and moves the course from download through update to launch. The
 * constructor compares the local and server version numbers to pick the starting LoadState, and
 * the button handler branches on that state. A download begins by fetching update URLs on a
 * thread-pool thread through a delegate BeginInvoke. DCallback then builds a CourseDownloadFile
 * whose progress callback, UpdateProgress, marks the course Loaded and saves the new local version
 * once all files are done. UI changes from these background paths go through DelegateUpdate, which
 * reaches the UI thread only while the main form is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VelmeRel.Client.ZENVOTRO;
using VelmeRel.Client.Core;
using VelmeRel.Client.Forms;
using VelmeRel.Client.OssDownload;
using VelmeRel.Client.Properties;
using VelmeRel.Client.Util;
using VelmeRel.ClientTools.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;

namespace VelmeRel.Client.Controls
{
	public class CourseItem : UserControl
	{
		public DtoOutCourse Item;

		/// <summary>
		/// Current stage of the course; written by the constructor, the click handler, DCallback
		/// and UpdateProgress, and read by UpdateUI to pick the button label.
		/// </summary>
		private LoadState CurState;

		/// <summary>
		/// Not null after the constructor, which creates one holding only the course ID when none
		/// is passed, so later version writes can rely on it.
		/// </summary>
		private CourseVersion localVersion;

		private CourseVersion serverVersion;

		private CourseForm mainForm;

		/// <summary>
		/// Created anew each time DCallback starts a download; pausing goes through it, and
		/// ReleaseResource stops it.
		/// </summary>
		private CourseDownloadFile _DownloadFile;

		/// <summary>
		/// Filled by GetUpdateUrls on a background thread; it stays null until a request succeeds,
		/// and DCallback reads null as nothing to download.
		/// </summary>
		private List<string> _UpdateUrls;

		/// <summary>
		/// Set while URLs are fetched and the download is being started, and clicks are ignored
		/// during that time.
		/// </summary>
		private bool _IsExecuting;

		private TigerCourseService zenvotroService = new TigerCourseService();

		private IContainer components = null;

		private PictureBox pbThumbnai;

		private Label lbTitle;

		private Label lbIntroduction;

		private CCWin.SkinControl.SkinButton btnStart;

		private CCWin.SkinControl.SkinLine line;

		private CCWin.SkinControl.SkinProgressBar pBarDownload;

		public CourseItem(CourseForm _mainForm, DtoOutCourse _Item, CourseVersion _serverVersion = null, CourseVersion _localVersion = null)
		{
			this.mainForm = _mainForm;
			this.Item = _Item;
			this.serverVersion = _serverVersion;
			this.localVersion = _localVersion;
			// Without both versions the course counts as not downloaded. With both, equal version
			// strings mean up to date and any difference means an update is due; for example,
			// local "3" and server "4" give ToBeUpdated.
			if (this.localVersion == null || this.serverVersion == null)
			{
				this.CurState = LoadState.Unload;
			}
			else
			{
				if (this.localVersion.VersionNumber == this.serverVersion.VersionNumber)
				{
					this.CurState = LoadState.Loaded;
				}
				else
				{
					this.CurState = LoadState.ToBeUpdated;
				}
			}
			if (this.localVersion == null)
			{
				this.localVersion = new CourseVersion
				{
					ID = this.Item.ID
				};
			}
			this.InitializeComponent();
			this.InitMe();
			this.RegisterEvent();
		}

		private void RegisterEvent()
		{
			this.btnStart.Click += new EventHandler(this.BtnStart_Click);
			// The thumbnail is loaded only while the row is visible and disposed when it is
			// hidden, so hidden rows hold no image.
			this.VisibleChanged += delegate(object s, EventArgs e)
			{
				if (base.Visible)
				{
					this.pbThumbnai.Image = RecordHelper.GetCourseThumbnail(this.Item);
				}
				else
				{
					if (this.pbThumbnai.Image != null)
					{
						this.pbThumbnai.Image.Dispose();
						this.pbThumbnai.Image = null;
					}
				}
			};
		}

		private void InitMe()
		{
			this.pbThumbnai.Image = RecordHelper.GetCourseThumbnail(this.Item);
			this.lbTitle.Text = this.Item.Name;
			this.lbIntroduction.Text = this.Item.Introduction;
			// The tooltip shows the full introduction wrapped at 50 characters per line.
			new ToolTip().SetToolTip(this.lbIntroduction, this.NewlineString(this.Item.Introduction, 50));
			// A new row can only be Loaded, ToBeUpdated or Unload here, because the constructor
			// sets no other state.
			this.btnStart.Text = ((this.CurState == LoadState.Loaded) ? "打开" : ((this.CurState == LoadState.ToBeUpdated) ? "更新" : ((this.CurState == LoadState.Paused) ? "继续" : "下载")));
		}

		/// <summary>
		/// Cuts str into pieces of rownum characters, each followed by a newline; a 120-character
		/// text with rownum 50 gives pieces of 50, 50 and 20. An empty string gives an empty
		/// result.
		/// </summary>
		private string NewlineString(string str, int rownum)
		{
			string result = string.Empty;
			int length = str.Length;
			for (int i = 0; i < length; i += rownum)
			{
				result = result + ((i + rownum < length) ? str.Substring(i, rownum) : str.Substring(i)) + Environment.NewLine;
			}
			return result;
		}

		public void SetBtnStartVisible(bool _visiblity)
		{
			this.btnStart.Visible = _visiblity;
		}

		public void SetPBarDownloadVisible(bool _visiblity)
		{
			this.pBarDownload.Visible = _visiblity;
		}

		private void BtnStart_Click(object sender, EventArgs e)
		{
			if (!this._IsExecuting)
			{
				// A course that is not downloaded, outdated or paused starts the URL fetch on a
				// thread-pool thread, and DCallback continues once the fetch returns.
				if (this.CurState == LoadState.Unload || this.CurState == LoadState.ToBeUpdated || this.CurState == LoadState.Paused)
				{
					new CourseItem.DGetUpdateUrls(this.GetUpdateUrls).BeginInvoke(new AsyncCallback(this.DCallback), null);
				}
				else
				{
					if (this.CurState == LoadState.Loading)
					{
						// If the downloader does not pause, the state and the label stay
						// unchanged.
						if (!this._DownloadFile.Pause())
						{
							return;
						}
						this.CurState = LoadState.Paused;
						this.UpdateUI();
					}
					else
					{
						if (this.CurState == LoadState.Paused)
						{
							new CourseItem.DGetUpdateUrls(this.GetUpdateUrls).BeginInvoke(new AsyncCallback(this.DCallback), null);
						}
						else
						{
							if (this.CurState == LoadState.Loaded)
							{
								// Launching waits on the account check, which may show dialogs and
								// ask the user to confirm.
								bool flag6 = !this.AccountCheck(true);
								if (!flag6)
								{
									try
									{
										string dateStr = DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
										// Encrypts a token built from the current local time; the
										// launched program receives it together with the session
										// token and the course ID, joined by hyphens.
										string tokenStr = InnerCryptHelper.Encrypt("tyg," + dateStr + ",zenvotro", "ENCRYPTION_KEY_PLACEHOLDER");
										// The text of YunBrowserName before the first underscore
										// names the install subfolder, for example "abc_x" gives
										// "abc". The executable is at download path / prefix /
										// course ID / Start.exe.
										string prefix = this.Item.YunBrowserName.Split(new char[]
										{
											'_'
										})[0];
										string fileName = System.IO.Path.Combine(Program.CurSetting.CourseDownloadPath, prefix, this.Item.ID.ToString(), "Start.exe");
										System.Diagnostics.Process.Start(fileName, string.Format("{0}-{1}-{2}", tokenStr, Program.Token, this.Item.ID));
									}
									catch
									{
										// Any launch failure marks the course outdated and starts
										// a new download at once.
										new MessageForm("该课件发生错误，请更新后重新打开！").ShowDialog();
										this.ResumeToUpdateState();
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks the course service whether this account may open the course. SUCCESS allows it, and
		/// FAIL_INSUFFICIENT reports a low balance. SUCCESS-&lt;text&gt; shows that text in a
		/// yes/no dialog, and on yes repeats the call with isQuery false. Any other reply is shown
		/// as a network problem and denies.
		/// </summary>
		private bool AccountCheck(bool isQuery)
		{
			string courseInfo = this.zenvotroService.GetCourseInfo("velmerel", Program.CurAccount.Id, this.Item.ID, isQuery, Program.CurAccount.RoleType);
			bool flag = courseInfo == "SUCCESS";
			bool result;
			if (flag)
			{
				result = true;
			}
			else
			{
				bool flag2 = courseInfo == "FAIL_INSUFFICIENT";
				if (flag2)
				{
					new MessageForm("对不起，您的余额不足！").ShowDialog();
					result = false;
				}
				else
				{
					bool flag3 = courseInfo.StartsWith("SUCCESS-");
					if (flag3)
					{
						bool flag4 = new YesNoForm(courseInfo.Split(new char[]
						{
							'-'
						})[1]).ShowDialog() == DialogResult.Yes;
						if (flag4)
						{
							result = this.AccountCheck(false);
						}
						else
						{
							result = false;
						}
					}
					else
					{
						new MessageForm("您的网络不佳，请稍候再试！！").ShowDialog();
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Saves version "0" so the next fetch reports 0 as the current version. It then re-enters
		/// the click handler, which now sees ToBeUpdated and starts the download.
		/// </summary>
		private void ResumeToUpdateState()
		{
			this.btnStart.Text = "更新";
			this.localVersion.VersionNumber = "0";
			this.CurState = LoadState.ToBeUpdated;
			RecordHelper.SaveCourseLocalVersion(this.localVersion);
			this.BtnStart_Click(null, null);
		}

		/// <summary>
		/// Must run on the UI thread; background callers reach it through DelegateUpdate. Unload
		/// and ToBeUpdated also reset the bar to 0. UnCompressing disables the button, and Loaded
		/// enables it again.
		/// </summary>
		private void UpdateUI()
		{
			if (this.CurState == LoadState.Loading)
			{
				this.btnStart.Text = "暂停";
				this.pBarDownload.Show();
			}
			else
			{
				if (this.CurState == LoadState.Paused)
				{
					this.btnStart.Text = "继续";
					this.pBarDownload.Show();
				}
				else
				{
					if (this.CurState == LoadState.Unload)
					{
						this.btnStart.Text = "下载";
						this.pBarDownload.Hide();
						this.pBarDownload.Value = 0;
					}
					else
					{
						if (this.CurState == LoadState.ToBeUpdated)
						{
							this.btnStart.Text = "更新";
							this.pBarDownload.Hide();
							this.pBarDownload.Value = 0;
						}
						else
						{
							if (this.CurState == LoadState.UnCompressing)
							{
								this.btnStart.Text = "正在安装";
								this.pBarDownload.Hide();
								this.btnStart.Enabled = false;
							}
							else
							{
								if (this.CurState == LoadState.Loaded)
								{
									this.btnStart.Enabled = true;
									this.btnStart.Text = "打开";
									this.pBarDownload.Hide();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Progress callback for CourseDownloadFile. It turns finished/total into a percentage with
		/// integer division, so 7 of 9 gives 77. When the two counts are equal, it saves the server
		/// version as the local one and deletes the downloader's .config file, ignoring a failed
		/// delete.
		/// </summary>
		private void UpdateProgress(int finishNum, int totalNum)
		{
			int barValue = 100 * finishNum / totalNum;
			this.DelegateUpdate(delegate
			{
				this.pBarDownload.Value = barValue;
			});
			if (finishNum == totalNum)
			{
				this.CurState = LoadState.Loaded;
				this.DelegateUpdate(delegate
				{
					this.UpdateUI();
				});
				// With no server version the local number becomes null, which GetUpdateUrls later
				// sends as "0".
				this.localVersion.VersionNumber = this.serverVersion?.VersionNumber;
				RecordHelper.SaveCourseLocalVersion(this.localVersion);
				string configPath = System.IO.Path.Combine(Program.CurSetting.CourseDownloadPath, this.Item.YunBrowserName.Split(new char[]
				{
					'_'
				})[0] + this.Item.ID + ".config");
				if (System.IO.File.Exists(configPath))
				{
					try
					{
						System.IO.File.Delete(configPath);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Invoke waits until the UI thread has run mi; once the main form reports it is closed,
		/// updates are dropped.
		/// </summary>
		private void DelegateUpdate(MethodInvoker mi)
		{
			if (!this.mainForm.IsFormClosed)
			{
				this.Invoke(mi);
			}
		}

		/// <summary>
		/// Runs off the UI thread. It sends the current local version ("0" when unknown) and
		/// expects a JSON array of URLs. On a null response it shows a message and leaves
		/// _UpdateUrls unchanged.
		/// </summary>
		private void GetUpdateUrls()
		{
			this._IsExecuting = true;
			string current = (this.localVersion == null || this.localVersion.VersionNumber == null) ? "0" : this.localVersion.VersionNumber;
			string urlJson = VelmeRel.ClientTools.Util.WebHelper.Get(string.Format("http://api.courses.example/Course/getlatesturls?itemid={0}&curv={1}", this.Item.ID, current));
			if (urlJson == null)
			{
				new MessageForm("对不起，您的网络连接不畅通，请稍后重试！").ShowDialog();
			}
			else
			{
				List<string> updateUrls = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(urlJson);
				this._UpdateUrls = updateUrls;
			}
		}

		/// <summary>
		/// Runs on the thread-pool thread after GetUpdateUrls has finished.
		/// </summary>
		private void DCallback(IAsyncResult ar)
		{
			if (this._UpdateUrls == null)
			{
				this._IsExecuting = false;
			}
			else
			{
				// The config file sits directly under the download path, named prefix + ID +
				// ".config"; prefix "abc" and ID 12 give "abc12.config".
				string configPath = System.IO.Path.Combine(Program.CurSetting.CourseDownloadPath, this.Item.YunBrowserName.Split(new char[]
				{
					'_'
				})[0] + this.Item.ID + ".config");
				this._DownloadFile = new CourseDownloadFile(this.Item.YunBrowserName.Split(new char[]
				{
					'_'
				})[0] + this.Item.ID, configPath, this._UpdateUrls, new Action<int, int>(this.UpdateProgress));
				// Keeps the earlier state so that a download that fails to start restores the
				// earlier label.
				LoadState previousState = this.CurState;
				this.CurState = LoadState.Loading;
				this.DelegateUpdate(delegate
				{
					this.UpdateUI();
				});
				// Only a successful start saves the server version as the target; VersionNumber
				// stays unchanged until UpdateProgress sees completion.
				if (this._DownloadFile.Start())
				{
					this.localVersion.TargetVersionNumber = this.serverVersion?.VersionNumber;
					RecordHelper.SaveCourseLocalVersion(this.localVersion);
				}
				else
				{
					this.CurState = previousState;
					this.DelegateUpdate(delegate
					{
						this.UpdateUI();
					});
				}
				this._IsExecuting = false;
			}
		}

		/// <summary>
		/// Frees the thumbnail and stops any running download. If the row later becomes visible,
		/// VisibleChanged loads the thumbnail again.
		/// </summary>
		public void ReleaseResource()
		{
			if (this.pbThumbnai.Image != null)
			{
				this.pbThumbnai.Image.Dispose();
				this.pbThumbnai.Image = null;
			}
			if (this._DownloadFile != null)
			{
				this._DownloadFile.Stop();
				this._DownloadFile = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out an 829×80 row: the thumbnail on the left, the title and introduction beside it,
		/// and the button on the right with the hidden progress bar below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.lbTitle = new Label();
			this.lbIntroduction = new Label();
			this.pbThumbnai = new PictureBox();
			this.btnStart = new CCWin.SkinControl.SkinButton();
			this.line = new CCWin.SkinControl.SkinLine();
			this.pBarDownload = new CCWin.SkinControl.SkinProgressBar();
			((System.ComponentModel.ISupportInitialize)this.pbThumbnai).BeginInit();
			base.SuspendLayout();
			this.lbTitle.Anchor = AnchorStyles.Left;
			this.lbTitle.AutoSize = true;
			this.lbTitle.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lbTitle.ForeColor = Color.SteelBlue;
			this.lbTitle.Location = new Point(105, 13);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new Size(76, 16);
			this.lbTitle.TabIndex = 6;
			this.lbTitle.Text = "课件标题";
			this.lbIntroduction.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.lbIntroduction.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lbIntroduction.ForeColor = Color.Gray;
			this.lbIntroduction.Location = new Point(105, 34);
			this.lbIntroduction.Name = "lbIntroduction";
			this.lbIntroduction.Size = new Size(608, 37);
			this.lbIntroduction.TabIndex = 7;
			this.lbIntroduction.Text = "课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...课件介绍...";
			this.pbThumbnai.Anchor = AnchorStyles.Left;
			this.pbThumbnai.Location = new Point(15, 10);
			this.pbThumbnai.Name = "pbThumbnai";
			this.pbThumbnai.Size = new Size(81, 60);
			this.pbThumbnai.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbThumbnai.TabIndex = 1;
			this.pbThumbnai.TabStop = false;
			this.btnStart.Anchor = AnchorStyles.Right;
			this.btnStart.BackColor = Color.Transparent;
			this.btnStart.BaseColor = Color.White;
			this.btnStart.BorderColor = Color.Silver;
			this.btnStart.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnStart.DownBack = null;
			this.btnStart.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btnStart.GlowColor = Color.FromArgb(9, 140, 188);
			this.btnStart.Location = new Point(727, 25);
			this.btnStart.MouseBack = null;
			this.btnStart.MouseBaseColor = Color.FromArgb(9, 140, 188);
			this.btnStart.Name = "btnStart";
			this.btnStart.NormlBack = null;
			this.btnStart.Size = new Size(83, 30);
			this.btnStart.TabIndex = 8;
			this.btnStart.Text = "打开";
			this.btnStart.UseVisualStyleBackColor = false;
			this.line.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.line.BackColor = Color.Transparent;
			this.line.LineColor = Color.Silver;
			this.line.LineHeight = 1;
			this.line.Location = new Point(0, 78);
			this.line.Name = "line";
			this.line.Size = new Size(829, 2);
			this.line.TabIndex = 9;
			this.line.Text = "skinLine1";
			this.pBarDownload.Anchor = AnchorStyles.Right;
			this.pBarDownload.Back = null;
			this.pBarDownload.BackColor = Color.Transparent;
			this.pBarDownload.BarBack = null;
			this.pBarDownload.BarGlass = false;
			this.pBarDownload.BarRadius = 1;
			this.pBarDownload.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.pBarDownload.Border = Color.Silver;
			this.pBarDownload.ForeColor = Color.Red;
			this.pBarDownload.InnerBorder = Color.FromArgb(224, 224, 224);
			this.pBarDownload.Location = new Point(727, 61);
			this.pBarDownload.Name = "pBarDownload";
			this.pBarDownload.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.pBarDownload.Size = new Size(83, 12);
			this.pBarDownload.TabIndex = 10;
			this.pBarDownload.TrackBack = Color.White;
			this.pBarDownload.TrackFore = Color.FromArgb(0, 192, 0);
			this.pBarDownload.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.pBarDownload);
			base.Controls.Add(this.line);
			base.Controls.Add(this.btnStart);
			base.Controls.Add(this.lbIntroduction);
			base.Controls.Add(this.lbTitle);
			base.Controls.Add(this.pbThumbnai);
			base.Name = "CourseItem";
			base.Size = new Size(829, 80);
			((System.ComponentModel.ISupportInitialize)this.pbThumbnai).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Parameterless delegate used only to run GetUpdateUrls asynchronously through
		/// BeginInvoke.
		/// </summary>
		private delegate void DGetUpdateUrls();
	}
}
