namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// The rule action class.
    /// </summary>
    public class RuleActionDto
    {
        /// <summary>
        /// Rule action ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Field ID.
        /// </summary>
        public string FieldId { get; set; }

        /// <summary>
        /// Field.
        /// </summary>
        public FieldDto Field { get; set; }

        /// <summary>
        /// Field name.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Action type.
        /// </summary>
        public RuleActionType Type { get; set; }

        /// <summary>
        /// Action value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Rule ID.
        /// </summary>
        public string RuleId { get; set; }
    }
}
