/*
 * Gives typed, read-only access to the string settings dictionary that comes with each message.
 * FetchDetailHandler builds one per request and passes it to EdpHelper. Nothing is read at
 * construction: each property looks up its own fixed upper-case key every time it is read, so a
 * missing setting only shows up when that property is used. Required string values go through the
 * indexer, and a failed lookup is rethrown as a BusinessException with code CE15049 wrapping the
 * original. Most boolean flags fall back to false when missing or unparsable, and
 * ResultPerResponse falls back to 20.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.Edp;

namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
    /// <summary>
    /// Class to encapsulate the settings needed while running the Organization StUF Query Handler.
    /// </summary>
    class HandlerSettings
    {
        /// <summary>
        /// Stored by reference, so later changes to the caller's dictionary show up in later reads.
        /// With a null dictionary, the try-wrapped properties throw BusinessException and
        /// ResultPerResponse returns 20. The three flags that test the key first throw
        /// NullReferenceException.
        /// </summary>
        private IDictionary<string, string> _settings = null;

        /// <summary>
        /// Initializes an instance of Organization HandlerSettings class.
        /// </summary>
        /// <param name="settings">Input settings data.</param>
        public HandlerSettings(IDictionary<string, string> settings)
        {
            _settings = settings;
        }

        #region Public Properties

        /// <summary>
        /// Gets the clientCertificate.
        /// </summary>     
        internal string ClientCertificate
        {
            get
            {
                try
                {
                    // The indexer throws for a missing key; that, like any other lookup failure,
                    // becomes BusinessException CE15049 with the original as inner exception. The
                    // other indexer-based string properties below repeat this pattern.
                    return _settings["CLIENTCERTIFICATE"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the StUfQuestionUrl.
        /// </summary>   
        public string StUfQuestionUrl
        {
            get
            {
                try
                {
                    return _settings["STUFQUESTIONURL"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the clientCertificate password.
        /// </summary>    
        internal string ClientCertificatePassword
        {
            get
            {
                try
                {
                    return _settings["CLIENTCERTIFICATEPASSWORD"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the sender application.
        /// </summary>
        internal string SenderApplication
        {
            get
            {
                try
                {
                    return _settings["SENDERAPPLICATION"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the sender organization.
        /// </summary>
        internal string SenderOrganization
        {
            get
            {
                try
                {
                    return _settings["SENDERORGANIZATION"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the IsAllowOnlyExactMatchOnOrganizationName.
        /// </summary>
        internal bool IsAllowOnlyExactMatchOnOrganizationName
        {
            get
            {
                bool isAllowOnlyExactMatchOnOrganizationName;
                try
                {
                    // A missing key throws inside the try and becomes BusinessException. A present
                    // value that bool.TryParse rejects, e.g. "yes", gives false, while "True" or
                    // "false" parse in any letter case.
                    if (!(bool.TryParse(_settings["ALLOWONLYEXACTMATCHONORGANIZATIONNAME"], out isAllowOnlyExactMatchOnOrganizationName)))
                    {
                        isAllowOnlyExactMatchOnOrganizationName = false;
                    }
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }

                return isAllowOnlyExactMatchOnOrganizationName;
            }
        }

        /// <summary>
        /// Gets the RecipientApplication.
        /// </summary>
        internal string RecipientApplication
        {
            get
            {
                try
                {
                    return _settings["RECIPIENTAPPLICATION"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the RecipientOrganization.
        /// </summary>
        internal string RecipientOrganization
        {
            get
            {
                try
                {
                    return _settings["RECIPIENTORGANIZATION"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the SortKey.
        /// </summary>
        internal string SortKey
        {
            get
            {
                try
                {
                    return _settings["SORTKEY"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the MaximumSearchResults.
        /// </summary>
        internal string MaximumSearchResults
        {
            get
            {
                try
                {
                    // Returned as the raw string, with no numeric parsing or range check here.
                    return _settings["MAXIMUMSEARCHRESULTS"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the CanperformAddOperation.
        /// </summary>
        internal bool CanPerformAddOperation
        {
            get
            {
                bool canPerformAddOperation;
                string canPerformAddOperationValue;

                // A missing key counts as false.
                if (!_settings.TryGetValue("IAMRESPONSIBLEFORADDOPERATION", out canPerformAddOperationValue) || !bool.TryParse(canPerformAddOperationValue, out canPerformAddOperation))
                    canPerformAddOperation = false;

                // Never throws for a missing or unparsable value; both give false. For example,
                // "1" gives false because bool.TryParse only accepts true or false.
                return canPerformAddOperation;
            }
        }

        /// <summary>
        /// Gets the Edp Service Url.
        /// </summary>
        public string EdpServiceUrl
        {
            get
            {
                try
                {
                    return _settings["EDPSERVICEURL"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
            }
        }

        /// <summary>
        /// Gets the ResultPerResponse.
        /// </summary>
        internal int ResultPerResponse
        {
            get
            {
                // 20 is the fallback. A missing key, a non-numeric value such as "abc", or a
                // number outside the int range all raise inside the try, are swallowed, and leave
                // 20. "0" or "-5" parse and are returned as is.
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(_settings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }

                return resultPerResponse;
            }
        }

        /// <summary>
        /// Gets the STUFVersion type
        /// </summary>
        public string StUFVersionType
        {
            get
            {
                string stUFVersionType = string.Empty;

                try
                {
                    // A failed lookup throws BusinessException CE15049, so callers never receive a
                    // default from this property.
                    stUFVersionType = _settings["STUFVERSIONTYPE"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
                return stUFVersionType;
            }
        }

        /// <summary>
        /// Gets the source location.
        /// </summary>
        public string SourceLocation
        {
            get
            {
                string location = string.Empty;
                try
                {
                    // Same rule as StUFVersionType: a missing key throws BusinessException rather
                    // than returning a default.
                    location = _settings["SOURCELOCATION"];
                }
                catch (Exception Ex)
                {
                    throw new BusinessException("CE15049", Ex);
                }
                return location;
            }
        }

        /// <summary>
        /// Gets a boolean indicating if we need to deliver the request with impersonation
        /// using the certificate account
        /// </summary>
        internal bool UseImpersonation
        {
            get
            {
                var useImpersonation = false;
                // Testing the key first makes a missing setting mean false without an exception.
                // An unparsable value also leaves false, because bool.TryParse sets its out value
                // to false when it fails.
                if (_settings.ContainsKey("USEIMPERSONATION"))
                {
                    bool.TryParse(_settings["USEIMPERSONATION"], out useImpersonation);
                }

                return useImpersonation;
            }
        }

        /// <summary>
        /// No fallback: this and the other two certificate API properties throw BusinessException
        /// CE15049 when their key is absent.
        /// </summary>
        internal string CertificateApiClientId
        {
            get
            {
                try
                {
                    return _settings["CERTIFICATEAPICLIENTID"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15049", exception);
                }
            }
        }

        internal string CertificateApiClientSecret
        {
            get
            {
                try
                {
                    return _settings["CERTIFICATEAPICLIENTSECRET"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15049", exception);
                }
            }
        }

        internal string CertificateApiClientUrl
        {
            get
            {
                try
                {
                    return _settings["CERTIFICATEAPICLIENTURL"];
                }
                catch (Exception exception)
                {
                    throw new BusinessException("CE15049", exception);
                }
            }
        }

        internal bool EnableMACSearch
        {
            get
            {
                var enableMACSearch = false;
                // Works like UseImpersonation: missing or unparsable gives false, so only a value
                // bool.TryParse reads as true, e.g. "TRUE", turns it on.
                if (_settings.ContainsKey("ENABLEMACSEARCH"))
                {
                    bool.TryParse(_settings["ENABLEMACSEARCH"], out enableMACSearch);
                }
                return enableMACSearch;
            }
        }

        #endregion
    }
}
