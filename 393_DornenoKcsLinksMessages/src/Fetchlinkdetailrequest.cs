using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    /// <summary>
    /// Adds no members, so the type name alone identifies this request as a link fetch.
    /// </summary>
    [Serializable]
    public class FetchLinkDetailRequest : FetchDetailRequest
    {
        #region Init

        public FetchLinkDetailRequest()
        {
        }

        #endregion
    }
}
