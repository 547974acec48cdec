using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">Boolean (true or false) value of the extended property</para>
    /// </summary>
    [DataContract]
    public class ExtendedPropertyBooleanValue : ExtendedPropertyValue
    {
        /// <summary>
        /// False and unset look the same on the wire.
        /// </summary>
        [DataMember(Order = 0)]
        public bool Value { get; set; }
    }
}
