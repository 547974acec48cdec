/*
 * Runs the OLO processor as a console process when a debugger is attached, or otherwise as a
 * Topshelf Windows service that depends on MSMQ and starts automatically. Start builds the Ninject
 * kernel, initializes log4net and the configuration bootstrap, and then initialises the service
 * bus with the kernel's Rebus container adapter. Stop calls only BootStraper.Stop. Exceptions that
 * reach Main are written to the console and to the file log.
 */
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.StUFLVO.Messaging;
using log4net;
using Ninject;
using System;
using Topshelf;

namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    class Program
    {
        /// <summary>
        /// The namespace string serves as the logger name, the event log description and the text
        /// of the start messages.
        /// </summary>
        private static readonly string Namespace = typeof(Program).Namespace;
        private static readonly ILog Logger = LogManager.GetLogger(Namespace);

        static void Main(string[] args)
        {
            try
            {
                // Under a debugger, Start is called directly and Console.ReadLine keeps the
                // process alive until Enter is pressed; Stop is never called on this path.
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    Program program = new Program();
                    program.Start();
                    Console.ReadLine();
                }
                else
                {
                    Topshelf.HostFactory.Run(c =>
                    {
                        c.SetServiceName("Dorneno.Integrations.StUFLVO.OLOProcessor");
                        c.SetDescription("This process will receive the StUF messages from client,validates it and send to Connect Handler.");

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
            catch (Exception ex)
            {
                // On the debugger path, this catch receives a failed Start, such as the
                // configuration exception thrown below.
                Console.WriteLine(ex);
                LogError("Error starting Forwarder: " + ex.Message);
            }
        }

        /// <summary>
        /// Start the Messaging Process - OLO Processor
        /// </summary>
        private void Start()
        {
            Console.WriteLine("Application Starting:" + Namespace);
            Logger.Debug("Application Starting:" + Namespace);
            // The kernel must be built first because the service bus initialisation below reads
            // KernerBuilder.Kernel directly.
            KernerBuilder.BuildKernel();
            Log4netManager.Initialize("OLOProcessor");
            bool isInitialized = BootStraper.Start("OLOPRO", true);
            // A failed configuration bootstrap is logged and then thrown, so the service bus is
            // never initialised.
            if (!isInitialized)
            {
                string message = "Failed to Initialize Configurations.";
                string applicDescription = Namespace;
                EventViewer.LogError(LogType.FileLog, applicDescription, message);
                throw new Exception(message);
            }

            Messaging.ServiceBus.Initialise(KernerBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>(), "OLOProcessor");
            Logger.Debug("Application Started:" + Namespace);
        }
        private void Stop()
        {
            BootStraper.Stop();
        }

        /// <summary>
        /// Error Logging
        /// </summary>
        /// <param name="error"></param>
        private static void LogError(string error)
        {
            EventViewer.LogError(LogType.FileLog, Namespace, error);
        }
    }
}
