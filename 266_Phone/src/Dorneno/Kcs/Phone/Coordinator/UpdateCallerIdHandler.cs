/*
 * Handles UpdateCallerIdRequest messages by recording, in the CDR store, which object a caller's
 * phone number belongs to. Handle starts a new thread running UpdateCallerId and returns at once,
 * so the message counts as handled before any database work runs. UpdateCallerId splits the
 * request's phone number on '/'. For each parsed number that is not on the ignore list, it updates
 * the first matching CallerId row or creates a new one, all through a single CDR persistence
 * manager. Any exception on that thread is logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Phone.Messages;
using Rebus.Handlers;
using Rebus.Bus;
using log4net;

using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Threading;

using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;


using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;

using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Configuration;


namespace Dorneno.Kcs.Phone.Coordinator
{   /// <summary>
    /// Handler to update caller Id.  
    /// </summary>
    public class UpdateCallerIdHandler : IHandleMessages<UpdateCallerIdRequest>
    {
        private readonly IBus _bus;
        #region Variables
        /// <summary>
        /// For logging
        /// </summary>
        private ILog _logger;
        #endregion

        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Constructor
        /// </summary>

        public UpdateCallerIdHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdateCallerIdHandler));
        }

        /// <summary>
        /// Handler, which updates the callerIds into CDR.  
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(UpdateCallerIdRequest message)
        {
            // The request object is passed to the thread as its start argument. The returned Task
            // is already complete, so failures on the thread never reach the bus.
            new Thread(UpdateCallerId).Start(message);
        }

        /// <summary>
        /// Updates the callerIds into CDR
        /// </summary>
        /// <param name="requestMessage">Request message</param>
        private void UpdateCallerId(object requestMessage)
        {
            UpdateCallerIdRequest request = requestMessage as UpdateCallerIdRequest;
            try
            {
                CallerInfoDto message = request.CallerInfo;
                // Without caller info nothing is written.
                if (message != null)
                {
                    // To support multiple caller number associations
                    string[] callerNumbers = message.PhoneNumber.Split(new char[] { '/' });

                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            // Each piece is trimmed and parsed separately, e.g. "111 / 222" gives
                            // "111" and "222". The parsed value overwrites message.PhoneNumber, so
                            // afterwards the request's DTO holds the last parsed number.
                            for (int iPhone = 0; iPhone < callerNumbers.Length; iPhone++)
                            {
                                message.PhoneNumber = PhoneNumberParser.ParseNumber(callerNumbers[iPhone].Trim());
                                // Pieces that parse to null or empty are skipped without any
                                // lookup.
                                if (!string.IsNullOrEmpty(message.PhoneNumber))
                                {
                                    using (ApplicationSettings objApplSetting = new ApplicationSettings())
                                    {
                                        // The ignore list is read again for every number. The
                                        // number is skipped when the setting's text contains it
                                        // anywhere; a missing or blank setting ignores nothing.
                                        string callerList = objApplSetting.GetApplicationSetting("PHONENUMBERSIGNORELIST");
                                        if (string.IsNullOrWhiteSpace(callerList) || !callerList.Contains(message.PhoneNumber))
                                        {
                                            IQuery query = cdrPersistenceManager.Session.CreateQuery("select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                                            query.SetTimeout(-1);
                                            query.SetParameter<string>("PhoneNumber", message.PhoneNumber);
                                            IList<CallerId> existingCallerIds = query.List<CallerId>();

                                            // Only the first matching row is updated with the new
                                            // object id, source and type; other rows with the same
                                            // number stay as they are.
                                            if (existingCallerIds != null && existingCallerIds.Count > 0)
                                            {
                                                existingCallerIds[0].ObjectId = message.ObjectId;
                                                existingCallerIds[0].ObjectSource = message.ObjectSource;
                                                existingCallerIds[0].ObjectType = message.ObjectType;
                                                cdrPersistenceManager.Save<CallerId>(existingCallerIds[0]);
                                            }
                                            else
                                            {
                                                // With no row yet, a new CallerId links the parsed
                                                // number to the object fields. These are the same
                                                // values as on message, since both refer to
                                                // request.CallerInfo.
                                                CallerId id = new CallerId();
                                                id.ObjectType = request.CallerInfo.ObjectType;
                                                id.ObjectId = request.CallerInfo.ObjectId;
                                                id.ObjectSource = request.CallerInfo.ObjectSource;
                                                id.PhoneNumber = message.PhoneNumber;

                                                cdrPersistenceManager.Save<CallerId>(id);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, since nothing on this thread can report back to the
                // sender.
                _logger.Error(e);
            }
        }
    }
}
