/*
 * Answers each FetchPrefillEFormLinkRequest by loading every EForm entity, converting them to DTOs
 * with a caption resolved for each non-empty ObjectSource, and replying with that list. Handle
 * runs the database read first and only then sends the reply. On any exception it logs and, when a
 * bus is present, replies with a null list so the requester still gets an answer. The reply copies
 * MessageId, UserId, SessionId and UICulture from the request and names this handler's type as its
 * sender.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Prefill.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Prefill.Coordinator
{
    /// <summary>
    /// This handler is used to fetch pre-filled E-Form Links
    /// </summary>
    /// <remarks></remarks>
    public sealed class PrefillHandler : IHandleMessages<FetchPrefillEFormLinkRequest>
    {
        #region private Fields

        /// <summary>
        /// Set once in the constructor and read only through the Bus property, which both the reply
        /// and the error path use.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// PrefillHandler constructor
        /// </summary>
        /// <param name="bus"></param>
        /// <remarks></remarks>
        public PrefillHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PrefillHandler));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// It fetches all pre-filled E-Form links and replies with them
        /// </summary>
        /// <param name="requestMessage">FetchPrefillEFormLinkRequest messageType</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public async Task Handle(FetchPrefillEFormLinkRequest requestMessage)
        {
            try
            {
                // A null request gets no reply at all, because the reply needs the request's ids.
                if (requestMessage != null)
                {
                    // The read runs on the handler's own thread before any reply is built, so an
                    // exception from the query skips straight to the catch.
                    var eFormDtoList = FetchPrefillEFormLinks();
                    // The reply is awaited, so the handler completes only after the send has
                    // finished or thrown.
                    await Task.Run(async () => { await SendFetchPrefillEFormLinkResponse(eFormDtoList, requestMessage); });
                }
            }
            catch (Exception ex)
            {
                // A failure inside the reply send also lands here, which leads to a second reply
                // attempt with a null list; an exception from that attempt leaves the handler.
                _logger.Error(ex);

                if (Bus != null)
                {
                    // A null list marks a failed fetch, while a successful fetch with no forms
                    // replies with an empty list.
                    await SendFetchPrefillEFormLinkResponse(null, requestMessage);
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This method replies with a FetchPrefillEFormLinkResponse message
        /// </summary>
        /// <param name="eFormDtoList">List of EFormDto</param>
        /// <param name="requestMessage">FetchPrefillEFormLinkRequest</param>
        /// <remarks></remarks>
        private async Task SendFetchPrefillEFormLinkResponse(List<EFormDto> eFormDtoList, FetchPrefillEFormLinkRequest requestMessage)
        {
            var responseMessage = new FetchPrefillEFormLinkResponse();
            responseMessage.EFormDtoList = eFormDtoList;
            responseMessage.MessageId = requestMessage.MessageId;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.SessionId = requestMessage.SessionId;
            // The full type name identifies which handler produced the response.
            responseMessage.Handler = GetType().FullName;
            responseMessage.UICulture = requestMessage.UICulture;
            await AldevikBus.Reply(Bus, responseMessage); //Return response
        }

        /// <summary>
        /// This method returns the pre-filled E-Forms
        /// </summary>
        /// <returns>List of EFormDto</returns>
        /// <remarks></remarks>
        private List<EFormDto> FetchPrefillEFormLinks()
        {
            // Starting with an empty list means no forms yields an empty list, never null.
            var eFormsDtoList = new List<EFormDto>();
            using (PersistenceManager mgr = new PersistenceManager())
            {
                // The query uses the session of the CdrPersistenceManager; both managers are
                // disposed when the read ends, after the DTOs have been built.
                using (IPersistenceManager persistenceManager = mgr.CdrPersistenceManager())
                {
                    IQuery query = persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.EForm e");
                    query.SetTimeout(-1);
                    var eForms = query.List<EForm>();
                    // A null or empty result leaves the empty list from above in place.
                    if (eForms != null && eForms.Count>0)
                    {
                        // Convert the entity to EntityDto
                        eFormsDtoList = EForm.ToDto(eForms);

                        foreach (var curEformItem in eFormsDtoList)
                        {
                            // Items with an empty ObjectSource keep whatever caption ToDto gave
                            // them.
                            if (!string.IsNullOrEmpty(curEformItem.ObjectSource))
                            {
                                // The resource key is the source plus a fixed suffix; for example,
                                // an ObjectSource of "Invoice" looks up
                                // "Invoice.HandlerSettingName".
                                curEformItem.ObjectSourceCaption = Resources.ToString(curEformItem.ObjectSource + ".HandlerSettingName");
                            }
                        }
                    }

                }
            }
            return eFormsDtoList;
        }

        #endregion
    }
}
