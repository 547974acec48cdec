/*
 * Defines a kind of case: its owner, department, process and the status and result values allowed
 * for it, as a serializable Entity.
 */
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class CaseType : Entity
    {
        [DataMember(Order = 0)]
        public string CaseTypeID { get; set; }
        [DataMember(Order = 0)]
        public string Department { get; set; }
        [DataMember(Order = 0)]
        public string Description { get; set; }
        [DataMember(Order = 0)]
        public string Owner { get; set; }
        [DataMember(Order = 0)]
        public string ProcessID { get; set; }
        /// <summary>
        /// Statusses and Results are arrays of plain strings. An array that is never assigned stays
        /// null.
        /// </summary>
        [DataMember(Order = 0)]
        public string[] Statusses { get; set; }
        [DataMember(Order = 0)]
        public string[] Results { get; set; }
        /// <summary>
        /// With EmitDefaultValue false, a value of false is left out of the output and reads back
        /// as false, so the flag only appears when it is true.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public bool ManualWorkflow { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public bool HandlerRoleSpecified { get; set; }
    }
}
