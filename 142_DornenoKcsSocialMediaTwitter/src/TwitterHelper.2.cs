using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public partial class TwitterHelper : IDisposable
    {
        #region Public Member

        private List<DirectMessageUser> GetUsers(string json)
        {
            var directMessageUers = new List<DirectMessageUser>();

            // Null or empty input returns an empty list rather than null.
            if (string.IsNullOrEmpty(json))
            {
                return directMessageUers;
            }

            // Only a JSON array gets items from the loop below, each item's name, id_str,
            // screen_name and profile_image_url_https fields becoming one user in the same order;
            // an empty array or a null result gives an empty list.
            dynamic dynamicResult = JsonConvert.DeserializeObject(json);
            if (dynamicResult != null && dynamicResult.Count > 0)
            {
                foreach (var value in dynamicResult)
                {
                    var directMessageUer = new DirectMessageUser
                    {
                        Name = value["name"],
                        Id = value["id_str"],
                        ScreenName = value["screen_name"],
                        Picture = value["profile_image_url_https"]
                    };
                    directMessageUers.Add(directMessageUer);
                }
            }
            return directMessageUers;
        }
        
        /// <summary>
        /// Get all stored direct messages from the database into the cache
        /// </summary>
        private void GetCachedDirectMessage()
        {
            _logger.Debug("start GetCachedDirectMessage");

            // ResetProperties runs before the load, so when the query fails or finds nothing the
            // merge below is skipped and only its effect on the cache remains.
            ResetProperties();

            try
            {
                var twitterDirectMessages = GetTwitterDirectMessages(_twitterSetting);

                if (twitterDirectMessages.Any())
                {
                    _logger.Debug("GetTwitterDirectMessages count is" + twitterDirectMessages.Count);
                    var dictionary = ConvertToDirectMessage(twitterDirectMessages);
                    if (dictionary.Count == 0)
                    {
                        return;
                    }

                    foreach (var message in dictionary)
                    {
                        // An id already in the cache gets these messages appended to its existing
                        // list, so ids are never duplicated as keys, but a message loaded twice is
                        // kept twice.
                        if (AllDirectMessages.ContainsKey(message.Key))
                        {
                            AllDirectMessages[message.Key].AddRange(message.Value);
                        }
                        else
                        {
                            AllDirectMessages.Add(message.Key, message.Value);
                        }
                    }
                }
                else
                {
                    _logger.Debug("directMessageList count is empty");
                }
            }
            catch (Exception ex)
            {

                _logger.Error(ex);
            }

            _logger.Debug("end GetCachedDirectMessage");
        }

        /// <summary>
        /// get stored twitter direct messages from database
        /// </summary>
        private List<Entities.TwitterDirectMessage> GetTwitterDirectMessages(TwitterSetting twitterSetting)
        {
            List<Entities.TwitterDirectMessage> chatActionsList = new List<Entities.TwitterDirectMessage>();

            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                    {
                        NHibernate.IQuery query = ipm.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.TwitterDirectMessage sm where sm.ScreenName =:ScreenName");

                        // A timeout of -1 is passed so the lookup for an account with many stored
                        // messages is not cut short by the default command timeout.
                        query.SetTimeout(-1);
                        query.SetParameter("ScreenName", twitterSetting.ScreenName);

                        var twitterChatActions = query.List<Entities.TwitterDirectMessage>();

                        // A null or empty result keeps the empty list made above, so callers
                        // always get a list and never null, even after an error.
                        if (twitterChatActions != null && twitterChatActions.Count > 0)
                        {
                            chatActionsList = twitterChatActions.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return chatActionsList;
        }

        #endregion

    }
}
