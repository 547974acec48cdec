using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Field group class.
    /// </summary>
    public class FieldGroupDto
    {
        /// <summary>
        /// Field group ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Field group title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Field group tooltip.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Field group layout.
        /// </summary>
        public FieldGroupLayout Layout { get; set; }

        /// <summary>
        /// List of field belonged to this field group.
        /// </summary>
        public List<FieldDto> Fields { get; set; }

        /// <summary>
        /// A value indicating whether the field is system field.
        /// </summary>
        public bool System { get; set; }

        /// <summary>
        /// Display order.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// A value indicating whether it is visible.
        /// </summary>
        public bool Visible { get; set; }
    }
}
