// The integration admin's tables beside the message log that its services (021) use and the first
// commit declares nowhere: written from their callers, with the members they use.
using System.ComponentModel.DataAnnotations;

namespace Dorneno.Integrations.Models
{
    /// <summary>Links a message that created child messages to each child.</summary>
    public class MessageLogRel
    {
        [Key]
        public int Id { get; set; }
        public string ParentSessionID { get; set; }
        public string ChildSessionID { get; set; }
    }
}
