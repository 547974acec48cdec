using log4net;
using Newtonsoft.Json;
using Facebook;
using System;
using System.Linq;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Returns the conversation's messages as a generic JSON object, or null when the request
        /// fails or yields nothing; callers must handle null because failures are logged here and
        /// never rethrown.
        /// </summary>
        private dynamic GetFacebookPrivateMessage(string conversationId)
        {
            object privateMessageArray = null;
            try
            {
                // The field list limits the response to message time, text, sender and id plus the
                // conversation id.
                dynamic chatResult = SingletonFacebookClient.Get(ToOrignalId(conversationId) + "?fields=messages{created_time,message,from,id},id");
                // The serialize-then-deserialize round trip turns the SDK's dynamic result into a
                // plain Json.NET object.
                if (chatResult != null)
                    privateMessageArray = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(chatResult));
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
            return privateMessageArray;
        }
    }
}
