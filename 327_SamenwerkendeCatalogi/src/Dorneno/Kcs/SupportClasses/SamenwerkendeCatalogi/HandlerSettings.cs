/*
 * Gives typed, read-only access to a handler's settings dictionary, looking each value up by a
 * fixed upper-case key on every read rather than caching it. Most accessors turn any failure, such
 * as a missing key or a null dictionary, into a BusinessException, and the URL and XSLT accessors
 * also reject empty values. The two boolean accessors treat an unparsable value as false, and the
 * result-count accessor falls back to a default instead of throwing.
 */
using Dorneno.Kcs.Core.Exceptions;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.SamenwerkendeCatalogi
{
    public class HandlerSettings
    {
        #region Fields
        /// <summary>
        /// Holds the caller's dictionary reference, so later changes made through that reference
        /// show up on the next property read.
        /// </summary>
        private IDictionary<string, string> _settings;
        #endregion

        #region Constructor
        public HandlerSettings(IDictionary<string, string> settings)
        {
            _settings = settings;
        }
        #endregion Constructor

        #region Properties
        internal string OpenSearchUrl
        {
            get
            {
                string urlString;

                try
                {
                    // A missing key makes the indexer throw; that and the empty-value
                    // BusinessException below both land in the catch, so callers get a
                    // BusinessException wrapping the original failure.
                    urlString = _settings["OPENSEARCHURL"];

                    if (string.IsNullOrEmpty(urlString))
                    {
                        throw new BusinessException("CE15075", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15075", ex);
                }

                return urlString;
            }
        }

        internal string EformXpathQuery
        {
            get
            {
                try
                {
                    // Unlike OpenSearchUrl, an empty or null value is returned as is; only a
                    // missing key or a failed lookup raises the BusinessException.
                    return _settings["EFORMXPATHQUERY"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15075", ex);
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
                    if (string.IsNullOrEmpty(xslt))
                    {
                        throw new BusinessException("CE15075", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15075", ex);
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
                    throw new BusinessException("CE15075", ex);
                }
            }
        }

        internal string XmlUrl
        {
            get
            {
                string xmlUrl;

                try
                {
                    xmlUrl = _settings["XMLURL"];
                    if (string.IsNullOrEmpty(xmlUrl))
                    {
                        throw new BusinessException("CE15075", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15075", ex);
                }

                return xmlUrl;
            }
        }

        internal bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScoreProducts;

                try
                {
                    // TryParse ignores case and leaves the result false for anything other than
                    // "true" or "false", e.g. "yes" gives false; only a missing key throws.
                    bool.TryParse(_settings["SHOWFULLSCOREPRODUCTS"], out showFullScoreProducts);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15075", ex);
                }

                return showFullScoreProducts;
            }
        }

        internal bool EnabledHealthCheck
        {
            get
            {
                bool enableHealthCheck;

                try
                {
                    bool.TryParse(_settings["ENABLEHEALTHCHECK"], out enableHealthCheck);
                }
                catch (Exception ex)
                {
                    // Reports failure with a different error code from the other accessors.
                    throw new BusinessException("CE15072", ex);
                }

                return enableHealthCheck;
            }
        }

        internal int ResultPerResponse
        {
            get
            {
                int resultPerResponse = 20;

                try
                {
                    // Any failure, whether a missing key, a null value or text such as "abc",
                    // keeps the default of 20; "50" gives 50, and zero or negative numbers are
                    // returned unchanged.
                    resultPerResponse = int.Parse(_settings["RESULTPERRESPONSE"]);
                }
                catch { }

                return resultPerResponse;
            }
        }
        /// <summary>
        /// Gets the configured SourceLocation.
        /// </summary>
        public string SourceLocation
        {
            get
            {
                try
                {
                    // A missing key throws; an empty value is returned, which SearchProductHandler
                    // treats as no source-location restriction.
                    return _settings["SOURCELOCATION"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15075", ex);
                }
            }
        }

        #endregion

    }
}
