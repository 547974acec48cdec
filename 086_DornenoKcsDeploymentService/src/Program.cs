/*
 * Hosts DeploymentService as a Windows service through Topshelf, running as LocalSystem; Topshelf
 * builds one instance and calls its Start and Stop when the service starts and stops.
 */
using Topshelf;

namespace Dorneno.Kcs.Deployment.Service
{
    class Program
    {
        static void Main(string[] args)
        {
            HostFactory.Run(s =>
            {
                // Windows must start MSMQ before this service.
                s.DependsOnMsmq();
                s.SetDescription("Automatically deploys Dorneno ALDEVIK components and keeps them up-to-date");
                s.SetDisplayName("Dorneno ALDEVIK Deployment Service");
                s.SetServiceName("DornenoALDEVIKDeploymentService");
                s.RunAsLocalSystem();

                s.Service<DeploymentService>(c =>
                {
                    c.ConstructUsing(() => GetDeploymentService());
                    c.WhenStarted(t => t.Start());
                    c.WhenStopped(t => t.Stop());
                });
            }
            );
        }

        private static DeploymentService GetDeploymentService()
        {
            return new DeploymentService();
        }
    }
}
