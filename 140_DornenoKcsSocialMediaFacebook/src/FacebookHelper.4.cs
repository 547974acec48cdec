namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using Castle.Windsor;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.SocialMedia.Dtos;
    using Dorneno.Kcs.SocialMedia.Entities;
    using Facebook;
    using log4net;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NHibernate;
    using NHibernate.Linq;
    using Rebus.Bus;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Gets the date/time of the latest stored history entry of the message
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private DateTime GetLastStoredSocialMediaHistoryDateTime(string id)
        {
            // DateTime.MinValue is returned when the message has no stored history, so callers can
            // compare against it as "never stored".
            var result = DateTime.MinValue;
            using (var persistenceManager = new PersistenceManager())
            {
                using (var cdrSession = persistenceManager.CdrPersistenceManager())
                {
                    var query = cdrSession.Session.CreateQuery(@"select smch from  Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smch where smch.SocialMediaContactId in (select sm.Id from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageId =:MessageId)");
                    // The raw id goes through ToFormattedId so it matches the form in which
                    // MessageId was stored.
                    query.SetParameter("MessageId", ToFormattedId(Convert.ToString(id)));
                    // A timeout of -1 is passed so the history lookup is not cut short on large
                    // tables.
                    query.SetTimeout(-1);
                    var alreadyProcessedMessage = query.List<SocialMediaContactHistory>();
                    if (alreadyProcessedMessage != null && alreadyProcessedMessage.Count > 0)
                        result = alreadyProcessedMessage.OrderByDescending(x => x.MessageDateTime).First().MessageDateTime;
                }
            }
            return result;
        }
        /// <summary>
        /// Gets the number of unhandled messages
        /// </summary>
        /// <param name="facebookDto">Social media Facebook data transfer object</param>
        /// <param name="totalCount">Total number of (unfiltered) messages available on remote center</param>
        /// <param name="id"></param>
        /// <returns>Total number of unhandled messages (between totalCount and local store)</returns>
        private int GetUnhandledMessageCount(FacebookDto facebookDto, dynamic id, int totalCount = -1)
        {
            // A negative totalCount (the default -1) means "not supplied", so the total is fetched
            // remotely; any value from 0 up is used as given.
            int noOfUnhandledMessages = totalCount > -1 ? totalCount : GetTotalMessageCount(facebookDto, id);
            // Without message handling configured, the stored history is not consulted and the
            // full total is returned.
            if (facebookDto.MessageHandling != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var cdrSession = persistenceManager.CdrPersistenceManager())
                    {
                        var query = cdrSession.Session.CreateQuery(@"select smch from  Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory smch where smch.SocialMediaContactId in (select sm.Id from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.MessageId =:MessageId)");
                        query.SetParameter("MessageId", ToFormattedId(Convert.ToString(id)));
                        query.SetTimeout(-1);
                        var unhandledMessageList = query.List<SocialMediaContactHistory>();
                        if (unhandledMessageList != null && unhandledMessageList.Count > 0)
                        {
                            // Each stored history entry counts as one handled message, e.g. 10
                            // remote messages minus 3 history rows gives 7; nothing here stops the
                            // result going below zero if history outnumbers the total.
                            noOfUnhandledMessages -= unhandledMessageList.Count;
                        }
                    }
                }
            }
            return noOfUnhandledMessages;
        }
    }
}
