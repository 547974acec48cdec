/*
 * Exposes the sim search handler's configuration as typed properties over a string dictionary. The
 * dictionary is either supplied by the caller or loaded from configuration when first needed. Most
 * getters go through AppSettings, which triggers that load, and turn any lookup failure into a
 * BusinessException with an error code. The required text settings also reject null or empty
 * values, while the flag and number getters fall back to false or a default when the text does not
 * parse. The key strings must match the Name values seeded by DefaultConfigurationSettings.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    /// <summary>
    /// Wraps handler settings. Settings are loaded lazily: a null dictionary is filled from the
    /// configuration for "Dorneno.Kcs.Products.SimSearch" on first access through AppSettings.
    /// </summary>
    public class HandlerSettings
    {
        /// <summary>
        /// Null means not loaded yet. AppSettings fills it on demand, and RefreshAppSettings uses
        /// the null state to decide whether to reload.
        /// </summary>
        private IDictionary<string, string> _settings;
        /// <summary>
        /// The caller's dictionary is kept by reference, so later changes the caller makes to it
        /// show through here.
        /// </summary>
        public HandlerSettings(IDictionary<string, string> settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// The Application Configuration Settings
        /// </summary>
        internal IDictionary<string, string> AppSettings
        {
            get
            {
                // Loads only while the field is null. If the configuration call itself returned
                // null, the next access would try to load again.
                if (_settings == null)
                {
                    FillSettings();                    
                }
                return _settings;

            }
        }

        /// <summary>
        /// Fills the settings.
        /// </summary>
        public void FillSettings()
        {
            // Replaces the whole dictionary with the configuration for this fixed handler name,
            // including a dictionary supplied to the constructor.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.SimSearch");
        }

        /// <summary>
        /// Refreshes the application settings.
        /// </summary>
        public void RefreshAppSettings()
        {
            // When nothing has been loaded there is nothing to refresh, because the lazy load in
            // AppSettings fetches current values on first access. A dictionary supplied by the
            // caller is non-null, so refreshing discards it in favour of the configuration values.
            if (_settings == null)
            {
                return;
            }

            FillSettings();
        }

        /// <summary>
        /// Open search url
        /// </summary>
        public string OpenSearchUrl
        {
            get
            {
                string openSearchUrl;
                try
                {
                    // A missing key makes the indexer throw (KeyNotFoundException for a
                    // Dictionary), which the catch below wraps as CE15042.
                    openSearchUrl = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(openSearchUrl))
                    {
                        // This exception is thrown inside the try, so the catch below catches it
                        // too. The caller gets a CE15042 whose inner exception is this CE15042.
                        // Every getter that throws inside its own try wraps its error the same
                        // way.
                        throw new BusinessException("CE15042", new System.Exception());
                    }
                }
                catch (System.Exception FoutException)
                {
                    throw new BusinessException("CE15042", FoutException);
                }
                return openSearchUrl;
            }
        }

        /// <summary>
        /// Get NextOpenSearchUrl 
        /// </summary>
        public string NextOpenSearchUrl
        {
            get
            {
                string openSearchUrl;

                try
                {
                    openSearchUrl = AppSettings["NEXTOPENSEARCHURL"];

                    // Same rule as OpenSearchUrl: a missing, null or empty value all end as
                    // CE15042.
                    if (string.IsNullOrEmpty(openSearchUrl))
                    {
                        throw new BusinessException("CE15042", new System.Exception());
                    }
                }
                catch (System.Exception FoutException)
                {
                    
                    throw new BusinessException("CE15042", FoutException);
                }
                return openSearchUrl;
            }
        }

        /// <summary>
        /// Gets the base URL.
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string BaseUrl
        {
            get
            {
                try
                {
                    // Unlike the URL getters, there is no emptiness check here. A null or empty
                    // stored value is returned as is, and only a failed lookup or load raises
                    // CE15042. An empty value is what FetchProductDetailHandler would then pass to
                    // its link rewrite.
                    return AppSettings["BASEURL"];
                }
                catch (System.Exception FoutException)
                {
                    throw new BusinessException("CE15042", FoutException);
                }
            }
        }

        /// <summary>
        /// Gets the main content container X path.
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string MainContentContainerXPath
        {
            get
            {
                string mainContentContainerXPath;
                try
                {
                    mainContentContainerXPath = AppSettings["MAINCONTENTCONTAINERXPATH"];
                    if (string.IsNullOrEmpty(mainContentContainerXPath))
                    {
                        throw new BusinessException("CE15042", new System.Exception());
                    }

                }
                catch (System.Exception FoutException)
                {
                    throw new BusinessException("CE15042", FoutException);
                }
                return mainContentContainerXPath;
            }
        }

        /// <summary>
        /// Gets the main content start X path.
        /// also the source data (where the text should start)
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string MainContentStartXPath
        {
            get
            {
                string mainContentStartXPath;
                try
                {
                    mainContentStartXPath = AppSettings["MAINCONTENTSTARTXPATH"];
                    if (string.IsNullOrEmpty(mainContentStartXPath))
                    {
                        throw new BusinessException("CE15042", new System.Exception());
                    }

                }
                catch (System.Exception FoutException)
                {
                    throw new BusinessException("CE15042", FoutException);
                }
                return mainContentStartXPath;
            }
        }

        /// <summary>
        /// the source data (where the text should end)
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string MainContentEndXPath
        {
            get
            {
                string mainContentEndXPath;
                try
                {
                    mainContentEndXPath = AppSettings["MAINCONTENTENDXPATH"];
                    if (string.IsNullOrEmpty(mainContentEndXPath))
                    {
                        throw new BusinessException("CE15042", new System.Exception());
                    }
                }
                catch (System.Exception FoutException)
                {
                    throw new BusinessException("CE15042", FoutException);
                }
                return mainContentEndXPath;
            }


        }


        /// <summary>
        /// Gets the main title X path.
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string MainTitleXPath
        {
            get
            {
                string mainTitleXPath;
                try
                {
                    mainTitleXPath = AppSettings["MAINTITLEXPATH"];
                    if (string.IsNullOrEmpty(mainTitleXPath))
                    {
                        throw new BusinessException("CE15042", new System.Exception());
                    }
                }
                catch (System.Exception FoutException)
                {
                    
                    throw new BusinessException("CE15042", FoutException);
                }
                return mainTitleXPath;
            }
        }


        /// <summary>
        /// Gets the sections content X path.
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string SectionsContentXPath
        {
            get
            {
                string sectionsContentXPath;
                try
                {
                    sectionsContentXPath = AppSettings["SECTIONSCONTENTXPATH"];
                    if (string.IsNullOrEmpty(sectionsContentXPath))
                    {
                        throw new BusinessException("CE15042", new System.Exception());
                    }
                }
                catch (System.Exception FoutException)
                {
                    
                    throw new BusinessException("CE15042", FoutException);
                }
                return sectionsContentXPath;
            }
        }


        /// <summary>
        /// Gets the sections title X path.
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string SectionsTitleXPath
        {
            get
            {
                string sectionsTitleXPath;
                try
                {
                    sectionsTitleXPath = AppSettings["SECTIONSTITLEXPATH"];
                    if (string.IsNullOrEmpty(sectionsTitleXPath))
                    {
                        throw new BusinessException("CE15042", new System.Exception());
                    }
                }
                catch (System.Exception e)
                {

                    throw new BusinessException("CE15042", e);
                }
                return sectionsTitleXPath;
            }
        }


        /// <summary>
        /// Gets the nodes to remove X path expressions.
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string NodesToRemoveXPathExpressions
        {
            get
            {
                try
                {
                    // No emptiness check, so the empty default from DefaultConfigurationSettings
                    // comes back as an empty string. Only a missing key raises CE15042.
                    return AppSettings["NODESTOREMOVEXPATHEXPRESSIONS"];
                }
                catch (System.Exception FoutException)
                {
                                        
                    throw new BusinessException("CE15042", FoutException);
                }
            }
        }


        /// <summary>
        /// Gets a value indicating whether [show full score products].
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScoreProducts;
                try
                {
                    // The TryParse result is ignored, so null or unparsable text leaves the out
                    // value false. Example: "TRUE" gives true and "yes" gives false. Only a
                    // missing key or a failed load leads to CE15042.
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScoreProducts);                    
                }
                catch (System.Exception FoutException)
                {
                    
                    throw new BusinessException("CE15042", FoutException);
                }
                return showFullScoreProducts;
            }
        }


        /// <summary>
        /// Gets the name of the internal tabs.
        /// </summary>
        /// <exception cref="CoreException">CE15042</exception>
        public string InternalTabsName
        {
            get
            {
                try
                {
                    // Returned raw, like NodesToRemoveXPathExpressions, so an empty stored value
                    // comes back as an empty string.
                    return AppSettings["INTERNALTABSNAME"];
                }
                catch (System.Exception FoutException)
                {
                    
                    throw new BusinessException("CE15042", FoutException);
                }
            }
        }



        /// <summary>
        /// Gets a value indicating whether [enabled health check].
        /// </summary>
        /// <exception cref="CoreException">CE15072</exception>
        internal bool EnabledHealthCheck
        {
            get
            {
                bool enabledHealthCheck;
                try
                {
                    // Same TryParse rule as ShowFullScoreProducts, but a failed lookup is reported
                    // as CE15072 instead of CE15042.
                    bool.TryParse(AppSettings["ENABLEHEALTHCHECK"], out enabledHealthCheck);

                }
                catch (System.Exception FoutException)
                {
                    throw new BusinessException("CE15072", FoutException);
                }

                return enabledHealthCheck;
            }
        }



        /// <summary>
        /// Gets the search result per response.
        /// </summary>
        internal int ResultPerResponse
        {
            get
            {
                // 20 is kept whenever the lookup or parse fails, because the empty catch swallows
                // every exception. Example: "abc" and "99999999999" (too large for int) both give
                // 20. "-5" or "0" parse and are returned with no range check.
                int resultPerResponse = 20;
 
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }

                return resultPerResponse;
            }
        }


        /// <summary>
        /// Gets the source location.
        /// </summary>
        public string SourceLocation
        {
            get
            {
                var sourceLocation = string.Empty;

                try
                {
                    // Reads _settings directly rather than AppSettings, so no lazy load happens
                    // here. If nothing has been loaded yet, the null dereference is caught and an
                    // empty string is returned, even when the configuration holds a value.
                    sourceLocation = _settings["SOURCELOCATION"];
                }
                catch
                {
                    // do nothing
                }

                return sourceLocation;
            }
        }

        public bool IsDummyIdFeatureEnabled
        {
            get
            {
                var isDummyId = false;

                try
                {
                    // Any failure, including a missing key or a failed load, leaves isDummyId
                    // false, so this getter never throws.
                    bool.TryParse(AppSettings["ISDUMMYIDENABLED"], out isDummyId);
                }
                catch
                {
                    // Skip error as this config is opitional
                }

                return isDummyId;
            }
        }

    }

}
