/*
 * Reads this handler assembly's settings once, on first use, into a cached dictionary and exposes
 * typed values from it with fallbacks. RefreshAppSettings reloads the cache and moves the logging
 * configuration to the newly loaded level.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Files.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Files.Cdr
{
    internal static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // The first property read triggers FillSettings; later reads reuse the cached
                // dictionary until a refresh.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        internal static string FileUploadPath
        {
            get
            {
                try
                {
                    return AppSettings["FILEUPLOADPATH"].ToString();
                }
                catch (Exception ex)
                {
                    // A missing or unreadable path setting surfaces as a BusinessException that
                    // carries the exception that caused it.
                    throw new BusinessException("CE15052", ex);
                }
            }
        }
        internal static string SharedFilePath
        {
            get
            {
                try
                {
                    return Convert.ToString(AppSettings["SHAREDFILEPATH"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // Falls back to 20 when the key is missing or its value is not an integer, for
                // example "abc".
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
        internal static AttachmentType ShowAttachmentType
        {

            get
            {
                int showAttachmentType;
                // An unparsable value falls back to Upload; the lookup itself sits outside any
                // try, so its exceptions reach the caller.
                bool success = int.TryParse(AppSettings["SHOWATTACHMENTTYPE"], out showAttachmentType);
                if (!success)
                    showAttachmentType = (int)AttachmentType.Upload;

                return (AttachmentType)Convert.ToInt32(showAttachmentType);
            }
        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = LoggingLevel.ERROR;
                try
                {
                    loggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return loggingLevel;
            }
        }
        internal static void FillSettings()
        {
            // Settings are looked up by the executing assembly's simple name.
            _settings = ConfigurationSettings.GetSettingsForHandler(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
        }

        internal static void RefreshAppSettings()
        {
            // The level is read before reloading so the old and new levels can be compared. This
            // read also loads the cache if needed, so the null check below returns early only when
            // the loader produced no dictionary.
            LoggingLevel currentLoggingLevel = LoggingLevel;
            if (_settings == null)
            {
                return;
            }

            FillSettings();
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, LoggingLevel, "logging.config");
        }
    }
}
