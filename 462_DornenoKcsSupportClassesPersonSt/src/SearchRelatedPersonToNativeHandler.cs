/*
 * Answers a request for persons related to native objects. It picks the related objects that are
 * persons from this source, loads them by id through EdpHelper, removes private fields and sends
 * them back in chunks. Every message, errors included, goes to the request's ReturnAddress. Handle
 * only works when the request lists related objects, and it wraps the search in started and
 * completed notifications. The isSearchStartedMessageSent field pairs these two: completed is sent
 * only after a started, and at most once per started, which also keeps the error path from sending
 * completed when started never went out.
 */
#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Rebus.Bus;
using Rebus.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Persons.Entities;
using Rebus.Pipeline;
using Dorneno.Kcs.Users.Authorization;

#endregion

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
	/// <summary>
	/// SearchRelatedPersonToNativeHandler class
	/// </summary>
	public class SearchRelatedPersonToNativeHandler
	{
		#region Fields

		private readonly IBus _bus;
		private ILog _logger;
		/// <summary>
		/// Set when started is sent and cleared when completed is sent. Because it is instance
		/// state, it carries over between Handle calls on the same instance.
		/// </summary>
		private bool isSearchStartedMessageSent;
		private string _objectSource;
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
		public SearchRelatedPersonToNativeHandler(IBus bus, string objectSource)
		{
			_bus = bus;
			_objectSource = objectSource;
			this._logger = LogManager.GetLogger(typeof(SearchRelatedPersonToNativeHandler));
		}

		#endregion

		#region Message handlers

		/// <summary>
		/// Handles the search related person request message.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="settings">Specifies the settings</param>
		public async System.Threading.Tasks.Task Handle(SearchRelatedPersonToNative message, IDictionary<string, string> settings)
		{
			try
			{
				// Rebuilt on each call. SendSearchPersonResponse reads ResultPerResponse from it.
				_handlerSettings = new HandlerSettings(settings);
				// A null or empty list sends nothing at all, not even a started or completed
				// notification.
				if (message.SearchRelatedObjectList != null &&
					message.SearchRelatedObjectList.Any())
				{
					await SendSearchStartedNotification(message);
					await SearchRelatedPerson(message);
					await SendSearchCompletedNotification(message);
				}
			}
			catch (Exception ex)
			{
				// Logged and not rethrown. The error goes to the ReturnAddress, and completed
				// follows only if started had gone out before the failure.
				_logger.Error(ex);

				if (Bus != null)
				{
					BusinessExceptionMessage dmsErrorMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
					await AldevikBus.Send(Bus, message.ReturnAddress, dmsErrorMessage);
					await SendSearchCompletedNotification(message);
				}
			}

		}

		/// <summary>
		/// Searches the related persons.
		/// </summary>
		/// <param name="message">The message.</param>
		private async System.Threading.Tasks.Task SearchRelatedPerson(SearchRelatedPersonToNative message)
		{
			//Authorization check
			if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, GetType().Namespace, OperationType.View))
			{
				// An unauthorized user gets no results, only the completed notification that
				// Handle sends afterwards.
				this._logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related person' without having privilege of the operation", message.UserId);
				return;
			}
			List<PersonDto> personDtoList = new List<PersonDto>();
			List<string> personIds = new List<string>();
			if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
			{
				message.SearchRelatedObjectList.ForEach(
				delegate (SearchRelatedObject m)
				{
					// An object qualifies only when its ObjectType maps to the person entity and
					// its ObjectSource equals this source ignoring case. For example, with objects
					// from sources "A", "a" and "B" on a handler for "a", the first two are kept
					// if both are persons.
					if (!string.IsNullOrEmpty(m.ObjectType) &&
							 EntityFqdn.Person == m.ObjectType.ToEntityFqdn() &&
							 !string.IsNullOrEmpty(m.ObjectSource) && string.Compare(m.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
					{
						personIds.Add(m.ObjectId);
					}
				});
				if (personIds.Any())
				{
					// Only the collected ids are fetched, and the result is filtered by the user's
					// private fields.
					personDtoList = new EdpHelper(_handlerSettings, _objectSource).GetPersonById(personIds, message.LogOnName);
					var privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, GetType().Namespace);
					personDtoList = Person.ToPrivateDto(personDtoList, privateFieldList);
				}
				else
				{
					_logger.Debug("persons not found");
				}

				// Called even when no ids matched, but with the empty list nothing is sent.
				await SendSearchPersonResponse(message, personDtoList);
			}
			else
			{
				_logger.Debug("No Related Records Found");
			}
		}

		/// <summary>
		/// Sends the search person response.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="personDtoList">The person dto list.</param>
		private async System.Threading.Tasks.Task SendSearchPersonResponse(SearchRelatedPersonToNative message, List<PersonDto> personDtoList)
		{
			// A null or empty list sends no response at all.
			if (personDtoList != null && personDtoList.Any())
			{
				personDtoList.ForEach(
				delegate(PersonDto personDto)
				{
					if (personDto != null)
					{
						personDto.Partial = true;
					}
				});

				List<List<PersonDto>> subLists = personDtoList.Split(_handlerSettings.ResultPerResponse);

				foreach (List<PersonDto> subList in subLists)
				{
					// Each chunk gets its own response copied from the request. Its handler, list,
					// ids and entity type are then set on top of the copy.
					SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom<SearchRelatedPersonToNative, SearchRelatedResponse>(message);
					searchRelatedResponse.Handler = GetType().FullName;
					// A null chunk still produces a response, with an empty DtoList.
					if (subList != null)
					{
						searchRelatedResponse.DtoList = subList.ToList<BaseDto>();
					}
					else
					{
						searchRelatedResponse.DtoList = new List<BaseDto>();
					}

					searchRelatedResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
					searchRelatedResponse.UserId = message.UserId;
					searchRelatedResponse.UniqueId = message.UniqueId;
					searchRelatedResponse.ResponseEntityType = EntityFqdn.Person;
					await AldevikBus.Send(Bus, message.ReturnAddress, searchRelatedResponse);
				}
			}
		}
		/// <summary>
		/// Sends the search started notification.
		/// </summary>
		/// <param name="requestMessage">The message.</param>
		private async System.Threading.Tasks.Task SendSearchStartedNotification(SearchRelatedPersonToNative requestMessage)
		{
			SearchStarted searchStarted =
				new SearchStarted
				{
					Handler = GetType().FullName,
					ContentType = EntityFqdn.Person,
					MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
					UniqueId = requestMessage.UniqueId
				};

			SearchStarted searchStartedMessage =
				searchStarted.InstantiateFrom<SearchRelatedPersonToNative, SearchStarted>(
					requestMessage);

			// The flag is set before the send, so if the send throws, the error path still sends
			// completed.
			isSearchStartedMessageSent = true;
			await  AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStartedMessage);
		}

		/// <summary>
		/// Sends the search completed notification.
		/// </summary>
		/// <param name="requestMessage">The message.</param>
		private async System.Threading.Tasks.Task SendSearchCompletedNotification(SearchRelatedPersonToNative requestMessage)
		{
			if (isSearchStartedMessageSent)
			{
				SearchCompleted searchCompleted =
					new SearchCompleted
					{
						Handler = GetType().FullName,
						ContentType = EntityFqdn.Person,
						MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
						UniqueId = requestMessage.UniqueId
					};

				SearchCompleted searchCompletedMessage =
					searchCompleted.InstantiateFrom<SearchRelatedPersonToNative, SearchCompleted>(
						requestMessage);

				// Clearing the flag before the send means a second call sends nothing. For
				// example, if this send throws and Handle's catch calls this method again, no
				// second completed goes out.
				isSearchStartedMessageSent = false;
				await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompletedMessage);
			}
		}

		#endregion
	}
}
