/*
 * Runs the reception handler either as a console process when a debugger is attached or as a
 * Topshelf Windows service that depends on MSMQ and starts automatically. Start sets up APM,
 * logging and configuration, then wires two service buses, asynchronous and synchronous, each with
 * its own freshly built kernel, and starts the file-removal thread; Stop shuts down configuration
 * and the thread.
 */
using System;
using System.Diagnostics;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.StUFZKN.Common.FileRemover;
using Dorneno.Integrations.StUFZKN.Messaging;
using Ninject;
using Topshelf;

namespace Dorneno.Integrations.StUFZKN.ReceptionHandler
{
    internal class Program
    {
        private static readonly string Namespace = typeof(Program).Namespace;
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(Namespace);

        private static void Main(string[] args)
        {
            try
            {
                // Under a debugger, Start runs directly and ReadLine keeps the process alive until
                // Enter is pressed; Stop is not called on this path.
                if (Debugger.IsAttached)
                {
                    var consoleProgram = new Program();
                    consoleProgram.Start();
                    Console.ReadLine();
                }
                else
                    HostFactory.Run(c =>
                    {
                        c.SetServiceName("Dorneno.Integrations.StUFZKN.ReceptionHandler");
                        c.SetDescription("This process will process Case and Document requests.");

                        c.Service<Program>(s =>
                        {
                            s.ConstructUsing(name => new Program());
                            s.WhenStarted(p => p.Start());
                            s.WhenStopped(p => p.Stop());
                        });
                        c.DependsOnMsmq();
                        c.StartAutomatically();
                    });
            }
            catch (Exception ex)
            {
                // Exceptions reaching here are written to the console and the event log, not
                // rethrown.
                Console.WriteLine(ex);
                LogError("Error starting ReceptionHandler: " + ex.Message);
            }
        }

        private void Start()
        {
            Agent.InitAgentForStandaloneApplication("stufzkn-receptionhandler");
            Console.WriteLine("Application Starting:" + Namespace);
            Logger.Debug("Application Starting:" + Namespace);
            Log4netManager.Initialize("ReceptionHandler");
            // A false result from the bootstrapper aborts startup by throwing, so neither service
            // bus nor the file thread is started.
            if (!BootStraper.Start("ZKN_RH", true))
            {
                LogError("Failed to Initialize ReceptionHandler Configurations.");
                throw new Exception("Failed to Initialize Configurations.");
            }
            // Each bus gets a separate kernel, so the async and sync handlers do not share
            // singleton instances.
            ServiceBusConfigurer.InitializeForReceptionHandlerAsync(
                KernelBuilder.BuildKernel("DI.StUFZKN.ReceptionHandlerAsync").Get<Rebus.Activation.IContainerAdapter>());
            ServiceBusConfigurer.InitializeForReceptionHandlerSync(KernelBuilder.BuildKernel("DI.StUFZKN.ReceptionHandlerSync")
                .Get<Rebus.Activation.IContainerAdapter>());

            FileRemoveProcessor.Instance.StartThread();

            Logger.Debug("Application Started:" + Namespace);
        }

        private void Stop()
        {
            BootStraper.Stop();
            // Configuration is stopped first, then the file thread is stopped before its processor
            // is disposed.
            FileRemoveProcessor.Instance.StopThread();
            FileRemoveProcessor.Instance.Dispose();
        }

        private static void LogError(string error)
        {
            EventViewer.LogError(LogType.Service, Namespace, error);
        }
    }
}
