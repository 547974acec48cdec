namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.SocialMedia.Dtos;
    using Dorneno.Kcs.SocialMedia.Entities;
    using System;
    using System.Linq;

    internal partial class FacebookHelper : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Gets the last public message contact.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>last public message contact.</returns>
        internal SocialMediaContactDto GetLastPublicMessageContact(string userId)
        {
            // Stays null when no matching contact exists, so callers must handle a null result.
            SocialMediaContactDto dto = null;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                {
                    var query = cdrPm.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.UserId =:UserId and sm.IsPrivate=:IsPrivate and sm.Type=:Type and sm.MessageParentId LIKE :PageIdPattern order by sm.StartDate desc");
                    query.SetParameter<string>("UserId", userId);
                    query.SetParameter<bool>("IsPrivate", false);
                    query.SetParameter<SocialMediaType>("Type", SocialMediaType.Facebook);
                    // The page id is matched as a substring anywhere in MessageParentId, so a
                    // contact qualifies when its parent id contains the configured page id.
                    query.SetParameter<string>("PageIdPattern", "%" + _facebookSetting.PageId + "%");
                    // A timeout of -1 is passed through to NHibernate in place of a positive
                    // number of seconds.
                    query.SetTimeout(-1);
                    // Only the newest contact is needed; combined with the descending StartDate
                    // order this returns the latest public message.
                    query.SetMaxResults(1);
                    var socialMediaContact = query.List<SocialMediaContact>().FirstOrDefault();
                    if (socialMediaContact != null)
                    {
                        dto = SocialMediaContact.ToDto(socialMediaContact);
                    }
                }
            }
            return dto;
        }

        /// <summary>
        /// Searches the social media.
        /// </summary>
        /// <param name="socialMediaId">The social media id.</param>
        /// <param name="isPrivateMessage">if set to true [is private message]. Private message indicates the message was extracted from message API and not conversation API.</param>
        /// <returns></returns>
        private SocialMediaContactDto SearchSocialMedia(string socialMediaId, bool isPrivateMessage)
        {
            SocialMediaContactDto dto = null;

            // A null or empty id skips the database entirely and returns null.
            if (!string.IsNullOrEmpty(socialMediaId))
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                    {
                        var queryText = "select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageParentId =:MessageParentId";

                        // Private messages only match contacts still in Pending status; other
                        // lookups ignore status.
                        if (isPrivateMessage)
                        {
                            //fetch the pending message
                            queryText += " and sm.CurrentStatus =:CurrentStatus";
                        }

                        var query = cdrPm.Session.CreateQuery(queryText);

                        query.SetTimeout(-1);
                        query.SetParameter<string>("MessageParentId", socialMediaId);

                        // The parameter is bound only when the clause was appended, because
                        // setting a parameter the query text does not contain makes NHibernate
                        // fail.
                        if (queryText.Contains(":CurrentStatus"))
                        {
                            query.SetParameter<SocialMediaStatus>("CurrentStatus", SocialMediaStatus.Pending);
                        }

                        var tmp = query.List<SocialMediaContact>();

                        if (tmp != null && tmp.Count > 0)
                        {
                            // There is no ordering in the query, so when several contacts share
                            // the thread id the one returned is whichever the database yields
                            // first.
                            dto = SocialMediaContact.ToDto(tmp[0]);
                        }
                    }
                }
            }

            return dto;
        }

        #endregion
    }
}
