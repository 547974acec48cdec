using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Utilities;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Dorneno.Kcs.SocialMedia.NHibernate;
using Dorneno.Kcs.SocialMedia.Twitter.HelperClasses;
using Dorneno.Kcs.SocialMedia.Twitter.TwitterApiHelper;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// class to get Twitter direct messages and store to database for later use
    /// </summary>
    public partial class CacheTwitterDirectMessageHandler : IHandleMessages<CacheTwitterDirectMessageRequest>
    {
        /// <summary>
        /// Returns the ids of every direct message already stored for this setting's screen name,
        /// so the caller can skip them, and outputs the newest saved paging cursor.
        /// </summary>
        private List<String> GetStoredMessageIdsFromDb(TwitterSetting twitterSetting, out string nextCursor)
        {
            //function to load stored Id's from database for later use
            List<string> _storedIds = new List<string>();
            // Stays empty when nothing is stored for this screen name.
            nextCursor = string.Empty;
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (var transaction = persistenceManager.CdrPersistenceManager())
                {
                    var query = transaction.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.TwitterDirectMessage sm where sm.ScreenName =:ScreenName");
                    // A timeout of -1 leaves the query unbounded.
                    query.SetTimeout(-1);
                    query.SetParameter("ScreenName", twitterSetting.ScreenName);
                    var result = query.List<TwitterDirectMessage>();

                    //Retrieving stored tweet ids to avoid duplication
                    if (result != null && result.Count > 0)
                    {
                        _storedIds = result.Select(x => x.Id).ToList();
                        // Takes the cursor from the most recently created message that has one,
                        // skipping rows saved without a cursor; null if no stored row has a
                        // cursor.
                        nextCursor = result.OrderByDescending(x => x.CreatedTimeStamp).Where(x => !string.IsNullOrEmpty(x.NextCursor)).Select(x => x.NextCursor).FirstOrDefault();
                    }
                }
            }

            // Empty list when no rows match.
            return _storedIds;

        }
    }
}
