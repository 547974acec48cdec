/*
 * Carries one activity entry as plain public fields: a numeric code, a description and a
 * main-activity flag.
 */
namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     Detail data of a Activity.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class ActivityDetailsDto : BaseDto
    {
        public int ActivityCode;

        public string Description;

        /// <summary>
        /// Defaults to false when unset.
        /// </summary>
        public bool MainActivity;
    }
}
