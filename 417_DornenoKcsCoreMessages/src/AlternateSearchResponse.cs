/*
 * Reply that wraps another Message in a property backed by a plain field. The wrapped message
 * stays null until a handler assigns it.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class AlternateSearchResponse : Message
    {
        Message alternateRequestMessage;
        public AlternateSearchResponse()
        {
        }

        public Message AlternateRequestMessage
        {
            get { return alternateRequestMessage; }
            set { alternateRequestMessage = value; }
        }
    }
}
