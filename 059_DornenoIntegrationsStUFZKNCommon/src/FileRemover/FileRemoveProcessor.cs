/*
 * Runs one background thread that blanks the text of every "inhoud" element (matched by local
 * name, ignoring case and namespace) in XML files whose paths are queued. Callers get the shared
 * object through Instance, call StartThread once, then Enqueue paths. The worker peeks at the head
 * path and waits for that file to exist before dequeuing it and rewriting the file in place. When
 * the queue is empty, the worker waits on an event for up to 60 seconds. StopThread or Dispose set
 * the stop flag that ends the loop.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;

namespace Dorneno.Integrations.StUFZKN.Common.FileRemover
{
    public class FileRemoveProcessor : IDisposable
    {
        static log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(FileRemoveProcessor));

        private FileRemoveProcessor()
        {
        }

        private static FileRemoveProcessor _singleton = null;
        private Thread _workerThread;
        private ManualResetEvent _mre = new ManualResetEvent(false);
        /// <summary>
        /// Static, so paths still waiting here remain queued after Dispose clears the singleton and
        /// a new instance is created.
        /// </summary>
        private static readonly ConcurrentQueue<string> _queue = new ConcurrentQueue<string>();
        /// <summary>
        /// Checked before each item and after each drained queue, so the worker stops between
        /// files, not in the middle of one.
        /// </summary>
        private bool stopRequested;
        private bool isDisposed = false;

        public void StartThread()
        {
            try
            {
                // A second call is rejected, and the catch below only logs it, so callers get no
                // exception.
                if (_workerThread != null)
                {
                    throw new Exception("Thread was already started");
                }
                _workerThread = new Thread(DoWork);
                _workerThread.Name = "FileRemoveProcessor_Thread";
                _workerThread.Start();
            }
            catch (Exception e)
            {
                Logger.Error("Failed to start message content removal process.");
                Logger.Error(e);
            }
        }

        public void StopThread()
        {
            stopRequested = true;
            // Setting the event wakes the worker early from its 60-second wait so it can see the
            // stop flag.
            _mre.Set();
        }

        public void Enqueue(string filePath)
        {
            try
            {
                // Null, empty or whitespace paths are dropped without logging.
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    return;
                }

                Logger.Debug($"Enqueuing remove file content request for filePath:'{filePath}'...");
                _queue.Enqueue(filePath);
            }
            catch (Exception e)
            {
                Logger.Error($"Failed to enqueue remove file content request for filePath:'{filePath}'");
                Logger.Error(e.Message, e);
            }
        }

        public static FileRemoveProcessor Instance
        {
            get
            {
                // Dispose sets _singleton to null, so the next access creates a fresh instance
                // with no running thread.
                if (_singleton == null) _singleton = new FileRemoveProcessor();

                return _singleton;
            }
        }

        private void DoWork()
        {
            // Counts 5-second checks for the file at the head of the queue, and is reset whenever
            // an item leaves the queue.
            var waitCount = 0;
            while (!stopRequested)
            {
                try
                {
                    // Peek instead of dequeue keeps a path queued until its file appears, so later
                    // paths wait behind it.
                    while (_queue.TryPeek(out var filePath))
                    {
                        if (stopRequested)
                        {
                            break;
                        }
                        try
                        {

                            // Check if file exists first
                            if (File.Exists(filePath) == false)
                            {
                                System.Threading.Thread.Sleep(5000);
                                // For example, if the file never appears, the fifth miss comes
                                // after about 25 seconds, and the path is then logged and
                                // discarded.
                                if (++waitCount == 5)
                                {
                                    Logger.Error($"Failed to remove file content. Message file not found at path: '{filePath}'.");
                                    _queue.TryDequeue(out var _);
                                    waitCount = 0;
                                }
                                continue;
                            }


                            waitCount = 0;
                            // Removed before the load, so a file that fails to parse is logged by
                            // the catch below and not retried.
                            _queue.TryDequeue(out var _);
                            // at this point the file exist and we want to remove its content
                            Logger.Debug($"Loading message '{filePath}' to remove file content...");

                            var xDoc = System.Xml.Linq.XElement.Load(filePath, System.Xml.Linq.LoadOptions.PreserveWhitespace);
                            // ToLower makes "Inhoud" and "INHOUD" match as well.
                            var xInhoudNodes = xDoc.Descendants().Where(e => e.Name.LocalName.ToLower() == "inhoud");
                            if (!xInhoudNodes.Any())
                            {
                                // A file with no matching elements is left unchanged on disk.
                                continue;
                            }
                            else
                            {
                                // empty the content
                                foreach (var xInhoud in xInhoudNodes)
                                {
                                    // Elements that hold only whitespace keep it, and setting
                                    // Value replaces any child elements along with the text.
                                    if (xInhoud != null && !string.IsNullOrWhiteSpace(xInhoud.Value))
                                    {
                                        xInhoud.Value = string.Empty;
                                    }
                                }
                                xDoc.Save(filePath, System.Xml.Linq.SaveOptions.None);
                                Logger.Debug($"Removed file content successfully for File : '{filePath}'");
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Error(e, e);
                        }
                    }
                    if (stopRequested)
                    {
                        break;
                    }
                    // Reset before waiting so an earlier Set does not end this wait at once.
                    // Enqueue never sets the event, so new paths wait until the timeout unless
                    // StopThread is called.
                    _mre.Reset();
                    Logger.Info("Waiting up to 60 seconds for new items in the queue");
                    _mre.WaitOne(60000);
                    Logger.Info(string.Format("Resumed processing, queue has {0} items.", _queue.Count));
                }
                catch (Exception e)
                {
                    // This outer catch keeps the thread alive, and the loop goes straight back to
                    // the queue.
                    Logger.Error("Error in work loop for FileRemoveProcessor");
                    Logger.Error(e.Message, e);
                }
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }
            // Only the flag is set here, so a worker that is asleep runs until its wait ends.
            stopRequested = true;
            if (disposing)
            {
                if (_mre != null)
                {
                    _mre.Dispose();
                }
                // Clears the static reference only when called from Dispose(), not from the
                // finalizer.
                _singleton = null;
            }
            isDisposed = true;
        }

        ~FileRemoveProcessor()
        {
            Dispose(disposing: false);
        }
    }
}
