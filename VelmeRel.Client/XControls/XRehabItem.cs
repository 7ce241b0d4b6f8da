/*
 * Shows one rehabilitation item as a row: a training package on the left button and an optional
 * homework package on the right. The constructor compares local and server version numbers to
 * choose each side's LoadState, then InitUI sets up the labels and buttons and RegisterEvent wires
 * them. A download press runs GetUpdateUrls* on a worker thread through delegate BeginInvoke. Its
 * callback DCallback* builds a RehabDownloadFile, whose progress callback updates the button and,
 * at completion, saves the server version as the local one. An open press launches the downloaded
 * executable; worker-thread UI changes go through DelegateUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelmeRel;
using VelmeRel.Client.Core;
using VelmeRel.Client.OssDownload;
using VelmeRel.Client.Properties;
using VelmeRel.Client.Util;
using VelmeRel.Client.XForms;
using VelmeRel.ClientTools.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using System.Diagnostics;

namespace VelmeRel.Client.XControls
{
    public class XRehabItem : UserControl
    {
        /// <summary>
        /// These delegate types exist only so the URL fetch can be started with BeginInvoke and
        /// followed by a completion callback.
        /// </summary>
        private delegate void DGetUpdateUrlsHomework();

        private delegate void DGetUpdateUrlsTraining();

        public DtoRehabilitation ItemTraining;

        public DtoRehabilitation ItemHomework;

        /// <summary>
        /// Local records are written back through RecordHelper after downloads; server records
        /// supply the version a download brings the item up to.
        /// </summary>
        private RehabilitationVersion localVersionTraining;

        private RehabilitationVersion serverVersionTraining;

        private RehabilitationVersion localVersionHomework;

        private RehabilitationVersion serverVersionHomework;

        /// <summary>
        /// Current state for the left button; each change is mirrored onto btnLeft with
        /// SetLoadState.
        /// </summary>
        private LoadState CurStateTraining;

        private LoadState PreStateTraining;

        private LoadState CurStateHomework;

        private LoadState PreStateHomework;

        private RehabDownloadFile _DownloadFileTraining;

        private RehabDownloadFile _DownloadFileHomework;

        /// <summary>
        /// Filled by GetUpdateUrls* from the server's JSON array and passed to RehabDownloadFile;
        /// DCallback* treats null as a failed fetch.
        /// </summary>
        private List<string> _UpdateUrlsTraining;

        private List<string> _UpdateUrlsHomework;

        /// <summary>
        /// Set at the start of GetUpdateUrls* and cleared by DCallback*; the Down handlers ignore
        /// presses while it is true.
        /// </summary>
        private bool _IsExecutingTraining;

        private bool _IsExecutingHomework;

        private IContainer components;

        private Label lbSplit;

        private PictureBox pbThumbnai;

        private Label lbName;

        private Label lbIntro;

        private Panel plLeft;

        private Panel plRight;

        private XDownloadButtonEx btnLeft;

        private XDownloadButtonEx btnRight;

        private Label lbVote;

        private Label lbPriceLeft;

        private Label lbPriceRight;

        private Label lbTipLeft;

        private Label lbTipRight;

        public XRehabItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The homework arguments are optional; when _ItemHk is null the homework state keeps the
        /// enum's default value and the right button is hidden by InitUI.
        /// </summary>
        public XRehabItem(DtoRehabilitation _Item, RehabilitationVersion _serverVersion, RehabilitationVersion _localVersion, DtoRehabilitation _ItemHk = null, RehabilitationVersion _serverVersionHk = null, RehabilitationVersion _localVersionHk = null)
        {
            this.InitializeComponent();
            this.ItemTraining = _Item;
            Console.WriteLine("[{0}]{1}:{2}", _Item.ID, _Item.EName, _Item.Name);
            this.localVersionTraining = _localVersion;
            this.serverVersionTraining = _serverVersion;
            this.ItemHomework = _ItemHk;
            this.localVersionHomework = _localVersionHk;
            this.serverVersionHomework = _serverVersionHk;
            // State rule: either version missing gives Unload; local "3" and server "3" give
            // Loaded; local "2" and server "3" give ToBeUpdated.
            if (this.localVersionTraining == null || this.serverVersionTraining == null)
            {
                this.CurStateTraining = LoadState.Unload;
            }
            else
            {
                if (this.localVersionTraining.VersionNumber == this.serverVersionTraining.VersionNumber)
                {
                    this.CurStateTraining = LoadState.Loaded;
                }
                else
                {
                    this.CurStateTraining = LoadState.ToBeUpdated;
                }
            }
            this.PreStateTraining = this.CurStateTraining;
            // A record holding only the ID is created so later progress and save code has an
            // object to write VersionNumber into.
            if (this.localVersionTraining == null)
            {
                this.localVersionTraining = new RehabilitationVersion
                {
                    ID = this.ItemTraining.ID
                };
            }
            if (this.ItemHomework != null)
            {
                if (this.localVersionHomework == null || this.serverVersionHomework == null)
                {
                    this.CurStateHomework = LoadState.Unload;
                }
                else
                {
                    if (this.localVersionHomework.VersionNumber == this.serverVersionHomework.VersionNumber)
                    {
                        this.CurStateHomework = LoadState.Loaded;
                    }
                    else
                    {
                        this.CurStateHomework = LoadState.ToBeUpdated;
                    }
                }
                this.PreStateHomework = this.CurStateHomework;
                // The homework record takes its ID from the server version, so it is only created
                // when that version exists.
                if (this.localVersionHomework == null && this.serverVersionHomework != null)
                {
                    this.localVersionHomework = new RehabilitationVersion
                    {
                        ID = this.serverVersionHomework.ID
                    };
                }
            }
            this.InitUI();
            this.RegisterEvent();
        }

        private void InitUI()
        {
            this.btnLeft.SetLoadState(this.CurStateTraining);
            this.btnRight.SetLoadState(this.CurStateHomework);
            this.lbName.Text = this.ItemTraining.Name;
            // Introduction is split on '#': for "Short#Long text" the label shows "Short" and the
            // tooltip shows "Long text". Without '#' both show the whole text. The tooltip is
            // wrapped at 50 characters.
            var desc = this.ItemTraining.Introduction.Split('#');
            this.lbIntro.Text = desc[0];
            var toolTip = new ToolTip();
            var strTip = NewlineString(desc.Length > 1 ? desc[1] : desc[0], 50);
            toolTip.SetToolTip(this.lbIntro, strTip);

            // The price is formatted with no decimals, so a Charge of 20.4 shows as 20.
            this.lbPriceLeft.Text = this.ItemTraining.Charge.ToString("0") + "云币/10分钟";

            // With no homework item, no server version for it, or no logged-in account, the right
            // button stays hidden.
            if (this.ItemHomework == null || this.serverVersionHomework == null)
            {
                this.btnRight.Hide();
            }
            else
            {
                if (Program.CurAccount == null)
                {
                    btnRight.Hide();
                }
                else
                {
                    // Role types 1 or 21 show the right price and tip labels. Role types 2 or 22
                    // hide them and use a different title. Any other role keeps the designer's
                    // empty title and hidden labels.
                    if (Program.CurAccount.RoleType == 1 || Program.CurAccount.RoleType == 21)
                    {
                        btnRight.TitleString = "康 复 作 业";
                        this.lbPriceRight.Text = this.ItemHomework.Charge.ToString("0") + "云币/10分钟";
                        this.lbPriceRight.Show();
                        this.lbTipRight.Show();
                    }
                    if (Program.CurAccount.RoleType == 2 || Program.CurAccount.RoleType == 22)
                    {
                        btnRight.TitleString = "扫 码 作 业";
                        this.lbPriceRight.Hide();
                        this.lbTipRight.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Cuts str into chunks of rownum characters, each followed by a newline. A 120-character
        /// string with rownum 50 gives chunks of 50, 50 and 20 and ends with a newline; an empty
        /// string returns empty.
        /// </summary>
        private string NewlineString(string str, int rownum)
        {
            string result = string.Empty;
            int strlen = str.Length;
            int index = 0;
            while (index < strlen)
            {
                string substr = index + rownum < strlen ? str.Substring(index, rownum) : str.Substring(index);
                result += substr + Environment.NewLine;
                index += rownum;
            }
            return result;
        }

        /// <summary>
        /// Runs on a background task so file or network access does not block the UI thread; only
        /// the PictureBox assignment is marshalled back.
        /// </summary>
        private void GetThumbnailAsync()
        {
            Task.Factory.StartNew(delegate()
            {
                Thread.CurrentThread.IsBackground = true;
                Thread.Sleep(10);
                // The cache name joins the item ID and the thumbnail URL's file name: ID 7 with a
                // URL ending "a.png" gives "7_a.png" in the thumbnail directory.
                string fname = Path.Combine(RecordHelper.RehabilitationThumbnailDirectoryPath, Convert.ToString(this.ItemTraining.ID) + "_" + Path.GetFileName(this.ItemTraining.Thumbnail));
                if (File.Exists(fname))
                {
                    this.DelegateUpdate(delegate
                    {
                        this.pbThumbnai.Image = GlobalFunction.GetBitmapFromMemery(fname);
                    });
                }
                else
                {
                    // Download errors are swallowed, so the designer's default icon stays in
                    // place.
                    try
                    {
                        WebClient wc = new WebClient();
                        wc.DownloadFile(new Uri(this.ItemTraining.Thumbnail), fname);
                        this.DelegateUpdate(delegate
                        {
                            this.pbThumbnai.Image = GlobalFunction.GetBitmapFromMemery(fname);
                        });
                    }
                    catch
                    {
                    }
                }
            });
        }

        /// <summary>
        /// Invoke runs mi synchronously on the UI thread. Any exception is swallowed, for example
        /// when the control's handle is not available.
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                base.Invoke(mi);
            }
            catch
            {
            }
        }

        /// <summary>
        /// progress runs from 0 to 1; only an exact 1f marks the download finished.
        /// </summary>
        private void UpdateProgressTraining(float progress, long speed)
        {
            this.DelegateUpdate(delegate
            {
                this.btnLeft.SetPercent(progress);
                this.btnLeft.SetText(this.GetSpeedString(speed));
            });
            if (progress == 1f)
            {
                this.CurStateTraining = LoadState.Loaded;
                this.DelegateUpdate(delegate
                {
                    this.btnLeft.SetLoadState(this.CurStateTraining);
                });
                // Copying the server version into the local record and saving it makes the next
                // construction of this row compute Loaded.
                this.localVersionTraining.VersionNumber = this.serverVersionTraining?.VersionNumber;
                RecordHelper.SaveRehabilitationLocalVersion(this.localVersionTraining);
            }
        }

        private void UpdateProgressHomework(float progress, long speed)
        {
            this.DelegateUpdate(delegate
            {
                this.btnRight.SetPercent(progress);
                this.btnRight.SetText(this.GetSpeedString(speed));
            });
            if (progress == 1f)
            {
                this.CurStateHomework = LoadState.Loaded;
                this.DelegateUpdate(delegate
                {
                    this.btnRight.SetLoadState(this.CurStateHomework);
                });
                this.localVersionHomework.VersionNumber = this.serverVersionHomework.VersionNumber;
                RecordHelper.SaveRehabilitationLocalVersion(this.localVersionHomework);
            }
        }

        private void RegisterEvent()
        {
            base.Load += delegate(object s, EventArgs e)
            {
                this.GetThumbnailAsync();
            };
            // Lays the row out from its own size. At width 1024 and height 175: lbIntro.Width is
            // 877, each panel is (877-21)/2 = 428 wide, panels start at Top 87, and each panel is
            // 69 high.
            this.SizeChanged += delegate(object s, EventArgs e)
            {
                this.pbThumbnai.Top = (this.Height - this.pbThumbnai.Height) / 2;
                this.lbIntro.Width = this.Width - 147;
                this.lbIntro.Top = 18;
                this.lbIntro.Top = this.lbName.Bottom + 7;
                this.lbIntro.Height = this.lbName.Height;
                this.plLeft.Width = (this.lbIntro.Width - 21) / 2;
                this.plRight.Left = this.plLeft.Right + 21;
                this.plRight.Width = this.plLeft.Width;
                this.plLeft.Top = this.Height / 2;
                this.plLeft.Height = this.Height / 2 - 18;
                this.plRight.Top = this.plLeft.Top;
                this.plRight.Height = this.plLeft.Height;

                // Centres the button in its panel and shifts it 10 px left. A 240x35 button in a
                // 428x69 panel lands at (84, 17).
                this.btnLeft.Location = new Point
                {
                    X = (this.plLeft.Width - this.btnLeft.Width) / 2 - 10,
                    Y = (this.plLeft.Height - this.btnLeft.Height) / 2
                };
                // Both panels share one size, so the right button can reuse the left button's
                // location.
                this.btnRight.Location = this.btnLeft.Location;
                this.lbPriceLeft.Left = this.btnLeft.Right + 5;
                this.lbPriceRight.Left = this.btnRight.Right + 5;
                this.lbTipLeft.Left = this.lbPriceLeft.Left;
                this.lbTipRight.Left = this.lbPriceRight.Left;

                this.lbVote.Top = this.lbName.Top;
                this.lbVote.Left = this.plRight.Right - this.lbVote.Width;
            };
            // Open starts the already downloaded program; Down starts or updates a download;
            // Cancel stops the active download.
            this.btnLeft.Open += delegate
            {
                this.Start(true);
            };
            this.btnRight.Open += delegate
            {
                this.Start(false);
            };
            this.btnLeft.Down += delegate
            {
                if (this._IsExecutingTraining)
                {
                    return;
                }
                else
                {
                    // The free-space check runs before any network call. On failure the button
                    // returns to ToBeUpdated so it can be pressed again.
                    if (RecordHelper.HasEnoughCapacity() == false)
                    {
                        string disk = Program.CurSetting.DownloadFilePath[0].ToString();
                        MessageBox.Show("硬盘容量不足，请确保" + disk + "盘存在5G以上的剩余空间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnLeft.SetLoadState(LoadState.ToBeUpdated);
                    }
                    else
                    {
                        DGetUpdateUrlsTraining dGetUpdateUrlsTraining = new DGetUpdateUrlsTraining(this.GetUpdateUrlsTraining);
                        // BeginInvoke runs GetUpdateUrlsTraining on a thread-pool thread;
                        // DCallbackTraining then runs on that worker thread, not the UI thread.
                        dGetUpdateUrlsTraining.BeginInvoke(new AsyncCallback(this.DCallbackTraining), null);
                    }
                }
            };
            this.btnRight.Down += delegate
            {
                if (this._IsExecutingHomework)
                {
                    return;
                }
                else
                {
                    if (RecordHelper.HasEnoughCapacity() == false)
                    {
                        string disk = Program.CurSetting.DownloadFilePath[0].ToString();
                        MessageBox.Show("硬盘容量不足，请确保" + disk + "盘存在5G以上的剩余空间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnRight.SetLoadState(LoadState.ToBeUpdated);
                    }
                    else
                    {
                        DGetUpdateUrlsHomework dGetUpdateUrlsHomework = new DGetUpdateUrlsHomework(this.GetUpdateUrlsHomework);
                        dGetUpdateUrlsHomework.BeginInvoke(new AsyncCallback(this.DCallbackHomework), null);
                    }
                }
            };
            this.btnLeft.Cancel += delegate
            {
                this._DownloadFileTraining.Stop();
            };
            this.btnRight.Cancel += delegate
            {
                this._DownloadFileHomework.Stop();
            };
            // A right click does nothing; other clicks open the vote dialog only after the login
            // check passes.
            this.lbVote.MouseUp += delegate(object s, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                {
                    return;
                }
                else
                {
                    if (GlobalFunction.CheckLogin() == false)
                    {
                        return;
                    }
                    else
                    {
                        new XVoteForm(this.ItemTraining).ShowDialog();
                    }
                }
            };
        }

        private void GetUpdateUrlsTraining()
        {
            // The flag is raised before the network call so repeat presses during the fetch are
            // ignored.
            this._IsExecutingTraining = true;
            // With no local version recorded, "0" is sent as the current version.
            string curv = (this.localVersionTraining == null || this.localVersionTraining.VersionNumber == null) ? "0" : this.localVersionTraining.VersionNumber;
            string url = string.Format("http://api.rehab-service.example/Rehabilitation/getlatesturlsandsize?itemid={0}&curv={1}", this.ItemTraining.ID, curv);
            // A null reply from WebHelper.Get is treated as a network failure; the URL list is
            // then left unchanged.
            string s = WebHelper.Get(url);
            if (s == null)
            {
                MessageBox.Show("对不起，您的网络连接不畅通，请稍后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this._UpdateUrlsTraining = JsonConvert.DeserializeObject<List<string>>(s);
            }
        }

        /// <summary>
        /// Runs on the worker thread after GetUpdateUrlsTraining returns, so UI updates go through
        /// DelegateUpdate.
        /// </summary>
        private void DCallbackTraining(IAsyncResult ar)
        {
            if (this._UpdateUrlsTraining == null)
            {
                this._IsExecutingTraining = false;
                return;
            }
            // The download keeps its config file next to the packages, named after EName plus
            // ".config".
            string configPath = Path.Combine(Program.CurSetting.RehabilitationDownloadPath, this.ItemTraining.EName + ".config");
            this._DownloadFileTraining = new RehabDownloadFile(this.ItemTraining.EName, configPath, this._UpdateUrlsTraining, new Action<float, long>(this.UpdateProgressTraining));
            this.CurStateTraining = LoadState.Loading;
            this.DelegateUpdate(delegate
            {
                this.btnLeft.SetLoadState(this.CurStateTraining);
            });
            // When Start reports failure the method returns without recording a target version.
            if (!this._DownloadFileTraining.Start())
            {
                this._IsExecutingTraining = false;
                return;
            }
            // TargetVersionNumber records which server version the started download is meant to
            // install, and it is saved right away.
            this.localVersionTraining.TargetVersionNumber = this.serverVersionTraining?.VersionNumber;
            RecordHelper.SaveRehabilitationLocalVersion(this.localVersionTraining);
            this._IsExecutingTraining = false;
        }

        /// <summary>
        /// Mirrors GetUpdateUrlsTraining for the homework item and its fields.
        /// </summary>
        private void GetUpdateUrlsHomework()
        {
            this._IsExecutingHomework = true;
            string curv = (this.localVersionHomework == null || this.localVersionHomework.VersionNumber == null) ? "0" : this.localVersionHomework.VersionNumber;
            string url = string.Format("http://api.rehab-service.example/Rehabilitation/getlatesturlsandsize?itemid={0}&curv={1}", this.ItemHomework.ID, curv);
            string s = WebHelper.Get(url);
            if (s == null)
            {
                MessageBox.Show("对不起，您的网络连接不畅通，请稍后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this._UpdateUrlsHomework = JsonConvert.DeserializeObject<List<string>>(s);
            }
        }

        /// <summary>
        /// Mirrors DCallbackTraining for the homework side, using the right button and
        /// UpdateProgressHomework.
        /// </summary>
        private void DCallbackHomework(IAsyncResult ar)
        {
            if (this._UpdateUrlsHomework == null)
            {
                this._IsExecutingHomework = false;
                return;
            }
            string configPath = Path.Combine(Program.CurSetting.RehabilitationDownloadPath, this.ItemHomework.EName + ".config");
            this._DownloadFileHomework = new RehabDownloadFile(this.ItemHomework.EName, configPath, this._UpdateUrlsHomework, new Action<float, long>(this.UpdateProgressHomework));
            this.CurStateHomework = LoadState.Loading;
            this.DelegateUpdate(delegate
            {
                this.btnRight.SetLoadState(this.CurStateHomework);
            });
            if (!this._DownloadFileHomework.Start())
            {
                this._IsExecutingHomework = false;
                return;
            }
            this.localVersionHomework.TargetVersionNumber = this.serverVersionHomework.VersionNumber;
            RecordHelper.SaveRehabilitationLocalVersion(this.localVersionHomework);
            this._IsExecutingHomework = false;
        }

        /// <summary>
        /// Returns false when not logged in, when another rehabilitation executable is running, or
        /// when launching fails; true once the process is started.
        /// </summary>
        private bool Start(bool isTraining = true)
        {
            if (GlobalFunction.CheckLogin() == false)
            {
                return false;
            }
            if (ProcessHelper.HasRehabExeRunning())
            {
                MessageBox.Show("同时只能打开一个设备，请关闭其他设备后重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            try
            {
                // The timestamp is six comma-separated fields, year down to second, which is
                // wrapped with fixed text on both sides before encryption.
                string curTime = DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
                string encrypted = InnerCryptHelper.Encrypt("tyg," + curTime + ",zenvotro", "ENCRYPTION_KEY_PLACEHOLDER");
                // The single argument is "encrypted-token-ID", joined with '-', using the ID of
                // the chosen item.
                string arg = string.Format("{0}-{1}-{2}", encrypted, Program.Token, (isTraining ? this.ItemTraining.ID : this.ItemHomework.ID));
                string eName = (isTraining ? this.ItemTraining.EName : this.ItemHomework.EName);
                // The executable name is the part of EName after its first '-'. EName "ab-Speech"
                // runs Speech.exe inside the "ab-Speech" folder under the download path.
                string exeName = eName.Split(new char[]
				{
					'-'
				})[1];
                System.Diagnostics.Process.Start(Path.Combine(Program.CurSetting.RehabilitationDownloadPath, eName, exeName + ".exe"), arg);
                return true;
            }
            catch
            {
                MessageBox.Show("该康复软件不存在，请重新下载！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.ResumeToUpdateState(isTraining);
            }
            return false;
        }

        /// <summary>
        /// Resets the chosen side to ToBeUpdated and saves VersionNumber "0", so the next fetch
        /// asks for a full package. It is called from the Open handler on the UI thread, so the
        /// button is set directly.
        /// </summary>
        private void ResumeToUpdateState(bool isTrainging = true)
        {
            if (isTrainging)
            {
                this.btnLeft.SetLoadState(LoadState.ToBeUpdated);
                this.localVersionTraining.VersionNumber = "0";
                this.CurStateTraining = LoadState.ToBeUpdated;
                RecordHelper.SaveRehabilitationLocalVersion(this.localVersionTraining);
            }
            else
            {
                this.btnRight.SetLoadState(LoadState.ToBeUpdated);
                this.localVersionHomework.VersionNumber = "0";
                this.CurStateHomework = LoadState.ToBeUpdated;
                RecordHelper.SaveRehabilitationLocalVersion(this.localVersionHomework);
            }
        }

        /// <summary>
        /// speed is bytes per second. It is reduced to whole kilobytes, and values of 1000 K or
        /// more are shown in megabytes. 2,097,152 becomes 2048 K, shown as "2.00 M/s"; 512,000
        /// becomes 500, shown as "500 K/s".
        /// </summary>
        private string GetSpeedString(long speed)
        {
            speed /= 1024L;
            if (speed >= 1000L)
            {
                return string.Format("{0} M/s", (speed / 1024f).ToString("0.00"));
            }
            return string.Format("{0} K/s", speed);
        }

        /// <summary>
        /// Releases the designer's component container before the base control disposes its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 1024x175 row. The thumbnail starts as Resources.ico_rehab until
        /// GetThumbnailAsync replaces it, and the right price and tip labels start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbSplit = new Label();
            this.lbName = new Label();
            this.lbIntro = new Label();
            this.plLeft = new Panel();
            this.lbTipLeft = new Label();
            this.lbPriceLeft = new Label();
            this.btnLeft = new XDownloadButtonEx();
            this.plRight = new Panel();
            this.lbTipRight = new Label();
            this.lbPriceRight = new Label();
            this.btnRight = new XDownloadButtonEx();
            this.pbThumbnai = new PictureBox();
            this.lbVote = new Label();
            this.plLeft.SuspendLayout();
            this.plRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).BeginInit();
            base.SuspendLayout();
            this.lbSplit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lbSplit.BackColor = Color.WhiteSmoke;
            this.lbSplit.Location = new Point(8, 174);
            this.lbSplit.Name = "lbSplit";
            this.lbSplit.Size = new Size(995, 1);
            this.lbSplit.TabIndex = 3;
            this.lbName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbName.Font = new Font("幼圆", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbName.ForeColor = Color.FromArgb(64, 64, 64);
            this.lbName.Location = new Point(119, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(721, 23);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "言语障碍测量";
            this.lbName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbIntro.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lbIntro.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbIntro.ForeColor = Color.Gray;
            this.lbIntro.Location = new Point(119, 52);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new Size(877, 23);
            this.lbIntro.TabIndex = 2;
            this.lbIntro.Text = "用于言语障碍的诊断评估指导，提供言语呼吸、发声、共鸣功能的客观测量，精准判断言语障碍的类型及程度，并制定合理的矫治方案。";
            this.lbIntro.TextAlign = ContentAlignment.MiddleLeft;
            this.plLeft.BackColor = Color.WhiteSmoke;
            this.plLeft.Controls.Add(this.lbTipLeft);
            this.plLeft.Controls.Add(this.lbPriceLeft);
            this.plLeft.Controls.Add(this.btnLeft);
            this.plLeft.Location = new Point(119, 86);
            this.plLeft.Name = "plLeft";
            this.plLeft.Size = new Size(421, 70);
            this.plLeft.TabIndex = 4;
            this.lbTipLeft.AutoSize = true;
            this.lbTipLeft.BackColor = Color.Transparent;
            this.lbTipLeft.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbTipLeft.ForeColor = Color.Gray;
            this.lbTipLeft.Location = new Point(304, 18);
            this.lbTipLeft.Name = "lbTipLeft";
            this.lbTipLeft.Size = new Size(56, 17);
            this.lbTipLeft.TabIndex = 2;
            this.lbTipLeft.Text = "会员价：";
            this.lbTipLeft.TextAlign = ContentAlignment.BottomLeft;
            this.lbPriceLeft.AutoSize = true;
            this.lbPriceLeft.BackColor = Color.Transparent;
            this.lbPriceLeft.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbPriceLeft.ForeColor = Color.Gray;
            this.lbPriceLeft.Location = new Point(304, 36);
            this.lbPriceLeft.Name = "lbPriceLeft";
            this.lbPriceLeft.Size = new Size(89, 17);
            this.lbPriceLeft.TabIndex = 1;
            this.lbPriceLeft.Text = "20云币/10分钟";
            this.lbPriceLeft.TextAlign = ContentAlignment.BottomLeft;
            this.btnLeft.Anchor = AnchorStyles.None;
            this.btnLeft.BackColor = Color.Transparent;
            this.btnLeft.Location = new Point(61, 18);
            this.btnLeft.Margin = new Padding(4);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new Size(240, 35);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.TitleString = "专 用 软 件";
            this.plRight.BackColor = Color.WhiteSmoke;
            this.plRight.Controls.Add(this.lbTipRight);
            this.plRight.Controls.Add(this.lbPriceRight);
            this.plRight.Controls.Add(this.btnRight);
            this.plRight.Location = new Point(590, 86);
            this.plRight.Name = "plRight";
            this.plRight.Size = new Size(406, 70);
            this.plRight.TabIndex = 5;
            this.lbTipRight.AutoSize = true;
            this.lbTipRight.BackColor = Color.Transparent;
            this.lbTipRight.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbTipRight.ForeColor = Color.Gray;
            this.lbTipRight.Location = new Point(304, 18);
            this.lbTipRight.Name = "lbTipRight";
            this.lbTipRight.Size = new Size(56, 17);
            this.lbTipRight.TabIndex = 3;
            this.lbTipRight.Text = "会员价：";
            this.lbTipRight.TextAlign = ContentAlignment.BottomLeft;
            this.lbTipRight.Visible = false;
            this.lbPriceRight.AutoSize = true;
            this.lbPriceRight.BackColor = Color.Transparent;
            this.lbPriceRight.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbPriceRight.ForeColor = Color.Gray;
            this.lbPriceRight.Location = new Point(304, 36);
            this.lbPriceRight.Name = "lbPriceRight";
            this.lbPriceRight.Size = new Size(82, 17);
            this.lbPriceRight.TabIndex = 2;
            this.lbPriceRight.Text = "5云币/10分钟";
            this.lbPriceRight.TextAlign = ContentAlignment.BottomLeft;
            this.lbPriceRight.Visible = false;
            this.btnRight.Anchor = AnchorStyles.None;
            this.btnRight.BackColor = Color.Transparent;
            this.btnRight.Location = new Point(61, 18);
            this.btnRight.Margin = new Padding(4);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new Size(240, 35);
            this.btnRight.TabIndex = 1;
            this.btnRight.TitleString = "";
            this.pbThumbnai.Image = Resources.ico_rehab;
            this.pbThumbnai.Location = new Point(20, 52);
            this.pbThumbnai.Name = "pbThumbnai";
            this.pbThumbnai.Size = new Size(70, 70);
            this.pbThumbnai.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbThumbnai.TabIndex = 0;
            this.pbThumbnai.TabStop = false;
            this.lbVote.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.lbVote.Cursor = Cursors.Hand;
            this.lbVote.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbVote.ForeColor = Color.SteelBlue;
            this.lbVote.Location = new Point(952, 14);
            this.lbVote.Name = "lbVote";
            this.lbVote.Size = new Size(44, 23);
            this.lbVote.TabIndex = 6;
            this.lbVote.Text = "评分";
            this.lbVote.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.lbVote);
            base.Controls.Add(this.plRight);
            base.Controls.Add(this.plLeft);
            base.Controls.Add(this.lbSplit);
            base.Controls.Add(this.lbIntro);
            base.Controls.Add(this.lbName);
            base.Controls.Add(this.pbThumbnai);
            base.Name = "XRehabItem";
            base.Size = new Size(1024, 175);
            this.plLeft.ResumeLayout(false);
            this.plLeft.PerformLayout();
            this.plRight.ResumeLayout(false);
            this.plRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnai)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
