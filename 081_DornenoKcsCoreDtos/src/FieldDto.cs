namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the Field class.
    /// </summary>
    public class FieldDto
    {
        /// <summary>
        /// Field ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Related field ID.
        /// </summary>
        public string RelatedFieldId { get; set; }

        /// <summary>
        /// Field title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Field tooltip.
        /// </summary>
        public string TooltipText { get; set; }

        /// <summary>
        /// Field data type.
        /// </summary>
        public FieldDataType DataType { get; set; }

        /// <summary>
        /// Field list ID.
        /// </summary>
        public string FieldListId { get; set; }

        /// <summary>
        /// Field list it relates to.
        /// </summary>
        public FieldListDto FieldList { get; set; }

        /// <summary>
        /// Data type rule.
        /// </summary>
        public string DataTypeRule { get; set; }

        /// <summary>
        /// A value indicating whether the field is required.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// A value indicating whether the field is visible.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// A value indicating whether the field is common - applicable for all cases.
        /// </summary>
        public bool Common { get; set; }

        /// <summary>
        /// Field order.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// A value indicating whether the field is system field.
        /// </summary>
        public bool System { get; set; }

        /// <summary>
        /// Field width.
        /// </summary>
        public string Width { get; set; }
    }
}
