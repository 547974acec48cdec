namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// The rule criteria class.
    /// </summary>
    public class RuleCriteriaDto
    {
        /// <summary>
        /// Rule criteria ID.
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
        /// Criteria type.
        /// </summary>
        public RuleCriteriaType Type { get; set; }

        /// <summary>
        /// Criteria value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Rule ID.
        /// </summary>
        public string RuleId { get; set; }

        /// <summary>
        /// Is and.
        /// </summary>
        public bool IsAnd { get; set; }
    }
}
