using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// Used to send data for fetching statistics.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class FetchStatisticRequest : Message
    {
    }
}
