using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System;

namespace Dorneno.Kcs.SocialMedia.Messages
{
    /// <summary>
    /// This class represent the response message for statistic request.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class FetchStatisticResponse : Message
    {
        /// <summary>
        /// Dto represnts the statistic detail for in progress socialmedia by me.
        /// </summary>
        public StatisticDto InProgressSocialMediaByMe { get; set; }

        /// <summary>
        /// Dto represents the statisctic detail for in progress social media by department
        /// </summary>
        public StatisticDto InProgressSocialMediaByDepartment { get; set; }
    }
}
