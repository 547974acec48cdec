/*
 * Request carrying three free-form string filters for entity statistics; nothing here checks or
 * requires any of them.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class FetchEntityStatisticRequest : Message
    {
        public string FilterBy { get; set; }

        public string FilterOption { get; set; }

        public string Condition { get; set; }
    }
}
