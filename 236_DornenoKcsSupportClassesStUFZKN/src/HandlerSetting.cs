/*
 * Holds one handler's settings for ZSDMS and StUF-ZKN message exchange: endpoints, sender and
 * recipient application and organization codes, client certificate and certificate API details,
 * and display attributes. Two loaders fill the fields: LoadFromXml reads attributes of an XML
 * node, and LoadFromSetting reads a dictionary with fixed upper-case keys. Every property is
 * read-only, so a caller creates the object, calls one loader, then reads the properties. Before a
 * loader runs, string properties are null and AllowToAddNewDocumentCase is false. The loaders
 * differ in how they handle absent values and in how they build ObjectSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.SupportClasses.StUFZKN
{
    public class HandlerSetting
    {

        #region Fields

        string _sourceName;
        string _sourceId;
        string _backgroundColor;
        string _objectSource;
        /// <summary>
        /// Filled from the CanPerformAddOperation attribute in XML or the
        /// IAMRESPONSIBLEFORADDOPERATION key in a dictionary, each parsed with different rules.
        /// </summary>
        bool _allowToAddNewDocumentCase;

        /// <summary>
        /// Loaded from the RecieveSyncEndpoint attribute or the RECEIVESYNCHRONOUSENDPOINT key, and
        /// exposed through ZSDMSRecieveAsyncEndpoint.
        /// </summary>
        string _ZSDMSRecieveAsyncEndpoint;
        string _ZSDMSFreeMessageEndpoint;
        string _ZSDMSquestionAnswerEndpoint;
        string _ZSDMSversion;
        string _ZSDMSSenderApplication;
        string _ZSDMSRecipientApplication;
        string _ZSDMSSenderOrganization;
        string _ZSDMSRecipientOrganization;

        /// <summary>
        /// In XML, the StUF-ZKN application and organization fields come from StUFZKN-prefixed
        /// attributes, while this endpoint, the administration and the user name come from
        /// unprefixed ones.
        /// </summary>
        string _StUFZKNQuestionAnswerEndpoint;
        string _StUFZKNSenderApplication;
		string _StUFZKNRecipientApplication;
		string _StUFZKNSenderOrganization;
		string _StUFZKNRecipientOrganization;
		string _StUFZKNAdministration;
		string _StUFZKNUserName;
		/// <summary>
		/// The certificate password comes from the CertificatePassword attribute in XML but from
		/// the CLIENTCERTIFICATEPASSWORD key in a dictionary.
		/// </summary>
		string _clientCertificate;
		string _certificatePassword;
		string _certificateApiClientId;
		string _certificateApiClientSecret;
		string _certificateApiClientUrl;

		#endregion

		#region Properties

		/// <summary>
		/// This will the ZSDMS Receive Asynchronous Endpoint.
		/// </summary>
		public string ZSDMSRecieveAsyncEndpoint
        {
            get { return this._ZSDMSRecieveAsyncEndpoint; }
        }

        public string ZSDMSFreeMessageEndpoint
        {
            get
            {
                return this._ZSDMSFreeMessageEndpoint;
            }
        }

        public string ZSDMSQuestionAnswerEndpoint
        {
            get
            {
                return this._ZSDMSquestionAnswerEndpoint;
            }
        }

        /// <summary>
        /// Kept as the raw configured text; neither loader parses it.
        /// </summary>
        public string ZSDMSVersion
        {
            get
            {
                return this._ZSDMSversion;
            }
        }

        public string ZSDMSSenderApplication
        {
            get
            {
                return this._ZSDMSSenderApplication;
            }
        }

        public string ZSDMSRecipientApplication
        {
            get
            {
                return this._ZSDMSRecipientApplication;
            }
        }

        public string ZSDMSSenderOrganization
        {
            get
            {
                return this._ZSDMSSenderOrganization;
            }
        }

        public string ZSDMSRecipientOrganization
        {
            get
            {
                return this._ZSDMSRecipientOrganization;
            }
        }

        public string StUFZKNQuestionAnswerEndpoint
        {
            get { return this._StUFZKNQuestionAnswerEndpoint; }
        }

        public string StUFZKNSenderApplication
        {
            get { return this._StUFZKNSenderApplication; }
        }


        public string StUFZKNRecipientApplication
        {
            get { return this._StUFZKNRecipientApplication; }
        }

        public string StUFZKNSenderOrganization
        {
            get { return this._StUFZKNSenderOrganization; }
        }

        public string StUFZKNRecipientOrganization
        {
            get { return this._StUFZKNRecipientOrganization; }
        }

        public string StUFZKNAdministration
        {
            get { return this._StUFZKNAdministration; }
        }

        public string StUFZKNUserName
        {
            get { return this._StUFZKNUserName; }
        }

        /// <summary>
        /// This is the source name configured in Dorneno Init file.
        /// </summary>
        public string SourceName
        {
            // LoadFromSetting sets this, SourceId and BackgroundColor to empty strings; only
            // LoadFromXml fills them from attributes.
            get { return this._sourceName; }
        }

        /// <summary>
        /// This is the source id configured in Dorneno Init file.
        /// </summary>
        public string SourceId
        {
            get { return this._sourceId; }
        }

        /// <summary>
        /// This is the Background color attribute configured in Dorneno Init file for a source,
        /// </summary>
        public string BackgroundColor
        {
            get { return this._backgroundColor; }
        }

        public string ObjectSource
        {
            // Built by the loaders: LoadFromXml appends a non-zero id, so source "Src" with id 2
            // gives "Src2" and with id 0 gives "Src"; LoadFromSetting stores the source unchanged.
            get { return this._objectSource; }
        }

        public bool AllowToAddNewDocumentCase
        {
            // False until a loader parses a true value; an unreadable value gives false in
            // LoadFromXml but an exception in LoadFromSetting.
            get { return this._allowToAddNewDocumentCase; }
        }

        public string ClientCertificate
        {
            get
            {
                return this._clientCertificate;
            }
        }

        public string CertificatePassword
        {
            get
            {
                return this._certificatePassword;
            }
        }

		public string CertificateApiClientId
		{
			get
			{
				return this._certificateApiClientId;
			}
		}

		public string CertificateApiClientSecret
		{
			get
			{
				return this._certificateApiClientSecret;
			}
		}

		public string CertificateApiClientUrl
		{
			get
			{
				return this._certificateApiClientUrl;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Copies each attribute into its field, using an empty string when the attribute is
		/// absent, so after a call on a node with attributes no attribute-backed string property is
		/// null. A null node or one without attributes changes nothing, leaving any earlier values
		/// in place. The integer id is used only to build ObjectSource.
		/// </summary>
		public void LoadFromXml(XmlNode handlerSetting, int objectSourceId, string objectSource)
        {
            if ((handlerSetting != null) && (handlerSetting.Attributes != null) && (handlerSetting.Attributes.Count > 0))
            {
				// Boolean.TryParse accepts only true or false, ignoring case and surrounding
				// whitespace; any other text, including the empty string used for a missing
				// attribute, leaves the flag false instead of throwing.
				Boolean.TryParse(handlerSetting.Attributes["CanPerformAddOperation"] != null ? handlerSetting.Attributes["CanPerformAddOperation"].Value : string.Empty, out this._allowToAddNewDocumentCase);
				this._StUFZKNQuestionAnswerEndpoint = handlerSetting.Attributes["QuestionAnswerEndpoint"] != null ? handlerSetting.Attributes["QuestionAnswerEndpoint"].Value : string.Empty;
                this._ZSDMSquestionAnswerEndpoint = handlerSetting.Attributes["QuestionAnswerZsdmsEndpoint"] != null ? handlerSetting.Attributes["QuestionAnswerZsdmsEndpoint"].Value : string.Empty;
                // The attribute name read here is RecieveSyncEndpoint, so the configuration must
                // use that exact name.
                this._ZSDMSRecieveAsyncEndpoint = handlerSetting.Attributes["RecieveSyncEndpoint"] != null ? handlerSetting.Attributes["RecieveSyncEndpoint"].Value : string.Empty;
                this._ZSDMSFreeMessageEndpoint = handlerSetting.Attributes["FreeMessageEndpoint"] != null ? handlerSetting.Attributes["FreeMessageEndpoint"].Value : string.Empty;
				this._clientCertificate = handlerSetting.Attributes["ClientCertificate"] != null ? handlerSetting.Attributes["ClientCertificate"].Value : string.Empty;
				this._certificatePassword = handlerSetting.Attributes["CertificatePassword"] != null ? handlerSetting.Attributes["CertificatePassword"].Value : string.Empty;
				this._certificateApiClientId = handlerSetting.Attributes["CertificateApiClientId"] != null ? handlerSetting.Attributes["CertificateApiClientId"].Value : string.Empty;
				this._certificateApiClientSecret = handlerSetting.Attributes["CertificateApiClientSecret"] != null ? handlerSetting.Attributes["CertificateApiClientSecret"].Value : string.Empty;
				this._certificateApiClientUrl = handlerSetting.Attributes["CertificateApiClientUrl"] != null ? handlerSetting.Attributes["CertificateApiClientUrl"].Value : string.Empty;
				this._ZSDMSversion = handlerSetting.Attributes["ZsdmsVersion"] != null ? handlerSetting.Attributes["ZsdmsVersion"].Value : string.Empty;
                // Unprefixed SenderApplication, RecipientApplication, SenderOrganization and
                // RecipientOrganization fill the ZSDMS fields; the StUFZKN-prefixed attributes
                // that follow fill the StUF-ZKN ones.
                this._ZSDMSSenderApplication = handlerSetting.Attributes["SenderApplication"] != null ? handlerSetting.Attributes["SenderApplication"].Value : string.Empty;
                this._ZSDMSRecipientApplication = handlerSetting.Attributes["RecipientApplication"] != null ? handlerSetting.Attributes["RecipientApplication"].Value : string.Empty;
                this._ZSDMSSenderOrganization = handlerSetting.Attributes["SenderOrganization"] != null ? handlerSetting.Attributes["SenderOrganization"].Value : string.Empty;
                this._ZSDMSRecipientOrganization = handlerSetting.Attributes["RecipientOrganization"] != null ? handlerSetting.Attributes["RecipientOrganization"].Value : string.Empty;
                this._StUFZKNSenderApplication = handlerSetting.Attributes["StUFZKNSenderApplication"] != null ? handlerSetting.Attributes["StUFZKNSenderApplication"].Value : string.Empty;
                this._StUFZKNRecipientApplication = handlerSetting.Attributes["StUFZKNRecipientApplication"] != null ? handlerSetting.Attributes["StUFZKNRecipientApplication"].Value : string.Empty;
                this._StUFZKNSenderOrganization = handlerSetting.Attributes["StUFZKNSenderOrganization"] != null ? handlerSetting.Attributes["StUFZKNSenderOrganization"].Value : string.Empty;
                this._StUFZKNRecipientOrganization = handlerSetting.Attributes["StUFZKNRecipientOrganization"] != null ? handlerSetting.Attributes["StUFZKNRecipientOrganization"].Value : string.Empty;
                // Administration and UserName are unprefixed attributes yet feed StUF-ZKN
                // properties.
                this._StUFZKNAdministration = handlerSetting.Attributes["Administration"] != null ? handlerSetting.Attributes["Administration"].Value : string.Empty;
                this._StUFZKNUserName = handlerSetting.Attributes["UserName"] != null ? handlerSetting.Attributes["UserName"].Value : string.Empty;

                // Display attributes are read only here; LoadFromSetting blanks them.
                this._sourceName = handlerSetting.Attributes["SourceName"] != null ? handlerSetting.Attributes["SourceName"].Value : string.Empty;
                this._sourceId = handlerSetting.Attributes["SourceId"] != null ? handlerSetting.Attributes["SourceId"].Value : string.Empty;
                this._backgroundColor = handlerSetting.Attributes["BackgroundColor"] != null ? handlerSetting.Attributes["BackgroundColor"].Value : string.Empty;
                // For objectSource "Src": id 0 keeps "Src" and id 3 gives "Src3", with no
                // separator between name and number.
                this._objectSource = (objectSourceId == 0) ? objectSource : objectSource + objectSourceId.ToString();
            }
        }

        /// <summary>
        /// Reads each value by a fixed upper-case key, matched by the dictionary's own comparer.
        /// Under the IDictionary contract a missing key throws KeyNotFoundException, so the
        /// dictionary must hold all 21 keys; a throw partway leaves earlier fields already
        /// overwritten. A null or empty dictionary changes nothing, and null values are stored as
        /// null, unlike the XML loader's empty-string fallback.
        /// </summary>
        public void LoadFromSetting(IDictionary<string, string> settings, string objectSource)
        {
            if (settings != null && settings.Any())
            {
                this._StUFZKNQuestionAnswerEndpoint = settings["QUESTIONANSWERENDPOINT"];
                this._ZSDMSquestionAnswerEndpoint = settings["QUESTIONANSWERZSDMSENDPOINT"];
                this._ZSDMSRecieveAsyncEndpoint = settings["RECEIVESYNCHRONOUSENDPOINT"];
                this._ZSDMSFreeMessageEndpoint = settings["FREEMESSAGESENDPOINT"];
				this._clientCertificate = settings["CLIENTCERTIFICATE"];
				this._certificatePassword = settings["CLIENTCERTIFICATEPASSWORD"];
				this._certificateApiClientId = settings["CERTIFICATEAPICLIENTID"];
				this._certificateApiClientSecret = settings["CERTIFICATEAPICLIENTSECRET"];
				this._certificateApiClientUrl = settings["CERTIFICATEAPICLIENTURL"];
				this._ZSDMSversion = settings["ZSDMSVERSION"];
                this._ZSDMSSenderApplication = settings["SENDERAPPLICATION"];
                this._ZSDMSRecipientApplication = settings["RECIPIENTAPPLICATION"];
                // SENDERORGANISATION and STUFZKNSENDERORGANISATION are spelled with an S while
                // both recipient keys use a Z, so a configuration must match each spelling
                // exactly.
                this._ZSDMSSenderOrganization = settings["SENDERORGANISATION"];
                this._ZSDMSRecipientOrganization = settings["RECIPIENTORGANIZATION"];
                this._StUFZKNSenderApplication = settings["STUFZKNSENDERAPPLICATION"];
                this._StUFZKNRecipientApplication = settings["STUFZKNRECIPIENTAPPLICATION"];
                this._StUFZKNSenderOrganization = settings["STUFZKNSENDERORGANISATION"];
                this._StUFZKNRecipientOrganization = settings["STUFZKNRECIPIENTORGANIZATION"];
                // Convert.ToBoolean returns false for a null value, accepts true or false ignoring
                // case, and throws FormatException for any other text.
                this._allowToAddNewDocumentCase = Convert.ToBoolean(settings["IAMRESPONSIBLEFORADDOPERATION"]);
                this._StUFZKNAdministration = settings["ADMINISTRATION"];
                this._StUFZKNUserName = settings["USERNAME"];

                // The dictionary form has no source name, id or colour, so these are reset to
                // empty rather than left null or holding earlier values.
                this._sourceName = string.Empty;
                this._sourceId = string.Empty;
                this._backgroundColor = string.Empty;
                // Stored as given, without the id suffix that LoadFromXml adds.
                this._objectSource = objectSource;
            }
        }
        #endregion
    }

}
