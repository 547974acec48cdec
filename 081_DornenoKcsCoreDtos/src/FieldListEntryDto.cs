namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the Field List Entry class.
    /// </summary>
    public class FieldListEntryDto
    {
        /// <summary>
        /// Field list entry ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Field list entry's field list ID.
        /// </summary>
        public string FieldListId { get; set; }

        /// <summary>
        /// Field list entry title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Field list entry key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Field list entry value.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Field list order.
        /// </summary>
        public int Order { get; set; }
    }
}
