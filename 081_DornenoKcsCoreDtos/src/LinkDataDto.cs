using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// The pseudo link.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class LinkDataDto : BaseDto
    {
        /// <summary>
        /// The target Id.
        /// </summary>
        public string TargetId;

        /// <summary>
        /// The target type.
        /// </summary>
        public string TargetType;

        /// <summary>
        /// The target source.
        /// </summary>
        public string TargetSource;

        /// <summary>
        /// The target detail.
        /// </summary>
        public string TargetDetail;

        /// <summary>
        /// The Created date.
        /// </summary>
        public DateTime CreatedOn;

        /// <summary>
        /// The Created User ID.
        /// </summary>
        public string CreatedById;

        /// <summary>
        /// The source Id.
        /// </summary>
        public string SourceId;
    }
}
