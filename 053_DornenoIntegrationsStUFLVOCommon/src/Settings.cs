using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFLVO.Common
{
    /// <summary>
    /// Singleton facade over the configuration store; every property reads the store on each
    /// access, so changed values are picked up without a restart.
    /// </summary>
    public sealed class Settings
    {
        private Settings()
        {

        }

        private static IConfigurationSettingManager configurationSettingManager;
        /// <summary>
        /// Created lazily on first access; the setter lets another manager be substituted before
        /// any setting is read.
        /// </summary>
        private static IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                return configurationSettingManager ?? (configurationSettingManager = new ConfigurationSettingManager());
            }

            set
            {
                configurationSettingManager = value;
            }

        }
    
        /// <summary>
        /// The private constructor plus this initializer make Instance the only object; it holds no
        /// state of its own.
        /// </summary>
        public static Settings Instance { get; } = new Settings();

        ///<summary>
        /// FTP Url of the backoffice.
        /// Unchangable setting after deployment. No default value.
        ///</summary>
        public string FTPUrl
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.FTPURL);
            }
        }

        ///<summary>
        /// FTP User Id of the backoffice
        /// Unchangable setting after deployment. No default value.
        ///</summary>
        public string FTPUserId
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.FTPUSERNAME);
            }
        }

        ///<summary>
        /// FTP Password of the backoffice
        /// Unchangable setting after deployment. No default value.
        ///</summary>
        public string FTPPassword
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.FTPPASSWORD);
            }
        }

        ///<summary>
        /// Is proxy Enabled.
        /// Unchangable setting after deployment. No default value.
        ///</summary>
        public bool IsProxy
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue(Constants.ISPROXY);
            }
        }

        ///<summary>
        /// Is SECURE FTP Enabled.
        /// Unchangable setting after deployment. No default value.
        ///</summary>
        public bool IsSecureFTP
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue(Constants.ISSECUREFTP);
            }
        }
		
		///<summary>
        /// Connect System Identifier.
        /// Unchangeable setting after deployment. Default is StUFLVO.
        ///</summary>
        public string ConnectSystemIdentifier
        {
            get
            {
                // Falls back to "StUFLVO" when the key is absent.
                return ConfigurationSettingManager.GetStringValue("ConnectSystemIdentifier", "StUFLVO");
            }
        }
		///<summary>
        /// Connect Password.
        /// Unchangeable setting after deployment. Default is CHANGE_ME.
        ///</summary>
        public string ConnectPassword
        {
            get
            {
                // Placeholder default returned when the key is absent, so callers receive a
                // non-empty value even without configuration.
                return ConfigurationSettingManager.GetStringValue("ConnectPassword", "CHANGE_ME");
            }
        }
		
		 ///<summary>
        /// Connect Client Secret.
        /// Changeable setting after deployment.
        ///</summary>
        public string ConnectClientSecret
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ConnectClientSecret");
            }
        }
        /// <summary>
        /// Gets the default document type for permit request
        /// 
        /// Changeable - Yes
        /// </summary>
        public string PermitRequestDefaultDocumentType
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("PermitRequestDefaultDocumentType");
            }
        }

        /// <summary>
        /// Gets the default document type for add document request
        /// 
        /// Changeable - Yes
        /// </summary>
        public string AddDocumentRequestDefaultDocumentType
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("AddDocumentRequestDefaultDocumentType");
            }
        }

        /// <summary>
        /// Gets the default document type for cancel permit
        /// 
        /// Changeable - Yes
        /// </summary>
        public string CancelPermitDefaultDocumentType
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("CancelPermitDefaultDocumentType");
            }
        }
        /// <summary>
        /// Gets the default document type for delete permit
        /// 
        /// Changeable - Yes
        /// </summary>
        public string DeletePermitDefaultDocumentType
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("DeletePermitDefaultDocumentType");
            }
        }

        /// <summary>
        /// Gets the default document type for change representative
        /// 
        /// Changeable - Yes
        /// </summary>
        public string ChangeRepresentativeDefaultDocumentType
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("ChangeRepresentativeDefaultDocumentType");
            }
        }


        ///<summary>
        /// Is to publish the document(s) on permit request.
        ///</summary>
        public bool PublishDocumentsForPermitRequest
        {
            // Shares the key "PublishDocumentsOnDocumentRequest" with the add document and add
            // action properties; only the default differs, so one configured value drives all
            // three.
            get
            {
                return ConfigurationSettingManager.GetBoolValue("PublishDocumentsOnDocumentRequest", false);
            }
        }

        ///<summary>
        /// Is to mark the document(s) as processed on permit request. 
        ///</summary>
        public bool IsDocumentsProcessedForPermitRequest
        {
            // Shares the key "MarkDocumentsProcessedOnDocumentRequest" with
            // IsDocumentsProcessedForAddDocumentRequest; when the key is absent this one yields
            // false and the other true.
            get
            {
                return ConfigurationSettingManager.GetBoolValue("MarkDocumentsProcessedOnDocumentRequest", false);
            }
        }

        ///<summary>
        /// Is to publish the document(s) on add document request.
        ///</summary>
        public bool PublishDocumentsForAddDocumentRequest
        {
            // Same key as PublishDocumentsForPermitRequest, but defaults to true when unset.
            get
            {
                return ConfigurationSettingManager.GetBoolValue("PublishDocumentsOnDocumentRequest", true);
            }
        }

        ///<summary>
        /// Is to mark the document(s) as processed on add document request. 
        ///</summary>
        public bool IsDocumentsProcessedForAddDocumentRequest
        {
            // Same key as IsDocumentsProcessedForPermitRequest, but defaults to true when unset.
            get
            {
                return ConfigurationSettingManager.GetBoolValue("MarkDocumentsProcessedOnDocumentRequest", true);
            }
        }

        ///<summary>
        /// Is to publish the document(s) on add action request.
        ///</summary>
        public bool PublishDocumentsForAddActionRequest
        {
            // Same key as PublishDocumentsForPermitRequest and defaults to false, so unset it
            // matches the permit request behaviour.
            get
            {
                return ConfigurationSettingManager.GetBoolValue("PublishDocumentsOnDocumentRequest", false);
            }
        }

        /// <summary>
        /// Gets the source for the document
        /// </summary>
        public string Source
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("Source", "webapp");
            }

        }
		
        /// <summary>
        /// Gets the CreateSeparateDocumentRecords
        /// 
        /// ChangeableSetting - Yes 
        /// Backoffice related.
        /// </summary>
        public bool CreateSeparateDocumentRecords
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue("CreateSeparateDocumentRecords", false);
            }

        }
		
        ///<summary>
        /// Path to the incoming folder
        ///</summary>
        public string IncomingPath
        {
            // The folder name "In" is used both as the configured default and as the fallback
            // handed to GetFilePath.
            get
            {
                return AppSettingManager.GetFilePath(ConfigurationSettingManager.GetStringValue(Constants.SETTING_INCOMING_PATH, "In"), "In");
            }
        }

        public string ResendPath
        {
            get
            {
                return AppSettingManager.GetFilePath(ConfigurationSettingManager.GetStringValue(Constants.SETTING_RESEND_PATH, "Resend"), "Resend");
            }
        }

        /// <summary>
        /// Reads the key by its literal name; Constants.TEMPFILEPATH holds the same text.
        /// </summary>
        public string TempFilePath
        {
            get
            {
                return AppSettingManager.GetFilePath(ConfigurationSettingManager.GetStringValue("TempFilePath", "TempFiles"), "TempFiles");
            }
        }


        ///<summary>
        /// Path to the passed folder
        ///</summary>
        public string PassedPath
        {
            get
            {
                return AppSettingManager.GetFilePath(ConfigurationSettingManager.GetStringValue(Constants.SETTING_PASSED_PATH, "Processed"), "Processed");
            }
        }
        ///<summary>
        /// Path to the failed folder
        ///</summary> 
        public string FailedPath
        {
            get
            {
                return AppSettingManager.GetFilePath(ConfigurationSettingManager.GetStringValue(Constants.SETTING_FAILED_PATH, "Failed"), "Failed");
            }
        }

        ///<summary>
        /// Path to the send failed folder
        ///</summary>
        public string SendFailedPath
        {
            get
            {
                return AppSettingManager.GetFilePath(ConfigurationSettingManager.GetStringValue(Constants.SETTING_SEND_FAILED_PATH, "SendFailed"), "SendFailed");
            }
        }

        ///<summary>
        /// Is to set the head text of document to case type description
        ///</summary>
        public bool UseCaseDescriptionFromOLO
        {
            get
            {
                // No default is passed, so the result when unset depends on the manager's own
                // fallback.
                return ConfigurationSettingManager.GetBoolValue("UseCaseDescriptionFromOLO");
            }
        }

        public string DefaultChannel
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue("DefaultChannel");
            }
        }
        public string BackOfficeURL
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.BACKOFFICESERVICEURL);
            }
        }

        public string OLOURL
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.OLOURL);
            }
        }

        ///<summary>
        /// Is forward message to olo by WebService
        ///</summary>
        public bool ForwardToOloByWebService
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue(Constants.FORWARD_TO_OLO_BY_WEBSERVICE);
            }

        }
        public bool SendStatusUpdateMessage
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue(Constants.SEND_STATUS_UPDATE_MESSAGE, false);
            }         

        }

        public bool UseMarkAsCaseId
        {
            get
            {
                return ConfigurationSettingManager.GetBoolValue("UseMarkAsCaseId", false);
            }

        }

        /// <summary>
        /// Defaults to DEFAULT_MAXRETRY, 5, when the key is absent.
        /// </summary>
        public int MaxRetry
        {
            get
            {
                return ConfigurationSettingManager.GetIntegerValue(Constants.MAXRETRY, DEFAULT_MAXRETRY);
            }
        }

        /// <summary>
        /// Defaults to DEFAULT_RETRYINTERVAL, 10, when the key is absent; the unit is decided by
        /// the caller.
        /// </summary>
        public int RetryInterval
        {
            get
            {
                return ConfigurationSettingManager.GetIntegerValue(Constants.RETRYINTERVAL, DEFAULT_RETRYINTERVAL);
            }
        }

        public string ReceiverApplication
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.RECEIVERAPPLICATION);
            }
        }
        public string ReceiverOrganization
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.RECEIVERORGANIZATION);
            }
        }

        public string BackOfficeOrganization
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.BACKOFFICEORGANIZATION);
            }
        }
        public string BackOfficeApplication
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.BACKOFFICEAPPLICATION);
            }
        }

        public string OLOOrganization
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.OLOORGANIZATION);
            }
        }
        public string OLOApplication
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.OLOAPPLICATION);
            }
        }

        public string OLOCertificatePath
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.OLOCERTIFICATEPATH);
            }
        }

        public string OLOCertificatePassword
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.OLOCERTIFICATEPASSWORD);
            }
        }

        public string MailTo
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.MAILTO);
            }
        }

        public string MailFrom
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.MAILFROM);
            }
        }

        public string MailSubject
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.MAILSUBJECT);
            }
        }
      
        public string MailHost
        {
            get
            {
                return ConfigurationSettingManager.GetStringValue(Constants.MAILHOST);
            }
        }

        public string UnknownCaseTypeCode
        {
            get
            {
                // Returns "000" when the key is absent.
                return ConfigurationSettingManager.GetStringValue(Constants.UNKNOWNCASETYPECODE, "000");
            }
        }
        

        /// <summary>
        /// Initializes both this manager and the one used by AppSettingManager, since the folder
        /// paths and version switch go through AppSettingManager.
        /// </summary>
        public void Load()
        {
            ConfigurationSettingManager.Initialize();
            AppSettingManager.ConfigurationSettingManager.Initialize();
        }
        public const int DEFAULT_MAXRETRY = 5;
        public const int DEFAULT_RETRYINTERVAL = 10;

        }
    }
