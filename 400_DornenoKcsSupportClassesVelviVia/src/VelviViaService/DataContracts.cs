// Data contracts of the VelviVia entity service client (VelviViaService), as the service reference
// generates them from the service's entities (VelviVia.Entities, part 210): same contract names, namespaces and members.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService
{
    [DataContract(Name = "Case", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Case : Entity
    {
        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public DateTime DestructionDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        [DataMember(Order = 0)]
        public string Handler { get; set; }

        [DataMember(Order = 0)]
        public string Mark { get; set; }

        [DataMember(Order = 0)]
        public string Result { get; set; }

        [DataMember(Order = 0)]
        public string Retention { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public string Status { get; set; }

        [DataMember(Order = 0)]
        public CaseType CaseType { get; set; }

        [DataMember(Order = 0)]
        public DateTime DesiredEndDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime MaximumEndDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime CorrectedMaximumEndDate { get; set; }

        [DataMember(Order = 0)]
        public string CaseNumber { get; set; }

        [DataMember(Order = 0)]
        public string Channel { get; set; }

        [DataMember(Order = 0)]
        public string IntakeID { get; set; }
    }

    [DataContract(Name = "CaseDecision", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class CaseDecision : Entity
    {
        [DataMember(Order = 0)]
        public Case Case { get; set; }

        [DataMember(Order = 0)]
        public string ExpiryReason { get; set; }

        [DataMember(Order = 0)]
        public DateTime ResponseDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateSent { get; set; }

        [DataMember(Order = 0)]
        public DateTime PublicationDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime Expires { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public string Remarks { get; set; }

        [DataMember(Order = 0)]
        public DateTime DecisionDate { get; set; }

        [DataMember(Order = 1)]
        public string DecisionType { get; set; }
    }

    [DataContract(Name = "CaseDocument", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class CaseDocument : Document
    {
        [DataMember(Order = 0)]
        public Case Case { get; set; }
    }

    [DataContract(Name = "CaseDecisionMetaData", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities.CaseMetaData")]
    public partial class CaseDecisionMetaData : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string GenericDescription { get; set; }

        [DataMember(Order = 0)]
        public int Category { get; set; }

        [DataMember(Order = 0)]
        public int ReactionTerm { get; set; }

        [DataMember(Order = 0)]
        public int Publish { get; set; }

        [DataMember(Order = 0)]
        public string PublicationText { get; set; }

        [DataMember(Order = 0)]
        public int PublicationTerm { get; set; }

        [DataMember(Order = 0)]
        public string Remark { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidUntil { get; set; }
    }

    [DataContract(Name = "CaseDocumentMetaData", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities.CaseMetaData")]
    public partial class CaseDocumentMetaData : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string GenericDescription { get; set; }

        [DataMember(Order = 0)]
        public string Confidentiality { get; set; }

        [DataMember(Order = 0)]
        public int Direction { get; set; }

        [DataMember(Order = 0)]
        public string ModelUrl { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidUntil { get; set; }

        [DataMember(Order = 0)]
        public string Remark { get; set; }
    }

    [DataContract(Name = "CaseType", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class CaseType : Entity
    {
        [DataMember(Order = 0)]
        public string CaseTypeID { get; set; }

        [DataMember(Order = 0)]
        public string Department { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string Owner { get; set; }

        [DataMember(Order = 0)]
        public string ProcessID { get; set; }

        [DataMember(Order = 0)]
        public string[] Statusses { get; set; }

        [DataMember(Order = 0)]
        public string[] Results { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public bool ManualWorkflow { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public bool HandlerRoleSpecified { get; set; }
    }

    [DataContract(Name = "Check", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Check : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string Question { get; set; }

        [DataMember]
        public bool Answer { get; set; }

        [DataMember]
        public bool Automatic { get; set; }

        [DataMember]
        public string DornenoUniqueId { get; set; }
    }

    [DataContract(Name = "Checklist", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Checklist : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<Check> Checks { get; set; }
    }

    [DataContract(Name = "Company", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [KnownType(typeof(CompanyNHR))]
    public partial class Company : Entity
    {
        [DataMember(Order = 0)]
        public string MailingCity { get; set; }

        [DataMember(Order = 0)]
        public string CompanyName { get; set; }

        [DataMember(Order = 0)]
        public DateTime AnnulmentDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EstablishmentDate { get; set; }

        [DataMember(Order = 0)]
        public string EmailAddress { get; set; }

        [DataMember(Order = 0)]
        public string FaxNumber { get; set; }

        [DataMember(Order = 0)]
        public string Identification { get; set; }

        [DataMember(Order = 0)]
        public string MailingStreetName { get; set; }

        [DataMember(Order = 0)]
        public string MailingHouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string MailingHouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string MailingHouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string PhoneNumber { get; set; }

        [DataMember(Order = 0)]
        public string MailingState { get; set; }

        [DataMember(Order = 0)]
        public string VisitingCity { get; set; }

        [DataMember(Order = 0)]
        public string VisitMailAddress { get; set; }

        [DataMember(Order = 0)]
        public string VisitState { get; set; }

        [DataMember(Order = 0)]
        public string VisitZipCode { get; set; }

        [DataMember(Order = 0)]
        public string Website { get; set; }

        [DataMember(Order = 0)]
        public string MailingZipCode { get; set; }

        [DataMember(Order = 0)]
        public string ChamberOfCommerceNumber { get; set; }

        [DataMember(Order = 0)]
        public string ChamberOfCommerceSubNumber { get; set; }

        [DataMember(Order = 0)]
        public string VisitingStreetName { get; set; }

        [DataMember(Order = 0)]
        public string VisitingHouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string VisitingHouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string VisitingHouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string VisitingState { get; set; }

        [DataMember(Order = 0)]
        public string VisitingZipCode { get; set; }

        [DataMember(Order = 0)]
        public string VisitingCountry { get; set; }

        [DataMember(Order = 0)]
        public string MailingCountry { get; set; }
    }

    [DataContract(Name = "Document", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [KnownType(typeof(CaseDocument))]
    public partial class Document : Entity
    {
        [DataMember(Order = 0)]
        public DateTime DateReceived { get; set; }

        [DataMember(Order = 0)]
        public DateTime DocumentDate { get; set; }

        [DataMember(Order = 0)]
        public string Mark { get; set; }

        [DataMember(Order = 0)]
        public string Subject { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateSent { get; set; }

        [DataMember(Order = 0)]
        public string ExternalReference { get; set; }

        [DataMember(Order = 0)]
        public string InternalReference { get; set; }

        [DataMember(Order = 0)]
        public string DocumentType { get; set; }

        [DataMember(Order = 0)]
        public string Source { get; set; }

        [DataMember(Order = 0)]
        public string Language { get; set; }

        [DataMember(Order = 0)]
        public string ForPublication { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public string Barcode { get; set; }
    }

    [DataContract(Name = "DocumentType", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class DocumentType : Entity
    {
        [DataMember(Order = 0)]
        public string DocumentId { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public int Direction { get; set; }

        [DataMember(Order = 0)]
        public string GenericDescription { get; set; }

        [DataMember(Order = 0)]
        public string Category { get; set; }

        [DataMember(Order = 0)]
        public string Catchword { get; set; }

        [DataMember(Order = 0)]
        public string Confidentiality { get; set; }

        [DataMember(Order = 0)]
        public string ModelUrl { get; set; }

        [DataMember(Order = 0)]
        public string Remark { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidUntil { get; set; }

        [DataMember(Order = 1)]
        public string MessageTypeCode { get; set; }

        [DataMember(Order = 1)]
        public string MessageText { get; set; }
    }

    [DataContract(Name = "Entity", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [KnownType(typeof(Case))]
    [KnownType(typeof(CaseDecision))]
    [KnownType(typeof(CaseType))]
    [KnownType(typeof(Company))]
    [KnownType(typeof(CompanyNHR))]
    [KnownType(typeof(Document))]
    [KnownType(typeof(CaseDocument))]
    [KnownType(typeof(DocumentType))]
    [KnownType(typeof(File))]
    [KnownType(typeof(Folder))]
    [KnownType(typeof(BAGObject))]
    [KnownType(typeof(MailingCode))]
    [KnownType(typeof(Meeting))]
    [KnownType(typeof(Person))]
    [KnownType(typeof(Citizen))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(Topic))]
    public partial class Entity : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember(Order = 0)]
        public string CreatedBy { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateCreated { get; set; }

        [DataMember(Order = 0)]
        public int DornenoSequence { get; set; }

        [DataMember(Order = 0)]
        public string DornenoUniqueID { get; set; }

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

        [DataMember(Order = 0)]
        public string Identifier { get; set; }

        [DataMember(Order = 0)]
        public string CollectionIdentifier { get; set; }

        [DataMember(Order = 0)]
        public string EntityUrl { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public string ExternalIdentifierType { get; set; }

        [DataMember(IsRequired = false,EmitDefaultValue = false, Order = 1)]
        public List<Note> Comments { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public bool Deleted { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public DateTime DeletedOn { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public double LocationLatitude { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public double LocationLongitude { get; set; }
    }

    [DataContract(Name = "EntityRelationType", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public enum EntityRelationType
    {
        [EnumMember] Default = 0,
        [EnumMember] CopyTo = 1,
        [EnumMember] Equivalent = 2,
        [EnumMember] SubEntity = 3,
        [EnumMember] AllCaseType = 4,
        [EnumMember] UnknownCaseType = 5,
        [EnumMember] MainCaseType = 6,
        [EnumMember] SubCaseType = 7,
        [EnumMember] FollowsUpCaseType = 8,
        [EnumMember] FollowedUpByCaseType = 9,
        [EnumMember] RelatedCaseType = 10,
        [EnumMember] SubFolder = 11,
        [EnumMember] MainFolder = 12,
    }

    [DataContract(Name = "ExtendedPropertyBooleanValue", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class ExtendedPropertyBooleanValue : ExtendedPropertyValue
    {
        [DataMember(Order = 0)]
        public bool Value { get; set; }
    }

    [DataContract(Name = "ExtendedPropertyDateTimeValue", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class ExtendedPropertyDateTimeValue : ExtendedPropertyValue
    {
        [DataMember(Order = 0)]
        public DateTime Value { get; set; }
    }

    [DataContract(Name = "ExtendedPropertyDoubleValue", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class ExtendedPropertyDoubleValue : ExtendedPropertyValue
    {
        [DataMember(Order = 0)]
        public double Value { get; set; }
    }

    [DataContract(Name = "ExtendedPropertyIntegerValue", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class ExtendedPropertyIntegerValue : ExtendedPropertyValue
    {
        [DataMember(Order = 0)]
        public int Value { get; set; }
    }

    [DataContract(Name = "ExtendedPropertyStringValue", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class ExtendedPropertyStringValue : ExtendedPropertyValue
    {
        [DataMember(Order = 0)]
        public string Value { get; set; }
    }

    [DataContract(Name = "ExtendedPropertyValue", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [KnownType(typeof(ExtendedPropertyBooleanValue))]
    [KnownType(typeof(ExtendedPropertyDateTimeValue))]
    [KnownType(typeof(ExtendedPropertyDoubleValue))]
    [KnownType(typeof(ExtendedPropertyIntegerValue))]
    [KnownType(typeof(ExtendedPropertyStringValue))]
    public partial class ExtendedPropertyValue : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember(Order = 0)]
        public string Name { get; set; }
    }

    [DataContract(Name = "File", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class File : Entity
    {
        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string FileName { get; set; }

        [DataMember(Order = 0)]
        public bool UseVersionManagement { get; set; }

        [DataMember(Order = 0)]
        public List<FileVersion> FileVersions { get; set; }

        [DataMember(Order = 0)]
        public string CollectionBookIdentifier { get; set; }

        [DataMember(Order = 0)]
        public string ParentCollectionIdentifier { get; set; }

        [DataMember(Order = 0)]
        public string ParentEntityType { get; set; }

        [DataMember(Order = 0)]
        public long FileSize { get; set; }

        [DataMember(Order = 0)]
        public string MimeType { get; set; }

        [DataMember(Order = 0)]
        public string MergeStatusDescription { get; set; }

        [DataMember(Order = 0)]
        public int MergeCompleted { get; set; }

        [DataMember(Order = 0)]
        public string DocumentTemplate { get; set; }
    }

    [DataContract(Name = "FileVersion", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class FileVersion : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateCreated { get; set; }

        [DataMember(Order = 0)]
        public int VersionNumber { get; set; }

        [DataMember(Order = 0)]
        public int MinorFileVersionNumber { get; set; }

        [DataMember(Order = 0)]
        public string CreatedBy { get; set; }
    }

    [DataContract(Name = "Folder", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Folder : Entity
    {
        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string FolderNumber { get; set; }

        [DataMember(Order = 0)]
        public DateTime ActiveFromDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime ActiveUntillDate { get; set; }

        [DataMember(Order = 0)]
        public string PhysicalLocation { get; set; }
    }

    [DataContract(Name = "BAGObject", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities.Government")]
    public partial class BAGObject : Entity
    {
        [DataMember(Order = 0)]
        public string Identification { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string MailAddress { get; set; }

        [DataMember(Order = 0)]
        public string StreetName { get; set; }

        [DataMember(Order = 0)]
        public string Zipcode { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string HouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string City { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        [DataMember(Order = 0)]
        public string ObjectType { get; set; }

        [DataMember(Order = 0)]
        public string Status { get; set; }

        [DataMember(Order = 0)]
        public string SourceDocumentNumber { get; set; }

        [DataMember(Order = 0)]
        public DateTime SourceDocumentDate { get; set; }

        [DataMember(Order = 0)]
        public string AddressIdentification { get; set; }

        [DataMember(Order = 0)]
        public string PublicSpaceIdentification { get; set; }

        [DataMember(Order = 0)]
        public string LocationRijksdriehoekCoordinates { get; set; }

        [DataMember(Order = 0)]
        public string LocationLatLong { get; set; }

        [DataMember(Order = 1)]
        public bool Subscribed { get; set; }
    }

    [DataContract(Name = "Citizen", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities.Government")]
    public partial class Citizen : Person
    {
        [DataMember(Order = 0)]
        public string VisitMunicipalityCode { get; set; }

        [DataMember(Order = 0)]
        public string FullFirstNames { get; set; }

        [DataMember(Order = 0)]
        public bool IsSecretAddress { get; set; }

        [DataMember(Order = 0)]
        public string SourceApplicationName { get; set; }

        [DataMember(Order = 0)]
        public string VisitCity { get; set; }

        [DataMember(Order = 0)]
        public string VisitCountry { get; set; }

        [DataMember(Order = 0)]
        public string VisitStreetName { get; set; }

        [DataMember(Order = 0)]
        public string VisitHouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string VisitHouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string VisitHouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string CitizenServiceNumber { get; set; }

        [DataMember(Order = 0)]
        public string FamilyName { get; set; }

        [DataMember(Order = 0)]
        public string AristocraticTitle { get; set; }

        [DataMember(Order = 0)]
        public string VisitState { get; set; }

        [DataMember(Order = 0)]
        public string VisitZipcode { get; set; }

        [DataMember(Order = 1)]
        public bool Subscribed { get; set; }
    }

    [DataContract(Name = "CompanyNHR", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities.Government")]
    public partial class CompanyNHR : Company
    {
        [DataMember(Order = 0)]
        public string StatutoryName { get; set; }

        [DataMember(Order = 0)]
        public string TaxNumber { get; set; }

        [DataMember(Order = 0)]
        public string RSIN { get; set; }

        [DataMember(Order = 0)]
        public string OrganisationNumber { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        [DataMember(Order = 1)]
        public bool Subscribed { get; set; }
    }

    [DataContract(Name = "MailingCode", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class MailingCode : Entity
    {
        [DataMember(Order = 0)]
        public string Name { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public bool Disable { get; set; }
    }

    [DataContract(Name = "Meeting", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Meeting : Entity
    {
        [DataMember(Order = 0)]
        public string Forum { get; set; }

        [DataMember(Order = 0)]
        public DateTime MeetingDate { get; set; }

        [DataMember(Order = 0)]
        public string Chairman { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartTime { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndTime { get; set; }

        [DataMember(Order = 0)]
        public string Location { get; set; }

        [DataMember(Order = 0)]
        public string Invited { get; set; }

        [DataMember(Order = 0)]
        public string Present { get; set; }

        [DataMember(Order = 0)]
        public string Absent { get; set; }

        [DataMember(Order = 0)]
        public string Title { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string PublicationMedium { get; set; }

        [DataMember(Order = 0)]
        public DateTime PublicationDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime ExpirationDate { get; set; }

        [DataMember(Order = 0)]
        public string Confidentiality { get; set; }

        [DataMember(Order = 1)]
        public string Secretary { get; set; }
    }

    [DataContract(Name = "Note", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Note : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember(Order = 0)]
        public NoteType NoteType { get; set; }

        [DataMember(Order = 0)]
        public DateTime Date { get; set; }

        [DataMember(Order = 0)]
        public Guid Key { get; set; }

        [DataMember(Order = 0)]
        public string UserName { get; set; }

        [DataMember(Order = 0)]
        public string Text { get; set; }
    }

    [DataContract(Name = "NoteType", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public enum NoteType
    {
        [EnumMember] SystemEvent = 0,
        [EnumMember] Text = 1,
    }

    [DataContract(Name = "Person", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [KnownType(typeof(Citizen))]
    public partial class Person : Entity
    {
        [DataMember(Order = 0)]
        public DateTime DateOfBirth { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateOfDeath { get; set; }

        [DataMember(Order = 0)]
        public string EmailAddress { get; set; }

        [DataMember(Order = 0)]
        public string FaxNumber { get; set; }

        [DataMember(Order = 0)]
        public string FirstName { get; set; }

        [DataMember(Order = 0)]
        public string Identification { get; set; }

        [DataMember(Order = 0)]
        public string Initials { get; set; }

        [DataMember(Order = 0)]
        public string LastName { get; set; }

        [DataMember(Order = 0)]
        public string MobilePhoneNumber { get; set; }

        [DataMember(Order = 0)]
        public string PhoneNumber { get; set; }

        [DataMember(Order = 0)]
        public string Prefix { get; set; }

        [DataMember(Order = 0)]
        public string Salutation { get; set; }

        [DataMember(Order = 0)]
        public string Sex { get; set; }

        [DataMember(Order = 0)]
        public string Title { get; set; }

        [DataMember(Order = 0)]
        public string Website { get; set; }

        [DataMember(Order = 0)]
        public string StreetName { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string HouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string ZipCode { get; set; }

        [DataMember(Order = 0)]
        public string City { get; set; }

        [DataMember(Order = 0)]
        public string State { get; set; }

        [DataMember(Order = 0)]
        public string Country { get; set; }
    }

    [DataContract(Name = "Role", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Role : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember(Order = 0)]
        public string Name { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }
    }

    [DataContract(Name = "Task", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Task : Entity
    {
        [DataMember(Order = 0)]
        public string ActionCode { get; set; }

        [DataMember(Order = 0)]
        public string Handler { get; set; }

        [DataMember(Order = 0)]
        public string Status { get; set; }

        [DataMember(Order = 0)]
        public string Result { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime DueDate { get; set; }

        [DataMember(Order = 0)]
        public string Subject { get; set; }

        [DataMember(Order = 0)]
        public string Notes { get; set; }

        [DataMember(Order = 0)]
        public Entity MainEntity { get; set; }

        [DataMember(Order = 0)]
        public Checklist Checklist { get; set; }
    }

    [DataContract(Name = "TaskCategory", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public enum TaskCategory
    {
        [EnumMember] Active = 0,
        [EnumMember] Completed = 1,
        [EnumMember] Forwarded = 2,
        [EnumMember] Suspended = 3,
    }

    [DataContract(Name = "Topic", Namespace = "http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    public partial class Topic : Entity
    {
        [DataMember(Order = 0)]
        public int SequenceNumber { get; set; }

        [DataMember(Order = 0)]
        public string SequenceLetter { get; set; }

        [DataMember(Order = 0)]
        public string Type { get; set; }

        [DataMember(Order = 0)]
        public string Subject { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string Conclusion { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartTime { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndTime { get; set; }

        [DataMember(Order = 0)]
        public Meeting Meeting { get; set; }
    }
}
