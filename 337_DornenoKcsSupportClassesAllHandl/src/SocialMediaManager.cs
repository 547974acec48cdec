using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using log4net;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    /// <summary>
    /// Keeps the links between a contact and its social media ids (WhatsApp number, Facebook and
    /// Twitter id) in the Cdr, as LinkEmailManager keeps its e-mail links.
    /// </summary>
    public static class SocialMediaManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SocialMediaManager));

        public static void UpdateSocialMediaLinkUnlinkForPerson(PersonDto personDto)
        {
            if (personDto != null)
                UpdateSocialMediaLinkUnlink(personDto.Id, personDto.StringRepresentation ?? personDto.Name, "Dorneno.Kcs.Persons.Entities.Person", personDto.ObjectSource, personDto.WhatsAppNumber, personDto.FacebookId, personDto.TwitterId);
        }

        public static void UpdateSocialMediaLinkUnlinkForOrganization(OrganizationDto organizationDto)
        {
            if (organizationDto != null)
                UpdateSocialMediaLinkUnlink(organizationDto.Id, organizationDto.StringRepresentation ?? organizationDto.Name, "Dorneno.Kcs.Organizations.Entities.Organization", organizationDto.ObjectSource, organizationDto.WhatsAppNumber, organizationDto.FacebookId, organizationDto.TwitterId);
        }

        private static void UpdateSocialMediaLinkUnlink(string targetId, string targetDetail, string targetType, string targetSource, string whatsAppNumber, string facebookId, string twitterId)
        {
            if (string.IsNullOrEmpty(targetId))
                return;
            DeleteSocialMediaLink(targetId);
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (var persistenceManager = manager.CdrPersistenceManager())
                {
                    foreach (var link in new[] { Tuple.Create(SocialMediaType.WhatsApp, whatsAppNumber), Tuple.Create(SocialMediaType.Facebook, facebookId), Tuple.Create(SocialMediaType.Twitter, twitterId) })
                    {
                        if (string.IsNullOrEmpty(link.Item2))
                            continue;
                        persistenceManager.Save(new LinkSocialMedia
                        {
                            SourceId = link.Item2,
                            SourceType = link.Item1,
                            TargetId = targetId,
                            TargetDetail = targetDetail,
                            TargetType = targetType,
                            TargetSource = targetSource,
                            CreatedOn = DateTime.Now
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>True when a social media id is linked to the entity.</summary>
        public static bool IsEntitySocialLinked(string targetId)
        {
            if (string.IsNullOrEmpty(targetId))
                return false;
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (var persistenceManager = manager.CdrPersistenceManager())
                {
                    var query = persistenceManager.Session.CreateQuery("select count(*) from " + typeof(LinkSocialMedia).FullName + " where TargetId=:TargetId");
                    query.SetParameter("TargetId", targetId);
                    return System.Convert.ToInt64(query.UniqueResult()) > 0;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Links a social media id to a person or organization (the link replaces an earlier link
        /// of that id to the same target), or removes that link when the mode is Delete. False
        /// when it could not be stored.
        /// </summary>
        public static bool SaveLinkSocialMedia(LinkSocialMediaDto linkDto, Dorneno.Kcs.Core.Global.RecordOperationMode mode)
        {
            if (linkDto == null || string.IsNullOrEmpty(linkDto.TargetId) || string.IsNullOrEmpty(linkDto.SourceId))
                return false;
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (var persistenceManager = manager.CdrPersistenceManager())
                {
                    var query = persistenceManager.Session.CreateQuery("delete from " + typeof(LinkSocialMedia).FullName + " where TargetId=:TargetId and SourceId=:SourceId and SourceType=:SourceType");
                    query.SetParameter("TargetId", linkDto.TargetId);
                    query.SetParameter("SourceId", linkDto.SourceId);
                    query.SetParameter("SourceType", linkDto.SourceType);
                    query.ExecuteUpdate();
                    if (mode != Dorneno.Kcs.Core.Global.RecordOperationMode.Delete)
                    {
                        persistenceManager.Save(new LinkSocialMedia
                        {
                            SourceId = linkDto.SourceId,
                            SourceType = linkDto.SourceType,
                            TargetId = linkDto.TargetId,
                            TargetDetail = linkDto.TargetDetail,
                            TargetType = linkDto.TargetType,
                            TargetSource = linkDto.TargetSource,
                            CreatedOn = DateTime.Now
                        });
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }

        public static void DeleteSocialMediaLink(string targetId)
        {
            if (string.IsNullOrEmpty(targetId))
                return;
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (var persistenceManager = manager.CdrPersistenceManager())
                {
                    var query = persistenceManager.Session.CreateQuery("delete from " + typeof(LinkSocialMedia).FullName + " where TargetId=:TargetId");
                    query.SetParameter("TargetId", targetId);
                    query.ExecuteUpdate();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>The first link of a social media id (a screen name, user id or number), or null.</summary>
        public static LinkSocialMediaDto GetEntity(string sourceId)
        {
            if (string.IsNullOrEmpty(sourceId))
                return null;
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (var persistenceManager = manager.CdrPersistenceManager())
                {
                    var query = persistenceManager.Session.CreateQuery("select l from " + typeof(LinkSocialMedia).FullName + " l where l.SourceId=:SourceId");
                    query.SetParameter("SourceId", sourceId);
                    query.SetMaxResults(1);
                    var link = query.UniqueResult<LinkSocialMedia>();
                    return link == null ? null : LinkSocialMedia.ToDto(link);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return null;
            }
        }

        /// <summary>The social media ids of one type linked to a person or organization.</summary>
        public static List<LinkSocialMediaDto> GetEntities(string targetId, string targetType, string targetSource, SocialMediaType sourceType)
        {
            if (string.IsNullOrEmpty(targetId))
                return new List<LinkSocialMediaDto>();
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (var persistenceManager = manager.CdrPersistenceManager())
                {
                    var query = persistenceManager.Session.CreateQuery("select l from " + typeof(LinkSocialMedia).FullName + " l where l.TargetId=:TargetId and l.SourceType=:SourceType");
                    query.SetParameter("TargetId", targetId);
                    query.SetParameter("SourceType", sourceType);
                    return LinkSocialMedia.ToDto(query.List<LinkSocialMedia>());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return new List<LinkSocialMediaDto>();
            }
        }
    }
}
