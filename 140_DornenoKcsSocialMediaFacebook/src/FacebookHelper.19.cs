using System;
using System.Dynamic;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    /// <summary>
    ///     Helper class contaning all the logic for Facebook
    /// </summary>
    internal partial class FacebookHelper : IDisposable
    {
        #region Publish FB comment

        /// <summary>
        /// Posts commentMessage as a reply under commentId's thread and returns the formatted reply
        /// id, or null if every attempt fails. parentCommentId receives the comment the reply was
        /// posted under.
        /// </summary>
        private string PostFacebookCommentReply(string commentId, string commentMessage, out string parentCommentId)
        {
            int maxRetries = 3;
            int delayTime = 1000;
            string replyId = null;
            parentCommentId = null;

            for (var z = 1; z <= maxRetries; z++)
            {
                try
                {
                    dynamic updateParameters = new ExpandoObject();
                    updateParameters.message = commentMessage;

                    //Get Parent Id
                    dynamic parentId = SingletonFacebookClient.Get("/" + commentId + "/?fields=parent");
                    dynamic result = new ExpandoObject();

                    //Add comment to a comment
                    if (parentId.Count != 1)
                    {
                        // The fetched object has more than one field, so the target is itself a
                        // reply; the new reply goes to its parent to stay one level deep.
                        result = SingletonFacebookClient.Post("/" + Convert.ToString(parentId["parent"]["id"]) + "/comments", updateParameters);
                        parentCommentId = Convert.ToString(parentId["parent"]["id"]);
                    }
                    else
                    {
                        result = SingletonFacebookClient.Post("/" + commentId + "/comments", updateParameters);
                        parentCommentId = commentId;
                    }

                    // A response without an id does not break the loop, so another attempt is made
                    // without a pause.
                    if (result != null && !string.IsNullOrEmpty(Convert.ToString(result["id"])))
                    {
                        replyId = ToFormattedId(Convert.ToString(result["id"]));
                        break;
                    }
                }
                catch (Exception exception)
                {
                    // Only the final failure is logged as an error; earlier ones log just the
                    // attempt count.
                    if (z == maxRetries)
                    {
                        _logger.Error(exception);
                    }
                    _logger.Debug($"Request count for posting FB public post comment:{z}");
                    System.Threading.Thread.Sleep(delayTime);
                }
            }
            return replyId;
        }

        #endregion
    }
}
