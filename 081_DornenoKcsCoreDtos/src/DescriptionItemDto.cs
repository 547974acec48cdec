using Dorneno.Kcs.Core;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the DescriptionItem class.
    /// </summary>
    public class DescriptionItemDto : BaseDto
    {
        /// <summary>
        /// The title.
        /// </summary>
        public string Title;

        /// <summary>
        /// The type.
        /// </summary>
        public string Type;

        /// <summary>
        /// Related object.
        /// </summary>
        public BaseDto RelatedObject;
    }
}
