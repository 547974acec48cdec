/*
 * Shared string literals used as keys, setting names, entity labels, XML namespace and date
 * pattern across the integration. Because they are const, other assemblies copy the values when
 * they are built, so changing a value here only reaches them after they are rebuilt. Several
 * values differ from their constant names in spelling or letter case, and any lookup that matches
 * on these strings depends on the exact value text, not the name.
 */
namespace Dorneno.Integrations.ConnectCommon
{
    public class ConnectConstants
    {
        /// <summary>
        /// CASE and CASECOLLECTIONIDENTIFIER both hold "Case", and CASETYPE and
        /// CASETYPECOLLECTIONIDENTIFIER both hold "CaseType". Code comparing against either
        /// constant of a pair matches the same input.
        /// </summary>
        public const string CASE = "Case";
        public const string DOCUMENT = "Document";
        public const string FILE = "File";
        public const string REFRESHSECTIONS = "RefreshSections";
        public const string INTEGRATIONNAME = "IntegrationName";
        public const string CASETYPE = "CaseType";
        public const string CITIZEN = "Citizen";
        public const string COMPANYNHR = "CompanyNHR";
        public const string COMPANY = "Company";
        public const string PERSON = "Person";
        public const string BAGOBJECT = "BAGObject";
        /// <summary>
        /// An XML namespace name is compared character for character, so any edit to this value
        /// stops elements in that namespace from matching.
        /// </summary>
        public const string NamespaceStufZKN = "http://www.egem.nl/StUF/sector/zkn/0310";
        public const string CASENUMBER = "CaseNumber"; 
        public const string UPDATE = "Update";
        public const string NEW = "New";   
        public const string DELETE = "Delete";
        /// <summary>
        /// .NET custom format giving 14 digits with no separators: four-digit year, month, day,
        /// 24-hour hour, minutes and seconds. For example, 2 pm is written as "14" in the HH part,
        /// not "02".
        /// </summary>
        public const string VELVIVIADATEFORMAT = "yyyyMMddHHmmss";
        public const string DOCUMENTEXTERNALID = "DocumentExternalId";
        public const string FILEEXTERNALID = "FileExternalId";
        /// <summary>
        /// "FILE" and "DOCUMENT" differ in case from FILE ("File") and DOCUMENT ("Document"), so
        /// ordinal comparisons treat each pair as different values.
        /// </summary>
        public const string FILERELATEDENITY = "FILE";
        public const string DOCUMENTRELATEDENTITY = "DOCUMENT";
        public const string FILEIDENTIFIER = "FILEIDENTIFIER";
        /// <summary>
        /// The value "UnknownCaseCollectionId" is spelled differently from the constant name; code
        /// that reads or writes this key sees only the value.
        /// </summary>
        public const string UKNOWNCASE = "UnknownCaseCollectionId";
        public const string UNKNOWNCASETYPECODE = "UnknownCaseTypeCode";
        public const string APPLICATIONCODE = "ApplicationCode";
        public const string BACKOFFICE = "BackOffice";
        public const string WEB = "Web";
        public const string SKIPAPPLICATIONCODE = "SkipApplicationCode";
        public const string SENDERTYPE = "SenderType";
        public const string CASETYPEDESCRIPTION = "CaseTypeDescription";
        /// <summary>
        /// The value is spelled "CheckForSubscription" even though the constant name differs.
        /// </summary>
        public const string CHECKFORSUBCRIPTION = "CheckForSubscription";
        public const string TEMPCONNECTFILEPATH = "TempConnectFilePath";
        public const string DOCUMENTCOLLECTIONIDENTIFIER = "DocumentCollectionIdentifier";
        public const string MARKSOURCE = "MarkSource";
        public const string RECEIVERAPPLICATION = "ReceiverApplication";
        public const string RECEIVERORGANIZATION = "ReceiverOrganization";
        public const string CHECKDEFAULTVALUES = "CheckDefaultValues";
        public const string CASEDOCUMENT = "CASEDOCUMENT";
        public const string ENABLECASEDOCUMENT = "EnableCaseDocument";
        public const string EMAILADDRESS = "EmailAddress";
        public const string PHONENUMBER = "PhoneNumber";
        public const string COMMUNICATIONMETHOD = "CommunicationMethod";
        public const string BOOKNAME = "BookName";
        public const string CASEDOCUMENTCOLLECTIONID = "CaseDocumentCollectionIdentifier";
        /// <summary>
        /// "InitiatorPrefix", "InitiatorSubscriberSeparator", "CheckDefaultValues",
        /// "EnableCaseDocument" and "UnknownCaseTypeCode" match property names on
        /// IConnectConfigurationProvider letter for letter.
        /// </summary>
        public const string INITIATOR_PREFIX = "InitiatorPrefix";
        public const string INITIATOR_SUBSCRIBER_SEPARATOR = "InitiatorSubscriberSeparator";
        public const string ORGANISATIONCODE = "OrganisationCode";
        public const string CASEDECISION = "CASEDECISION";
        public const string DECISIONEXTERNALID = "DECISIONEXTERNALID";
        public const string DOCUMENTTYPE = "DocumentType";
        public const string DESCRIPTION = "Description";
        public const string AUTHOR = "Author";
        public const string BSNNUMBER = "BSNNumber";
        public const string STATUSDESCRIPTION = "StatusDescription";
        public const string RESULTDESCRIPTION = "ResultDescription";
        /// <summary>
        /// Two names joined by a pipe; the part before the pipe equals the BSNNUMBER value
        /// "BSNNumber".
        /// </summary>
        public const string BSNASIDENTIFICATIEE = "BSNNumber|StUFZKNCitizen";
        public const string FEEDBACK = "FeedBack";
        public const string DATECREATED = "DateCreated";
        public const string SOFINUMBER = "SofiNumber";
        public const string SOFINUMBERADDON = "SofiNumberAddOn";
        public const string TRADEREGISTRATIONNUMBER = "TradeRegistrationNumber";
        public const string TRADEREGISTRATIONNUMBERINDEX = "TradeRegistrationNumberIndex";
        public const string CHAMBEROFCOMMERCESUBNUMBER = "ChamberOfCommerceSubNumber";
        public const string COMPANYTYPE = "CompanyType";
        public const string TRADENAME = "TradeName";
        public const string KEYSENDER = "KeySender";
        public const string SUBCASE = "SubCase";
        public const string VISITMAILADDRESS = "VisitMailAddress";
        public const string VISITFOREIGNADDRESS = "VisitForeignAddress";
        public const string VISITHOUSENUMBERINDICATION = "VisitHouseNumberIndication";
        public const string VISITMUNICIPALITYCODE = "VisitMunicipalityCode";    
        public const string MEMO = "Memo";    
        public const string LOCATION = "Location";    
        public const string ITEMKEY = "ItemKey";    
        public const string CASETYPECODE = "CaseTypeCode";    
        public const string KEY = "Key";    
        public const string MAXIMUMENDDATE = "MaximumEndDate";
        public const string MAILADDRESS = "MailAddress";
        public const string FOREIGNADDRESS = "ForeignAddress";
        public const string HOUSENUMBERINDICATION = "HouseNumberIndication";
        public const string INDICATIONNAMEUSE = "IndicationNameUse";
        public const string BIRTHPLACE = "BirthPlace";
        /// <summary>
        /// The value "AdministrativeNumber" differs from the constant name.
        /// </summary>
        public const string ADMINISTRATORNUMBER= "AdministrativeNumber";
        public const string KEYDMS = "KeyDMS";
        public const string CONTACTPERSONNAME = "ContactPersonName";
        public const string SLEUTELVERZENDEND = "Sleutelverzendend";
        public const string RESPONSIBLEPERSON = "ResponsiblePerson";
        public const string EXPLANATION = "Explanation";
        public const string REQUESTNAME = "RequestName";    
        public const string PAYMENTSTATUS = "PaymentStatus";    
        public const string PAYMENTID = "PaymentID";
        /// <summary>
        /// Several values from here on are Dutch words or mixed Dutch-English
        /// ("EmployeeIdentificatie", "Roepnaam"), so the value, not the constant name, is what must
        /// match.
        /// </summary>
        public const string EMPLOYEEIDENTIFIER = "EmployeeIdentificatie";
        public const string ROEPNAAM = "Roepnaam";
        public const string FUNCTIE = "Functie";
        public const string DATUMUITDIENST = "DatumUitDienst";
        public const string TOELICHTING = "Toelichting";
        public const string ORGANISATIONALUNITIDENTIFIER = "OrganisationalUnitIdentificatie";        
        public const string NAAMVERKORT = "NaamVerkort";
        public const string OMSCHRIJVING = "Omschrijving";
        /// <summary>
        /// Duplicates CASE and CASETYPE below; changing one without the other splits code that uses
        /// the two names interchangeably.
        /// </summary>
        public const string CASECOLLECTIONIDENTIFIER = "Case";
        public const string CASETYPECOLLECTIONIDENTIFIER = "CaseType";
        public const string ACTUALENDDATE = "ActualEndDate";
        public const string CHANGEDATE = "ChangeDate";
        public const string HANDLED = "Handled";
        public const string INTAKEID = "IntakeID";
        public const string PLANNEDENDDATE = "PlannedEndDate";
        public const string RESULT = "Result";
        public const string RESULTEXPLANATION = "ResultExplanation";
        public const string STARTDATE = "StartDate";
        public const string STATUS = "Status";
        public const string STATUSEXPLANATION = "StatusExplanation";
        public const string DELETIONALLOWED = "DeletionAllowed";
        public const string FOLDER = "FOLDER";
        public const string ADDRESS = "ADDRESS";
        /// <summary>
        /// The constant is PUBLISHED but the value carries the "Is" prefix.
        /// </summary>
        public const string PUBLISHED = "IsPublished";
        public const string ZAKZAKDEL = "ZAKZAKDEL";
        public const string BARCODE = "Barcode";
        /// <summary>
        /// These three values start with a lowercase letter, unlike most others here, so
        /// case-sensitive matching must use them exactly as written.
        /// </summary>
        public const string BOUWJAAR = "bouwjaar";
        public const string GEBRUIKSDOELENVERBLIJFSOBJECT = "gebruiksdoelenVerblijfsobject";
        public const string OPPERVLAKTEVERBLIJFSOBJECT = "oppervlakteVerblijfsobject";
        public const string SECONDARYEMAILADDRESS = "SecondaryEmailAddress";
        /// <summary>
        /// Lowercase "n" in "Phonenumber", unlike PHONENUMBER's "PhoneNumber", so a case-sensitive
        /// lookup treats them as unrelated keys.
        /// </summary>
        public const string SECONDARYPHONENUMBER = "SecondaryPhonenumber";
        public const string VISIBLEFOR = "VisibleFor";
        public const string REMOVEVISIBLEFOR = "RemoveVisibleFor";

    }
}
