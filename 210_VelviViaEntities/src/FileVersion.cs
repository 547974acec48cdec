/*
 * Describes one version of a file, with its creation date, version numbers and creator. It is a
 * standalone data contract listed in File.FileVersions, not an Entity.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">File version object</para>
    /// </summary>
    [DataContract]
    public class FileVersion
    {
        [DataMember(Order = 0)]
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Major and minor numbers are separate ints. This class does not enforce any ordering or
        /// range on them.
        /// </summary>
        [DataMember(Order = 0)]
        public int VersionNumber { get; set; }

        [DataMember(Order = 0)]
        public int MinorFileVersionNumber { get; set; }

        [DataMember(Order = 0)]
        public string CreatedBy { get; set; }
    }
}
