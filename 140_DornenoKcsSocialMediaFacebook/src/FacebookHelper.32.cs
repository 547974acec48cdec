using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Facebook;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
	internal partial class FacebookHelper : IDisposable
	{

        /// <summary>
        /// Fetches the page's conversations with their messages, following paging links so each
        /// conversation holds all its messages. Returns null if the request gives nothing or every
        /// attempt fails.
        /// </summary>
        private dynamic GetFacebookPrivateMessages()
        {
            int maxRequestCount = 3;
            int sleepCounter = 1000;
            dynamic result = null;
            for (int requestCount = 1; requestCount <= maxRequestCount; requestCount++)
            {
                try
                {

                    dynamic conversations = SingletonFacebookClient.Get(_facebookSetting.PageId + "/conversations?fields=message_count,id,senders,unread_count,messages{created_time,from,id,message,to,attachments}");

                    if (conversations != null)
                    {
                        string jsonData = JsonConvert.SerializeObject(conversations);
                        result = JsonConvert.DeserializeObject(jsonData);
                        // Round-tripping through JSON turns the SDK result into a JObject, so
                        // SelectToken and Merge can be used on it.
                        dynamic completeData = JObject.Parse(JsonConvert.SerializeObject(result));

                        for (int counter = 0; counter < completeData.data.Count; counter++)
                        {
                            // Convert.ToInt16 throws above 32767, which counts as a failed attempt
                            // and triggers a retry.
                            dynamic count = Convert.ToInt16(completeData.data[counter].message_count);
                            int messageCount = 0;
                            // A separate JObject copy of the conversation collects the merged
                            // pages and is written back into completeData afterwards.
                            dynamic conversation = JObject.Parse(JsonConvert.SerializeObject(completeData.data[counter]));

                            // Paging runs only when message_count is above 25, and stops once the
                            // merged message count reaches message_count.
                            while (messageCount < count && count > 25 && completeData.data[counter].messages != null && completeData.data[counter].messages.paging != null)
                            {
                                dynamic pagedResult = SingletonFacebookClient.Get(Convert.ToString(completeData.data[counter].messages.paging.next));
                                jsonData = JsonConvert.SerializeObject(pagedResult);
                                result = JsonConvert.DeserializeObject(jsonData);
                                dynamic nextMessages = JObject.Parse(JsonConvert.SerializeObject(result));

                                // Concat appends each page's messages after the ones already held
                                // instead of overwriting them by index.
                                JsonMergeSettings settings = new JsonMergeSettings() { MergeArrayHandling = MergeArrayHandling.Concat };

                                JArray data = conversation.SelectToken("messages").SelectToken("data") as JArray;
                                if (data != null)
                                    data.Merge(nextMessages.SelectToken("data"), settings);

                                // Keeps following the "next" link until a page comes back without
                                // one.
                                while (result.paging != null && result.paging.next != null)
                                {
                                    dynamic nextPage = SingletonFacebookClient.Get(Convert.ToString(result.paging.next));
                                    jsonData = JsonConvert.SerializeObject(nextPage);
                                    result = JsonConvert.DeserializeObject(jsonData);
                                    dynamic nextPageMessages = JObject.Parse(JsonConvert.SerializeObject(result));

                                    JsonMergeSettings pageSettings = new JsonMergeSettings() { MergeArrayHandling = MergeArrayHandling.Concat };

                                    data = conversation.SelectToken("messages").SelectToken("data") as JArray;
                                    if (data != null)
                                        data.Merge(nextPageMessages.SelectToken("data"), pageSettings);
                                }

                                messageCount = conversation.SelectToken("messages").SelectToken("data").Count;
                            }

                            completeData.data[counter] = conversation;
                        }
                        result = completeData;
                    }
                    // A null response also ends the loop, without retrying.
                    break;
                }
                catch (Exception ex)
                {
                    // Only the last failure is logged as an error. Earlier ones log just the
                    // attempt number.
                    if (requestCount == maxRequestCount)
                    {
                        _logger.Error(ex);
                    }
                    _logger.Debug("Request count for getting FB private messages:" + requestCount);
                    // Waits one second after every failure, including the last one.
                    Thread.Sleep(sleepCounter);
                }
            }
            return result;
        }
    }
}
