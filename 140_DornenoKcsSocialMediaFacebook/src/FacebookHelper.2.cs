using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Builds the post list for one search type; a post that throws while being read is logged
        /// and skipped, so one bad item never empties the list. The result is always sorted newest
        /// first.
        /// </summary>
        internal List<SocialMediaDto> SearchPublicPost(SearchSocialMediaRequest message)
        {
            var result = new List<SocialMediaDto>();

            switch (message.SearchType)
            {
                case SocialMediaSearchType.New:
                    var getFacebookPosts = GetFacebookPosts();
                    // An empty or missing data array yields an empty result without querying
                    // opened or closed records.
                    if (getFacebookPosts != null && getFacebookPosts.data != null && Convert.ToInt16(getFacebookPosts.data.Count) > 0)
                    {
                        // Opened and closed records are loaded once, before the loop, and reused
                        // for every post.
                        var openedSocialMedia = SearchOpenedSocialMedia(false);
                        var closedSocialMedia = SearchClosedSocialMedia(false);

                        foreach (dynamic key in getFacebookPosts.data)
                        {
                            try
                            {
                                // Only visitor posts with text are taken: posts without a sender
                                // or sent by the page itself are skipped.
                                if (!string.IsNullOrEmpty(Convert.ToString(key.message)) && key.from != null && Convert.ToString(key.from.id) != _facebookSetting.PageId)
                                {
                                    // Ids are formatted before comparison so they match the stored
                                    // MessageId values.
                                    string postId = ToFormattedId(Convert.ToString(key.id));

                                    var valid = openedSocialMedia.FirstOrDefault(s => s.MessageId == postId);
                                    // A post is new only if no opened record matches its formatted
                                    // id and it is not among the closed ids; valid is therefore
                                    // always null here.
                                    if (valid == null && !closedSocialMedia.Contains(postId))
                                    {
                                        var matchingSmedia = PublicPostToFacebookDto(key);

                                        matchingSmedia.MessageHandling = valid;

                                        // New posts get only a total count; UnhandledMessage is
                                        // left at its default.
                                        matchingSmedia.TotalMessage = GetTotalMessageCount(matchingSmedia, postId);

                                        result.Add(matchingSmedia); 
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
                            }
                        }
                    }
                    break;
                case SocialMediaSearchType.Open:
                case SocialMediaSearchType.Client:
                    // Client limits the opened records to the requesting user; Open takes all
                    // users' opened records.
                    var socialMedia = message.SearchType == SocialMediaSearchType.Client
                        ? SearchOpenedSocialMedia(false, message.UserId)
                        : SearchOpenedSocialMedia(false);


                    if (socialMedia != null && socialMedia.Any())
                    {
                        // Only the posts already opened are fetched, by their stored message ids.
                        var getFBPosts = GetFacebookPosts(socialMedia.Select(p => p.MessageId).ToList());
                        if (getFBPosts != null && getFBPosts.Count > 0)
                        {
                            foreach (dynamic key in getFBPosts)
                            {
                                try
                                {
                                    string postId = ToFormattedId(Convert.ToString(key.id));

                                    if (!string.IsNullOrEmpty(Convert.ToString(key.message)) && key.from != null && Convert.ToString(key.from.id) != _facebookSetting.PageId)
                                    {
                                        // Posts returned without a matching opened record are
                                        // dropped.
                                        var valid = socialMedia.FirstOrDefault(s => s.MessageId == postId);
                                        if (valid != null)
                                        {
                                            var matchingSmedia = PublicPostToFacebookDto(key);
                                            matchingSmedia.MessageHandling = valid;
                                            matchingSmedia.TotalMessage = GetTotalMessageCount(matchingSmedia, postId);
                                            matchingSmedia.UnhandledMessage = GetUnhandledMessageCount(matchingSmedia, postId, matchingSmedia.TotalMessage);

                                            result.Add(matchingSmedia);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _logger.Error(ex);
                                }
                            }
                        }
                    }


                    break;
                case SocialMediaSearchType.Published:
                    var publishedMessages = GetPublishedMessages();
                    if (publishedMessages != null && publishedMessages.data != null && Convert.ToInt16(publishedMessages.data.Count) > 0)
                    {
                        var openedSMediaForPublishedMessage = SearchOpenedSocialMediaForPublishedMessage();
                        var closedSocialMedia = SearchClosedSocialMedia(false);

                        foreach (dynamic key in publishedMessages.data)
                        {
                            try
                            {
                                // The reverse of the visitor filter: only posts sent by the page
                                // itself are listed as published.
                                if (!string.IsNullOrEmpty(Convert.ToString(key.message)) && key.from != null && Convert.ToString(key.from.id) == _facebookSetting.PageId)
                                {
                                    string postId = ToFormattedId(Convert.ToString(key.id));

                                    // Published posts are listed whether or not they are opened;
                                    // valid is null when they are not.
                                    var valid = openedSMediaForPublishedMessage.FirstOrDefault(s => s.MessageId == postId);

                                    var matchingSmedia = PublicPostToFacebookDto(key);

                                    matchingSmedia.MessageHandling = valid;

                                    matchingSmedia.TotalMessage = GetTotalMessageCount(matchingSmedia, postId);

                                    matchingSmedia.UnhandledMessage = GetUnhandledMessageCount(matchingSmedia, postId, matchingSmedia.TotalMessage);

                                    matchingSmedia.IsPublishedMessage = true;

                                    // A closed published post stays in the list, flagged as
                                    // archived instead of being hidden.
                                    matchingSmedia.IsArchivedMessage = closedSocialMedia.Contains(postId);

                                    // When every message is still unhandled, the unhandled count
                                    // is reported as zero rather than equal to the total.
                                    if (matchingSmedia.TotalMessage == matchingSmedia.UnhandledMessage)
                                    {
                                        matchingSmedia.UnhandledMessage = 0;
                                    }

                                    if (valid != null)
                                    {
                                        // The handling user's name replaces the author name shown
                                        // for an opened published post.
                                        matchingSmedia.User.Name = valid.UserName;
                                    }

                                    // Without message history, the post's own message is marked as
                                    // replied by the client.
                                    if (matchingSmedia.MessageHistoryList == null)
                                    {
                                        matchingSmedia.Message.ReplyBy = SocialMediaReplyBy.User;
                                    }

                                    result.Add(matchingSmedia);
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
                            }
                        }
                    }
                    break;
            };
            return result.OrderByDescending(d => d.Message.DateTime).ToList();
        }
    }
}
