// Stand-in for the VelmeRel web service, which can't be had: sign-in, the module lists and versions, the download
// hosts (packages holding HostStandIn.exe, placeholder pictures, installers, templates), the billing checks and the
// SOAP course service. Not the real service. The client reaches it through http_proxy, so every request comes with
// its full URL and is answered by path, whatever the host. Billing answers unpaid unless a test calls Credit.
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using VelmeRel.Dto;
using VelmeRel.Dto.Basic;
using VelmeRel.Dto.Client;
using VelmeRel.Model;

namespace VelmeRel.StandIn.Server
{
    public class StandInServer
    {
        private const string DownloadHost = "http://download.rehab-portal.example";
        private const int DesktopModuleId = 1;

        private TcpListener listener;
        private readonly byte[] hostProgram;
        private readonly JArray accounts;
        private readonly List<DtoOutAssessment> assessments;
        private readonly List<DtoOutCourseClass> courseClasses;
        private readonly List<DtoOutCourse> courses;
        private readonly List<DtoRehabilitation> rehabs;
        private readonly ClientVersion clientVersion;
        private readonly List<AssessmentVersion> assessmentVersions;
        private readonly List<CourseVersion> courseVersions;
        private readonly List<RehabilitationVersion> rehabVersions;
        private readonly List<TbClientMessage> messages;
        private readonly JArray wordModels;
        private readonly List<TbRehabilitationVideo> videos;
        private readonly JArray prescriptions;
        private readonly List<TbRehabilitationVote> votes = new List<TbRehabilitationVote>();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        private readonly ConcurrentDictionary<string, int> tokens = new ConcurrentDictionary<string, int>();
        private readonly ConcurrentDictionary<int, decimal> balances = new ConcurrentDictionary<int, decimal>();

        private class Reply
        {
            public int Status = 200;
            public string Type = "application/json; charset=utf-8";
            public byte[] Body;
        }

        private StandInServer()
        {
            string dir = Path.GetDirectoryName(typeof(StandInServer).Assembly.Location);
            hostProgram = File.ReadAllBytes(Path.Combine(dir, "HostStandIn.exe"));
            Func<string, string> read = name => File.ReadAllText(Path.Combine(dir, "data", name + ".json"));
            accounts = JArray.Parse(read("accounts"));
            assessments = JsonConvert.DeserializeObject<List<DtoOutAssessment>>(read("assessments"));
            courseClasses = JsonConvert.DeserializeObject<List<DtoOutCourseClass>>(read("courseclasses"));
            courses = JsonConvert.DeserializeObject<List<DtoOutCourse>>(read("courses"));
            rehabs = JsonConvert.DeserializeObject<List<DtoRehabilitation>>(read("rehabs"));
            JObject versions = JObject.Parse(read("versions"));
            clientVersion = versions["Client"].ToObject<ClientVersion>();
            assessmentVersions = versions["Assessment"].ToObject<List<AssessmentVersion>>();
            courseVersions = versions["Course"].ToObject<List<CourseVersion>>();
            rehabVersions = versions["Rehabilitation"].ToObject<List<RehabilitationVersion>>();
            messages = JsonConvert.DeserializeObject<List<TbClientMessage>>(read("messages"));
            wordModels = JArray.Parse(read("wordmodels"));
            videos = JsonConvert.DeserializeObject<List<TbRehabilitationVideo>>(read("videos"));
            prescriptions = JArray.Parse(read("prescriptions"));

            // Every package is rooted at its module's download folder: the zip holds the program at the path the
            // client starts, relative to that folder.
            foreach (AssessmentVersion v in assessmentVersions)
            {
                v.FileType = ".zip";
                v.DownloadUrl = $"{DownloadHost}/Assessment/{v.UID}/{v.VersionNumber}.zip";
                v.FileSize = AddPackage(v.DownloadUrl, v.UID + "/Start.exe");
            }
            foreach (CourseVersion v in courseVersions)
            {
                DtoOutCourse course = courses.First(m => m.ID == v.ID);
                v.DownloadUrl = $"{DownloadHost}/Course/{v.ID}/{v.VersionNumber}.zip";
                v.FileSize = AddPackage(v.DownloadUrl, course.YunBrowserName.Split('_')[0] + "/" + v.ID + "/Start.exe");
            }
            foreach (RehabilitationVersion v in rehabVersions)
            {
                DtoRehabilitation rehab = rehabs.First(m => m.ID == v.ID);
                v.DownloadUrl = $"{DownloadHost}/Rehabilitation/{v.ID}/{v.VersionNumber}.zip";
                v.FileSize = rehab.ZipSize = AddPackage(v.DownloadUrl, rehab.EName + "/" + rehab.EName.Split('-')[1] + ".exe");
                rehab.Version = v.VersionNumber;
                rehab.ZipUrlList = new List<string> { v.DownloadUrl };
            }
            byte[] picture = Picture();
            foreach (string url in assessments.Select(m => m.Thumbnail).Concat(courses.Select(m => m.Thumbnail))
                .Concat(rehabs.Select(m => m.Thumbnail)).Concat(accounts.Select(m => (string)m["AvatarPath"])))
            {
                files[Key(new Uri(url))] = picture;
            }
            foreach (JToken model in wordModels)
            {
                files[Key(new Uri((string)model["DwonloadUrl"]))] = Encoding.UTF8.GetBytes("Stand-in document template: " + model["Title"] + "\r\n");
            }
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            Start(port);
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public static StandInServer Start(int port)
        {
            StandInServer server = new StandInServer();
            server.listener = new TcpListener(IPAddress.Loopback, port);
            server.listener.Start();
            new Thread(server.AcceptLoop) { IsBackground = true }.Start();
            return server;
        }

        public void Stop()
        {
            listener.Stop();
        }

        /// <summary>
        /// Puts 100 coins on the account, so its billing checks answer paid. Only tests call this.
        /// </summary>
        public void Credit(int accountId)
        {
            balances.AddOrUpdate(accountId, 100m, (id, old) => old + 100m);
        }

        #region HTTP

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(s => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                Reply reply;
                try
                {
                    // Request line and headers, up to the empty line.
                    List<byte> head = new List<byte>();
                    while (head.Count < 4 || head[head.Count - 1] != '\n' || head[head.Count - 3] != '\n')
                    {
                        int b = stream.ReadByte();
                        if (b < 0)
                        {
                            return;
                        }
                        head.Add((byte)b);
                    }
                    string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] request = lines[0].Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in lines.Skip(1).Where(l => l.Contains(':')))
                    {
                        headers[line.Substring(0, line.IndexOf(':')).Trim()] = line.Substring(line.IndexOf(':') + 1).Trim();
                    }
                    if (headers.TryGetValue("Expect", out string expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    {
                        stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
                    }
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
                    for (int read = 0, n; read < body.Length; read += n)
                    {
                        if ((n = stream.Read(body, read, body.Length - read)) <= 0)
                        {
                            return;
                        }
                    }
                    if (request[0] == "CONNECT")
                    {
                        reply = Status(501);
                    }
                    else
                    {
                        Uri url = request[1].StartsWith("/") ? new Uri("http://" + headers["Host"] + request[1]) : new Uri(request[1]);
                        reply = Handle(url, body);
                    }
                }
                catch (Exception e)
                {
                    reply = new Reply { Status = 500, Type = "text/plain", Body = Encoding.UTF8.GetBytes(e.ToString()) };
                }
                // Reached as a proxy, mono's client keeps the connection by Proxy-Connection, not by Connection.
                byte[] top = Encoding.ASCII.GetBytes($"HTTP/1.1 {reply.Status} {(HttpStatusCode)reply.Status}\r\nContent-Type: {reply.Type}\r\n"
                    + $"Content-Length: {reply.Body.Length}\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n");
                stream.Write(top, 0, top.Length);
                stream.Write(reply.Body, 0, reply.Body.Length);
            }
        }

        private static string Key(Uri url)
        {
            return Uri.UnescapeDataString(url.AbsolutePath).Trim('/').ToLowerInvariant();
        }

        private static Reply Json(object value)
        {
            return new Reply { Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)) };
        }

        private static Reply Status(int status)
        {
            return new Reply { Status = status, Type = "text/plain", Body = Encoding.ASCII.GetBytes(((HttpStatusCode)status).ToString()) };
        }

        #endregion

        #region Service

        private Reply Handle(Uri url, byte[] body)
        {
            string path = Key(url);
            Dictionary<string, string> query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in url.Query.TrimStart('?').Split('&').Where(p => p.Contains('=')))
            {
                query[pair.Substring(0, pair.IndexOf('='))] = Uri.UnescapeDataString(pair.Substring(pair.IndexOf('=') + 1));
            }
            query.TryGetValue("token", out string token);
            query.TryGetValue("curv", out string curv);
            int.TryParse(query.TryGetValue("itemid", out string item) ? item : null, out int itemId);
            JObject account = token != null && tokens.TryGetValue(token, out int accountId) ? (JObject)accounts.First(a => (int)a["Id"] == accountId) : null;
            int id = account == null ? 0 : (int)account["Id"];
            Reply badToken = Json(ErrorType.TokenInvalidate.GetError());
            Reply badParameter = Json(ErrorType.ParaError.GetError());
            string text = Encoding.UTF8.GetString(body);

            switch (path)
            {
                case "client/version":
                    return Json(clientVersion);
                case "token/get":
                    DtoInLogin login = JsonConvert.DeserializeObject<DtoInLogin>(text) ?? new DtoInLogin();
                    JToken match = accounts.FirstOrDefault(a => (string)a["LoginName"] == login.LoginName && (string)a["Password"] == login.Password);
                    if (match == null)
                    {
                        return Json(ErrorType.AccountInvalidate.GetError());
                    }
                    string newToken = Guid.NewGuid().ToString("N");
                    tokens[newToken] = (int)match["Id"];
                    return Json(newToken);
                case "account/get":
                    return account == null ? badToken : Json(account.ToObject<DtoOutAccount>());
                case "balance/get":
                    return account == null ? badToken : Json(balances.TryGetValue(id, out decimal balance) ? balance : 0m);
                case "school/get":
                    return account == null ? badToken : account["School"] == null ? Json(ErrorType.EmptyResult.GetError()) : Json(account["School"].ToObject<TbSchool>());
                case "assessment/getall":
                    return Json(assessments);
                case "assessment/version":
                    return Json(assessmentVersions);
                case "course/getallclass_full":
                    return Json(courseClasses);
                case "course/getlist_full":
                    Func<string, int> number = name => query.TryGetValue(name, out string value) && int.TryParse(value, out int n) ? n : 0;
                    IEnumerable<DtoOutCourse> list = courses.Where(m => (number("fid") == 0 || m.FirstLevelID == number("fid"))
                        && (number("sid") == 0 || m.SecondLevelID == number("sid")) && (number("tid") == 0 || m.ThirdLevelID == number("tid")));
                    return Json(number("pn") > 0 ? list.Skip((Math.Max(number("cp"), 1) - 1) * number("pn")).Take(number("pn")) : list);
                case "course/version2":
                    return Json(courseVersions);
                case "course/getlatesturls":
                    return LatestUrls(courseVersions.Find(v => v.ID == itemId), curv) ?? badParameter;
                case "rehabilitation/getalllist":
                    return Json(rehabs);
                case "rehabilitation/version":
                    return Json(rehabVersions);
                case "rehabilitation/getlatesturlsandsize":
                    return LatestUrls(rehabVersions.Find(v => v.ID == itemId), curv) ?? badParameter;
                case "balance/check/assessment":
                    return account == null ? badToken : Json(Check(id, assessments.Exists(m => m.ID == itemId)));
                case "balance/check/desktop":
                    return account == null ? badToken : Json(Check(id, itemId == DesktopModuleId));
                case "desktop/onlineurl":
                    return account == null ? badToken : Json($"{DownloadHost}/Desktop/{token}.ica");
                case "client/getmessagelist":
                    lock (messages)
                    {
                        return account == null ? badToken : Json(messages.Where(m => m.AccountID == id).ToList());
                    }
                case "client/setmessageread":
                    lock (messages)
                    {
                        TbClientMessage message = messages.Find(m => m.AccountID == id && query.TryGetValue("msgid", out string msgId) && m.ID.ToString() == msgId);
                        if (account == null || message == null)
                        {
                            return account == null ? badToken : badParameter;
                        }
                        message.HasRead = "y";
                        return Json("success");
                    }
                case "client/wordmodels":
                    return Json(wordModels);
                case "rehabilitation/videos":
                    return account == null ? badToken : Json(videos.Where(m => m.AccountID == id).ToList());
                case "rehabilitation/vote":
                    TbRehabilitationVote vote = JsonConvert.DeserializeObject<TbRehabilitationVote>(text);
                    if (account == null || vote == null || !rehabs.Exists(m => m.ID == vote.RehabItemID))
                    {
                        return account == null ? badToken : badParameter;
                    }
                    vote.AccountID = id;
                    vote.VoteTime = DateTime.Now;
                    lock (votes)
                    {
                        votes.Add(vote);
                    }
                    return Json("success");
                case "assessment/upload":
                    return account == null ? badToken : body.Length > 0 && assessments.Exists(m => m.ID == itemId) ? Json("success") : badParameter;
                case "client/exception":
                    ClientException report = JsonConvert.DeserializeObject<ClientException>(text);
                    Console.WriteLine("client exception from user {0}, version {1}: {2}", report.UserId, report.Version, (report.ExpDetail ?? "").Split('\n')[0]);
                    return Json("success");
                case "tigercourseservice.asmx":
                    return CourseService(text);
            }

            Match record = Regex.Match(path, "^prescription/(\\w+record)$");
            if (record.Success)
            {
                return account == null ? badToken : Json(prescriptions
                    .Where(p => (int)p["AccountID"] == id && string.Equals((string)p["Record"], record.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                    .Select(p =>
                    {
                        TbPrescriptionRecord r = p.ToObject<TbPrescriptionRecord>();
                        r.RecordTime = r.CreateTime = DateTime.Now.AddDays(-(int)p["AgeDays"]);
                        return r;
                    }).ToList());
            }
            Match launch = Regex.Match(path, "^desktop/(\\w+)\\.ica$");
            if (launch.Success && tokens.TryGetValue(launch.Groups[1].Value, out int desktopUser))
            {
                return new Reply
                {
                    Type = "application/x-ica",
                    Body = Encoding.ASCII.GetBytes("[WFClient]\r\nVersion=2\r\n[ApplicationServers]\r\nVelmeRelDesktop=\r\n[VelmeRelDesktop]\r\n"
                        + "Address=desktop.rehab-service.example\r\nInitialProgram=#VelmeRelDesktop\r\nUsername=" + desktopUser + "\r\n")
                };
            }
            Match customize = Regex.Match(Uri.UnescapeDataString(url.AbsolutePath), "^/ClientSoftware/Customize/(\\w+)\\.zip$", RegexOptions.IgnoreCase);
            if (customize.Success)
            {
                string name = customize.Groups[1].Value;
                return new Reply { Type = "application/zip", Body = Zip(name + "/" + name + ".exe", hostProgram) };
            }
            if (Regex.IsMatch(path, "^clientsoftware/[\\w/.-]+\\.exe$"))
            {
                return new Reply { Type = "application/octet-stream", Body = hostProgram };
            }
            if (files.TryGetValue(path, out byte[] file))
            {
                return new Reply { Type = "application/octet-stream", Body = file };
            }
            return Status(404);
        }

        /// <summary>
        /// Package URLs that bring an item from the client's version to the newest one: none when it is current.
        /// </summary>
        private static Reply LatestUrls(ClientVersion latest, string current)
        {
            return latest == null ? null : Json(latest.VersionNumber == current ? new List<string>() : new List<string> { latest.DownloadUrl });
        }

        private ModuleResult Check(int accountId, bool moduleExists)
        {
            if (!moduleExists)
            {
                return CheckResultType.ModuleNotExist.GetResult();
            }
            return (balances.TryGetValue(accountId, out decimal balance) && balance > 0 ? CheckResultType.Sufficient : CheckResultType.Insufficient).GetResult();
        }

        /// <summary>
        /// TigerCourseService.asmx, operation GetCourseInfo (SOAP 1.1): the answer goes out in the request's namespace.
        /// </summary>
        private Reply CourseService(string envelope)
        {
            XElement call = XDocument.Parse(envelope).Descendants().FirstOrDefault(e => e.Name.LocalName == "GetCourseInfo");
            if (call == null)
            {
                return Status(400);
            }
            Func<string, string> arg = name => call.Elements().First(e => e.Name.LocalName == name).Value;
            bool paid = balances.TryGetValue(XmlConvert.ToInt32(arg("accountId")), out decimal balance) && balance > 0;
            string result = !paid ? "FAIL_INSUFFICIENT" : XmlConvert.ToBoolean(arg("isQuery")) ? "SUCCESS-打开本课件将扣除5云币，是否继续？" : "SUCCESS";
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace ns = call.Name.Namespace;
            XDocument answer = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
                    new XElement(soap + "Body", new XElement(ns + "GetCourseInfoResponse", new XElement(ns + "GetCourseInfoResult", result)))));
            return new Reply { Type = "text/xml; charset=utf-8", Body = Encoding.UTF8.GetBytes(answer.Declaration + answer.ToString(SaveOptions.DisableFormatting)) };
        }

        #endregion

        #region Files

        private string AddPackage(string url, string programPath)
        {
            byte[] zip = Zip(programPath, hostProgram);
            files[Key(new Uri(url))] = zip;
            return (zip.Length + 1023) / 1024 + "KB";
        }

        private static byte[] Zip(string entryName, byte[] content)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                using (ZipOutputStream zip = new ZipOutputStream(memory) { UseZip64 = UseZip64.Off })
                {
                    zip.PutNextEntry(new ZipEntry(entryName) { Size = content.Length, DateTime = DateTime.Now });
                    zip.Write(content, 0, content.Length);
                }
                return memory.ToArray();
            }
        }

        /// <summary>
        /// A blank placeholder picture for thumbnails and avatars.
        /// </summary>
        private static byte[] Picture()
        {
            using (Bitmap bitmap = new Bitmap(64, 64))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (MemoryStream memory = new MemoryStream())
            {
                graphics.Clear(Color.Gainsboro);
                bitmap.Save(memory, ImageFormat.Png);
                return memory.ToArray();
            }
        }

        #endregion
    }
}
