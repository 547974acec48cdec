using System;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Facebook;
using System.Threading;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Fetches all comment pages for the post, retrying the whole fetch up to requestCount
        /// times; returns null if every attempt fails or the first response is null.
        /// </summary>
        private dynamic GetFacebookPostComments(string postId)
        {

            int requestCount = 3; // equals to retry times
            int delay = 1000; //time in milliseconds between retries
            dynamic allComments = null;
            for (var currentRequest = 1;
                currentRequest <= requestCount;
                currentRequest++)
            {
                try
                {
                    //get post comment of public content
                    dynamic result = SingletonFacebookClient.Get("/" + ToOrignalId(postId) + "/comments?fields=message,id,from,created_time,attachment,comments.summary(true){parent{id},message,from,created_time}");
                    if (result != null)
                    {
                        allComments = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(result));
                        var resultJs = JObject.Parse(JsonConvert.SerializeObject(allComments));
                        // Paging state is read from the latest page only, so the loop stops when a
                        // page has no next link.
                        while (allComments.paging != null && allComments.paging.next != null)
                        {
                            // merge data
                            var jo = SingletonFacebookClient.Get(Convert.ToString(allComments.paging.next));
                            allComments = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(jo));
                            var currentComments = JObject.Parse(JsonConvert.SerializeObject(allComments));

                            var settings = new Newtonsoft.Json.Linq.JsonMergeSettings
                            {
                                MergeArrayHandling = Newtonsoft.Json.Linq.MergeArrayHandling.Concat
                            };

                            // Pages are appended only when the first response has a data array;
                            // otherwise later pages are fetched but dropped.
                            var currentData = resultJs.SelectToken("data") as JArray;
                            if (currentData != null)
                            {
                                currentData.Merge(currentComments.SelectToken("data"), settings);
                            }
                        }
                        // Drops the paging block of the last page in favour of the first page with
                        // all data merged in.
                        allComments = resultJs;
                    }
                    // A null first response also ends the loop, without retrying.
                    break;
                }
                catch (Exception ex)
                {
                    // Only the final failure is logged as an error; earlier ones are logged at
                    // debug level.
                    if (currentRequest == requestCount)
                        _logger.Error(ex);

                    _logger.Debug("Request count for getting FB public post comments:" + currentRequest.ToString());
                    // With 3 attempts and 1000 ms, a total failure adds about 3 seconds of sleep,
                    // including after the last attempt.
                    Thread.Sleep(delay);
                }
            }
            return allComments;
        }
    }
}
