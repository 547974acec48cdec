/*
 * Runs once the Rebus bus has started and subscribes the bus to the four document request message
 * types.
 */
using System;
using log4net;
using Rebus.Bus;


namespace Dorneno.Kcs.Documents.Eduarte
{
	public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
	{
		private readonly IBus _bus;

		public StartupClass(IBus bus)
		{
			_bus = bus;
		}

		public void Start()
		{
			// Each subscription is awaited synchronously, so all four are in place before Start
			// returns.
			_bus.Subscribe<Dorneno.Kcs.Documents.Messages.SearchRelatedDocumentToEntity>().GetAwaiter().GetResult();
			_bus.Subscribe<Dorneno.Kcs.Documents.Messages.SearchRelatedDocumentToNative>().GetAwaiter().GetResult();
			_bus.Subscribe<Dorneno.Kcs.Documents.Messages.SearchRelatedFileDocumentToEntity>().GetAwaiter().GetResult();
			_bus.Subscribe<Dorneno.Kcs.Documents.Messages.FileDocumentDownloadRequest>().GetAwaiter().GetResult();
		}
	}
}
