/*
 * Hosts the notification handler as a Windows service through Topshelf, set to start automatically
 * and to depend on MSMQ. Main configures the host, which constructs a Program and calls Start and
 * Stop along with the service. Start initialises the APM agent and logging, then loads
 * configuration through BootStraper. It then builds the Ninject kernel and hands its Rebus
 * container adapter to ServiceBus, so incoming messages reach the handler bound in BindingModule.
 * Stop only shuts down BootStraper.
 */
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.Messaging;
using log4net;
using Ninject;
using StUFBG.Messaging;
using System;
using Topshelf;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    internal class Program
    {
        private static readonly string Namespace = typeof(Program).Namespace;

        private static ILog logger = LogManager.GetLogger(typeof(Program));

        private static void Main()
        {
            logger.Debug("Starting Service:");
            Log4netManager.Initialize("ProcessNotificationHandler");
            try
            {
                HostFactory.Run(
                    c =>
                    {
                        c.SetServiceName("Dorneno.Integrations.StUFBG.ProcessNotificationHandler");
                        c.SetDescription("This process will receive notification message, and insert/update the records.");
                        c.Service<Program>(
                          s =>
                          {

                              s.ConstructUsing(() => new Program());
                              s.WhenStarted(p => p.Start());
                              s.WhenStopped(p => p.Stop());
                          });

                        c.DependsOnMsmq();
                        c.StartAutomatically();
                    });
                logger.Debug("Service Started Successfully");
            }
            catch (System.Exception exception)
            {
                // Host failures are reported in three places: the console, log4net, and the
                // application event log with the namespace as source.
                Console.WriteLine(exception);
                logger.Error(exception);
                LogError("Error starting ProcessNotificationHandler: " + exception.Message);
            }
        }

        private void Start()
        {
            Agent.InitAgentForStandaloneApplication("stufbg-processnotifications");
            Console.WriteLine("Application Starting:" + Namespace);
            logger.Debug("Application Starting:" + Namespace);
            Log4netManager.Initialize("ProcessNotificationHandler");
            // A false result is written to the application event log and then thrown, so Start
            // fails instead of continuing without configuration.
            if (!BootStraper.Start("BG_PNH", false))
            {
                string message = "Failed to Initialize Configurations.";
                string source = "Dorneno.Integrations.StUFBG.ProcessNotificationHandler";
                EventViewer.LogError(LogType.Application, source, message);
                throw new System.Exception(message);
            }

            // The kernel must be built before the next line reads KernelBuilder.Kernel, because
            // that static field stays null until BuildKernel runs.
            KernelBuilder.BuildKernel();
            ServiceBus.Initialize(ServiceBusConfigurer.InitializeForProcessNotificationHandler(KernelBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>()));

        }

        private void Stop()
        {
            BootStraper.Stop();
        }

        private static void LogError(string error)
        {
            EventViewer.LogError(LogType.Application, Namespace, error);
        }
    }
}
