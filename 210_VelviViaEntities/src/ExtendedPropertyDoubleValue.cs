using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">Double value of the extended property</para>
    /// </summary>
    [DataContract]
    public class ExtendedPropertyDoubleValue : ExtendedPropertyValue
    {
        /// <summary>
        /// Sent as 0.0 when unset, with no marker for a missing value.
        /// </summary>
        [DataMember(Order = 0)]
        public double Value { get; set; }
    }
}
