using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">String value of the extended property</para>
    /// </summary>
    [DataContract]
    public class ExtendedPropertyStringValue : ExtendedPropertyValue
    {
        /// <summary>
        /// Left out of nothing: a null string is still sent as a nil element.
        /// </summary>
        [DataMember(Order = 0)]
        public string Value { get; set; }
    }
}
