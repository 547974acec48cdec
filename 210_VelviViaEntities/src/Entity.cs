/*
 * Base data contract shared by every entity: audit fields, archive and delete flags, XML payload
 * and schema, identifiers, comments, location and extended properties. The KnownType list lets
 * DataContractSerializer resolve subtypes wherever Entity or ExtendedPropertyValue is declared,
 * such as a typed value inside ExtendedProperties. Derived classes are written after these
 * members, and within each level members are ordered by Order and then by name.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    /// <summary>
    /// <para xml:lang="en">Base class for connect entities</para>
    /// </summary>
    /// 
    [DataContract]
    // Disable warning for indirectly hidden Entity1 constructor:
    #pragma warning disable 1591
    [KnownType(typeof(ExtendedPropertyValue))]
    [KnownType(typeof(ExtendedPropertyBooleanValue))]
    [KnownType(typeof(ExtendedPropertyDateTimeValue))]
    [KnownType(typeof(ExtendedPropertyIntegerValue))]
    [KnownType(typeof(ExtendedPropertyStringValue))]
    [KnownType(typeof(ExtendedPropertyDoubleValue))]
    [KnownType(typeof(Case))]
    [KnownType(typeof(CaseType))]
    [KnownType(typeof(Company))]
    [KnownType(typeof(Entities.Government.CompanyNHR))]
    [KnownType(typeof(Document))]
    [KnownType(typeof(CaseDocument))]
    [KnownType(typeof(File))]
    [KnownType(typeof(Folder))]
    [KnownType(typeof(Person))]
    [KnownType(typeof(Entities.Government.Citizen))]
    [KnownType(typeof(MailingCode))]
    [KnownType(typeof(Meeting))]
    [KnownType(typeof(Topic))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(CaseDecision))]
    [KnownType(typeof(Entities.Government.BAGObject))]
    #pragma warning restore 1591
    public class Entity
    {
        /// <summary>
        /// The field initializer runs only when the class is constructed in code.
        /// DataContractSerializer creates objects without running initializers, so a deserialized
        /// entity with no Identifier element holds null.
        /// </summary>
        private string m_sIdentifier = String.Empty;

        [DataMember(Order = 0)]
        public string CreatedBy { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateCreated { get; set; }

        [DataMember(Order = 0)]
        public int DornenoSequence { get; set; }

        [DataMember(Order = 0)]
        public string DornenoUniqueID { get; set; }

        /// <summary>
        /// Each item may be any of the typed ExtendedPropertyValue subclasses. This list has no
        /// default, so it is null until assigned.
        /// </summary>
        [DataMember(Order = 0)]
        public List<ExtendedPropertyValue> ExtendedProperties { get; set; }

        [DataMember(Order = 0)]
        public bool IsArchived { get; set; }

        [DataMember(Order = 0)]
        public bool IsProcessed { get; set; }

        [DataMember(Order = 0)]
        public DateTime LastModifiedDate { get; set; }

        [DataMember(Order = 0)]
        public bool MayDelete { get; set; }

        [DataMember(Order = 0)]
        public bool MayUpdate { get; set; }

        [DataMember(Order = 0)]
        public string XmlData { get; set; }

        [DataMember(Order = 0)]
        public string XmlDataXsdSchema { get; set; }

        [DataMember(Order = 0)]
        public string XmlDataXslFileName { get; set; }

        [DataMember(Order = 0)]
        public string ExternalId { get; set; }

        [DataMember(Order = 0)]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// Identifier is a plain wrapper over m_sIdentifier, with no checks on get or set.
        /// </summary>
        [DataMember(Order = 0)]
        public string Identifier
        {
            get
            {
                return m_sIdentifier;
            }
            set
            {
                m_sIdentifier = value;
            }
        }

        private string m_sCollectionIdentifier;
        /// <summary>
        /// Unlike Identifier, this backing field has no initializer, so it starts as null.
        /// </summary>
        [DataMember(Order = 0)]
        public string CollectionIdentifier
        {
            get
            {
                return m_sCollectionIdentifier;
            }
            set
            {
                m_sCollectionIdentifier = value;
            }
        }

        [DataMember(Order = 0)]
        public string EntityUrl { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a null string is left out of the output.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public string ExternalIdentifierType { get; set; }

        /// <summary>
        /// Order 1 puts Comments after every Order 0 member of Entity. A null list is left out of
        /// the output.
        /// </summary>
        [DataMember(IsRequired = false,EmitDefaultValue = false, Order = 1)]
        public List<Note> Comments { get; set; }

        /// <summary>
        /// A false value is left out of the output and reads back as false.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public bool Deleted { get; set; }

        /// <summary>
        /// DeletedOn equal to DateTime.MinValue counts as the default, so it is left out of the
        /// output.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public DateTime DeletedOn { get; set; }

        /// <summary>
        /// A coordinate of exactly 0.0 is the default and is left out of the output. It reads back
        /// as 0.0, just like an unset value.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public double LocationLatitude { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public double LocationLongitude { get; set; }
    }
}
