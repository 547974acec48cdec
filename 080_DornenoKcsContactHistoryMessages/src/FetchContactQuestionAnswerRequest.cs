/*
 * Serializable Message subtype with no payload of its own; it carries only what its Message base
 * defines.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class FetchContactQuestionAnswerRequest : Message
    {
        public FetchContactQuestionAnswerRequest() { }
    }
}
