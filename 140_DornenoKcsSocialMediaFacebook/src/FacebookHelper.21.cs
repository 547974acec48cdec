using Dorneno.Kcs.SocialMedia.Entities;
using Facebook;
using log4net;
using System;
using System.Dynamic;
using System.Diagnostics;
using Dorneno.Kcs.Core.Interfaces;
using Castle.Windsor;
using Dorneno.Kcs.Core.Global;
using System.Threading;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Posts the facebook private message.
        /// </summary>
        /// <param name="userId">The user unique identifier.</param>
        /// <param name="privateMessage">The private message.</param>
        internal string PostFacebookPrivateMessage(string userId, string privateMessage)
        {
            // Three attempts in all, one second apart after each exception.
            int maxRequestCount = 3;
            int retryInterval = 1000;
            string messageId = null;
            for (int requestCount = 1; requestCount <= maxRequestCount; requestCount++)
            {
                try
                {
                    dynamic receptiptObject = new ExpandoObject();
                    receptiptObject.recipient = new ExpandoObject();
                    receptiptObject.recipient.id = userId;

                    receptiptObject.message = new ExpandoObject();
                    receptiptObject.message.text = privateMessage;

                    dynamic response = SingletonFacebookClient.Post("/me/messages", receptiptObject);
                    // A response without a message id does not break the loop, so the next attempt
                    // follows at once, with no pause and nothing logged.
                    if (response != null && !string.IsNullOrEmpty(Convert.ToString(response["message_id"])))
                    {
                        messageId = ToFormattedId(Convert.ToString(response["message_id"]));
                        break;
                    }
                }
                catch (Exception e)
                {
                    // Only the last failure logs the full exception. Earlier failures leave just
                    // the attempt number at debug level.
                    if (requestCount == maxRequestCount)
                    {
                        _logger.Error(e);
                    }
                    _logger.Debug("Request count for getting FB private messages:" + requestCount.ToString());
                    // The pause also runs after the third failure, so a call that fails every time
                    // takes about three seconds longer before it returns.
                    Thread.Sleep(retryInterval);
                }
            }
            // This is null unless some attempt returned a non-empty message id.
            return messageId;
        }

    }
}
