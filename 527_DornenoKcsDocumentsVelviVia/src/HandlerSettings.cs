using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// HandlerSettings Reads the values from config files
    /// </summary>
    internal static class HandlerSettings
    {

        #region Variable Declaration
        private static IDictionary<string, string> _settings = null;
        #endregion

        #region Property

        /// <summary>
        /// Gets the app settings.
        /// </summary>
        /// <value>The app settings.</value>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // The settings are loaded on the first read and kept until RefreshAppSettings
                // runs. There is no lock, so concurrent first reads may each call FillSettings,
                // and the last assignment is kept.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        #endregion
        // Fill settings from source.
        // Abstract this from your code to support different sources.
        /// <summary>
        /// Fills the settings.
        /// </summary>
        public static void FillSettings()
        {
            // This replaces the whole dictionary. Each getter below reads it again on every call,
            // so values change after a refresh without any restart.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Documents.VelviVia");
        }

        public static void RefreshAppSettings()
        {
            // Read the level before the reload so that the level in force and the reloaded level
            // can both be passed to ChangeLoggingLevel at the end. Reading LoggingLevel goes
            // through AppSettings, which loads the settings if they are null, so the check below
            // only returns early when the source itself gave back null.
            LoggingLevel loggingLevel = LoggingLevel;
            if (_settings == null)
            {
                return;
            }
            // Load setttings from source again
            FillSettings();
            // Write the new logging level for handler
            XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config", string.Empty);
        }

        public static int ResultPerResponse
        {
            get
            {
                int resultPerResp = 20;
                try
                {
                    // Any failure, such as a null value, text that is not a number, or an
                    // out-of-range number like "99999999999", keeps the default of 20 and is not
                    // reported.
                    resultPerResp = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return resultPerResp;
            }
        }
        /// <summary>
        /// Gets the connect password.
        /// </summary>
        /// <value>The connect password.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static string ConnectPassword
        {
            get
            {
                try
                {
                    // Null or empty values are returned unchanged. Only an exception from the
                    // lookup becomes CE15061.
                    return AppSettings["CONNECTPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// Gets the connect system code.
        /// </summary>
        /// <value>The connect system code.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static string ConnectSystemCode
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTSYSTEMCODE"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// Gets the connect URL.
        /// </summary>
        /// <value>The connect URL.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static string ConnectUrl
        {
            get
            {
                string connectUrl;
                try
                {
                    connectUrl = AppSettings["CONNECTURL"];
                    if (connectUrl == null || connectUrl == string.Empty)
                    {
                        // This exception is caught by the catch below and wrapped a second time,
                        // so the caller gets a CE15061 BusinessException whose inner exception is
                        // another CE15061. Null and empty are both rejected here, unlike
                        // ConnectPassword or ConnectViaUrl, which pass them through.
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return connectUrl;
            }
        }

        /// <summary>
        /// Gets the document collection identifiers.
        /// </summary>
        /// <value>The document collection identifiers.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static string DocumentCollectionIdentifiers
        {
            get
            {
                string documentCollectionIdentifiers;
                try
                {
                    documentCollectionIdentifiers = AppSettings["DOCUMENTCOLLECTIONIDENTIFIERS"];
                    // Rejects null and empty the same way as ConnectUrl, with a double-wrapped
                    // CE15061.
                    if (documentCollectionIdentifiers == null || documentCollectionIdentifiers == string.Empty)
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return documentCollectionIdentifiers;
            }
        }

        /// <summary>
        /// Gets the apply search record limit.
        /// </summary>
        /// <value>The apply search record limit.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static int ApplySearchRecordLimit
        {
            get
            {
                int applySearchRecordLimit;
                try
                {
                    // A value that is missing, not a number or out of the int range becomes 50.
                    // Zero and negative numbers are returned as they are. Only an exception from
                    // the lookup itself becomes CE15061.
                    if (!int.TryParse(AppSettings["APPLYSEARCHRECORDLIMIT"], out applySearchRecordLimit))
                    {
                        applySearchRecordLimit = 50;
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return applySearchRecordLimit;
            }
        }

        /// <summary>
        /// Gets the new document collection identifier.
        /// </summary>
        /// <value>The new document collection identifier.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static string NewDocumentCollectionIdentifier
        {
            get
            {
                string newDocumentCollectionIdentifier;
                try
                {
                    newDocumentCollectionIdentifier = AppSettings["NEWDOCUMENTCOLLECTIONIDENTIFIER"];
                    // Rejects null and empty the same way as ConnectUrl.
                    if (newDocumentCollectionIdentifier == null || newDocumentCollectionIdentifier == string.Empty)
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return newDocumentCollectionIdentifier;
            }
        }

        /// <summary>
        /// Gets the related collection identifiers.
        /// </summary>
        /// <value>The related collection identifiers.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static string RelatedCollectionIdentifiers
        {
            get
            {
                string relatedCollectionIdentifiers;
                try
                {
                    relatedCollectionIdentifiers = AppSettings["RELATEDCOLLECTIONIDENTIFIERS"];
                    // Rejects null and empty the same way as ConnectUrl.
                    if (relatedCollectionIdentifiers == null || relatedCollectionIdentifiers == string.Empty)
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return relatedCollectionIdentifiers;
            }
        }
        
        /// <summary>
        /// Gets the dashboard collection identifiers.
        /// </summary>
        /// <value>The dashboard collection identifiers.</value>
        /// <exception cref="Dorneno.Kcs.Core.Exceptions.BusinessException"><see cref="Dorneno.Kcs.Core.Exceptions.BusinessException"/>.</exception>
        internal static string DashboardCollectionIdentifiers
        {
            get
            {
                try
                {
                    // Null and empty are passed through, unlike the other collection identifier
                    // settings, which reject them.
                    return AppSettings["DASHBOARDCOLLECTIONIDENTIFIERS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }                
            }
        }

        /// <summary>
        /// Gets a value indicating whether [can perform add operation].
        /// </summary>
        /// <value><c>true</c> if [can perform add operation]; otherwise, <c>false</c>.</value>
        internal static bool CanPerformAddOperation
        {
            get
            {
                bool canPerformAddOperation;
                string canPerformAddOperationValue;
                // There is no try block here, so an exception from reading the settings reaches the
                // caller unwrapped; a missing key counts as false. bool.TryParse ignores case and
                // surrounding whitespace, so " TRUE " counts as true. Any other text counts as false.
                if (!AppSettings.TryGetValue("IAMRESPONSIBLEFORADDOPERATION", out canPerformAddOperationValue) || !bool.TryParse(canPerformAddOperationValue, out canPerformAddOperation))
                {
                    canPerformAddOperation = false;
                }

                return canPerformAddOperation;
            }
        }

        /// <summary>
        /// Gets the new case document collection identifier.
        /// </summary>
        /// <value>The new case document collection identifier.</value>
        internal static string NewCaseDocumentCollectionIdentifier
        {
            get
            {
                string newCaseDocumentCollectionIdentifier = string.Empty;
                try
                {
                    newCaseDocumentCollectionIdentifier = AppSettings["NEWCASEDOCUMENTCOLLECTIONIDENTIFIER"];
                    // An empty value is accepted only while DocumentMethod is Old. DocumentMethod
                    // falls back to Old when DOCUMENTMETHOD is missing or not a number, so in that
                    // case an empty identifier is returned rather than raising CE15061.
                    if (string.IsNullOrEmpty(newCaseDocumentCollectionIdentifier) && DocumentMethod != DocumentMethod.Old)
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return newCaseDocumentCollectionIdentifier;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [apply filter].
        /// </summary>
        /// <value><c>true</c> if [apply filter]; otherwise, <c>false</c>.</value>
        internal static bool ApplyFilter
        {
            get
            {
                bool applyFilter = false;
                // A failed parse already sets the out value to false, so the branch only restates
                // the default.
                if (!bool.TryParse(AppSettings["APPLYFILTER"], out applyFilter))
                {
                    applyFilter = false;
                }
                return applyFilter;
            }
        }

        /// <summary>
        /// Gets the document method.
        /// </summary>
        /// <value>The document method.</value>
        internal static DocumentMethod DocumentMethod
        {
            get
            {
                int documentMethodNumber;
                if (!Int32.TryParse(AppSettings["DOCUMENTMETHOD"], out documentMethodNumber))
                {
                    documentMethodNumber = (int)DocumentMethod.Old;
                }
                // Any integer is cast, including ones with no matching DocumentMethod member.
                // Convert.ToInt32 on an int returns the same value.
                return (DocumentMethod)Convert.ToInt32(documentMethodNumber);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [enable template].
        /// </summary>
        /// <value><c>true</c> if [enable template]; otherwise, <c>false</c>.</value>
        internal static bool EnableTemplate
        {
            get
            {
                bool enableTemplate = false;
                // TryParse sets the out value to false when it fails, so the return value can be
                // ignored. Lookup exceptions are not caught.
                bool.TryParse(AppSettings["ENABLETEMPLATE"], out enableTemplate);
                return enableTemplate;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [enable HTTPS offloading].
        /// </summary>
        /// <value><c>true</c> if [enable HTTPS offloading]; otherwise, <c>false</c>.</value>
        internal static bool EnableHttpsOffloading
        {
            get
            {
                bool enableHttpsOffloading = false;
                try
                {
                    // Unlike CanPerformAddOperation, a lookup failure here is swallowed and gives
                    // false.
                    if (!bool.TryParse(AppSettings["ENABLEHTTPSOFFLOADING"], out enableHttpsOffloading))
                    {
                        enableHttpsOffloading = false;
                    }
                }
                catch { }

                return enableHttpsOffloading;
            }
        }

        /// <summary>
        /// Gets the schedule letter count time.
        /// </summary>
        /// <value>The schedule letter count time.</value>
        internal static string ScheduleLetterCountTime
        {
            get
            {
                string scheduleLetterCountTime = string.Empty;
                try
                {
                    // A failed lookup returns string.Empty, but a stored null is returned as null.
                    scheduleLetterCountTime = AppSettings["SCHEDULELETTERCOUNTTIME"];
                }
                catch { }

                return scheduleLetterCountTime;
            }
        }

        /// <summary>
        /// Gets the handling letter related defer time.
        /// </summary>
        /// <value>The handling letter related defer time.</value>
        internal static int HandlingLetterRelatedDeferTime
        {
        
            get
            {
                int handlingLetterRelatedRequestDueDate = 2;
                try
                {
                    // Same rule as ResultPerResponse: any failure keeps the default of 2.
                    handlingLetterRelatedRequestDueDate = Int32.Parse(AppSettings["HANDLINGLETTERRELATEDDEFERTIME"]);
                }
                catch { }
                return handlingLetterRelatedRequestDueDate;
            }
        }

        /// <summary>
        /// Gets the connect via URL.
        /// </summary>
        /// <value>The connect via URL.</value>
        internal static string ConnectViaUrl
        {
            get
            {
                try
                {
                    // Null and empty are passed through. Only an exception from the lookup becomes
                    // CE15061.
                    return AppSettings["CONNECTVIAURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

       
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                
                LoggingLevel Log = LoggingLevel.Off;

                try
                {
                    // Convert.ToInt32 turns a null string into 0, so a null value gives
                    // LoggingLevel 0, not NoLog. Only a failed lookup or text that is not a
                    // number, for example "debug", reaches the catch and leaves NoLog.
                    Log = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                  
                }
                catch 
                { 
                }

                return Log;
            }

          
        }

    }
}
