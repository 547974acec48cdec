/*
 * Stores a memo on a social media contact and reports the outcome to the social media hub queue.
 * Handle looks up the contact by id in the CDR session, writes the memo, saves it and replies with
 * Success. An exception is logged and answered through the same SendMemoMessageResponse.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using Message = Dorneno.Kcs.Core.Messages.Message;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    public class UpdateSocialMediaMemoHandler : IHandleMessages<UpdateSocialMediaMemoRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return this._bus; }
        }

        public UpdateSocialMediaMemoHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(UpdateSocialMediaMemoHandler));
        }

        public async Task Handle(UpdateSocialMediaMemoRequest message)
        {
            ActionResult result = ActionResult.Error;

            try
            {
                // With a null message or a null SocialMediaId, nothing is queried and no response
                // is sent.
                if (message?.SocialMediaId != null)
                {
                    using (var persistenceManager = new PersistenceManager())
                    {
                        using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            var query = cdrPersistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact c where c.Id = :SocialMediaId");
                            query.SetParameter("SocialMediaId", message.SocialMediaId);
                            query.SetTimeout(-1);
                            var socialMedia = query.List<SocialMediaContact>().FirstOrDefault();
                            
                            // A missing contact is not treated as failure: nothing is saved, but
                            // the result is still Success.
                            if (socialMedia != null)
                            {
                                socialMedia.Memo = message.Memo;
                                cdrPersistenceManager.Save(socialMedia);
                            }
                            
                            // The result is set just before the send. An exception thrown earlier
                            // leaves it at Error for the catch's reply.
                            result = ActionResult.Success;
                            await this.SendMemoMessageResponse(message, result);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
                // Replies with whatever result was reached: Error when the failure happened before
                // the update completed.
                await this.SendMemoMessageResponse(message, result);
            }            
        }

        private async Task SendMemoMessageResponse(Dorneno.Kcs.Core.Messages.Message message, ActionResult result)
        {
            UpdateSocialMediaMemoResponse response = new UpdateSocialMediaMemoResponse();
            response.Handler = this.GetType().FullName;
            // MessageId is the raw correlation header, not reformatted as a Guid.
            response.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            response.Result = result;
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            // The reply that is sent is the instance returned by InstantiateFrom applied to the
            // request, not response itself.
            UpdateSocialMediaMemoResponse rsponse = response.InstantiateFrom<Message, UpdateSocialMediaMemoResponse>(message);
            // Always routed to the social media hub queue, never to a return address taken from
            // the request.
            await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, rsponse);
        }
    }
}
