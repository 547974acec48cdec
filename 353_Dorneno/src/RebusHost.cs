using System;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Logging;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Pipeline;
using Rebus.Serialization.Json;
using Rebus.Routing;
using Rebus.Retry.Simple;
using Rebus.Timeouts;
using Rebus.Transport;
using System.Reflection;
using Dorneno.Kcs.Core.ITOps;

	/// <summary>
	///   The program.
	/// </summary>
	public class RebusHost
	{
		private static readonly log4net.ILog _logger = LogManager.GetLogger( typeof ( RebusHost ) );

		/// <summary>
		///   Defines the entry point of the application.
		/// </summary>
		/// <param name="args"> The arguments. </param>
		public static void Main( string[] args )
		{
			try
			{
				// These global properties are available to every log4net layout for the whole
				// process.
				log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
				log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
				log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

				var windsorContainer = new WindsorContainer();
				// Installing the assembly runs all installers here, so the bus is started before
				// the startable objects are resolved and started.
				var startableObjects = windsorContainer.
				Install( Castle.Windsor.Installer.FromAssembly.This() ).
				ResolveAll<IWantToRunAfterStartingTheBus>();

				foreach ( var startableObject in startableObjects )
				{
					startableObject.Start();
				}

			    //AND THEN HANG AROUND
				Console.Read();
			}
			catch( Exception err )
			{
				_logger.Error( err );
				Console.WriteLine( err );
			}
		}

		#region Nested type: HandlerInstaller

		/// <summary>
		///   The handler installer.
		/// </summary>
		public class HandlerInstaller : IWindsorInstaller
		{
			#region IWindsorInstaller Members

			/// <summary>
			///   Installs the specified container.
			/// </summary>
			/// <param name="container"> The container. </param>
			/// <param name="store"> The store. </param>
			public void Install( IWindsorContainer container, IConfigurationStore store )
			{
				// Handlers are transient, so each message gets a fresh instance with its own bus
				// reference.
				container.Register( Classes.
				FromAssembly( Assembly.GetExecutingAssembly() ).
				BasedOn<IHandleMessages>().
				WithServiceAllInterfaces().
				LifestyleTransient() );

				//All agents register a remote authentication validation function (ValidateAuthentication) that is invoked in OnRequestAuthentication function in the Dispatcher 

				//Special function defined in SDK to validate the authentication of the Current Coordinator in case of the Native or External request
				Assembly saAssembly = typeof( AuthenticationHandler ).Assembly;
				// Handlers from the assembly of AuthenticationHandler are registered too, which
				// makes that handler resolvable for the ordering below.
				container.Register( Classes.FromAssembly( saAssembly ).
				BasedOn<IHandleMessages>().
				WithServiceAllInterfaces().
				LifestyleTransient() );
			}

			#endregion
		}

		#endregion

		#region Nested type: RebusInstaller

		/// <summary>
		///   The rebus installer.
		/// </summary>
		public class RebusInstaller : IWindsorInstaller
		{
			#region IWindsorInstaller Members

			/// <summary>
			///   Installs the specified container.
			/// </summary>
			/// <param name="container"> The container. </param>
			/// <param name="store"> The store. </param>
			public void Install( IWindsorContainer container, IConfigurationStore store )
			{
				try
				{
					// Queue names are adjusted with the environment id before any transport
					// setting reads them.
					RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

				    var rebusConfigurer = Configure.With( new CastleWindsorContainerAdapter( container ) ).
				        Options( o =>
				        {
				            // Authentication must run before every other handler of the same
				            // message.
				            o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
				            o.SetNumberOfWorkers( RebusConfigSettings.Workers );

				            // Parallelism equals the worker count, so each worker processes at
				            // most one message at a time.
				            o.SetMaxParallelism( RebusConfigSettings.Workers);

				            //How many times retries to process a message before considers them as an error
				            o.RetryStrategy( "error", RebusConfigSettings.RetryAttempts, false, Int32.MaxValue, 10 );
				        } ).
				        Logging( l => l.Log4Net() ).
				        Routing( r => r.TypeBasedRoutingFromAppConfig() )
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Sagas(m => m.StoreInNDb())
                        .Events(e =>
                        {
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // A value of "-1" means messages are sent without an expiry and
                                // without the express header.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                    // when value is set, Rebus will use Azure Service Bus, otherwise it will use Msmq
                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        // Compression is enabled only for the exact value "true", compared
                        // case-insensitively; topic names become short for every Azure Service Bus
                        // setup.
                        rebusConfigurer.Options(o =>
                        {
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames();
                        }).Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                    }
                    else
                    {
                        // On MSMQ, timeouts are kept in memory and are lost when the process
                        // restarts.
                        rebusConfigurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                    }

                    
				}
				catch( Exception ex )
				{
					_logger.Error( "RebusInstaller.Install: " + ex.Message, ex );
					// Any configuration failure ends the process with exit code 1 after logging
					// the exception.
					Environment.Exit( 1 );
				}
			}

			#endregion
		}
		#endregion

        #region Nested types

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                container.Register(
                    Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
            }
        }

        /// <summary>
        /// Implementations are started once, after the bus has been configured and started.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }

        #endregion
	}
