using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This class is used to represent a eForm.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class EFormDto : BaseDto
    {
        /// <summary>
        /// Id text of the object the eForm is related to.
        /// </summary>
        public string ObjectId;

        /// <summary>
        /// URL that specifies the location of the eForm.
        /// </summary>
        public string Url;

        /// <summary>
        /// Human readable description of the eForm.
        /// </summary>
        public string Description;

        /// <summary>
        /// The eForm level.
        /// </summary>
        public EFormLevel Level;

        /// <summary>
        /// Get or sets a value indicating whether the eForm is prefillable.
        /// </summary>
        public bool IsPrefillable;
    }
}
