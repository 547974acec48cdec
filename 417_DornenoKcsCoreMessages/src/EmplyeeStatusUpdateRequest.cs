/*
 * Request with no fields of its own; its type plus the base Message properties carry the meaning.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class EmplyeeStatusUpdateRequest:Message
    {
        public EmplyeeStatusUpdateRequest()
        {

        }
    }
}
