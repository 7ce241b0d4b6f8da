using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelmeRel.Tests
{
    /// <summary>
    /// Points HOME at a temporary folder once: the client keeps its files under the user's Documents folder
    /// (HOME on mono). Its settings file is written first, so the download folder lies there too (the default
    /// one on Linux would be /VelmeRel).
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Home = CreateHome();

        private static string CreateHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "velmerel-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            Directory.CreateDirectory(Path.Combine(home, "VelmeRel"));
            File.WriteAllText(Path.Combine(home, "VelmeRel", "Setting.tig"),
                "{\"OpMode\":0,\"DownloadFilePath\":\"" + Path.Combine(home, "Download") + "\"}");
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(home, true);
            return home;
        }

        /// <summary>
        /// A new empty folder under the temporary HOME.
        /// </summary>
        public static string NewFolder()
        {
            string path = Path.Combine(Home, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
