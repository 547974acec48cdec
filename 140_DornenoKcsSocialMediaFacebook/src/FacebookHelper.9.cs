using System;


namespace Dorneno.Kcs.SocialMedia.Facebook
{
    internal partial class FacebookHelper : IDisposable
    {
        /// <summary>
        /// Returns empty when the node is null, has no data, or every entry is the page itself.
        /// </summary>
        private string GetUserIdFromSenderNode(dynamic senderNode)
        {
            string senderUserId = string.Empty;

            try
            {
                if ((senderNode) != null && (((senderNode).data) != null))
                {
                    foreach (var node in ((senderNode).data))
                    {
                        // Convert.ToString handles a null or non-string id before comparing; the
                        // page's own id is skipped, so the first other participant wins.
                        if (Convert.ToString((node).id) != _facebookSetting.PageId)
                        {
                            senderUserId = (node).id;
                            return senderUserId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only; the caller still gets an empty result.
                _logger.Error(ex);
            }

            return senderUserId;
        }
    }
}
