using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using Facebook;
using System.Xml.XPath;
using Dorneno.Kcs.SocialMedia.Dtos;
using log4net;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    partial class FacebookHelper:IDisposable
    {
        #region Private Member

        /// <summary>
        /// Returns the first page's JObject with every later page's "data" array appended, or null
        /// when every attempt throws or the first response is null.
        /// </summary>
        private dynamic GetPublishedMessages()
        {
            int retryCount = 3;
            int fbRequestWaitTime = 1000;
            dynamic res = null;
            int maxRetryCount = retryCount;
            for (int i = 1; i <= maxRetryCount; i++)
            {
                try
                {
                    dynamic result = SingletonFacebookClient.Get("/" + _facebookSetting.PageId + "/posts?fields=message,comments,created_time,from,full_picture&since=" + GetLastDayPublishedMEssageRecords());
                    if (result != null)
                    {
                        string resultJson = JsonConvert.SerializeObject(result);
                        res = JsonConvert.DeserializeObject(resultJson);
                        // Parsed copy of the first page; all later pages are appended to this one.
                        dynamic content = JObject.Parse(JsonConvert.SerializeObject(res));
                        // res is moved to each new page so its paging.next drives the loop, while
                        // content keeps growing.
                        while (res != null && res.paging != null && res.paging.next != null)
                        {
                            dynamic nextPage = SingletonFacebookClient.Get(Convert.ToString(res.paging.next));
                            string nextPageJson = JsonConvert.SerializeObject(nextPage);
                            res = JsonConvert.DeserializeObject(nextPageJson);
                            dynamic nextContent = JObject.Parse(JsonConvert.SerializeObject(res));
                            // Concat appends the next page's posts after the existing ones instead
                            // of merging items by index.
                            var mergeSettings = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Concat };
                            JArray data = content.SelectToken("data") as JArray;
                            if (data != null)
                            {
                                data.Merge(nextContent.SelectToken("data"), mergeSettings);
                            }
                        }
                        // Returns the merged first page, whose paging block still describes only
                        // the first page.
                        res = content;
                    }
                }
                catch (Exception exc)
                {
                    // Only the final failure is logged as an error; earlier ones leave just the
                    // debug count.
                    if (i == retryCount)
                    {
                        _logger.Error(exc);
                    }
                    _logger.Debug("Request count for getting FB posts:"+ i.ToString());
                    Thread.Sleep(fbRequestWaitTime);
                    continue;
                }
                // Reached only after an attempt that did not throw, ending the retries.
                break;
            }

            return res;
        }
        #endregion
    }
}
