using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">Base class for the value of an extended property</para>
    /// </summary>
    [DataContract]
    [KnownType(typeof(ExtendedPropertyStringValue))]
    [KnownType(typeof(ExtendedPropertyIntegerValue))]
    [KnownType(typeof(ExtendedPropertyDateTimeValue))]
    [KnownType(typeof(ExtendedPropertyBooleanValue))]
    [KnownType(typeof(ExtendedPropertyDoubleValue))]
    public class ExtendedPropertyValue
    {
        /// <summary>
        /// Base type for a typed value. Subtypes must stay listed as known types here and on
        /// Entity.
        /// </summary>
        [DataMember(Order = 0)]
        public string Name { get; set; }
    }
}
