using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Facebook;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Returns one merged conversation per ID that was fetched, in input order. An ID whose
        /// three attempts all fail is left out, so the result can be shorter than messageIdList.
        /// </summary>
        private List<dynamic> GetFacebookPrivateMessages(List<string> messageIdList)
        {
            var messages = new List<dynamic>();

            foreach (var messageId in messageIdList)
            {
                int retry = 3;
                int retryInterval = 1000; //1000 milleseconds =1 second

                for (int i = 1; i <= retry; i++)
                {
                    try
                    {
                        // Each attempt starts over from the first page. Pages loaded before a
                        // failure are discarded, not resumed.
                        dynamic fbMessage = SingletonFacebookClient.Get("/" + ToOrignalId(messageId) + "?fields=message_count,id,senders,unread_count,messages{created_time,from,id,message,to,attachments}");

                        if (fbMessage != null)
                        {
                            // Round-tripping through JSON turns the SDK result into a Newtonsoft
                            // object. This lets the data array take Add and paging be reassigned
                            // below.
                            dynamic messagesResult = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(fbMessage));
                            Newtonsoft.Json.Linq.JObject joFBMessages = Newtonsoft.Json.Linq.JObject.Parse(JsonConvert.SerializeObject(messagesResult));

                            // Runs until a page has no next link. Replacing paging with each
                            // page's own paging moves the cursor forward.
                            while (messagesResult.messages != null && messagesResult.messages.paging != null && messagesResult.messages.paging.next != null)
                            {
                                dynamic nextPage = SingletonFacebookClient.Get(Convert.ToString(messagesResult.messages.paging.next));
                                dynamic nextResult = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(nextPage));

                                foreach (var item in nextResult.data)
                                {
                                    messagesResult.messages.data.Add(item);
                                }

                                messagesResult.messages.paging = nextResult.paging;
                            }

                            messages.Add(messagesResult);
                        }

                        // A null response also ends the retries, and nothing is added for that ID.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Only the final failure is logged as an error. Earlier ones are logged as
                        // debug attempts.
                        if (i == retry)
                        {
                            _logger.Error(ex);
                        }
                        _logger.Debug("Request count for getting FB messages:" + i);
                        System.Threading.Thread.Sleep(retryInterval);
                    }
                }
            }

            return messages;
        }
    }
}
