namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    /// <summary>
    /// Constants used in the module
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Folder related entity CONSTANT used to read and compare the folder entities.
        /// </summary>
        public const string FOLDERRELATEDENTITY = "FOLDER";

        /// <summary>
        /// Document related entity CONSTANT used to read and compare the document entities.
        /// </summary>
        public const string DOCUMENTRELATEDENTITY = "DOCUMENT";

        /// <summary>
        /// ADDRESS related entity CONSTANT used to read and compare the ADDRESS entities.
        /// </summary>
        public const string ADDRESSRELATEDENTITY = "ADDRESS";

        /// <summary>
        /// The case CONSTANT
        /// </summary>
        public const string CASE = "Case";

        /// <summary>
        /// The citizen CONSTANT
        /// </summary>
        public const string CITIZEN = "Citizen";

        /// <summary>
        /// The company constant
        /// </summary>
        public const string COMPANY = "Company";

        /// <summary>
        /// The link CONSTANT
        /// </summary>
        public const string LINK = "LINK";

        /// <summary>
        /// The unlink CONSTANT
        /// </summary>
        public const string UNLINK = "UNLINK";

        /// <summary>
        /// The finalunlink CONSTANT
        /// </summary>
        public const string FINALUNLINK = "FINALUNLINK";

        /// <summary>
        ///  Constant used to find new Documents
        /// </summary>
        public const string NEW = "NEW";

        /// <summary>
        /// Feedback message 
        /// </summary>
        public const string FEEDBACK_MESSAGE =
               "Deze gegevens worden niet bijgewerkt door het gegevensmagazijn en zijn wellicht niet meer actueel";

        /// <summary>
        /// The message type CONSTANT
        /// </summary>
        public const string MESSAGETYPE = "lk01";

        /// <summary>
        /// The sector model CONSTANT
        /// </summary>
        public const string SECTORMODLE = "BG";
        /// <summary>
        /// The type of entity prs CONSTANT
        /// </summary>
        public const string PRSENTITYTYPE = "PRS";
        /// <summary>
        /// The type of entity nnp CONSTANT
        /// </summary>
        public const string NNPENTITYTYPE = "NNP";
        /// <summary>
        /// The bsn CONSTANT
        /// </summary>
        public const string BSN = "CitizenBsn";
        /// <summary>
        /// The birthday CONSTANT
        /// </summary>
        public const string BIRTHDAY = "CitizenBirthDay";
        /// <summary>
        /// The city CONSTANT
        /// </summary>
        public const string CITY = "CitizenCity";
        /// <summary>
        /// The postcode CONSTANT
        /// </summary>
        public const string POSTCODE = "CitizenPostCode";
        /// <summary>
        /// The last name CONSTANT
        /// </summary>
        public const string LASTNAME = "CitizenLastName";
        /// <summary>
        /// The First name CONSTANT
        /// </summary>
        public const string FIRSTNAME = "CitizenFirstName";
        /// <summary>
        /// The housenumber CONSTANT
        /// </summary>
        public const string HOUSENUMBER = "CitizenHouseNumber";
        /// <summary>
        /// The street name CONSTANT
        /// </summary>
        public const string STREETNAME = "CitizenStreetName";
        /// <summary>
        /// The initials CONSTANT
        /// </summary>
        public const string INITIALS = "CitizenInitials";
        /// <summary>
        /// The house letter CONSTANT
        /// </summary>
        public const string HOUSELETTER = "CitizenHouseLetter";
        /// <summary>
        /// The Date of death  CONSTANT
        /// </summary>
        public const string DATEOFDEATH = "CitizenDateOfDeath";

        /// <summary>
        ///     CONFIRMMESSAGE Bv01
        /// </summary>
        public const string CONFIRMMESSAGE = "Bv01";

        /// <summary>
        ///     FAILUREMESSAGE Fo01
        /// </summary>
        public const string FAILUREMESSAGE = "Fo01";

        /// <summary>
        /// The sofi number CONSTANT
        /// </summary>
        public const string SOFINUMBER = "CompanySofiNumber";
        /// <summary>
        /// The trade registration number CONSTANT
        /// </summary>
        public const string TRADEREGISTRATIONNUMBER = "CompanyTradeRegistrationNumber";
        /// <summary>
        /// The Company city CONSTANT
        /// </summary>
        public const string COMPANYCITY = "CompanyCity";
        /// <summary>
        /// The Company postcode CONSTANT
        /// </summary>
        public const string COMPANYPOSTCODE = "CompanyPostCode";
        /// <summary>
        /// The Company name CONSTANT
        /// </summary>
        public const string COMPANYNAME = "CompanyName";
        /// <summary>
        /// The Company street name CONSTANT
        /// </summary>
        public const string COMPANYSTREETNAME = "CompanyStreetName";
        /// <summary>
        /// The Mailingzip code CONSTANT
        /// </summary>
        public const string COMPANYMAILINGZIPCODE = "MailingZipCode";
        /// <summary>
        /// The Mailing city CONSTANT
        /// </summary>
        public const string COMPANYMAILINGCITY = "MailingCity";
        /// <summary>
        /// The Mailing street name CONSTANT
        /// </summary>
        public const string COMPANYMAILINGSTREETNAME = "MailingStreetName";
        /// <summary>
        /// The Mailing house number CONSTANT
        /// </summary>
        public const string COMPANYMAILINGHOUSENUMBER = "MailingHouseNumber";
        /// <summary>
        ///  The visting address house number CONSTANT
        /// </summary>
        public const string COMPANYVISITINGHOUSENUMBER = "VisitingHouseNumber";
        /// <summary>
        /// The tradename CONSTANT
        /// </summary>
        public const string COMPANYTRADENAME = "TradeName";
        /// <summary>
        /// The statutory name CONSTANT
        /// </summary>
        public const string COMPANYSTATUTORYNAME = "StatutoryName";
        /// <summary>
        /// The mailing house letter
        /// </summary>
        public const string COMPANYMAILINGHOUSELETTER = "MailingHouseLetter";
        /// <summary>
        /// The visiting house letter
        /// </summary>
        public const string COMPANYVISITINGHOUSELETTER = "VisitingHouseLetter";

        /// <summary>
        /// The feedback CONSTANT
        /// </summary>
        public const string EXTENDEDPROPERTY_FEEDBACK = "Feedback";

        /// <summary>
        /// The version  CONSTANT
        /// </summary>
        public const string VERSION0204 = "0204";

        /// <summary>
        /// The version CONSTANT
        /// </summary>
        public const string VERSION0205 = "0205";

        /// <summary>
        /// The refresh sections CONSTANT
        /// </summary>
        public const string REFRESHSECTIONS = "RefreshSections";

        /// <summary>
        /// The name of the integration CONSTANT
        /// </summary>
        public const string INTEGRATIONNAME = "IntegrationName";

        /// <summary>
        /// The maximum number of retries CONSTANT
        /// </summary>
        public const string MAXRETRIES = "MaxRetries";

        /// <summary>
        /// The waiting period before retry CONSTANT.
        /// </summary>
        public const string RETRYWAITING = "RetryWaitingInterval";

        /// <summary>
        ///  The KEYSENDER CONSTANT. 
        /// </summary>
        public const string KEYSENDER = "KeySender";

        /// <summary>
        ///  The FROMKEY2GBAV CONSTANT. 
        /// </summary>
        public const string FROMKEY2GBAV = "FromKey2GBAV";

        /// <summary>
        ///  The RECIPIENTORGANIZATION CONSTANT. 
        /// </summary>
        public const string RECIPIENTORGANIZATION = "RecipientOrganization";

        /// <summary>
        ///  The RECIPIENTAPPLICATION CONSTANT. 
        /// </summary>
        public const string RECIPIENTAPPLICATION = "RecipientApplication";

        /// <summary>
        ///  The SENDERORGANIZATION CONSTANT. 
        /// </summary>
        public const string SENDERORGANIZATION = "SenderOrganization";

        /// <summary>
        ///  The SENDERAPPLICATION CONSTANT. 
        /// </summary>
        public const string SENDERAPPLICATION = "SenderApplication";

        /// <summary>
        ///  The SENDERUSER CONSTANT. 
        /// </summary>
        public const string SENDERUSER = "SenderUser";

        /// <summary>
        ///  The MESSAGEDATETIMEFORMAT CONSTANT. 
        /// </summary>
        public const string MESSAGEDATETIMEFORMAT = "MessageDateTimeFormat";

        /// <summary>
        /// The PRS notification XML path constant
        /// </summary>
        public const string PRSNOTIFICATIONXMLPATH = "PRSNotificationXMLPath";

        /// <summary>
        /// The PRS subscription XSLT path constant
        /// </summary>
        public const string PRSSUBSCRIPTIONXSLTPATH = "PRSSubscriptionXSLTPath";

        /// <summary>
        /// The PRS subscription XSLT path PinkRoccade constant
        /// </summary>
        public const string PRSPINKROCCADESUBSCRIPTIONXSLTPATH = "PRSPinkRoccadeSubscriptionXSLTPath";

        /// <summary>
        /// The PRS unsubscription XSLT path constant
        /// </summary>
        public const string PRSUNSUBSCRIPTIONXSLTPATH = "PRSUnsubscriptionXSLTPath";

        /// <summary>
        /// The XML path of NNP notification
        /// </summary>
        public const string NNPNOTIFICATIONXMLPATH = "NNPNotificationXMLPath";

        /// <summary>
        /// The XSLT path of the NNP subscription processing
        /// </summary>
        public const string NNPSUBSCRIPTIONXSLTPATH = "NNPSubscriptionXSLTPath";

        /// <summary>
        /// The XSLT path of the NNP unsubscription processing
        /// </summary>
        public const string NNPUNSUBSCRIPTIONXSLTPATH = "NNPUnsubscriptionXSLTPath";

        /// <summary>
        /// Request XML Path of the message
        /// </summary>
        public const string REQUESTXMLPATH = "RequestXmlPath";

        /// <summary>
        /// XSLT Path of the Request
        /// </summary>
        public const string REQUESTXSLTPATH = "RequestXsltPath";

        /// <summary>
        /// XSLT Param for Send User
        /// </summary>
        public const string XSLPARAM_SENDUSERINFO = "pSendGebruikerNode";

        /// <summary>
        /// XSLT Param for BSN
        /// </summary>
        public const string XSLPARAM_BSN = "pBsn";
    }
}
