/*
 * Rebuilds a cache of frequently accessed entities each time a CachePopularEntityRequest arrives.
 * It reads the last week of MainEntityLog rows from one store, keeps up to three most-logged
 * objects per object type, and replaces the cache store's contents with them. Handle checks the
 * defer-time setting, runs UpdatePopularEntityList, and in its finally block defers a new request
 * to this same endpoint, so the job repeats every CachePopularDeferTime hours until that setting
 * becomes zero. UpdatePopularEntityList hands its DTO list to SaveMainEntityLog, which clears both
 * cache tables and then inserts the new rows.
 */
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using log4net;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Dtos;
using System.Xml;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Serialization;

namespace Dorneno.Kcs.SystemComponents.Cache
{
    public class CachePopularEntity : IHandleMessages<CachePopularEntityRequest>
    {
        private log4net.ILog _logger;
        /// <summary>
        /// With this constructor _bus stays null, so Bus is null when Handle reaches its finally
        /// block.
        /// </summary>
        public CachePopularEntity()
        {
            _logger = LogManager.GetLogger(typeof (CachePopularEntity));
        }

        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        public CachePopularEntity(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CachePopularEntity));
        }

        public async Task Handle(CachePopularEntityRequest message)
        {
            try
            {
                // A value of zero turns the feature off; because the finally block checks the same
                // value, no follow-up request is deferred either, which ends the repeating chain.
                if (HandlerSettings.CachePopularDeferTime == 0)
                {
                    _logger.Error("Disabled CachePopular feature");
                    return;
                }
                _logger.Debug("Received CachePopularEntityRequest message");
                UpdatePopularEntityList();
                _logger.Debug("Done with the processing of CachePopularEntityRequest");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            finally
            {
                // The setting is read again here rather than reused, so a change made during the
                // run decides whether the chain continues; a value of 4 schedules the next run
                // four hours after this one finishes, whether the update succeeded or threw.
                if(HandlerSettings.CachePopularDeferTime !=0)
                  await Bus.DeferLocal(TimeSpan.FromHours(HandlerSettings.CachePopularDeferTime), new CachePopularEntityRequest(), null);  
            }
        }

        private void UpdatePopularEntityList()
        {
            List<MainEntityLogDto> results =new List<MainEntityLogDto>();
            using (var context = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersitenceManager = context.CdrPersistenceManager())
                {

                    // Midnight seven days before today, so the window covers those seven full days
                    // plus whatever part of today has passed.
                    var dt = DateTime.Today.AddDays(-7);

                    var query = cdrPersitenceManager.Session.CreateQuery("select l from Dorneno.Kcs.SystemComponents.Entities.MainEntityLog l where l.OnDateTime >= :weekDateTime");

                    query.SetParameter("weekDateTime", dt);
                    query.SetTimeout(-1);

                    var logResults = MainEntityLog.ToDto(query.List<MainEntityLog>());

                    if (logResults != null && logResults.Count > 0)
                    {
                        // Logs are grouped per ObjectId and counted, and each group takes the
                        // ObjectType of its first log; the groups are then split by type and the
                        // three highest counts in each type are kept. Example: type X objects with
                        // 7, 5, 2 and 1 logs and a type Y object with 3 give four results (7, 5
                        // and 2 for X, then 3 for Y).
                        var topResults =
                            (from p in logResults
                                group p by p.ObjectId
                                into g
                                select new
                                {
                                    MainEntityLog = g,
                                    ObjectType = g.ElementAt(0).ObjectType,
                                    Cnt = g.Count()
                                }).Distinct().OrderByDescending(m=>m.Cnt).ToList().GroupBy(g => g.ObjectType)
                            .SelectMany(g => g.OrderByDescending(p => p.Cnt).Take(3)).ToList();

                        for (int i = 0; i < topResults.Count(); i++)
                        {
                            if (topResults.ElementAt(i).MainEntityLog != null)
                            {
                                //Assigning first MainEntityLog for the service/Entity
                                var dtoLog = topResults.ElementAt(i).MainEntityLog.ElementAt(0);
                                dtoLog.Hits = topResults.ElementAt(i).Cnt;
                                // Data starting with "<BaseDto" is kept as it is; other data is
                                // deserialized by its ObjectType, marked Partial, and written back
                                // as the serialized form of that object.
                                if (dtoLog.EntityDetailLog != null && !string.IsNullOrEmpty(dtoLog.EntityDetailLog.ObjectData) && !dtoLog.EntityDetailLog.ObjectData.StartsWith("<BaseDto"))
                                {
                                    var baseDto = (BaseDto) DeSerialize.DeSerializeObject(dtoLog.EntityDetailLog.ObjectData, dtoLog.ObjectType, null);
                                    if (baseDto != null)
                                    {
                                        baseDto.Partial = true;
                                        dtoLog.EntityDetailLog.ObjectItem = baseDto;
                                        var entityDetailObject = ObjectSerializer.SerializeToString(baseDto);
                                        dtoLog.EntityDetailLog.ObjectData = entityDetailObject;
                                    }
                                    
                                }
                                results.Add(dtoLog);
                            }
                        }
                    }
                }
            }
            // When the week has no logs, the method returns before SaveMainEntityLog runs, so the
            // cache keeps the rows from the previous run.
            if (!results.Any())
            {
                return;
            }
            SaveMainEntityLog(results);
        }
        /// <summary>
        /// Replaces the whole cache store with the given list: both tables are emptied first, then
        /// every DTO is inserted as a new MainEntityLog with its EntityDetailLog attached.
        /// </summary>
        public void SaveMainEntityLog(List<MainEntityLogDto> results)
        {
            using (var context = new PersistenceManager())
            {
                using (IPersistenceManager cachePersitenceManager = context.CachePersistenceManager())
                {
                    //delete existing popular items
                    using (ISession session = cachePersitenceManager.Session)
                    {
                        session.Delete("from EntityDetailLog e");
                        session.Flush();
                    }
                    using (ISession session = cachePersitenceManager.Session)
                    {
                        session.Delete("from MainEntityLog e");
                        session.Flush();
                    }


                    foreach (var mainEntityLog in results)
                    {
                        // A detail row matching the DTO's ObjectId, UserId and ObjectSource is
                        // looked up first; when none is found, one is built from the DTO.
                        EntityDetailLog entityDetailLog = mainEntityLog.EntityDetailLog == null ? null : (IsEntityDetailExist(mainEntityLog.EntityDetailLog, cachePersitenceManager) ?? EntityDetailLog.FromDto(mainEntityLog.EntityDetailLog));
                        if (entityDetailLog != null)
                            entityDetailLog.Id = null;
                        if (mainEntityLog.EntityDetailLog != null && !string.IsNullOrEmpty(mainEntityLog.EntityDetailLog.ObjectData))
                        {
                            // The stored ObjectData is converted from XML text to JSON; if it is
                            // not well-formed XML, LoadXml throws, the exception reaches Handle's
                            // catch, and the rows deleted above stay deleted.
                            var objectData = new XmlDocument();
                            objectData.LoadXml(mainEntityLog.EntityDetailLog.ObjectData);
                            string jsonText = JsonConvert.SerializeXmlNode(objectData);
                            entityDetailLog.ObjectData = jsonText;
                        }
                        if (entityDetailLog != null)
                            cachePersitenceManager.Save(entityDetailLog);

                        var mainLog = MainEntityLog.FromDto(mainEntityLog);
                        mainLog.Id = null;
                        mainLog.EntityDetailLog = entityDetailLog;

                        cachePersitenceManager.Save(mainLog);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first EntityDetailLog in the given store that matches the DTO's ObjectId,
        /// UserId and ObjectSource, or null if none matches.
        /// </summary>
        static EntityDetailLog IsEntityDetailExist(EntityDetailLogDto entityDetailLogDto, IPersistenceManager persistenceManager)
        {
            EntityDetailLog entityDetailLog = null;
            var query = persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.SystemComponents.Entities.EntityDetailLog e where e.ObjectId =:ObjectId and e.UserId =:UserId and e.ObjectSource =:ObjectSource");
            query.SetParameter("ObjectId", entityDetailLogDto.ObjectId);
            query.SetParameter("UserId", entityDetailLogDto.UserId);
            query.SetParameter("ObjectSource", entityDetailLogDto.ObjectSource);
            query.SetTimeout(-1);
            var objectDetailsList = query.List<EntityDetailLog>();
            if (objectDetailsList != null && objectDetailsList.Count > 0)
            {
                entityDetailLog = objectDetailsList[0];
            }
            return entityDetailLog;
        }
    }
}
