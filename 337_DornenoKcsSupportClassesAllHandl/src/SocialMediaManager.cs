using System;
using Dorneno.Kcs.Core.Repository;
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
            if (personDto == null || string.IsNullOrEmpty(personDto.Id))
                return;
            DeleteSocialMediaLink(personDto.Id);
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (var persistenceManager = manager.CdrPersistenceManager())
                {
                    foreach (var link in new[] { Tuple.Create(SocialMediaType.WhatsApp, personDto.WhatsAppNumber), Tuple.Create(SocialMediaType.Facebook, personDto.FacebookId), Tuple.Create(SocialMediaType.Twitter, personDto.TwitterId) })
                    {
                        if (string.IsNullOrEmpty(link.Item2))
                            continue;
                        persistenceManager.Save(new LinkSocialMedia
                        {
                            SourceId = link.Item2,
                            SourceType = link.Item1,
                            TargetId = personDto.Id,
                            TargetDetail = personDto.StringRepresentation ?? personDto.Name,
                            TargetType = "Dorneno.Kcs.Persons.Entities.Person",
                            TargetSource = personDto.ObjectSource,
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
    }
}
