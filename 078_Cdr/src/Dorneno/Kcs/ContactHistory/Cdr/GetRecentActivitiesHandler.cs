/*
 * Searches contact moments by an email address or phone number given in the request's Query and
 * streams the matches to the contact history hub queue in pages of 25. Handle replies
 * SearchStarted, runs the search synchronously, then replies SearchCompleted, and each page goes
 * out between the two as its own SearchRelatedResponse. If anything throws, the error is logged, a
 * business exception message and an empty result page are sent to the hub queue, and
 * SearchCompleted is still replied, so the requester sees a completion.
 */
using System;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using Rebus.Pipeline;
using NHibernate.Transform;
using Dorneno.Kcs.ContactHistory.Entities;
using System.Linq;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Exceptions;
using System.Collections.Generic;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
	public class GetRecentActivitiesHandler : IHandleMessages<GetRecentActivities>
	{
		ILog _logger;
		readonly IBus _bus;
		DatabaseType _databaseType;

		public GetRecentActivitiesHandler (IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger (typeof(GetRecentActivitiesHandler));
		}

		public async Task Handle (GetRecentActivities message)
		{
			try
			{
				Resources.CultureLanguageId = message.UICulture;
				await SendSearchStartedNotification ();
				SearchContactHistory (message);
				await SendSearchCompletedNotification ();
			}
			catch (Exception ex)
			{
				_logger.Error (ex);
				if (_bus != null) {
					var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ContactHistoryBusinessExceptionMessage> (message, ex);
					await AldevikBus.Send (_bus, HubQueueName.CONTACTHISTORY, businessExceptionMessage);

					// If the failure came after some pages were sent, this empty page follows them
					// rather than replacing them.
					await SendSearchResponseMessageInChunk (new List<ContactMomentDto>(), message);
					await SendSearchCompletedNotification ();
				}
			}
		}

		private async Task SendSearchResponseMessageInChunk (IEnumerable<ContactMomentDto> contactHistoryDtoList, Message requestMessage)
		{
			var searchRelatedResponse = new SearchRelatedResponse
			{
				Handler = GetType().FullName,
				ResponseEntityType = EntityFqdn.ContactHistory,
				DtoList = contactHistoryDtoList.Cast<BaseDto>().ToList(),
				UserId = requestMessage.UserId,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				UniqueId = requestMessage.UniqueId
			};
			var response = searchRelatedResponse.InstantiateFrom (requestMessage);
			await AldevikBus.Send (_bus, HubQueueName.CONTACTHISTORY, response);
		}

		private void SearchContactHistory(GetRecentActivities message)
		{
			const int chunkSize = 25;

			// With an empty query no page is sent, so the requester gets only SearchStarted and
			// SearchCompleted.
			if (string.IsNullOrEmpty (message.Query)) {
				return;
			}
				
			using (var persistence = new PersistenceManager ()) {
				using (var cdrPersistence = persistence.CdrPersistenceManager ()) {
					_databaseType = cdrPersistence.DatabaseType;
					_logger.Debug ("persistenceManager.DatabaseType " + cdrPersistence.DatabaseType.ToString ());
				
					string query = CreateQuery ();
					_logger.Debug (string.Format ("query generated is - [{0}]", query));

					IQuery contactMomentCollectionQuery = cdrPersistence.Session.CreateQuery (query).SetResultTransformer (
						new DistinctRootEntityResultTransformer ());

					if (query.Contains (":searchString")) {
						contactMomentCollectionQuery.SetParameter ("searchString", message.Query.ToUpperInvariant ());
					}

					// Pages by offset: 0, 25, 50 and so on. With 60 matches the pages hold 25, 25
					// and 10 rows, the query at offset 75 returns nothing and the loop stops, so
					// three chunk messages are sent.
					int startValue = 0;
					while (true) {
						IQuery chunkOfcontactMomentQuery = contactMomentCollectionQuery.SetFirstResult (startValue).SetMaxResults (chunkSize);
						chunkOfcontactMomentQuery.SetTimeout (-1);

						// Distinct here and the DistinctRootEntityResultTransformer above drop
						// repeated ContactMoment roots within one page; duplicates across pages
						// are not removed.
						var contactMomentCollection = chunkOfcontactMomentQuery.List<ContactMoment> ().Distinct ().ToList ();
						if (!contactMomentCollection.Any ()) {
							break;
						}

						List<ContactMomentDto> collectionDto = new List<ContactMomentDto> ();
						foreach (var contactMoment in contactMomentCollection) {
							ContactMomentDto contactMomentDto = ContactMoment.ToDto (contactMoment);
							// Dtos are flagged partial; FetchContactHistoryDetailHandler reloads
							// the full record from a partial dto's Id.
							contactMomentDto.Partial = true;
							contactMomentDto.ObjectSource = GetType ().Namespace;
							collectionDto.Add (contactMomentDto);
						}
						// Waited on before the next page is queried, so pages are sent in
						// StartDate order, newest first.
						SendSearchResponseMessageInChunk (collectionDto, message).Wait ();
						startValue += chunkSize;
					}
				}
			}	
		}

		private string CreateQuery()
		{
			string query;
			// The email is upper-cased on both sides, so it matches regardless of case. The phone
			// number is compared with the same upper-cased string, which leaves digits unchanged.
			// Only rows with ContactSource 0 or 4 are returned.
			query = "select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm "
			                         + "where (upper(cm.ContactEmail) =:searchString or cm.ContactPhoneNumber =:searchString) "
			                         + "and (cm.ContactSource=0 or cm.ContactSource=4) order by cm.StartDate desc";
			return query;
		}

		private async Task SendSearchStartedNotification()
		{
			var searchStarted = new SearchStarted
			{
				Handler = GetType().FullName,
				ContentType = EntityFqdn.ContactHistory,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"]
			};
			await AldevikBus.Reply(_bus, searchStarted);
		}

		private async Task SendSearchCompletedNotification()
		{
			var searchCompleted = new SearchCompleted
			{
				Handler = GetType().FullName,
				ContentType = EntityFqdn.ContactHistory,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"]
			};
			await AldevikBus.Reply(_bus, searchCompleted);
		}
	}
}
