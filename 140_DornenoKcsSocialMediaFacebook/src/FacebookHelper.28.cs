using System;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
  internal partial class FacebookHelper : IDisposable
  {
    /// <summary>
    /// Returns the first page with every later page's "data" items appended, or null when every
    /// attempt fails before any page is read.
    /// </summary>
    private dynamic GetFacebookPosts()
    {
      int retryCount = 3;
      int retryInterval = 1000;
      dynamic responseList = null;
      for (int i = 1; i <= retryCount; i++)
      {
        try
        {
          dynamic response = SingletonFacebookClient.Get($"/{_facebookSetting.PageId}/feed?fields=message,from,created_time,full_picture&since={GetLastDayRecords()}");
          if (response != null)
          {
            string json = JsonConvert.SerializeObject(response);
            responseList = JsonConvert.DeserializeObject(json);
            dynamic mergedList = JObject.Parse(JsonConvert.SerializeObject(responseList));

            // Follows "paging.next" until a page lacks it; each next link is fetched as a full
            // URL.
            while (responseList != null && responseList.paging != null && responseList.paging.next != null)
            {
              var responses = SingletonFacebookClient.Get(Convert.ToString(responseList.paging.next));
              string newJson = JsonConvert.SerializeObject(responses);
              responseList = JsonConvert.DeserializeObject(newJson);
              dynamic newData = JObject.Parse(JsonConvert.SerializeObject(responseList));

              JsonMergeSettings settings = new JsonMergeSettings
              {
                MergeArrayHandling = MergeArrayHandling.Concat
              };

              // If the first page has no "data" array, later pages are fetched but nothing is
              // appended.
              var dataArray = mergedList.SelectToken("data") as JArray;
              if (dataArray != null)
              {
                dataArray.Merge(newData.SelectToken("data"), settings);
              }
            }
            responseList = mergedList;
          }
        }
        catch (Exception ex)
        {
          // Only the final failure is logged as an error; earlier ones log the attempt number and
          // wait one second.
          if (i == retryCount)
          {
            _logger.Error(ex);
          }
          _logger.Debug("Request count for getting FB posts:" + i.ToString());
          Thread.Sleep(retryInterval);
          continue;
        }
        // Reached only on success, ending the retries.
        break;
      }
      return responseList;
    }
  }
}
