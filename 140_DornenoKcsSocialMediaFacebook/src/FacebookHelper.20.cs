using System;
using System.Dynamic;
using Dorneno.Kcs.Configuration;
using Facebook;
using log4net;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Makes at most three attempts and returns null when none yields an id.
        /// </summary>
        internal string PostFacebookPublicComment(string postId, string commentMessage)
        {
            const int retryTimeMax = 3;
            const int pauseTime = 1000; // ms
            string commentId = null;
            for (int retryTimeIx = 1; retryTimeIx <= retryTimeMax; ++retryTimeIx)
            {
                try
                {
                    dynamic parameters = new ExpandoObject();
                    parameters.message = commentMessage;
                    dynamic result = SingletonFacebookClient.Post("/" + ToOrignalId(postId) + "/comments", parameters);
                    // A reply without an id throws nothing, so the next attempt starts at once,
                    // with no pause.
                    if (result != null && !string.IsNullOrEmpty(Convert.ToString(result["id"])))
                    {
                        commentId = ToFormattedId(Convert.ToString(result["id"]));
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Only the last exception is logged as an error. Earlier ones leave just the
                    // attempt count at debug level.
                    if (retryTimeIx == retryTimeMax)
                    {
                        // Failed last retry                
                        _logger.Error(ex);
                    }

                    _logger.Debug(@"Request count for posting FB public post comment:" + retryTimeIx.ToString());
                    // This also waits one second after the final failed attempt.
                    System.Threading.Thread.Sleep(pauseTime);

                }
            }

            return commentId;
        }
    }
}
