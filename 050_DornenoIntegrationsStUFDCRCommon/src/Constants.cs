/*
 * Holds fixed string keys as public constants: a Sync/Async pair, upper-case entity markers
 * (FOLDER, DOCUMENT, ADDRESS, CASEDOCUMENT), and mixed-case names for case, citizen, company,
 * address, contact and routing values. Nothing here has behaviour; the constants only give callers
 * one shared spelling for each key.
 */
namespace Dorneno.Integrations.StUFDCR.Common
{
    /// <summary>
    /// Because these are const, each using assembly keeps the literal it was built with, so a
    /// changed value only takes effect in users that are rebuilt too.
    /// </summary>
    public static class Constants
    {
        public const string SYNC = "Sync";
        public const string ASYNC = "Async";
        public const string URL = "Url";
        /// <summary>
        /// These three values are upper-case, unlike most keys, so a case-sensitive comparison with
        /// a mixed-case spelling such as "Folder" will not match them.
        /// </summary>
        public const string FOLDERRELATEDENTITY = "FOLDER";
        public const string DOCUMENTRELATEDENTITY = "DOCUMENT";
        public const string ADDRESSRELATEDENTITY = "ADDRESS";
        public const string CASE = "Case";
        public const string CITIZEN = "Citizen";
        public const string COMPANY = "Company";
        public const string STATUSDESCRIPTION = "StatusDescription";
        public const string RESULTDESCRIPTION = "ResultDescription";
        /// <summary>
        /// The value is spelled with a capital B, "FeedBack", and that exact casing matters
        /// wherever values are compared case-sensitively.
        /// </summary>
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
        public const string RESULTEXPLANATION = "ResultExplanation";
        public const string STATUSEXPLANATION = "StatusExplanation";
        public const string MARKSOURCE = "MarkSource";
        public const string HIERARCHICALBOOKSYSTEM = "HierarchicalBookSystem";
        public const string RECEIVERAPPLICATION = "ReceiverApplication";
        public const string RECEIVERORGANIZATION = "ReceiverOrganization";
        public const string CHECKDEFAULTVALUES = "CheckDefaultValues";
        /// <summary>
        /// CASEDOCUMENT is the upper-case value "CASEDOCUMENT", while ENABLECASEDOCUMENT on the
        /// next line is the mixed-case "EnableCaseDocument"; the two are separate keys.
        /// </summary>
        public const string CASEDOCUMENT = "CASEDOCUMENT";
        public const string ENABLECASEDOCUMENT = "EnableCaseDocument";
        public const string EMAILADDRESS = "EmailAddress";
        public const string PHONENUMBER = "PhoneNumber";
        public const string COMMUNICATIONMETHOD = "CommunicationMethod";
        public const string SLEUTELVERZENDEND = "Sleutelverzendend";
        public const string RESPONSIBLEPERSON = "ResponsiblePerson";
        /// <summary>
        /// These Visit-prefixed keys parallel MailAddress, ForeignAddress and HouseNumberIndication
        /// further down, and VisitMunicipalityCode has no unprefixed counterpart in this class.
        /// </summary>
        public const string VISITMAILADDRESS = "VisitMailAddress";
        public const string VISITFOREIGNADDRESS = "VisitForeignAddress";
        public const string VISITHOUSENUMBERINDICATION = "VisitHouseNumberIndication";
        public const string VISITMUNICIPALITYCODE = "VisitMunicipalityCode";
        public const string MEMO = "Memo";
        public const string LOCATION = "Location";
        public const string ITEMKEY = "ItemKey";
        public const string CASETYPECODE = "CaseTypeCode";
        /// <summary>
        /// "Key" is also the start of "KeySender" and "KeyDMS", so only whole-value comparisons
        /// tell these keys apart.
        /// </summary>
        public const string KEY = "Key";
        public const string MAXIMUMENDDATE = "MaximumEndDate";
        public const string MAILADDRESS = "MailAddress";
        public const string FOREIGNADDRESS = "ForeignAddress";
        public const string HOUSENUMBERINDICATION = "HouseNumberIndication";
        public const string INDICATIONNAMEUSE = "IndicationNameUse";
        public const string BIRTHPLACE = "BirthPlace";
        /// <summary>
        /// The constant's name and its value differ, so a search for the string must use
        /// "AdministrativeNumber", not the constant's name.
        /// </summary>
        public const string ADMINISTRATORNUMBER = "AdministrativeNumber";
        public const string KEYDMS = "KeyDMS";
        public const string CONTACTNAME = "ContactName";
        public const string ORGANISATIONCODE = "OrganisationCode";
        /// <summary>
        /// The value is "IsPublished", not "Published".
        /// </summary>
        public const string PUBLISHED = "IsPublished";
    }
}
