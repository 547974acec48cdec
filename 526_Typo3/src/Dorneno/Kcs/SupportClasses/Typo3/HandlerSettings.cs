/*
 * Wraps a caller-supplied string dictionary and turns fixed upper-case keys into typed handler
 * settings, reading the dictionary afresh on each property get with nothing cached. Most getters
 * wrap any failure, such as an absent key or a null dictionary, in a BusinessException with code
 * CE15073; EnabledHealthCheck uses CE15072 instead. OpenSearchUrl, Xslt and XmlUrl also reject an
 * empty or null value. ResultPerResponse, SourceLocation and ExcludeThirdPartyHtmlClass never
 * throw and fall back to a default. The raw dictionary is also exposed so callers can walk every
 * entry or read keys that have no typed property.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.SupportClasses.Typo3
{
    public class HandlerSettings
    {
        /// <summary>
        /// Held by reference rather than copied, so changes the caller later makes to the
        /// dictionary show up in every subsequent property read.
        /// </summary>
        IDictionary<string, string> _settings;

        /// <summary>
        /// Gives callers the raw entries, for example to scan all values for emptiness or to read a
        /// key that has no typed property here.
        /// </summary>
        internal IDictionary<string, string> AppSettings { get { return _settings; } }

        public HandlerSettings(IDictionary<string, string> settings)
        {
            _settings = settings;
        }

        internal string OpenSearchUrl
        {
            get
            {
                string openSearchUrl;

                try
                {
                    openSearchUrl = _settings["OPENSEARCHURL"];
                    // The exception thrown here for an empty value is caught by the handler below
                    // and wrapped again. Callers therefore get a CE15073 whose inner exception is
                    // the first CE15073.
                    if (string.IsNullOrEmpty(openSearchUrl))
                    {
                        throw new BusinessException("CE15073", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }

                return openSearchUrl;
            }
        }
        
        /// <summary>
        /// Unlike OpenSearchUrl, an empty or null value is returned as is; only a failed lookup
        /// raises CE15073.
        /// </summary>
        internal string EformXpathQuery
        {
            get
            {
                try
                {
                    return _settings["EFORMXPATHQUERY"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
            }
        }

        internal string Xslt
        {
            get
            {
                string xslt;
                
                try
                {
                    xslt = _settings["XSLT"];

                    if (String.IsNullOrEmpty(xslt))
                    {
                        throw new BusinessException("CE15073",new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073",ex);
                }

                return xslt;
            }
        }

        internal string InternalXslt
        {
            get
            {
                
                try
                {
                    return _settings["INTERNALXSLT"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073",ex);
                }
            }
        }

        internal string BaseUrl
        {
            get
            {
                try
                {
                    return _settings["BASEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073",ex);
                }
            }
        }

        internal string XmlUrl
        {
            get
            {

                string xmlURL;

                try
                {
                    xmlURL = _settings["XMLURL"];

                    if (String.IsNullOrEmpty(xmlURL))
                    {
                        throw new BusinessException("CE15073",new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073",ex);
                }

                return xmlURL;
            }
        }

        internal bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScoreProducts;

                try
                {
                    // TryParse accepts only true or false in any letter case, with surrounding
                    // whitespace allowed. Any other text, such as yes or 1, yields false without
                    // throwing, so only a failed lookup reaches the catch.
                    Boolean.TryParse(_settings["SHOWFULLSCOREPRODUCTS"], out showFullScoreProducts);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }

                return showFullScoreProducts;
            }
        }
         
        internal bool EnabledHealthCheck
        {
            get
            {
                bool isEnabled;
                try
                {
                    Boolean.TryParse(_settings["ENABLEHEALTHCHECK"], out isEnabled);
                }
                catch (Exception ex)
                {
                    // Uses CE15072 rather than CE15073; values parse as in ShowFullScoreProducts.
                    throw new BusinessException("CE15072",ex);
                }

                return isEnabled;
            }
        }

        internal int ResultPerResponse
        {
            get
            {
                // Default page size used when the key is absent or its value is not an integer.
                // For example, abc leaves 20 because the assignment below never completes.
                int pageSize = 20;
                try
                {
                    pageSize =int.Parse(_settings["RESULTPERRESPONSE"]);
                }
                catch 
                {
                }

                return pageSize;
            }
        }

        internal string SourceLocation
        {
            get
            {
                // An absent key leaves string.Empty, but a key present with a null value returns
                // null.
                string source = string.Empty;
                try
                {
                    source = _settings["SOURCELOCATION"];
                }
                catch
                {
                }

                return source;
            }
        }

        /// <summary>
        /// This and the three certificate settings below return the stored value, empty or null
        /// included, and raise CE15073 when the lookup itself fails.
        /// </summary>
        internal string ClientCertificate
        {
            get
            {
                try
                {
                    return _settings["CLIENTCERTIFICATE"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073",ex);
                }
            }
        }

        internal string CertificateApiClientId
        {
            get
            {
                try
                {
                    return _settings["CERTIFICATEAPICLIENTID"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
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
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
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
                catch (Exception ex)
                {
                    throw new BusinessException("CE15073", ex);
                }
            }
        }

        internal string ExcludeThirdPartyHtmlClass
        {
            get
            {
                // Same fallback as SourceLocation: an absent key gives string.Empty and no
                // exception.
                string htmlClass = string.Empty;
                try
                {
                    htmlClass = _settings["EXCLUDETHIRDPARTYHTMLCLASS"];
                }
                catch
                {                    
                }

                return htmlClass;
            }
        }        
    }
}
