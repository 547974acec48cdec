using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Class for SortEntity
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SortPropertyItemDto : BaseDto
    {
        /// <summary>
        /// The property full qualified name.
        /// </summary>
        public string FullyQualifiedName;

        /// <summary>
        /// The display name.
        /// </summary>
        public string DisplayName;

        /// <summary>
        /// Whether its included in sort or not.
        /// </summary>
        public bool IsIncluded;

        /// <summary>
        /// Whether its included in desceding sort i.e. IsIncluded.
        /// </summary>
        public bool IsDescending;

        /// <summary>
        /// Order property
        /// </summary>
        public int Order;
    }

    /// <summary>
    /// This is the SortEntity class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class SortEntityDto : BaseDto 
    {
        /// <summary>
        /// The Qualified name of the entity.
        /// </summary>
        public string FullyQualifiedName;

        /// <summary>
        /// SortPropertyItem 
        /// </summary>
        public List<SortPropertyItemDto> PropertyList = new List<SortPropertyItemDto>();
    }
}
