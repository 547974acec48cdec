using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Bus;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public partial class CacheTwitterDirectMessageHandler : IHandleMessages<CacheTwitterDirectMessageRequest>
    {

        private string StoreMessagesInDb(dynamic objDirectMsgJson, List<string> storedMessageIds, string screenName, string nextCursor)
        {
            string default_return_value = nextCursor;

            // A missing or empty events list returns the incoming cursor unchanged and opens no
            // persistence session.
            if (objDirectMsgJson.events == null || objDirectMsgJson.events.Count <= 0)
            {
                return default_return_value;
            }

            _logger.Debug("events count" + objDirectMsgJson.events.Count);
            using (var pManager = new PersistenceManager())
            using (var transaction = pManager.CdrPersistenceManager())
            {
                for (int i = 0; i < objDirectMsgJson.events.Count; i++)
                {
                    // The check runs before the entity is built, so a duplicate id costs no
                    // parsing and is never saved.
                    if (storedMessageIds.Any(e => e == (string)objDirectMsgJson.events[i]["id"]))
                    {
                        // Returns null rather than the cursor, which signals that this page
                        // reached messages already stored, so paging can stop. Events saved
                        // earlier in this same loop stay saved.
                        return null;
                    }
                    TwitterDirectMessage twitterMessage = new TwitterDirectMessage
                    {
                        ScreenName = screenName,
                        Type = (string)(objDirectMsgJson.events[i]["type"]),
                        Id = (string)(objDirectMsgJson.events[i]["id"]),
                        CreatedTimeStamp = TwitterHelper.ToDateTimeUnix(objDirectMsgJson.events[i]["created_timestamp"].ToString()),
                        SenderId = (string)(objDirectMsgJson.events[i]["message_create"]["sender_id"]),
                        RecipientId = (string)(objDirectMsgJson.events[i]["message_create"]["target"]["recipient_id"]),
                        Text = (string)(objDirectMsgJson.events[i]["message_create"]["message_data"]["text"]),
                        SourceAppId = (string)(objDirectMsgJson.events[i]["message_create"]["source_app_id"]),
                    };
                    // Each level of the path is checked before the next is read, so a message with
                    // no attachment or no media leaves ImageUrl unset instead of failing.
                    if (!string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]))
                        && !string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]))
                        && !string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]["media"]))
                        && !string.IsNullOrEmpty(Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]["media"]["media_url"])))
                    {
                        twitterMessage.ImageUrl = Convert.ToString(objDirectMsgJson.events[i]["message_create"]["message_data"]["attachment"]["media"]["media_url"]);
                        _logger.Debug("Image url is" + twitterMessage.ImageUrl);
                    }
                    // Only the first event of the page gets the page's next_cursor, so each page
                    // is stored with exactly one cursor value.
                    if (i == 0 && null != objDirectMsgJson.next_cursor)
                    {
                        twitterMessage.NextCursor = objDirectMsgJson.next_cursor.ToString();
                    }
                    transaction.Save(twitterMessage);
                }
            }
            // When every event on the page is new, the cursor passed in is returned unchanged, not
            // the page's next_cursor.
            return default_return_value;
        }


    }
}
