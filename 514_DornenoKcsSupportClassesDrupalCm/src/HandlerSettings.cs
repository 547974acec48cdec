/*
 * Wraps a string-keyed settings dictionary and exposes individual entries as typed properties. The
 * dictionary is either supplied to the constructor or, while it is null, loaded on first read of
 * AppSettings from ConfigurationSettings under the "Dorneno.Kcs.Products.DrupalCms" handler name.
 * Ten accessors read through AppSettings. Seven of them wrap any lookup failure in a
 * BusinessException with code "CE15072", and the rest fall back to a default. SourceLocation and
 * ScheduleTime read the field directly and return an empty string on any failure.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.SupportClasses.DrupalCms
{
    public class HandlerSettings
    {
        /// <summary>
        /// Stays null until FillSettings runs. A dictionary passed to the constructor is kept as is
        /// until RefreshAppSettings replaces it with configured values.
        /// </summary>
        private IDictionary<string, string> _settings;

        public HandlerSettings(IDictionary<string, string> settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Gets all AppSettings in one property.
        /// </summary>
        public IDictionary<string, string> AppSettings
        {
            get
            {
                // Lazy load: the first read after construction with null triggers the
                // configuration lookup, and later reads reuse the stored dictionary.
                if (_settings is null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        /// <summary>
        /// This method fills the settings (dictionary) for this class.
        /// </summary>
        public void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.DrupalCms");
        }

        /// <summary>
        /// This method reloads the current settings.
        /// </summary>
        public void RefreshAppSettings()
        {
            // Refresh only reloads a dictionary that is already present. When nothing is loaded
            // yet, the next AppSettings read loads it anyway.
            if (_settings is null)
            {
                return;
            }
            FillSettings();
        }

        /// <summary>
        /// Gets the feed url
        /// </summary>
        public string FeedUrl
        {
            get
            {
                string feedUrl;
                try
                {
                    // A missing key makes the indexer throw, and an empty value throws at the next
                    // step. The catch below wraps both cases, so an empty value ends as a
                    // BusinessException nested inside another one.
                    feedUrl = AppSettings["FEEDURL"];
                    if (string.IsNullOrEmpty(feedUrl))
                    {
                        throw new BusinessException("CE15072", new System.Exception());
                    }
                }
                catch (System.Exception exc)
                {
                    throw new BusinessException("CE15072", exc);
                }
                return feedUrl;
            }
        }
        /// <summary>
        /// Gets the results per page
        /// </summary>
        public string ResultsPerPage
        {
            get
            {
                try
                {
                    // Unlike FeedUrl, an empty value is returned unchanged. Only a failed lookup
                    // is converted into a BusinessException.
                    return AppSettings["RESULTSPERPAGE"];
                }
                catch (System.Exception exc)
                {
                    throw new BusinessException("CE15072", exc);
                }
            }
        }

        /// <summary>
        /// Gets the Xslt
        /// </summary>
        public string Xslt
        {
            get
            {
                string xslt;
                try
                {
                    xslt = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(xslt))
                    {
                        throw new BusinessException("CE15072", new System.Exception());
                    }
                }
                catch (System.Exception exc)
                {
                    throw new BusinessException("CE15072", exc);
                }
                return xslt;
            }
        }
        /// <summary>
        /// Gets the source location 
        /// </summary>
        public string SourceLocation
        {
            get
            {
                string location = string.Empty;
                try
                {
                    // Reads the field rather than AppSettings, so no lazy load happens. A null
                    // dictionary or a missing key is swallowed, and the empty string is returned.
                    location = _settings["SOURCELOCATION"];
                }
                catch
                {
                }
                return location;
            }
        }
        /// <summary>
        /// Gets the schedule time
        /// </summary>
        public string ScheduleTime
        {
            get
            {
                string location = string.Empty;
                try
                {
                    // Same pattern as SourceLocation: any failure leaves the empty-string default.
                    location = _settings["SCHEDULETIME"];
                }
                catch
                {
                }
                return location;
            }
        }

        public string InternalXslt
        {
            get
            {
                try
                {
                    // Unlike Xslt, an empty value is accepted. Only a failed lookup throws.
                    return AppSettings["INTERNALXSLT"];
                }
                catch (System.Exception exc)
                {
                    throw new BusinessException("CE15072", exc);
                }
            }
        }


        /// <summary>
        /// Gets the user name
        /// </summary>
        public string Username
        {
            get
            {
                try
                {
                    return AppSettings["USERNAME"];
                }
                catch (System.Exception exc)
                {
                    throw new BusinessException("CE15072", exc);
                }
            }
        }
        /// <summary>
        /// Gets the password
        /// </summary>
        public string Password
        {
            get
            {
                try
                {
                    return AppSettings["PASSWORD"];
                }
                catch (System.Exception exc)
                {
                    throw new BusinessException("CE15072", exc);
                }
            }
        }

        /// <summary>
        /// Gets the Top results per response 
        /// </summary>
        internal int ResultPerResponse
        {
            get
            {
                // Falls back to 20 when the key is missing or the text won't parse as an int. For
                // example, "50" gives 50, while "abc" or a value beyond int range gives 20.
                int resultssettings = 20;
                try
                {
                    resultssettings = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }
                return resultssettings;
            }
        }
        /// <summary>
        /// Gets whether full score products are shown
        /// </summary>
        public bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScoreProducts;
                try
                {
                    // TryParse sets the out value to false when the text isn't a boolean, so "yes"
                    // yields false. Only a missing key throws.
                    bool.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScoreProducts);
                }
                catch (System.Exception exc)
                {
                    throw new BusinessException("CE15072", exc);
                }
                return showFullScoreProducts;
            }
        }
        public bool ShowAbstractInDescription
        {
            get
            {
                // The true default survives only when the indexer throws before TryParse runs. A
                // present but unparseable value such as "1" is overwritten with false.
                bool showAbstractIndescription=true;
                try
                {
                    bool.TryParse(AppSettings["SHOWABSTRACTINDESCRIPTION"], out showAbstractIndescription);
                }
                catch
                {
                    
                }
                return showAbstractIndescription;
            }
        }

        public string ExcludeThirdPartyHTMLTags
        {
            get
            {
                // A missing key or an unloadable dictionary leaves the empty string, so callers
                // cannot tell "unset" from "set to empty".
                string excludeTags = string.Empty;
                try
                {
                   excludeTags= AppSettings["EXCLUDETHIRDPARTYHTMLTAGS"];
                }
                catch
                {
                   
                }
                return excludeTags;
            }
        }
    }
}
