using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">Integer value of the extended property</para>
    /// </summary>
    [DataContract]
    public class ExtendedPropertyIntegerValue : ExtendedPropertyValue
    {
        /// <summary>
        /// Sent as 0 when unset, so zero cannot be told apart from missing.
        /// </summary>
        [DataMember(Order = 0)]
        public int Value { get; set; }
    }
}
