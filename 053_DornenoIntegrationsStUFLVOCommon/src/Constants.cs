/*
 * Holds the key strings under which configuration values are looked up; Settings passes many of
 * them to the configuration manager, for example FTPURL when reading FTPUrl. The const members are
 * copied into each calling assembly when it is built, so changing one means rebuilding the
 * callers, while the static string fields are read at run time. The key text, not the member name,
 * must match the configuration entry.
 */
namespace Dorneno.Integrations.StUFLVO.Common
{
	public static class Constants
	{
		public const string MAILTO = "MailTo";
		public const string MAILFROM = "MailFrom";
		public const string MAILSUBJECT = "MailSubject";
		public const string MAILHOST = "MailHost";
		public const string SEPARATOR = "Separator";

		public const string APPLICATIONCODE = "ApplicationCode";
		public const string BACKOFFICE = "BackOffice";
		public const string WEB = "Web";
		public const string SKIPAPPLICATIONCODE = "SkipApplicationCode";
		public const string SENDERTYPE = "SenderType";
		public const string RECEIVERAPPLICATION = "ReceiverApplication";
		public const string RECEIVERORGANIZATION = "ReceiverOrganization";
		public const string UNKNOWNCASETYPECODE = "UnknownCaseTypeCode";
		public const string CASENUMBER = "CaseNumber";
		public const string UPDATE = "Update";
		public const string NEW = "New";
		public const string REFRESHSECTIONS = "RefreshSections";
		public const string FTPURL = "FTPURL";
		/// <summary>
		/// The key text differs from the member name here and at MAXRETRY and BACKOFFICESERVICEURL,
		/// so configuration must use "FTPUserId", "MaxRetries" and "BackOfficeURL".
		/// </summary>
		public const string FTPUSERNAME = "FTPUserId";
		public const string FTPPASSWORD = "FTPPassword";
		public const string ISSECUREFTP = "IsSecureFTP";
		public const string ISPROXY = "IsProxy";
		public const string MAXRETRY = "MaxRetries";
		public const string BACKOFFICESERVICEURL = "BackOfficeURL";
		public const string OLOURL = "OLOURL";
		public const string RETRYINTERVAL = "RetryInterval";
		public const string FORWARD_TO_OLO_BY_WEBSERVICE = "ForwardToOloByWebService";
		public const string SEND_STATUS_UPDATE_MESSAGE = "SendStatusUpdateMessage";
		public const string BACKOFFICEORGANIZATION = "BackOfficeOrganization";
		public const string BACKOFFICEAPPLICATION = "BackOfficeApplication";
		public const string OLOORGANIZATION = "OLOOrganization";
		public const string OLOAPPLICATION = "OLOApplication";
		public const string OLOCERTIFICATEPATH = "OLOCertificatePath";
		public const string OLOCERTIFICATEPASSWORD = "OLOCertificatePassword";

		/// <summary>
		/// These are plain static fields, neither const nor readonly, so any code can reassign them
		/// and later lookups then use the new key.
		/// </summary>
		public static string SETTING_INCOMING_PATH = "IncomingPath";
		public static string SETTING_PASSED_PATH = "PassedPath";
		public static string SETTING_FAILED_PATH = "FailedPath";
		public static string SETTING_RESEND_PATH = "ResendPath";
		public static string SETTING_OUTGOING_PATH = "OutgoingPath";
		public static string SETTING_SEND_FAILED_PATH = "SendFailedPath";

		public static string TEMPCONNECTFILEPATH = "TempConnectFilePath";
		public static string TEMPFILEPATH = "TempFilePath";
		public static string WATCHFOLDERPATH = "WatchFolderPath";
	}
}
