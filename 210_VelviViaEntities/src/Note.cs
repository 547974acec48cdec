/*
 * A dated, typed text note with a Guid key and author name. It is a standalone data contract used
 * for Entity.Comments, not an Entity.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class Note
    {
        [DataMember(Order = 0)]
        public NoteType NoteType { get; set; }

        [DataMember(Order = 0)]
        public DateTime Date { get; set; }

        /// <summary>
        /// Key is a Guid value, and an unassigned Guid is Guid.Empty.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid Key { get; set; }

        [DataMember(Order = 0)]
        public string UserName { get; set; }

        [DataMember(Order = 0)]
        public string Text { get; set; }
    }
}
