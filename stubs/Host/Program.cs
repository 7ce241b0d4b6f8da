// Stand-in for the Windows programs the client starts (Regsvr32.exe, explorer.exe, update.exe, Activator\Start.exe,
// Activator\haspdinst.exe, installers, downloaded module programs). It is copied under each program's name; it does
// none of their work: it appends "<own exe file name> <arguments>" as one line to $HOME/VelmeRel/hosts.log and exits 0.
using System;
using System.IO;
using System.Reflection;

namespace VelmeRel.StandIn.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Started by a backslash path such as Activator\Start.exe, mono may hand over the path unconverted.
            string path = Assembly.GetEntryAssembly().Location;
            string name = path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "VelmeRel");
            Directory.CreateDirectory(folder);
            string line = args.Length == 0 ? name : name + " " + string.Join(" ", args);
            // Two copies may start at once: a lock file, made only if it does not exist yet, lets one append at a time.
            string lockPath = Path.Combine(folder, "hosts.log.lock");
            for (int attempt = 0; attempt < 500; attempt++)
            {
                try
                {
                    File.Open(lockPath, FileMode.CreateNew).Dispose();
                    break;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
            File.AppendAllText(Path.Combine(folder, "hosts.log"), line + "\n");
            File.Delete(lockPath);
            return 0;
        }
    }
}
