/*
 * Once the bus has started, this subscribes the endpoint to seven document message types,
 * SearchRelatedDocumentToNative among them, so that published messages of those types reach it.
 */
using System;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Documents.InProces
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
            _bus.Subscribe<SearchRelatedDocumentToEntity>();
            _bus.Subscribe<SearchRelatedDocumentToNative>();
            _bus.Subscribe<SearchRelatedFileDocumentToEntity>();
            _bus.Subscribe<FileDocumentDownloadRequest>();
            _bus.Subscribe<AddDocumentAsContactHistoryRequest>();
            _bus.Subscribe<AddDocumentAsTaskRequest>();
        }
    }
}
