/*
 * Loads this handler's configuration settings into a static dictionary on first access and turns
 * individual keys into typed values for the basket handlers. Every property reads through
 * AppSettings, so the first read of any of them triggers the load. RefreshAppSettings reloads only
 * a dictionary that is already loaded, and it passes the old and new logging level to
 * logging.config. Properties treat a missing or bad key in different ways: some fall back to a
 * default, SenderMailAddress wraps the failure in a BusinessException, and ScanPath lets it
 * propagate to the caller.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorneno.Kcs.Baskets.Native
{
    /// <summary>
    /// Container class to 
    /// House all variables 
    /// Provides getter and setter method for all variables
    /// </summary>
    internal static class HandlerSettings
    {
        #region Private Variable Declaration

        /// <summary>
        /// Settings List
        /// </summary>
        private static IDictionary<string, string> _settings;

        #endregion Private Variable Declaration

        #region Public Properties

        /// <summary>
        /// Settings root node in config file
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loads on first use only. Later reads return the same dictionary until
                // FillSettings or RefreshAppSettings replaces it.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        #endregion

        #region Default Methods

        /// <summary>
        /// Method for fill all defalt and user defined settings from configuration file
        /// </summary>
        internal static void FillSettings()
        {
            // Replaces the whole dictionary with the settings stored under this handler's name. It
            // is called on first access and from RefreshAppSettings.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Baskets.Native");
        }

        /// <summary>
        /// Method to refresh application setting settings and update if needed
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // The old level must be read before reloading, because LoggingLevel reads the very
            // dictionary that FillSettings is about to replace.
            LoggingLevel priorLevel = LoggingLevel;
            // If the settings were never loaded there is nothing to refresh, and the next
            // AppSettings read loads them fresh.
            if (_settings != null)
            {
                FillSettings();
                // Passes both the old and the new level for logging.config. This call is made even
                // when the two levels are equal.
                XmlFunctions.ChangeLoggingLevel(priorLevel, LoggingLevel, "logging.config", string.Empty);
            }
        }

        /// <summary>
        /// Document format configured for templates
        /// </summary>
        internal static DocumentFormat TemplateFormat
        {
            get
            {
                // Defaults to PDF when the key is absent. A value that matches none of the cases
                // below, such as "RTF", also leaves Pdf.
                string docFormat = "PDF";
                const string key = "TEMPLATEFORMAT";
                DocumentFormat returnVal = DocumentFormat.Pdf;

                if (AppSettings.ContainsKey(key))
                {
                    docFormat = AppSettings[key];
                }

                // The value is trimmed and upper-cased, so " docx " in the configuration maps to
                // Docx.
                switch (docFormat.Trim().ToUpper(CultureInfo.InvariantCulture))
                {
                    case "PDF":
                        returnVal = DocumentFormat.Pdf;
                        break;
                    case "DOC":
                        returnVal = DocumentFormat.Doc;
                        break;
                    case "DOCX":
                        returnVal = DocumentFormat.Docx;
                        break;
                    case "HTML":
                        returnVal = DocumentFormat.Html;
                        break;
                    case "OTHER":
                        returnVal = DocumentFormat.Other;
                        break;
                    case "TXT":
                        returnVal = DocumentFormat.Txt;
                        break;
                    case "XPS":
                        returnVal = DocumentFormat.Xps;
                        break;
                }

                return returnVal;
            }
        }

        /// <summary>
        /// Method to get Entity template path
        /// </summary>
        /// <param name="basketItemDto">Basket item</param>
        /// <returns>Template Path</returns>
        internal static string GetEntityTemplatePath(Core.Dtos.BasketItemDto basketItemDto)
        {
            string templatePath = string.Empty;
            // The key is the entity type's name in capitals followed by TEMPLATEPATH; for example,
            // type Note gives NOTETEMPLATEPATH. An absent key returns an empty string.
            string key = basketItemDto.Type.ToString().ToUpper(CultureInfo.InvariantCulture) + "TEMPLATEPATH";
            if (AppSettings.ContainsKey(key))
            {
                templatePath = AppSettings.ContainsKey(key) ? AppSettings[key] : string.Empty;
            }

            if (!string.IsNullOrEmpty(templatePath))
            {
                // Items with a non-empty ItemList use the list variant of the template, so
                // C:\T\Note.docx becomes C:\T\NoteList.docx. Every ".docx" in the path is replaced
                // with a case-sensitive match, and paths with any other extension are left
                // unchanged.
                if (basketItemDto.ItemList != null && basketItemDto.ItemList.Count > 0)
                    templatePath = templatePath.Replace(".docx", "List.docx");
            }

            return templatePath;
        }

        /// <summary>
        /// Method to get Entity template grammar
        /// </summary>
        /// <param name="entityFqdn">Entity Fqdn</param>
        /// <returns>Template grammar</returns>
        internal static string GetEntityTemplateGrammar(EntityFqdn entityFqdn)
        {
            string templateGramar = string.Empty;
            // Unlike the other lookups, this one bypasses AppSettings. It reads the object stored
            // under a key such as Note_EmailBasketAttachment through a new ApplicationSettings,
            // which is disposed after the call.
            string key = entityFqdn.ToString() + "_" + "EmailBasketAttachment";
            using (ApplicationSettings appConfiguration = new ApplicationSettings())
            {
                templateGramar = appConfiguration.GetObjectStringRepresentation(key);
            }
            return templateGramar;
        }

        /// <summary>
        /// Property to Get Sender Mail Address from Configuration file.
        /// </summary>
        internal static string SenderMailAddress
        {
            get
            {
                string senderMailAddress = string.Empty;
                try
                {
                    // Any failure of the lookup, such as an absent key, is rethrown as a
                    // BusinessException with code CE15061, keeping the original exception as the
                    // inner exception.
                    senderMailAddress = AppSettings["SENDERMAILADDRESS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
                return senderMailAddress;
            }
        }

        /// <summary>
        /// Property to get the configured logging level
        /// </summary>
        /// <returns>Configured logging level, None if not available</returns>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.None;
                try
                {
                    // The value must be an integer. It is cast without checking that it names a
                    // defined LoggingLevel member, and any exception from the lookup or the
                    // conversion leaves None.
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return loggingLevel;
            }
        }

        internal static string DomainTemplate
        {
            get
            {
                string domainTemplate = string.Empty;

                try
                {
                    // Failures are swallowed, so callers get an empty string when the key can't be
                    // read.
                    domainTemplate = AppSettings["DOMAINTEMPLATE"];
                }
                catch (Exception)
                {

                }

                return domainTemplate;
            }
        }

        internal static string ScanPath
        {
            get
            {
                // There is no fallback here, so a failed lookup propagates to the caller.
                return AppSettings["SCANPATH"];
            }
        }

        internal static bool IsSimulatorEnabled
        {
            get
            {
                bool isEnabled = false;
                // TryParse accepts true or false in any letter case. Any other value leaves false,
                // which turns simulator mode off.
                bool.TryParse(AppSettings["ENABLESIMULATORMODE"], out isEnabled);
                return isEnabled;
            }
        }

        #endregion Public Properties
    }
}
