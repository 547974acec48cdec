using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the Field List class.
    /// </summary>
    public class FieldListDto
    {
        /// <summary>
        /// Field list ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Field list title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Field list description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Field list entries.
        /// </summary>
        public List<FieldListEntryDto> Entries { get; set; }

        /// <summary>
        /// A value indicating whether the field list is system list.
        /// </summary>
        public bool System { get; set; }

        /// <summary>
        /// A value indicating whether the field list is a filter list.
        /// </summary>
        public bool Filter { get; set; }

        /// <summary>
        /// A value indicating whether the field list is an internal list.
        /// </summary>
        public bool Internal { get; set; }
    }
}
