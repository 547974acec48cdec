/*
 * Empty reply to the bulk reply request, carrying only what its ActionResponse base class holds.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class BulkReplyMessageResponse : ActionResponse
    {

    }

}
