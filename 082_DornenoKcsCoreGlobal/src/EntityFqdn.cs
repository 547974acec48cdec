/*
 * Lists the entity and DTO kinds the system names and, through the DataContract and EnumMember
 * attributes, the strings DataContractSerializer writes for them instead of member names. Most
 * strings are underscore-joined type paths, while a few are short codes such as Cor_Job or CRD.
 * The integers come only from declaration order, but the strings are fixed by attribute, so wire
 * text survives reordering and integer values do not.
 */
using System.Runtime.Serialization;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// With DataContract on an enum, only members carrying EnumMember belong to the contract.
    /// Members such as Faqs, Products or Authentication have no EnumMember, and
    /// DataContractSerializer rejects them as values, so a member that must be serialized needs the
    /// attribute.
    /// </summary>
    [DataContract]
    public enum EntityFqdn
    {
        /// <summary>
        /// Address is 0, so a new or unset EntityFqdn field reads as Address, not None; its string
        /// names AddressableObjectMark rather than Address.
        /// </summary>
        [EnumMember(Value = "Dorneno_Kcs_AddressesAndBuildings_Entities_AddressableObjectMark")]
        Address,
        [EnumMember(Value = "Dorneno_Kcs_AddressesAndBuildings_Entities_Building")]
        Building,
        [EnumMember(Value = "Dorneno_Kcs_Cases_Entities_CaseEntity")]
        Case,
        [EnumMember(Value = "Dorneno_Kcs_ContactHistory_Entities_ContactMoment")]
        ContactMoment,
        [EnumMember(Value = "Dorneno_Kcs_ContactHistory_Entities_ContactHistory")]
        ContactHistory,
        [EnumMember(Value = "Dorneno_Kcs_ContactHistory_Entities_CallbackAttempt")]
        CallbackAttempt,
        [EnumMember(Value = "Dorneno_Kcs_Documents_Entities_Document")]
        Document,
        [EnumMember(Value = "Dorneno_Kcs_News_Entities_Item")]
        News,
        [EnumMember(Value = "Dorneno_Kcs_Organizations_Entities_Organization")]
        Organization,
        [EnumMember(Value = "Dorneno_Kcs_Persons_Entities_Person")]
        Person,
        [EnumMember(Value = "Dorneno_Kcs_WebContent_Entities_Webpage")]
        WebContent,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_Task")]
        Task,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_CallbackNote")]
        CallbackNote,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_Appointment")]
        Appointment,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_Assignment")]
        Assignment,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_TaskReminder")]
        TaskReminder,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_TaskReminderRun")]
        TaskReminderRun,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_TaskReminderDetail")]
        TaskReminderDetail,
        [EnumMember(Value = "Dorneno_Kcs_Documents_Entities_FileDocument")]
        FileDocument,
        [EnumMember(Value = "Dorneno_Kcs_Email_Entities_Email")]
        Email,
        [EnumMember(Value = "Dorneno_Kcs_Email_Entities_EmailHeader")]
        EmailHeader,
        [EnumMember(Value = "Dorneno_Kcs_Email_Entities_EmailAttachment")]
        EmailAttachment,
        [EnumMember(Value = "Dorneno_Kcs_Employees_Entities_Employee")]
        Employee,
        [EnumMember(Value = "Dorneno_Kcs_Employees_Entities_Department")]
        Department,
        [EnumMember(Value = "Dorneno_Kcs_Faqs_Entities_QuestionAnswer")]
        QuestionAnswer,
        [EnumMember(Value = "Dorneno_Kcs_Products_Entities_Product")]
        Product,
        [EnumMember(Value = "Dorneno_Kcs_Users_Entities_User")]
        User,
        [EnumMember(Value = "Dorneno_Kcs_Users_Entities_UserGroup")]
        UserGroup,
        [EnumMember(Value = "Dorneno_Kcs_Users_Entities_UserPrivilegeRequest")]
        UserPrivilegeRequest,
        [EnumMember(Value = "Dorneno_Kcs_Privileges_Entities_PrivilegeSet")]
        PrivilegeSet,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_PrivilegeResult")]
        PrivilegeResult,
        [EnumMember(Value = "Dorneno_Kcs_Configuration_Entities_ApplicationCategory")]
        ApplicationCategory,
        [EnumMember(Value = "Dorneno_Kcs_Configuration_Entities_ApplicationSetting")]
        ApplicationSetting,
        [EnumMember(Value = "Dorneno_Kcs_Configuration_Entities_ConfigurationContainer")]
        ConfigurationContainer,
        [EnumMember(Value = "Dorneno_Kcs_Configuration_Entities_ConfigurationVariable")]
        ConfigurationVariable,
        /// <summary>
        /// Deserialization matches the string, not the member name. Popular maps to the
        /// PopularEntity path, and Address, AuditLog, ShoppingBasketEntity and Documents also carry
        /// strings that differ from their names.
        /// </summary>
        [EnumMember(Value = "Dorneno_Kcs_Popular_Entities_PopularEntity")]
        Popular,
        [EnumMember(Value = "Dorneno_Kcs_Reports_Entities_Report")]
        Report,
        [EnumMember(Value = "Dorneno_Kcs_Notes_Entities_NoteEntity")]
        Note,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_UniversalEntity")]
        UniversalEntity,
        [EnumMember(Value = "Dorneno_Kcs_CaseTypes_Entities_CaseType")]
        CaseType,
        [EnumMember(Value = "Dorneno_Kcs_Scripts_Entities_Script")]
        Script,
        [EnumMember(Value = "Dorneno_Kcs_Sessions_Entities_Session")]
        Session,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_EntityLink")]
        EntityLink,
        [EnumMember(Value = "Dorneno_Kcs_Logs_Entities_HealthCheck")]
        HealthCheck,
        /// <summary>
        /// AuditLog is written as the MessageLog type path. Renaming the member keeps that string,
        /// while editing the string changes what DataContractSerializer writes and expects.
        /// </summary>
        [EnumMember(Value = "Dorneno_Kcs_Logs_Entities_MessageLog")]
        AuditLog,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_NotFoundEntity")]
        NotFoundEntity,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_CustomEntity")]
        CustomEntity,
        [EnumMember(Value = "Dorneno_Kcs_ShoppingBasket_Entities_ShoppingBasket")]
        ShoppingBasketEntity,
        [EnumMember(Value = "Dorneno_Kcs_Phone_Entities_Phone")]
        PhoneEntity,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_ReportImprovement")]
        ReportImprovement,
        [EnumMember(Value = "Dorneno_Kcs_Configuration_Entities_Shortcut")]
        Shortcut,
        [EnumMember(Value = "Dorneno_Kcs_Configuration_Entities_Schedule")]
        Schedule,
        [EnumMember(Value = "Dorneno_Kcs_Files_Entities_FileEntity")]
        File,
        [EnumMember(Value = "Dorneno_Kcs_Themes_Entities_Theme")]
        Theme,
        [EnumMember(Value = "Dorneno_Kcs_Links_Entities_Link")]
        Link,
        [EnumMember(Value = "Dorneno_Kcs_SocialMedia_Entities_SocialMedia")]
        SocialMedia,
        [EnumMember(Value = "Dorneno_Kcs_SocialMedia_Entities_SocialMediaHistory")]
        SocialMediaHistory,
        [EnumMember(Value = "Dorneno_Kcs_SocialMedia_Entities_WhatsApp")]
        WhatsApp,
        [EnumMember(Value = "Dorneno_Kcs_SocialMedia_Entities_Twitter")]
        Twitter,
        [EnumMember(Value = "Dorneno_Kcs_SocialMedia_Entities_Facebook")]
        Facebook,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_InformationRequest")]
        InformationRequest,
        [EnumMember(Value = "Dorneno_Kcs_Notes_Entities_InformationResponse")]
        InformationResponse,
        [EnumMember(Value = "Dorneno_Kcs_Tickets_Entities_Ticket")]
        Ticket,
        [EnumMember(Value = "Dorneno_Kcs_Chat_Entities_Chat")]
        Chat,
        [EnumMember(Value = "Dorneno_Kcs_Issues_Entities_Issue")]
        Issue,
        [EnumMember(Value = "Dorneno_Kcs_Domains_Entities_Domain")]
        Domain,
        /// <summary>
        /// NoteTicket and most members after it use short codes as strings, which are matched
        /// exactly, including case.
        /// </summary>
        [EnumMember(Value = "NoteTicket")]
        NoteTicket,
        [EnumMember(Value = "Kcs_Person")]
        Kcs_Person,
        [EnumMember(Value = "Kcs_Ticket")]
        Kcs_Ticket,
        [EnumMember(Value = "Kcs_ContactMoment")]
        Kcs_ContactMoment,
        [EnumMember(Value = "Cor_Message")]
        Cor_Message,
        [EnumMember(Value = "Cor_Job")]
        Cor_Job,
        [EnumMember(Value = "Cor_JobAlert")]
        Cor_JobAlert,
        [EnumMember(Value = "Dorneno_Kcs_Email_Entities_EmailForProcessing")]
        EmailForProcessing,
        /// <summary>
        /// None has the positional value 74, so default(EntityFqdn) is Address and never None.
        /// </summary>
        [EnumMember(Value = "None")]
        None,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_EntityLinkDetail")]
        Dorneno_Kcs_Core_Entities_EntityLinkDetail,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_ExternalProperty")]
        Dorneno_Kcs_Core_Entities_ExternalProperty,
        [EnumMember(Value = "Dorneno_Kcs_Phone_Entities_CallerId")]
        Dorneno_Kcs_Phone_Entities_CallerId,
        [EnumMember(Value = "Dorneno_Kcs_Reports_Entities_Product")]
        Dorneno_Kcs_Reports_Entities_Product,
        [EnumMember(Value = "Dorneno_Kcs_Tasks_Entities_RelatedEntity")]
        Dorneno_Kcs_Tasks_Entities_RelatedEntity,
        [EnumMember(Value = "Dorneno_KCS_RelatedData_Dtos_RelatedActivityDto")]
        Dorneno_KCS_RelatedData_Dtos_RelatedActivityDto,
        /// <summary>
        /// KcsNewsContext, Invalid and NOTECLASSLINK are ordinary members with their own strings;
        /// Invalid is just position 82, and the enum attaches no special meaning to it.
        /// </summary>
        [EnumMember(Value = "KcsNewsContext")]
        KcsNewsContext,
        [EnumMember(Value = "Invalid")]
        Invalid,
        [EnumMember(Value = "NOTECLASSLINK")]
        NOTECLASSLINK,
        [EnumMember(Value = "CareerDevelopment")]
        CareerDevelopment,
        /// <summary>
        /// Faqs, Products and Domaindata_Contenttype carry no EnumMember, so they sit outside the
        /// data contract; they still take the integers 85 to 87 by position.
        /// </summary>
        Faqs,
        Products,
        Domaindata_Contenttype,
        [EnumMember(Value = "ECS_GRP")]
        ECS_GRP,
        [EnumMember(Value = "PER_GRP")]
        PER_GRP,
        [EnumMember(Value = "PER_GRP2")]
        PER_GRP2,
        [EnumMember(Value = "CD_GRP")]
        CD_GRP,
        [EnumMember(Value = "CD_GRP2")]
        CD_GRP2,
        [EnumMember(Value = "CRD")]
        CRD,
        [EnumMember(Value = "Dorneno_Kcs_Core_Dtos_EntityLinkDto")]
        EntityLinkDto,
        /// <summary>
        /// Documents is written as the DocumentDto path and is a separate value from Document and
        /// DOCUMENT, each with its own string.
        /// </summary>
        [EnumMember(Value = "Dorneno_Kcs_Documents_Dtos_DocumentDto")]
        Documents,
        [EnumMember(Value = "ContentObject")]
        ContentObject,
        /// <summary>
        /// DOCUMENT, CASE and FILEDOCUMENT are distinct from Document, Case and FileDocument: their
        /// integers differ, and their strings are the upper-case words themselves.
        /// </summary>
        [EnumMember(Value = "DOCUMENT")]
        DOCUMENT,
        [EnumMember(Value = "CASE")]
        CASE,
        [EnumMember(Value = "FILEDOCUMENT")]
        FILEDOCUMENT,
        /// <summary>
        /// From Facebooks to the end, most members have no EnumMember. Only BaseEntity, the
        /// telephone call log Email entry, PersonalEmail and TicketTypeDto are in the contract.
        /// </summary>
        Facebooks,
        Tweets,
        WhatsApps,
        SystemComponent,
        [EnumMember(Value = "Dorneno_Kcs_Core_Entities_BaseEntity")]
        Dorneno_Kcs_Core_Entities_BaseEntity,
        Authentication,
        LinkToEntity,
        Dorneno_Kcs_Organizations_Specification_Dtos_OrganizationLocation,
        Dorneno_Kcs_Publiekportaal_Dtos_Persons_Citizen,
        FamilyMember,
        Contact,
        PersonAddress,
        PersonCase,
        RelatedPerson,
        /// <summary>
        /// These five upper-case DTO names have no EnumMember, so their text appears only through
        /// Enum.ToString and Enum.Parse, which use the member name as written.
        /// </summary>
        DORNENO_KCS_CASES_DTOS_CASEENTITYDTO,
        DORNENO_KCS_CASES_DTOS_CONTACTENTITYDTO,
        DORNENO_KCS_CASES_DTOS_CONTACTMEDIUMENTITYDTO,
        DORNENO_KCS_CASES_DTOS_ORGANIZATIONENTITYDTO,
        DORNENO_KCS_CASES_DTOS_CASERELATIONENTITYDTO,
        PersonEntity,
        OrganizationEntity,
        Links,
        [EnumMember(Value = "Telephone_AgencyTelephone_TelephoneCallLog_Email")]
        Telephone_AgencyTelephone_TelephoneCallLog_Email,
        [EnumMember(Value = "Dorneno_Kcs_Email_Personal_Entities_PersonalEmail")]
        Dorneno_Kcs_Email_Personal_Entities_PersonalEmail,
        CaseInvolvement,
        Coupling,
        Workflow,
        IwEmail,
        InwExtendedAttributes,
        NkInformation,
        Dorneno_Base_Task,
        Dorneno_Base_Appointment,
        Dorneno_Base_EMail,
        ExternalAppointment,
        Dorneno_Cmc_Facade_Proxy_Communication_Caseworker,
        Dorneno_Cmc_Facade_Proxy_Communication_DepartmentCase,
        [EnumMember(Value = "Dorneno_Kcs_Tickets_Dtos_TicketTypeDto")]
        TicketTypeDto,
        Intake,
        ContactView,
        DocumentLocationLink,
        Enum_AttachmentLink,
        Dorneno_Kcs_Objects_LexxServices_Entities_Case,
        /// <summary>
        /// A member added at the end takes the next integer and shifts nothing, while inserting one
        /// earlier moves every later integer by one.
        /// </summary>
        Dorneno_Kcs_Projects_Entities_Project
    }



}
