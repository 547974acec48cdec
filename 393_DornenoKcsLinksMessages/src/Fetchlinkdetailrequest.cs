using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    /// <summary>
    /// A link fetch, with the links listed beside the one asked for.
    /// </summary>
    [Serializable]
    public class FetchLinkDetailRequest : FetchDetailRequest
    {
        #region Init

        public FetchLinkDetailRequest()
        {
        }

        #endregion

        public System.Collections.Generic.List<Dorneno.Kcs.Links.Dtos.LinkDto> LinkDtoList { get; set; }
    }
}
