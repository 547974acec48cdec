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

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    /// <summary>
    /// Start of the event update handler, as its sibling the notification handler starts: Topshelf
    /// hosts it, the settings (BG_PEH) load before the kernel and the bus on the subscription queue.
    /// </summary>
    internal class Program
    {
        private static readonly string Namespace = typeof(Program).Namespace;

        private static ILog logger = LogManager.GetLogger(typeof(Program));

        private static void Main()
        {
            Log4netManager.Initialize("ProcessEventHandler");
            try
            {
                HostFactory.Run(
                    c =>
                    {
                        c.SetServiceName("Dorneno.Integrations.StUFBG.ProcessEventUpdate");
                        c.SetDescription("This process will receive event update requests, and subscribe/unsubscribe the records at the data broker.");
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
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                logger.Error(exception);
                EventViewer.LogError(LogType.Application, Namespace, "Error starting ProcessEventHandler: " + exception.Message);
            }
        }

        private void Start()
        {
            Agent.InitAgentForStandaloneApplication("stufbg-processeventsupdate");
            logger.Debug("Application Starting:" + Namespace);
            if (!BootStraper.Start("BG_PEH", false))
            {
                string message = "Failed to Initialize Configurations.";
                EventViewer.LogError(LogType.Application, "Dorneno.Integrations.StUFBG.ProcessEventUpdate", message);
                throw new Exception(message);
            }

            KernelBuilder.BuildKernel();
            ServiceBus.Initialize(ServiceBusConfigurer.InitializeForProcessEventUpdateHandler(KernelBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>()));
        }

        private void Stop()
        {
            BootStraper.Stop();
        }
    }
}
