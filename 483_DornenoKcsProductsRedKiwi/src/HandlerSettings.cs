/*
 * Exposes this handler's configuration as typed static properties over one dictionary, loaded on
 * first use and reused until RefreshAppSettings reloads it. OPENSEARCHURL, XMLURL and XSLT are
 * required and throw a BusinessException when missing or empty. The other strings are returned as
 * stored, with lookup failures wrapped in the same exception. The numeric and logging settings
 * fall back to fixed defaults instead of throwing. Every getter goes through AppSettings, so none
 * of them needs FillSettings to be called first.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Products.RedKiwi
{
    static class HandlerSettings
    {
        #region Private fields

        /// <summary>
        /// This is the shared cache for every caller; null means the settings have not been loaded
        /// yet.
        /// </summary>
        private static IDictionary<string, string> _settings;
        #endregion

        #region Properties

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loading happens once. Later reads reuse the same dictionary, even if the stored
                // settings change, until RefreshAppSettings is called.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }
        #endregion
        #region Internal Methods

        internal static void FillSettings()
        {
            // The literal equals this class's namespace, which is the value
            // DefaultConfigurationSettings stamps on each default entry. The returned dictionary
            // replaces the whole cache.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Products.RedKiwi");
        }

        internal static void RefreshAppSettings()
        {
            // The old level has to be read before the cache is reloaded so that logging.config can
            // be moved from the old level to the new one.
            LoggingLevel loggingLevel = LoggingLevel;

            if (_settings == null)
            {
                return;
            }

            FillSettings();
            // The second argument is read from the freshly loaded dictionary, so the call receives
            // the stored level from before and after the refresh.
            XmlFunctions.ChangeLoggingLevel(loggingLevel, HandlerSettings.LoggingLevel, "logging.config", "");
        }

        #endregion

        #region App Settings

        internal static string OpenSearchUrl
        {
            get
            {
                string value;
                try
                {
                    value = AppSettings["OPENSEARCHURL"];
                    if (string.IsNullOrEmpty(value))
                    {
                        // This exception is thrown inside the try, so the catch below wraps it in
                        // a second BusinessException with the same code. Callers see the
                        // empty-value case as the inner exception.
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception e)
                {
                    // Both a failed lookup and the empty-value case above leave this getter as a
                    // BusinessException carrying this code.
                    throw new BusinessException("CE15051", e);
                }

                return value;
            }
        }

        internal static string BaseUrl
        {
            get
            {
                try
                {
                    // Unlike OpenSearchUrl, there is no empty check here, so whatever is stored is
                    // returned as is.
                    return AppSettings["BASEURL"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15051", e);
                }
            }
        }

        internal static string XmlUrl
        {
            get
            {
                string value;
                try
                {
                    value = AppSettings["XMLURL"];
                    if (string.IsNullOrEmpty(value))
                    {
                        // This uses the same double wrapping as OpenSearchUrl: the empty-value
                        // exception is caught and wrapped again below.
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15051", e);
                }

                return value;
            }
        }

        internal static string UserName
        {
            get
            {
                try
                {
                    return AppSettings["USERNAME"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15051", e);
                }
            }
        }

        internal static string Password
        {
            get
            {
                try
                {
                    return AppSettings["PASSWORD"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15051", e);
                }
            }
        }

        internal static string Xslt
        {
            get
            {
                string value;
                try
                {
                    value = AppSettings["XSLT"];
                    if (string.IsNullOrEmpty(value))
                    {
                        // This uses the same double wrapping as OpenSearchUrl: the empty-value
                        // exception is caught and wrapped again below.
                        throw new BusinessException("CE15051", new Exception());
                    }
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15051", e);
                }

                return value;
            }
        }

        internal static string InternalXslt
        {
            get
            {                
                try
                {
                    return AppSettings["INTERNALXSLT"];
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15051", e);
                }                
            }
        }

        internal static bool ShowFullScoreProducts
        {
            get
            {
                bool showFullScore;
                try
                {
                    // TryParse ignores case and leaves showFullScore false for null or unparseable
                    // text, so only a lookup that throws reaches the catch.
                    Boolean.TryParse(AppSettings["SHOWFULLSCOREPRODUCTS"], out showFullScore);
                }
                catch (Exception e)
                {
                    throw new BusinessException("CE15051", e);
                }

                return showFullScore;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // For example, "20" gives 20. "abc" throws FormatException and "99999999999"
                // throws OverflowException; both are swallowed, so 20 is returned. A lookup that
                // throws is swallowed the same way.
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }

                return resultPerResponse;
            }
        }

        internal static string SourceLocation
        {
            get
            {
                // If the lookup throws, this initial value is returned instead of an exception.
                string sourceLocation = string.Empty;
                try
                {
                    // Reads through AppSettings, which loads the settings on first access.
                    sourceLocation = AppSettings["SOURCELOCATION"];
                }
                catch
                {
                }

                return sourceLocation;
            }
        }

        internal static Core.Global.LoggingLevel LoggingLevel
        {
            get
            {
                // Convert.ToInt32 returns 0 for null and throws for non-numeric text; a throw
                // leaves this Off default in place. The enum cast is not range-checked, so an
                // integer with no named member passes through unchanged.
                Core.Global.LoggingLevel loggingLevel = LoggingLevel.Off;

                try
                {
                    loggingLevel = (Core.Global.LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return loggingLevel;
            }
        }
        #endregion
    }
}
