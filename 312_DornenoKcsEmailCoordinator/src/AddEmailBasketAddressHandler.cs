/*
 * Stores new email basket addresses received in an AddEmailBasketAddressRequest. Handle runs
 * AddEmailAddress on a thread-pool task. AddEmailAddress loads every existing EmailBasketAddress
 * row, then saves one new row for each non-empty incoming address that is not already present,
 * comparing without regard to letter case. Any exception is logged and swallowed, so Rebus treats
 * the message as handled and does not retry it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NHibernate.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class AddEmailBasketAddressHandler : IHandleMessages<AddEmailBasketAddressRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public AddEmailBasketAddressHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AddEmailBasketAddressHandler));
        }

        public async Task Handle(AddEmailBasketAddressRequest message)
        {
            try
            {
                if (message != null)
                {
                    // A null EmailAddressList makes the foreach in AddEmailAddress throw, and that
                    // exception is caught and logged below.
                    await Task.Run(() => { AddEmailAddress(message.EmailAddressList); });
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        private void AddEmailAddress(IEnumerable<string> emailAddressList)
        {
            using (var manager = new PersistenceManager())
            using (var iManager = manager.CdrPersistenceManager())
            {
                var result = iManager.Session.CreateQuery(@"select emails from Dorneno.Kcs.Email.Entities.EmailBasketAddress emails");
                result.SetTimeout(0);
                var emailBasketAddressList = result.List<EmailBasketAddress>();
                // Flush followed by Clear detaches the loaded rows, so the session holds only the
                // entities saved below.
                iManager.Session.Flush();
                iManager.Session.Clear();
                if (emailBasketAddressList != null)
                {
                    var emailBasketAddresses = emailBasketAddressList.ToList();
                    foreach (var emailAddress in emailAddressList)
                    {
                        if (!string.IsNullOrEmpty(emailAddress))
                        {
                            var email = emailBasketAddresses.Find(
                                delegate(EmailBasketAddress em)
                                {
                                    return string.Compare(em.EmailAddress, emailAddress,
                                        StringComparison.OrdinalIgnoreCase) == 0;
                                });
                            if (email == null)
                            {
                                var emailBasketAddress = new EmailBasketAddress
                                {
                                    EmailAddress = emailAddress
                                };
                                iManager.Save(emailBasketAddress);
                            }
                        }
                    }
                }
            }
        }
    }
}
