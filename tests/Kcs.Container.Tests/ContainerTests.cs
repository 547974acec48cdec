using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using Dorneno.Kcs.Container.Startup;
using Xunit;

namespace Kcs.Container.Tests
{
    public class ContainerTests
    {
        private static readonly Type Program = typeof(ApiSelfHost).Assembly.GetType("Dorneno.Kcs.Container.Startup.Program", true);

        static ContainerTests()
        {
            Settings.Apply();
        }

        private static object Invoke(string method, params object[] args)
        {
            return Program.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void StartsTheAreasComponentFromTheComponentsFolderAndRestartsItWhenKilled()
        {
            using (var components = new Components())
            {
                Environment.SetEnvironmentVariable("ALDEVIK_Folder", components.Folder);
                try
                {
                    var deployments = (List<string>)Invoke("GetDeployments", "chat");
                    Assert.Equal(new[] { Components.Name }, deployments);

                    Invoke("CheckDeploymentAreRunning", deployments);
                    var first = components.WaitForRunning(1, TimeSpan.FromSeconds(10)).Single();

                    // A component that runs is not started again.
                    Invoke("CheckDeploymentAreRunning", deployments);
                    Assert.Equal(first.Id, components.Running().Single().Id);

                    first.Kill();
                    first.WaitForExit(5000);
                    Invoke("CheckDeploymentAreRunning", deployments);
                    var second = components.WaitForRunning(1, TimeSpan.FromSeconds(10)).Single();
                    Assert.NotEqual(first.Id, second.Id);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("ALDEVIK_Folder", null);
                }
            }
        }

        [Fact]
        public void NightlyRestartStopsTheListedComponentOnceInThe22OClockHourAndTheNextPassStartsItAnew()
        {
            using (var components = new Components())
            {
                Environment.SetEnvironmentVariable("ALDEVIK_Folder", components.Folder);
                // The match is exact: the upper-cased name is no component of the area.
                Environment.SetEnvironmentVariable("ALDEVIK_AutoRestartDeployments", Components.Name + ";" + Components.Name.ToUpperInvariant());
                try
                {
                    var deployments = (List<string>)Invoke("GetDeployments", "chat");
                    var autoRestart = (List<string>)Invoke("GetAutoRestartDeployments", deployments);
                    Assert.Equal(new[] { Components.Name }, autoRestart);

                    Invoke("CheckDeploymentAreRunning", deployments);
                    var first = components.WaitForRunning(1, TimeSpan.FromSeconds(10)).Single();

                    // The pass restarts only between 22:00 and 22:59; at other hours it leaves the
                    // component alone, and the restart itself is run directly.
                    int hour = DateTime.Now.Hour;
                    bool restarted = (bool)Invoke("IsEXERestarted", autoRestart, false);
                    Assert.Equal(hour == 22, restarted);
                    if (!restarted)
                    {
                        Assert.Equal(first.Id, components.Running().Single().Id);
                        Invoke("RestartEXE", autoRestart);
                    }
                    Assert.Empty(components.WaitForRunning(0, TimeSpan.FromSeconds(10)));

                    Invoke("CheckDeploymentAreRunning", deployments);
                    var second = components.WaitForRunning(1, TimeSpan.FromSeconds(10)).Single();
                    Assert.NotEqual(first.Id, second.Id);

                    // A second pass after the restart does not restart again; from 23:00 it re-arms.
                    bool again = (bool)Invoke("IsEXERestarted", autoRestart, true);
                    Assert.Equal(DateTime.Now.Hour < 23, again);
                    Assert.Equal(second.Id, components.Running().Single().Id);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("ALDEVIK_Folder", null);
                    Environment.SetEnvironmentVariable("ALDEVIK_AutoRestartDeployments", null);
                }
            }
        }

        [Fact]
        public void WithoutLicensedDeploymentsAnAreaGetsOnlyItsFixedComponents()
        {
            Environment.SetEnvironmentVariable("ALDEVIK_Deployments", null);

            var deployments = (List<string>)Invoke("GetDeployments", "CONTACTHISTORY");

            Assert.Equal(new[] { "Dorneno.Kcs.ContactHistory.Coordinator", "Dorneno.Kcs.ContactHistory.Cdr" }, deployments);
        }

        [Fact]
        public void HealthEndpointsAnswerOnLoopback()
        {
            var host = new Thread(ApiSelfHost.Start) { IsBackground = true };
            host.Start();
            using (var client = new HttpClient())
            {
                HttpResponseMessage liveness = null;
                for (int i = 0; i < 100 && liveness == null; i++)
                {
                    try { liveness = client.GetAsync("http://127.0.0.1/HealthCheck/Liveness").Result; }
                    catch (AggregateException) { Thread.Sleep(200); }
                }
                Assert.NotNull(liveness);
                Assert.Equal(HttpStatusCode.OK, liveness.StatusCode);

                // Ready while the native database answers.
                var readiness = client.GetAsync("http://127.0.0.1/HealthCheck/Readiness").Result;
                Assert.Equal(HttpStatusCode.OK, readiness.StatusCode);
            }
        }
    }
}
