/*
 * Takes five kinds of document request, stamps each with a UniqueId and the Rebus return address
 * of the incoming message, and publishes it again so that subscribers can answer the original
 * sender directly. Four handlers create a fresh GUID for the id. The SearchRelatedDocumentToNative
 * handler reuses the incoming correlation id instead, and it publishes only when its filtered
 * related-object list is non-empty. Every handler reads MessageContext.Current, so it must run
 * inside a Rebus message-handling context.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Bus;

namespace Dorneno.Kcs.Documents.Coordinator
{
    /// <summary>
    /// This handler handles the SearchRelatedObject messages.
    /// </summary>
    public class SearchRelatedHandler :
        IHandleMessages<SearchRelatedDocumentToNative>,
        IHandleMessages<SearchRelatedDocumentToEntity>,
        IHandleMessages<SearchRelatedFileDocumentToEntity>,
        IHandleMessages<SearchPendingDocumentRequest>,
        IHandleMessages<FileDocumentDownloadRequest>
    {
        /// <summary>
        /// Injected bus, used only to publish the stamped requests again.
        /// </summary>
        private readonly IBus _bus;
        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public SearchRelatedHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Publishes the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchPendingDocumentRequest message)
        {
            // A new GUID for every handled request, so a redelivered request is published again
            // under a different id.
            message.UniqueId = Guid.NewGuid().ToString();
            // Subscribers reply to this address, not to this coordinator. The Headers dictionary
            // indexer throws if the header is missing.
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        /// <summary>
        /// Publishes the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FileDocumentDownloadRequest message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        /// <summary>
        /// Publishes the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchRelatedDocumentToNative message)
        {
            // The list is replaced by whatever the validator returns, which may be null or shorter
            // than the input.
            message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Documents, message.MainItem, message.SearchRelatedObjectList);
            // If nothing is left after validation, nothing is published and the sender gets no
            // response from this handler.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                // Uses the incoming correlation id rather than a new GUID, so answers stay tied to
                // the caller's conversation.
                message.UniqueId = MessageContext.Current.Headers["rbs2-corr-id"];
                message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
                await _bus.Publish(message);
            }
        }

        /// <summary>
        /// Same stamp-and-publish pattern as the pending-document handler, with a fresh GUID.
        /// </summary>
        public async Task Handle(SearchRelatedDocumentToEntity message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        /// <summary>
        /// Same stamp-and-publish pattern, with a fresh GUID as the UniqueId.
        /// </summary>
        public async Task Handle(SearchRelatedFileDocumentToEntity message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }
    }
}
