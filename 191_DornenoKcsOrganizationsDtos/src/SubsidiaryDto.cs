/*
 * Describes a subsidiary with a number, request and end dates, a main-subsidiary flag, and lists
 * of activity entries and trade names. Both lists start empty rather than null.
 */
namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     This class is used to hold data for the SubsidiaryDto.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SubsidiaryDto : BaseDto
    {
        public List<ActivityDetailsDto> SocialActivities = new List<ActivityDetailsDto>();

        public DateTime EndDate;

        public bool MainSubsidiary;

        /// <summary>
        /// A string here, unlike the int Number of ActivityDto.
        /// </summary>
        public string Number;

        public DateTime RequestDate;

        public List<TradeNameDto> TradeNames = new List<TradeNameDto>();
    }
}
