using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// A custom field stored with the additional info of a case.
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class AdditionalInfoFieldusDto
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name;

        /// <summary>
        /// Value
        /// </summary>
        public string Value;
    }
    /// <summary>
    /// Class StatusDto
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class StatusDto : BaseDto
    {
        /// <summary>
        /// The date at which the status was set.
        /// </summary>
        public DateTime DateSet;

        /// <summary>
        /// The optional explanation of this status change.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Explanation;

        /// <summary>
        /// The type of the status: If multiple statuses are set for one case, the one with the highest display order is the current status.
        /// </summary>
        public string StatusTypeId;
    }
}
