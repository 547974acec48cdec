namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">Check used for checklist document merging.</para>
    /// </summary>
    public class Check
    {
        /// <summary>Gets or sets the check question.</summary>
        public string Question { get; set; }
        /// <summary>Gets or sets check answer.</summary>
        public bool Answer { get; set; }
        /// <summary>Gets or sets a value that indicates if the check is automatic.</summary>
        public bool Automatic { get; set; }
        /// <summary>Gets or sets DornenoUniqueId.</summary>
        public string DornenoUniqueId { get; set; }
    }
}
