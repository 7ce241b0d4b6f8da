/*
 * Runs an environment check on a worker task and shows one result row per requirement in the
 * scrolling content panel. The Load handler starts a run. The worker resets the UI and reads
 * installed program names from the registry. Then, for each of six themes, it animates the
 * progress bar through AdvanceProgress, runs one check, adds a row through AddItem and counts
 * failures for the final title. UI work is marshalled with DelegateUpdate or BeginInvoke, and the
 * worker and UI threads share _CheckRun, _Progress and preBottom. Repair buttons on failing rows
 * show a message or open a download dialog, then re-check that one item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;
using VelmeRel.Client.Util;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using VelmeRel.Client.XForms.Core;
using VelmeRel.Client.XForms.Interface;
using System.Drawing;

namespace VelmeRel.Client.XForms
{
    public partial class XEnvironmentForm : BaseInnerForm
    {
        #region 变量
        /// <summary>
        /// Display data for each check; its order must match the check order in
        /// EnvironmentCheckAsync and the indices 0 to 5 used by AddEvents.
        /// </summary>
        private List<XEnvironmentTheme> _EnvirThemes;
        /// <summary>
        /// Every row built by AddItem is appended here.
        /// </summary>
        private List<XControls.XEnvironmentItem> _Items;

        private XDownloadForm fDownVC;
        private XDownloadForm fDownFlash;
        private XDownloadForm fDownAccess;

        /// <summary>
        /// Index of the next theme to show; it is advanced after each check, so row n uses
        /// _EnvirThemes[n].
        /// </summary>
        private int _FinishedNum;
        /// <summary>
        /// Fraction of the progress bar filled, from 0 to 1; the worker writes it and the bar's
        /// Paint handler reads it.
        /// </summary>
        private float _Progress;
        /// <summary>
        /// Cancel sets this to false; AdvanceProgress polls it and ends the run when it is false.
        /// </summary>
        private bool _CheckRun;
        /// <summary>
        /// Display names read from the uninstall registry key, rebuilt before each run and after
        /// each repair download.
        /// </summary>
        private List<string> _SoftwareList;
        /// <summary>
        /// Top y of the next row in the panel; it is reset to 0 at the start of each run and moved
        /// down by each row's height plus a 10-pixel gap.
        /// </summary>
        private int preBottom = 10;
        #endregion

        /// <summary>
        /// Builds the controls only: no themes are loaded and no handlers are registered, so no
        /// check starts from this constructor.
        /// </summary>
        public XEnvironmentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitRes must fill _EnvirThemes before any handler registered by
        /// RegisterEvent can start a check.
        /// </summary>
        public XEnvironmentForm(IXMain ixmain)
            : base(ixmain)
        {
            InitializeComponent();
            InitRes();
            InitUI();
            RegisterEvent();
        }
        
        #region 初始化
        private void InitRes()
        {
            // Six themes in fixed order: a process check, three installed-component checks, then
            // the recording device and playback device checks.
            _EnvirThemes = new List<XEnvironmentTheme>()
            {
                new XEnvironmentTheme(){ThemeName="360",Ico=Properties.Resources._360,Title="关闭360",Introduction="360软件对本客户端软件存在误报，影响相关模块的正常运行，使用时请先关闭360。",BtnTextRepair="修 复",BtnTextOK="已关闭✔"},
                new XEnvironmentTheme(){ThemeName="VC2015",Ico=Properties.Resources.cpp,Title="VC2015运行环境",Introduction="安装后，精准康复-言语障碍康复-言语障碍矫治（言语治疗），确保正常运行。（电脑操作系统系统建议 win7 sp3以上）",BtnTextRepair="修 复",BtnTextOK="已安装✔"},
                new XEnvironmentTheme(){ThemeName="Flash",Ico=Properties.Resources.flash,Title="Adobe Flash Player 组件",Introduction="安装后，精准康复-言语障碍康复-言语障碍矫治（言语治疗），确保正常运行。",BtnTextRepair="修 复",BtnTextOK="已安装✔"},
                new XEnvironmentTheme(){ThemeName="Access",Ico=Properties.Resources.access,Title="Access数据库引擎",Introduction="安装后，精准康复、云课件等模块可正常运行，确保正常运行。",BtnTextRepair="修 复",BtnTextOK="已安装✔"},
                new XEnvironmentTheme(){ThemeName="录音设备",Ico=Properties.Resources.recdev,Title="录音设备检测",Introduction="精准康复相关模块需要录音设备，缺少会造成程序不能正常运行。",BtnTextRepair="修 复",BtnTextOK="正常✔"},
                new XEnvironmentTheme(){ThemeName="播放设备",Ico=Properties.Resources.playdev,Title="播放设备检测",Introduction="精准康复相关模块需要播放设备，缺少会造成程序不能正常运行。",BtnTextRepair="修 复",BtnTextOK="正常✔"}
            };
            _Items = new List<XControls.XEnvironmentItem>();
        }

        private void InitUI()
        {
        }

        private void RegisterEvent()
        {
            // Each load starts a fresh run with the run flag set.
            this.Load += (s, e) =>
            {
                _CheckRun = true;
                plContent.Release();
                EnvironmentCheckAsync();
            };

            //进度条颜色
            lbProgress.Paint += (s, e) =>
                {
                    // Fills from the left in proportion to _Progress: a 1196-pixel label at 0.5
                    // gets 598 pixels drawn, and the bottom pixel row is left clear.
                    int width = (int)(lbProgress.Width * _Progress);
                    e.Graphics.FillRectangle(Brushes.OrangeRed, 0, 0, width, lbProgress.Height - 1);
                };

            this.SizeChanged += (s, e) =>
            {
                lbProgress.Invalidate();

                foreach (var item in plContent.Controls)
                {
                    var envItem = item as XControls.XEnvironmentItem;
                    if (envItem != null)
                    {
                        // Keeps rows 30 pixels narrower than the panel after a resize.
                        envItem.Width = plContent.Width - 30;
                    }
                }
                plContent.Focus();
            };

            btnCheckCancel.Click += (s, e) =>
            {
                // Only lowers the flag; a check already under way still finishes and adds its row,
                // and the worker stops at its next AdvanceProgress poll.
                _CheckRun = false;
                btnCheckCancel.Hide();
                lbTitle.ForeColor = Color.Red;
                lbTitle.Text = "检测中断，请重新检测！";
                pbLoading.Image = Properties.Resources.loading3;
            };

            btnCheckAgain.Click += (s, e) =>
            {
                // Raises the flag before starting the new worker, so its first AdvanceProgress
                // poll lets it run.
                _CheckRun = true;
                EnvironmentCheckAsync();
                btnCheckCancel.Show();
                btnCheckAgain.Hide();
            };
        }

        //检测环境
        private void EnvironmentCheckAsync()
        {
            // Runs every check off the UI thread; each DelegateUpdate blocks the worker until the
            // UI thread has applied the update, so rows appear in check order.
            Task.Factory.StartNew(() =>
            {
                Thread.CurrentThread.IsBackground = true;

                // Resets the display and layout state left by the previous run, including removing
                // old rows.
                DelegateUpdate(() =>
                {
                    lbTitle.ForeColor = Color.Black;
                    lbTitle.Text = "正在进行环境检测...";
                    pbLoading.Image = Properties.Resources.loading2;
                    plContent.ControlsClear();
                    preBottom = 0;
                    _Progress = 0;
                    btnCheckCancel.Show();
                    btnCheckAgain.Hide();
                });

                _FinishedNum = 0;
                // Counts failed checks for the closing title; for example, two missing components
                // put 2 into the red message.
                int falseNum = 0;

                // Must come before the component checks, which all search _SoftwareList.
                GetSysSoftwareList();

                // A false return means Cancel was pressed; the task then ends without the closing
                // update.
                if (!AdvanceProgress()) return;
                bool b360 = Check360();
                AddItem(_EnvirThemes[_FinishedNum++], b360);
                falseNum += b360 ? 0 : 1;

                if (!AdvanceProgress()) return;
                bool bVC2015 = CheckVC2015();
                AddItem(_EnvirThemes[_FinishedNum++], bVC2015);
                falseNum += bVC2015 ? 0 : 1;
                
                if (!AdvanceProgress()) return;
                bool bFlash = CheckFlash();
                AddItem(_EnvirThemes[_FinishedNum++], bFlash);
                falseNum += bFlash ? 0 : 1;
                
                if (!AdvanceProgress()) return;
                bool bAccess = CheckAccess();
                AddItem(_EnvirThemes[_FinishedNum++], bAccess);
                falseNum += bAccess ? 0 : 1;

                if (!AdvanceProgress()) return;
                bool bRecord = CheckRecordDevice();
                AddItem(_EnvirThemes[_FinishedNum++], bRecord);
                falseNum += bRecord ? 0 : 1;

                if (!AdvanceProgress()) return;
                bool bPlayback = CheckPlayDevice();
                AddItem(_EnvirThemes[_FinishedNum++], bPlayback);
                falseNum += bPlayback ? 0 : 1;

                // Reached only when all six checks ran; it shows Check Again and colors the title
                // by whether any check failed.
                DelegateUpdate(() =>
                {
                    pbLoading.Image = Properties.Resources.loading3;
                    btnCheckCancel.Hide();
                    btnCheckAgain.Show();
                    if (falseNum == 0)
                    {
                        lbTitle.ForeColor = Color.Green;
                        lbTitle.Text = "检测完毕，您的系统环境完全正常！";
                    }
                    else
                    {
                        lbTitle.ForeColor = Color.Red;
                        lbTitle.Text = string.Format("检测完毕，您有{0}项可修复", falseNum);
                    }
                });
            });
        }

        /// <summary>
        /// 假装检测
        /// </summary>
        private bool AdvanceProgress()
        {
            // Random.Next(20, 100) gives 20 to 99 steps, and each step adds 1/(num × 6), so one
            // call fills a sixth of the bar; with num 50, each step adds 1/300.
            var num = new Random().Next(20, 100);
            for (int i = 0; i < num; i++)
            {
                if (!_CheckRun)
                {
                    // Shown only now that this run stops, so that a check again never runs beside it.
                    DelegateUpdate(btnCheckAgain.Show);
                    return false;
                }
                _Progress += 1.0f / ((num) * _EnvirThemes.Count);
                // Clamped because float rounding over six calls can push the sum just past 1.
                if (_Progress > 1) _Progress = 1;
                // This runs on the worker: the repaint is asked of the UI thread, since on mono a control's
                // painting state touched from another thread (Invalidate, DoEvents) crashes in libgdiplus or Xlib.
                try
                {
                    lbProgress.BeginInvoke(new MethodInvoker(lbProgress.Invalidate));
                }
                catch { }
                // Paces the animation, so a call takes at least about num milliseconds.
                Thread.Sleep(1);
            }

            return true;
        }

        /// <summary>
        /// Builds and places one result row on the UI thread; hasChecked picks the OK or repair
        /// caption.
        /// </summary>
        private void AddItem(XEnvironmentTheme theme, bool hasChecked)
        {
            DelegateUpdate(() =>
            {
                // The new row sits at preBottom, 10 pixels from the left and 20 pixels narrower
                // than the panel; IndexOf gives the theme's position, which AddEvents uses to
                // choose the button behavior.
                XControls.XEnvironmentItem item = new XControls.XEnvironmentItem(theme.Ico, theme.Title, theme.Introduction)
                {
                    Location = new Point(10, preBottom),
                    Width = plContent.Width - 20,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };

                //设置事件
                AddEvents(item, _EnvirThemes.IndexOf(theme));

                item.SetChecked(hasChecked);
                item.SetText(hasChecked ? theme.BtnTextOK : theme.BtnTextRepair);
                plContent.Controls.Add(item);
                // Example: a 60-pixel row placed at 0 moves the next row to 70.
                preBottom += item.Height + 10;

                this._Items.Add(item);
                plContent.Focus();
            });
        }

        /// <summary>
        /// Binds the row's button by theme position: 0, 4 and 5 show guidance messages, and 1 to 3
        /// open a download dialog; any other index gets no handler.
        /// </summary>
        private void AddEvents(XControls.XEnvironmentItem item, int index)
        {
            if (index == 0)
            {
                item.BtnClick += () =>
                    {
                        MessageBox.Show("为了防止360误删程序重要文件，请关闭360后再使用康复软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    };
                return;
            }

            if (index == 1 || index == 2 || index == 3)
            {
                // Indexed by index - 1, so theme 1 takes the first address, theme 2 the second and
                // theme 3 the third.
                string[] urls = new string[]
                {
                    "http://downloads.example/ClientSoftware/Driver/vc2015_redist.x86.exe",
                    "http://downloads.example/ClientSoftware/Driver/flashActiveX_26.0.0.131.exe",
                    "http://downloads.example/ClientSoftware/Driver/AccessDatabaseEngine.exe"
                };

                item.BtnClick += () =>
                {
                    // ShowDialog blocks the UI thread until the dialog closes, so the re-check
                    // below runs only after that.
                    var form = new XDownloadForm(_EnvirThemes[index].Title, urls[index - 1], 1);
                    form.ShowDialog();

                    // The installer has just changed what is installed.
                    GetSysSoftwareList();
                    bool isChecked = false;
                    if (index == 1) isChecked = CheckVC2015();
                    if (index == 2) isChecked = CheckFlash();
                    if (index == 3) isChecked = CheckAccess();
                    item.SetChecked(isChecked);
                };
                return;
            }

            if (index == 4)
            {
                item.BtnClick += () =>
                    {
                        MessageBox.Show("请先连接录音设备，然后重新检测。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    };
                return;
            }

            if (index == 5)
            {
                item.BtnClick += () =>
                    {
                        MessageBox.Show("请先连接播放设备，如耳机、音箱，然后重新检测。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    };
                return;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Runs mi synchronously on the UI thread; any exception, such as one from a form whose
        /// handle no longer exists, is swallowed and that update is lost.
        /// </summary>
        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                this.Invoke(mi);
            }
            catch { }
        }

        private bool Check360()
        {
            // Passes only when ProcessHelper.Exist is false for both process names.
            return !ProcessHelper.Exist("360Safe") && !ProcessHelper.Exist("360Tray");
        }
        private bool CheckVC2015()
        {
            // Substring match over display names; Find returns null when nothing matches, so an
            // empty list fails the check.
            return _SoftwareList.Find(m => m.Contains("Microsoft Visual C++ 2015 Redistributable (x86) - 14")) != null;
        }
        private bool CheckFlash()
        {
            // Passes only when a name containing the product text also ends with "ActiveX"; other
            // matching entries do not count.
            var item = _SoftwareList.Where(m => m.Contains("Adobe Flash Player"));
            if (item == null)
            {
                return false;
            }
            foreach (var obj in item)
            {
                if (obj.EndsWith("ActiveX")) return true;
            }
            return false;
        }
        private bool CheckAccess()
        {
            return _SoftwareList.Find(m => m.Contains("Microsoft Office Access database engine 2007")) != null;
        }
        private bool CheckRecordDevice()
        {
            // Passes when at least one recording device is counted; GetDevCapsRecording returns
            // null only when the count is zero.
            return GetDevCapsRecording() != null;
        }
        private bool CheckPlayDevice()
        {
            return GetDevCapsPlayback() != null;
        }
       
        private void GetSysSoftwareList()
        {
            // A new list on each call; an exception partway leaves only the names read so far, and
            // if nothing was read the component checks fail.
            _SoftwareList = new List<string>();
            try
            {
                // On a 64-bit system this reads the Wow6432Node view, where 32-bit programs
                // register their uninstall entries.
                string key = Environment.Is64BitOperatingSystem ?
                    @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall" :
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

                RegistryKey softWareKey = Registry.LocalMachine.OpenSubKey(key);
                foreach (string subKeyName in softWareKey.GetSubKeyNames())
                {
                    RegistryKey subKey = softWareKey.OpenSubKey(subKeyName);

                    if (subKey == null) continue;

                    // Keys without a DisplayName yield the "Nothing" default and are skipped.
                    string displayName = subKey.GetValue("DisplayName", "Nothing").ToString();
                    if (displayName != "Nothing")
                    {
                        _SoftwareList.Add(displayName);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 声音设备

        #region struct

        /// <summary>
        /// Sequential layout mirrors the native capabilities structure so winmm can fill it;
        /// CharSet.Auto makes the name field wide characters on Windows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 4)]
        public struct WAVEOUTCAPS
        {
            public short wMid;
            public short wPid;
            public int vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            private string szPname;
            public uint dwFormats;
            public short wChannels;
            public short wReserved;
            public uint dwSupport;

            public override string ToString()
            {
                return string.Format("wMid:{0}|wPid:{1}|vDriverVersion:{2}|'szPname:{3}'|dwFormats:{4}|wChannels:{5}|wReserved:{6}|dwSupport:{7}", wMid, wPid, vDriverVersion, szPname, dwFormats, wChannels, wReserved, dwSupport);
            }
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 4)]
        public struct WAVEINCAPS
        {
            public short wMid;
            public short wPid;
            public int vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;

            public uint dwFormats;
            public short wChannels;
            public short wReserved;

            public override string ToString()
            {
                return string.Format("wMid:{0}|wPid:{1}|vDriverVersion:{2}|'szPname:{3}'|dwFormats:{4}|wChannels:{5}|wReserved:{6}", wMid, wPid, vDriverVersion, szPname, dwFormats, wChannels, wReserved);
            }
        }
        #endregion

        #region dll

        /// <summary>
        /// CharSet.Auto selects the wide entry point on Windows; the caller passes the struct size
        /// so the call knows how many bytes it may write.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "waveOutGetDevCaps", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern uint waveOutGetDevCaps(int hwo, ref WAVEOUTCAPS pwoc, int cbwoc);
        [DllImport("winmm.dll", EntryPoint = "waveInGetDevCaps", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern uint waveInGetDevCaps(int hwo, ref WAVEINCAPS pwic, int cbwic);
        /// <summary>
        /// Returns the number of wave output devices, or 0 when there are none.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "waveOutGetNumDevs", SetLastError = true)]
        private static extern uint waveOutGetNumDevs();
        [DllImport("winmm.dll", EntryPoint = "waveInGetNumDevs", SetLastError = true)]
        public static extern uint waveInGetNumDevs();

        /// <summary>
        /// 取得播放设备能力
        /// </summary>
        /// <returns>WAVEOUTCAPS[]</returns>
        public static WAVEOUTCAPS[] GetDevCapsPlayback()
        {
            //枚举播放设备数
            uint devNum = waveOutGetNumDevs();
            // Zero devices returns null instead of an empty array, which is what CheckPlayDevice
            // tests.
            if (devNum > 0)
            {
                WAVEOUTCAPS[] woc = new WAVEOUTCAPS[devNum];
                for (int i = 0; i < devNum; i++)
                {
                    WAVEOUTCAPS pwoc = new WAVEOUTCAPS();
                    // Device ids run from 0 to count − 1; Marshal.SizeOf gives the API the buffer
                    // size.
                    waveOutGetDevCaps(i, ref pwoc, Marshal.SizeOf(typeof(WAVEOUTCAPS)));
                    woc[i] = pwoc;
                }

                return woc;
            }

            return null;
        }

        /// <summary>
        /// 取得录音设备能力
        /// </summary>
        /// <returns>WAVEINCAPS[]</returns>
        public static WAVEINCAPS[] GetDevCapsRecording()
        {
            //枚举录音设备数
            uint devNum = waveInGetNumDevs();
            // As for playback: zero recording devices returns null, which CheckRecordDevice treats
            // as a failure.
            if (devNum > 0)
            {
                WAVEINCAPS[] wic = new WAVEINCAPS[devNum];
                for (int i = 0; i < devNum; i++)
                {
                    WAVEINCAPS pwic = new WAVEINCAPS();
                    waveInGetDevCaps(i, ref pwic, Marshal.SizeOf(typeof(WAVEINCAPS)));
                    wic[i] = pwic;
                }

                return wic;
            }

            return null;
        }
        #endregion
        #endregion
    }
}
