/*
 * Hosts the forwarder as a Topshelf Windows service, or runs it in the console when a debugger is
 * attached. Start builds the Ninject kernel, sets up log4net, runs BootStraper.Start and then
 * initializes the service bus with the kernel's container adapter. This order matters because the
 * adapter is resolved from KernerBuilder.Kernel, which is null until BuildKernel runs. Stop only
 * calls BootStraper.Stop.
 */
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.StUFLVO.Forwarder;
using Dorneno.Integrations.StUFLVO.Messaging;
using log4net;
using Ninject;
using Rebus.Activation;
using System;
using System.Diagnostics;
using Topshelf;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    class Program
    {
        private static readonly string Namespace = typeof(Program).Namespace;
        /// <summary>
        /// Static initializers run in textual order, so Namespace is set before it names the logger
        /// here.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(Namespace);

        static void Main(string[] args)
        {

            try
            {
                if (Debugger.IsAttached)
                {
                    // On the debug path Start runs directly and ReadLine keeps the process alive;
                    // Stop is never called on this path.
                    new Program().Start();
                    Console.ReadLine();
                }
                else
                {
                    var rc = HostFactory.Run(c =>
                    {
                        c.SetServiceName("Dorneno.Integrations.StUFLVO.Forwarder");
                        c.SetDescription("This process will forward messages to backoffice and to OLO.");

                        c.Service<Program>(s =>
                        {
                            s.ConstructUsing(() => new Program());
                            s.WhenStarted(p => p.Start());
                            s.WhenStopped(p => p.Stop());
                        });
                        // The service is registered with a dependency on MSMQ, so Windows starts
                        // the queue service first.
                        c.DependsOnMsmq();
                        c.StartAutomatically();
                    });
                }
            }
            catch (Exception ex)
            {
                // Exceptions reaching Main are written to the console and logged through
                // EventViewer; Main then returns normally.
                Console.WriteLine(ex);
                LogError("Error starting Forwarder: " + ex.Message);
            }
        }

        private void Start()
        {
            Console.WriteLine("Application Starting:" + Namespace);
            Logger.Debug("Application Starting:" + Namespace);
            KernerBuilder.BuildKernel();
            Log4netManager.Initialize("Forwarder");
            // A false result logs to the event log and throws, which stops Start before the
            // service bus is initialized.
            if (!BootStraper.Start("OLOFRW"))
            {
                var message = @"Failed to Initialize Configurations.";
                var logSource = typeof(Program).Namespace;
                EventViewer.LogError(LogType.Information, logSource, message);
                throw new Exception(message);
            }


            ServiceBus.Initialise(KernerBuilder.Kernel.Get<IContainerAdapter>(), "Forwarder");

            Logger.Debug("Application Started:" + Namespace);
        }

        private void Stop()
        {
            BootStraper.Stop();
        }
        private static void LogError(string error)
        {
            // Passes LogType.Information with the namespace as the event source.
            EventViewer.LogError(LogType.Information, Namespace, error);
        }
    }
}
