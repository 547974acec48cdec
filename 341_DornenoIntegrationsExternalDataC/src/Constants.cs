/*
 * String constants shared across the integration. They fall into four groups: entity-kind and
 * link-action labels, citizen and company field keys, StUF message-type codes and versions, and
 * configuration-setting and XSLT-parameter names. Settings reads the MAXRETRIES, RETRYWAITING and
 * SENDERUSER values as configuration keys, so changing any of these strings changes which setting
 * is read.
 */
namespace Dorneno.Integrations.ExternalData.Common
{
    public static class Constants
    {
		/// <summary>
		/// Entity-kind labels; CASE, CITIZEN and COMPANY use mixed case while the others are upper
		/// case, so any comparison against them depends on its case sensitivity.
		/// </summary>
		public const string FOLDER = "FOLDER";

		public const string DOCUMENT = "DOCUMENT";

        public const string ADDRESS = "ADDRESS";

		public const string CASE = "Case";

		public const string CASEDOCUMENT = "CASEDOCUMENT";

		public const string CITIZEN = "Citizen";

		public const string COMPANY = "Company";

		/// <summary>
		/// Link-action labels, kept separate from the entity kinds above.
		/// </summary>
		public const string LINK = "LINK";

		public const string UNLINK = "UNLINK";

		public const string FINALUNLINK = "FINALUNLINK";

        public const string NEW = "NEW";

        /// <summary>
        /// Dutch user-facing text saying the data is not updated by the data warehouse and may no
        /// longer be current.
        /// </summary>
        public const string FEEDBACK_MESSAGE = "Deze gegevens worden niet bijgewerkt door het gegevensmagazijn en zijn wellicht niet meer actueel";

        /// <summary>
        /// "lk01" is lower case while CONFIRMMESSAGE and FAILUREMESSAGE below start with a capital
        /// letter.
        /// </summary>
        public const string MESSAGETYPE = "lk01";

        public const string SECTORMODLE = "BG";

        /// <summary>
        /// Entity-type codes PRS and NNP; the notification and subscription path keys below are
        /// split by these same two prefixes.
        /// </summary>
        public const string PRSENTITYTYPE = "PRS";

        public const string NNPENTITYTYPE = "NNP";

        /// <summary>
        /// Citizen field keys, all prefixed "Citizen".
        /// </summary>
        public const string BSN = "CitizenBsn";

        public const string BIRTHDAY = "CitizenBirthDay";

        public const string CITY = "CitizenCity";

        public const string POSTCODE = "CitizenPostCode";

        public const string LASTNAME = "CitizenLastName";

        public const string FIRSTNAME = "CitizenFirstName";

        public const string HOUSENUMBER = "CitizenHouseNumber";

        public const string STREETNAME = "CitizenStreetName";

        public const string INITIALS = "CitizenInitials";

        public const string HOUSELETTER = "CitizenHouseLetter";

        public const string DATEOFDEATH = "CitizenDateOfDeath";

        public const string CONFIRMMESSAGE = "Bv01";

        public const string FAILUREMESSAGE = "Fo01";

        /// <summary>
        /// Company field keys; the ones from COMPANYMAILINGZIPCODE down carry no "Company" prefix
        /// in their values.
        /// </summary>
        public const string SOFINUMBER = "CompanySofiNumber";

        public const string TRADEREGISTRATIONNUMBER = "CompanyTradeRegistrationNumber";

        public const string COMPANYCITY = "CompanyCity";

        public const string COMPANYPOSTCODE = "CompanyPostCode";

        public const string COMPANYNAME = "CompanyName";

        public const string COMPANYSTREETNAME = "CompanyStreetName";

        public const string COMPANYMAILINGZIPCODE = "MailingZipCode";

        public const string COMPANYMAILINGCITY = "MailingCity";

        public const string COMPANYMAILINGSTREETNAME = "MailingStreetName";

        public const string COMPANYMAILINGHOUSENUMBER = "MailingHouseNumber";

        public const string COMPANYVISITINGHOUSENUMBER = "VisitingHouseNumber";

        public const string COMPANYTRADENAME = "TradeName";

        public const string COMPANYSTATUTORYNAME = "StatutoryName";

        public const string COMPANYMAILINGHOUSELETTER = "MailingHouseLetter";

        public const string COMPANYVISITINGHOUSELETTER = "VisitingHouseLetter";

        public const string EXTENDEDPROPERTY_FEEDBACK = "Feedback";

        /// <summary>
        /// Four-digit version strings, kept as text so the leading zero is preserved.
        /// </summary>
        public const string VERSION0204 = "0204";

        public const string VERSION0205 = "0205";

        /// <summary>
        /// The remaining constants are configuration-setting names, and XSLT path settings come in
        /// separate PRS and NNP variants.
        /// </summary>
        public const string REFRESHSECTIONS = "RefreshSections";

        public const string INTEGRATIONNAME = "IntegrationName";

        public const string MAXRETRIES = "MaxRetries";

        public const string RETRYWAITING = "RetryWaitingInterval";

        public const string KEYSENDER = "KeySender";

        public const string FROMKEY2GBAV = "FromKey2GBAV";

        public const string RECIPIENTORGANIZATION = "RecipientOrganization";

        public const string RECIPIENTAPPLICATION = "RecipientApplication";

        public const string SENDERORGANIZATION = "SenderOrganization";

        public const string SENDERAPPLICATION = "SenderApplication";

        public const string SENDERUSER = "SenderUser";

        public const string MESSAGEDATETIMEFORMAT = "MessageDateTimeFormat";

        public const string PRSNOTIFICATIONXMLPATH = "PRSNotificationXMLPath";

        public const string PRSSUBSCRIPTIONXSLTPATH = "PRSSubscriptionXSLTPath";

        public const string PRSPINKROCCADESUBSCRIPTIONXSLTPATH = "PRSPinkRoccadeSubscriptionXSLTPath";

        public const string PRSUNSUBSCRIPTIONXSLTPATH = "PRSUnsubscriptionXSLTPath";

        public const string NNPNOTIFICATIONXMLPATH = "NNPNotificationXMLPath";

        public const string NNPSUBSCRIPTIONXSLTPATH = "NNPSubscriptionXSLTPath";

        public const string NNPUNSUBSCRIPTIONXSLTPATH = "NNPUnsubscriptionXSLTPath";

        public const string REQUESTXMLPATH = "RequestXmlPath";

        public const string REQUESTXSLTPATH = "RequestXsltPath";

        /// <summary>
        /// XSLT parameter names, as opposed to the setting names above.
        /// </summary>
        public const string XSLPARAM_SENDUSERINFO = "pSendGebruikerNode";

        public const string XSLPARAM_BSN = "pBsn";
    }
}
