/*
 * Holds mail and document fields for one item: three addresses, a subject, four dates, body text,
 * attachment names, a property bag and flags.
 */
using System;
using System.Collections.Generic;

namespace JoinNow.Entities
{
    public class JoinNowItemMetadata
    {
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string Email3 { get; set; }
        public string Subject1 { get; set; }
        /// <summary>
        /// A DateTime that is never set reads as DateTime.MinValue, so an unset date cannot be told
        /// apart from that value.
        /// </summary>
        public DateTime DocumentDate { get; set; }
        public DateTime ReceivedDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string BodyText { get; set; }
        public List<string> AttachmentNames { get; set; }
        public Dictionary<string, object> DocumentProperties { get; set; }
        public string Text10 { get; set; }
        public bool IsEmail { get; set; }
        public bool IsExplorer { get; set; }
        public bool IsSelected { get; set; }
        public string Text2 { get; set; }
    }
}
