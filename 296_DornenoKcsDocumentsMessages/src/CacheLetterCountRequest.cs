/*
 * Holds one flag, CalledFromStartup, and declares no base type and no Serializable attribute.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Documents.Messages
{
    [NoTransaction]
    [NoAuthenticationRequired]
    public class CacheLetterCountRequest
    {
        public bool CalledFromStartup { get; set; }
    }
}
