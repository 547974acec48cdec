/*
 * Describes a work item as an Entity subclass for data-contract transport. Status, handler, dates
 * and notes are plain values, while the main entity and the checklist are held by reference.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.Serialization;


namespace VelviVia.Entities
{
    /// <summary>
    /// This Task is VelviVia.Entities.Task; with System.Threading.Tasks imported, a bare
    /// "Task" elsewhere can become ambiguous.
    /// </summary>
    [DataContract]
    public class Task : Entity
    {
        [DataMember(Order = 0)]
        public string ActionCode { get; set; }

        [DataMember(Order = 0)]
        public string Handler { get; set; }

        [DataMember(Order = 0)]
        public string Status { get; set; }
        

        [DataMember(Order = 0)]
        public string Result { get; set; }
        

        [DataMember(Order = 0)]
        public DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// DueDate is a non-nullable DateTime as well, so "no due date" can only show up as a value
        /// such as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DueDate { get; set; }

        [DataMember(Order = 0)]
        public string Subject { get; set; }

        [DataMember(Order = 0)]
        public string Notes { get; set; }

        /// <summary>
        /// MainEntity is declared as Entity, so a derived instance serializes only if its runtime
        /// type is known to the serializer.
        /// </summary>
        [DataMember(Order = 0)]
        public Entity MainEntity { get; set; }

        [DataMember(Order = 0)]
        public Checklist Checklist { get; set; }
    }
}
