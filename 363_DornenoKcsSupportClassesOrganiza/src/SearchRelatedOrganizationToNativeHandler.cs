/*
 * Looks up specific related organizations by id and returns them to the request's return address.
 * Handle sends SearchStarted, runs the lookups and sends SearchCompleted only when the request
 * lists at least one related object; otherwise it sends nothing. SearchRelatedOrganization fetches
 * each organization entry separately through EdpHelper, hides private fields on the combined list
 * and passes it to SendResponseMessage, which splits it into SearchRelatedResponse messages. A
 * per-instance flag ties SearchCompleted to an earlier SearchStarted, including on the error path.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.Edp;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DornenoList = System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.BaseDto>;
namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
	/// <summary>
	/// SearchRelatedOrganizationToNative handler; handler called by New Message Framework upon
	/// receipt of SearchRelatedOrganizationToNative
	/// </summary>
	public class SearchRelatedOrganizationToNativeHandler
	{
		#region Private Variables
		private readonly IBus _bus;
		private ILog _logger;
		/// <summary>
		/// True from sending SearchStarted until sending SearchCompleted; it lets the catch block
		/// in Handle send SearchCompleted only when SearchStarted was attempted.
		/// </summary>
		private bool isSearchStartedMessageSent;
		private string _objectSource;
		private HandlerSettings _handlerSettings;

		#endregion Private Variables

		/// <summary>
		/// Gets Bus
		/// </summary>
		public IBus Bus
		{
			get { return this._bus; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchRelatedOrganizationToNativeHandler" /> class.
		/// </summary>
		/// <param name="bus">Bus</param>
		/// <param name="objectSource">Name of task to identify data source to search.</param>
		public SearchRelatedOrganizationToNativeHandler(IBus bus, string objectSource)
		{
			this._bus = bus;
			this._objectSource = objectSource;
			this._logger = LogManager.GetLogger(typeof(SearchRelatedOrganizationToNativeHandler));
		}

		/// <summary>
		/// Implement of handler to process SearchRelatedOrganizationToNative and responds with SearchRelatedResponse
		/// </summary>
		/// <param name="message">SearchRelatedOrganizationToNative</param>
		/// <param name="settings">Settings</param>
		public async Task Handle(SearchRelatedOrganizationToNative message, IDictionary<string, string> settings)
		{
			try
			{
				// Read later for EDP access and for the number of results per response.
				this._handlerSettings = new HandlerSettings(settings);
				if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
				{
					await this.SendSearchStartedNotification(message);
					await this.SearchRelatedOrganization(message);
					await this.SendSearchCompletedNotification(message);
				}
			}
			catch (Exception ex)
			{
				this._logger.Error(ex);
				if (this.Bus != null)
				{
					// An error goes to the request's return address as a business exception
					// message, followed by SearchCompleted only if SearchStarted had been sent; no
					// empty result is sent here.
					var businessExceptionMessage = (OrganizationBusinessExceptionMessage)ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
					await AldevikBus.Send(this.Bus, message.ReturnAddress, businessExceptionMessage);
					await this.SendSearchCompletedNotification(message);
				}
			}
		}

		private async Task SearchRelatedOrganization(SearchRelatedOrganizationToNative message)
		{
			// Without the view right the method returns before any response, so the requester
			// receives only SearchStarted and SearchCompleted.
			if (!AuthorizationManager.HasRights(EntityFqdn.Organization, message.UserId, GetType().Namespace, OperationType.View))
			{
				this._logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related organizations' without having privilege of the operation", message.UserId);
				return;
			}

			List<OrganizationDto> orgDtoList = new List<OrganizationDto>();
			if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
			{
				message.SearchRelatedObjectList.ForEach(action =>
				{
					// Skips null entries, entries without id or type, and entries whose type does
					// not map to the organization entity; of three entries where one names another
					// entity type, two lookups are made.
					if (action != null && !string.IsNullOrEmpty(action.ObjectId) && !string.IsNullOrEmpty(action.ObjectType) &&
					action.ObjectType.ToEntityFqdn() == EntityFqdn.Organization)
					{
						List<string> OrgIdList = new List<string>();
						OrgIdList.Add(action.ObjectId);
						// Each matching entry gets its own lookup, with a new helper and a one-id
						// list, and every returned organization is marked Partial and named by
						// StatutoryName when Name is empty.
						List<OrganizationDto> organizationDtoList = new EdpHelper(this._handlerSettings, this._objectSource).GetOrganizationById(
							OrgIdList, message.LogOnName, false);
						if (organizationDtoList != null && organizationDtoList.Count > 0)
						{
							organizationDtoList.ForEach(orgDto =>
							{
								if (orgDto != null)
								{
									orgDto.Name = string.IsNullOrEmpty(orgDto.Name) ? orgDto.StatutoryName : orgDto.Name;
									orgDto.Partial = true;
								}
							});
							orgDtoList.AddRange(organizationDtoList);
						}
					}
				});
				// Private fields are hidden once on the combined list rather than after each
				// lookup.
				string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, message.UserId, GetType().Namespace);
				orgDtoList = Organization.ToPrivateDto(orgDtoList, privateFieldList);
			}
			await this.SendResponseMessage(orgDtoList.ToList<BaseDto>(), message);
		}

		private async Task SendResponseMessage(DornenoList organizationDtoList, SearchRelatedOrganizationToNative requestMessage)
		{
			if (organizationDtoList != null && organizationDtoList.Count > 0)
			{
				organizationDtoList.ForEach(organization => { organization.Partial = true; });
			}
			// Each chunk that Split returns for ResultPerResponse becomes one
			// SearchRelatedResponse to the return address, carrying the request's session, user
			// and culture.
			List<DornenoList> splitList = organizationDtoList.Split(this._handlerSettings.ResultPerResponse);
			foreach (DornenoList item in splitList)
			{
				SearchRelatedResponse searchRelatedResponse = new SearchRelatedResponse().InstantiateFrom<SearchRelatedOrganizationToNative, SearchRelatedResponse>(requestMessage);
				searchRelatedResponse.Handler = this.GetType().FullName;
				searchRelatedResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				searchRelatedResponse.SessionId = requestMessage.SessionId;
				searchRelatedResponse.UniqueId = requestMessage.UniqueId;
				searchRelatedResponse.DtoList = item;
				searchRelatedResponse.UserId = requestMessage.UserId;
				searchRelatedResponse.UICulture = requestMessage.UICulture;
				searchRelatedResponse.ResponseEntityType = EntityFqdn.Organization;

				await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchRelatedResponse);
			}
		}

		private async Task SendSearchStartedNotification(SearchRelatedOrganizationToNative requestMessage)
		{
			SearchStarted searchStarted = new SearchStarted()
			{
				Handler = GetType().FullName,
				ContentType = EntityFqdn.Organization,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				UniqueId = requestMessage.UniqueId
			}.InstantiateFrom<SearchRelatedOrganizationToNative, SearchStarted>(requestMessage);
			// Set before the send, so if the send throws, the error path still sends
			// SearchCompleted.
			this.isSearchStartedMessageSent = true;
			await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStarted);
		}

		private async Task SendSearchCompletedNotification(SearchRelatedOrganizationToNative requestMessage)
		{
			if (this.isSearchStartedMessageSent)   //if SearchStarted message never sent; no need to send SearchCompleted message!
			{
				SearchCompleted searchCompleted = new SearchCompleted()
				{
					Handler = GetType().FullName,
					ContentType = EntityFqdn.Organization,
					MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
					UniqueId = requestMessage.UniqueId
				}.InstantiateFrom<SearchRelatedOrganizationToNative, SearchCompleted>(requestMessage);
				// Cleared before sending, so a second call on the same instance sends nothing.
				this.isSearchStartedMessageSent = false;
				await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchCompleted);
			}
		}
	}
}
