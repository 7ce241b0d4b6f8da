using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using VelmeRel.Client.Util;

namespace VelmeRel.Client.OssDownload
{
    /// <summary>
    /// Resume state kept as JSON in the .config file the caller names: the URL list being
    /// installed and how many of its packages are already unpacked. The bytes of the package in
    /// progress are the length of the &lt;name&gt;.tmp file beside the .config.
    /// </summary>
    internal class DownloadConfig
    {
        public List<string> Urls { get; set; }

        public int Finished { get; set; }
    }

    /// <summary>
    /// Downloads the zip packages of a URL list in order on a worker thread and unpacks each into
    /// the module folder that holds the .config file; the packages carry the item's own folder
    /// (e.g. DrSpeech-S41\S41.exe). A stopped download resumes where it left off: packages
    /// already unpacked are skipped and the partial package is continued with an HTTP Range
    /// request. The .config file is deleted once every package is unpacked.
    /// </summary>
    public abstract class PackageDownloadFile
    {
        private static readonly Dictionary<string, object> _Locks = new Dictionary<string, object>();

        private readonly string _ConfigPath;
        private readonly string _Folder;
        private readonly string _TempPath;
        private readonly List<string> _Urls;
        private Thread _Worker;
        private volatile bool _Stopped;
        private volatile WebRequest _Request;

        internal PackageDownloadFile(string name, string configFilePath, List<string> urls)
        {
            _ConfigPath = configFilePath;
            _Folder = Path.GetDirectoryName(configFilePath);
            _TempPath = Path.Combine(_Folder, name + ".tmp");
            _Urls = urls ?? new List<string>();
        }

        internal bool IsRunning
        {
            get { return _Worker != null && _Worker.IsAlive; }
        }

        /// <summary>
        /// Starts the worker and returns true; false when there is nothing to download or this
        /// download is already running.
        /// </summary>
        public bool Start()
        {
            if (_Urls.Count == 0 || IsRunning)
                return false;
            _Stopped = false;
            _Worker = new Thread(Run) { IsBackground = true };
            _Worker.Start();
            return true;
        }

        /// <summary>
        /// Asks the running worker to stop after the current read, keeping the resume state.
        /// Returns false when nothing was running.
        /// </summary>
        protected bool StopDownload()
        {
            if (!IsRunning)
                return false;
            _Stopped = true;
            WebRequest request = _Request;
            if (request != null)
            {
                try
                {
                    request.Abort();
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Raised when the download starts, after each unpacked package and, with finished equal
        /// to total, when all are installed.
        /// </summary>
        protected abstract void OnPackages(int finished, int total);

        /// <summary>
        /// Raised about twice a second while a package downloads: fraction of that package done
        /// (0 when its size is unknown) and the speed in bytes per second.
        /// </summary>
        protected virtual void OnBytes(int finished, int total, float fraction, long speed)
        {
        }

        private void Run()
        {
            object key;
            lock (_Locks)
            {
                string id = Path.GetFullPath(_ConfigPath).ToLowerInvariant();
                if (!_Locks.TryGetValue(id, out key))
                    _Locks[id] = key = new object();
            }
            // A stopped worker for the same .config may still be closing its files.
            lock (key)
            {
                try
                {
                    Download();
                }
                catch (Exception e)
                {
                    if (!_Stopped)
                        LogHelper.Write(string.Format("ModuleName：{0} \r\n Function：{1}\r\n Detail：{2}", "OssDownload", _ConfigPath, e.ToString()));
                }
            }
        }

        private void Download()
        {
            int total = _Urls.Count;
            Directory.CreateDirectory(_Folder);
            DownloadConfig config = ReadConfig();
            if (config == null || config.Urls == null || !config.Urls.SequenceEqual(_Urls) || config.Finished > total)
            {
                // Another URL list (a newer version) starts from nothing.
                config = new DownloadConfig { Urls = _Urls, Finished = 0 };
                if (File.Exists(_TempPath))
                    File.Delete(_TempPath);
                SaveConfig(config);
            }

            while (config.Finished < total)
            {
                OnPackages(config.Finished, total);
                if (!DownloadPackage(_Urls[config.Finished], config.Finished, total))
                    return;
                try
                {
                    UncompressHelper.UncompressFile(_Folder, _TempPath, true);
                }
                finally
                {
                    // A package that does not unpack is fetched again next time.
                    File.Delete(_TempPath);
                }
                config.Finished++;
                SaveConfig(config);
            }

            File.Delete(_ConfigPath);
            OnPackages(total, total);
        }

        /// <summary>
        /// Downloads one package into the .tmp file, continuing a partial one. Returns false when
        /// stopped.
        /// </summary>
        private bool DownloadPackage(string url, int finished, int total)
        {
            long received = File.Exists(_TempPath) ? new FileInfo(_TempPath).Length : 0;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (received > 0)
                request.AddRange(received);
            _Request = request;
            if (_Stopped)
                return false;

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                // The partial file already holds the whole package.
                HttpWebResponse r = e.Response as HttpWebResponse;
                if (received > 0 && r != null && r.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
                    return true;
                throw;
            }

            using (response)
            {
                // A server that ignores the range sends the whole package again.
                bool append = received > 0 && response.StatusCode == HttpStatusCode.PartialContent;
                if (!append)
                    received = 0;
                long length = response.ContentLength < 0 ? -1 : received + response.ContentLength;

                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(_TempPath, append ? FileMode.Append : FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[8192];
                    Stopwatch watch = Stopwatch.StartNew();
                    long lastReceived = received;
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, n);
                        received += n;
                        if (_Stopped)
                            return false;
                        if (watch.ElapsedMilliseconds >= 500)
                        {
                            long speed = (received - lastReceived) * 1000 / watch.ElapsedMilliseconds;
                            OnBytes(finished, total, length > 0 ? (float)received / length : 0f, speed);
                            lastReceived = received;
                            watch.Restart();
                        }
                    }
                }
            }
            return !_Stopped;
        }

        private DownloadConfig ReadConfig()
        {
            if (!File.Exists(_ConfigPath))
                return null;
            try
            {
                return JsonConvert.DeserializeObject<DownloadConfig>(File.ReadAllText(_ConfigPath));
            }
            catch
            {
                return null;
            }
        }

        private void SaveConfig(DownloadConfig config)
        {
            File.WriteAllText(_ConfigPath, JsonConvert.SerializeObject(config));
        }
    }
}
