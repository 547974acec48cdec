/*
 * Answers a person search request: it checks whether this source may search, runs the search
 * through EdpHelper, and streams the results back as chunked responses between a started and a
 * completed notification. Handle builds HandlerSettings from the call's settings dictionary into a
 * field that SearchPerson and SendResponseInChunks read later, so Handle must run first on each
 * call. SearchPerson applies the handler, authorization, validation and private-field checks
 * before searching, and each failing check either returns early or sends its own validation
 * response. Started, completed and search-validation messages go back to the sender via Reply,
 * while person results and private-field responses go to the PERSON hub queue.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Configuration;
using Message = Dorneno.Kcs.Core.Messages.Message;

#endregion

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
	/// <summary>
	/// Search PrsonHandler class
	/// </summary>
	[Schema(ClassType.Messages)]
	public class SearchPersonHandler
	{
		#region Fields

		private readonly IBus _bus;
		private ILog _logger;
		/// <summary>
		/// Name of the source this instance serves. It is compared case-insensitively with the
		/// request's Handler and passed to the settings, validation and EdpHelper lookups.
		/// </summary>
		private string _objectSource;
		/// <summary>
		/// Rebuilt on every Handle call and null until the first call. SendResponseInChunks reads
		/// ResultPerResponse from it.
		/// </summary>
		private HandlerSettings _handlerSettings;

		#endregion

		#region Properties

		/// <summary>
		/// The bus
		/// </summary>
		public IBus Bus
		{
			get { return _bus; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="bus">The bus.</param>
		public SearchPersonHandler(IBus bus, string objectSource)
		{
			_bus = bus;
			_objectSource = objectSource;
			this._logger = LogManager.GetLogger(typeof(SearchPersonHandler));
		}

		#endregion

		#region Message handlers

		/// <summary>
		/// Handles the search person request message.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="settings">Specifies the settings</param>
		public async Task Handle(SearchPersonRequest message, IDictionary<string, string> settings)
		{
			try
			{
				_handlerSettings = new HandlerSettings(settings);
				// Defaults to true, so a request that is neither an all-source request nor
				// alternate-search enabled goes straight to the source-location check.
				bool isSearchingAllowed = true;

                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings appSettings = new ApplicationSettings())
                    {
                        // For all-source requests, the application setting for this source alone
                        // decides, and the alternate-search check is skipped.
                        isSearchingAllowed = appSettings.IsAllSourcesSearchEnabled(_objectSource);
                    }
                }
                else if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, _objectSource))
                {
                    // This call is awaited, so the response is sent before the handler goes on.
                    await SendAlternateSearchResponse(message);
                    // After an alternate-search response, no normal search runs and no started or
                    // completed notification is sent.
                    isSearchingAllowed = false;
                }

                if (isSearchingAllowed)
				{
					// Searching goes ahead when either location is missing or when both match
					// ignoring case. For example, a request for "North" against a setting of
					// "north" searches, while "North" against "South" falls through to the debug
					// log below.
					if ((string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(_handlerSettings.SourceLocation))
						|| string.Compare(message.SourceLocation, _handlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) == 0)
					{
						await SendSearchStartedNotification(message);
						// SearchPerson is synchronous and sends its own chunked responses, so
						// completed goes out only after every chunk. SearchPerson can also return
						// early on a handler mismatch or failed authorization, and completed is
						// still sent then.
						SearchPerson(message);
						await SendSearchCompletedNotification(message);
						return;
					}
				}

				// Reached when searching is disallowed or the locations differ. Nothing is sent to
				// the requester in this case.
				_logger.Debug("Not searching, either because isSearchingAllowed is false or source location not matched");
			}
			catch (Exception exception)
			{
				_logger.Error(exception);

				// Without a bus, nothing is sent. Either way the exception is not rethrown, so the
				// handler's task completes normally.
				if (Bus != null)
				{
					BusinessExceptionMessage dmsErrorMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, exception);
					// The error goes to the PERSON hub queue and is followed by an empty result
					// list, so the receiver still gets a search response on failure.
					await AldevikBus.Send(Bus, HubQueueName.PERSON, dmsErrorMessage);
					// The response and completion sends here are awaited, so they follow the
					// error message in this order.
					await SendSearchPersonResponse(new List<PersonDto>(), message);
					await SendSearchCompletedNotification(message);
				}
			}
		}

		private async Task SendAlternateSearchResponse(SearchPersonRequest requestMessage)
		{
            _logger.Debug($"Sending AlternateSearchResponse");

            Resources.CultureLanguageId = requestMessage.UICulture;

            // MessageId is read from the correlation-id header of the message being handled, so
            // this must run while a Rebus MessageContext is current.
            AlternateSearchResponse alternateSearchResponse = new AlternateSearchResponse
            {
                Handler = _objectSource,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.None,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(_objectSource),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };

            AlternateSearchResponse alternateSearchResponseMessage = alternateSearchResponse.InstantiateFrom<SearchPersonRequest, AlternateSearchResponse>(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.PERSON, alternateSearchResponseMessage);
        }

		/// <summary>
		/// Searches the persons and sends the results.
		/// </summary>
		/// <param name="searchPersonRequest">The search person request.</param>
		private void SearchPerson(SearchPersonRequest searchPersonRequest)
		{
			_logger.Debug("[Start] SearchPerson");

			Resources.CultureLanguageId = searchPersonRequest.UICulture;

			// An empty Handler lets any source answer. A non-empty one must equal this instance's
			// source ignoring case; otherwise the request is dropped without any response.
			if (!string.IsNullOrEmpty(searchPersonRequest.Handler) &&
				string.Compare(searchPersonRequest.Handler, _objectSource, StringComparison.OrdinalIgnoreCase) != 0)
			{
				_logger.Debug("Not searching, because search person request's handler value is not same as object source");
				return;
			}

			//Authorization check
			if (!AuthorizationManager.HasRights(EntityFqdn.Person, searchPersonRequest.UserId, GetType().Namespace, OperationType.View))
			{
				this._logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", searchPersonRequest.UserId);
				return;
			}

			// Validates the search against the fields SearchSupportedFields allows for this
			// source.
			var searchValidationResultDto = SearchValidator.ParseAdvanceSearch(searchPersonRequest.SearchDto, SearchSupportedFields.SupportedSearchDto, _objectSource);

			// Any non-success result is reported back to the sender, but only Error stops the
			// search further down. Any other result still searches after the report.
			if (searchValidationResultDto.Result != SearchValidationResult.Success)
			{
				SendSearchValidationResponseMessage(searchValidationResultDto, searchPersonRequest).GetAwaiter().GetResult();
			}

			// A null or empty private field list skips the private-field check entirely and is
			// still passed to ToPrivateDto.
			var privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, searchPersonRequest.UserId, GetType().Namespace);

			if (!string.IsNullOrEmpty(privateFieldList))
			{
				// The derived criteria fields are written back into the request's SearchDto, which
				// is the same object later passed to EdpHelper.
				searchPersonRequest.SearchDto.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(searchPersonRequest.SearchDto);

				// The search is refused when no criteria fields could be derived or when any of
				// them is private. The response lists the searched fields, which may be empty.
				if (string.IsNullOrEmpty(searchPersonRequest.SearchDto.SearchCriteriaFields) ||
					 AuthorizationManager.IsSearchOnPrivateField(privateFieldList, searchPersonRequest.SearchDto.SearchCriteriaFields))
				{
					var searchPrivateFieldValidationDto = new SearchPrivateFieldValidationDto();

					searchPrivateFieldValidationDto.SearchedPrivateFields = searchPersonRequest.SearchDto.SearchCriteriaFields;

					SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDto, searchPersonRequest).GetAwaiter().GetResult();
					_logger.Debug("Not searching, because private field validation");
					return;
				}
			}

			if (searchValidationResultDto.Result != SearchValidationResult.Error)
			{
				_logger.Debug("Searching ...");
				// A new EdpHelper is built for each search from the current settings. Its result
				// is then filtered by ToPrivateDto using the user's private fields.
				var list = new EdpHelper(_handlerSettings, _objectSource).SearchPerson(searchPersonRequest.SearchDto, searchPersonRequest.LogOnName);
				list = Person.ToPrivateDto(list, privateFieldList);

				if (list != null)
				{
					_logger.Debug("Total " + list.Count + " persons found");
				}
				// A null list is passed on and produces no response, so the requester then sees
				// only the completed notification.
				SendResponseInChunks(list, searchPersonRequest);

			}
			_logger.Debug("[End] SearchPerson");
		}

		/// <summary>
		/// Sends the response in chunks.
		/// </summary>
		/// <param name="personDtoList">The person dto list.</param>
		/// <param name="message">The message.</param>
		private void SendResponseInChunks(List<PersonDto> personDtoList, Message message)
		{
			// Every non-null person is flagged Partial, then the list is split into sublists sized
			// by ResultPerResponse, one response per sublist.
			if (personDtoList != null)
			{
				personDtoList.ForEach(
				delegate(PersonDto personDto)
				{
					if (personDto != null)
					{
						personDto.Partial = true;
					}
				});

				foreach (List<PersonDto> subList in personDtoList.Split(_handlerSettings.ResultPerResponse))
				{
					// External data is merged into each chunk just before it is sent. Each send is
					// waited on synchronously, so the chunks go out one after another.
					ExternalEntityDataManager.MergeExternalData(subList.ToList<BaseDto>());
					SendSearchPersonResponse(subList, message).GetAwaiter().GetResult();
				}
			}
		}

		/// <summary>
		/// Sends the Search Validation response.
		/// </summary>
		/// <param name="searchValidationResultDto">The search validation result dto.</param>
		/// <param name="message">The message.</param>
		private async Task SendSearchValidationResponseMessage(SearchValidationResultDto searchValidationResultDto, Message message)
		{
			// Sent with Reply, so the validation result goes back to the request's sender rather
			// than the PERSON hub queue. Unlike the other responses, it is not passed through
			// InstantiateFrom.
			var searchValidationResponseMessage = new SearchValidationResponse
			{
				Handler = GetType().FullName,
				SearchValidationResultDto = searchValidationResultDto,
				UniqueId = message.UniqueId
			};

			await AldevikBus.Reply(Bus, searchValidationResponseMessage);
		}

		/// <summary>
		/// Sends the Search Private Field Validation response.
		/// </summary>
		/// <param name="searchPrivateFieldValidationDto">The search private field validation result dto.</param>
		/// <param name="message">The message.</param>
		private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
		{
			// Unlike the search validation response, this one goes to the PERSON hub queue and
			// carries the correlation id as its MessageId.
			SearchPrivateFieldValidationResponse searchPrivateFieldValidationResponse =
				new SearchPrivateFieldValidationResponse
				{
					Handler = GetType().FullName,
					MessageId = MessageContext.Current.Headers[Headers.CorrelationId],

					SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto,
					UniqueId = message.UniqueId
				};

			SearchPrivateFieldValidationResponse searchPrivateFieldValidationResponseMessage =
				searchPrivateFieldValidationResponse.InstantiateFrom<Message, SearchPrivateFieldValidationResponse>(
							message);

			await AldevikBus.Send(Bus, HubQueueName.PERSON, searchPrivateFieldValidationResponseMessage);
		}

		/// <summary>
		/// Sends the search person response.
		/// </summary>
		/// <param name="personDtoList">The person dto list.</param>
		/// <param name="message">The message.</param>
		private async Task SendSearchPersonResponse(List<PersonDto> personDtoList, Message message)
		{
			// Handle's error path also uses this with an empty list, so a failed search still
			// yields one response to the PERSON hub queue.
			SearchPersonResponse searchPersonResponse =
				new SearchPersonResponse
				{
					Handler = GetType().FullName,
					MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
					PersonDtoList = personDtoList,
					SessionId = message.SessionId,
					UniqueId = message.UniqueId
				};

			SearchPersonResponse searchPersonResponseMessage =
				searchPersonResponse.InstantiateFrom<Message, SearchPersonResponse>(
					message);

			await AldevikBus.Send(Bus, HubQueueName.PERSON, searchPersonResponseMessage);
		}

		/// <summary>
		/// Sends the search started notification.
		/// </summary>
		/// <param name="message">The message.</param>
		private async Task SendSearchStartedNotification(Message message)
		{
			// Both the started and the completed notification use Reply, so they reach the
			// request's sender and not the hub queue that receives the results.
			SearchStarted searchStarted =
				new SearchStarted
				{
					Handler = GetType().FullName,
					MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
					ContentType = EntityFqdn.Person,
					UniqueId = message.UniqueId
				};

			SearchStarted searchStartedMessage =
				searchStarted.InstantiateFrom<Message, SearchStarted>(
					message);

			await AldevikBus.Reply(Bus, searchStartedMessage);
		}

		/// <summary>
		/// Sends the search completed notification.
		/// </summary>
		/// <param name="message">The message.</param>
		private async Task SendSearchCompletedNotification(Message message)
		{
			SearchCompleted searchCompleted =
				new SearchCompleted
				{
					Handler = GetType().FullName,
					MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
					ContentType = EntityFqdn.Person,
					UniqueId = message.UniqueId
				};

			SearchCompleted searchCompletedMessage =
				searchCompleted.InstantiateFrom<Message, SearchCompleted>(
					message);

			await AldevikBus.Reply(Bus, searchCompletedMessage);
		}

		#endregion
	}
}
