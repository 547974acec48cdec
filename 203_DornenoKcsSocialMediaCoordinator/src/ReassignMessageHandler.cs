/*
 * Moves a social media contact to a new handler. Handle loads the contact that matches both the
 * requested id and type in the CDR session, sets its HandlerId, saves it and records Success or
 * Error. SendReassignMessageResponse then builds a response that carries that result and the
 * request's session and unique ids, and sends it to the social media hub queue. A lookup miss or
 * any exception becomes Error rather than propagating, so the reply step still runs.
 */
using System;
using System.Collections.Generic;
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
    [Schema(ClassType.Handler)]
    public class ReassignMessageHandler : IHandleMessages<ReassignMessageRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return this._bus; }
        }

        public ReassignMessageHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(ReassignMessageHandler));
        }

        public async Task Handle(ReassignMessageRequest message)
        {
            // Starts as Error so that any path that does not reach the successful save reports
            // failure.
            ActionResult resultCode = ActionResult.Error;
            try
            {
                using (PersistenceManager PM = new PersistenceManager())
                {
                    using (IPersistenceManager cdrpm = PM.CdrPersistenceManager())
                    {
                        IQuery query = cdrpm.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.Id=:SociaMediaContactId and sm.Type=:Type");
                        query.SetParameter("SociaMediaContactId", message.SocialMediaId);
                        query.SetParameter("Type", message.Type);
                        query.SetTimeout(-1);
                        IList<SocialMediaContact> socialMediaContacts = query.List<SocialMediaContact>();
                        // Only the first matching row is updated. With no match the contact is
                        // left unchanged and the result is Error.
                        if (socialMediaContacts != null && socialMediaContacts.Count > 0)
                        {
                            SocialMediaContact socialMediaContact = socialMediaContacts[0];
                            socialMediaContact.HandlerId = message.NewHandlerId;
                            cdrpm.Save(socialMediaContact);
                            resultCode = ActionResult.Success;
                        }
                        else
                        {
                            resultCode = ActionResult.Error;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                resultCode = ActionResult.Error;
            }
            // This runs outside the try, so a response is attempted after both success and a
            // logged failure.
            await SendReassignMessageResponse(message, resultCode);
        }

        private async Task SendReassignMessageResponse(Dorneno.Kcs.Core.Messages.Message message, ActionResult result)
        {
            ReassignMessageResponse response = new ReassignMessageResponse().InstantiateFrom<Message, ReassignMessageResponse>(message);
            response.Handler = this.GetType().FullName;
            // The raw correlation header is copied as MessageId, without the Guid reformatting
            // that the search handlers apply.
            response.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            response.Result = result;
            // The response is sent as the copy built by InstantiateFrom, with the fields filled in
            // above.
            ReassignMessageResponse rsponse = response;

            // A reply goes out only when the request carries no FromHandler; otherwise nothing is
            // sent.
            if (string.IsNullOrEmpty(message.FromHandler))
                await AldevikBus.Send(Bus, HubQueueName.SOCIALMEDIA, rsponse);
        }
    }
}
