/*
 * Answers a FetchEmailBasketAddressRequest with every stored email basket address whose
 * EmailAddress contains the request's Query text. Handle fills the response from
 * GetEmailAddressList, copies session, user and culture from the request and the correlation id
 * from the current Rebus message, then replies through AldevikBus. Any failure is logged and
 * answered with an EmailBusinessExceptionMessage instead of being rethrown, so the requester gets
 * a reply either way.
 */
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Email.Messages;
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Repository;
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Email.Dtos;
using RebusHost;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class FetchEmailBasketAddressHandler : IHandleMessages<FetchEmailBasketAddressRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchEmailBasketAddressHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(FetchEmailBasketAddressHandler));
        }

        public async Task Handle(FetchEmailBasketAddressRequest requestMessage)
        {
            try
            {
                // Reading MessageContext.Current needs a message that Rebus is handling; if the
                // "rbs2-corr-id" header is missing, the indexer throws and the catch sends the
                // exception message instead.
                var response = new FetchEmailBasketAddressResponse
                {
                    EmailBasketAddressDtoList = GetEmailAddressList(requestMessage.Query),
                    Handler = GetType().FullName,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    UICulture = requestMessage.UICulture
                }.InstantiateFrom<FetchEmailBasketAddressRequest, FetchEmailBasketAddressResponse>(requestMessage);

                await AldevikBus.Reply(Bus, response);
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                // With no bus the error is only logged and the request gets no answer.
                if (Bus != null)
                {
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Reply(Bus, exceptionMessage);
                }
            }
        }

        private List<EmailBasketAddressDto> GetEmailAddressList(string searchQuery)
        {
            List<EmailBasketAddressDto> emailBasketAddressDtoList = new List<EmailBasketAddressDto>();
            // A null or empty query returns the empty list without touching the database, so an
            // empty search matches nothing rather than everything.
            if (!string.IsNullOrEmpty(searchQuery))
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var iPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // The query text is wrapped in percent signs, so "sales" becomes "%sales%"
                        // and matches any address containing it; Distinct then drops repeats by
                        // the entity's equality.
                        IList<EmailBasketAddress> emailBasketAddresses = iPersistenceManager.Session
                        .CreateCriteria(typeof(EmailBasketAddress), "EmailBasketAddress")
                        .Add(Restrictions.Like("EmailBasketAddress.EmailAddress", string.Format("%{0}%", searchQuery)))
                        .List<EmailBasketAddress>()
                        .Distinct().ToList();
                        if (emailBasketAddresses.Count > 0)
                        {
                            emailBasketAddressDtoList = EmailBasketAddress.ToDto(emailBasketAddresses);
                        }
                    }
                }
            }
            return emailBasketAddressDtoList;
        }
    }
}
