/*
 * Serializable FetchDetailRequest subtype that adds nothing beyond its base and a parameterless
 * constructor.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class FetchContactHistoryDetailRequest : FetchDetailRequest
    {
        public FetchContactHistoryDetailRequest() { }
    }
}
