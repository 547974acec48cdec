using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    /// <summary>
    /// Plain search, kept separate from the full-text request.
    /// </summary>
    [Serializable]
    public class SearchDomainRequest : Message
    {
        public SearchDomainRequest()
        {
        }
    }
}
