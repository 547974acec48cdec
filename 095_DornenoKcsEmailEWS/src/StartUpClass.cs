/*
 * Subscribes the injected Rebus bus to sixteen email request message types, one Subscribe call
 * each, so that requests published under those types are routed to this endpoint. The bus is
 * received through the constructor and kept for Start, which does nothing besides these
 * subscriptions.
 */
using Rebus.Bus;
using System;
using static RebusHost;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Initiating the host of Self Hosted UC360 Email Micro Service
    /// </summary>
    public class StartUpClass : IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Kept from the constructor so Start can use it.
        /// </summary>
        private readonly IBus _bus;
        
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="bus"></param>
        public StartUpClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Start Email micro service rebus
        /// </summary>
        public void Start()
        {
            // Any request type missing from this list would not be delivered here when it is
            // published.
            _bus.Subscribe<GetOldestPendingEmailRequest>();
            _bus.Subscribe<FullTextSearchEmailRequest>();
            _bus.Subscribe<FetchEmailRequest>();
            _bus.Subscribe<FetchPendingEmailCountRequest>();
            _bus.Subscribe<DeleteEmailRequest>();
            _bus.Subscribe<SearchRelatedAttachmentToEmailRequest>();
            _bus.Subscribe<LinkReplyEmailRequest>();
            _bus.Subscribe<SendEmailRequest>();
            _bus.Subscribe<SearchRelatedEmailToNative>();
            _bus.Subscribe<SearchRelatedEmailToEntity>();
            _bus.Subscribe<FetchEmailAsFileRequest>();
            _bus.Subscribe<ArchiveEmailRequest>();
            _bus.Subscribe<FileDocumentDownloadRequest>();
            _bus.Subscribe<FetchStatisticRequest>();
            _bus.Subscribe<FetchEntityStatisticRequest>();
            _bus.Subscribe<SearchAndLinkReplyMailRequest>();
        }
    }
}
