/*
 * Reads typed values out of a sequence of SettingDto by key. Each typed accessor goes through the
 * untyped GetValue, which returns the first matching entry's Value or null. It then converts that
 * object in one of three ways: a reference cast, a dynamic assignment to string, or parsing its
 * ToString() text as a bool or an int. Exceptions raised inside the try blocks are caught and
 * logged through the shared log4net logger, and the method falls back to null, a default or zero
 * instead.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Dtos.Extension
{
    public static class SettingDtoExtension
    {
        /// <summary>
        /// One logger is shared by all the extension methods. Failures are logged at error level,
        /// and successful reads and fallbacks at debug level.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SettingDtoExtension));

        /// <summary>
        /// Returns null when settings is null, when no entry has a matching Key, or when
        /// enumerating the sequence throws. With duplicate keys only the first match counts.
        /// </summary>
        public static object GetValue(this IEnumerable<SettingDto> settings, string key)
        {
            object value = null;
            try
            {
                if (settings != null)
                {
                    var setting = settings.FirstOrDefault(x => x.Key == key);
                    if (setting != null)
                    {
                        value = setting.Value;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            return value;
        }


        /// <summary>
        /// The class constraint lets the as-cast below yield null instead of throwing when the
        /// stored value is not a T.
        /// </summary>
        public static T GetValue<T>(this IEnumerable<SettingDto> settings, string key) where T : class
        {
            T value = null;

            try
            {
                var settingValue = settings.GetValue(key);
                if (settingValue != null)
                {
                    value = settingValue as T;
                    // This debug line is written whenever a non-null value exists, even if the
                    // cast produced null.
                    Logger.DebugFormat("'{0}' Setting found.", key);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            return value;
        }


        public static string GetStringValue(this IEnumerable<SettingDto> settings, string key)
        {
            return settings.GetStringValue(key, null);
        }


        public static string GetStringValue(this IEnumerable<SettingDto> settings, string key, string defaultValue)
        {
            // Starting from defaultValue means a missing key and a failed conversion both return
            // the default.
            string value = defaultValue;

            try
            {
                // Assigning a dynamic to string works for string values. For another type, such as
                // an int, the runtime binder throws, the catch logs it, and value keeps the
                // default.
                dynamic settingValue = settings.GetValue(key);
                if (settingValue != null)
                {
                    value = settingValue;
                    Logger.DebugFormat("{0}={1}", key, value);
                }
                else if (defaultValue != null)
                {
                    // This is only logged when a default exists, so with a null default a missing
                    // key returns null without a debug message.
                    Logger.DebugFormat("For setting '{0}' value not provided. Using DefaultValue={1}", key, value);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to convert value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            return value;
        }


        public static bool GetBoolValue(this IEnumerable<SettingDto> settings, string key, bool? defaultValue)
        {
            var value = settings.GetNullableBoolValue(key, defaultValue);
            // The nullable result becomes false when no value is found and no default is given, or
            // when the stored text is not a valid bool.
            return value.HasValue && value.Value;
        }

        public static bool? GetNullableBoolValue(this IEnumerable<SettingDto> settings, string key, bool? defaultValue)
        {
            // Starting at null means a present but unparsable value, for example "yes", yields
            // null rather than defaultValue, because the default is used only when the key is
            // missing.
            bool? value = null;
            bool parsedValue = default;
            try
            {
                var settingValue = settings.GetValue(key);
                if (settingValue != null)
                {
                    // Calling ToString() lets non-string stored values, such as a boxed bool, be
                    // parsed as well as text.
                    if (Boolean.TryParse(settingValue.ToString(), out parsedValue))
                    {
                        value = parsedValue;
                        Logger.DebugFormat("{0}={1}", key, value);
                    }
                    else
                    {
                        Logger.DebugFormat("For setting '{0}' provided value ['{1}'] is not valid.", key, settingValue);
                    }
                }
                else if (defaultValue.HasValue)
                {
                    value = defaultValue.Value;
                    Logger.DebugFormat("For setting '{0}' value not provided. Using DefaultValue={1}", key, value);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to convert value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            return value;
        }

        public static int GetIntValue(this IEnumerable<SettingDto> settings, string key, int? defaultValue)
        {
            // The result stays 0 when the key is missing and defaultValue is null.
            var value = 0;

            try
            {
                var settingValue = settings.GetValue(key);
                // if the setting value exists, try convert to the int datatype
                if (settingValue != null)
                {
                    // On failure TryParse sets value to 0, so text like "12a" returns 0 rather
                    // than defaultValue. A stored int 5 parses through its ToString() as 5.
                    if (int.TryParse(settingValue.ToString(), out value))
                    {
                        Logger.DebugFormat("{0}={1}", key, value);
                    }
                    else
                    {
                        Logger.DebugFormat("For setting '{0}' provided value ['{1}'] is not valid.", key, settingValue);
                    }
                }
                // else the setting value doesn't exist, so use the default value
                else if (defaultValue.HasValue)
                {
                    value = defaultValue.Value;
                    Logger.DebugFormat("For setting '{0}' value not provided. Using DefaultValue={1}", key, value);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to convert value for Key='{0}'{1}Error:{2}", key, Environment.NewLine, ex);
            }

            return value;
        }
    }
}
