/*
 * Reports the entities opened most often in the last seven days, for the requesting user, their
 * role or everyone. SearchMostSelected loads MainEntityLog rows for the chosen scope, counts them
 * per object and keeps the 20 busiest objects of each object type. It turns each kept object into
 * a MostSelectedDto by deserializing the logged object data from one of its log rows.
 * SendSearchResponseMessage then sends the list, tagged with the requested scope, to the system
 * component hub queue. Failures are logged and rethrown so the bus can retry.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Products.Dtos;
    using Dorneno.Kcs.Core.Serialization;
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
    using Dorneno.Kcs.Core.Dtos;

    /// <summary>
    /// Handler class for handling search most selected requests.
    /// </summary>
    public class SearchMostSelectedHandler : IHandleMessages<SearchMostSelectedRequest>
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
        /// Initializes a new instance of the <see cref="SearchMostSelectedHandler"/> class.
        /// </summary>
        public SearchMostSelectedHandler()
        {
            _logger = log4net.LogManager.GetLogger(typeof(SearchMostSelectedHandler));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchMostSelectedHandler"/> class.
        /// </summary>
        /// <param name="bus"></param>
        public SearchMostSelectedHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchMostSelectedHandler));
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Handler method.
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(SearchMostSelectedRequest message)
        {
            try
            {
                _logger.Debug("Started: SearchMostSelectedRequest");
                List<MostSelectedDto> mostSelectedDtoList = SearchMostSelected(message);
                await SendSearchResponseMessage(mostSelectedDtoList, message);
                _logger.Debug("Completed: SearchMostSelectedRequest");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The exception is rethrown after logging so the bus sees the failure and can
                // retry the message.
                throw;
            }
        }

        private List<MostSelectedDto> SearchMostSelected(SearchMostSelectedRequest message)
        {
            List<MostSelectedDto> mostSelectedDtoList = new List<MostSelectedDto>();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager manager = pm.CdrPersistenceManager())
                {
                    // The window starts at local midnight seven days back. If today is the 10th,
                    // logs from the 3rd at 00:00 onward count, so the window covers the whole of
                    // today plus seven full days.
                    DateTime dtWeekDateTime = DateTime.Today.AddDays(-7);
                    IQuery query = null;
                    // SearchBy picks the scope: ByMe filters on the user id, ByRole filters on the
                    // role id, and any other value counts every user's log rows.
                    if (message.SearchBy == MostSelectedType.ByMe)
                    {
                        query = manager.Session.CreateQuery(@"select l from Dorneno.Kcs.SystemComponents.Entities.MainEntityLog l where l.OnDateTime >= :weekDateTime and l.UserId =:userId");
                        query.SetParameter<string>("userId", message.UserId);
                    }
                    else if (message.SearchBy == MostSelectedType.ByRole)
                    {
                        query = manager.Session.CreateQuery(@"select l from Dorneno.Kcs.SystemComponents.Entities.MainEntityLog l where l.OnDateTime >= :weekDateTime and l.RoleId =:roleId");
                        query.SetParameter<string>("roleId", message.RoleId);
                    }
                    else
                    {
                        query = manager.Session.CreateQuery(@"select l from Dorneno.Kcs.SystemComponents.Entities.MainEntityLog l where l.OnDateTime >= :weekDateTime");
                    }
                    // This is bound after the branch because all three queries share the
                    // weekDateTime parameter.
                    query.SetParameter<DateTime>("weekDateTime", dtWeekDateTime);
                    query.SetTimeout(-1);
                    IList<MainEntityLog> lstMainEntityLog = query.List<MainEntityLog>();
                    if (lstMainEntityLog != null && lstMainEntityLog.Any())
                    {
                        // Each group holds every log row for one object. Its type is read from the
                        // group's first row, and Cnt is the number of hits in the window.
                        var lstMainEntityLogData = (from p in lstMainEntityLog
                                                    group p by p.ObjectId into g
                                                    select new
                                                    {
                                                        // The group itself is kept so that one of its log
                                                        // rows, and through it the logged object data, can
                                                        // be read later.
                                                        MainEntityLog = g,
                                                        ObjectType = g.ElementAt(0).ObjectType,
                                                        Cnt = g.Count()
                                                    }).Distinct()
                                         .OrderByDescending(m => m.Cnt)
                                         .ToList();

                        // Regrouping by ObjectType and taking 20 per type caps each type
                        // separately. With 30 objects of type A and 5 of type B in the window, 20
                        // of A and all 5 of B come through, 25 in all. Types appear in the order
                        // their busiest object ranks, and each type is sorted by hits.
                        foreach (var objMainEntityLog in lstMainEntityLogData
                                                            .GroupBy(g => g.ObjectType)
                                                            .SelectMany(g => g.OrderByDescending(p => p.Cnt).Take(20))
                                                            .ToList())
                        {
                            if (objMainEntityLog.MainEntityLog.Any())
                            {
                                // Only the first log row of the group supplies the object data;
                                // the other rows only add to the hit count.
                                MainEntityLog objMainEntityLogData = objMainEntityLog.MainEntityLog.ElementAt(0);
                                // Objects whose logged data is missing, empty or starts with
                                // "<BaseDto" are skipped, so the list can hold fewer entries than
                                // were selected.
                                if (objMainEntityLogData.EntityDetailLog != null && !string.IsNullOrEmpty(objMainEntityLogData.EntityDetailLog.ObjectData) && !objMainEntityLogData.EntityDetailLog.ObjectData.StartsWith("<BaseDto"))
                                {
                                    // ObjectType tells the deserializer which DTO type to build; a
                                    // null result also skips the object.
                                    BaseDto dataDto = DeSerialize.DeSerializeObject(objMainEntityLogData.EntityDetailLog.ObjectData, objMainEntityLogData.ObjectType);
                                    if (dataDto != null)
                                    {
                                        MostSelectedDto objMostSelectedDto = new MostSelectedDto();
                                        objMostSelectedDto.Id = dataDto.Id;
                                        objMostSelectedDto.StringRepresentation = dataDto.StringRepresentation;
                                        objMostSelectedDto.ObjectSource = dataDto.ObjectSource;
                                        // Hits is this object's seven-day count within the chosen
                                        // scope.
                                        objMostSelectedDto.Hits = objMainEntityLog.Cnt;
                                        objMostSelectedDto.RelatedEntityFqdn = objMainEntityLog.ObjectType.ToEntityFqdn();
                                        // Only link entries get a Link value. It is taken from the
                                        // first URI when the DTO is a ProductDto with at least one
                                        // link; other entries leave it unset.
                                        if (objMostSelectedDto.RelatedEntityFqdn == EntityFqdn.Link)//In case of related link open normal link in new tab
                                        {
                                            ProductDto objProductDto = dataDto as ProductDto;
                                            if (objProductDto != null)
                                            {
                                                if (objProductDto.Links != null && objProductDto.Links.Any())
                                                {
                                                    objMostSelectedDto.Link = objProductDto.Links[0].UriText;
                                                }
                                            }
                                        }
                                        mostSelectedDtoList.Add(objMostSelectedDto);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return mostSelectedDtoList;
        }
        private async Task SendSearchResponseMessage(List<MostSelectedDto> mostSelectedDtoList, SearchMostSelectedRequest requestMessage)
        {
            var bMsg = new SearchMostSelectedResponse();
            bMsg.Handler = this.GetType().FullName;
            bMsg.MostSelectedDtoList = mostSelectedDtoList;
            // Echoing the scope lets the receiver tell a by-me list from a by-role or global one.
            bMsg.MostSelectedResponseType = requestMessage.SearchBy;
            bMsg.SessionId = requestMessage.SessionId;
            bMsg.UserId = requestMessage.UserId;
            // The correlation id comes from the header of the message being handled, read while
            // its Rebus context is current; the indexer throws if the header is absent.
            bMsg.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            bMsg.UniqueId = requestMessage.UniqueId;
            SearchMostSelectedResponse message = bMsg.InstantiateFrom(requestMessage);
            // The list goes to the system component hub queue rather than being a reply to the
            // requester.
            await AldevikBus.Send(_bus, HubQueueName.SYSTEMCOMPONENT, message);
        }
        #endregion
    }
}
