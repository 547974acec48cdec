/*
 * Describes a meeting with its forum, chairman, times, location, attendance, publication and
 * confidentiality, as a serializable Entity. Topic points back to a Meeting.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class Meeting : Entity
    {
        [DataMember(Order = 0)]
        public string Forum { get; set; }

        /// <summary>
        /// MeetingDate, StartTime and EndTime are separate DateTime values. Nothing here checks
        /// that they agree or that the end comes after the start.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime MeetingDate { get; set; }

        [DataMember(Order = 0)]
        public string Chairman { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartTime { get; set; }      
        
        [DataMember(Order = 0)]
        public DateTime EndTime { get; set; }

        [DataMember(Order = 0)]
        public string Location { get; set; }

        /// <summary>
        /// Invited, Present and Absent are single strings, not lists, so any list of names is
        /// carried as one text value.
        /// </summary>
        [DataMember(Order = 0)]
        public string Invited { get; set; }   

        [DataMember(Order = 0)]
        public string Present { get; set; }

        [DataMember(Order = 0)]
        public string Absent { get; set; }
    
        [DataMember(Order = 0)]
        public string Title { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string PublicationMedium { get; set; }

        [DataMember(Order = 0)]
        public DateTime PublicationDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime ExpirationDate { get; set; }

        [DataMember(Order = 0)]
        public string Confidentiality { get; set; }

        /// <summary>
        /// Order 1 places Secretary after all Order 0 members in the serialized element.
        /// </summary>
        [DataMember(Order = 1)]
        public string Secretary { get; set; }
    }
}
