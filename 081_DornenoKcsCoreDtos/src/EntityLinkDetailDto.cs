using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the EntityLinkDetail class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class EntityLinkDetailDto : BaseDto
    {
        /// <summary>
        /// The object Id.
        /// </summary>
        public string ObjectId;

        /// <summary>
        /// The object content type.
        /// </summary>
        public string ObjectContentType;

        /// <summary>
        /// Used in search results to retrieve object items (BaseDto) from jsonObject.
        /// </summary>
        public BaseDto ObjectItem;

        /// <summary>
        /// The object data.
        /// </summary>
        public string ObjectData;

        /// <summary>
        /// A value indicating whether the object is important.
        /// </summary>
        public bool IsImportant;
    }
}
