/*
 * Keeps the client's local data as JSON files and images in a fixed folder tree under the user's
 * Documents folder: saved logins, settings, catalog items, version lists and thumbnails. The
 * static constructor works out every path once, creates the folders and picks a default download
 * folder by scanning drives. Each kind of data has a save and get pair. Saves overwrite the whole
 * file, and gets return an empty list or a default when the file is missing, empty or not valid
 * JSON. Local version saves merge one record under a lock per section, and thumbnail savers fetch
 * missing images that the thumbnail getters later read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using VelmeRel.Client.Model;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using VelmeRel.Dto.DtoBasic;
using Newtonsoft.Json;
using VelmeRel.Client.Properties;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// Static store for the client's local files under Documents\VelmeRel. Every .tig file holds
    /// JSON.
    /// </summary>
    public static class RecordHelper
    {
        /// <summary>
        /// Set from SpecialFolder.Personal, which on Windows is the user's Documents folder; every
        /// other path here hangs off it through DirectoryPath.
        /// </summary>
        public static readonly string MyDocumentPath;

        /// <summary>
        /// Root of the whole tree, Documents\VelmeRel, and also the fallback download folder when
        /// no drive qualifies.
        /// </summary>
        public static readonly string DirectoryPath;
        public static readonly string AvatarPath;
        public static readonly string UserFilePath;
        public static readonly string SettingFilePath;
        /// <summary>
        /// Unlike the other path fields, this one and the next are not readonly. The items and
        /// version file paths were computed once from the first value and do not follow a later
        /// change to either field.
        /// </summary>
        public static string AssessmentDirectoryPath;
        public static string AssessmentThumbnailDirectoryPath;
        public static readonly string AssessmentItemsPath;
        public static readonly string AssessmentLocalVersionPath;
        public static readonly string AssessmentServerVersionPath;
        public static readonly string CourseDirectoryPath;
        public static readonly string CourseThumbnailDirectoryPath;
        public static readonly string CourseClassPath;
        public static readonly string CourseItemsPath;
        public static readonly string CourseLocalVersionPath;
        public static readonly string CourseServerVersionPath;
        public static readonly string RehabilitationDirectoryPath;
        public static readonly string RehabilitationThumbnailDirectoryPath;
        public static readonly string RehabilitationItemsPath;
        public static readonly string RehabilitationLocalVersionPath;
        public static readonly string RehabilitationServerVersionPath;
        public static readonly string WordModelDirectoryPath;

        /// <summary>
        /// Either "&lt;drive root&gt;VelmeRel" on the first qualifying drive or DirectoryPath;
        /// GetSetting uses it as DownloadFilePath when it builds a fresh default Setting.
        /// </summary>
        public static readonly string DefaultDownloadDir;

        /// <summary>
        /// Runs once, before the first use of any member. Field initializers, including the three
        /// lock objects, run before this body. An exception here makes every later use of the class
        /// throw TypeInitializationException.
        /// </summary>
        static RecordHelper()
        {
            MyDocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DirectoryPath = Path.Combine(MyDocumentPath, "VelmeRel");
            AvatarPath = Path.Combine(DirectoryPath, "Avatar");

            // Holds a JSON array of LoginAccount, most recently saved first, as kept by
            // SaveAccount.
            UserFilePath = Path.Combine(DirectoryPath, "AllUser.tig");
            SettingFilePath = Path.Combine(DirectoryPath, "Setting.tig");

            /* Assessment */
            AssessmentDirectoryPath = Path.Combine(DirectoryPath, "Assessment");
            AssessmentThumbnailDirectoryPath = Path.Combine(AssessmentDirectoryPath, "Thumbnail");
            // items.tig holds the full item list and is replaced whole. localversion.tig is
            // changed one record at a time by SaveAssessmentLocalVersion. serverversion.tig is
            // replaced whole by SaveAssessmentServerVersion. The course and rehabilitation folders
            // follow the same layout.
            AssessmentItemsPath = Path.Combine(AssessmentDirectoryPath, "items.tig");
            AssessmentLocalVersionPath = Path.Combine(AssessmentDirectoryPath, "localversion.tig");
            AssessmentServerVersionPath = Path.Combine(AssessmentDirectoryPath, "serverversion.tig");

            /* Course */
            CourseDirectoryPath = Path.Combine(DirectoryPath, "Course");
            CourseThumbnailDirectoryPath = Path.Combine(CourseDirectoryPath, "Thumbnail");
            // Only the course section has a class list file.
            CourseClassPath = Path.Combine(CourseDirectoryPath, "class.tig");
            CourseItemsPath = Path.Combine(CourseDirectoryPath, "items.tig");
            CourseLocalVersionPath = Path.Combine(CourseDirectoryPath, "localversion.tig");
            CourseServerVersionPath = Path.Combine(CourseDirectoryPath, "serverversion.tig");

            /* Rehabilitation */
            RehabilitationDirectoryPath = Path.Combine(DirectoryPath, "Rehabilitation");
            RehabilitationThumbnailDirectoryPath = Path.Combine(RehabilitationDirectoryPath, "Thumbnail");
            RehabilitationItemsPath = Path.Combine(RehabilitationDirectoryPath, "items.tig");
            RehabilitationLocalVersionPath = Path.Combine(RehabilitationDirectoryPath, "localversion.tig");
            RehabilitationServerVersionPath = Path.Combine(RehabilitationDirectoryPath, "serverversion.tig");


            //WordModel
            WordModelDirectoryPath = Path.Combine(DirectoryPath, "WordModel");


            // Parents are checked before children. Directory.CreateDirectory also builds any
            // missing parent and does nothing when the folder already exists, so these checks only
            // skip calls that would do no work.
            if (!Directory.Exists(DirectoryPath))
                Directory.CreateDirectory(DirectoryPath);
            if (!Directory.Exists(AssessmentDirectoryPath))
                Directory.CreateDirectory(AssessmentDirectoryPath);
            if (!Directory.Exists(AssessmentThumbnailDirectoryPath))
                Directory.CreateDirectory(AssessmentThumbnailDirectoryPath);
            if (!Directory.Exists(CourseDirectoryPath))
                Directory.CreateDirectory(CourseDirectoryPath);
            if (!Directory.Exists(CourseThumbnailDirectoryPath))
                Directory.CreateDirectory(CourseThumbnailDirectoryPath);
            if (!Directory.Exists(RehabilitationDirectoryPath))
                Directory.CreateDirectory(RehabilitationDirectoryPath);
            if (!Directory.Exists(RehabilitationThumbnailDirectoryPath))
                Directory.CreateDirectory(RehabilitationThumbnailDirectoryPath);
            if (!Directory.Exists(AvatarPath))
                Directory.CreateDirectory(AvatarPath);
            if (!Directory.Exists(WordModelDirectoryPath))
                Directory.CreateDirectory(WordModelDirectoryPath);


            //default download directory
            string curPath = GetDefaultDownloadFilePath();
            // GetDefaultDownloadFilePath returns null when no drive meets its test; otherwise it
            // returns a root such as "E:\", and Path.Combine gives "E:\VelmeRel".
            if (curPath != null)
                DefaultDownloadDir = Path.Combine(curPath, "VelmeRel");
            else
            {
                // With no non-C fixed drive above 20 GiB free, downloads go under
                // Documents\VelmeRel.
                DefaultDownloadDir = DirectoryPath;
            }

        }


        /// <summary>
        /// Keeps the list in most-recently-used order: an equal entry is removed and the account is
        /// put at index 0. For example, [A, B, C] saved with B becomes [B, A, C]. Contains and
        /// Remove use LoginAccount's own equality, so only an entry equal by that rule is moved;
        /// any other account is added as new. If the file could not be parsed, the list starts
        /// empty and the rewrite keeps only this account.
        /// </summary>
        public static bool SaveAccount(LoginAccount account)
        {
            List<LoginAccount> list = RecordHelper.GetAllLocalAccounts();
            if (list.Contains(account))
                list.Remove(account);

            list.Insert(0, account);

            // StreamWriter opened on a path truncates an existing file, so after the write the
            // file holds only the new JSON.
            if (!File.Exists(UserFilePath))
                File.Create(UserFilePath).Dispose();
            using (StreamWriter sw = new StreamWriter(UserFilePath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
            }

            // Always true; write failures surface as exceptions, not as false.
            return true;
        }

        /// <summary>
        /// Also returns true when the account is not stored; the file is then left unchanged.
        /// </summary>
        public static bool DelAccount(LoginAccount account)
        {
            List<LoginAccount> list = RecordHelper.GetAllLocalAccounts();
            if (!list.Contains(account))
                return true;
            list.Remove(account);

            if (!File.Exists(UserFilePath))
                File.Create(UserFilePath).Dispose();
            using (StreamWriter sw = new StreamWriter(UserFilePath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
            }

            return true;
        }

        /// <summary>
        /// Gives a new list on each call, so callers may change it freely; nothing reaches disk
        /// until SaveAccount or DelAccount writes the list back.
        /// </summary>
        public static List<LoginAccount> GetAllLocalAccounts()
        {
            if (!File.Exists(UserFilePath))
                return new List<LoginAccount>();

            using (StreamReader sr = new StreamReader(UserFilePath))
            {
                // Only reading and parsing sit in the try. An error when opening the file still
                // throws to the caller.
                try
                {
                    string json = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(json))
                        return new List<LoginAccount>();
                    return JsonConvert.DeserializeObject<List<LoginAccount>>(json) ?? new List<LoginAccount>();
                }
                catch
                {

                }
                return new List<LoginAccount>();
            }
        }

        /// <summary>
        /// The file is named after the login name plus the extension of the remote path. For
        /// example, login "amy" with an avatar path ending "a1.png" gives Avatar\amy.png.
        /// AvatarPath must be non-null, since the prefix test below runs outside any try.
        /// </summary>
        public static string SaveAvatar(DtoOutAccount account, LoginAccount localAccount)
        {
            string extenName = Path.GetExtension(account.AvatarPath);
            string filePath = Path.Combine(RecordHelper.AvatarPath, account.LoginName + extenName);
            // For the two fixed host prefixes, the file goes through DownloadHelper. The path is
            // returned even when that download threw, so the file may be missing.
            if (account.AvatarPath.StartsWith("http://download.rehab-portal.example/") || account.AvatarPath.StartsWith("http://velmerel.oss-cn-hangzhou.aliyuncs.com/"))
            {
                try
                {
                    DownloadHelper.DownloadFromAliYunOss(account.AvatarPath, filePath);
                }
                catch (Exception)
                {
                }
                return filePath;
            }
            // Any other URL is fetched synchronously and decoded as an image before saving. A
            // failed request, a response that is not an image, or a failed save all end in the
            // empty string below.
            try
            {
                WebRequest httpWebRequest = WebRequest.Create(account.AvatarPath);
                using (Image image = Image.FromStream(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    image.Save(filePath);
                    return filePath;
                }
            }
            catch (Exception)
            {

            }

            return string.Empty;

            
        }

        /// <summary>
        /// Overwrites the settings file with the whole object. The true is returned from inside the
        /// using block, so the writer is flushed and closed first.
        /// </summary>
        public static bool SaveSetting(Setting setting)
        {
            if (!File.Exists(SettingFilePath))
                File.Create(SettingFilePath).Dispose();
            using (StreamWriter sw = new StreamWriter(SettingFilePath))
            {
                string json = JsonConvert.SerializeObject(setting);
                sw.Write(json);
                return true;
            }
        }

        /// <summary>
        /// Returns the stored setting when the file parses to a non-null object. Otherwise it
        /// builds a default with OpMode 0 and DefaultDownloadDir.
        /// </summary>
        public static Setting GetSetting()
        {
            // Existence is taken once, before reading. A file that exists but is empty or corrupt
            // therefore leads to the default without being rewritten.
            bool exit = File.Exists(SettingFilePath);
            if (exit)
            {
                using (StreamReader sr = new StreamReader(SettingFilePath))
                {
                    try
                    {
                        string json = sr.ReadToEnd();
                        if (!string.IsNullOrWhiteSpace(json))
                        {
                            Setting s = JsonConvert.DeserializeObject<Setting>(json);
                            if (s != null)
                                return s;
                        }

                    }
                    catch
                    {

                    }
                }
            }

            Setting ret = new Setting()
            {
                OpMode = 0,
                DownloadFilePath = RecordHelper.DefaultDownloadDir
            };

            // Only a missing file is written with the default, so the next call reads it back; a
            // corrupt file stays as it is until SaveSetting runs.
            if (!exit) //first time
                SaveSetting(ret);
            return ret;
        }

        /// <summary>
        /// Drives that are not ready, not fixed, or named from C are skipped. IsReady is tested
        /// first, so TotalFreeSpace is read only from a ready drive.
        /// </summary>
        private static string GetDefaultDownloadFilePath()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady && (drive.DriveType == DriveType.Fixed) && !drive.Name.StartsWith("C") && !drive.Name.StartsWith("c"))
                {
                    // 21474836480 bytes is 20 × 1024³, so 20 GiB. The test below is strictly
                    // greater: with C:, D: at 15 GiB free and E: at 50 GiB free, D: fails and
                    // "E:\" is returned.
                    long size = 21474836480;

                    if (drive.TotalFreeSpace > size)
                    {
                        // The first drive in GetDrives order that qualifies wins, not the one with
                        // the most space. Name is the drive root, such as "D:\", so the
                        // constructor yields "D:\VelmeRel".
                        return drive.Name;
                    }
                }
            }

            // No drive qualified; the constructor then falls back to DirectoryPath.
            return null;
        }

        public static bool HasEnoughCapacity()
        {
            // Only the first character of the saved download path is taken as the drive letter:
            // "D:\VelmeRel" gives "D", which matches the drive named "D:\". The path must start
            // with a drive letter, and Program.CurSetting must be loaded before this is called.
            string curdriver = Program.CurSetting.DownloadFilePath[0].ToString();

            DriveInfo drive = DriveInfo.GetDrives().Where(m => m.Name.StartsWith(curdriver)).FirstOrDefault();

            // 5368709120 bytes is 5 × 1024³, so 5 GiB. This is a lower bar than the 20 GiB used
            // when picking the default drive. A drive that is absent or not ready has no room.
            return (drive != null && drive.IsReady && drive.TotalFreeSpace > 5368709120);

        }

        #region Assessment

        /// <summary>
        /// Replaces the stored assessment list with the one given; nothing is merged with the
        /// previous file.
        /// </summary>
        public static bool SaveAssessmentItems(List<DtoOutAssessment> list)
        {
            if (!File.Exists(AssessmentItemsPath))
                File.Create(AssessmentItemsPath).Dispose();
            using (StreamWriter sw = new StreamWriter(AssessmentItemsPath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
                return true;
            }
        }
        /// <summary>
        /// There is no blank check here: an empty file makes DeserializeObject return null, and the
        /// null-coalesce still yields an empty list.
        /// </summary>
        public static List<DtoOutAssessment> GetAssessmentItems()
        {
            if (!File.Exists(AssessmentItemsPath))
                return new List<DtoOutAssessment>();
            using (StreamReader sr = new StreamReader(AssessmentItemsPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    return (JsonConvert.DeserializeObject<List<DtoOutAssessment>>(json) ?? new List<DtoOutAssessment>());
                }
                catch
                {

                }
                return new List<DtoOutAssessment>();
            }
        }

        /// <summary>
        /// Inserts or replaces one record keyed by UID. A replaced record moves to the end. For
        /// example, stored [UID 1, UID 2] saved with a new UID 1 becomes [UID 2, new UID 1].
        /// </summary>
        public static bool SaveAssessmentLocalVersion(AssessmentVersion v)
        {
            // The whole read-modify-write is locked: assessments download and save side by side.
            lock (_AssessmentLock)
            {
                // The empty file made here reads back as an empty list through the blank check in
                // GetAssessmentLocalVersion.
                if (!File.Exists(AssessmentLocalVersionPath))
                    File.Create(AssessmentLocalVersionPath).Dispose();

                // If the file cannot be parsed, this comes back empty, and the rewrite below keeps
                // only the new record.
                List<AssessmentVersion> list = GetAssessmentLocalVersion();
                list.RemoveAll(m => m.UID == v.UID);
                list.Add(v);
                using (StreamWriter sw = new StreamWriter(AssessmentLocalVersionPath))
                {
                    string json = JsonConvert.SerializeObject(list);
                    sw.Write(json);
                    return true;
                }
            }
        }
        /// <summary>
        /// Declared after its use, but as a static field initializer it is set during type
        /// initialization, before any method can run.
        /// </summary>
        private static Object _AssessmentLock = new object();

        /// <summary>
        /// Same read pattern as the account list. Whitespace, invalid JSON or a JSON null each give
        /// an empty list, never null.
        /// </summary>
        public static List<AssessmentVersion> GetAssessmentLocalVersion()
        {
            if (!File.Exists(AssessmentLocalVersionPath))
                return new List<AssessmentVersion>();

            using (StreamReader sr = new StreamReader(AssessmentLocalVersionPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(json))
                        return new List<AssessmentVersion>();
                    return JsonConvert.DeserializeObject<List<AssessmentVersion>>(json) ?? new List<AssessmentVersion>();
                }
                catch
                {

                }
                return new List<AssessmentVersion>();
            }
        }

        /// <summary>
        /// Stores the server's list whole, with no merge and no lock, unlike the local version
        /// save.
        /// </summary>
        public static bool SaveAssessmentServerVersion(List<AssessmentVersion> list)
        {
            if (!File.Exists(AssessmentServerVersionPath))
                File.Create(AssessmentServerVersionPath).Dispose();
            using (StreamWriter sw = new StreamWriter(AssessmentServerVersionPath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
                return true;
            }
        }

        /// <summary>
        /// Reads the list written by SaveAssessmentServerVersion with the same empty-list
        /// fallbacks.
        /// </summary>
        public static List<AssessmentVersion> GetAssessmentServerVersion()
        {
            if (!File.Exists(AssessmentServerVersionPath))
                return new List<AssessmentVersion>();
            using (StreamReader sr = new StreamReader(AssessmentServerVersionPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(json))
                        return new List<AssessmentVersion>();
                    return JsonConvert.DeserializeObject<List<AssessmentVersion>>(json) ?? new List<AssessmentVersion>();
                }
                catch
                {

                }
                return new List<AssessmentVersion>();
            }
        }

        public static void SaveAssessmentThumbnails(List<DtoOutAssessment> assessments)
        {
            assessments.ForEach(m =>
            {
                string localpath = Path.Combine(AssessmentThumbnailDirectoryPath, m.ID + "_" + Path.GetFileName(m.Thumbnail));
                // A file already on disk is never refreshed, even if the remote image changed
                // under the same name. Downloads go to a ".part" file renamed once whole, so a
                // partial or failed download is never loaded and is tried again the next time.
                if (!File.Exists(localpath))
                {
                    // Only URLs with this host prefix go through DownloadHelper; all others use
                    // WebClient below.
                    if (m.Thumbnail.StartsWith("http://download.rehab-portal.example"))
                    {
                        // A failure is logged and the loop goes on with the remaining items.
                        try
                        {
                            DownloadHelper.DownloadFromAliYunOss(m.Thumbnail, localpath);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Write("Function:SaveAssessmentThumbnails;Exception:" + ex.ToString());
                        }
                    }
                    else
                    {
                        try
                        {
                            // DownloadFileAsync returns at once, so this method can return before
                            // these downloads finish. The rename happens later, in the completion
                            // handler.
                            WebClient wclient = new WebClient();
                            wclient.DownloadFileCompleted += (s, e) =>
                            {
                                try
                                {
                                    // Only a download that finished without error and was not
                                    // cancelled is renamed; otherwise the ".part" file stays.
                                    // File.Move throws if the target already exists, and that
                                    // error is logged.
                                    if (e.Error == null && !e.Cancelled)
                                        File.Move(localpath + ".part", localpath);
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.Write("Function:SaveAssessmentThumbnails;Exception:" + ex.ToString());
                                }
                            };
                            wclient.DownloadFileAsync(new Uri(m.Thumbnail), localpath + ".part");
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Write("Function:SaveCourseThumbnails;Exception:" + ex.ToString());
                        }
                    }


                }
            });
        }

        /// <summary>
        /// Prefers the cached file and otherwise fetches the image synchronously over the network,
        /// with no try and no default image, so network or decode errors reach the caller.
        /// Image.FromFile keeps the file locked until the returned Image is disposed.
        /// </summary>
        public static Image GetAssessmentThumbnail(DtoOutAssessment assessment)
        {
            string localpath = Path.Combine(AssessmentThumbnailDirectoryPath, assessment.ID + "_" + Path.GetFileName(assessment.Thumbnail));
            if (File.Exists(localpath))
                return Image.FromFile(localpath);
            return Image.FromStream(WebRequest.Create(assessment.Thumbnail).GetResponse().GetResponseStream());
        }

        #endregion

        #region Course

        /// <summary>
        /// Replaces the stored course class list whole.
        /// </summary>
        public static bool SaveCourseClass(List<DtoOutCourseClass> list)
        {
            if (!File.Exists(CourseClassPath))
                File.Create(CourseClassPath).Dispose();
            using (StreamWriter sw = new StreamWriter(CourseClassPath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
                return true;
            }
        }
        /// <summary>
        /// Same fallbacks as GetAssessmentItems: a missing, empty or unparsable file gives an empty
        /// list.
        /// </summary>
        public static List<DtoOutCourseClass> GetCourseClass()
        {
            if (!File.Exists(CourseClassPath))
                return new List<DtoOutCourseClass>();
            using (StreamReader sr = new StreamReader(CourseClassPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    return (JsonConvert.DeserializeObject<List<DtoOutCourseClass>>(json) ?? new List<DtoOutCourseClass>());
                }
                catch
                {

                }
                return new List<DtoOutCourseClass>();
            }
        }

        /// <summary>
        /// Replaces the stored course list whole.
        /// </summary>
        public static bool SaveCourseItems(List<DtoOutCourse> list)
        {
            if (!File.Exists(CourseItemsPath))
                File.Create(CourseItemsPath).Dispose();
            using (StreamWriter sw = new StreamWriter(CourseItemsPath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
                return true;
            }
        }
        /// <summary>
        /// Reads what SaveCourseItems wrote, with an empty list for a missing, empty or unparsable
        /// file.
        /// </summary>
        public static List<DtoOutCourse> GetCourseItems()
        {
            if (!File.Exists(CourseItemsPath))
                return new List<DtoOutCourse>();
            using (StreamReader sr = new StreamReader(CourseItemsPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    return (JsonConvert.DeserializeObject<List<DtoOutCourse>>(json) ?? new List<DtoOutCourse>());
                }
                catch
                {

                }
                return new List<DtoOutCourse>();
            }
        }
        /// <summary>
        /// Inserts or replaces one record keyed by ID, not UID as in the assessment section. A
        /// replaced record moves to the end of the list.
        /// </summary>
        public static bool SaveCourseLocalVersion(CourseVersion v)
        {
            // The whole read-modify-write is locked: courses download and save side by side.
            lock (_CourseLock)
            {
                if (!File.Exists(CourseLocalVersionPath))
                    File.Create(CourseLocalVersionPath).Dispose();

                // An unparsable file reads as empty here, so the rewrite keeps only v.
                List<CourseVersion> list = GetCourseLocalVersion();
                list.RemoveAll(m => m.ID == v.ID);
                list.Add(v);

                using (StreamWriter sw = new StreamWriter(CourseLocalVersionPath))
                {
                    string json = JsonConvert.SerializeObject(list);
                    sw.Write(json);
                    return true;
                }
            }

        }
        /// <summary>
        /// Returns a new list on each call, never null.
        /// </summary>
        public static List<CourseVersion> GetCourseLocalVersion()
        {
            if (!File.Exists(CourseLocalVersionPath))
                return new List<CourseVersion>();

            using (StreamReader sr = new StreamReader(CourseLocalVersionPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(json))
                        return new List<CourseVersion>();
                    return JsonConvert.DeserializeObject<List<CourseVersion>>(json) ?? new List<CourseVersion>();
                }
                catch
                {

                }
                return new List<CourseVersion>();
            }
        }
        /// <summary>
        /// Stores the server's course versions whole, with no lock.
        /// </summary>
        public static bool SaveCourseServerVersion(List<CourseVersion> list)
        {
            if (!File.Exists(CourseServerVersionPath))
                File.Create(CourseServerVersionPath).Dispose();
            using (StreamWriter sw = new StreamWriter(CourseServerVersionPath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
                return true;
            }
        }
        /// <summary>
        /// Reads the server course versions with the same empty-list fallbacks.
        /// </summary>
        public static List<CourseVersion> GetCourseServerVersion()
        {
            if (!File.Exists(CourseServerVersionPath))
                return new List<CourseVersion>();
            using (StreamReader sr = new StreamReader(CourseServerVersionPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(json))
                        return new List<CourseVersion>();
                    return JsonConvert.DeserializeObject<List<CourseVersion>>(json) ?? new List<CourseVersion>();
                }
                catch
                {

                }
                return new List<CourseVersion>();
            }
        }
        /// <summary>
        /// Naming works as in SaveAssessmentThumbnails. UpdateProgress, when given, is called with
        /// 1 exactly once per course, whether the file was already there, downloaded, or failed.
        /// Ten courses give ten calls of UpdateProgress(1).
        /// </summary>
        public static void SaveCourseThumbnails(List<DtoOutCourse> courses, Action<int> UpdateProgress = null)
        {
            courses.ForEach(m =>
                {
                    string localpath = Path.Combine(CourseThumbnailDirectoryPath, m.ID + "_" + Path.GetFileName(m.Thumbnail));
                    if (!File.Exists(localpath))
                    {
                        if (m.Thumbnail.StartsWith("http://download.rehab-portal.example"))
                        {
                            try
                            {
                                DownloadHelper.DownloadFromAliYunOss(m.Thumbnail, localpath);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Write("Function:SaveCourseThumbnails;Exception:" + ex.ToString());
                            }
                            if (UpdateProgress != null)
                                UpdateProgress(1);
                            // Leaves only this item's lambda; ForEach goes on to the next course,
                            // and progress was already reported just above.
                            return;
                        }
                        // Courses without the prefix also go through DownloadHelper, so both
                        // branches fetch the same way; they differ only in the early return.
                        try
                        {
                            // DownloadHelper puts the file in place only when whole, as the
                            // assessment thumbnails are.
                            DownloadHelper.DownloadFromAliYunOss(m.Thumbnail, localpath);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Write("Function:SaveCourseThumbnails;Exception:" + ex.ToString());
                        }
                    }

                    // Reached for files already cached and after the download attempt below the
                    // prefix branch.
                    if (UpdateProgress != null)
                        UpdateProgress(1);
                });
        }

        /// <summary>
        /// Used only by SaveCourseLocalVersion; it is set during type initialization, before any
        /// method runs.
        /// </summary>
        private static Object _CourseLock = new object();

        /// <summary>
        /// Any failure, including a corrupt cached file, gives the built-in default image. A
        /// thumbnail missing from disk is never fetched here.
        /// </summary>
        public static Image GetCourseThumbnail(DtoOutCourse course)
        {
            try
            {
                string localpath = Path.Combine(CourseThumbnailDirectoryPath, course.ID + "_" + Path.GetFileName(course.Thumbnail));
                if (File.Exists(localpath))
                    return Image.FromFile(localpath);
                return Resources.course_default;
            }
            catch
            {
                return Resources.course_default;
            }

        }

        #endregion

        #region Rehabilitation


        /// <summary>
        /// Replaces the stored rehabilitation list whole.
        /// </summary>
        public static bool SaveRehabilitationItems(List<DtoRehabilitation> list)
        {
            if (!File.Exists(RehabilitationItemsPath))
                File.Create(RehabilitationItemsPath).Dispose();
            using (StreamWriter sw = new StreamWriter(RehabilitationItemsPath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
                return true;
            }
        }
        /// <summary>
        /// Has no blank check; an empty file still ends as an empty list through the null-coalesce.
        /// </summary>
        public static List<DtoRehabilitation> GetRehabilitationItems()
        {
            if (!File.Exists(RehabilitationItemsPath))
                return new List<DtoRehabilitation>();
            using (StreamReader sr = new StreamReader(RehabilitationItemsPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    return (JsonConvert.DeserializeObject<List<DtoRehabilitation>>(json) ?? new List<DtoRehabilitation>());
                }
                catch
                {

                }
                return new List<DtoRehabilitation>();
            }
        }


        /// <summary>
        /// Stores the server's rehabilitation versions whole, with no lock.
        /// </summary>
        public static bool SaveRehabilitationServerVersion(List<RehabilitationVersion> list)
        {
            if (!File.Exists(RehabilitationServerVersionPath))
                File.Create(RehabilitationServerVersionPath).Dispose();
            using (StreamWriter sw = new StreamWriter(RehabilitationServerVersionPath))
            {
                string json = JsonConvert.SerializeObject(list);
                sw.Write(json);
                return true;
            }
        }
        /// <summary>
        /// Reads the server rehabilitation versions with the same empty-list fallbacks.
        /// </summary>
        public static List<RehabilitationVersion> GetRehabilitationServerVersion()
        {
            if (!File.Exists(RehabilitationServerVersionPath))
                return new List<RehabilitationVersion>();
            using (StreamReader sr = new StreamReader(RehabilitationServerVersionPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(json))
                        return new List<RehabilitationVersion>();
                    return JsonConvert.DeserializeObject<List<RehabilitationVersion>>(json) ?? new List<RehabilitationVersion>();
                }
                catch
                {

                }
                return new List<RehabilitationVersion>();
            }
        }


        /// <summary>
        /// Inserts or replaces one record keyed by ID; a replaced record moves to the end. With an
        /// unparsable file, the rewrite keeps only v.
        /// </summary>
        public static bool SaveRehabilitationLocalVersion(RehabilitationVersion v)
        {
            // The whole read-modify-write is locked: the download queue saves from up to three workers at once.
            lock (_RehabLock)
            {
                if (!File.Exists(RehabilitationLocalVersionPath))
                    File.Create(RehabilitationLocalVersionPath).Dispose();

                List<RehabilitationVersion> list = GetRehabilitationLocalVersion();
                list.RemoveAll(m => m.ID == v.ID);
                list.Add(v);

                using (StreamWriter sw = new StreamWriter(RehabilitationLocalVersionPath))
                {
                    string json = JsonConvert.SerializeObject(list);
                    sw.Write(json);
                    return true;
                }
            }


        }
        /// <summary>
        /// Returns a new list on each call, never null.
        /// </summary>
        public static List<RehabilitationVersion> GetRehabilitationLocalVersion()
        {
            if (!File.Exists(RehabilitationLocalVersionPath))
                return new List<RehabilitationVersion>();
            using (StreamReader sr = new StreamReader(RehabilitationLocalVersionPath))
            {
                try
                {
                    string json = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(json))
                        return new List<RehabilitationVersion>();
                    return JsonConvert.DeserializeObject<List<RehabilitationVersion>>(json) ?? new List<RehabilitationVersion>();
                }
                catch
                {

                }
                return new List<RehabilitationVersion>();
            }
        }
        /// <summary>
        /// Same structure as SaveCourseThumbnails: files already cached are skipped, both branches
        /// download through DownloadHelper, and UpdateProgress gets 1 once per item.
        /// </summary>
        public static void SaveRehabilitationThumbnails(List<DtoRehabilitation> rehabs, Action<int> UpdateProgress = null)
        {
            rehabs.ForEach(m =>
            {
                string localpath = Path.Combine(RehabilitationThumbnailDirectoryPath, m.ID + "_" + Path.GetFileName(m.Thumbnail));
                if (!File.Exists(localpath))
                {
                    if (m.Thumbnail.StartsWith("http://download.rehab-portal.example"))
                    {
                        // A failure is logged.
                        try
                        {
                            DownloadHelper.DownloadFromAliYunOss(m.Thumbnail, localpath);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Write("Function:SaveRehabilitationThumbnails;Exception:" + ex.ToString());
                        }
                        if (UpdateProgress != null)
                            UpdateProgress(1);
                        return;
                    }
                    try
                    {
                        // Items without the prefix reach this call; a failure is logged and
                        // progress is still reported below.
                        DownloadHelper.DownloadFromAliYunOss(m.Thumbnail, localpath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Write("Function:SaveRehabilitationThumbnails;Exception:" + ex.ToString());
                    }
                }

                if (UpdateProgress != null)
                    UpdateProgress(1);
            });
        }
        /// <summary>
        /// A missing file gives the course default image, but unlike GetCourseThumbnail there is no
        /// try, so a corrupt cached file throws to the caller.
        /// </summary>
        public static Image GetRehabilitationThumbnail(DtoRehabilitation rehab)
        {
            string localpath = Path.Combine(RehabilitationThumbnailDirectoryPath, rehab.ID + "_" + Path.GetFileName(rehab.Thumbnail));
            if (File.Exists(localpath))
                return Image.FromFile(localpath);
            return Resources.course_default;
        }
        /// <summary>
        /// Used only by SaveRehabilitationLocalVersion; like the other locks, it is set before any
        /// method runs.
        /// </summary>
        private static Object _RehabLock = new object();

        #endregion
    }
}
