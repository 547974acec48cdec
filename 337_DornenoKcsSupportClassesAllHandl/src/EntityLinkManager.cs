/*
 * Finds the objects linked to a given object through stored link rows, and stores a trimmed,
 * serialized copy of a dto on its link detail row. GetLinkItems first resolves the object's detail
 * row by id, source and content type. It then loads the links where that row is the source and the
 * links where it is the target, and reports the far end of each link as a SearchRelatedObject.
 * Links found from the target side have their two ends swapped in memory, so the far end is read
 * from TargetEntity in both cases. Lookups use the injected persistence manager, while
 * UpdateEntityLinkDetail opens its own. Failures are logged and swallowed.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Serialization;
using log4net;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public class EntityLinkManager : IDisposable
    {
        /// <summary>
        /// Supplied by the caller and used by every instance query.
        /// </summary>
        readonly IPersistenceManager persistenceManager;

        readonly ILog logger = LogManager.GetLogger(typeof(EntityLinkManager));

        public EntityLinkManager(IPersistenceManager persistenceManagerValue)
        {
            this.persistenceManager = persistenceManagerValue;
        }

        /// <summary>
        /// Returns an empty list, never null, when any argument is null or empty, when no detail
        /// row matches, or when a query throws. Entries from outgoing links come first, then
        /// entries from incoming ones, with no duplicates removed.
        /// </summary>
        public List<SearchRelatedObject> GetLinkItems(string entityId, string entitySource, string contentType)
        {
            List<EntityLink> entityLinkItemsList = new List<EntityLink>();
            List<SearchRelatedObject> relatedObjectList = new List<SearchRelatedObject>();
            try
            {
                if (!string.IsNullOrEmpty(entityId) && !string.IsNullOrEmpty(entitySource) && !string.IsNullOrEmpty(contentType))
                {
                    // Underscores become dots before the stored content type is matched; for
                    // example, "a_b_c" turns into "a.b.c".
                    contentType = contentType.Replace("_", ".");
                    EntityLinkDetail entityLinkDetail = GetEntityLinkDetail(objectId: entityId, objectSource: entitySource, objectContentType: contentType);
                    if (entityLinkDetail != null && !string.IsNullOrEmpty(entityLinkDetail.Id))
                    {
                        List<EntityLink> sourceEntityLinkList = GetEntityLinkItemsBySourceId(sourceId: entityLinkDetail.Id);
                        List<EntityLink> targetEntityLinkList = GetEntityLinkItemsByTargetId(targetId: entityLinkDetail.Id);
                        if (sourceEntityLinkList != null && sourceEntityLinkList.Count > 0)
                        {
                            entityLinkItemsList.AddRange(sourceEntityLinkList);
                        }
                        if (targetEntityLinkList != null && targetEntityLinkList.Count > 0)
                        {
                            entityLinkItemsList.AddRange(targetEntityLinkList);
                        }
                    }
                }
                if (entityLinkItemsList != null && entityLinkItemsList.Count > 0)
                {
                    entityLinkItemsList.ForEach(delegate (EntityLink entityLinkItem)
                    {
                        // Links whose target end is null are skipped. This includes an incoming
                        // link whose source end could not be cast to EntityLinkDetail during the
                        // swap.
                        if (entityLinkItem != null && entityLinkItem.TargetEntity != null)
                        {
                            relatedObjectList.Add(new SearchRelatedObject
                            {
                                ObjectId = entityLinkItem.TargetEntity.ObjectId,
                                ObjectSource = entityLinkItem.TargetEntity.ObjectSource,
                                ObjectType = entityLinkItem.TargetEntity.ObjectContentType
                            });
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return relatedObjectList;
        }

        /// <summary>
        /// The queried object already sits on the source side of these links, so they are returned
        /// without swapping.
        /// </summary>
        List<EntityLink> GetEntityLinkItemsBySourceId(string sourceId)
        {
            var queryString = "select el from Dorneno.Kcs.Core.Entities.EntityLink el where el.SourceId =:SourceId";
            var query = persistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            query.SetParameter("SourceId", sourceId);
            return query.List<EntityLink>().ToList();
        }

        /// <summary>
        /// The swap changes the loaded link objects themselves. Both list copies share those
        /// objects, so the list returned here carries the swapped ends, with the other object in
        /// TargetEntity.
        /// </summary>
        List<EntityLink> GetEntityLinkItemsByTargetId(string targetId)
        {
            var queryString = "select el from Dorneno.Kcs.Core.Entities.EntityLink el where el.TargetId =:TargetId";
            var query = persistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            query.SetParameter("TargetId", targetId);
            IList<EntityLink> list = query.List<EntityLink>();
            List<EntityLink> entityLinkList = new List<EntityLink>();
            if (list != null && list.Count > 0)
            {
                entityLinkList = GetSwappedListWithSourceAndTarget(list.ToList());
            }
            return list.ToList();
        }

        /// <summary>
        /// Swaps in place and returns the same list instance it received. For a link A→B,
        /// SourceEntity becomes B afterwards, and TargetEntity becomes A, or null when A is not an
        /// EntityLinkDetail.
        /// </summary>
        static List<EntityLink> GetSwappedListWithSourceAndTarget(List<EntityLink> entityLinkList)
        {
            var swappedEntityLinkList = entityLinkList;
            if (swappedEntityLinkList != null && swappedEntityLinkList.Count > 0)
            {
                foreach (var entityLink in swappedEntityLinkList)
                {
                    var sourceEntity = entityLink.SourceEntity;
                    entityLink.SourceEntity = entityLink.TargetEntity;
                    entityLink.TargetEntity = sourceEntity as EntityLinkDetail;
                }
            }
            return swappedEntityLinkList;
        }

        /// <summary>
        /// Matches on all three keys. It returns the first row when several match, or null when
        /// none do.
        /// </summary>
        EntityLinkDetail GetEntityLinkDetail(string objectId, string objectSource, string objectContentType)
        {
            EntityLinkDetail entityLinkDetail = null;
            var queryString = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectId =:ObjectId and eld.ObjectSource =:ObjectSource and eld.ObjectContentType =:ObjectContentType";
            var query = persistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            query.SetParameter("ObjectId", objectId);
            query.SetParameter("ObjectSource", objectSource);
            query.SetParameter("ObjectContentType", objectContentType);
            IList<EntityLinkDetail> list = query.List<EntityLinkDetail>();
            if (list != null && list.Count > 0)
            {
                entityLinkDetail = list[0];
            }
            return entityLinkDetail;
        }

        /// <summary>
        /// Stores the dto's Id and StringRepresentation, serialized, as ObjectData on the first
        /// detail row whose ObjectId equals the dto's Id. Uses its own persistence manager, not the
        /// injected one. Nothing changes when no row matches, and every exception is logged and swallowed.
        /// </summary>
        public static void UpdateEntityLinkDetail(BaseDto entityDto)
        {
            try
            {
                // The native manager comes from a newly created PersistenceManager, and the nested
                // using blocks dispose it before its parent.
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                    {
                        var sessionQueryString = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectId =:ObjectId";
                        var query = nativePersistenceManager.Session.CreateQuery(sessionQueryString);
                        query.SetTimeout(-1);
                        query.SetParameter("ObjectId", entityDto.Id);
                        IList<EntityLinkDetail> list = query.List<EntityLinkDetail>();
                        if (list != null && list.Count > 0)
                        {
                            EntityLinkDetail entityLinkDetail = list[0];
                            // A new BaseDto is built so that only these two values are serialized,
                            // whatever extra data a derived dto passed in might carry.
                            var intityDto = new BaseDto
                            {
                                Id = entityDto.Id,
                                StringRepresentation = entityDto.StringRepresentation
                            };
                            entityLinkDetail.ObjectData = ObjectSerializer.SerializeToString(intityDto);
                            nativePersistenceManager.Save(entityLinkDetail);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(EntityLinkManager)).Error(ex);
            }
        }
        /// <summary>
        /// Empty because the class owns nothing: the injected persistence manager is left for the
        /// caller to dispose.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
