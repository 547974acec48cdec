/*
 * Data transfer objects for a document record and the items attached to it, shaped for both
 * XmlSerializer and Newtonsoft JSON. DocumentDto holds the document's scalar data and three lists:
 * files, stakeholders and related objects. Each stakeholder carries a role and a type from the two
 * enums, but both are excluded from XML.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Dtos
{
    [Schema(ClassType.Model)]
    [Serializable()]
    public class DocumentDto : BaseDto
    {
        /// <summary>
        /// DateTime is a value type, so any date never set stays at DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime CreationDate;

        /// <summary>
        /// With IsNullable set, a null value is written as an empty element marked xsi:nil instead
        /// of being left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Description;

        public string Identification;
        public string Language;

        public MarkDto Mark;

        public DateTime ReceivedDate;
        public DateTime SentDate;

        public DateTime ExpectedEndDate;
        public DateTime EndDate;

        public string Subject;

        public string Title;

        [XmlElement(IsNullable = true)]
        public string ContentType;

        [XmlElement(IsNullable = true)]
        public string HandlerName;

        public string DepartmentName;

        public string PrimarySubjectName;
        public string Status;

        public string Barcode;
        public string EmployeeId;

        public string AdditionalInfo;

        public string PhoneNumber;
        public string EmailAddress;

        public string CaseId;
        public string DocumentType;
        public bool IsLetter;

        public DocumentMethod DocumentMethod;

        public string LookingOn;
        public string HandlerId;
        public bool HandlerBySelf;

        /// <summary>
        /// The lists start empty, so a new instance never has null collections and callers can add
        /// items straight away.
        /// </summary>
        public List<FileDocumentDto> Files = new List<FileDocumentDto>();

        public List<DocumentStakeholderDto> Stakeholders = new List<DocumentStakeholderDto>();
        public List<DocumentObjectDto> DocumentObjects = new List<DocumentObjectDto>();

        /// <summary>
        /// Written in JSON as the member name rather than its number; a missing value stays Document.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Document;
    }
}

namespace Dorneno.Kcs.Documents.Dtos
{
    [Schema(ClassType.Model)]
    [Serializable()]
    public class DocumentObjectDto : BaseDto
    {
        public string ObjectId;
        public string ObjectType;
    }
}

namespace Dorneno.Kcs.Documents.Dtos
{
    [Schema(ClassType.Model)]
    [Serializable()]
    public class DocumentStakeholderDto : BaseDto
    {
        public string StakeholderId;

        /// <summary>
        /// XmlIgnore drops role and type from XML in both directions, so after an XML round trip
        /// they read back as Creator and Person, the zero members.
        /// </summary>
        [XmlIgnore]
        public StakeholderRole StakeholderRole;

        [XmlIgnore]
        public StakeholderType StakeholderType;
    }
}

namespace Dorneno.Kcs.Documents.Dtos
{
    public class MergeTemplateDto
    {
        public string Key { get; set; }
        public string Name { get; set; }
    }
}

namespace Dorneno.Kcs.Documents.Dtos
{
    /// <summary>
    /// No explicit values are given, so Creator is 0, Contributor 1 and Handler 2, and reordering
    /// the members changes the numbers they map to.
    /// </summary>
    public enum StakeholderRole
    {
        Creator,
        Contributor,
        Handler
    }
}

namespace Dorneno.Kcs.Documents.Dtos
{
    public enum StakeholderType
    {
        Person,
        Organisation,
        Employee
    }
}
