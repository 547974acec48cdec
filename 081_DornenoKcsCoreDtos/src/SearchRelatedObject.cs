using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the SearchRelatedObject class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SearchRelatedObject
    {
        /// <summary>
        /// ID of the object which is found.
        /// </summary>
        public string ObjectId { get; set; }

        /// <summary>
        /// Object source of the object which is found.
        /// </summary>
        public string ObjectSource { get; set; }

        /// <summary>
        /// Type of the object which is found.
        /// </summary>
        public string ObjectType { get; set; }

        /// <summary>
        /// Extended id like id of actions of a case.
        /// </summary>
        public string ExtendedId { get; set; }
    }
}
