using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using VelmeRel.ClientTools.Model;
using VelmeRel.ClientTools.Util;
using VelmeRel.Dto.Basic;
using VelmeRel.Dto.Client;
using VelmeRel.Tools;
using Xunit;

namespace VelmeRel.Tests
{
    /// <summary>
    /// The library behaviour that the client's jobs rest on.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// This enum has no Description attribute, so GetDescription falls back to the member name.
        /// </summary>
        private enum Plain { NoDescription }

        [Fact]
        public void DesRoundTripAndNullForTextThatIsNotBase64()
        {
            string cipher = CryptHelper.DESEncrypt("密码 pass-1");
            Assert.NotEqual("密码 pass-1", cipher);
            Assert.Equal("密码 pass-1", CryptHelper.DESDecrypt(cipher));
            // Input that is not base64 makes DESDecrypt return null, not throw.
            Assert.Null(CryptHelper.DESDecrypt("not base64 !"));
        }

        [Fact]
        public void VersionsOfOneItemAreOneInAHashSetWhateverTheirTarget()
        {
            var set = new HashSet<object>
            {
                new CourseVersion { ID = 5, TargetVersionNumber = "1.0.0" }, new CourseVersion { ID = 5, TargetVersionNumber = "2.0.0" },
                new RehabilitationVersion { ID = 5, TargetVersionNumber = "1.0.0" }, new RehabilitationVersion { ID = 5, TargetVersionNumber = "2.0.0" }
            };
            // Versions of one type with the same ID count as one whatever their target; a
            // CourseVersion and a RehabilitationVersion with the same ID stay apart, so four items
            // give 2.
            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void VersionFileIsWrittenAndReadBackAndMissingGivesNull()
        {
            string old = Environment.CurrentDirectory;
            // VersionHelper works on version.tig in the current directory. That directory is
            // process-wide, so it is restored in the finally block.
            Environment.CurrentDirectory = TestEnv.NewFolder();
            try
            {
                Assert.Null(VersionHelper.GetLoacalVersion());
                Assert.True(VersionHelper.UpdateLoacalVersion(new TVersion { VersionNumber = "1.2.3.4", FileType = "zip" }));
                // The file is not stored as raw JSON, so its text must not start with a brace.
                Assert.NotEqual("{", File.ReadAllText("version.tig").Substring(0, 1));
                TVersion read = VersionHelper.GetLoacalVersion();
                Assert.Equal("1.2.3.4", read.VersionNumber);
                Assert.Equal("zip", read.FileType);
            }
            finally
            {
                Environment.CurrentDirectory = old;
            }
        }

        [Fact]
        public void ZipMadeHereIsUnpackedWithItsFolders()
        {
            string folder = TestEnv.NewFolder();
            string zipPath = Path.Combine(folder, "module.zip");
            using (var zip = new ZipOutputStream(File.Create(zipPath)))
            {
                foreach (string name in new[] { "Start.exe", "data/level1.txt" })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] content = Encoding.UTF8.GetBytes("content of " + name);
                    zip.Write(content, 0, content.Length);
                }
            }

            // Listed entry names come back lower-cased: "Start.exe" is reported as "start.exe".
            Assert.Equal(new[] { "start.exe", "data/level1.txt" }, FileHelper.GetZipContents(zipPath));
            string target = Path.Combine(folder, "out");
            Assert.True(FileHelper.UncompressFile(target, zipPath, true));
            Assert.Equal("content of data/level1.txt", File.ReadAllText(Path.Combine(target, "data", "level1.txt")));
            Assert.True(File.Exists(Path.Combine(target, "Start.exe")));
        }

        [Fact]
        public void DescriptionOfEnumValuesWithAndWithoutOne()
        {
            Assert.Equal("结果为空", ErrorType.EmptyResult.GetDescription());
            Assert.Equal("NoDescription", Plain.NoDescription.GetDescription());
            Assert.Equal(ErrorType.TokenInvalidate, TEnumHelper.GetValue<ErrorType>("签名无效,签名凭证错误或过期"));
            Assert.Equal("结果为空", ErrorType.EmptyResult.GetError().ErrMsg);
        }

        [Fact]
        public void WebGetAndPostReachTheServerAndNullWhenNothingAnswers()
        {
            int port = FreePort();
            string url = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var server = new Thread(() =>
            {
                // The server answers exactly two requests, one for each call below.
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + body);
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            });
            server.Start();
            try
            {
                // A GET carries no body, so the echo ends in a space.
                Assert.Equal("GET /account/get?token=t1 ", WebHelper.Get(url + "account/get?token=t1"));
                Assert.Equal("POST /token/get {\"LoginName\":\"a\",\"Password\":\"b\"}",
                    WebHelper.Post(url + "token/get", new VelmeRel.Dto.DtoInLogin { LoginName = "a", Password = "b" }));
            }
            finally
            {
                // The timeout keeps a stuck request from hanging the test.
                server.Join(5000);
                listener.Stop();
            }
            // The listener is stopped, so nothing answers and Get gives null.
            Assert.Null(WebHelper.Get(url + "account/get"));
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is released again for HttpListener to
            // take.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
