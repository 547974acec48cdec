/*
 * Requests a prefetch of a person by pairing a field name in SearchField with a value in
 * SearchValue. The class is tagged as a Person Prefetch message.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Person, MessageActionType.Prefetch)]
    public class PrefetchPersonRequest : Message
    {
        public string SearchField { get; set; }

        public string SearchValue { get; set; }
    }
}
