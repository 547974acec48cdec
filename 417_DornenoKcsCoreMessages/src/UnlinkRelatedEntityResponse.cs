/*
 * Reply adding nothing to ActionResponse, so only Result and ErrorMessage carry its outcome.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class UnlinkRelatedEntityResponse : ActionResponse
    {
        public UnlinkRelatedEntityResponse()
        {
        }
    }
}
