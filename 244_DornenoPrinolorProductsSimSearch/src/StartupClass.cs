/*
 * Once the bus has started, subscribes this endpoint to three request types and then defers a
 * HealthCheckRequest to its own queue after a configured delay.
 */
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using System;

namespace Dorneno.Kcs.Products.SimSearch3
{
	public class StartupClass : RebusHost.RebusHost.IWantToRunAfterStartingTheBus
	{
		private readonly IBus _bus;

		public StartupClass(IBus bus)
		{
			_bus = bus;
		}

		public void Start()
		{
			_bus.Subscribe<SearchProductRequest>();
			_bus.Subscribe<FetchProductDetailRequest>();
			_bus.Subscribe<SearchRelatedProductToNative>();

			// StartUpDeferTime is read as a number of seconds.
			_bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new HealthCheckRequest());
		}
	}
}
