/*
 * Collects the entity links attached to one object, in both directions, and narrows them by the
 * requesting user's local groups. GetEntityLinkItems finds the object's EntityLinkDetail row. It
 * then loads the links where that row is the source and the links where it is the target, swapping
 * the second set so the looked-up object is on the source side, and deserializes the linked
 * objects in SetTargetObjectProperty. FilterByLocalGroupPrivileges then keeps every target that is
 * neither a file nor a link, and checks file and link targets against their creator and their
 * ManageLocalGroupPrivilege text. The injected persistence manager serves the link queries and is
 * released by Dispose, while the two filters open their own persistence managers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Links.Entities;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using NHibernate;
using NHibernate.Criterion;

namespace Dorneno.Kcs.SystemComponents.Native
{
    internal class EntityLinkManager : IDisposable
    {
        /// <summary>
        /// Left null by the parameterless constructor; the link queries read its Session, so
        /// GetEntityLinkItems needs an instance built with the other constructor.
        /// </summary>
        private readonly IPersistenceManager persistenceManager;
        private ILog _logger;

        public EntityLinkManager()
        {
            _logger = LogManager.GetLogger(typeof(EntityLinkManager));
        }

        public EntityLinkManager(IPersistenceManager persistenceManagerValue)
        {
            persistenceManager = persistenceManagerValue;
            _logger = LogManager.GetLogger(typeof(EntityLinkManager));
        }

        /// <summary>
        /// Returns the object's links, filtered for userId. When any of the three identifying
        /// arguments is null or empty, the lookup is skipped and the empty list goes through the
        /// filter unchanged.
        /// </summary>
        public List<EntityLinkDto> GetEntityLinkItems(string entityId, string entitySource, string contentType, string userId)
        {
            List<EntityLinkDto> entityLinkDtoList = new List<EntityLinkDto>();
            try
            {
                if (!string.IsNullOrEmpty(entityId) && !string.IsNullOrEmpty(entitySource) && !string.IsNullOrEmpty(contentType))
                {
                    // Underscores in the content type become dots before the lookup, so
                    // "Files_FileEntity" is matched as "Files.FileEntity".
                    contentType = contentType.Replace("_", ".");
                    EntityLinkDetail entityLinkDetail = GetEntityLinkDetail(entityId, entitySource, contentType);
                    // No matching detail row, or a row with an empty Id, leaves the result empty.
                    if (entityLinkDetail != null && !String.IsNullOrEmpty(entityLinkDetail.Id))
                    {
                        entityLinkDtoList = new List<EntityLinkDto>();
                        // Links where the object is the source come first in the result, followed
                        // by those where it is the target.
                        List<EntityLinkDto> entityLinkDtoList1 = GetEntityLinkItemsBySourceId(entityLinkDetail.Id);
                        if (entityLinkDtoList1 != null && entityLinkDtoList1.Count > 0)
                            entityLinkDtoList.AddRange(entityLinkDtoList1);

                        List<EntityLinkDto> entityLinkDtoList2 = GetEntityLinkItemsByTargetId(entityLinkDetail.Id);
                        if (entityLinkDtoList2 != null && entityLinkDtoList2.Count > 0)
                            entityLinkDtoList.AddRange(entityLinkDtoList2);
                    }
                }
                // An empty userId makes the filter return an empty list, so no links come back
                // without a user even when links exist.
                entityLinkDtoList = FilterByLocalGroupPrivileges(entityLinkDtoList, userId);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                entityLinkDtoList = new List<EntityLinkDto>();
            }
            // On an exception an empty list is returned.
            return entityLinkDtoList;
        }

        /// <summary>
        /// A null or empty list, or an empty userId, gives a new empty list. Otherwise the output
        /// order is other targets first, then permitted files, then permitted links, which can
        /// differ from the input order.
        /// </summary>
        public List<EntityLinkDto> FilterByLocalGroupPrivileges(List<EntityLinkDto> entityList, string userId)
        {
            List<EntityLinkDto> filteredList = new List<EntityLinkDto>();
            if (entityList != null && entityList.Any() && !string.IsNullOrEmpty(userId))
            {
                bool isLocalGroupsConfigured;
                var localGroupList = GetLocalGroupsIdByEmployeeId(userId, out isLocalGroupsConfigured);

                // Returns the caller's own list instance rather than a copy. This includes the
                // case where the group lookup failed and was logged.
                if (!isLocalGroupsConfigured || !localGroupList.Any()) // Not locals groups configured for the user
                    return entityList;

                List<EntityLinkDto> fileEntityList = new List<EntityLinkDto>();
                List<EntityLinkDto> linkEntityList = new List<EntityLinkDto>();
                foreach (var entity in entityList)
                {
                    // Matching on ObjectSource is an exact, case-sensitive string comparison.
                    // TargetObject must be non-null here, or the whole call ends in
                    // GetEntityLinkItems' catch.
                    if (entity.TargetObject.ObjectSource == "Dorneno.Kcs.Files.Cdr")
                    {
                        fileEntityList.Add(entity);
                    }
                    else if (entity.TargetObject.ObjectSource == "Dorneno.Kcs.Links.Cdr")
                    {
                        linkEntityList.Add(entity);
                    }
                    else
                    {
                        filteredList.Add(entity);
                    }
                }

                // Filter for fileEntity
                if (fileEntityList.Any())
                {
                    // For example, with file links A and B where only A's file allows one of the
                    // user's groups, only A is added.
                    var filteredFileEntityList = FilterFileEntities(fileEntityList, userId, localGroupList);
                    if (filteredFileEntityList != null && filteredFileEntityList.Any())
                        filteredList.AddRange(filteredFileEntityList);
                }
                if (linkEntityList.Any())
                {
                    var filteredLinkEntityList = FilterLinkEntities(linkEntityList, userId, localGroupList);
                    if (filteredLinkEntityList != null && filteredLinkEntityList.Any())
                        filteredList.AddRange(filteredLinkEntityList);
                }
            }
            return filteredList;
        }

        /// <summary>
        /// Loads every referenced file in one query using an IN list of the target object ids. It
        /// then keeps each input link, in input order, whose file exists and either was created by
        /// the user, has no group restriction, or names one of the user's groups.
        /// </summary>
        private List<EntityLinkDto> FilterFileEntities(List<EntityLinkDto> fileEntityList, string userId, List<string> localGroupList)
        {
            List<EntityLinkDto> filteredFileEntityList = new List<EntityLinkDto>();
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    IQuery query = cdrPersistenceManager.Session.CreateQuery("select f from Dorneno.Kcs.Files.Entities.FileEntity f where f.Id in (:FileIds)");
                    query.SetTimeout(-1);
                    query.SetParameterList("FileIds", fileEntityList.Select(x => x.TargetObject.ObjectId));
                    var fileList = query.List<FileEntity>().ToList();

                    foreach (var entity in fileEntityList)
                    {
                        // This is a linear search over the loaded files for each link, so the cost
                        // grows with the product of the two list sizes.
                        var file = fileList.FirstOrDefault(x => x.Id == entity.TargetObject.ObjectId);
                        // The creator always sees the item, and an item with no group restriction
                        // is open to all. A link whose target file is not found is skipped.
                        if (file == null)
                            continue;
                        if (file.CreatedById == userId || string.IsNullOrEmpty(file.ManageLocalGroupPrivilege))
                        {
                            filteredFileEntityList.Add(entity);
                        }
                        else
                        {
                            bool hasRights = HasLocalGroupRights(localGroupList, file.ManageLocalGroupPrivilege);
                            if (hasRights)
                                filteredFileEntityList.Add(entity);
                        }
                    }
                }
            }
            return filteredFileEntityList;
        }

        /// <summary>
        /// Does the same check as FilterFileEntities, against Link rows: one IN query over the
        /// target ids, then creator, empty-restriction or group match per entity, keeping input
        /// order.
        /// </summary>
        private List<EntityLinkDto> FilterLinkEntities(List<EntityLinkDto> linkEntityList, string userId, List<string> localGroupList)
        {
            List<EntityLinkDto> filteredLinkEntityList = new List<EntityLinkDto>();
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    IQuery query = cdrPersistenceManager.Session.CreateQuery("select f from Dorneno.Kcs.Links.Entities.Link f where f.Id in (:LinkIds)");
                    query.SetTimeout(-1);
                    query.SetParameterList("LinkIds", linkEntityList.Select(x => x.TargetObject.ObjectId));
                    var linkList = query.List<Link>().ToList();

                    foreach (var entity in linkEntityList)
                    {
                        var link = linkList.FirstOrDefault(x => x.Id == entity.TargetObject.ObjectId);
                        // A link whose target Link row is not found is dropped.
                        if (link == null)
                            continue;
                        // The creator always keeps the item, and an empty privilege text leaves it
                        // open to every user.
                        if (link.CreatedById == userId || string.IsNullOrEmpty(link.ManageLocalGroupPrivilege))
                        {
                            filteredLinkEntityList.Add(entity);
                        }
                        else
                        {
                            bool hasRights = HasLocalGroupRights(localGroupList, link.ManageLocalGroupPrivilege);
                            if (hasRights)
                                filteredLinkEntityList.Add(entity);
                        }
                    }
                }
            }
            return filteredLinkEntityList;
        }

        /// <summary>
        /// Returns true at the first local group whose trimmed id appears among the privilege ids,
        /// and false for an empty group list. For example, groups ["7", " 2"] against "1; 2|3" give
        /// ids "1", "2" and "3", and " 2" trims to "2", which matches.
        /// </summary>
        private bool HasLocalGroupRights(List<string> localGroupList, string manageLocalGroupPrivilege)
        {
            bool hasRights = false;
            var privilegeIds = manageLocalGroupPrivilege.Split(',', ';', '|').Select(x => x.Trim()).ToList();
            foreach (var localGroup in localGroupList)
            {
                // This matches whole, trimmed ids in the privilege text, split at ',', ';' and '|'.
                // For example group "1" does not match a privilege text "12,30".
                if (privilegeIds.Contains(localGroup.Trim()))
                {
                    hasRights = true;
                    break;
                }
            }
            return hasRights;
        }

        /// <summary>
        /// Reads the user's group ids as one comma-separated string. Any non-empty string sets the
        /// flag and is split; an empty string leaves the flag false and the list empty. A null
        /// string makes Any throw. That case and any other failure are logged and reported as not
        /// configured, so the caller returns its list unfiltered.
        /// </summary>
        private List<string> GetLocalGroupsIdByEmployeeId(string userId, out bool isLocalGroupsConfigured)
        {
            List<string> result = new List<string>();
            isLocalGroupsConfigured = false;

            try
            {
                string localUserGroupIds = AuthorizationManager.GetLocalUserGroupIds(userId);
                if (localUserGroupIds.Any())
                {
                    isLocalGroupsConfigured = true;
                    // Entries are not trimmed here, so "1, 2" yields " 2"; the privilege check
                    // trims them.
                    result = localUserGroupIds.Split(',').ToList();
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return result;
        }

        /// <summary>
        /// Works on the list in place and returns the same instance. The first item's source is
        /// deserialized once and shared as every item's SourceObject.ObjectItem, which holds
        /// because each caller's query selects by a single source or target id. Items with a null
        /// SourceObject are left untouched.
        /// </summary>
        private List<EntityLinkDto> SetTargetObjectProperty(List<EntityLinkDto> entityLinkDtoList)
        {
            List<EntityLinkDto> entityLinkDtos = entityLinkDtoList;
            if (entityLinkDtos != null && entityLinkDtos.Count > 0)
            {
                BaseDto sourceBaseDto = null;
                if (entityLinkDtos[0].SourceObject != null)
                {
                    // This deserialization has no catch of its own, so a failure here ends in
                    // GetEntityLinkItems' catch and gives an empty result.
                    sourceBaseDto = (BaseDto)DeSerialize.DeSerializeObject(
                        entityLinkDtos[0].SourceObject.ObjectData, "DORNENO.KCS.CORE.ENTITIES.BASEENTITY");
                    SetObjectIdToBaseDto(entityLinkDtos[0].SourceObject, sourceBaseDto);
                }
                foreach (EntityLinkDto entityLinkDto in entityLinkDtos)
                {
                    if (entityLinkDto != null && entityLinkDto.SourceObject != null)
                    {
                        // Reads TargetObject before the try block, so a null target here also ends
                        // in the outer catch.
                        entityLinkDto.TargetObject.IsMarked = true;
                        entityLinkDto.SourceObject.ObjectItem = sourceBaseDto;
                        try
                        {
                            // When this throws, the error is logged and ObjectItem keeps whatever
                            // it held before, and the loop moves on to the next item.
                            entityLinkDto.TargetObject.ObjectItem =
                                    (BaseDto)DeSerialize.DeSerializeObject(entityLinkDto.TargetObject.ObjectData, "DORNENO.KCS.CORE.ENTITIES.BASEENTITY");
                        }
                        catch (Exception e)
                        {
                            _logger.Error("SetTargetObjectProperty : Error while deserializing object TargetObject.");
                            _logger.Error(e);
                        }
                        if (entityLinkDto.TargetObject.ObjectItem != null)
                        {
                            entityLinkDto.TargetObject.ObjectItem.ObjectSourceCaption
                                = Resources.ToString(entityLinkDto.TargetObject.ObjectItem.ObjectSource + ".HandlerSettingName");
                            SetObjectIdToBaseDto(entityLinkDto.TargetObject, entityLinkDto.TargetObject.ObjectItem);
                        }
                    }
                }
            }
            return entityLinkDtos;
        }

        /// <summary>
        /// Returns links where the given detail id is the source; null results are passed through
        /// as they are.
        /// </summary>
        private List<EntityLinkDto> GetEntityLinkItemsBySourceId(string sourceId)
        {
            string queryString = "select el from Dorneno.Kcs.Core.Entities.EntityLink el where el.SourceId =:SourceId";
            IQuery query = persistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            query.SetParameter("SourceId", sourceId);
            List<EntityLinkDto> result = EntityLink.ToDto(query.List<EntityLink>());
            if (result != null)
                result = SetTargetObjectProperty(result.ToList<EntityLinkDto>());

            return result;
        }

        /// <summary>
        /// Returns links where the given detail id is the target, swapped before deserialization so
        /// the looked-up object is on the source side and SetTargetObjectProperty treats it like
        /// the source-id case.
        /// </summary>
        private List<EntityLinkDto> GetEntityLinkItemsByTargetId(string targetId)
        {
            string queryString = "select el from Dorneno.Kcs.Core.Entities.EntityLink el where el.TargetId =:TargetId";
            IQuery query = persistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            query.SetParameter("TargetId", targetId);
            List<EntityLinkDto> result = GetSwappedListWithSourceAndTarget(EntityLink.ToDto(query.List<EntityLink>()));
            if (result != null)
                result = SetTargetObjectProperty(result.ToList<EntityLinkDto>());

            return result;
        }

        /// <summary>
        /// Swaps the two sides of each item in place and returns the same list. The 'as' cast sets
        /// TargetObject to null when the former source is not an EntityLinkDetailDto.
        /// </summary>
        private static List<EntityLinkDto> GetSwappedListWithSourceAndTarget(List<EntityLinkDto> entityLinkDtoList)
        {
            var dto = entityLinkDtoList;
            if (dto != null && dto.Count > 0)
            {
                foreach (var item in dto)
                {
                    var temp = item.SourceObject;
                    item.SourceObject = item.TargetObject;
                    item.TargetObject = temp as EntityLinkDetailDto;
                }
            }
            return dto;
        }

        /// <summary>
        /// Returns the first matching row or null. With several matches, which one is first depends
        /// on the database, since the query sets no ordering.
        /// </summary>
        private EntityLinkDetail GetEntityLinkDetail(string objectId, string objectSource, string objectContentType)
        {
            EntityLinkDetail result = null;
            string queryString = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectId =:ObjectId and eld.ObjectSource =:ObjectSource and eld.ObjectContentType =:ObjectContentType";
            IQuery query = persistenceManager.Session.CreateQuery(queryString);
            query.SetTimeout(-1);
            query.SetParameter("ObjectId", objectId);
            query.SetParameter("ObjectSource", objectSource);
            query.SetParameter("ObjectContentType", objectContentType);
            IList<EntityLinkDetail> queryResult = query.List<EntityLinkDetail>();
            if (queryResult != null && queryResult.Count > 0)
                result = queryResult[0];
            return result;
        }

        /// <summary>
        /// Copies the link's ObjectId onto the deserialized dto only when the content type resolves
        /// to BaseEntity and the id is non-empty; in all other cases the dto keeps its deserialized
        /// Id.
        /// </summary>
        private static void SetObjectIdToBaseDto(EntityLinkDetailDto entityLinkDetailDto, BaseDto baseDto)
        {
            if (baseDto != null && entityLinkDetailDto != null && entityLinkDetailDto.ObjectContentType.ToEntityFqdn() == EntityFqdn.Dorneno_Kcs_Core_Entities_BaseEntity
                    && !string.IsNullOrEmpty(entityLinkDetailDto.ObjectId))
            {
                baseDto.Id = entityLinkDetailDto.ObjectId;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases only the injected manager; the managers opened by the filters are released by
        /// their own using blocks.
        /// </summary>
        public void Dispose()
        {
            if (persistenceManager != null)
                persistenceManager.Dispose();
        }

        #endregion IDisposable Members
    }
}
