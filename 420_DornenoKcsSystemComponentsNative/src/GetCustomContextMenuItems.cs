/*
 * Serves requests for the custom context menu. It loads every stored CustomContextMenuContent row
 * and fills in three things for each one: a caption in the requester's UI culture, a content type,
 * and its actions. It then converts the rows to DTOs and replies on the bus. Handle stores the
 * request in _requestMessage before building the list, because the caption lookup reads UICulture
 * from that field. Each enrichment step runs one query per menu item against the same open
 * session. A failure is logged and passed to ExceptionTransmitter instead of being answered with a
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Exceptions;
using NHibernate;

namespace Dorneno.Kcs.SystemComponents.Native
{
	/// <summary>
	/// Handle the request to get the custom context menu items
	/// </summary>
	public class GetCustomContextMenuItems : IHandleMessages<GetCustomContextMenuItemsRequest>
	{
		/// <summary>
		/// Set by Handle before GetCustomContextMenuContentList runs, because GetCultureString
		/// reads UICulture from it rather than taking the culture as a parameter.
		/// </summary>
		private GetCustomContextMenuItemsRequest _requestMessage;
		private ILog _logger;
		private readonly IBus _bus;
		private readonly bool _isFromUnitTest;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bus"></param>
		public GetCustomContextMenuItems(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(GetCustomContextMenuItems));
		}

		/// <summary>
		/// Constructor for unit test purposes; this constructor does not set the logger
		/// </summary>
		/// <param name="isFromUnitTest">whether handler is created by unit test</param>
		/// <remarks>If this constructor is used, Handle method must not be called and _logger must be instantiated</remarks>
		public GetCustomContextMenuItems(bool isFromUnitTest)
		{
			_isFromUnitTest = isFromUnitTest;
		}

		/// <summary>
		/// Handle the request
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		public async Task Handle(GetCustomContextMenuItemsRequest message)
		{
			try
			{
				// A null request ends the handler with no reply and nothing transmitted.
				if (message == null)
				{
					return;
				}

				_requestMessage = message;

				// The content list is built inside the initializer, so all database work finishes
				// before the reply goes out. UserId and MessageId are copied from the request so
				// the reply can be matched to it.
				var responseMessage = new GetCustomContextMenuItemsResponse
				{
					Handler = GetType().FullName,
					CustomContextMenuContentList = GetCustomContextMenuContentList(),
					UserId = message.UserId,
					MessageId = message.MessageId
				};

				await AldevikBus.Reply(_bus, responseMessage);
			}
			catch (Exception exception)
			{
				// On failure no reply is sent. The exception is logged and handed, together with
				// the original request, to ExceptionTransmitter on the bus.
				_logger.Error(exception);
				ExceptionTransmitter.TransmitException(_bus, message, exception);
			}
		}

		/// <summary>
		/// Get CustomContextMenuContentList
		/// </summary>
		/// <returns></returns>
		private List<CustomContextMenuContentDto> GetCustomContextMenuContentList()
		{
			// Starts empty, so when there are no menu rows the response still carries an empty
			// list rather than null.
			var customContextMenuContentDtos = new List<CustomContextMenuContentDto>();
			using (PersistenceManager persistenceManagerFactory = new PersistenceManager())
			{
				using (IPersistenceManager persistenceManager = persistenceManagerFactory.NativePersistenceManager())
				{
					var customContextMenuContentListQuery = persistenceManager.Session.CreateQuery("select menuItems from Dorneno.Kcs.Configuration.Entities.CustomContextMenuContent menuItems");
					customContextMenuContentListQuery.SetTimeout(-1);
					var customContextMenuContentList = customContextMenuContentListQuery.List<CustomContextMenuContent>();

					// The three steps change the loaded entities in place, and each runs one query
					// per item, so 4 items cause 12 further queries. ToDto must come last so the
					// DTOs pick up the caption, content type and actions.
					if (customContextMenuContentList != null && customContextMenuContentList.Count > 0)
					{
						GetCultureString(customContextMenuContentList, persistenceManager);
						GetContentType(customContextMenuContentList, persistenceManager);
						GetActionList(customContextMenuContentList, persistenceManager);
						customContextMenuContentDtos = CustomContextMenuContent.ToDto(customContextMenuContentList);
					}
				}
			}

			return customContextMenuContentDtos;
		}

		private void GetCultureString(IEnumerable<CustomContextMenuContent> customContextMenuContentList, IPersistenceManager persistenceManager)
		{
			foreach (var customContextMenuContent in customContextMenuContentList)
			{
				// Looks up the translation for the item's StringId in the requester's UICulture.
				// If several rows match, the first one is used. If none match, Caption keeps the
				// value loaded from the database.
				var nHibernateQueryCultureProcessFor = persistenceManager.Session.CreateQuery(
					"select c from Dorneno.Kcs.Core.Entities.CultureString c where c.StringId = :stringIdValue and c.LanguageId = :languageIdValue");
                nHibernateQueryCultureProcessFor.SetParameter("stringIdValue", customContextMenuContent.StringId);
				nHibernateQueryCultureProcessFor.SetParameter("languageIdValue", _requestMessage.UICulture);
				nHibernateQueryCultureProcessFor.SetTimeout(-1);
				var cultureStringFiltered = nHibernateQueryCultureProcessFor.List<CultureString>();

				if (cultureStringFiltered != null && cultureStringFiltered.Count > 0)
				{
					customContextMenuContent.Caption = cultureStringFiltered[0].Description;
				}
			}
		}

		private void GetContentType(IEnumerable<CustomContextMenuContent> customContextMenuContentList, IPersistenceManager persistenceManager)
		{
			foreach (var customContextMenuContent in customContextMenuContentList)
			{
				// Resolves the item's EntityId to its Entity row and stores that entity's
				// FullyQualifiedName as ContentType. If no entity matches, ContentType is left as
				// loaded.
				var entityQuery = persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.Entity e where e.EntityId = :entityIdValue");
                entityQuery.SetParameter("entityIdValue", customContextMenuContent.EntityId);
				entityQuery.SetTimeout(-1);
				var entityList = entityQuery.List<Entity>();

                if (entityList != null && entityList.Count > 0)
				{
					customContextMenuContent.ContentType = entityList[0].FullyQualifiedName;
                }
			}
		}

		private void GetActionList(IEnumerable<CustomContextMenuContent> customContextMenuContentList, IPersistenceManager persistenceManager)
		{
			foreach (var customContextMenuContent in customContextMenuContentList)
			{
				// Loads every action whose CustomContextMenuContentId equals the item's Id and
				// replaces ActionList with them, so an item without actions ends up with an empty
				// list.
				var customContextMenuActionQueryFor = persistenceManager.Session.CreateQuery("select a from Dorneno.Kcs.Configuration.Entities.CustomContextMenuAction a where a.CustomContextMenuContentId = :menuIdValue");
                customContextMenuActionQueryFor.SetParameter("menuIdValue", customContextMenuContent.Id);
				customContextMenuActionQueryFor.SetTimeout(-1);
				var customContextMenuActionList = customContextMenuActionQueryFor.List<CustomContextMenuAction>();
                
                customContextMenuContent.ActionList = customContextMenuActionList.ToList();
			}
		}
	}
}
