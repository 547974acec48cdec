/*
 * Reads handler settings from a string dictionary, one property per key, and looks the key up
 * again on every read. A missing key logs an error and yields a default: empty string for text,
 * false for flags, "50" for SortKey and MaximumSearchResults, and 20 for ResultPerResponse. Flags
 * and the count are parsed with TryParse, so a value that is present but cannot be parsed yields
 * false or 0, not the default. The five related-search flags come from the PrivacySetting XML
 * instead and stay false on a new instance until SetSearchOnRelationalField has run.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
    /// <summary>
    /// Reads and stores settings for the handler.
    /// </summary>
    internal class HandlerSettings
    {
        #region Fields

        /// <summary>
        /// Reference to the caller's dictionary, so later changes to it show up on the next
        /// property read.
        /// </summary>
        private IDictionary<string, string> _settings;
        /// <summary>
        /// Static, so all instances share one logger, and every constructor reassigns it.
        /// </summary>
        private static ILog _logger;
        /// <summary>
        /// These five flags are written only by SetSearchOnRelationalField and never reset; on a
        /// new instance they start false.
        /// </summary>
        private bool enableChildrensSearch;
        private bool enableParentsSearch;
        private bool enablePartnersSearch;
        private bool enableTravelDocumentsSearch;
        private bool enableHistoricAddressSearch;

        #endregion Fields

        #region Constructors

        internal HandlerSettings(IDictionary<string, string> settings)
        {
            _settings = settings;
            // Assigned here, so the logger is ready before any property reports a missing key.
            _logger = LogManager.GetLogger(typeof(HandlerSettings));
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Exposes the dictionary itself rather than a copy.
        /// </summary>
        internal IDictionary<string, string> AppSettings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Text settings like this one return string.Empty when the key is absent, after logging an
        /// error; a stored value, even an empty one, is returned as it is.
        /// </summary>
        internal string RecipientOrganization
        {
            get
            {
                var recipientOrganization = string.Empty;

                // The lookup uses the comparer of the dictionary passed in, so whether the case of
                // the key matters depends on the caller.
                if (_settings.ContainsKey("RECIPIENTORGANIZATION"))
                {
                    recipientOrganization = _settings["RECIPIENTORGANIZATION"];
                }
                else
                {
                    _logger.Error("RECIPIENTORGANIZATION setting key is not exist");
                }

                return recipientOrganization;
            }
        }

        /// <summary>
        /// Same look-up-or-empty pattern, for the recipient application key.
        /// </summary>
        internal string RecipientApplication
        {
            get
            {
                var recipientAplication = string.Empty;

                if (_settings.ContainsKey("RECIPIENTAPPLICATION"))
                {
                    recipientAplication = _settings["RECIPIENTAPPLICATION"];
                }
                else
                {
                    _logger.Error("RECIPIENTAPPLICATION setting key is not exist");
                }

                return recipientAplication;
            }
        }

        /// <summary>
        /// Same pattern for the sender application; its value goes to the provider as
        /// SenderApplication.
        /// </summary>
        internal string SenderApplication
        {
            get
            {
                var senderApplication = string.Empty;

                if (_settings.ContainsKey("SENDERAPPLICATION"))
                {
                    senderApplication = _settings["SENDERAPPLICATION"];
                }
                else
                {
                    _logger.Error("SENDERAPPLICATION setting key is not exist");
                }

                return senderApplication;
            }
        }

        /// <summary>
        /// Same pattern for the sender organization.
        /// </summary>
        internal string SenderOrganization
        {
            get
            {
                var senderOrganization = string.Empty;

                if (_settings.ContainsKey("SENDERORGANIZATION"))
                {
                    senderOrganization = _settings["SENDERORGANIZATION"];
                }
                else
                {
                    _logger.Error("SENDERORGANIZATION setting key is not exist");
                }

                return senderOrganization;
            }
        }

        /// <summary>
        /// Number of results per response; falls back to 20 only when the key is absent.
        /// </summary>
        internal int ResultPerResponse
        {
            get
            {
                int count = 20;

                if (_settings.ContainsKey("RESULTPERRESPONSE"))
                {
                    // TryParse sets count to 0 when parsing fails, so a stored value such as
                    // "twenty" returns 0 rather than 20.
                    int.TryParse(_settings["RESULTPERRESPONSE"], out count);
                }
                else
                {
                    _logger.Error("RESULTPERRESPONSE setting key is not exist");
                }

                return count;
            }
        }

        /// <summary>
        /// URL handed to the provider as Url; an empty string when the key is absent.
        /// </summary>
        internal string StUFQuestionUrl
        {
            get
            {
                string url = string.Empty;

                if (_settings.ContainsKey("STUFQUESTIONURL"))
                {
                    url = _settings["STUFQUESTIONURL"];
                }
                else
                {
                    _logger.Error("STUFQUESTIONURL setting key is not exist");
                }

                return url;
            }
        }

        internal string SortKey
        {
            get
            {
                // The default "50" applies only when the key is missing; the stored value is
                // passed on as a string without any parsing.
                string key = "50";

                if (_settings.ContainsKey("SORTKEY"))
                {
                    key = _settings["SORTKEY"];
                }
                else
                {
                    _logger.Error("SORTKEY setting key is not exist");
                }

                return key;
            }
        }

        internal string MaximumSearchResults
        {
            get
            {
                // Also a string default of "50"; the value is handed to the provider unparsed, so
                // a non-numeric entry is not caught here.
                string limit = "50";

                if (_settings.ContainsKey("MAXIMUMSEARCHRESULTS"))
                {
                    limit = _settings["MAXIMUMSEARCHRESULTS"];
                }
                else
                {
                    _logger.Error("MAXIMUMSEARCHRESULTS setting key is not exist");
                }

                return limit;
            }
        }

        internal string StUFLocalMunicipalityCode
        {
            get
            {
                string customerLocalMunicipalityCode = string.Empty;

                // The key is the plural STUFLOCALMUNICIPALITYCODES, and its whole value is
                // returned as one string.
                if (_settings.ContainsKey("STUFLOCALMUNICIPALITYCODES"))
                {
                    customerLocalMunicipalityCode = _settings["STUFLOCALMUNICIPALITYCODES"];
                }
                else
                {
                    _logger.Error("STUFLOCALMUNICIPALITYCODES setting key is not exist");
                }

                return customerLocalMunicipalityCode;
            }
        }

        internal bool CanPerformAddOperation
        {
            get
            {
                bool canPerformAddOperation = false;
                if (_settings.ContainsKey("IAMRESPONSIBLEFORADDOPERATION"))
                {
                    // bool.TryParse accepts only true or false, in any case and with surrounding
                    // white space ignored; anything else, such as 1 or yes, leaves false.
                    bool.TryParse(_settings["IAMRESPONSIBLEFORADDOPERATION"], out canPerformAddOperation);
                }
                else
                {
                    _logger.Error("IAMRESPONSIBLEFORADDOPERATION setting key is not exist");
                }

                return canPerformAddOperation;
            }
        }

        /// <summary>
        /// Passed to the provider as HidePersonsWithoutBsn; false when absent or unparsable.
        /// </summary>
        internal bool HidePersonsWithoutBSN
        {
            get
            {
                bool hidePersonsWithoutBSN = false;
                if (_settings.ContainsKey("HIDEPERSONSWITHOUTBSN"))
                {
                    bool.TryParse(_settings["HIDEPERSONSWITHOUTBSN"], out hidePersonsWithoutBSN);
                }
                else
                {
                    _logger.Error("HIDEPERSONSWITHOUTBSN setting key is not exist");
                }

                return hidePersonsWithoutBSN;
            }
        }

        /// <summary>
        /// Passed to the provider as IsAllowOnlyExactMatchOnSurname; false when absent or
        /// unparsable.
        /// </summary>
        internal bool IsAllowOnlyExactMatchOnSurname
        {
            get
            {
                bool isAllowOnlyExactMatchOnSurname = false;
                if (_settings.ContainsKey("ALLOWONLYEXACTMATCHONSURNAME"))
                {
                    bool.TryParse(_settings["ALLOWONLYEXACTMATCHONSURNAME"], out isAllowOnlyExactMatchOnSurname);
                }
                else
                {
                    _logger.Error("ALLOWONLYEXACTMATCHONSURNAME setting key is not exist");
                }

                return isAllowOnlyExactMatchOnSurname;
            }
        }

        /// <summary>
        /// Returned exactly as stored; the missing-key log names only the key.
        /// </summary>
        internal string ClientCertificatePassword
        {
            get
            {
                string password = string.Empty;
                if (_settings.ContainsKey("CLIENTCERTIFICATEPASSWORD"))
                {
                    password = _settings["CLIENTCERTIFICATEPASSWORD"];
                }
                else
                {
                    _logger.Error("CLIENTCERTIFICATEPASSWORD setting key is not exist");
                }

                return password;
            }
        }

        /// <summary>
        /// The stored value goes to the provider as CertificatePath.
        /// </summary>
        internal string ClientCertificate
        {
            get
            {
                string certificatePath = string.Empty;
                if (_settings.ContainsKey("CLIENTCERTIFICATE"))
                {
                    certificatePath = _settings["CLIENTCERTIFICATE"];
                }
                else
                {
                    _logger.Error("CLIENTCERTIFICATE setting key is not exist");
                }

                return certificatePath;
            }
        }

        /// <summary>
        /// Flag for partner-name search; it follows the same parsing rule as the other flags.
        /// </summary>
        internal bool EnablePartnernameSearch
        {
            get
            {
                bool enablePartnernameSearch = false;
                if (_settings.ContainsKey("ENABLEPARTNERNAMESEARCH"))
                {
                    bool.TryParse(_settings["ENABLEPARTNERNAMESEARCH"], out enablePartnernameSearch);
                }
                else
                {
                    _logger.Error("ENABLEPARTNERNAMESEARCH setting key is not exist");
                }

                return enablePartnernameSearch;
            }
        }

        /// <summary>
        /// Passed to the provider as UseImpersonation; false when absent or unparsable.
        /// </summary>
        internal bool UseImpersonation
        {
            get
            {
                bool useImpersonation = false;
                if (_settings.ContainsKey("USEIMPERSONATION"))
                {
                    bool.TryParse(_settings["USEIMPERSONATION"], out useImpersonation);
                }
                else
                {
                    _logger.Error("USEIMPERSONATION setting key is not exist");
                }

                return useImpersonation;
            }
        }

        /// <summary>
        /// Decides the branch in FetchPersonById between an id lookup and a service-number search;
        /// false when absent or unparsable.
        /// </summary>
        internal bool UseBsnAsId
        {
            get
            {
                bool useBsnAsId = false;
                if (_settings.ContainsKey("USEBSNASID"))
                {
                    bool.TryParse(_settings["USEBSNASID"], out useBsnAsId);
                }
                else
                {
                    _logger.Error("USEBSNASID setting key is not exist");
                }

                return useBsnAsId;
            }
        }

        /// <summary>
        /// Passed to the provider as EnableNationalSearch.
        /// </summary>
        internal bool NationalSearchSupported
        {
            get
            {
                bool nationalSearchSupported = false;
                if (_settings.ContainsKey("NATIONALSEARCHSUPPORTED"))
                {
                    bool.TryParse(_settings["NATIONALSEARCHSUPPORTED"], out nationalSearchSupported);
                }
                else
                {
                    _logger.Error("NATIONALSEARCHSUPPORTED setting key is not exist");
                }

                return nationalSearchSupported;
            }
        }

        /// <summary>
        /// Passed to the provider through its Vender property.
        /// </summary>
        internal string Vendor
        {
            get
            {
                string vendor = string.Empty;

                if (_settings.ContainsKey("VENDOR"))
                {
                    vendor = _settings["VENDOR"];
                }
                else
                {
                    _logger.Error("VENDOR setting key is not exist");
                }
                return vendor;
            }
        }

        internal string EdpServiceUrl
        {
            get
            {
                string url = string.Empty;

                // Unlike the other keys this one is mixed case, so with a case-sensitive
                // dictionary it must be spelled EDPServiceUrl exactly.
                if (_settings.ContainsKey("EDPServiceUrl"))
                {
                    url = _settings["EDPServiceUrl"];
                }
                else
                {
                    _logger.Error("EDPServiceUrl setting key is not exist");
                }
                // An empty URL is still handed to the service connection when the key is missing.
                return url;
            }
        }

        /// <summary>
        /// Read from its own dictionary key, not from the privacy XML like the related-search flags
        /// below.
        /// </summary>
        internal bool EnableExtendedDataSearch
        {
            get
            {
                bool enableRelatedChildrenSearch = false;
                if (_settings.ContainsKey("ENABLEEXTENDEDDATASEARCH"))
                {
                    bool.TryParse(_settings["ENABLEEXTENDEDDATASEARCH"], out enableRelatedChildrenSearch);
                }
                else
                {
                    _logger.Error("ENABLEEXTENDEDDATASEARCH setting key is not exist");
                }

                return enableRelatedChildrenSearch;
            }
        }

        /// <summary>
        /// Value taken from the IsVisible attribute of the Children property node; false until
        /// SetSearchOnRelationalField has run, or when that node is absent.
        /// </summary>
        internal bool EnableRelatedChildrenSearch
        {
            get
            {
                return enableChildrensSearch;
            }
        }

        /// <summary>
        /// Taken from the Parents property node, under the same rules.
        /// </summary>
        internal bool EnableRelatedParentsSearch
        {
            get
            {
                return enableParentsSearch;
            }
        }

        /// <summary>
        /// Taken from the Partners property node, under the same rules.
        /// </summary>
        internal bool EnableRelatedPartnersSearch
        {
            get
            {
                return enablePartnersSearch;
            }
        }

        /// <summary>
        /// Unlike the neighbouring related flags, this one comes from the settings dictionary.
        /// </summary>
        internal bool EnableNationalitySearch
        {
            get
            {
                bool enableNationalitySearch = false;
                if (_settings.ContainsKey("ENABLENATIONALITYSEARCH"))
                {
                    bool.TryParse(_settings["ENABLENATIONALITYSEARCH"], out enableNationalitySearch);
                }
                else
                {
                    _logger.Error("ENABLENATIONALITYSEARCH setting key is not exist");
                }

                return enableNationalitySearch;
            }
        }

        /// <summary>
        /// Taken from the TravelDocument property node of the privacy XML.
        /// </summary>
        internal bool EnableRelatedTravelDocumentsSearch
        {
            get
            {
                return enableTravelDocumentsSearch;
            }
        }

        /// <summary>
        /// Taken from the HistoricalAddress property node of the privacy XML.
        /// </summary>
        internal bool EnableHistoricAddressesSearch
        {
            get
            {
                return enableHistoricAddressSearch;
            }
        }

        /// <summary>
        /// Passed to the provider as StUFVersion; an empty string when the key is absent.
        /// </summary>
        internal string StUFVersionType
        {
            get
            {
                string stufVersionType = string.Empty;

                if (_settings.ContainsKey("STUFVERSIONTYPE"))
                {
                    stufVersionType = _settings["STUFVERSIONTYPE"];
                }
                else
                {
                    _logger.Error("STUFVERSIONTYPE setting key is not exist");
                }

                return stufVersionType;
            }
        }

        /// <summary>
        /// Returned as stored, and empty when the key is absent.
        /// </summary>
        internal string SourceLocation
        {
            get
            {
                string sourceLocation = string.Empty;
                if (_settings.ContainsKey("SOURCELOCATION"))
                {
                    sourceLocation = _settings["SOURCELOCATION"];
                }
                else
                {
                    _logger.Error("SOURCELOCATION setting key is not exist");
                }
                return sourceLocation;
            }
        }

        
        /// <summary>
        /// With the default of false, EdpHelper drops persons that have an expiration date or no
        /// Details.
        /// </summary>
        internal bool ShowDeceasedPersonInSearchResult
        {
            get
            {
                bool showDeceasedPersonInSearchResult = false;

                if (_settings.ContainsKey("SHOWDECEASEDPERSONINSEARCHRESULT"))
                {
                    bool.TryParse(_settings["SHOWDECEASEDPERSONINSEARCHRESULT"], out showDeceasedPersonInSearchResult);
                }
                else
                {
                    _logger.Error("SHOWDECEASEDPERSONINSEARCHRESULT setting key is not exist");
                }

                return showDeceasedPersonInSearchResult;
            }
        }

        /// <summary>
        /// Client id for the certificate API, handed to the provider; empty when absent.
        /// </summary>
        internal string CertificateApiClientId
        {
            get
            {
                string certificateApiClientId = string.Empty;

                if (_settings.ContainsKey("CERTIFICATEAPICLIENTID"))
                {
                    certificateApiClientId = _settings["CERTIFICATEAPICLIENTID"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTID setting key is not exist");
                }

                return certificateApiClientId;
            }
        }

        /// <summary>
        /// Returned as stored; only the key name is logged when it is absent.
        /// </summary>
        internal string CertificateApiClientSecret
        {
            get
            {
                string certificateApiClientSecret = string.Empty;
                if (_settings.ContainsKey("CERTIFICATEAPICLIENTSECRET"))
                {
                    certificateApiClientSecret = _settings["CERTIFICATEAPICLIENTSECRET"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTSECRET setting key is not exist");
                }

                return certificateApiClientSecret;
            }
        }

        /// <summary>
        /// Endpoint for the certificate API; empty when absent.
        /// </summary>
        internal string CertificateApiClientUrl
        {
            get
            {
                string certificateApiClientUrl = string.Empty;
                if (_settings.ContainsKey("CERTIFICATEAPICLIENTURL"))
                {
                    certificateApiClientUrl = _settings["CERTIFICATEAPICLIENTURL"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTURL setting key is not exist");
                }

                return certificateApiClientUrl;
            }
        }

        /// <summary>
        /// The only property without a ContainsKey check. A missing key makes the indexer throw
        /// KeyNotFoundException, which the empty catch turns into false without logging.
        /// </summary>
        internal bool EnabledHealthCheck
        {
            get
            {
                bool enabledHealthCheck = false;
                try
                {
                    bool.TryParse(_settings["ENABLEHEALTHCHECK"], out enabledHealthCheck);
                }
                catch { }
                return enabledHealthCheck;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Sets the five related-search flags from the IsVisible attributes of Property nodes under
        /// the person entity in the PrivacySetting XML. When that setting is null or empty, no flag
        /// changes.
        /// </summary>
        internal void SetSearchOnRelationalField()
        {
            try
            {
                // ApplicationSettings is disposed when this block ends, on success or failure.
                using (var applicationSettings = new ApplicationSettings())
                {
                    var privacyPropertyList = applicationSettings.GetApplicationSetting("PrivacySetting");
                    if (!string.IsNullOrEmpty(privacyPropertyList))
                    {
                        XmlDocument privacyXML = new XmlDocument();
                        privacyXML.LoadXml(privacyPropertyList);
                        // Selects the Property with this Fqdn under the Entity whose ContentType
                        // matches the person entity name. SelectSingleNode returns null when there
                        // is no match, and the flag is then left unchanged.
                        XmlNode propertyNode = privacyXML.SelectSingleNode("//PrivacyPropertyList/EntityFieldSelection/Entity[@ContentType='" + 
                                                    StringFunctions.ToString(EntityFqdn.Person) + "']/Property[@Fqdn='Dorneno.Kcs.Persons.Dtos.PersonDto.Children']");
                        if (propertyNode != null && propertyNode.Attributes != null && propertyNode.Attributes["IsVisible"] != null)
                        {
                            // bool.Parse accepts true or false in any case; other text throws
                            // FormatException and skips the remaining flags. Example: Children
                            // "True" and Parents "yes" leave the children flag true, while
                            // parents, partners, travel documents and historic addresses stay
                            // false on a new instance.
                            enableChildrensSearch = bool.Parse(propertyNode.Attributes["IsVisible"].Value);
                        }

                        // The remaining lookups repeat the same select, check and parse for the
                        // next property.
                        propertyNode = privacyXML.SelectSingleNode("//PrivacyPropertyList/EntityFieldSelection/Entity[@ContentType='" +
                                                    StringFunctions.ToString(EntityFqdn.Person) + "']/Property[@Fqdn='Dorneno.Kcs.Persons.Dtos.PersonDto.Parents']");
                        if (propertyNode != null && propertyNode.Attributes != null && propertyNode.Attributes["IsVisible"] != null)
                        {
                            enableParentsSearch = bool.Parse(propertyNode.Attributes["IsVisible"].Value);
                        }

                        propertyNode = privacyXML.SelectSingleNode("//PrivacyPropertyList/EntityFieldSelection/Entity[@ContentType='" +
                                                    StringFunctions.ToString(EntityFqdn.Person) + "']/Property[@Fqdn='Dorneno.Kcs.Persons.Dtos.PersonDto.Partners']");
                        if (propertyNode != null && propertyNode.Attributes != null && propertyNode.Attributes["IsVisible"] != null)
                        {
                            enablePartnersSearch = bool.Parse(propertyNode.Attributes["IsVisible"].Value);
                        }

                        // The node's Fqdn ends in TravelDocument, singular, so the XML must use
                        // that exact name.
                        propertyNode = privacyXML.SelectSingleNode("//PrivacyPropertyList/EntityFieldSelection/Entity[@ContentType='" +
                                                    StringFunctions.ToString(EntityFqdn.Person) + "']/Property[@Fqdn='Dorneno.Kcs.Persons.Dtos.PersonDto.TravelDocument']");
                        if (propertyNode != null && propertyNode.Attributes != null && propertyNode.Attributes["IsVisible"] != null)
                        {
                            enableTravelDocumentsSearch = bool.Parse(propertyNode.Attributes["IsVisible"].Value);
                        }

                        propertyNode = privacyXML.SelectSingleNode("//PrivacyPropertyList/EntityFieldSelection/Entity[@ContentType='" +
                                                    StringFunctions.ToString(EntityFqdn.Person) + "']/Property[@Fqdn='Dorneno.Kcs.Persons.Dtos.PersonDto.HistoricalAddress']");
                        if (propertyNode != null && propertyNode.Attributes != null && propertyNode.Attributes["IsVisible"] != null)
                        {
                            enableHistoricAddressSearch = bool.Parse(propertyNode.Attributes["IsVisible"].Value);
                        }

                    }

                }
                
            }
            catch (Exception exception)
            {
                // Any failure, such as malformed XML from LoadXml or a bad IsVisible value, is
                // logged and swallowed, so the EdpHelper constructor carries on with whatever
                // flags were set before the failure.
                _logger.Error(exception);
            }
        }

        #endregion Methods
    }
}
