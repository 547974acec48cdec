/*
 * Entry point that runs the collector in the console when a debugger is attached, and as a
 * Topshelf Windows service otherwise. Start builds the kernel, sets up logging and configuration,
 * initialises the service bus with the kernel's container adapter and then starts message
 * collection. Stop only calls BootStraper.Stop.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.StUFLVO.Messaging;
using log4net;
using Rebus.Activation;
using Topshelf;
using Ninject;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
	class Program
	{
		private static readonly string Namespace = typeof(Program).Namespace;
		private static readonly ILog Logger = LogManager.GetLogger(Namespace);

		static void Main(string[] args)
		{
			try
			{
				if (Debugger.IsAttached)
				{
					var program = new Program();
					program.Start();
					// Keeps the console process running until Enter is pressed.
					Console.ReadLine();
				}
				else
				{
					HostFactory.Run(c =>
					{
						c.SetServiceName("Dorneno.Integrations.StUFLVO.OLOCollector");
						c.SetDescription("This process will crawl the request xml files from specified folder and send it to OLOProcessor.");
						c.Service<Program>(s =>
						{
							s.ConstructUsing(() => new Program());
							s.WhenStarted(p => p.Start());
							s.WhenStopped(p => p.Stop());
						});
						// Registers the service as depending on MSMQ and sets it to start
						// automatically.
						c.DependsOnMsmq();
						c.StartAutomatically();
					});
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				LogError(Namespace, $"Error starting Forwarder: " + ex.Message);
			}
		}


		private void Start()
		{
			Console.WriteLine("Application Starting:" + Namespace);
			Logger.Debug("Application Starting:" + Namespace);
			// Must run before ServiceBus.Initialise, which reads KernerBuilder.Kernel.
			KernerBuilder.BuildKernel();
			Log4netManager.Initialize("OLOCollector");
			var retVal = BootStraper.Start("OLOCOLL");

			// A failed bootstrap is written to the event log and thrown, which ends startup before
			// the bus or the watchers exist.
			if (!retVal)
			{
				// If all bootstrapping fails, this is logged to the Event Viewer.
				var msg = "Failed to Initialize Configurations.";
				var system = "Dorneno.Integrations.StUFLVO.OLOCollector";
				EventViewer.LogError(LogType.Gui, system, msg);
				throw new Exception(msg);
			}

			ServiceBus.Initialise(KernerBuilder.Kernel.Get<IContainerAdapter>(), "OLOCollector");

			// The manager is held only in this local variable.
			OloMessageManager oloMessageManager = new OloMessageManager();
			oloMessageManager.CollectOloMessages();

			Logger.Debug("Application Started:" + Namespace);
		}

		private void Stop()
		{
			BootStraper.Stop();
		}

		#region Private Methods

		private static void LogError(string system, string error)
		{
			EventViewer.LogError(LogType.Gui, system, error);
		}

		#endregion
	}
}
