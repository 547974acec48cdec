using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    public partial class TwitterHelper : IDisposable
    {
        /// <summary>
        /// Static, so every instance shares one setting; constructing a new helper replaces the
        /// setting for all existing instances.
        /// </summary>
        private static TwitterSetting _twitterSetting;
        private readonly ILog _logger = LogManager.GetLogger(typeof(TwitterHelper));
        private Task<string> task = null;

        #region fields
        /// <summary>
        /// Declared but not read in the code shown here.
        /// </summary>
        private const int MAXIMUM_TWEET_COUNT_PERREQUEST = 100;
        private const int TWEET_MESSAGE_CHUNK_SIZE = 275;
        #endregion

        #region Properties

        internal TwitterHelper(TwitterSetting twitterSetting)
        {
            _twitterSetting = twitterSetting;
        }

        public List<object> AllTweets { get; set; }
        public Dictionary<string, List<TwitterDirectMessageDto>> AllDirectMessages { get; set; }
        public List<object> AllNotificationTweets { get; set; }
        public List<SocialMediaContactDto> OpenSocialMediaContactDtos { get; set; }
        public List<SocialMediaContactDto> CloseSocialMediaContactDtos { get; set; }
        #endregion

        /// <summary>
        /// Method to reset all properties.
        /// </summary>
        internal void ResetProperties()
        {
            // Assigns new instances instead of clearing, so a list a caller already holds from an
            // earlier search keeps its contents.
            AllTweets = new List<object>();
            AllDirectMessages = new Dictionary<string, List<TwitterDirectMessageDto>>();
            AllNotificationTweets = new List<object>();
            OpenSocialMediaContactDtos = new List<SocialMediaContactDto>();
            CloseSocialMediaContactDtos = new List<SocialMediaContactDto>();
        }

        /// <summary>
        /// Method to get social media dtos.
        /// </summary>
        /// <param name="message">Instance of search message.</param>
        /// <returns>Dtos.</returns>
        internal List<SocialMediaDto> SearchPublic(SearchSocialMediaRequest message)
        {
            // Starts empty so that a failure before or inside the filter still returns an empty
            // list rather than null.
            var dtos = new List<SocialMediaDto>();
            try
            {
                // Each case passes the same value it matched, so a search type without a case
                // loads nothing.
                switch (message.SearchType)
                {
                    case SocialMediaSearchType.Unread:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.Unread);
                        break;
                    case SocialMediaSearchType.DirectMessage:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.DirectMessage);
                        break;
                    case SocialMediaSearchType.All:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.All);
                        break;
                    case SocialMediaSearchType.Notification:
                        GetSocialMediaDtoFromJson(message.UserId, SocialMediaSearchType.Notification);
                        break;
                }
                // Runs for every search type, including ones without a case above, so the filter
                // still sees the lists that are current at this point.
                dtos = FilteredTweetBySearchType(message.SearchType, OpenSocialMediaContactDtos, CloseSocialMediaContactDtos, AllTweets, AllNotificationTweets);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; callers cannot tell an error from a search
                // that found nothing.
                _logger.Error(ex);
            }
            return dtos;
        }
    }
}
