/*
 * Runs the processor either directly under a debugger or as a Topshelf Windows service that
 * depends on MSMQ. Start builds the Ninject kernel, initialises logging and the configuration
 * bootstrapper, then starts the service bus with the kernel's Rebus container adapter; Stop shuts
 * down the bootstrapper. Startup failures are written to the console and the event log.
 */
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using log4net;
using Ninject;
using System;
using Topshelf;

//It read configuration from the 
//Database configuration tool configurations 
//log4net configuration file 
//.config file

namespace Dorneno.BB.Handlers
{
    internal class Program
    {
        private static readonly string App = "Dorneno.Integrations.BB.MessageProcessor";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Program).Namespace);

        static void Main(string[] args)
        {
            try
            {
                // With a debugger attached, Start runs in-process and Console.ReadLine keeps it
                // running; Stop is not called on this path.
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    new Program().Start();
                    Console.ReadLine();
                }
                else
                {
                    HostFactory.Run(c =>
                    {
                        c.SetServiceName(App);
                        c.SetDescription("This process will validate and send message to message box.");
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
                // Catches exceptions thrown out of HostFactory.Run or the debugger-path Start;
                // they are reported here and not rethrown.
                Console.WriteLine(ex);
                LogError("Error starting MessageProcessor: " + ex.Message);
            }
        }

        void Start()
        {
            Console.WriteLine("Application Starting:" + App);
            Logger.Debug("Application Starting:" + App);
            // The kernel must be built first, because the service bus setup below resolves
            // IContainerAdapter from KernelBuilder.Kernel.
            KernelBuilder.BuildKernel();
            Log4netManager.Initialize("BerichtenBoxProcessor");
            // A failed bootstrap is logged to the event viewer and thrown, which aborts Start
            // before the bus is initialised.
            if (!BootStraper.Start("BBProcessor", true))
            {
                string message = "Failed to Initialize Configurations.";
                string source = "Dorneno.BB.ProcessBerichtenBox";
                EventViewer.LogError(LogType.Trace, source, message);
                throw new Exception(message);
            }

            Common.ServiceBus.Initialise(KernelBuilder.Kernel.Get<Rebus.Activation.IContainerAdapter>(), "BerichtenBoxProcessor");
            Logger.Debug("Application Started:" + App);
        }

        void Stop()
        {
            BootStraper.Stop();
        }

        static void LogError(string error)
        {
            EventViewer.LogError(LogType.Trace, App, error);
        }
    }
}
