using System;
using System.Collections.Generic;
using System.Linq;
using Facebook;
using Newtonsoft.Json;
using log4net;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    /// <summary>
    /// This Class is to be used for rest calls to FaceBook.
    /// </summary>
    partial class FacebookHelper : IDisposable
    {

       /// prepares complete list of posts.
       /// <returns>List of posts for the all posts</returns>
       private List<dynamic> GetFacebookPosts(List<string> postIdList)
        {
           List<dynamic> posts = new List<dynamic>();
            foreach (var post in postIdList)
            {
                var tempPost = GetFacebookPost(post);
                // Posts that could not be retrieved are skipped, so the result can be shorter than
                // the id list, and an empty list gives an empty result.
                if (tempPost != null)
                {
                    posts.Add(tempPost);
                }
            }
            return posts;
        }
        /// Creates https call, parse response and prepare posts
        /// <param name="postId">A single post id</param>
        /// <returns>
        /// The post, or null when it could not be retrieved.
        ///</returns>
        private dynamic GetFacebookPost(string postId)
        {
            dynamic fbResponseMessage = null;
            int maxNumberOfTries = 3; 
            int waitTimeInMilliseconds = 1000;

            // Up to three attempts, numbered 1 to 3; an attempt that does not throw ends the loop.
            for (int i = 1; i <= maxNumberOfTries; i++)
            {
                try
                {
                    // A request that returns null is not retried; the loop breaks and null is
                    // returned.
                    var post = SingletonFacebookClient.Get("/" + ToOrignalId(postId) + "?fields=message,from,created_time,full_picture");
                    if ((post) != null)
                    {
                        // The serialize-then-deserialize round trip turns the SDK result into a
                        // Newtonsoft JSON object, so callers read fields through Json.NET dynamic
                        // access.
                        fbResponseMessage = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(post));
                    }

                }
                catch (Exception e)
                {

                    // Only the final failure is logged as an error; earlier failures are logged at
                    // debug level with their attempt number.
                    if (i == maxNumberOfTries)
                    {
                        _logger.Error(e);
                    }
                    _logger.Debug("Request count for getting FB posts:" + i.ToString());
                    // The pause also follows the last failed attempt, so three failures cost about
                    // three seconds before null is returned.
                    System.Threading.Thread.Sleep(waitTimeInMilliseconds);
                    continue;
                }
                break;
            }

            return fbResponseMessage;
        }


        internal dynamic GetFacebookPostWithComments(string postId)
        {
            dynamic fbResponseMessage = null;
            int maxNumberOfTries = 3;
            int waitTimeInMilliseconds = 1000;

            for (int i = 1; i <= maxNumberOfTries; i++)
            {
                try
                {
                    // Same as GetFacebookPost except that comments are also requested.
                    var post = SingletonFacebookClient.Get("/" + ToOrignalId(postId) + "?fields=message,from,created_time,full_picture,comments");
                    if ((post) != null)
                    {
                        fbResponseMessage = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(post));
                    }
                }
                catch (Exception e)
                {

                    if (i == maxNumberOfTries)
                    {
                        _logger.Error(e);
                    }
                    _logger.Debug("Request count for getting FB posts:" + i.ToString());
                    System.Threading.Thread.Sleep(waitTimeInMilliseconds);
                    continue;
                }
                break;
            }

            return fbResponseMessage;
        }


        #region private properties
        private static string GetLastDayRecords()
        {

            // Uses local time, and the date string drops the time of day; with LastNoOfDays of 3
            // on 2024-05-10, this returns "2024-05-07".
            DateTime dateToWorkFrom = DateTime.Now;

            ///Assigning the past date, from where the SM should take post data.
            dateToWorkFrom = dateToWorkFrom.AddDays(-HandlerSettings.LastNoOfDays);
            return dateToWorkFrom.ToString("yyyy-MM-dd");

        }

        private static string GetLastDayPublishedMEssageRecords()
        {

            DateTime dateToWorkFrom = DateTime.Now;
            dateToWorkFrom = dateToWorkFrom.AddDays(-HandlerSettings.LastNoOfDaysOfPublishedMessage);

            return dateToWorkFrom.ToString("yyyy-MM-dd");

        }
        #endregion
    }
}
