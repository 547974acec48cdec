/*
 * Adds or removes a user's favourite in the CDR store on request. Handle does the work on the
 * thread pool and awaits it. New maps the DTO to a Favourite, stamps its creation time and saves
 * it. Delete finds every favourite of the requesting user that matches the DTO's entity id, type
 * and source, and deletes them together. Other modes, a null message or a null FavouriteDto do
 * nothing; no reply is sent, and any failure is logged and swallowed, so the bus treats the
 * message as handled.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using log4net;
    using Rebus.Bus;
    using Rebus.Handlers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Interfaces;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.SystemComponents.Messages;
    using Dorneno.Kcs.SystemComponents.Entities;
    using NHibernate.Persister.Entity;
    using Dorneno.Kcs.Configuration;
    using NHibernate;
    using NHibernate.Linq;

    /// <summary>
    /// Handler class for handling make favourite requests.
    /// </summary>
    public class MakeFavouriteHandler : IHandleMessages<MakeFavouriteRequest>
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
        /// Initializes a new instance of the <see cref="MakeFavouriteHandler"/> class.
        /// </summary>
        public MakeFavouriteHandler()
        {
            _logger = log4net.LogManager.GetLogger(typeof(MakeFavouriteHandler));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MakeFavouriteHandler"/> class.
        /// </summary>
        /// <param name="bus"></param>
        public MakeFavouriteHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(MakeFavouriteHandler));
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Handler method.
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(MakeFavouriteRequest message)
        {
            try
            {
                // Awaiting the Task.Run result means exceptions thrown inside the lambda surface
                // here and reach the catch.
                await Task.Run(() =>
                {
                    _logger.Debug("Started: MakeFavouriteRequest");
                    if (message != null && message.FavouriteDto != null)
                    {
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (IPersistenceManager manager = pm.CdrPersistenceManager())
                            {
                                if (message.Mode == Core.Global.RecordOperationMode.New)
                                {
                                    Favourite objFavourite = Favourite.FromDto(message.FavouriteDto);
                                    // The creation time is local server time and overwrites
                                    // whatever the DTO carried.
                                    objFavourite.CreatedOn = System.DateTime.Now;
                                    manager.Save(objFavourite);
                                }
                                else if (message.Mode == Core.Global.RecordOperationMode.Delete)
                                {
                                    // Matching on the request's UserId, rather than on a DTO
                                    // field, limits the delete to favourites the caller created.
                                    IQuery query = manager.Session.CreateQuery(@"SELECT f FROM Dorneno.Kcs.SystemComponents.Entities.Favourite f WHERE f.CreatedBy = :CreatedBy AND f.EntityId = :EntityId AND f.EntityType = :EntityType AND f.EntitySource = :EntitySource");
                                    query.SetParameter<string>("CreatedBy", message.UserId);
                                    query.SetParameter<string>("EntityId", message.FavouriteDto.EntityId);
                                    // EntityType is an enum and is bound as its int value.
                                    query.SetParameter("EntityType", (int)message.FavouriteDto.EntityType);
                                    query.SetParameter("EntitySource", message.FavouriteDto.EntitySource);
                                    query.SetTimeout(-1);
                                    IList<Favourite> lstFavourite = query.List<Favourite>();
                                    if (lstFavourite != null && lstFavourite.Any())
                                    {
                                        // All matches are removed, so duplicate favourites for the
                                        // same entity disappear together; an empty result deletes
                                        // nothing.
                                        manager.Delete(lstFavourite);
                                    }
                                }
                            }
                        }
                    }
                    _logger.Debug("Completed: MakeFavouriteRequest");
                });

            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the bus does not retry a failed save or
                // delete.
                _logger.Error(ex);
            }
        }
        #endregion
    }
}
