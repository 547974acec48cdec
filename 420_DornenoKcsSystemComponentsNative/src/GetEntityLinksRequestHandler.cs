/*
 * Answers a request for the links of one entity. It sets the request's UI culture on Resources,
 * then asks EntityLinkManager for the link items of the given entity id, source and content type
 * on behalf of the requesting user. The work runs inside native persistence scopes that are
 * disposed before the reply is sent. A reply goes out both on success and after a logged failure;
 * only a null request gets none. SendGetEntityLinksResponse builds the response and copies the
 * request's correlation fields onto it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SystemComponents.Native
{
	/// <summary>
	/// Class containing functionality to handle the request for the entity links
	/// </summary>
	public sealed class GetEntityLinksRequestHandler : IHandleMessages<GetEntityLinksRequest>
	{
		private ILog _logger;
		private readonly IBus _bus;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bus"></param>
		public GetEntityLinksRequestHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(GetEntityLinksRequestHandler));
		}

		/// <summary>
		/// Handle request for entity links
		/// </summary>
		/// <param name="requestMessage"></param>
		/// <returns></returns>
		public async Task Handle(GetEntityLinksRequest requestMessage)
		{
			// Declared outside the try so the catch block can still pass them to the reply. The
			// link list stays null when the lookup throws before it is assigned.
			List<EntityLinkDetailDto> entityLinkDetailDtoList = null;
			List<EntityLinkDto> entityLinkDtoList = null;

			try
			{
				if (requestMessage == null)
				{
					return;
				}

				// The culture is set on Resources before EntityLinkManager runs, and only after
				// the null check.
				Resources.CultureLanguageId = requestMessage.UICulture;

				using (PersistenceManager persistenceManagerFactory = new PersistenceManager())
				{
					using (IPersistenceManager persistenceManager = persistenceManagerFactory.NativePersistenceManager())
					{
						// The nested using blocks unwind inner-first, so the link manager is
						// disposed before the persistence manager it was given.
						using (var entityLinkManager = new EntityLinkManager(persistenceManager))
						{
							entityLinkDtoList = entityLinkManager.GetEntityLinkItems(
								requestMessage.EntityId,
								requestMessage.EntitySource,
								requestMessage.ContentType,
								requestMessage.UserId);
						}
					}
				}

				await SendGetEntityLinksResponse(entityLinkDtoList, entityLinkDetailDtoList, requestMessage);
			}
			catch (Exception exception)
			{
				// A failure is logged and still answered, using whatever the lists held when the
				// exception was thrown.
				_logger.Error(exception);
				await SendGetEntityLinksResponse(entityLinkDtoList, entityLinkDetailDtoList, requestMessage);
			}
		}

		/// <summary>
		/// Send response
		/// </summary>
		/// <param name="entityLinkDtoList">List with entity links</param>
		/// <param name="entityLinkDetailDtoList">List with entity links details</param>
		/// <param name="requestMessage">request message</param>
		/// <returns></returns>
		private async Task SendGetEntityLinksResponse(List<EntityLinkDto> entityLinkDtoList, List<EntityLinkDetailDto> entityLinkDetailDtoList, GetEntityLinksRequest requestMessage)
		{
			var responseMessage = new GetEntityLinksResponse();
			responseMessage.EntityLinkList = entityLinkDtoList;
			responseMessage.EntityLinkDetailDtoList = entityLinkDetailDtoList;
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
