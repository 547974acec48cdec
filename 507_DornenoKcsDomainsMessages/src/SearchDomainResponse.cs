using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Domains.Messages
{
    [Serializable]
    public class SearchDomainResponse : Message
    {
        public SearchDomainResponse()
        {
        }
    }
}
