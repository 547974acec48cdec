using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>Saves the public post.</summary>
        /// <param name="facebookDto">The facebook data transfer object.</param>
        private SocialMediaContactDto SavePublicPost(FacebookDto facebookDto)
        {
            SocialMediaContactDto result = new SocialMediaContactDto();
            // The post's own id fills both MessageId and MessageParentId, which makes this contact
            // the root of its own thread.
            SocialMediaContact socialMediaContact = SocialMediaContact.FromDto(new SocialMediaContactDto()
            {
                UserId              = facebookDto.User.Id,
                UserName            = facebookDto.User.Name,
                IsPrivate           = facebookDto.Message.IsPrivate,
                CurrentStatus       = SocialMediaStatus.Open,
                MessageId           = facebookDto.Id,
                MessageParentId     = facebookDto.Id,
                Type                = SocialMediaType.Facebook,
                StartDate           = facebookDto.Message.DateTime
            });
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    cdrPersistenceManager.Save<SocialMediaContact>(socialMediaContact);
                    // The save and this lookup run inside the same persistence scope, so the new
                    // contact is saved before the latest public contact for the user is fetched.
                    // The record returned is that lookup's result, not the DTO created above.
                    result = GetLastPublicMessageContact(socialMediaContact.UserId);
                }
            }
            return result;
        }


        /// <summary>
        /// Marks the messages in the history that were replied by a handler and sets the handler's user id
        /// </summary>
        public FacebookDto UpdateHandlerName(FacebookDto facebookDto)
        {
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    // Finds history rows that a handler replied to, limited to contacts whose
                    // MessageId equals this conversation's id. Both parameters must be set before
                    // List runs.
                    NHibernate.IQuery query = cdrPersistenceManager.Session.CreateQuery("select smch from  Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smch where smch.ReplyBy = :ReplyBy and smch.SocialMediaContactId in (select sm.Id from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageId =:MessageId)");
                    query.SetParameter("MessageId", facebookDto.Id);
                    query.SetParameter("ReplyBy", SocialMediaReplyBy.Handler);
                    query.SetTimeout(-1);

                    IList<SocialMediaContactHistory> socialMediaContactHistories = query.List<SocialMediaContactHistory>();
                    if (socialMediaContactHistories != null && socialMediaContactHistories.Count > 0)
                    {
                        foreach (var history in socialMediaContactHistories)
                        {
                            // Pairs each handler reply with the incoming message that has the same
                            // id. History rows with no match in MessageHistoryList are skipped,
                            // and if two entries share an id, only the first is updated.
                            var message = facebookDto.MessageHistoryList.FirstOrDefault(x => x.Id == history.MessageId);
                            if (message != null)
                            {
                                // Overwrites the message's user id with the handler's user id, so
                                // the reply is shown under the handler rather than the original
                                // poster.
                                message.User.Id = history.UserId;
                                message.ReplyBy = SocialMediaReplyBy.Handler;
                            }
                        }
                    }
                }
            }
            return facebookDto;
        }
    }
}
