/*
 * Shared string constants for the StUF ZKN integration. They hold configuration setting names
 * (mail, retries, identification service, temp paths), property and collection names for cases,
 * documents and persons, StUF element names, version labels and the timestamp format. GetCMDVendor
 * and GetStatusTimeStamp read some of them directly. Several pairs share a value, and others
 * differ only in letter case, so a maintainer must pick by value rather than by name. The Filter
 * enum at the end repeats three of the setting keys as member names.
 */
namespace Dorneno.Integrations.StUFZKN.Common
{
    public static class Constants
    {
        /// <summary>
        /// CASE and CASECOLLECTIONIDENTIFIER both hold "Case", and CASETYPE and
        /// CASETYPECOLLECTIONIDENTIFIER both hold "CaseType", so either name gives the same string.
        /// </summary>
        public const string CASE ="Case";
        public const string DOCUMENT ="Document";
        /// <summary>
        /// Differs from FILERELATEDENITY ("FILE") only in case; DOCUMENT and DOCUMENTRELATEDENTITY
        /// differ the same way.
        /// </summary>
        public const string FILE ="File";
        public const string REFRESHSECTIONS ="RefreshSections";
        public const string INTEGRATIONNAME ="IntegrationName";
        public const string CASETYPE ="CaseType";
        public const string CITIZEN ="Citizen";
        public const string COMPANY ="Company";
        /// <summary>
        /// Unlike COMPANY, this whole value is upper case.
        /// </summary>
        public const string COMPANYNHR ="COMPANYNHR";
        public const string CASENUMBER ="CaseNumber";
        public const string UPDATE ="Update";
        public const string UPLOAD ="Upload";
        public const string NEW ="New";
        public const string DELETE ="Delete";
        public const string LINK ="Link";
        public const string UNLINK ="Unlink";
        public const string CHECKIN ="CHECKIN";
        /// <summary>
        /// A static field rather than a const, so referencing code reads its current value at run
        /// time instead of having it copied in at compile time; the same holds for the other static
        /// members.
        /// </summary>
        public static string NamespaceStufZKN ="http://www.egem.nl/StUF/sector/zkn/0310";
        /// <summary>
        /// Used by GetStatusTimeStamp. It is a 24-hour, fixed-width, 14-digit form with no
        /// separators, so two such timestamps sort chronologically as plain text.
        /// </summary>
        public const string VELVIVIADATEFORMAT ="yyyyMMddHHmmss";
        public static string TEMPCONNECTFILEPATH ="TempConnectFilePath";
        public static string DOCUMENTCOLLECTIONIDENTIFIER ="DocumentCollectionIdentifier";
        public const string DOCUMENTNUMBER ="DocumentNumber";
        public const string DOCUMENTEXTERNALID ="DocumentExternalId";
        public const string FILEEXTERNALID ="FileExternalId";
        public const string FILERELATEDENITY ="FILE";
        public const string DOCUMENTRELATEDENTITY ="DOCUMENT";
        public const string FILEIDENTIFIER ="FILEIDENTIFIER";
        public const string UKNOWNCASE ="UnknownCaseCollectionId";
        public const string UNKNOWNCASETYPECODE ="UnknownCaseTypeCode";
        public const string APPLICATIONCODE ="ApplicationCode";
        public const string BACKOFFICE ="BackOffice";
        public const string WEB ="Web";
        public const string SKIPAPPLICATIONCODE ="SkipApplicationCode";
        public const string SENDERTYPE ="SenderType";
        public const string CASETYPEDESCRIPTION ="CaseTypeDescription";
        public const string CHECKFORSUBCRIPTION ="CheckForSubscription";
        public const string INITIATOR_SUBSCRIBER_SEPARATOR ="InitiatorSubscriberSeparator";
        public const string INDENTIFICATIONSERVICEURL ="IndentificationServiceURL";
        public const string MAXRETRY ="MaxRetries";
        public const string RETRYINTERVAL ="RetryInterval";
        public const string INDENTIFICATIONSERVICEORGANIZATION ="IndentificationServiceOrganization";
        public const string INDENTIFICATIONSERVICEAPPLICATION ="IndentificationServiceApplication";
        public const string EXTERNALIDENTIFIERTYPE_RGBZ ="RGBZ";
        public const string DOCUMENTKENMARK ="documentkenmerk";
        public const string BARCODE ="barcode";
        public const string ISDEELZAAKVAN ="isDeelZaakVan";
        public const string BSNPREFIX ="11";
        public const string VESPREFIX ="31";
        public const string KVKNUMMER ="kvkNummer";
        public const string DECISIONEXTERNALID ="DECISIONEXTERNALID";
        /// <summary>
        /// Holds the same value as DOCUMENTEXTERNALID, so the two names are interchangeable.
        /// </summary>
        public const string DocumentExternalId ="DocumentExternalId";
        public const string DOCUMENTTYPE ="DocumentType";
        public const string DESCRIPTION ="Description";
        public const string BSNNUMBER ="BSNNumber";
        /// <summary>
        /// Two names joined by '|', and the first part equals BSNNUMBER.
        /// </summary>
        public const string BSNASIDENTIFICATIEE ="BSNNumber|StUFZKNCitizen";
        public const string STATUSDESCRIPTION ="StatusDescription";
        public const string RESULTDESCRIPTION ="ResultDescription";
        public const string FEEDBACK ="FeedBack";
        public const string DATECREATED ="DateCreated";
        public const string SOFINUMBER ="SofiNumber";
        public const string TRADEREGISTRATIONNUMBER ="TradeRegistrationNumber";
        public const string CHAMBEROFCOMMERCESUBNUMBER ="ChamberOfCommerceSubNumber";
        public const string KEYSENDER ="KeySender";
        public const string SUBCASE ="SubCase";
        public const string SLEUTELVERZENDEND ="Sleutelverzendend";
        public const string EXTERNALID ="ExternalId";
        public const string RESPONSIBLEPERSON ="ResponsiblePerson";
        public const string EMAILADDRESS ="emailadres";
        public const string PHONENUMBER ="telefoonnummer";
        public const string ORGANISATIONCODE ="OrganisationCode";
        public const string VISITMAILADDRESS ="VisitMailAddress";
        public const string VISITFOREIGNADDRESS ="VisitForeignAddress";
        public const string VISITHOUSENUMBERINDICATION ="VisitHouseNumberIndication";
        public const string MEMO ="Memo";
        public const string LOCATION ="Location";
        public const string ITEMKEY ="ItemKey";
        public const string CASETYPECODE ="CaseTypeCode";
        public const string KEY ="Key";
        public const string MAXIMUMENDDATE ="MaximumEndDate";
        public const string EXPLANATION ="Explanation";
        public const string PAYMENTSTATUS ="betalingsIndicatie";
        public const string PAYMENTID ="betalingsIdentificatie";
        public const string GLOBALLOCATION ="globaleLocatie";
        public const string CASECOLLECTIONIDENTIFIER ="Case";
        public const string CASETYPECOLLECTIONIDENTIFIER ="CaseType";
        public const string ACTUALENDDATE ="ActualEndDate";
        public const string CHANGEDATE ="ChangeDate";
        public const string HANDLED ="Handled";
        public const string HANDLER ="Handler";
        public const string INTAKEID ="IntakeID";
        public const string PLANNEDENDDATE ="PlannedEndDate";
        public const string RESULT ="Result";
        public const string RESULTEXPLANATION ="ResultExplanation";
        public const string STARTDATE ="StartDate";
        public const string STATUS ="Status";
        public const string STATUSEXPLANATION ="StatusExplanation";
        public const string DELETIONALLOWED ="DeletionAllowed";
        public const string FOLDER ="FOLDER";
        public const string ADDRESS ="ADDRESS";
        public const string PUBLISHED ="IsPublished";
        public const string ZAKZAKDEL ="ZAKZAKDEL";
        public const string MIJNOVERHEIDCASEREFERENCEURL ="verwijzing";
        public static string MARKSOURCE ="MarkSource";
        public static string HIERARCHICALBOOKSYSTEM ="HierarchicalBookSystem";
        public static string DENYINVALIDSTATUSES ="DenyInvalidStatuses";
        public static string RECEIVERAPPLICATION ="ReceiverApplication";
        public static string RECEIVERORGANIZATION ="ReceiverOrganization";
        /// <summary>
        /// VERSION0310 is a prefix of VERSION0310LZ, so only an exact comparison tells them apart.
        /// GetCMDVendor stamps VERSION0310 on the vendor it builds.
        /// </summary>
        public const string VERSION0201 ="0201";
        public const string VERSION0310 ="0310";
        public const string VERSION0310LZ ="0310LZ";
        /// <summary>
        /// These mail constants, SMTPPASSWORD among them, hold setting names, not the settings'
        /// values.
        /// </summary>
        public const string MAILTO ="MailTo";
        public const string MAILFROM ="MailFrom";
        public const string MAILSUBJECT ="MailSubject";
        public const string MAILHOST ="MailHost";
        public const string SMTPUSERNAME ="SMTPUserName";
        public const string SMTPPASSWORD ="SMTPPassword";
        public const string SMTPPORT ="SMTPPort";
        public const string SEPARATOR ="Separator";
        /// <summary>
        /// GetCMDVendor writes these two into the Organization and Application of every vendor it
        /// builds, replacing any file or environment values.
        /// </summary>
        public const string SamenReceiverOrganization = "Dorneno";
        public const string SamenReceiverApplication = "JOINSamen";
        public const string JOINSamenSubscriberEndPoint = "https://jsvd.join.nl/rw/StUF0310Sync/nl";
        public const string EMPLOYEEIDENTIFIER ="EmployeeIdentificatie";
        public const string ORGANISATIONALUNITIDENTIFIER ="OrganisationalUnitIdentificatie";
        public const string ROEPNAAM ="Roepnaam";
        public const string FUNCTIE ="Functie";
        public const string DATUMUITDIENST ="DatumUitDienst";
        public const string TOELICHTING ="Toelichting";
    }
}

namespace Dorneno.Integrations.StUFZKN.Common
{
    /// <summary>
    /// The filter names of a Connect query, by the names of <see cref="Constants"/>.
    /// </summary>
    public enum Filter
    {
        SenderType,
        ApplicationCode,
        FileExternalId
    }
}
