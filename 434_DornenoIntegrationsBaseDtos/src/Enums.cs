using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    /// <summary>
    /// Which linked objects a query loads besides the object asked for; values combine.
    /// </summary>
    [Serializable]
    [DataContract]
    [Flags]
    public enum LinkedObjectEnum
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Case = 1,
        [EnumMember]
        CaseType = 2,
        [EnumMember]
        Citizen = 4,
        [EnumMember]
        Company = 8,
        [EnumMember]
        Document = 16,
        [EnumMember]
        File = 32,
        [EnumMember]
        BAGObject = 64,
        [EnumMember]
        FileContent = 128,
        [EnumMember]
        CaseDecision = 256,
        [EnumMember]
        Decision = 512,
        [EnumMember]
        Employee = 1024,
        [EnumMember]
        OrganisationalUnit = 2048,
        [EnumMember]
        Potential = 4096,
        [EnumMember]
        AuditTrail = 8192,
        [EnumMember]
        DocumentToCase = 16384,
        [EnumMember]
        osirisAddresses = 32768,
        [EnumMember]
        osirisContactPreferences = 65536,
        [EnumMember]
        Root = CaseType | Citizen | Company,
        [EnumMember]
        Metadata = Document | File,
        [EnumMember]
        AllWithoutAuditTrail = Case | CaseType | Citizen | Company | Document | File | BAGObject | FileContent | CaseDecision | Decision | Employee | OrganisationalUnit,
        [EnumMember]
        All = AllWithoutAuditTrail | AuditTrail
    }

    [Serializable]
    [DataContract]
    public enum RoleType
    {
        [EnumMember]
        Initiator,
        [EnumMember]
        Belanghebbende,
        [EnumMember]
        Gemachtigde,
        [EnumMember]
        Overige,
        [EnumMember]
        BelanghebbendeClient,
        [EnumMember]
        BelanghebbendePartner,
        [EnumMember]
        Trekker,
        [EnumMember]
        Case,
        [EnumMember]
        Client,
        [EnumMember]
        Partner,
        [EnumMember]
        StakeHolder,
        [EnumMember]
        Other,
        [EnumMember]
        Interested,
        [EnumMember]
        InterestedRepresentedNatural,
        [EnumMember]
        InterestedRepresentedNonNatural,
        [EnumMember]
        Representative,
        [EnumMember]
        ApplicantContact,
        [EnumMember]
        PetitionerProxy,
        [EnumMember]
        APPLICANT,
        [EnumMember]
        PERSON,
        [EnumMember]
        Unknown
    }

    [Serializable]
    [DataContract]
    public enum CompanyType
    {
        [EnumMember]
        Empty,
        [EnumMember]
        Company,
        [EnumMember]
        CompanyBranch,
        [EnumMember]
        Nnp,
        [EnumMember]
        Ves,
        [EnumMember]
        SofiNumber,
        [EnumMember]
        ChamberOfCommerceSubNumber,
        [EnumMember]
        Natural,
        [EnumMember]
        Legal,
        [EnumMember]
        Commercial,
        [EnumMember]
        NonCommercial,
        [EnumMember]
        BAG_object
    }

    /// <summary>
    /// The register a person's or company's data came from.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum AddressSourceTypeDto
    {
        [EnumMember]
        Known,
        [EnumMember]
        Unknown,
        [EnumMember]
        StUf,
        [EnumMember]
        StUFLVO,
        [EnumMember]
        BRP,
        [EnumMember]
        KVK,
        [EnumMember]
        NHR,
        [EnumMember]
        Parse
    }

    [Serializable]
    [DataContract]
    public enum SendCaseNotificationTypeDto
    {
        [EnumMember]
        New,
        [EnumMember]
        Update,
        [EnumMember]
        Delete,
        [EnumMember]
        Deleted,
        [EnumMember]
        PropertiesUpdated,
        [EnumMember]
        NewDocument,
        [EnumMember]
        ChangedDocument,
        [EnumMember]
        DeleteDocument,
        [EnumMember]
        NewFile,
        [EnumMember]
        ChangedFile,
        [EnumMember]
        ChangedFileContent,
        [EnumMember]
        DeleteFile,
        [EnumMember]
        FileLinked,
        [EnumMember]
        FileUnlinked,
        [EnumMember]
        FileParentChanged,
        [EnumMember]
        FilePropertiesUpdated
    }

    /// <summary>
    /// What a request asks the back office to do with the objects it carries.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum Action
    {
        [EnumMember]
        New,
        [EnumMember]
        Create,
        [EnumMember]
        Add,
        [EnumMember]
        ADD = Add,
        [EnumMember]
        Update,
        [EnumMember]
        Delete,
        [EnumMember]
        Audit,
        [EnumMember]
        DocumentAudit,
        [EnumMember]
        DocumentCheckIn,
        [EnumMember]
        DocumentCheckOut,
        [EnumMember]
        DocumentUnlink,
        [EnumMember]
        DocumentUnLink = DocumentUnlink
    }
}
