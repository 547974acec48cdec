/*
 * Returns the requesting user's favourites, newest first, as a SearchFavouriteResponse. Handle
 * first loads the list through SearchFavourite. SendSearchResponseMessage then builds the
 * response, stamps it with the incoming message's correlation id and sends it to the system
 * component hub queue rather than replying directly. The response can only be built while a Rebus
 * message context is active, so SendSearchResponseMessage must run inside Handle.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.SystemComponents.Dtos;
    using Dorneno.Kcs.SystemComponents.Entities;
    using Dorneno.Kcs.SystemComponents.Messages;
    using log4net;
    using NHibernate;
    using Rebus.Pipeline;
    using Rebus.Bus;
    using Rebus.Handlers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Messages;

    /// <summary>
    /// Handler class for handling search favourite requests.
    /// </summary>
    public class SearchFavouriteHandler : IHandleMessages<SearchFavouriteRequest>
    {
        #region Private Members

        private log4net.ILog _logger;

        /// <summary>
        /// The bus on which the handler runs
        /// </summary>
        private readonly IBus _bus;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus
        {
            get { return _bus; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchFavouriteHandler"/> class.
        /// </summary>
        public SearchFavouriteHandler()
        {
            _logger = log4net.LogManager.GetLogger(typeof(SearchFavouriteHandler));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchFavouriteHandler"/> class.
        /// </summary>
        /// <param name="bus"></param>
        public SearchFavouriteHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchFavouriteHandler));
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Handler method.
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(SearchFavouriteRequest message)
        {
            // Any exception, including a failed send, is logged and rethrown, so the bus can retry
            // the message.
            try
            {
                _logger.Debug("Started: SearchFavouriteRequest");
                List<FavouriteDto> favouriteDtoList = SearchFavourite(message);
                await SendSearchResponseMessage(favouriteDtoList, message);
                _logger.Debug("Completed: SearchFavouriteRequest");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        private List<FavouriteDto> SearchFavourite(SearchFavouriteRequest message)
        {
            // The list starts empty, so a user with no favourites gets an empty list in the
            // response rather than null.
            List<FavouriteDto> favouriteDtoList = new List<FavouriteDto>();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager manager = pm.CdrPersistenceManager())
                {
                    // The query filters only on the creator, so every favourite the user owns is
                    // returned, with no paging.
                    string strQuery = "select f from Dorneno.Kcs.SystemComponents.Entities.Favourite f where f.CreatedBy = :CreatedBy";
                    IQuery query = manager.Session.CreateQuery(strQuery);
                    query.SetParameter<string>("CreatedBy", message.UserId);
                    query.SetTimeout(-1);
                    IList<Favourite> lstFavourite = query.List<Favourite>();
                    if (lstFavourite != null && lstFavourite.Any())
                    {
                        // Sorting happens in memory on the DTOs after the full list is loaded;
                        // favourites with equal CreatedOn keep their ToDto order.
                        favouriteDtoList = Favourite.ToDto(lstFavourite)
                                                    .OrderByDescending(f => f.CreatedOn)
                                                    .ToList();
                    }
                }
            }
            return favouriteDtoList;
        }
        private async Task SendSearchResponseMessage(List<FavouriteDto> favouriteDtoList, SearchFavouriteRequest requestMessage)
        {
            var bMsg = new SearchFavouriteResponse();
            bMsg.Handler = this.GetType().FullName;
            bMsg.FavouriteDtoList = favouriteDtoList;
            bMsg.SessionId = requestMessage.SessionId;
            bMsg.UserId = requestMessage.UserId;
            // The correlation id header of the message being handled becomes the response's
            // MessageId. MessageContext.Current is only set inside a handler call, and the indexer
            // throws if the header is missing.
            bMsg.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            bMsg.UniqueId = requestMessage.UniqueId;
            // What gets sent is the object that InstantiateFrom returns, not bMsg itself.
            SearchFavouriteResponse message = bMsg.InstantiateFrom(requestMessage);
            // The response goes to the hub queue instead of being a reply, so it does not go back
            // to the request's return address.
            await AldevikBus.Send(_bus, HubQueueName.SYSTEMCOMPONENT, message);
        }
        #endregion
    }
}
