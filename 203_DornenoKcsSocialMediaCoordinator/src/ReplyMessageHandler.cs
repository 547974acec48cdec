/*
 * Forwards reply requests by publishing them, after stamping each with the incoming correlation id
 * as UniqueId and with the sender's return address. A bulk request first stores a
 * SocialMediaContact for each item whose reply has text and an id but no handling id, and writes
 * the new contact's id back into that item. The bulk request is then published with those ids
 * filled in, and a Success response goes straight to the sender's return address. The correlation
 * header must hold a GUID string, because the Guid constructor throws on any other format.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    /// <summary>
    /// This class defines the action that should be taken when a request about replying message is received.
    /// </summary>
    public class ReplyMessageHandler : IHandleMessages<ReplyMessageRequest>, IHandleMessages<BulkReplyMessageRequest>
    {
        /// <summary>
        /// Bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReplyMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ReplyMessageHandler));
        }

        /// <summary>
        /// Handles the reply message request.
        /// </summary>
        /// <param name="message">The reply message request.</param>
        public async Task Handle(ReplyMessageRequest message)
        {
            // Parsing the header as a Guid and formatting it again gives UniqueId one fixed GUID
            // format.
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            // Kept on the message so subscribers can answer the original sender.
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        /// <summary>
        /// Handles the bulk reply message request.
        /// </summary>
        /// <param name="message">The bulk reply message request.</param>
        public async Task Handle(BulkReplyMessageRequest message)
        {
            // For a null or empty list, nothing is stored, but the message is still published and
            // answered below.
            if (message != null && message.SocialMediaBulkReplyMessageDto != null && Convert.ToInt16(message.SocialMediaBulkReplyMessageDto.Count) > 0)
            {
                foreach (SocialMediaBulkReplyMessageDto item in message.SocialMediaBulkReplyMessageDto)
                {
                    // Items that already have a HandlingId are passed on unchanged, so sending
                    // them again creates no second contact.
                    if (!string.IsNullOrEmpty(item.ReplyMessage.Message) && !string.IsNullOrEmpty(item.ReplyMessage.Id) && string.IsNullOrEmpty(item.ReplyMessage.HandlingId))
                    {
                        // If FromDto returns null, the ids written below come from this fresh,
                        // unsaved dto.
                        SocialMediaContactDto dto = new SocialMediaContactDto();
                        var object2create = SocialMediaContact.FromDto(item.HandlingMessage);
                        if (object2create != null)
                        {
                            // The history list is set to null before saving, so none of it is
                            // passed to Save.
                            object2create.SocialMediaContactHistoryList = null;
                            using (PersistenceManager pm = new PersistenceManager())
                            {
                                using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                                {
                                    cdrPm.Save<SocialMediaContact>(object2create);
                                    // The dto is built after Save, and its Id is copied onto both
                                    // the reply and the handling message below to tie the reply to
                                    // the stored contact.
                                    dto = SocialMediaContact.ToDto(object2create);
                                }
                            }
                        }
                        item.ReplyMessage.HandlingId = dto.Id;
                        item.HandlingMessage.Id = dto.Id;
                    }
                }
            }
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            // Published only after the loop, so subscribers receive the handling ids set above.
            await Bus.Publish(message);

            // Always reports Success. Any exception before this point propagates out of the
            // handler, and then no response is sent.
            BulkReplyMessageResponse response = new BulkReplyMessageResponse()
            {
                Handler = GetType().FullName,
                MessageId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString(),
                Result = ActionResult.Success,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            };
            // The response goes to the sender's return address, not to the hub queue.
            await AldevikBus.Send(Bus, message.ReturnAddress, response);
        }
    }
}
