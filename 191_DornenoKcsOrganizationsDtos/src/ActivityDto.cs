/*
 * Groups a numbered activity record with its dates, activity entries and trade names. Both lists
 * start empty, so items can be added without a null check.
 */
namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     Detail data of a Activity.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class ActivityDto : BaseDto
    {
        public List<ActivityDetailsDto> ActivitiesDto = new List<ActivityDetailsDto>();

        /// <summary>
        /// An unset date stays at DateTime.MinValue.
        /// </summary>
        public DateTime DateContinuation;

        public DateTime DateEnded;

        public DateTime DateRequest;

        public int Number;

        public List<TradeNameDto> TradeNamesDtos = new List<TradeNameDto>();
    }
}
