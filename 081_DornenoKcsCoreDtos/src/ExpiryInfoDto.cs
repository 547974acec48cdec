using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This class is used to represent the expiry information.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class ExpiryInfoDto : BaseDto
    {
        /// <summary>
        /// The total number of days that this license is valid.
        /// </summary>
        public int TotalDays;

        /// <summary>
        /// The date that this license was issued.
        /// </summary>
        public DateTime StartDate;

        /// <summary>
        /// The date that this license expires.
        /// </summary>
        public DateTime EndDate;
    }
}
