/*
 * After the bus starts, subscribes this endpoint to eight document request message types and then
 * schedules a cache letter count request to itself.
 */
using System;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Documents.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Documents.VelviVia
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
			_bus.Subscribe<SearchDocumentRequest>();
			_bus.Subscribe<AddNewDocumentRequest>();
			_bus.Subscribe<AddDocumentAsEmailRequest>();
			_bus.Subscribe<SearchRelatedDocumentToEntity>();
			_bus.Subscribe<SearchRelatedDocumentToNative>();
			_bus.Subscribe<SearchRelatedFileDocumentToEntity>();
			_bus.Subscribe<SearchPendingDocumentRequest>();
			_bus.Subscribe<FileDocumentDownloadRequest>();
			// DeferLocal sends the message back to this endpoint's own queue after
			// StartUpDeferTime seconds, and CalledFromStartup marks it as the startup trigger.
			_bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheLetterCountRequest { CalledFromStartup = true });
		}
	}
}
