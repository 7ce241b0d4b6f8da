/*
 * Drives the client's main window and the forms it opens as xUnit facts, each building its own Ui
 * and acting on named controls and private fields through the static Harness helpers. Asynchronous
 * work such as login, search, download and environment checks is awaited with WaitFor on a visible
 * result. Tests share process-wide state: the current setting, account and token read through
 * Prog, and RecordHelper's files. Tests that change that state restore it in finally blocks.
 * Launched programs are checked through the start arguments that Hosts records for an executable,
 * and network loss is tested by running a step inside Losing. The last facts call RecordHelper,
 * Setting and RehabDownloadFile directly, without a window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelmeRel.Client.Core;
using VelmeRel.Client.Model;
using VelmeRel.Client.OssDownload;
using VelmeRel.Client.Util;
using VelmeRel.Client.XControls;
using VelmeRel.Client.XForms;
using VelmeRel.Dto;
using VelmeRel.Model;
using Xunit;
using static VelmeRel.Tests.Harness;

namespace VelmeRel.Tests
{
    /// <summary>
    /// The client's jobs N1–N16 (shared/JOBS.md) through the main window and what it opens, against the stand-ins,
    /// then the rules they rest on.
    /// </summary>
    public class ClientJobTests
    {
        /// <summary>
        /// xUnit creates a new instance for every fact, so Harness.Init runs before each test
        /// rather than once per class.
        /// </summary>
        public ClientJobTests()
        {
            Harness.Init();
        }

        /// <summary>
        /// Read through Prog on every access rather than cached, so each use sees the program's
        /// current setting object; tests that change DownloadFilePath through it put the old value
        /// back in finally.
        /// </summary>
        private static Setting Setting => Prog<Setting>("CurSetting");

        /// <summary>
        /// The menu label is clicked before the fMenu field is read, so the form returned is the
        /// one that click showed; N05 checks that it is visible.
        /// </summary>
        private static XMenuForm Menu(Ui ui)
        {
            Click(Ctl(ui.Main, "lbMenu"));
            return Field<XMenuForm>(ui.Main, "fMenu");
        }

        /// <summary>
        /// Tabs are switched by raising OnMouseDown on the named tab control, not by Click.
        /// </summary>
        private static void Tab(Ui ui, string tab)
        {
            Raise(Ctl(ui.Main, tab), "OnMouseDown");
        }

        /// <summary>
        /// The button's loadState enum as its name, for example "Loaded", "Loading", "ToBeUpdated"
        /// or "Unload", so tests compare plain strings.
        /// </summary>
        private static string State(Control button)
        {
            return Field<LoadState>(button, "loadState").ToString();
        }

        // Searches with the main window's search box and waits for the result page.
        private static XSearchResultForm Search(Ui ui, string key)
        {
            // The result form is taken from the main window before the search starts, and the wait
            // below watches that same instance's pbLoading.
            var search = Field<XSearchResultForm>(ui.Main, "fSearch");
            Ctl(ui.Main, "tbSearch").Text = key;
            // Enter in the search box starts the search; N10 also starts one through the lbSearch
            // label and expects the same result.
            Raise(Ctl(ui.Main, "tbSearch"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
            // The loading picture hiding is taken as the sign that the result lists are filled.
            WaitFor(() => !Ctl(search, "pbLoading").Visible, "the search for " + key);
            return search;
        }

        // Installs with a download button, waits until it is loaded, then opens.
        private static void InstallAndOpen(Control button, string what)
        {
            Click(Ctl(button, "btnInstall"));
            // Open is clicked only after the state reads Loaded, so the launch follows a finished
            // install.
            WaitFor(() => State(button) == "Loaded", what + " installed");
            Click(Ctl(button, "btnOpen"));
        }

        // The arguments of the start of exe that hold part (other tests start the same programs).
        private static string WaitForHost(string exe, string part)
        {
            // Hosts may already hold starts of the same executable from earlier tests, so part
            // (usually the token or an id) selects this test's start, and the first matching line
            // is returned.
            WaitFor(() => Hosts(exe).Any(l => l.Contains(part)), exe + " in the host log");
            return Hosts(exe).First(l => l.Contains(part));
        }

        [Fact]
        public void N01_MainWindowOpensLoggedOutWithItsPages()
        {
            using (var ui = new Ui())
            {
                // With no account, the customize page is the one shown at start, holding four
                // items.
                Form customize = Field<Form>(ui.Main, "fCustomize");
                Assert.Equal("登录", Ctl(ui.Main, "lbAccount").Text);
                Assert.True(customize.Visible);
                Assert.Equal(4, Field<List<XCustomizeItem>>(customize, "_Items").Count);
                // Switching to the message tab hides the customize page, and without a login the
                // total label asks the user to log in.
                Tab(ui, "tabMessage");
                Assert.True(Ctl(ui.Main, "plMessage").Visible);
                Assert.False(customize.Visible);
                Assert.Equal("登录后查看。", Ctl(ui.Main, "lbMessageTotal").Text);
                Click(Ctl(ui.Main, "pbClose"));
                // Closing may either dispose or only hide the main window, so both outcomes are
                // accepted.
                Assert.True(ui.Main.IsDisposed || !ui.Main.Visible);
            }
        }

        [Fact]
        public void N02_LoginChecksTheInputAndTheAccountThenShowsIt()
        {
            // The avatar is deleted first, so the File.Exists check after the login proves the
            // login fetched it again.
            string avatar = Path.Combine(RecordHelper.AvatarPath, "online01.png");
            File.Delete(avatar);
            // A remembered online02 entry exists beforehand, so the check on
            // GetAllLocalAccounts()[0] shows the new login moved to the front.
            RecordHelper.SaveAccount(new LoginAccount { LoginName = "online02" });
            using (var ui = new Ui())
            {
                ui.Modal(() => Click(Ctl(ui.Main, "lbAccount")), f =>
                {
                    Control name = Ctl(f, "tbUsername"), password = Ctl(f, "tbPassword"), tip = Ctl(f, "lbTip");
                    Action<string, string> login = (n, p) =>
                    {
                        name.Text = n;
                        password.Text = p;
                        Click(Ctl(f, "btnLogin"));
                    };
                    // An empty password is refused without the server, so its tip is asserted at
                    // once, while the refusals below need a server reply and are waited for.
                    login("online01", "");
                    Assert.Equal("帐号和密码不能为空", tip.Text);
                    login("online01", "wrong");
                    WaitFor(() => tip.Text == "帐号或密码错误！", "the wrong password refused");
                    // A valid account of the other kind is refused as well, and no current account
                    // is set by any of these failures.
                    login("patient01", "patient01pw");
                    WaitFor(() => tip.Text == "此帐号不是小小虎在线账号！", "the classic account refused");
                    Assert.Null(Prog<DtoOutAccount>("CurAccount"));
                    // The account request lost on the network is told as such, and the login can be tried again.
                    Losing("/account/", () =>
                    {
                        login("online01", "online01pw");
                        WaitFor(() => tip.Text == "您的网络不佳，请稍候再试！", "the lost account request told");
                    });
                    // The lost request left no token, so the retry below is a fresh login.
                    Assert.Null(Prog<string>("Token"));
                    login("online01", "online01pw");
                    WaitFor(() => !f.Visible, "the login");
                });
                // After the dialog closes the login has set the account, the token, the downloaded
                // avatar and the remembered account list.
                Assert.Equal("online01", Prog<DtoOutAccount>("CurAccount").LoginName);
                Assert.NotNull(Prog<string>("Token"));
                Assert.True(File.Exists(avatar));
                Assert.Equal("online01", RecordHelper.GetAllLocalAccounts()[0].LoginName);
                WaitFor(() => Ctl(ui.Main, "lbAccount").Text == "王小红", "the account shown");
                // The stand-in's avatars are Gainsboro.
                Assert.Equal(Color.Gainsboro.ToArgb(), ((Bitmap)Field<PictureBox>(ui.Main, "pbAvatar").Image).GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void N03_RememberedAccountsNewestFirstAndPickingFillsTheName()
        {
            // Saved in the order online02, online01, so newest first means online01 leads the list
            // and prefills the name box.
            RecordHelper.SaveAccount(new LoginAccount { LoginName = "online02" });
            RecordHelper.SaveAccount(new LoginAccount { LoginName = "online01" });
            using (var ui = new Ui())
            {
                ui.Modal(() => Click(Ctl(ui.Main, "lbAccount")), f =>
                {
                    Assert.Equal("online01", Ctl(f, "tbUsername").Text);
                    Click(Ctl(f, "pbArrow"));
                    // The arrow opens the history list as its own form; Single fails if none or
                    // more than one is open.
                    Form list = Application.OpenForms.OfType<XHistoryUsersForm>().Single();
                    List<Label> names = Field<List<Label>>(list, "itemlist");
                    Assert.Equal(new[] { "online01", "online02" }, names.Take(2).Select(l => l.Text));
                    // Clicking the second label puts its name into the login form's name box.
                    Click(names[1]);
                    Assert.Equal("online02", Ctl(f, "tbUsername").Text);
                });
            }
        }

        [Fact]
        public void N04_RegisterAndFindPasswordHandTheirPageToTheShell()
        {
            // Mono cannot shell-open a URL: the hand-over is seen as Process.Start's failure.
            using (var ui = new Ui())
            {
                ui.Modal(() => Click(Ctl(ui.Main, "lbAccount")), f =>
                {
                    foreach (string link in new[] { "lbRegister", "lbFindPassword" })
                    {
                        // Each link's click is expected to throw, with Process.Start in the stack
                        // trace as the proof that the page was handed over.
                        var failure = Assert.Throws<Win32Exception>(() => Click(Ctl(f, link)));
                        Assert.Contains("Process.Start", failure.StackTrace);
                    }
                });
            }
        }

        [Fact]
        public void N05_MenuOpensSettingsAboutAndTheEnvironmentPage()
        {
            using (var ui = new Ui())
            {
                XMenuForm menu = Menu(ui);
                Assert.True(menu.Visible);
                // Settings and About open modally; the empty handlers only let them appear so
                // ui.Seen records them.
                ui.Modal(() => Raise(Ctl(menu, "lbSetting"), "OnMouseUp"), f => { });
                ui.Modal(() => Raise(Ctl(menu, "lbAbout"), "OnMouseUp"), f => { });
                Raise(Ctl(menu, "lbEnvir"), "OnMouseUp");
                // Only the modal forms appear in ui.Seen, in order; the environment page opens
                // inside the main window instead and the menu hides.
                Assert.Equal(new[] { "XSettingForm", "XAboutForm" }, ui.Seen);
                Assert.True(Field<Form>(ui.Main, "fEnvironment").Visible);
                Assert.False(menu.Visible);
            }
        }

        [Fact]
        public void N06_SettingsChangeTheFolderAndResetAModule()
        {
            // The module folders are derived from DownloadFilePath, so keeping this one value is
            // enough to restore all of them in finally.
            string saved = Setting.DownloadFilePath;
            string rehab = Setting.RehabilitationDownloadPath, course = Setting.CourseDownloadPath;
            // Leftover files in both module folders, the local version file and a thumbnail let
            // the checks after the reset tell which files it removes.
            File.WriteAllText(Path.Combine(rehab, "DrSpeech-S41.tmp"), "partial");
            File.WriteAllText(Path.Combine(course, "Speech201.tmp"), "partial");
            File.WriteAllText(RecordHelper.RehabilitationLocalVersionPath, "[]");
            File.WriteAllText(Path.Combine(RecordHelper.RehabilitationThumbnailDirectoryPath, "301_rehab301.png"), "png");
            string chosen = TestEnv.NewFolder();
            // The chosen folder already holds a VelmeRel subfolder, so the second pick below can
            // select it directly.
            Directory.CreateDirectory(Path.Combine(chosen, "VelmeRel"));
            using (var ui = new Ui())
            {
                XMenuForm menu = Menu(ui);
                try
                {
                    ui.Modal(() => Raise(Ctl(menu, "lbSetting"), "OnMouseUp"), f =>
                    {
                        ui.Modal(() => Click(Ctl(f, "btnChangeDir")), browser =>
                        {
                            // The folder dialog is reached through the browser form's owner field;
                            // setting DialogResult to OK accepts the path.
                            Field<FolderBrowserDialog>(browser, "owner").SelectedPath = chosen;
                            browser.DialogResult = DialogResult.OK;
                        });
                        // Picking a folder appends a backslash and VelmeRel, so a pick of /tmp/a
                        // becomes /tmp/a\VelmeRel; the literal is used because Path.Combine would
                        // join with a slash here.
                        Assert.Equal(chosen + "\\VelmeRel", Ctl(f, "tbDirectory").Text);
                        Assert.Equal(chosen + "\\VelmeRel", RecordHelper.GetSetting().DownloadFilePath);
                        Click(Ctl(f, "btnOpen"));
                        // Mono splits the arguments as a shell does: the backslash goes.
                        Assert.Equal(chosen + "VelmeRel", WaitForHost("explorer.exe", chosen));
                        // A folder already named VelmeRel is taken as it is.
                        ui.Modal(() => Click(Ctl(f, "btnChangeDir")), browser =>
                        {
                            Field<FolderBrowserDialog>(browser, "owner").SelectedPath = Path.Combine(chosen, "VelmeRel");
                            browser.DialogResult = DialogResult.OK;
                        });
                        // The second pick already ends in VelmeRel, so it is stored unchanged with
                        // nothing appended.
                        Assert.Equal(Path.Combine(chosen, "VelmeRel"), RecordHelper.GetSetting().DownloadFilePath);
                        Click(Ctl(f, "btnDefault"));
                        // The default button sets both the text box and the saved setting back to
                        // DefaultDownloadDir.
                        Assert.Equal(RecordHelper.DefaultDownloadDir, Ctl(f, "tbDirectory").Text);
                        Assert.Equal(RecordHelper.DefaultDownloadDir, RecordHelper.GetSetting().DownloadFilePath);
                    });
                }
                finally
                {
                    // Restored here because later tests read the download folder from the same
                    // setting object.
                    Setting.DownloadFilePath = saved;
                    RecordHelper.SaveSetting(Setting);
                }

                // The reset ends in Application.Restart, which would start the test run again: the message box that
                // announces it throws instead.
                ui.Unwind = "重置成功";
                // btnRehab resets only the rehab module; the confirmation is answered and the
                // success box ends the modal chain with Unwound.
                Assert.Throws<Ui.Unwound>(() => ui.Modal(() => Raise(Ctl(menu, "lbSetting"), "OnMouseUp"), f => Click(Ctl(f, "btnRehab"))));
                // Skip(3) passes over the first settings visit and its two folder dialogs, leaving
                // the confirmation and success texts of this reset.
                Assert.Equal(new[] { "XSettingForm", "您确定重置在线康复模块？", "重置成功，点击确定重启软件！" }, ui.Seen.Skip(3));
            }
            // The rehab reset removed the rehab partial file, the rehab local version file and
            // every thumbnail, but left the course module's file in place.
            Assert.False(File.Exists(Path.Combine(rehab, "DrSpeech-S41.tmp")));
            Assert.False(File.Exists(RecordHelper.RehabilitationLocalVersionPath));
            Assert.Empty(Directory.GetFiles(RecordHelper.RehabilitationThumbnailDirectoryPath));
            Assert.True(File.Exists(Path.Combine(course, "Speech201.tmp")));

            // Resetting all modules clears each module's folder too.
            using (var ui = new Ui { Unwind = "重置成功" })
            {
                // btnAll runs the same unwinding path in a fresh window, and afterwards the course
                // file is gone as well.
                Assert.Throws<Ui.Unwound>(() => ui.Modal(() => Raise(Ctl(Menu(ui), "lbSetting"), "OnMouseUp"), f => Click(Ctl(f, "btnAll"))));
            }
            Assert.False(File.Exists(Path.Combine(course, "Speech201.tmp")));
        }

        [Fact]
        public void N07_AboutShowsTheVersion()
        {
            using (var ui = new Ui())
            {
                string version = null;
                ui.Modal(() => Raise(Ctl(Menu(ui), "lbAbout"), "OnMouseUp"), f =>
                {
                    version = Ctl(f, "lbVersion").Text;
                    Click(Ctl(f, "btnOK"));
                });
                // The version label wraps the client assembly's full version in full-width
                // parentheses after a fixed prefix.
                Assert.Equal("康复云1.0（" + typeof(XMainForm).Assembly.GetName().Version + "）", version);
            }
        }

        [Fact]
        public void N08_EnvironmentCheckAndRepairRunsTheInstaller()
        {
            using (var ui = new Ui())
            {
                Raise(Ctl(Menu(ui), "lbEnvir"), "OnMouseUp");
                Form page = Field<Form>(ui.Main, "fEnvironment");
                // The check runs in the background; its title only starts with the finished text
                // once every item is checked.
                WaitFor(() => Ctl(page, "lbTitle").Text.StartsWith("检测完毕"), "the environment check");
                // No registry entries for VC2015, Flash and Access; the native stand-in has both sound devices.
                Assert.Equal("检测完毕，您有3项可修复", Ctl(page, "lbTitle").Text);
                List<XEnvironmentItem> items = Field<List<XEnvironmentItem>>(page, "_Items");
                // Six items, and three of them report not installed, which matches the count of
                // three in the title.
                Assert.Equal(new[] { true, false, false, false, true, true }, items.Select(i => Field<bool>(Ctl(i, "btnRepair"), "_Installed")));
                // Earlier tests may already have run this installer, so its count is taken first
                // and the check below expects exactly one more start.
                int runs = Hosts("vc2015_redist.x86.exe").Count;
                // The clickable button sits inside the item's btnRepair control under the same
                // name; the download window closes by itself after the installer runs.
                ui.Modal(() => Click(Ctl(Ctl(items[1], "btnRepair"), "btnRepair")), f => WaitFor(() => !f.Visible, "the installer run and the window closed"));
                Assert.Equal(runs + 1, Hosts("vc2015_redist.x86.exe").Count);
                // The repair opened only the download window.
                Assert.Equal(new[] { "XDownloadForm" }, ui.Seen);

                // A stopped check can be run again once it has stopped, never beside it.
                Control again = Ctl(page, "btnCheckAgain");
                Click(again);
                // Cancel hides btnCheckAgain at once, and it returns only when the running check
                // has really stopped, so a second check cannot start next to the first.
                Click(Ctl(page, "btnCheckCancel"));
                Assert.False(again.Visible);
                WaitFor(() => again.Visible, "the check stopped");
                Click(again);
                WaitFor(() => Ctl(page, "lbTitle").Text.StartsWith("检测完毕"), "the check run again");
                // After the rerun there are six items, not twelve, so a new check replaces the old
                // items instead of adding to them.
                Assert.Equal(6, Ctl(page, "plContent").Controls.OfType<XEnvironmentItem>().Count());
            }
        }

        [Fact]
        public void N09_EmotionIsDownloadedUnpackedAndOpenedAfterTheLoginItNeeds()
        {
            using (var ui = new Ui())
            {
                // Index 1 of the customize items is the one tested here; its install and open go
                // through the right button.
                XCustomizeItem emotion = Field<List<XCustomizeItem>>(Field<Form>(ui.Main, "fCustomize"), "_Items")[1];
                Control button = Ctl(emotion, "btnRight");
                Click(Ctl(button, "btnInstall"));
                WaitFor(() => State(button) == "Loaded", "Emotion installed");
                // After unpacking, no Emotion.config is left in the customize folder.
                Assert.False(File.Exists(Path.Combine(Setting.CustomizeDownloadPath, "Emotion.config")));
                // GlobalFunction.CheckLogin opens the login window; the main window shows that account afterwards.
                ui.Modal(() => Click(Ctl(button, "btnOpen")), f =>
                {
                    Ctl(f, "tbUsername").Text = "online01";
                    Ctl(f, "tbPassword").Text = "online01pw";
                    Click(Ctl(f, "btnLogin"));
                    WaitFor(() => !f.Visible, "the login");
                });
                // The arguments are the token, a space, then the unpacked folder; they are read
                // after the login because the token only exists once it succeeds.
                Assert.Equal(Prog<string>("Token") + " " + Path.Combine(Setting.CustomizeDownloadPath, "Emotion"), WaitForHost("Emotion.exe", Prog<string>("Token")));
                WaitFor(() => Ctl(ui.Main, "lbAccount").Text == "王小红", "the account shown");
            }
        }

        [Fact]
        public void N10_SearchListsMatchingRehabProgramsAndCourseware()
        {
            using (var ui = new Ui())
            {
                XSearchResultForm search = Search(ui, "口部");
                Assert.True(search.Visible);
                // Only one rehab program matches, and the course bar text, including its two
                // leading spaces, reports zero courses.
                Assert.Equal(new[] { "口部运动治疗" }, Field<List<XRehabItem>>(search, "rehabItems").Select(i => i.ItemTraining.Name));
                Assert.Equal("  康复课件 搜索结果 0 项。", Ctl(search, "courseBar").Text);
                Click(Ctl(ui.Main, "lbSearch"));
                WaitFor(() => !Ctl(search, "pbLoading").Visible, "the search by button");
                // Searching again with the same key through the button still gives a single item,
                // so results replace rather than add.
                Assert.Single(Field<List<XRehabItem>>(search, "rehabItems"));
                // Spaces and commas split the key; a blank key finds nothing.
                Assert.Equal(new[] { "音位习得", "呼吸训练课件" }, Field<List<XRehabItem>>(Search(ui, "音位 ,呼吸"), "rehabItems").Select(i => i.ItemTraining.Name).Concat(Field<List<XCourseItem>>(search, "courseItems").Select(i => i.Item.Name)));
                Assert.Empty(Field<List<XCourseItem>>(Search(ui, " , "), "courseItems"));

                // Lists lost on the network give an empty page; an entry that can't be laid out leaves the page shown.
                Array.ForEach(new[] { "rehab_items", "rehab_sv", "course_items", "course_sv" }, XCache.Remove);
                // With every request lost, the rehab bar reports zero results rather than an
                // error.
                Losing("/", () => Assert.Equal("  精准康复 搜索结果 0 项。", Ctl(Search(ui, "口部"), "rehabBar").Text));
                DtoRehabilitation oral = Field<List<DtoRehabilitation>>(Server, "rehabs").First(r => r.Name == "口部运动治疗");
                List<string> zips = oral.ZipUrlList;
                // An empty zip list breaks the layout of this entry; the search must still leave
                // its content panel visible.
                oral.ZipUrlList = new List<string>();
                try
                {
                    Assert.True(Ctl(Search(ui, "口部"), "plContent").Visible);
                }
                finally
                {
                    oral.ZipUrlList = zips;
                    // Restores the entry and drops the cached list, so the last search fetches the
                    // repaired entry and finds it again.
                    XCache.Remove("rehab_items");
                }
                Assert.Single(Field<List<XRehabItem>>(Search(ui, "口部"), "rehabItems"));
            }
        }

        [Fact]
        public void N11_RehabProgramOpensWithTheLaunchTokenAndIsRated()
        {
            // The version file is removed so the install has to write it, which the check on
            // GetRehabilitationLocalVersion confirms.
            File.Delete(RecordHelper.RehabilitationLocalVersionPath);
            using (var ui = new Ui("online01"))
            {
                string token = Prog<string>("Token");
                XRehabItem item = Field<List<XRehabItem>>(Search(ui, "口部"), "rehabItems").Single();
                // One search item pairs a training program with a homework program; the homework
                // side is the right button.
                Assert.Equal("DrSpeech-S41Homework", item.ItemHomework.EName);
                InstallAndOpen(Ctl(item, "btnLeft"), "the training program");
                // The start arguments are a base64-alphabet string, the token and the program id
                // 301, joined by hyphens.
                Assert.Matches("^[A-Za-z0-9+/=]+-" + token + "-301$", WaitForHost("S41.exe", token));
                Assert.Contains(RecordHelper.GetRehabilitationLocalVersion(), v => v.ID == 301 && v.VersionNumber == "3.1.0");
                // A program gone from its folder is offered again, and its download starts from an empty bar.
                Control training = Ctl(item, "btnLeft");
                // The exe is deleted and the test waits for its process to end before clicking
                // Open again.
                File.Delete(Path.Combine(Setting.RehabilitationDownloadPath, "DrSpeech-S41", "S41.exe"));
                WaitFor(() => Process.GetProcessesByName("S41").Length == 0, "the training program ended");
                Click(Ctl(training, "btnOpen"));
                // Open on a program whose exe is gone turns the button to ToBeUpdated instead of
                // launching.
                Assert.Equal("ToBeUpdated", State(training));
                Click(Ctl(training, "btnInstall"));
                // Right after the reinstall click the progress is zero, so the bar does not
                // continue from the earlier download.
                Assert.Equal(0f, Field<float>(training, "percentage"));
                WaitFor(() => State(training) == "Loaded", "the training program downloaded again");
                // A program without a server version (the search passes none) installs, and is offered again when listed next.
                Func<int, string, VelmeRel.Dto.Client.RehabilitationVersion> version = (id, number) => new VelmeRel.Dto.Client.RehabilitationVersion { ID = id, VersionNumber = number };
                DtoRehabilitation acquisition = Field<List<DtoRehabilitation>>(Server, "rehabs").Find(r => r.ID == 311);
                // Built without versions, as a search item can be, this item must still install to
                // Loaded.
                using (var bare = new XRehabItem(acquisition, null, null))
                {
                    bare.CreateControl();
                    Click(Ctl(Ctl(bare, "btnLeft"), "btnInstall"));
                    WaitFor(() => State(Ctl(bare, "btnLeft")) == "Loaded", "the program without a server version installed");
                }
                using (var again = new XRehabItem(acquisition, null, version(311, "2.2.0")))
                {
                    // The same program, now given a version, shows as Unload and is offered for
                    // download again.
                    Assert.Equal("Unload", State(Ctl(again, "btnLeft")));
                }
                // Listed as to be updated but already at the server's newest version: the server sends no package, and each
                // button takes clicks again.
                using (var current = new XRehabItem(item.ItemTraining, version(301, "9"), version(301, "3.1.0"), item.ItemHomework, version(302, "9"), version(302, "3.1.0")))
                {
                    current.CreateControl();
                    foreach (string side in new[] { "Training", "Homework" })
                    {
                        Control button = Ctl(current, side == "Training" ? "btnLeft" : "btnRight");
                        Click(Ctl(button, "btnInstall"));
                        // Success is the button in Loading with its _IsExecuting flag cleared, so
                        // a later click is accepted.
                        WaitFor(() => State(button) == "Loading" && !Field<bool>(current, "_IsExecuting" + side), side + " with nothing to download let go");
                    }
                }

                ui.Modal(() => Raise(Ctl(item, "lbVote"), "OnMouseUp"), f =>
                {
                    // Index 3 is the fourth star, giving the score of 4 checked in the server's
                    // votes.
                    Click(Field<List<Label>>(f, "_Stars")[3]);
                    Click(Ctl(f, "btnOK"));
                    WaitFor(() => Ctl(f, "lbTip").Text == "评分成功，感谢您的评价！", "the vote");
                });
                // The vote is stored for item 301 with score 4 under the logged-in account's id.
                Assert.Contains(Field<List<TbRehabilitationVote>>(Server, "votes"), v => v.RehabItemID == 301 && v.Score == 4 && v.AccountID == 20201);
            }
        }

        [Fact]
        public void N12_CoursewareOpensStartWithTheLaunchToken()
        {
            // XCourseItem checks no balance (its AccountCheck only asks for a login), so the account stays unpaid.
            File.Delete(RecordHelper.CourseLocalVersionPath);
            using (var ui = new Ui("online02"))
            {
                XCourseItem item = Field<List<XCourseItem>>(Search(ui, "呼吸"), "courseItems").Single();
                // The install unpacks under the course folder's Speech/201, and Start.exe is
                // started from there.
                InstallAndOpen(Ctl(item, "btnInstallOrOpen"), "the courseware");
                Assert.True(File.Exists(Path.Combine(Setting.CourseDownloadPath, "Speech", "201", "Start.exe")));
                // Same argument layout as the rehab program, ending in the course id 201.
                Assert.Matches("^[A-Za-z0-9+/=]+-" + Prog<string>("Token") + "-201$", WaitForHost("Start.exe", Prog<string>("Token")));
                // A course without a server version (the search passes none) installs and opens too.
                DtoOutCourse phonation = Field<List<DtoOutCourse>>(Server, "courses").Find(c => c.ID == 202);
                using (var bare = new XCourseItem(phonation))
                {
                    bare.CreateControl();
                    InstallAndOpen(Ctl(bare, "btnInstallOrOpen"), "the courseware without a server version");
                    // The start is matched by "-202", the course id at the end of the arguments.
                    WaitForHost("Start.exe", "-202");
                }
                // Listed as to be updated but already at the server's newest version: the server sends no package, and the
                // button takes clicks again.
                using (var current = new XCourseItem(phonation, new VelmeRel.Dto.Client.CourseVersion { ID = 202, VersionNumber = "9" }, new VelmeRel.Dto.Client.CourseVersion { ID = 202, VersionNumber = "2.0.0" }))
                {
                    current.CreateControl();
                    Click(Ctl(Ctl(current, "btnInstallOrOpen"), "btnInstall"));
                    // As for rehab items, Loading with _IsExecuting cleared shows the button is
                    // free again.
                    WaitFor(() => State(Ctl(current, "btnInstallOrOpen")) == "Loading" && !Field<bool>(current, "_IsExecuting"), "the courseware with nothing to download let go");
                }
            }
        }

        [Fact]
        public void N13_MessagesMarkReadLowersTheUnreadCountAndExpandShowsThePrescription()
        {
            using (var ui = new Ui("online01"))
            {
                Tab(ui, "tabMessage");
                var tab = Field<AlvoZa.ElvaroTabBarButton>(ui.Main, "tabMessage");
                Control total = Ctl(ui.Main, "lbMessageTotal"), prescription = Ctl(ui.Main, "lbPrescription");
                // Two messages, one unread; the tab caption carries the unread count in
                // parentheses.
                Assert.Equal("共 2 条消息，未读 1 条。", total.Text);
                Assert.Equal("消息(1)", tab.Content);
                // The message with ID 1 is the unread one.
                XMessageItem unread = Ctl(ui.Main, "plMessageList").Controls.OfType<XMessageItem>().Single(m => Field<TbClientMessage>(m, "_Message").ID == 1);
                // Mouse up expands the message to show its prescription and marks it read; the
                // count and the caption update once the server answers.
                Raise(unread, "OnMouseUp");
                Assert.True(prescription.Visible);
                Assert.EndsWith("每天练习口部运动10分钟", prescription.Text);
                WaitFor(() => total.Text == "共 2 条消息，未读 0 条。", "the unread count lowered");
                Assert.Equal("消息", tab.Content);
                // A second mouse up collapses the message and hides the prescription.
                Raise(unread, "OnMouseUp");
                Assert.False(prescription.Visible);
            }
        }

        [Fact]
        public void N14_DocumentTemplateIsDownloadedAndCopiedWithATimestamp()
        {
            using (var ui = new Ui("online01"))
            {
                Tab(ui, "tabModel");
                // Three templates in two categories, each category laid out as its own XModelItem.
                Assert.Equal("共 3 个文档模板。", Ctl(ui.Main, "lbModelTotal").Text);
                List<XModelItem> categories = Ctl(ui.Main, "plModelList").Controls.OfType<XModelItem>().ToList();
                Assert.Equal(new[] { "康复计划", "评估记录" }, categories.Select(c => Field<string>(c, "_Category")));
                XModelButton plan = Field<List<XModelButton>>(categories[0], "_MBtnList")[0];
                // Every copy of the plan template in the word model folder; the copy name starts
                // with RehabPlan.
                Func<string[]> copies = () => Directory.GetFiles(RecordHelper.WordModelDirectoryPath, "RehabPlan*.doc");
                // A right click, or a press dragged off the button before its release, opens nothing.
                Raise(Ctl(plan, "btnInstall"), "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                Raise(Ctl(plan, "btnInstall"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -5, 1, 0));
                // Neither mouse up opened a window.
                Assert.Empty(ui.Seen);
                ui.Modal(() => Raise(Ctl(plan, "btnInstall"), "OnMouseUp"), f => WaitFor(() => copies().Length > 0, "the copied template"));
                // The copy is named RehabPlan followed by fourteen digits and .doc, and holds the
                // downloaded template text.
                Assert.Matches("RehabPlan\\d{14}\\.doc$", copies().Single());
                Assert.StartsWith("Stand-in document template: 个别化康复计划表", File.ReadAllText(copies()[0]));
                // A template the server does not have is reported as failed, not copied and opened.
                ui.Modal(() => new XDownloadForm("缺失", "http://download.rehab-portal.example/ClientSoftware/WordModel/Missing.doc", 2).ShowDialog(),
                    f => WaitFor(() => Ctl(f, "lbTitle").Text == "缺失 下载失败！", "the failed download"));
                // The failed download leaves no file in the word model folder.
                Assert.Empty(Directory.GetFiles(RecordHelper.WordModelDirectoryPath, "Missing*"));
                // Nine templates in a category make five rows of buttons, all inside the category.
                using (var nine = new XModelItem(Enumerable.Repeat(new VelmeRel.Client.XForms.Core.XWordModel { Title = "模板" }, 9).ToList(), "九个"))
                {
                    // The last button's bottom lies within the item's height, so the item grows to
                    // fit every row.
                    Assert.InRange(Field<List<XModelButton>>(nine, "_MBtnList").Last().Bottom, 0, nine.Height);
                }
            }
        }

        [Fact]
        public void N15_UploadedVideosListNameSizeAndDate()
        {
            using (var ui = new Ui("online01"))
            {
                Assert.Equal("共 2 个上传视频。", Ctl(ui.Main, "lbVideoTotal").Text);
                List<XFileInfoItem> rows = Ctl(ui.Main, "plVideoList").Controls.OfType<XFileInfoItem>().ToList();
                // The first row shows the name, the size in MB with one decimal, and the date and
                // time.
                Assert.Equal(new[] { "口部运动训练.mp4", "5.0MB", "2024-05-03 20:15:00" }, new[] { "lbName", "lbSize", "lbDate" }.Select(l => Ctl(rows[0], l).Text));
                // Row backgrounds alternate between white and a light grey.
                Assert.Equal(new[] { Color.White, Color.FromArgb(250, 250, 250) }, rows.Select(r => r.BackColor));
            }
        }

        /// <summary>
        /// Starts the client program in a HOME (and registry) of its own, with that download folder, against the
        /// server stand-in.
        /// </summary>
        private static Process StartClient(string home, string download)
        {
            // The setting file is written before the process starts, so the client reads this
            // download folder on startup.
            Directory.CreateDirectory(Path.Combine(home, "VelmeRel"));
            File.WriteAllText(Path.Combine(home, "VelmeRel", "Setting.tig"), JsonConvert.SerializeObject(new Setting { DownloadFilePath = download }));
            var start = new ProcessStartInfo("mono", "VelmeRel.Client.exe") { UseShellExecute = false, WorkingDirectory = Bin, RedirectStandardError = true };
            // HOME and MONO_REGISTRY_PATH point the client's files and registry into home, and
            // http_proxy routes its web requests to the harness port.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + Port;
            return Process.Start(start);
        }

        [Fact]
        public void N16_StartUpPreparesTheFoldersAndRegistryAndReportsItsFailure()
        {
            string home = TestEnv.NewFolder(), download = Path.Combine(home, "Download");
            // A program folder placed straight under the download folder, where the startup is
            // expected to move it into Rehabilitation.
            Directory.CreateDirectory(Path.Combine(download, "DrSpeech-S43"));
            File.WriteAllText(Path.Combine(download, "DrSpeech-S43", "S43.exe"), "program");
            // The registry value file of the velmerel protocol's open command, which the startup
            // writes.
            string command = Path.Combine(home, "registry", "ClassesRoot", "velmerel", "shell", "open", "command", "values.xml");
            string moved = Path.Combine(download, "Rehabilitation", "DrSpeech-S43", "S43.exe");
            using (Process client = StartClient(home, download))
            {
                try
                {
                    // The client keeps running after startup, so the test waits for both effects
                    // and then kills it in finally.
                    WaitFor(() => File.Exists(moved) && File.Exists(command) && File.ReadAllText(command).Contains("VelmeRel.Client.exe"),
                        "the registry key written and the old rehab folder moved");
                }
                finally
                {
                    client.Kill();
                }
            }
            // Startup also created the rehab thumbnail folder under home and removed the old
            // program folder.
            Assert.True(Directory.Exists(Path.Combine(home, "VelmeRel", "Rehabilitation", "Thumbnail")));
            Assert.False(Directory.Exists(Path.Combine(download, "DrSpeech-S43")));

            // A settings file without a download folder fails the start: the exception goes to the server.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // The report arrives in this process's console, possibly from another thread, so the
            // writer is swapped for a synchronized one and restored in finally.
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                // With a null download folder in the setting file the client fails and exits, and
                // the wait allows sixty seconds for that.
                using (Process broken = StartClient(TestEnv.NewFolder(), null))
                {
                    Assert.True(broken.WaitForExit(60000));
                }
                WaitFor(() => output.ToString().Contains("client exception"), "the exception report");
            }
            finally
            {
                Console.SetOut(console);
            }
            // The report names user 0, since nobody logged in, the version and the exception type.
            Assert.Contains("client exception from user 0, version 1.0.0.0: System.ArgumentNullException", output.ToString());
        }

        [Fact]
        public void SaveAndDeleteFindTheStoredAccountByLoginName()
        {
            RecordHelper.SaveAccount(new LoginAccount { LoginName = "same", Password = "old" });
            RecordHelper.SaveAccount(new LoginAccount { LoginName = "other" });
            // Saving a login name again replaces the earlier entry, puts it first and keeps one
            // copy with the new password.
            RecordHelper.SaveAccount(new LoginAccount { LoginName = "same", Password = "new" });
            List<LoginAccount> list = RecordHelper.GetAllLocalAccounts();
            Assert.Equal(new[] { "same", "other" }, list.Take(2).Select(a => a.LoginName));
            Assert.Single(list, a => a.LoginName == "same");
            Assert.Equal("new", list[0].Password);

            // Deletion matches on login name only, so a different password still removes the
            // entry.
            Assert.True(RecordHelper.DelAccount(new LoginAccount { LoginName = "same", Password = "whatever" }));
            Assert.DoesNotContain(RecordHelper.GetAllLocalAccounts(), a => a.LoginName == "same");
            // Deleting a name that is not stored still returns true and leaves the other entries.
            Assert.True(RecordHelper.DelAccount(new LoginAccount { LoginName = "nobody" }));
            Assert.Contains(RecordHelper.GetAllLocalAccounts(), a => a.LoginName == "other");
        }

        [Fact]
        public void SettingDerivesTheModuleFoldersAndIsWrittenWithDefaultsOnFirstRun()
        {
            string root = TestEnv.NewFolder();
            var setting = new Setting { DownloadFilePath = root };
            // Module paths are derived from the download folder, and reading one creates that
            // folder.
            Assert.Equal(Path.Combine(root, "Rehabilitation"), setting.RehabilitationDownloadPath);
            Assert.True(Directory.Exists(Path.Combine(root, "Rehabilitation")));
            Assert.Equal(Path.Combine(root, "WordModel"), setting.WordModelDownloadPath);
            // Only OpMode and DownloadFilePath are serialized; the derived folders are not stored.
            Assert.Equal("{\"OpMode\":0,\"DownloadFilePath\":" + JsonConvert.ToString(root) + "}", JsonConvert.SerializeObject(setting));

            // The real setting file is kept and written back in finally, since other tests read
            // it.
            string saved = File.ReadAllText(RecordHelper.SettingFilePath);
            try
            {
                File.Delete(RecordHelper.SettingFilePath);
                // With no file, GetSetting returns the default folder and writes a new file
                // holding it.
                Assert.Equal(RecordHelper.DefaultDownloadDir, RecordHelper.GetSetting().DownloadFilePath);
                Assert.Equal(RecordHelper.DefaultDownloadDir, JsonConvert.DeserializeObject<Setting>(File.ReadAllText(RecordHelper.SettingFilePath)).DownloadFilePath);
                File.WriteAllText(RecordHelper.SettingFilePath, "not json");
                // An unreadable file also yields the default, but it is left as it was, not
                // overwritten.
                Assert.Equal(RecordHelper.DefaultDownloadDir, RecordHelper.GetSetting().DownloadFilePath);
                Assert.Equal("not json", File.ReadAllText(RecordHelper.SettingFilePath));
            }
            finally
            {
                File.WriteAllText(RecordHelper.SettingFilePath, saved);
            }
        }

        [Fact]
        public void ThumbnailThatFailsToDownloadLeavesNoFileAndTheNextIsStillSaved()
        {
            string missing = "http://download.rehab-portal.example/Thumbnail/none.png", there = "http://download.rehab-portal.example/Thumbnail/rehab301.png";
            // The same pair goes to both thumbnail savers: a missing image and one the server has.
            RecordHelper.SaveAssessmentThumbnails(new List<DtoOutAssessment> { new DtoOutAssessment { ID = 90, Thumbnail = missing }, new DtoOutAssessment { ID = 91, Thumbnail = there } });
            RecordHelper.SaveRehabilitationThumbnails(new List<DtoRehabilitation> { new DtoRehabilitation { ID = 90, Thumbnail = missing }, new DtoRehabilitation { ID = 91, Thumbnail = there } });
            foreach (string folder in new[] { RecordHelper.AssessmentThumbnailDirectoryPath, RecordHelper.RehabilitationThumbnailDirectoryPath })
            {
                // Files are named by id, underscore and image name; only id 91 is saved, so the
                // failure left nothing behind and did not stop the next one.
                Assert.Equal(new[] { "91_rehab301.png" }, Directory.GetFiles(folder, "9?_*").Select(Path.GetFileName));
                // Deleted so that other tests counting thumbnails start from an empty folder.
                File.Delete(Path.Combine(folder, "91_rehab301.png"));
            }
        }

        [Fact]
        public void DownloadFolderOnAnAbsentDriveHasNoRoom()
        {
            string download = Setting.DownloadFilePath;
            // A path on a drive letter that does not exist here gives no free space, so the check
            // returns false; the path is restored in finally.
            Setting.DownloadFilePath = "Q:\\VelmeRel";
            try
            {
                Assert.False(RecordHelper.HasEnoughCapacity());
            }
            finally
            {
                Setting.DownloadFilePath = download;
            }
        }

        [Fact]
        public void DownloadResumesAfterThePackagesItsConfigCountsAndRestartsForOtherUrls()
        {
            string folder = TestEnv.NewFolder(), config = Path.Combine(folder, "item.config");
            // The first zip address of programs 301 and 311, in the server's list order.
            List<string> urls = Field<List<DtoRehabilitation>>(Server, "rehabs").Where(r => r.ID == 301 || r.ID == 311).Select(r => r.ZipUrlList[0]).ToList();
            Action<List<string>> download = list =>
            {
                // The callback reports progress; reaching 1 marks the end of every package.
                float progress = 0;
                Assert.True(new RehabDownloadFile("item", config, list, (p, s) => progress = p).Start());
                WaitFor(() => progress == 1, "the download");
            };

            // A config with the same URLs and Finished 1 makes the download skip the first package
            // and fetch only the second.
            File.WriteAllText(config, JsonConvert.SerializeObject(new { Urls = urls, Finished = 1 }));
            download(urls);
            Assert.False(Directory.Exists(Path.Combine(folder, "DrSpeech-S41")));
            Assert.True(File.Exists(Path.Combine(folder, "DrSpeech-S43", "S43.exe")));
            // The config is deleted once every package is done.
            Assert.False(File.Exists(config));

            // A config whose URLs differ from the requested list is ignored, so the single URL is
            // downloaded from the start despite Finished 1.
            File.WriteAllText(config, JsonConvert.SerializeObject(new { Urls = urls.Skip(1), Finished = 1 }));
            download(urls.Take(1).ToList());
            Assert.True(File.Exists(Path.Combine(folder, "DrSpeech-S41", "S41.exe")));
        }
    }
}
