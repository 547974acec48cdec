using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// The rule class.
    /// </summary>
    public class RuleDto
    {
        /// <summary>
        /// Rule ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Rule title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Rule description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// A value indicating whether the rule is enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Rule criteria.
        /// </summary>
        public List<RuleCriteriaDto> Criteria { get; set; }

        /// <summary>
        /// Rule actions.
        /// </summary>
        public List<RuleActionDto> Actions { get; set; }

        /// <summary>
        /// Rule order.
        /// </summary>
        public int Order { get; set; }
    }
}
