using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Persons.VelviVia
{
    /// <summary>
    /// Presenting the settings for VelviVia.
    /// </summary>
    internal static class HandlerSettings
    {
        /// <summary>
        /// Property for property setting values.
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// A dictionary object of settigs for Persons layer. It contains both appSettings and container settings.
        /// </summary>
        /// <value>The app settings.</value>
        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // The settings are loaded lazily on first access and cached until
                // RefreshAppSettings reloads them.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        /// <summary>
        /// To fill the <see cref="_settings"/> of Persons layer. Dictionary object.
        /// </summary>
        public static void FillSettings()
        {
            _settings = Configuration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Persons.VelviVia");
        }

        /// <summary>
        /// To refresh the AppSettings.
        /// </summary>
        public static void RefreshAppSettings()
        {
            // The current level is captured before reloading, so the logging configuration can be
            // switched from the old level to the new one.
            var previousLoggingLevel = LoggingLevel;
            if (_settings == null)
            {
                return;
            }
            FillSettings();
            XmlFunctions.ChangeLoggingLevel(previousLoggingLevel, LoggingLevel, "logging.config", "");
        }

        /// <summary>
        /// To get the number of results to load on each load
        /// </summary>
        public static int ResultPerResponse
        {
            get
            {
                int resultPerResponse = 20;
                try
                {
                    // A missing or non-numeric value falls back to 20 results per response instead
                    // of failing.
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }
                return resultPerResponse;
            }
        }

        /// <summary>
        /// ConnectPassword is a system wide password to connect to VelviVia Windows Service.
        /// </summary>
        internal static string ConnectPassword
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// ConnectSystemCode is a system wide code to connect to VelviVia system.
        /// </summary>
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
        /// ConnectUrl is the url to connect to VelviVia Windows Service.
        /// </summary>
        internal static string ConnectUrl
        {
            get
            {
                try
                {
                    string url = AppSettings["CONNECTURL"];
                    // An empty URL and a missing key both end up as the same CE15061 error. The
                    // inner exception is wrapped again by the catch below.
                    if (string.IsNullOrEmpty(url))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                    return url;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// PersonCollectionIdentifiers is one or more person collection numbers.
        /// Multiple collection numbers have to be separated by comma without any space.
        /// </summary>
        internal static string PersonCollectionIdentifiers
        {
            get
            {
                try
                {
                    string personCollection = AppSettings["PERSONCOLLECTIONIDENTIFIERS"];
                    // Collection identifiers are mandatory. An empty value raises CE15061 rather
                    // than letting the search run against no collection.
                    if (string.IsNullOrEmpty(personCollection))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                    return personCollection;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// Gets the apply search record limit.
        /// </summary>
        /// <value>
        /// The apply search record limit.
        /// </value>
        /// <exception cref="BusinessException">CE15061</exception>
        internal static int ApplySearchRecordLimit
        {
            get
            {
                int applySearchRecordLimit;
                try
                {
                    // An unparseable value yields 50. Setting -1 explicitly turns the record
                    // window off in GetFilter.
                    if (int.TryParse(AppSettings["APPLYSEARCHRECORDLIMIT"], out applySearchRecordLimit) == false)
                    {
                        applySearchRecordLimit = 50;
                    }

                    return applySearchRecordLimit;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// Gets the New Person collection identifier.
        /// CanPerformAddOperation must be true, in order to utilize this configuration
        /// </summary>
        /// <value>The new person collection identifier.</value>
        /// <exception cref="BusinessException">CE15061</exception>
        internal static string NewPersonCollectionIdentifier
        {
            get
            {
                try
                {
                    string newPersonCollectionIdentifier = AppSettings["NEWPERSONCOLLECTIONIDENTIFIER"];
                    if (string.IsNullOrEmpty(newPersonCollectionIdentifier))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                    return newPersonCollectionIdentifier;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }


        /// <summary>
        /// Gets the Person collection identifier for related persons.
        /// </summary>
        /// <value>The related collection identifier.</value>
        /// <exception cref="BusinessException">CE15061</exception>
        internal static string RelatedCollectionIdentifiers
        {
            get
            {
                try
                {
                    string relatedCollectionIdentifier = AppSettings["RELATEDCOLLECTIONIDENTIFIERS"];
                    if (string.IsNullOrEmpty(relatedCollectionIdentifier))
                    {
                        throw new BusinessException("CE15061", new Exception());
                    }
                    return relatedCollectionIdentifier;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// If this settings is passed as true the HCP_PUT request will be created at the time of 
        /// Person Add operation by FormUploadProgressListener, ServiceBusinessEventListener and 
        /// PersonAddRequestHandler class respectively in Forms, DI and Persons layer.
        /// </summary>
        /// <value>
        ///   <c>true</c> [can perform add operation]; otherwise, <c>false</c>.
        /// </value>
        internal static bool CanPerformAddOperation
        {
            get
            {
                bool value;
                string rawValue;

                // A missing or non-boolean value means this handler does not perform add
                // operations.
                if (!AppSettings.TryGetValue("IAMRESPONSIBLEFORADDOPERATION", out rawValue) || !bool.TryParse(rawValue, out value))
                    value = false;

                return value;
            }
        }

        /// <summary>
        /// Gets the possible male gender value.
        /// </summary>
        /// <value>The possible male gender value.</value>
        /// <exception cref="BusinessException">CE15061</exception>
        internal static string PossibleMaleGenderValue
        {
            get
            {
                string possibleMaleGenderValue = "M;Man;Male";
                try
                {
                    possibleMaleGenderValue = AppSettings["POSSIBLEMALEGENDERVALUE"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return possibleMaleGenderValue;
            }
        }

        /// <summary>
        /// Gets the possible female gender value.
        /// </summary>
        /// <value>The possible female gender value.</value>
        /// <exception cref="BusinessException">CE15061</exception>
        internal static string PossibleFemaleGenderValue
        {
            get
            {
                string possibleFemaleGenderValue = "V;Vrouw;Female;F";
                try
                {
                    possibleFemaleGenderValue = AppSettings["POSSIBLEFEMALEGENDERVALUE"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }

                return possibleFemaleGenderValue;
            }
        }


        /// <summary>
        /// RelatedContactPersonCollectionIdentifiers is one or more collection number.
        /// Multiple collection numbers have to be separated by comma without any space.
        /// </summary>
        internal static string RelatedContactPersonCollectionIdentifiers
        {
            get
            {
                try
                {
                    // This value is read from the organizations handler's settings, not from this
                    // handler's own dictionary.
                    string connectRelatedCollection = Configuration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Organizations.VelviVia")["RELATEDREPRESENTATIVECOLLECTIONIDENTIFIERS"];
                    return connectRelatedCollection;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// EnableContactPersonSearch is True/False value to enable or disable search of contact person records.
        /// </summary>
        internal static bool EnableContactPersonSearch
        {
            get
            {
                bool enableContactPersonSearch = false;
                try
                {
                    // A value that is not a valid boolean leaves contact person search turned off.
                    Boolean.TryParse(AppSettings["ENABLECONTACTPERSONSEARCH"], out enableContactPersonSearch);
                    return enableContactPersonSearch;
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        internal static bool EnableHttpsOffloading
        {
            get
            {
                var status = false;
                try
                {
                    // Any parse failure or lookup error leaves offloading off, because the catch
                    // swallows errors and returns false.
                    if (!bool.TryParse(AppSettings["ENABLEHTTPSOFFLOADING"], out status))
                        status = false;
                }
                catch
                {
                }
                return status;
            }
        }

        /// <summary>
        /// Gets the path of DFC URL over which communication to VelviVia Service happens.
        /// It is only applicable when EnableHttpsOffloading setting is set.
        /// </summary>
        internal static string ConnectViaUrl
        {
            get
            {
                try
                {
                    return AppSettings["CONNECTVIAURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15061", ex);
                }
            }
        }

        /// <summary>
        /// Gets the logging level.
        /// </summary>
        /// <value>
        /// The logging level.
        /// </value>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var logLevel = LoggingLevel.Error;
                try
                {
                    // An invalid or missing level falls back to Error.
                    logLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return logLevel;
            }
        }
    }
}
