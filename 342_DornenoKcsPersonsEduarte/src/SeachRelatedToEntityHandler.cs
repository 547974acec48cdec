/*
 * Answers a SearchRelatedPersonToEntity request in three steps: a SearchStarted notification, zero
 * or more result messages, and a SearchCompleted notification. The search looks up at most one
 * student, identified by the number at the start of the related object's ObjectId. The
 * isSearchStartedMessageSent field pairs the notifications: SearchCompleted is sent only after
 * SearchStarted and clears the flag. Because of this, the catch block can call
 * SendSearchCompletedNotification again without sending a second completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;
using Dorneno.Kcs.Persons.Entities;

namespace Dorneno.Kcs.Persons.Eduarte
{
	public class SeachRelatedToEntityHandler : IHandleMessages<SearchRelatedPersonToEntity>
	{
		private readonly IBus _bus;
		private ILog _logger;
		private bool isSearchStartedMessageSent;
		
		public IBus Bus
		{
			get { return _bus; }
		}

		public SeachRelatedToEntityHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(SeachRelatedToEntityHandler));
		}

		public async Task Handle(SearchRelatedPersonToEntity message)
		{
			try
			{
				// With no related object, nothing is sent at all, not even the start and
				// completion notifications.
				if(message.SearchRelatedObject != null)
				{
					//start the search progress by sending a search started to client
					await SendSearchStartedNotification(message);
					
					//search the related person
					await SearchRelatedPerson(message);
					
					//complete the search activity by sending a search completed to client
					await SendSearchCompletedNotification(message);
					
				}
			}
			catch (Exception e)
			{
				_logger.Error(e);
				if (Bus != null)
				{
					//create exception message and send
					BusinessExceptionMessage businessMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, e);
					await AldevikBus.Send(this.Bus, message.ReturnAddress, (Message)businessMessage);
					
					//stop the search progress
					await SendSearchCompletedNotification(message);
				}
			}
		}
		
		
		private async Task SearchRelatedPerson(SearchRelatedPersonToEntity message)
		{
			// An unauthorized user gets no results, but Handle still sends SearchCompleted
			// afterwards.
			if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, this.GetType().Namespace, OperationType.Read))
			{
				_logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related person' without having privilege of the operation", message.UserId);
				return;
			}
				
			List<PersonDto> relatedPersons = new List<PersonDto>();
			
			DeelnemerConnection serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
			serviceConnection.InitConnection();
			
			try
			{
			if(serviceConnection.ConnectClient != null)
			{
				// Only related objects whose source contains "Dorneno.Kcs.Domains." are looked up;
				// any other source yields an empty result.
				if(!string.IsNullOrEmpty(message.SearchRelatedObject.ObjectSource) && message.SearchRelatedObject.ObjectSource.Contains("Dorneno.Kcs.Domains."))
				{
					// The student number is the part before the first '|': "4567|abc" gives
					// "4567", and an ObjectId without '|' is used whole. A non-numeric number
					// makes Convert.ToInt32 throw, which leads to the catch in Handle.
					string deelnemerNr = message.SearchRelatedObject.ObjectId.Split('|')[0];
					Deelnemer deelnemer = serviceConnection.ConnectClient.getDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(deelnemerNr));
					if (deelnemer != null)
					{
						PersonDto personDto = EduarteHelper.ToPersonDto(deelnemer);
						relatedPersons.Add(personDto);
					}
				}
			}
			else
			{
				_logger.Error("Failed to initialize Dorneno Connect Connection!!!");
			}
			
			}
			finally
			{
				// Also reached if getDeelnemer throws, so the connection is closed on that path.
				serviceConnection.CloseConnection();
			}
			
			// The list is never null at this point. An empty list sends no result message, so the
			// client receives only the start and completion notifications.
			if (relatedPersons != null && relatedPersons.Count > 0)
			{
				_logger.Debug("No. of person " + relatedPersons.Count);
				string privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, this.GetType().Namespace);
				relatedPersons = Person.ToPrivateDto(relatedPersons, privateFields);
				await SendResponseMessage(relatedPersons.ToList<BaseDto>(), message);
			}
			else
			{
				_logger.Debug("No. of person is 0 ");
			}
		}
		
		/// <summary>
		/// Marks every DTO as Partial, then sends each sublist produced by Split with
		/// HandlerSettings.ResultPerResponse as its own response.
		/// </summary>
		private async Task SendResponseMessage(List<BaseDto> personDtoList, SearchRelatedPersonToEntity requestMessage)
		{
			if (personDtoList!=null && personDtoList.Count>0) 
			{
				personDtoList.ForEach(person =>
				                      {
				                      	person.Partial = true;
				                      });
			}
			List<List<BaseDto>> splittedPersonDtoList = personDtoList.Split(HandlerSettings.ResultPerResponse);
			foreach(List<BaseDto> personDtoSubList in splittedPersonDtoList)
			{
				// Each chunk carries the request's session, unique id, user and culture, so the
				// client can match it to its search.
				SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedPersonToEntity, SearchRelatedResponse>(requestMessage);
				response.Handler = this.GetType().FullName;
				response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
				response.SessionId = requestMessage.SessionId;
				response.UniqueId = requestMessage.UniqueId;
				response.DtoList = personDtoSubList;
				response.UserId = requestMessage.UserId;
				response.UICulture = requestMessage.UICulture;
				response.ResponseEntityType = EntityFqdn.Person;
				await AldevikBus.Send(Bus, requestMessage.ReturnAddress, (Message)response);
			}
		}
		
		private async Task SendSearchStartedNotification(SearchRelatedPersonToEntity requestMessage)
		{
			SearchStarted response = new SearchStarted();
			
			response.Handler = this.GetType().FullName;
			response.ContentType = EntityFqdn.Person;
			response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
			response.UniqueId = requestMessage.UniqueId;
			var responseMessage = response.InstantiateFrom<SearchRelatedPersonToEntity, SearchStarted>(requestMessage);
			// The flag is set before sending, so if the send fails the catch path still sends
			// SearchCompleted.
			isSearchStartedMessageSent = true;
			await AldevikBus.Send(Bus, requestMessage.ReturnAddress, (Message)responseMessage);
		}
		
		private async Task SendSearchCompletedNotification(SearchRelatedPersonToEntity requestMessage)
		{
			// The flag is cleared before sending, so a failure during this send cannot cause a
			// repeat from the catch block.
			if (isSearchStartedMessageSent)
			{
				SearchCompleted response = new SearchCompleted();
				
				response.Handler = this.GetType().FullName;
				response.ContentType = EntityFqdn.Person;
				response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
				response.UniqueId = requestMessage.UniqueId;
				var responseMessage = response.InstantiateFrom<SearchRelatedPersonToEntity, SearchCompleted>(requestMessage);
				isSearchStartedMessageSent = false;
				await AldevikBus.Send(Bus, requestMessage.ReturnAddress, (Message)responseMessage);
			}
		}
		
	}
}
