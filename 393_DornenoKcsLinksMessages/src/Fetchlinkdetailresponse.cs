/*
 * Link fetch-detail response that adds nothing to its base but a parameterless constructor.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class FetchLinkDetailResponse : FetchDetailResponse
    {
        #region Init

        public FetchLinkDetailResponse()
        {
        }

        #endregion
    }
}
