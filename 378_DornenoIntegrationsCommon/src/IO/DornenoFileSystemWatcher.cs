using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using log4net;

namespace Dorneno.Integrations.Common.IO
{
    /// <summary>
    /// Settings of a <see cref="DornenoFileSystemWatcher"/>.
    /// </summary>
    public class FileWatcherSetting
    {
        public string Filter { get; set; } = "*.*";

        public bool IncludeSubdirectories { get; set; }

        /// <summary>
        /// When set, the folder is also crawled at start and then every minute, so files that were
        /// there before the start or that a handler left behind are raised too.
        /// </summary>
        public bool EnableManualCrawl { get; set; }
    }

    public class FileEventArgs : EventArgs
    {
        public FileEventArgs(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }

        public string Name => Path.GetFileName(FullPath);
    }

    /// <summary>
    /// Watches a folder and raises Changed once for each file that arrives in it.
    /// </summary>
    public class DornenoFileSystemWatcher : IDornenoFileSystemWatcher, IDisposable
    {
        public delegate void FileEventHandler(object sender, FileEventArgs e);

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DornenoFileSystemWatcher));
        private static readonly TimeSpan CrawlInterval = TimeSpan.FromMinutes(1);

        private readonly HashSet<string> busy = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private FileSystemWatcher watcher;
        private Timer crawlTimer;

        public DornenoFileSystemWatcher(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public event FileEventHandler Changed;

        public string Name { get; }

        public string Path { get; }

        public FileWatcherSetting Setting { get; set; }

        public void Start()
        {
            FileWatcherSetting setting = Setting ?? new FileWatcherSetting();
            watcher = new FileSystemWatcher(Path, setting.Filter)
            {
                IncludeSubdirectories = setting.IncludeSubdirectories,
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite
            };
            watcher.Created += (s, e) => Raise(e.FullPath);
            watcher.Renamed += (s, e) => Raise(e.FullPath);
            watcher.EnableRaisingEvents = true;

            if (setting.EnableManualCrawl)
            {
                crawlTimer = new Timer(_ => Crawl(), null, TimeSpan.Zero, CrawlInterval);
            }
        }

        public void Stop()
        {
            crawlTimer?.Dispose();
            crawlTimer = null;
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
                watcher = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Raises Changed for every file in the folder that matches the filter.
        /// </summary>
        public void Crawl()
        {
            FileWatcherSetting setting = Setting ?? new FileWatcherSetting();
            try
            {
                foreach (string file in Directory.GetFiles(Path, setting.Filter,
                             setting.IncludeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                {
                    Raise(file);
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Crawling '{Name}' in {Path} failed.", ex);
            }
        }

        private void Raise(string fullPath)
        {
            lock (busy)
            {
                // A file that is being handled is not raised a second time meanwhile.
                if (!busy.Add(fullPath))
                {
                    return;
                }
            }

            try
            {
                if (File.Exists(fullPath) && WaitUntilReadable(fullPath))
                {
                    Changed?.Invoke(this, new FileEventArgs(fullPath));
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Handling {fullPath} in '{Name}' failed.", ex);
            }
            finally
            {
                lock (busy)
                {
                    busy.Remove(fullPath);
                }
            }
        }

        /// <summary>
        /// A file that is still being written is locked by its writer: wait up to ten seconds.
        /// </summary>
        private static bool WaitUntilReadable(string fullPath)
        {
            for (int attempt = 0; attempt < 20; attempt++)
            {
                try
                {
                    using (File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        return true;
                    }
                }
                catch (FileNotFoundException)
                {
                    return false;
                }
                catch (IOException)
                {
                    Thread.Sleep(500);
                }
            }

            return false;
        }
    }
}
