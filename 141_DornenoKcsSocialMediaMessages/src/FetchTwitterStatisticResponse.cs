/*
 * Holds one EntityStatisticDto for Twitter, matching the Facebook and WhatsApp statistic responses
 * in shape.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class FetchTwitterStatisticResponse : Message
    {
        public EntityStatisticDto TwitterStatisticDto { get; set; }
    }
}
