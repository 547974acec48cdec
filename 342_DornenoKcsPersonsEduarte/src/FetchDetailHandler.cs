/*
 * Answers a FetchPersonDetailRequest with one student's full details, including the student's
 * relatives as Parents. The handler checks read rights first. It then proceeds only when the
 * partial DTO's ObjectSource equals this namespace, ignoring case; otherwise it sends no reply and
 * logs nothing. A service connection is opened per request, used to fetch the student and
 * relatives, and closed in the finally block. Any exception is logged and answered with a business
 * exception message to ReturnAddress.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;

namespace Dorneno.Kcs.Persons.Eduarte
{
	[Schema(ClassType.HandlerClass)]
	public class FetchDetailHandler : IHandleMessages<FetchPersonDetailRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;
		
		public IBus Bus
		{
			get { return _bus; }
		}

		
		public FetchDetailHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(FetchDetailHandler));
		}

		public async Task Handle(FetchPersonDetailRequest message)
		{
			try
			{
				if (message != null && message.PartialDto != null)
				{
					if (AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, this.GetType().Namespace, OperationType.Read))
					{
						if (string.Compare(message.PartialDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
						{
							DeelnemerConnection serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
							// InitConnection must run before ConnectClient is read. A null client
							// only logs an error and sends no response.
							serviceConnection.InitConnection();
							try
							{
							
							if (serviceConnection.ConnectClient != null)
							{
								// A non-numeric PartialDto.Id makes Convert.ToInt32 throw; the
								// outer catch turns that into a business exception reply.
								PersonDto personDto = EduarteHelper.ToPersonDto(serviceConnection.ConnectClient.getDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(message.PartialDto.Id)));
								if (personDto != null)
								{
									Persoon[] parents = serviceConnection.ConnectClient.getRelaties(HandlerSettings.ApiKey, Convert.ToInt32(message.PartialDto.Id));
									personDto.Parents = EduarteHelper.ToPersonDto(parents);
									
									string privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, this.GetType().Namespace);
									// The private-field filter runs last, after Parents has been
									// attached.
									personDto = Person.ToPrivateDto(personDto, privateFields);
								}
								
								// The response is sent even when the service returned no student,
								// in which case DetailDto is null.
								await SendFetchPersonDetailResponse(personDto, message);
							}
							else
							{
								_logger.Error("Failed to initialize service Connection!!!");
							}
							
							}
							finally
							{
							// Runs even if an earlier step throws, so the connection is closed on
							// every path.
							serviceConnection.CloseConnection();
							serviceConnection = null;
							}
						}
					}
					else
					{
						_logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", message.UserId);
					}
				}
			}
			catch (Exception e)
			{
				_logger.Error(e);
				if (Bus != null)
				{
					BusinessExceptionMessage businessMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, e);
					await AldevikBus.Send(this.Bus, message.ReturnAddress, (Message)businessMessage);
				}
			}
		}

		private async Task SendFetchPersonDetailResponse(PersonDto personDto, FetchPersonDetailRequest requestMessage)
		{
			var response = new FetchPersonDetailResponse();
			response.Handler = this.GetType().FullName;
			// The correlation id is read from the Rebus message being handled, so this method
			// works only inside Handle.
			response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
			response.DetailDto = personDto;
			response.SessionId = requestMessage.SessionId;
			var responseMessage = response.InstantiateFrom<FetchPersonDetailRequest, FetchPersonDetailResponse>(requestMessage);
			await AldevikBus.Send(Bus, requestMessage.ReturnAddress, (Message)responseMessage);
		}
	}
}
