using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using VelmeRel.Client.Controls;
using VelmeRel.Client.Core;
using VelmeRel.Client.Forms;
using VelmeRel.Client.Model;
using VelmeRel.Client.OssDownload;
using VelmeRel.Client.Util;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using Xunit;
using static VelmeRel.Tests.Harness;

namespace VelmeRel.Tests
{
    /// <summary>
    /// The classic client's jobs O1–O11 (shared/JOBS.md) through LoginForm and the MainForm it opens, then the rules
    /// they rest on. Billing stays unpaid for patient01; only the paid assessment test credits parent01.
    /// </summary>
    public class ClassicJobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Harness.Init runs before every test in
        /// this class.
        /// </summary>
        public ClassicJobTests()
        {
            Harness.Init();
        }

        /// <summary>
        /// Read through Prog on each use, so it always gives the program's current setting object;
        /// Classic and some tests change DownloadFilePath on it, and the module paths used below
        /// follow that change.
        /// </summary>
        private static Setting Setting => Prog<Setting>("CurSetting");

        /// <summary>
        /// The lock a download worker takes for its .config file before it starts: held by a test, the worker waits,
        /// so the download can be paused or queued behind it.
        /// </summary>
        private static object DownloadLock(string config)
        {
            // The private static _Locks dictionary is taken by reflection; locking it while
            // reading or adding keeps the dictionary consistent with other threads that use it.
            var locks = (Dictionary<string, object>)typeof(PackageDownloadFile).GetField("_Locks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (locks)
            {
                // Keyed by the full path in lower case, so a relative path or a different letter
                // case of the same config file maps to the same entry.
                string id = Path.GetFullPath(config).ToLowerInvariant();
                if (!locks.TryGetValue(id, out object key))
                {
                    // A missing entry is created here, so a test that locks before the worker
                    // starts shares one object with that worker.
                    locks[id] = key = new object();
                }
                return key;
            }
        }

        [Fact]
        public void O01_UpdateCheckStartsUpdateOnlyForANewerVersion()
        {
            using (var c = new Classic())
            {
                Assert.Equal("当前为最新版本，版本号1.0.0.0", Ctl(c.Login, "lbBottomInfo").Text);
                Assert.True(Ctl(c.Login, "lbLogin").Enabled);
                Assert.Empty(c.Hosts("update.exe"));
            }

            // A newer version ends the client by killing every process of its name (in-process: the test runner), so
            // the client runs on its own, from a folder with an older version.tig.
            string dir = TestEnv.NewFolder(), home = TestEnv.NewFolder();
            File.Copy(Path.Combine(Bin, "update.exe"), Path.Combine(dir, "update.exe"));
            File.WriteAllBytes(Path.Combine(dir, "version.tig"), Encoding.ASCII.GetBytes("{\"VersionNumber\":\"0.9.0.0\"}").Select(b => (byte)(b + 12)).ToArray());
            Directory.CreateDirectory(Path.Combine(home, "VelmeRel"));
            File.Copy(RecordHelper.SettingFilePath, Path.Combine(home, "VelmeRel", "Setting.tig"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "VelmeRel.Client.exe") + "\" classic") { UseShellExecute = false, WorkingDirectory = dir };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + Port;
            using (Process client = Process.Start(start))
            {
                // Given 90 seconds to end; a client still running is killed so it does not outlive
                // the test run.
                if (!client.WaitForExit(90000))
                {
                    client.Kill();
                    Assert.Fail("the client did not end");
                }
            }
            // The updater may log after the client has gone: the log is read once it holds a whole line.
            string log = Path.Combine(home, "VelmeRel", "hosts.log");
            WaitFor(() => File.Exists(log) && File.ReadAllText(log).EndsWith("\n"), "update.exe started");
            Assert.Equal(new[] { "update.exe velmerel" }, File.ReadAllLines(log));
        }

        [Fact]
        public void O02_LoginRefusesBadInputAndClientAccountsThenRemembersAndLogsInAutomatically()
        {
            using (var c = new Classic())
            {
                Control info = Ctl(c.Login, "lbBottomInfo");
                // An empty password is refused before any request, with the empty-field message.
                c.SignIn("patient01", "");
                Assert.Equal("帐号或密码不能为空！", info.Text);
                c.SignIn("patient01", "wrong");
                Assert.Equal("帐号或密码错误！", info.Text);
                // With requests under "/" lost, the sign-in ends on the network message instead of
                // the wrong-password one.
                Losing("/", () => c.SignIn("patient01", "patient01pw"));
                Assert.Equal("您的网络不佳，请稍候再试！", info.Text);
                // The same when the token comes but the account does not; the window can be used again.
                info.Text = "";
                Losing("/account/", () => c.SignIn("patient01", "patient01pw"));
                Assert.Equal("您的网络不佳，请稍候再试！", info.Text);
                Assert.True(Ctl(c.Login, "lbLogin").Enabled);
                // A client account is told so; the notice page then goes to the shell, which mono cannot open.
                Assert.Throws<Win32Exception>(() => c.SignIn("online01", "online01pw"));
                // The account-type notice is the only modal text seen, and no main window opens
                // for this account.
                Assert.Equal(new[] { "您好，你的帐号是“小小虎在线”类型账号，请下载最新小小虎在线客户端登录！" }, c.Seen);
                Assert.Null(c.Main);

                // Checked after the name is in: a new name brings that account's remembered choices.
                Ctl(c.Login, "stbUsername").Text = "patient01";
                Field<CheckBox>(c.Login, "chkAutoLogin").Checked = true;
                MainForm main = c.SignIn("patient01", "patient01pw");
                Assert.False(c.Login.Visible);
                Assert.Equal("TigerMainForm", main.Text);
                Assert.Equal("张小明", Ctl(main, "lbAccount").Text);
                // The login records the account's four assessment items, which RecordHelper now
                // returns in this order.
                Assert.Equal(new[] { "呼吸功能评估", "发声功能评估", "听觉察知评估", "认知能力评估" }, RecordHelper.GetAssessmentItems().Select(a => a.Name));
                LoginAccount saved = RecordHelper.GetAllLocalAccounts().Single();
                Assert.True(saved.RememberPassword && saved.AutoLogin);
                // The remembered password is kept, but not in its typed form.
                Assert.NotEqual("patient01pw", saved.Password);

                // The same-account probe: MainForm takes "ask:0" (its answer goes out through SendMessage, which the
                // native stand-in does not deliver); LoginForm counts an answer naming the login it tries.
                Probe(main, "ask:0", c.Login.Handle);
                Probe(c.Login, "answer:PATIENT01", main.Handle);
                // The answer names PATIENT01 in upper case while the login tries patient01, and it
                // still counts.
                Assert.True(Field<bool>(c.Login, "HasCurAccountLogged"));

                main.Dispose();
                var again = new LoginForm();
                again.Show();
                // A new login window fills in the remembered password for the remembered account.
                Assert.Equal("patient01pw", Ctl(again, "stbPassword").Text);
                // The first login window logs in automatically too when its one check came after the box was ticked:
                // the main window read is the one this login window opened.
                Func<MainForm> opened = () => Application.OpenForms.OfType<MainForm>().SingleOrDefault(f => !f.IsDisposed && Field<LoginForm>(f, "loginForm") == again);
                WaitFor(() => opened() != null, "the automatic login");
                Assert.Equal("张小明", Ctl(opened(), "lbAccount").Text);
            }
        }

        /// <summary>
        /// Hands a window WM_COPYDATA as another window's SendMessage would.
        /// </summary>
        private static void Probe(Form to, string text, IntPtr from)
        {
            // The block is sized for one DataStruct; cbData counts the text's bytes in the default
            // encoding plus one for the closing zero, e.g. "ask:0" gives 5 + 1 = 6.
            IntPtr block = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DataStruct)));
            Marshal.StructureToPtr(new DataStruct { dwData = from, lpData = text, cbData = Encoding.Default.GetBytes(text).Length + 1 }, block, false);
            // 0x4A is the WM_COPYDATA number; DefWndProc is protected, hence the reflective call,
            // with the sender's handle carried in dwData.
            to.GetType().GetMethod("DefWndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(to, new object[] { Message.Create(to.Handle, 0x4A, IntPtr.Zero, block) });
            // DestroyStructure frees the string marshalled for lpData; it must run before
            // FreeHGlobal, which frees only the block itself.
            Marshal.DestroyStructure(block, typeof(DataStruct));
            Marshal.FreeHGlobal(block);
        }

        [Fact]
        public void O03_RememberedAccountIsPickedAndDeletedAfterConfirming()
        {
            using (var c = new Classic(remembered: new[] { "parent01", "patient01" }))
            {
                Control name = Ctl(c.Login, "stbUsername");
                // Of the two remembered accounts, the name box starts with patient01, the second
                // one saved.
                Assert.Equal("patient01", name.Text);
                Func<List<LoginUserItem>> list = () =>
                {
                    // Each call clicks the arrow again and reads the item list of the one
                    // undisposed UserListForm, so each deletion below acts on a fresh list.
                    Click(Ctl(c.Login, "pbArrow"));
                    return Field<List<LoginUserItem>>(Application.OpenForms.OfType<UserListForm>().Single(f => !f.IsDisposed), "itemlist");
                };
                // Each account has a separator line in the pixel row below it.
                List<LoginUserItem> items = list();
                Assert.All(items, i => Assert.Contains(i.Parent.Controls.OfType<Label>(), l => l.Top == i.Bottom && l.Height == 1));
                // items[1] is parent01, so the list shows patient01 first; picking an item fills
                // the name box and closes the list.
                Click(items[1]);
                Assert.Equal("parent01", name.Text);
                Assert.Empty(Application.OpenForms.OfType<UserListForm>());

                // Refusing the confirmation keeps both accounts; the second attempt, confirmed,
                // removes patient01, and both attempts asked the same question.
                c.Modal(() => Click(list()[0].pbClose), f => Click(Ctl(f, "btnNo")));
                Assert.Equal(2, RecordHelper.GetAllLocalAccounts().Count);
                c.Modal(() => Click(list()[0].pbClose), f => Click(Ctl(f, "btnOK")));
                Assert.Equal(new[] { "确定删除patient01的登录信息？", "确定删除patient01的登录信息？" }, c.Seen);
                Assert.Equal(new[] { "parent01" }, RecordHelper.GetAllLocalAccounts().Select(a => a.LoginName));
                // With patient01 deleted, the name box moves to the one account left.
                Assert.Equal("parent01", name.Text);
            }
        }

        [Fact]
        public void O04_RegisterAndFindPasswordHandTheirPageToTheShell()
        {
            // Mono cannot shell-open a URL: the hand-over is seen as Process.Start's failure.
            using (var c = new Classic())
            {
                foreach (string link in new[] { "lbRegister", "lbFindPassword" })
                {
                    // Process.Start in the stack trace shows that the failure came from the
                    // hand-over to the shell.
                    Assert.Contains("Process.Start", Assert.Throws<Win32Exception>(() => Click(Ctl(c.Login, link))).StackTrace);
                }
            }
        }

        [Fact]
        public void O05_MainWindowEntriesOpenOneWindowOfEachModuleAndTheMenu()
        {
            using (var c = new Classic("patient01"))
            {
                var entries = new Dictionary<string, Type>
                {
                    { "lbAssessment", typeof(AssessmentForm) }, { "lbCourse", typeof(CourseForm) },
                    { "lbRehabilitation", typeof(RehabilitationForm) }, { "lbYundesktop", typeof(YundesktopForm) }
                };
                foreach (var entry in entries)
                {
                    Func<Form> open = () =>
                    {
                        Click(Ctl(c.Main, entry.Key));
                        return Application.OpenForms.OfType<InnerBaseForm>().Single(f => f.GetType() == entry.Value);
                    };
                    Form first = open();
                    // Clicking an entry again gives the same window, and Single proves that only
                    // one window of that type is open.
                    Assert.Same(first, open());
                }
                Form course = Application.OpenForms.OfType<CourseForm>().Single();
                Click(Ctl(course, "pbClose"));
                // Its close button disposes the course window, so the next click builds a new one.
                Assert.True(course.IsDisposed);
                Assert.NotSame(course, c.Open<CourseForm>("lbCourse"));
                // All four module windows are open together; the menu opens over them.
                Assert.Equal(4, Application.OpenForms.OfType<InnerBaseForm>().Count());
                Assert.True(c.Menu().Visible);
            }
        }

        [Fact]
        public void O06_MenuOpensSettingsAboutAndTheActivatorThenChangesUserAndExits()
        {
            using (var c = new Classic("patient01"))
            {
                c.Modal(() => Click(Ctl(c.Menu(), "lbSetting")), f => { });
                c.Modal(() => Click(Ctl(c.Menu(), "lbAbout")), f => { });
                // The settings and about windows are recorded by their type names, in the order
                // they opened.
                Assert.Equal(new[] { "SettingForm", "XAboutForm" }, c.Seen);

                // No dongle driver here: it is installed first, the activator started when the installer ends.
                Assert.Equal("", c.WaitForHost("Start.exe", () => Click(Ctl(c.Menu(), "lbActive"))));
                // The driver installer ran with -i before the activator.
                Assert.Equal(new[] { "-i" }, c.Hosts("haspdinst.exe"));

                MainForm main = c.Main;
                Click(Ctl(c.Menu(), "lbChangeUser"));
                // Changing user disposes the main window and shows the same login window again.
                WaitFor(() => main.IsDisposed && c.Login.Visible, "the login window again");
                main = c.SignIn("patient01", "patient01pw");
                Click(Ctl(c.Menu(), "lbExit"));
                // Exit disposes both the main and the login window and leaves no form open.
                Assert.True(main.IsDisposed && c.Login.IsDisposed);
                Assert.Empty(Application.OpenForms);
            }
        }

        private static AssessmentForm Assessments(Classic c)
        {
            var form = c.Open<AssessmentForm>("lbAssessment");
            // Waits until at least one item is listed and the loading picture is hidden.
            WaitFor(() => Ctl(form, "plContent").Controls.OfType<AssessmentItem>().Any() && !Ctl(form, "pbLoading").Visible, "the assessments");
            return form;
        }

        private static void Install(AssessmentItem item)
        {
            Control start = Ctl(item, "btnStart");
            Assert.Equal("下载", start.Text);
            Click(start);
            WaitFor(() => start.Text == "开始评估", "the assessment installed");
            Assert.True(File.Exists(Path.Combine(Setting.AssessmentDownloadPath, item.Item.Uid, "Start.exe")));
        }

        [Fact]
        public void O07_AssessmentsListInstallUploadAndRegisterButStopAtTheUnpaidBalance()
        {
            string camera = Path.Combine(RecordHelper.AssessmentDirectoryPath, "camera.ini");
            // Deleted first, so the camera.ini checked at the end must have been written during
            // this test.
            File.Delete(camera);
            using (var c = new Classic("patient01"))
            {
                AssessmentForm form = Assessments(c);
                Func<IEnumerable<string>> shown = () => Ctl(form, "plContent").Controls.OfType<AssessmentItem>().Select(i => i.Item.ThirdLevelName);
                Assert.Equal(new[] { "呼吸功能评估", "发声功能评估" }, shown());
                // Rows are as wide before any resize as after one.
                Assert.All(Field<List<AssessmentItem>>(form, "itemList"), i => Assert.Equal(Ctl(form, "plContent").Width - 40, i.Width));
                AssessmentItem item = Field<List<AssessmentItem>>(form, "itemList")[0];
                // School 10147 is one of the three with local upload.
                Assert.True(Ctl(item, "btnUpload").Visible);
                // A package that does not unpack installs nothing: the item is to be downloaded again.
                AssessmentVersion server = Field<AssessmentVersion>(item, "serverVersion");
                string package = server.DownloadUrl;
                // That path answers JSON, not a zip, so the download succeeds but the unpack
                // fails.
                server.DownloadUrl = "http://api.cloud-service.example/assessment/version";
                Click(Ctl(item, "btnStart"));
                WaitFor(() => c.Seen.Count == 1, "the failed install");
                Assert.True(Ctl(item, "btnStart").Enabled);
                // The failed install leaves no local version record.
                Assert.Empty(RecordHelper.GetAssessmentLocalVersion());
                server.DownloadUrl = package;
                Install(item);
                c.Modal(() => Click(Ctl(item, "btnStart")), f => { });
                // For an unpaid account, starting the installed item shows the balance message and
                // starts no program.
                Assert.Empty(c.Hosts("Start.exe"));

                string result = Path.Combine(TestEnv.NewFolder(), "result.dat");
                File.WriteAllText(result, "assessment result");
                c.Modal(() => Click(Ctl(item, "btnUpload")), f =>
                {
                    Ctl(f, "tbFile").Text = result;
                    Click(Ctl(f, "btnUpload"));
                    WaitFor(() => f.IsDisposed || !f.Visible, "the upload");
                });
                // The messages come in the order of the steps: failed install, unpaid start, the
                // upload window, then the upload result.
                Assert.Equal(new[] { "安装失败，请重新下载！", "您的余额不足！", "UploadForm", "上传成功！" }, c.Seen);

                Click(Ctl(form, "lbGroupItem2"));
                Assert.Equal(new[] { "听觉察知评估" }, shown());
                // The record link goes to the shell, which mono cannot open.
                Assert.Throws<Win32Exception>(() => Click(Ctl(form, "llbRecord")));
                WaitFor(() => c.Hosts("Regsvr32.exe").Count == 2 && File.Exists(camera) && File.ReadAllText(camera).Contains("Num="), "the components registered and the cameras counted");
                // The two registrations may be logged in either order; sorted by length, "/s
                // VideoDll/videocap.ocx" (24 characters) comes before "/s VideoDll/viscomtran.dll"
                // (26).
                Assert.Equal(new[] { "/s VideoDll/videocap.ocx", "/s VideoDll/viscomtran.dll" }, c.Hosts("Regsvr32.exe").OrderBy(a => a.Length));
                // Line endings are dropped first, so the file matches with either \r\n or \n; Num
                // holds one or more digits.
                Assert.Matches("^\\[TigerData\\]\n;系统控制文件\n\nNum=\\d+\n$", File.ReadAllText(camera).Replace("\r", ""));
            }
        }

        [Fact]
        public void O07_PaidAssessmentStartsItsProgramWithTheAccount()
        {
            using (var c = new Classic("parent01"))
            {
                Server.Credit(20102);
                AssessmentItem item = Field<List<AssessmentItem>>(Assessments(c), "itemList")[0];
                // This account's school has no local upload, so the upload button stays hidden.
                Assert.False(Ctl(item, "btnUpload").Visible);
                Install(item);
                string args = c.WaitForHost("Start.exe", () => Click(Ctl(item, "btnStart")));
                // The arguments are a run of base64 characters, then -20102-101-, and they end
                // with the path of ALiYunOssUpload.exe.
                Assert.Matches("^[A-Za-z0-9+/=]+-20102-101-.*ALiYunOssUpload\\.exe$", args);
                Assert.Empty(c.Seen);
                // Its program gone, the item that was first installed here says so and installs it again.
                File.Delete(Path.Combine(Setting.AssessmentDownloadPath, item.Item.Uid, "Start.exe"));
                Click(Ctl(item, "btnStart"));
                WaitFor(() => Ctl(item, "btnStart").Text == "开始评估", "the assessment installed again");
                // With Start.exe deleted, clicking start shows the program-missing message and
                // installs the item again.
                Assert.Equal(new[] { "该评估软件不存在，点击确定重新下载！" }, c.Seen);
            }
        }

        [Fact]
        public void O08_CoursewareDownloadsPausesResumesUpdatesAndStopsAtTheUnpaidCourseService()
        {
            using (var c = new Classic("patient01"))
            {
                // A local 1.0.0 for 202 is older than the server's version, so its button offers
                // an update.
                RecordHelper.SaveCourseLocalVersion(new CourseVersion { ID = 202, VersionNumber = "1.0.0" });
                // 203 has its newest version here but none on the server's list.
                RecordHelper.SaveCourseServerVersion(RecordHelper.GetCourseServerVersion().Where(v => v.ID != 203).ToList());
                RecordHelper.SaveCourseLocalVersion(new CourseVersion { ID = 203, VersionNumber = "1.3.0" });
                var form = c.Open<CourseForm>("lbCourse");
                WaitFor(() => Ctl(form, "plTop").Visible, "the courseware");
                Control content = Ctl(form, "plContent"), sub = Ctl(form, "plSubClass");
                Func<IEnumerable<string>> shown = () => content.Controls.OfType<CourseItem>().Select(i => i.Item.Name);
                Assert.Equal(new[] { "呼吸训练课件", "发声训练课件" }, shown());
                List<CourseItem> items = Field<List<CourseItem>>(form, "itemList");
                Control download = Ctl(items[0], "btnStart"), update = Ctl(items[1], "btnStart");
                Assert.Equal(new[] { "下载", "更新" }, new[] { download.Text, update.Text });

                // While the test holds the worker's lock, the download shows 暂停 but does not move,
                // so clicking again can pause it before it ends.
                lock (DownloadLock(Path.Combine(Setting.CourseDownloadPath, "Speech201.config")))
                {
                    Click(download);
                    // _IsExecuting false means the click has been handled, so the second click is
                    // taken as a pause.
                    WaitFor(() => download.Text == "暂停" && !Field<bool>(items[0], "_IsExecuting"), "the download started");
                    Click(download);
                    Assert.Equal("继续", download.Text);
                }
                // One at a time: two downloads ending together may each save the versions file over the other's.
                foreach (var (item, id, version) in new[] { (items[0], 201, "2.0.1"), (items[1], 202, "2.0.0") })
                {
                    Control button = Ctl(item, "btnStart");
                    // For 201 this click continues the paused download; for 202 it runs the
                    // update.
                    Click(button);
                    // The versions file is read once the download has ended: its worker saves the file after showing
                    // 打开, and a read at that moment makes that write fail.
                    WaitFor(() => button.Text == "打开" && !Field<bool>(item, "_IsExecuting") && !Field<Thread>(Field<object>(item, "_DownloadFile"), "_Worker").IsAlive, "the courseware installed");
                    // 201 ends at 2.0.1 and 202 at 2.0.0 in the local versions file.
                    Assert.Contains(RecordHelper.GetCourseLocalVersion(), v => v.ID == id && v.VersionNumber == version);
                }
                Assert.True(File.Exists(Path.Combine(Setting.CourseDownloadPath, "Speech", "201", "Start.exe")));

                // Opening asks the SOAP course service, which answers FAIL_INSUFFICIENT when the
                // account has no positive balance, so the message shows and no program starts.
                c.Modal(() => Click(download), f => { });
                Assert.Equal(new[] { "对不起，您的余额不足！" }, c.Seen);
                Assert.Empty(c.Hosts("Start.exe"));

                Assert.Equal(new[] { "呼吸训练", "发声训练" }, sub.Controls.Cast<Control>().Select(l => l.Text));
                // The second sub-class keeps only its own courseware in the list.
                Click(sub.Controls[1]);
                Assert.Equal(new[] { "发声训练课件" }, shown());
                Click(Ctl(form, "lbGroupItem2"));
                Assert.Equal(new[] { "听觉察知训练课件" }, shown());
                // The second group lists its one courseware and replaces the sub-class labels with
                // its own.
                Assert.Equal(new[] { "听觉察知" }, sub.Controls.Cast<Control>().Select(l => l.Text));

                // The server has no package newer than 203's: the download does not start and the button works again.
                Click(Ctl(items[2], "btnStart"));
                // _DownloadFile is set once the click is handled, so a non-null value with
                // _IsExecuting false means the attempt ended without a download.
                WaitFor(() => Field<object>(items[2], "_DownloadFile") != null && !Field<bool>(items[2], "_IsExecuting"), "the download not started");
                Assert.Equal("下载", Ctl(items[2], "btnStart").Text);
                // Opened again with no version of 203 at all, the window lists it and it installs.
                form.Close();
                // With the local versions file deleted, 203 has no version here.
                File.Delete(RecordHelper.CourseLocalVersionPath);
                form = c.Open<CourseForm>("lbCourse");
                WaitFor(() => Ctl(form, "plTop").Visible, "the courseware again");
                Click(Ctl(form, "lbGroupItem2"));
                CourseItem hearing = Field<List<CourseItem>>(form, "itemList")[2];
                Control open = Ctl(hearing, "btnStart");
                Click(open);
                WaitFor(() => open.Text == "打开" && !Field<bool>(hearing, "_IsExecuting") && !Field<Thread>(Field<object>(hearing, "_DownloadFile"), "_Worker").IsAlive, "203 installed");
                Assert.True(File.Exists(Path.Combine(Setting.CourseDownloadPath, "Hearing", "203", "Start.exe")));
            }
        }

        private static RehabilitationForm Rehabs(Classic c, out List<RehabItem> rows)
        {
            var form = c.Open<RehabilitationForm>("lbRehabilitation");
            // Reads the rows at once and does not wait for the window to finish loading.
            rows = Field<List<RehabItem>>(form, "itemList");
            return form;
        }

        private static string Config(DtoRehabilitation item)
        {
            // The same file that DownloadLock keys on, so a test holds the very lock that this
            // item's worker takes.
            return Path.Combine(Setting.RehabilitationDownloadPath, item.EName + ".config");
        }

        [Fact]
        public void O09_RehabProgramsDownloadPauseAndOpenTheTrainingAndHomeworkPrograms()
        {
            using (var c = new Classic("patient01"))
            {
                // Installed here: 311, which has no version on the server's list, and 312, for which the list names a
                // version newer than the server's newest package.
                List<RehabilitationVersion> server = RecordHelper.GetRehabilitationServerVersion();
                server.RemoveAll(v => v.ID == 311);
                server.Find(v => v.ID == 312).VersionNumber = "2.3.0";
                RecordHelper.SaveRehabilitationServerVersion(server);
                RecordHelper.SaveRehabilitationLocalVersion(new RehabilitationVersion { ID = 311, VersionNumber = "2.2.0" });
                RecordHelper.SaveRehabilitationLocalVersion(new RehabilitationVersion { ID = 312, VersionNumber = "2.2.0" });
                RehabilitationForm form = Rehabs(c, out List<RehabItem> rows);
                Assert.Equal(new[] { "口部运动治疗", "音位习得" }, rows.Select(r => r.ItemTraining.Name));
                RehabItem row = rows[0];
                // Each row pairs a training item with a homework item; the first row's homework is
                // DrSpeech-S41Homework.
                Assert.Equal("DrSpeech-S41Homework", row.ItemHomework.EName);
                Control training = Ctl(row, "btnMaStart"), homework = Ctl(row, "btnHkStart");

                lock (DownloadLock(Config(row.ItemTraining)))
                {
                    Click(training);
                    WaitFor(() => Field<LoadState>(row, "CurStateTraining") == LoadState.Loading && !Field<bool>(row, "_IsExecutingTraining"), "the download started");
                    Click(training);
                    Assert.Equal("继续", training.Text);
                    // A paused download gives up its place, so the running queue is empty.
                    Assert.Empty(Field<IList>(form, "downloadItems"));
                }
                foreach (var (button, id) in new[] { (training, 301), (homework, 302) })
                {
                    Click(button);
                    // Clicking training resumes the paused download, while clicking homework
                    // starts a new one; each must end at 3.1.0.
                    WaitFor(() => button.Text == "打开" && RecordHelper.GetRehabilitationLocalVersion().Exists(v => v.ID == id && v.VersionNumber == "3.1.0"), "the program installed");
                }

                string token = Prog<string>("Token");
                Assert.Matches("^[A-Za-z0-9+/=]+-" + token + "-301$", c.WaitForHost("S41.exe", () => Click(training)));
                // One device program at a time: the next opens once the first has ended.
                WaitFor(() => Process.GetProcessesByName("S41").Length == 0, "the training program ended");
                Assert.Matches("^[A-Za-z0-9+/=]+-" + token + "-302$", c.WaitForHost("S41Homework.exe", () => Click(homework)));
                Assert.Empty(c.Seen);

                // No package newer than 312's: the download does not start, its button works again and its place in the
                // queue is freed.
                Control update = Ctl(rows[1], "btnHkStart");
                Assert.Equal("更新", update.Text);
                Click(update);
                // A non-null _DownloadFileHomework with _IsExecutingHomework false means the click
                // was handled and no download began.
                WaitFor(() => Field<object>(rows[1], "_DownloadFileHomework") != null && !Field<bool>(rows[1], "_IsExecutingHomework"), "the download not started");
                Assert.Equal("更新", update.Text);
                Assert.Empty(Field<IList>(form, "downloadItems"));
            }
        }

        [Fact]
        public void O10_CloudDesktopStopsAtTheUnpaidBalance()
        {
            using (var c = new Classic("patient01"))
            {
                var form = c.Open<YundesktopForm>("lbYundesktop");
                Control info = Ctl(form, "lbInfo");
                WaitFor(() => info.Visible, "the balance answer");
                // With no credit, the desktop balance check answers unpaid.
                Assert.Equal("您的余额不足！", info.Text);
                WaitFor(() => !Field<BackgroundWorker>(form, "bkWork").IsBusy, "the check ended");
                // No launch path is set, so nothing was downloaded to open.
                Assert.Null(Field<string>(form, "curLaunchAppPath"));

                // A check that throws (an answer that is not JSON) and a launch file that fails to download are told as a
                // network failure; nothing is opened and the window stays.
                Action<string, EventArgs> ended = (handler, e) => form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
                // A result whose Error is a FormatException, as from an answer that is not JSON.
                ended("BkWork_RunWorkerCompleted", new RunWorkerCompletedEventArgs(null, new FormatException(), false));
                Assert.Equal("您当前的网络不佳，请稍后再试！", info.Text);
                // Cleared between the two cases, so the second message must come from the download
                // handler.
                info.Text = "";
                ended("WebClient_DownloadFileCompleted", new AsyncCompletedEventArgs(new WebException(), false, null));
                Assert.Equal("您当前的网络不佳，请稍后再试！", info.Text);
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void O11_SettingsChangeTheFolderThenResetAModuleAndChangeUser()
        {
            using (var c = new Classic("patient01"))
            {
                string download = Setting.DownloadFilePath, chosen = TestEnv.NewFolder();
                // Files the assessment reset must remove: a temporary package, an old thumbnail
                // and the assessment version record.
                string[] gone = { Path.Combine(Setting.AssessmentDownloadPath, "SpeechBreath-temp.zip"), Path.Combine(RecordHelper.AssessmentThumbnailDirectoryPath, "0_old.png"), RecordHelper.AssessmentLocalVersionPath };
                // Course files that an assessment reset must leave alone.
                string[] kept = { Path.Combine(Setting.CourseDownloadPath, "Speech201.tmp"), RecordHelper.CourseLocalVersionPath };
                Array.ForEach(gone.Concat(kept).ToArray(), f => File.WriteAllText(f, "[]"));
                MainForm main = c.Main;
                c.Modal(() => Click(Ctl(c.Menu(), "lbSetting")), f =>
                {
                    c.Modal(() => Click(Ctl(f, "btnChangeDir")), browser =>
                    {
                        Field<FolderBrowserDialog>(browser, "owner").SelectedPath = chosen;
                        browser.DialogResult = DialogResult.OK;
                    });
                    // A chosen folder gets \VelmeRel added, and the new path is saved to the
                    // setting file at once.
                    Assert.Equal(chosen + "\\VelmeRel", Ctl(f, "tbDirectory").Text);
                    Assert.Equal(chosen + "\\VelmeRel", RecordHelper.GetSetting().DownloadFilePath);
                    // A folder already named for the application is taken as it is.
                    c.Modal(() => Click(Ctl(f, "btnChangeDir")), browser =>
                    {
                        Field<FolderBrowserDialog>(browser, "owner").SelectedPath = chosen + "\\VelmeRel";
                        browser.DialogResult = DialogResult.OK;
                    });
                    Assert.Equal(chosen + "\\VelmeRel", Ctl(f, "tbDirectory").Text);
                    Click(Ctl(f, "btnDefault"));
                    // The default button saves RecordHelper's default folder.
                    Assert.Equal(RecordHelper.DefaultDownloadDir, RecordHelper.GetSetting().DownloadFilePath);
                    // Put back to the test's folder, so the assessment reset below works on the
                    // folder that holds the files written above.
                    Setting.DownloadFilePath = download;
                    c.Modal(() => Click(Ctl(f, "btnAssessment")), yn => Click(Ctl(yn, "btnOK")));
                });
                // DialogForm is mono's folder browser.
                Assert.Equal(new[] { "SettingForm", "DialogForm", "DialogForm", "您确定重置精准评估模块？", "重置成功，点击确定重启软件！" }, c.Seen);
                Assert.DoesNotContain(gone, File.Exists);
                Assert.All(kept, f => Assert.True(File.Exists(f)));
                // After the reset the main window goes and the login window shows again.
                WaitFor(() => main.IsDisposed && c.Login.Visible, "the login window again");
            }
        }

        [Fact]
        public void RehabDownloadQueueRunsThreeAtATimeAndStartsTheNextWhenOneEnds()
        {
            using (var c = new Classic("patient01"))
            {
                RehabilitationForm form = Rehabs(c, out List<RehabItem> rows);
                List<Control> buttons = rows.SelectMany(r => new[] { Ctl(r, "btnMaStart"), Ctl(r, "btnHkStart") }).ToList();
                // One lock for each of the four config files, so every download started below
                // stays unfinished until the test lets go.
                List<object> locks = rows.SelectMany(r => new[] { r.ItemTraining, r.ItemHomework }).Select(i => DownloadLock(Config(i))).ToList();
                // Monitor.Enter and Monitor.Exit run on this thread, which must own a monitor to
                // release it.
                locks.ForEach(Monitor.Enter);
                try
                {
                    buttons.ForEach(Click);
                    // Four clicks with three running slots: three download and the fourth, the
                    // second row's homework, waits.
                    Assert.Equal(3, Field<IList>(form, "downloadItems").Count);
                    Assert.Single(Field<IList>(form, "waitItems"));
                    Assert.Equal("取消", buttons[3].Text);
                    Assert.Equal("等待中...", Ctl(rows[1], "lbHkSpeed").Text);
                    // Cancelling the waiting item takes it off the queue and puts its button back
                    // to 下载; clicking again queues it anew.
                    Click(buttons[3]);
                    Assert.Empty(Field<IList>(form, "waitItems"));
                    Assert.Equal("下载", buttons[3].Text);
                    Click(buttons[3]);
                    Assert.Single(Field<IList>(form, "waitItems"));
                }
                finally
                {
                    // Released in finally, so a failed assertion still lets the workers go on.
                    locks.ForEach(Monitor.Exit);
                }
                // As each download ends, a waiting one starts, so all four end as 打开 with both
                // queues empty.
                WaitFor(() => buttons.All(b => b.Text == "打开"), "all four installed");
                Assert.Empty(Field<IList>(form, "downloadItems"));
                Assert.Empty(Field<IList>(form, "waitItems"));
            }
        }

        [Fact]
        public void PrescriptionCountTakesTheLastSevenDaysOfEachRecordListOfTheHomework()
        {
            // Besides the stand-in's records (oral motor: 1, 4 and 12 days old; phoneme lists: 2 and 3 days), one
            // phoneme contrast record inside the seven days and one outside.
            var records = Field<JArray>(Server, "prescriptions");
            JObject[] added =
            {
                new JObject { ["Record"] = "PhonemeContrastRecord", ["ID"] = 91, ["AccountID"] = 20101, ["AgeDays"] = 6 },
                new JObject { ["Record"] = "PhonemeContrastRecord", ["ID"] = 92, ["AccountID"] = 20101, ["AgeDays"] = 8 }
            };
            // Days 6 and 8 lie on each side of the seven-day window.
            Array.ForEach(added, records.Add);
            try
            {
                using (var c = new Classic("patient01"))
                {
                    Rehabs(c, out List<RehabItem> rows);
                    List<Control> counts = rows.Select(r => Ctl(r, "lbEffectivePrescription")).ToList();
                    WaitFor(() => counts.All(l => l.Text.EndsWith("条")), "the prescription counts");
                    // Training counts the oral-motor records 1 and 4 days old but not the one 12
                    // days old (2); homework counts the phoneme lists at 2 and 3 days and the
                    // contrast record at 6, but not the one at 8 (3).
                    Assert.Equal(new[] { "有效处方数：2条", "有效处方数：3条" }, counts.Select(l => l.Text));
                    Assert.True(counts[0].Visible);
                }
            }
            finally
            {
                Array.ForEach(added, r => records.Remove(r));
            }
        }

        [Fact]
        public void ResetOfAllModulesClearsTheRootAndModuleFilesAndEveryRecord()
        {
            using (var c = new Classic("patient01"))
            {
                string[] thumbnails = { RecordHelper.AssessmentThumbnailDirectoryPath, RecordHelper.CourseThumbnailDirectoryPath, RecordHelper.RehabilitationThumbnailDirectoryPath };
                // The login saves the thumbnails in the background: all there before the reset.
                WaitFor(() => thumbnails.Select(d => Directory.GetFiles(d).Length).Zip(new[] { 4, 3, 6 }, (n, all) => n >= all).All(b => b), "the thumbnails");
                // A config file at the root of the download folder, which only the reset of all
                // modules removes.
                string root = Path.Combine(Setting.DownloadFilePath, "Speech201.config");
                string[] modules = { Setting.AssessmentDownloadPath, Setting.CourseDownloadPath, Setting.RehabilitationDownloadPath };
                string[] records = { RecordHelper.AssessmentLocalVersionPath, RecordHelper.CourseLocalVersionPath, RecordHelper.RehabilitationLocalVersionPath };
                Array.ForEach(modules.Select(d => Path.Combine(d, "partial.tmp")).Concat(records).Concat(new[] { root }).ToArray(), f => File.WriteAllText(f, "[]"));
                // The settings window is built here with the main window and its all-modules reset
                // is confirmed.
                c.Modal(() => new SettingForm(c.Main).ShowDialog(), f => c.Modal(() => Click(Ctl(f, "btnAll")), yn => Click(Ctl(yn, "btnOK"))));
                Assert.Contains("您确定重置所有模块模块？", c.Seen);
                Assert.False(File.Exists(root));
                Assert.All(modules, d => Assert.False(File.Exists(Path.Combine(d, "partial.tmp"))));
                Assert.All(records, r => Assert.False(File.Exists(r)));
                // Every record and temporary file is gone and the thumbnail folders are empty, but
                // the folders themselves remain.
                Assert.All(thumbnails, d => Assert.Empty(Directory.GetFiles(d)));
            }
        }

        /// <summary>
        /// The login window with no remembered accounts or module versions, a download folder and a host log of its
        /// own (the programs it starts see a HOME of their own; all put back afterwards), watched for modal windows as
        /// the harness's ModalWatcher does: a message box is closed.
        /// </summary>
        private sealed class Classic : ModalWatcher, IDisposable
        {
            /// <summary>
            /// The one login window for the test; it is disposed last, never closed.
            /// </summary>
            public readonly LoginForm Login;

            /// <summary>
            /// Deleted at the start and again at the end, so no remembered account or version
            /// record carries over between tests.
            /// </summary>
            private static readonly string[] Cleared = { RecordHelper.UserFilePath, RecordHelper.AssessmentLocalVersionPath, RecordHelper.CourseLocalVersionPath, RecordHelper.RehabilitationLocalVersionPath };
            /// <summary>
            /// The contents of each cleared file and of the setting file before the test, with null
            /// for a file that did not exist.
            /// </summary>
            private readonly Dictionary<string, string> saved = new Dictionary<string, string>();
            /// <summary>
            /// The setting's folder before the test, to be put back at the end; home gets a fresh
            /// folder of its own.
            /// </summary>
            private readonly string download = Setting.DownloadFilePath, home = TestEnv.NewFolder();
            /// <summary>
            /// Forms that were open before the test, which Dispose leaves untouched.
            /// </summary>
            private readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();

            public Classic(string login = null, string[] remembered = null)
            {
                foreach (string file in Cleared.Concat(new[] { RecordHelper.SettingFilePath }))
                {
                    // Saved before anything is deleted, so Dispose can restore them even if the
                    // constructor fails.
                    saved[file] = File.Exists(file) ? File.ReadAllText(file) : null;
                }
                try
                {
                    Array.ForEach(Cleared, File.Delete);
                    // Saved in the given order, so the last name becomes the one the login window
                    // picks.
                    Array.ForEach(remembered ?? new string[0], n => RecordHelper.SaveAccount(new LoginAccount { LoginName = n }));
                    Setting.DownloadFilePath = TestEnv.NewFolder();
                    Environment.SetEnvironmentVariable("HOME", home);
                    // Watching starts before LoginForm is built, so message boxes from its first
                    // checks are caught.
                    StartWatching();
                    Login = new LoginForm();
                    Login.Show();
                    WaitFor(() => Ctl(Login, "lbBottomInfo").Text.StartsWith("当前为最新版本"), "the update check");
                    if (login != null)
                    {
                        // Each test account's password is its name plus "pw", e.g. patient01 signs
                        // in with patient01pw.
                        Assert.NotNull(SignIn(login, login + "pw"));
                    }
                }
                catch
                {
                    // A failed setup still closes its windows and restores the files before the
                    // error is thrown on.
                    Dispose();
                    throw;
                }
            }

            /// <summary>
            /// The one undisposed main window, or null while none is open.
            /// </summary>
            public MainForm Main => Application.OpenForms.OfType<MainForm>().SingleOrDefault(f => !f.IsDisposed);

            public MainForm SignIn(string name, string password)
            {
                Ctl(Login, "stbUsername").Text = name;
                Ctl(Login, "stbPassword").Text = password;
                Click(Ctl(Login, "lbLogin"));
                // Gives null when the login opened no main window, as the refused sign-ins in O02
                // expect.
                return Main;
            }

            public T Open<T>(string entry) where T : InnerBaseForm
            {
                Click(Ctl(Main, entry));
                return Application.OpenForms.OfType<T>().Single(f => !f.IsDisposed);
            }

            /// <summary>
            /// The arguments of each start of exe in this client's host log.
            /// </summary>
            public List<string> Hosts(string exe)
            {
                return Harness.Hosts(exe, home);
            }

            /// <summary>
            /// Runs act and gives the arguments of the start of exe it leads to.
            /// </summary>
            public string WaitForHost(string exe, Action act)
            {
                // Counted first, so an earlier start of the same program is not taken for this
                // one.
                int before = Hosts(exe).Count;
                act();
                WaitFor(() => Hosts(exe).Count > before, exe + " in the host log");
                return Hosts(exe).Last();
            }

            public MenuForm Menu()
            {
                Click(Ctl(Main, "lbMenu"));
                return Application.OpenForms.OfType<MenuForm>().Single(f => !f.IsDisposed);
            }

            protected override void Answer(Form box, string text)
            {
                // Closed without any of its buttons being pressed.
                box.Close();
            }

            /// <summary>
            /// Closes the module windows (which ends their work) and disposes the others: closing the login window
            /// or the main window would end the program.
            /// </summary>
            public void Dispose()
            {
                // Stops watching first, so the windows closed below are not answered or recorded.
                StopWatching();
                Application.OpenForms.OfType<InnerBaseForm>().Except(before).ToList().ForEach(f => f.Close());
                Application.OpenForms.Cast<Form>().Except(before).ToList().ForEach(f => f.Dispose());
                Login?.Dispose();
                // Processes the messages the closing left queued before the files are put back.
                Application.DoEvents();
                Array.ForEach(Cleared, File.Delete);
                // Files that did not exist before stay deleted; the setting file gets its old
                // contents back.
                saved.Where(f => f.Value != null).ToList().ForEach(f => File.WriteAllText(f.Key, f.Value));
                Setting.DownloadFilePath = download;
                Environment.SetEnvironmentVariable("HOME", TestEnv.Home);
                Harness.SignIn(null);
            }
        }
    }
}
