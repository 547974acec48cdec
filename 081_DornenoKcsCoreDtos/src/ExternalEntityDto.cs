using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// External Entity class.
    /// </summary>
    public class ExternalEntityDto : BaseDto
    {
        /// <summary>
        /// Object ID.
        /// </summary>
        public string ObjectId;

        /// <summary>
        /// Object content type.
        /// </summary>
        public string ObjectContentType;

        /// <summary>
        /// A list of external properties that belong to external entity.
        /// </summary>
        public List<ExternalPropertyDto> PropertyList = new List<ExternalPropertyDto>();
    }
}
