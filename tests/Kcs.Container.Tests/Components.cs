using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Container.Tests
{
    /// <summary>
    /// An install folder (ALDEVIK_Folder) whose Components folder holds the test component program
    /// as Components\Dorneno.Kcs.Chat.Cdr\Dorneno.Kcs.Chat.Cdr.exe, and the processes that run it.
    /// </summary>
    internal sealed class Components : IDisposable
    {
        public const string Name = "Dorneno.Kcs.Chat.Cdr";

        public Components()
        {
            Folder = Path.Combine(Path.GetTempPath(), "kcs-container-" + Guid.NewGuid().ToString("N"));
            string componentFolder = Path.Combine(Folder, "Components", Name);
            Directory.CreateDirectory(componentFolder);
            ExePath = Path.Combine(componentFolder, Name + ".exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Name + ".exe"), ExePath);
        }

        public string Folder { get; private set; }

        public string ExePath { get; private set; }

        /// <summary>
        /// The processes whose command line runs the component program.
        /// </summary>
        public List<Process> Running()
        {
            var running = new List<Process>();
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    string[] args = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                    if (args.Contains(ExePath))
                        running.Add(process);
                }
                catch (IOException)
                {
                }
            }
            return running;
        }

        public List<Process> WaitForRunning(int count, TimeSpan timeout)
        {
            var until = DateTime.UtcNow + timeout;
            List<Process> running = Running();
            while (running.Count != count && DateTime.UtcNow < until)
            {
                Thread.Sleep(200);
                running = Running();
            }
            return running;
        }

        public void Dispose()
        {
            foreach (Process process in Running())
            {
                try { process.Kill(); process.WaitForExit(5000); } catch (Exception) { }
            }
            try { Directory.Delete(Folder, true); } catch (Exception) { }
        }
    }
}
