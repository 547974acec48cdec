using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">System.DateTime value of the extended property</para>
    /// </summary>
    [DataContract]
    public class ExtendedPropertyDateTimeValue : ExtendedPropertyValue
    {
        /// <summary>
        /// Sent as DateTime.MinValue when unset.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime Value { get; set; }
    }
}
