/*
 * A detail request that adds no members to FetchDetailRequest. Its Domain attribute ties it to
 * EntityFqdn.Faqs with the Query action.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Faqs, MessageActionType.Query)]
    public class FetchFaqDetailRequest : FetchDetailRequest
    {
        public FetchFaqDetailRequest()
        {
        }
    }
}
