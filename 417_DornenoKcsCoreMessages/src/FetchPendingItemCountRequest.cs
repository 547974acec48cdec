/*
 * Request with no fields of its own; the type plus the base Message properties carry the whole
 * request.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchPendingItemCountRequest : Message
    {
        public FetchPendingItemCountRequest()
        {

        }
    }
}
