/*
 * Handles a caller-id delete request by starting a dedicated thread and returning at once, so the
 * bus counts the message as handled before any row is removed. The worker opens a persistence
 * manager and queries CallerId entities whose upper-cased PhoneNumber equals either the number as
 * sent or its PhoneNumberParser form. It then deletes every match inside the same manager.
 * Failures are only logged and never reach Rebus.
 */
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Dorneno.Kcs.Phone.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Coordinator
{
    /// <summary>
    /// Delete Caller Id From Cache
    /// </summary>
    public class DeleteCallerIdHandler : IHandleMessages<DeleteCallerIdRequest>
    {
        /* logger Member variables*/
        private readonly IBus _bus;
        private ILog _logger;

        #region IBus

        public IBus Bus
        {
            get { return _bus; }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus">Rebus Bus</param>
        public DeleteCallerIdHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteCallerIdHandler));
        }


        #region IHandleMessages<DeleteCallerIdRequest> Members

        /// <summary>
        /// Handle the 'DeleteCallerIdRequest' message asynchronously
        /// </summary>
        /// <param name="message">the request message from client</param>

        public async Task Handle(DeleteCallerIdRequest message)
        {
            // The message goes to the thread as its start argument; since Handle returns before
            // the thread runs, an exception there cannot make Rebus retry the message or move it
            // to the error queue.
            Thread thread = new Thread(DeleteCallerId);
            thread.Start(message);
        }
        private void DeleteCallerId(object requestMessage)
        {
            // The start argument arrives as object; if it is not a DeleteCallerIdRequest the cast
            // yields null, the next access throws, and the catch only logs it.
            DeleteCallerIdRequest message = requestMessage as DeleteCallerIdRequest;

            try
            {
                CallerInfoDto callerInfo = message.CallerInfo;

                // A request without CallerInfo deletes nothing and logs nothing.
                if (callerInfo != null)
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        // The inner manager is disposed before the outer one, so the deletes are
                        // completed before the outer using closes.
                        using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                        {
                            // Two parameters let a row match whether it was stored in the raw or
                            // the parsed format; only the column side is upper-cased, while the
                            // parameters are passed as given.
                            var query = persistenceManager.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber or upper(cid.PhoneNumber)=:PhoneNumberFormatted");
                            query.SetTimeout(-1);
                            query.SetParameter("PhoneNumber", callerInfo.PhoneNumber);
                            query.SetParameter("PhoneNumberFormatted", PhoneNumberParser.ParseNumber(callerInfo.PhoneNumber));

                            IList<CallerId> callerIdList = query.List<CallerId>();
                            // An empty or null result simply ends the method with nothing deleted.
                            if (callerIdList != null && callerIdList.Count > 0)
                            {
                                foreach (var callerId in callerIdList)
                                {
                                    //Delete entity
                                    persistenceManager.Delete(callerId);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors stop at this point: they are logged and the request is not retried.
                _logger.Error(ex);
            }
        }
        #endregion
    }
}
