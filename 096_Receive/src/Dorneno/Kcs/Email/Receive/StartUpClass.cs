/*
 * Runs after the Rebus bus has started and subscribes the bus to ten email request message types,
 * including the SearchRelatedEmailToNative message.
 */
using System;
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Email.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Email.Receive
{
    public class StartUpClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartUpClass(IBus bus)
        {
            this._bus = bus;
        }

        /// <summary>
        /// Each Subscribe call registers this endpoint for one message type, so published messages
        /// of that type reach its handlers.
        /// </summary>
        public void Start()
        {
            this._bus.Subscribe<FetchPendingEmailCountRequest>();
            this._bus.Subscribe<GetOldestPendingEmailRequest>();
            this._bus.Subscribe<FullTextSearchEmailRequest>();
            this._bus.Subscribe<FetchEmailRequest>();
            this._bus.Subscribe<SearchRelatedAttachmentToEmailRequest>();
            this._bus.Subscribe<FileDocumentDownloadRequest>();
            this._bus.Subscribe<DeleteEmailRequest>();
            this._bus.Subscribe<SearchRelatedEmailToNative>();
            this._bus.Subscribe<FetchEmailAsFileRequest>();
            this._bus.Subscribe<ArchiveEmailRequest>();
        }
    }
}
