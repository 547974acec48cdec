using System.Collections.Generic;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">Checklist defines a set checks to be used for checklist document merging.</para>
    /// </summary>
    public class Checklist
    {
        /// <summary>Gets or sets checklists name mark. The mark is used for all generated fields on the case for this checklist.</summary>
        public string Name { get; set; }
        /// <summary>Gets or sets checklists description.</summary>
        public string Description { get; set; }
        /// <summary>Gets or sets list of checks.</summary>
        public List<Check> Checks { get; set; }
    }
}
