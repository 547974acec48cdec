/*
 * Hosts the notification handler, either in a console session when a debugger is attached or as a
 * Topshelf Windows service that depends on MSMQ and starts automatically. Startup initializes the
 * APM agent and logging, loads configuration through BootStraper, builds the Ninject kernel, and
 * initializes the service bus with the kernel's container adapter. It then replays pending events.
 * Stop only shuts down BootStraper.
 */
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messaging;
using log4net;
using Ninject;
using Rebus.Activation;
using System;
using Topshelf;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    class Program { 
        static readonly string Namespace = "Dorneno.Integrations.StUFZKN.SendNotificationHandler";
        static readonly ILog Logger = LogManager.GetLogger(Namespace);
        private static void Main(string[] args)
        {
            try
            {                
                
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    new Program().Start();

                    // Keeps the debug process alive until Enter is pressed; Stop is never called
                    // on this path.
                    Console.ReadLine();
                }
                else
                {
                    HostFactory.Run(c => 
                    {
                        c.SetServiceName(Namespace);
                        c.SetDescription("This process will prepare case notification input for StUF0310 process.");

                        c.Service<Program>(s => 
                        {
                            s.ConstructUsing(() => new Program());
                            s.WhenStarted(p => p.Start());
                            s.WhenStopped(p => p.Stop());
                        });
                        c.DependsOnMsmq();
                        c.StartAutomatically();
                    });
                }
                
            }
            catch (Exception e)
            {
                // Exceptions that reach Main are written to the console and to the event log
                // rather than rethrown.
                Console.WriteLine(e);
                LogError("Error starting SendNotificationHandler: " + e.Message);
            }
        }

        void Start()
        {
            Agent.InitAgentForStandaloneApplication("stufzkn-sendnotificationhandler");
            Console.WriteLine("Application Starting:" + Namespace);
            Logger.Debug("Application Starting:" + Namespace);
            Log4netManager.Initialize("SendNotificationHandler");

            // A false result aborts startup with an exception before the kernel or the bus exist.
            if (!BootStraper.Start("ZKN_SNH", true))
            {
                LogError("Failed to Initialize Configurations.");
                throw new Exception("Failed to Initialize Configurations.");
            }

            // The kernel must be built before the bus, because the bus takes its container adapter
            // from it.
            KernelBuilder.BuildKernel();
            ServiceBus.Initialize(ServiceBusConfigurer.InitializeForSendNotificationHandler(KernelBuilder.Kernel.Get<IContainerAdapter>()));

            // Pending events are sent only after the bus is initialized, since PendingEvent sends
            // through it.
            new PendingEvent().Run();

            Logger.Debug("Application Started:" + Namespace);
        }

        void Stop()
        {
            BootStraper.Stop();
        }

        private static void LogError(string error)
        {
            EventViewer.LogError(LogType.Service, Namespace, error);
        }
    }
}
