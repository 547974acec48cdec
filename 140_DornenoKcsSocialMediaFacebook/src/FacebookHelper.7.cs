using Dorneno.Kcs.SocialMedia.Dtos;
using System;
using System.Linq;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {  
        /// <summary>
        /// Returns the message to handle next, or null when the reference message is not in the
        /// list, or when no newer message came from someone other than the page. The loops treat
        /// index 0 as the newest message.
        /// </summary>
        private dynamic GetFirstPrivateMessage(dynamic data, SocialMediaContactDto socialMediaContact, SocialMediaSearchType searchType, out int unhandledMessageCount, out int totalMessageCount)
        {
            dynamic firstPrivateMessage = null;
            unhandledMessageCount = 0;
            totalMessageCount = 0;

            if (data.messages.data != null && data.messages.data.Count > 0)
            {
                string messageId = socialMediaContact.MessageId;
                if (searchType == SocialMediaSearchType.SearchNewMessage && socialMediaContact.SocialMediaContactHistoryList != null && socialMediaContact.SocialMediaContactHistoryList.Count >= 1)
                {
                    // Sorting by date makes the last entry the most recently handled message,
                    // which becomes the search reference.
                    socialMediaContact.SocialMediaContactHistoryList = socialMediaContact.SocialMediaContactHistoryList.OrderBy(sm => sm.MessageDateTime).ToList();
                    messageId = socialMediaContact.SocialMediaContactHistoryList[socialMediaContact.SocialMediaContactHistoryList.Count - 1].MessageId;
                }

                int msgIndex = 0;
                while (msgIndex < data.messages.data.Count)
                {
                    dynamic msg = data.messages.data[msgIndex];
                    // Facebook ids are converted to the stored format first, so both sides can be
                    // compared without regard to case.
                    if (String.Compare(ToFormattedId(Convert.ToString(msg.id)), messageId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (searchType == SocialMediaSearchType.SearchNewMessage)
                        {
                            if (msgIndex == 0)
                            {
                                // At index 0 the reference is already the newest message, so there
                                // is nothing new.
                                break;
                            }

                            bool isMessageFromContact = false;
                            int i = msgIndex - 1;
                            // loop back into the newer messages to find the first message whose "from" is not our page id
                            for (; i >= 0; i--)
                            {
                                if (data.messages.data[i].from.id != _facebookSetting.PageId)
                                {
                                    isMessageFromContact = true;
                                    break;
                                }
                            }
                            if (!isMessageFromContact)
                            {
                                break;
                            }

                            firstPrivateMessage = data.messages.data[i];
                            // Every message newer than the reference counts as unhandled,
                            // including the page's own replies. For example, a reference at index
                            // 3 gives 3.
                            unhandledMessageCount = msgIndex;
                            totalMessageCount = msgIndex;
                            break;
                        }

                        firstPrivateMessage = msg;
                        unhandledMessageCount = msgIndex + 1;
                        totalMessageCount = msgIndex + 1;
                        if (socialMediaContact.SocialMediaContactHistoryList != null && socialMediaContact.SocialMediaContactHistoryList.Any())
                        {
                            // Already handled history entries are subtracted. For example, a match
                            // at index 4 with 2 history entries gives 5 - 2 = 3.
                            unhandledMessageCount -= socialMediaContact.SocialMediaContactHistoryList.Count;
                        }
                        break;
                    }

                    msgIndex++;
                }
            }
            return firstPrivateMessage;
        }       
    }
}
