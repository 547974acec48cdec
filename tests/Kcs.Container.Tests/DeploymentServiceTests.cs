using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Kcs.Container.Tests
{
    public class DeploymentServiceTests
    {
        static DeploymentServiceTests()
        {
            Settings.Apply();
        }

        [Fact]
        public void KeepsTheConfiguredProgramRunningUntilStopped()
        {
            using (var components = new Components())
            {
                // The service with its libraries, and a settings file that names the component.
                string serviceFolder = Path.Combine(components.Folder, "Dorneno.Kcs.Deployment.Service");
                Directory.CreateDirectory(serviceFolder);
                string bin = AppDomain.CurrentDomain.BaseDirectory;
                foreach (string file in Directory.GetFiles(bin, "*.dll").Concat(new[] { Path.Combine(bin, "Dorneno.Kcs.Deployment.Service.exe") }))
                    File.Copy(file, Path.Combine(serviceFolder, Path.GetFileName(file)));
                string service = Path.Combine(serviceFolder, "Dorneno.Kcs.Deployment.Service.exe");
                File.WriteAllText(service + ".config",
                    "<configuration><appSettings>" +
                    "<add key=\"ExecutablePaths\" value=\"" + components.ExePath + "\" />" +
                    "<add key=\"DelayTimeInMilliSeconds\" value=\"3000\" />" +
                    "</appSettings></configuration>");

                using (var host = Process.Start(new ProcessStartInfo("mono", "\"" + service + "\"") { UseShellExecute = false }))
                {
                    try
                    {
                        var first = components.WaitForRunning(1, TimeSpan.FromSeconds(30)).Single();

                        first.Kill();
                        first.WaitForExit(5000);
                        var second = components.WaitForRunning(1, TimeSpan.FromSeconds(30)).Single();
                        Assert.NotEqual(first.Id, second.Id);

                        // Ctrl+C stops the service, and the service stops what it started. (It is
                        // sent while the service waits between two checks: a check that runs on
                        // may start the program again.)
                        Thread.Sleep(1000);
                        Process.Start("kill", "-INT " + host.Id).WaitForExit();
                        Assert.True(host.WaitForExit(15000));
                        Assert.Empty(components.WaitForRunning(0, TimeSpan.FromSeconds(5)));
                    }
                    finally
                    {
                        if (!host.HasExited)
                            host.Kill();
                    }
                }
            }
        }
    }
}
