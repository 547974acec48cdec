/*
 * Console entry point that hosts a Rebus message bus inside a Castle Windsor container. Main puts
 * customer, instance and environment ids from environment variables into log4net's global context,
 * then installs every IWindsorInstaller in this assembly: these register message handlers and
 * startup components and configure and start the bus. Main then resolves every
 * IWantToRunAfterStartingTheBus, calls Start on it, and waits on Console.Read. The bus uses Azure
 * Service Bus when ALDEVIK_AzureServiceBusUrl is set, and otherwise MSMQ with in-memory timeouts.
 */
using log4net;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Rebus.Config;
using Rebus.Serialization.Json;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using System;
using System.Collections.Generic;
using System.Reflection;
using Rebus.Compression;

public class RebusHost
{
	private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

	public static void Main(string[] args)
	{
		try
		{
			// These are set before the container is built, so log lines written during
			// installation already carry them.
			log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
			log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
			log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
			WindsorContainer windsorContainer = new WindsorContainer();
			windsorContainer.Install(new Castle.MicroKernel.Registration.IWindsorInstaller[]
			{
				FromAssembly.This()
			});
			// The Start calls run one after another on this thread; if one throws, the rest are
			// skipped and the exception is logged and written to the console.
			foreach (RebusHost.IWantToRunAfterStartingTheBus current in windsorContainer.ResolveAll<RebusHost.IWantToRunAfterStartingTheBus>())
			{
				current.Start();
			}
			// Keeps the process, and with it the bus, alive until console input arrives.
			Console.Read();
		}
		catch (Exception ex)
		{
			RebusHost._logger.Error(ex);
			Console.WriteLine(ex);
		}
	}
	public interface IWantToRunAfterStartingTheBus
	{
		void Start();
	}
	public class HandlerInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, IConfigurationStore store)
		{
			container.Register(new Castle.MicroKernel.Registration.IRegistration[]
			{
				Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<Rebus.Handlers.IHandleMessages>().WithService.AllInterfaces().LifestyleTransient()
			});
		}
	}
	public class StartupInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, IConfigurationStore store)
		{
			container.Register(new Castle.MicroKernel.Registration.IRegistration[]
			{
				Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<RebusHost.IWantToRunAfterStartingTheBus>().WithService.AllInterfaces()
			});
		}
	}
	public class RebusInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, IConfigurationStore store)
		{
			try
			{
				// Called before any RebusConfigSettings value below is read.
				RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
				RebusConfigurer rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container)).Options(delegate (Rebus.Config.OptionsConfigurer o)
				{
					// Workers and max parallelism take the same value, so the bus handles at most
					// that many messages at once.
					o.SetNumberOfWorkers(RebusConfigSettings.Workers);
					o.SetMaxParallelism(RebusConfigSettings.Workers);
					// Failed messages go to the "error" queue after RetryAttempts delivery
					// attempts, with second-level retries off.
					o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, 2147483647, 10);
				}).Logging(delegate (RebusLoggingConfigurer l)
				{
					// The serializer set next uses TypeNameHandling.All, which writes .NET type
					// names into the JSON, so sender and receiver must share the message types.
					l.Log4Net();
				}).Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All })).Routing(delegate (StandardConfigurer<Rebus.Routing.IRouter> r)
				{
					// Message types are mapped to destination queues from the app config.
					r.TypeBasedRoutingFromAppConfig();
				}).Events(delegate (EventConfigurer e)
				{
					e.BeforeMessageSent += delegate (IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context)
					{
						// "-1" turns both headers off, and any other value becomes the header
						// value as given.
						if (RebusConfigSettings.TimeToBeReceived != "-1")
						{
							headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
							headers.Add("rbs2-express", "rebus-express");
						}
					};
				});
				string envUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
				// A missing or blank URL selects MSMQ.
				if (!string.IsNullOrWhiteSpace(envUrl))
				{
					string enableMsgCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
					rebusConfigurer.Options(delegate (OptionsConfigurer o)
					{
						// Compression is on only for "true" in any letter case, e.g. "TRUE", and
						// uses MessageCompressionSize as the size setting.
						if (!string.IsNullOrEmpty(enableMsgCompression) && string.Compare(enableMsgCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
						{
							o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
						}
						// Topic names become the type name plus "-" and ALDEVIK_EnvironmentId when
						// that variable is set, e.g. "CallEvent-dev".
						o.UseShortTopicNames();
					}).Transport(delegate (StandardConfigurer<Rebus.Transport.ITransport> t)
					{
						// The peek lock is renewed while a handler runs, so long-running handling
						// keeps hold of the message.
						t.UseAzureServiceBus(envUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock();
					}).Start();
				}
				else
				{
					rebusConfigurer.Timeouts(delegate (StandardConfigurer<Rebus.Timeouts.ITimeoutManager> x)
					{
						// Deferred messages are kept in memory, so pending timeouts are lost when
						// the process stops.
						x.StoreInMemory();
					}).Transport(delegate (StandardConfigurer<Rebus.Transport.ITransport> t)
					{
						t.UseMsmq(RebusConfigSettings.InputQueue);
					}).Start();
				}
			}
			catch (Exception ex)
			{
				// Any failure to configure the bus ends the process with exit code 1.
				RebusHost._logger.Error("RebusInstaller.Install: " + ex.Message, ex);
				Environment.Exit(1);
			}
		}
	}
}
