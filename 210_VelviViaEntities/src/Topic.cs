/*
 * Describes an agenda topic with its sequence number and letter, type, subject, conclusion and
 * times, as a serializable Entity. Each topic carries its Meeting.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class Topic : Entity
    {
        /// <summary>
        /// The sequence is split into an int number and a string letter, so both are needed to tell
        /// apart topics that share a number.
        /// </summary>
        [DataMember(Order = 0)]
        public int SequenceNumber { get; set; }

        [DataMember(Order = 0)]
        public string SequenceLetter { get; set; }

        [DataMember(Order = 0)]
        public string Type { get; set; }

        [DataMember(Order = 0)]
        public string Subject { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string Conclusion { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartTime { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// The Meeting is a full object serialized inline with each topic.
        /// </summary>
        [DataMember(Order = 0)]
        public Meeting Meeting { get; set; }
    }
}
