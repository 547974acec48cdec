using System;
using System.Diagnostics;
using System.IO;

namespace ExternalData.Tests
{
    /// <summary>
    /// The KCS search service (324) served from its folder by the xsp4 stand-in, as it is deployed.
    /// </summary>
    public sealed class KcsServiceHost : IDisposable
    {
        private readonly Process host;

        public KcsServiceHost()
        {
            var port = Environment.GetEnvironmentVariable("KCSSERVICE_TEST_PORT") ?? "9172";
            Url = "http://127.0.0.1:" + port + "/KcsService.svc";
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var root = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "324_DornenoIntegrationsExternalDataW"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Xsp4Host.exe") + "\" --root \"" + root + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            host = Process.Start(start);
        }

        public string Url { get; }

        public void Dispose()
        {
            if (!host.HasExited)
            {
                host.StandardInput.WriteLine();
                if (!host.WaitForExit(10000)) host.Kill();
            }
        }
    }
}
