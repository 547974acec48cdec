/*
 * Answers a history request for one object. It reads the EntityHistory rows matching the request's
 * ObjectSource and ObjectId from the CDR store and, for one source, removes entries for fields the
 * request marks as private. The remaining rows are mapped to DTOs, sorted and sent as the reply.
 * parsePrivateFields relies on getPrivateFieldKeyByFieldName to turn each field name into the
 * pipe-wrapped key used in the PrivateFields text. SendEntityHistoryResponse copies the request's
 * correlation values onto the reply.
 */
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Collections.Generic;

namespace Dorneno.Kcs.SystemComponents.Native
{
	/// <summary>
	/// Handle the request to get the entity history
	/// </summary>
	public class GetEntityHistoryRequestHandler : IHandleMessages<GetEntityHistoryRequest>
	{
		private ILog _logger;
		private readonly IBus _bus;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bus"></param>
		public GetEntityHistoryRequestHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(GetEntityHistoryRequestHandler));
		}

		/// <summary>
		/// handler for the GetEntityHistoryRequest
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public async Task Handle(GetEntityHistoryRequest request)
		{
			var responseMessage = new GetEntityHistoryResponse();
			// Starts as an empty list, so when no rows are found the reply carries an empty list
			// rather than null.
			responseMessage.History = new List<EntityHistoryDto>();

			using (PersistenceManager persistenceManager = new PersistenceManager())
			{
                // History rows are read through the CDR persistence manager, not the native one
                // the other request handlers in this folder use.
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var historyQuery =
                        cdrPersistenceManager.Session.CreateQuery(
                            "SELECT h FROM Dorneno.Kcs.SystemComponents.Entities.EntityHistory h WHERE h.ObjectSource=:ObjectSource and h.ObjectId=:ObjectId");
                    historyQuery.SetParameter("ObjectSource", request.ObjectSource);
                    historyQuery.SetParameter("ObjectId", request.ObjectId);
                    historyQuery.SetTimeout(-1);

                    var entityHistoryItems = historyQuery.List<EntityHistory>().ToList();

                    // Only a non-empty result is filtered and mapped. An empty result is logged as
                    // a warning and the empty list is sent.
                    if (entityHistoryItems.Any())
                    {
                        entityHistoryItems = parsePrivateFields(request, entityHistoryItems);
                        responseMessage.History = EntityHistory.ToDto(entityHistoryItems);
                    }
                    else
                    {
                        _logger.Warn(string.Format("No history items found for ObjectType '{0}' ObjectId '{1}'", request.ObjectType, request.ObjectId));
                    }

                    // Newest entries come first. Entries with the same OnDateTime are ordered by
                    // Action, then by FieldName. The sort also runs on an empty list.
                    responseMessage.History = responseMessage.History.OrderByDescending(h => h.OnDateTime).ThenBy(h => h.Action).ThenBy(h => h.FieldName).ToList();

                    // Nothing in Handle catches exceptions, so a failing query or reply leaves
                    // Handle as an exception.
                    await SendEntityHistoryResponse(responseMessage, request);
                }
			}
		}

        /// <summary>
        /// Remove all private fields from the list. The client should not see any information about them.
        /// </summary>
        /// <param name="request">GetEntityHistoryRequest</param>
        /// <param name="entityHistoryList">List of entity history items</param>
        /// <returns>Filtered history items</returns>
        private List<EntityHistory> parsePrivateFields(GetEntityHistoryRequest request, List<EntityHistory> entityHistoryList)
        {
            // Filtering applies only when ObjectSource is exactly "Dorneno.Kcs.Tasks.Cdr" and
            // PrivateFields is not blank. Otherwise the list is returned unchanged.
            if (request.ObjectSource == "Dorneno.Kcs.Tasks.Cdr" && !string.IsNullOrWhiteSpace(request.PrivateFields))
            {
				// Entries with a blank FieldName are always kept. Other entries are dropped when
				// their key occurs in PrivateFields as a substring. Example: with PrivateFields
				// "|ANSWER||ADDRESS|", a "ResultFreeText" row (key "|ANSWER|") is removed and a
				// "Subject" row (key "|SUBJECT|") is kept.
				entityHistoryList = entityHistoryList.Where(x => string.IsNullOrWhiteSpace(x.FieldName) || !request.PrivateFields.Contains(getPrivateFieldKeyByFieldName(x.FieldName))).ToList();
            }

            return entityHistoryList;
        }

        /// <summary>
        /// Map FieldName to key in PrivateFields config (such as '|ADDRESS|')
        /// </summary>
        private string getPrivateFieldKeyByFieldName(string fieldName)
        {
			var key = string.Empty;
            // Several field names share one key, so listing |CALLBACKDATE| hides all three
            // callback date fields. Any other name becomes its upper-cased form in pipes, for
            // example "Priority" becomes "|PRIORITY|".
            switch (fieldName)
            {
                case "RequiredCallbackDate":
                case "CallBetweenStartDate":
                case "CallBetweenEndDate":
                    key = "|CALLBACKDATE|";
					break;
				case "CreatedById":
					key = "|CREATEDBY|";
					break;
                case "Result":
                case "ResultFreeText":
                    key = "|ANSWER|";
					break;
                case "ContactAddress":
                    key = "|ADDRESS|";
					break;
                default:
                    key = "|" + fieldName.ToUpperInvariant() + "|";
					break;

			}

			return key;
        }

        /// <summary>
        /// Send response
        /// </summary>
        /// <param name="responseMessage">Response</param>
        /// <param name="requestMessage">Request</param>
        /// <returns></returns>
        private async Task SendEntityHistoryResponse(GetEntityHistoryResponse responseMessage, GetEntityHistoryRequest requestMessage)
		{
			// Session, message, user, culture and logon values come from the request so the caller
			// can match the reply to it.
			responseMessage.SessionId = requestMessage.SessionId;
			responseMessage.MessageId = requestMessage.MessageId;
			responseMessage.UserId = requestMessage.UserId;
			responseMessage.UICulture = requestMessage.UICulture;
			responseMessage.Handler = GetType().FullName;
			responseMessage.LogOnName = requestMessage.LogOnName;

			await AldevikBus.Reply(_bus, responseMessage);
		}
	}
}
