using System.ServiceProcess;


namespace Dorneno.Integrations.Admin.Background
{
    /// <summary>
    /// Entry point that passes a single BackgroundService instance to ServiceBase.Run, which hands
    /// it to the service control manager and blocks while the service runs.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Hoofdpunt voor de toepassing.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
            { 
                new BackgroundService() 
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
