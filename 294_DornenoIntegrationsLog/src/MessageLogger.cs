using System.Collections.Generic;
using System.Linq;
using System.Configuration;

namespace Dorneno.Integrations.Log
{
    public static class ParameterExtension
    {
        /// <summary>
        /// Returns an empty string when the list is null or empty, even if the parameter is
        /// required, so the required check only applies to a non-empty list.
        /// </summary>
        public static string GetParameterStringValue(this List<KeyValuePair<string, string>> parameters, string key, bool isRequired)
        {
            var value = string.Empty;

            if (parameters != null && parameters.Any())
            {
                var parameter = parameters.FirstOrDefault(x => x.Key == key);

                // A missing key yields a default pair with a null key, which is how absence is
                // detected here.
                if (string.IsNullOrWhiteSpace(parameter.Key))
                {
                    if (isRequired)
                    {
                        throw new ConfigurationErrorsException(string.Format("'{0}' parameter is not configured.", key));
                    }
                }

                // An optional parameter with a blank value is returned as is, which may be null or
                // whitespace.
                if (string.IsNullOrWhiteSpace(parameter.Value))
                {
                    if (isRequired)
                    {
                        throw new ConfigurationErrorsException(string.Format("'{0}' parameter value should not be empty.", key));
                    }
                }

                value = parameter.Value;
            }

            return value;
        }


        /// <summary>
        /// A missing, blank or unparsable value falls back to defaultValue, or to false when no
        /// default is given. For example "yes" with default true gives true.
        /// </summary>
        public static bool GetParameterBooleanValue(this List<KeyValuePair<string, string>> parameters, string key, bool? defaultValue, bool isRequired)
        {
            string parameterValue = parameters.GetParameterStringValue(key, isRequired);
            bool returnedValue = false;

            if (string.IsNullOrWhiteSpace(parameterValue) || !bool.TryParse(parameterValue, out returnedValue))
            {

                if (defaultValue.HasValue)
                {
                    returnedValue = defaultValue.Value;
                }
            }

            return returnedValue;
        }

        /// <summary>
        /// Removes the first pair with this key, or a default pair when none matches, then appends
        /// the new pair at the end, so list order changes.
        /// </summary>
        public static void UpdateParameterValue(this List<KeyValuePair<string, string>> parameters, string key, string updatedValue)
        {
            // Throws if any earlier pair has a null key, since Equals is called on each key.
            var message = parameters.Where(x => x.Key.Equals(key)).FirstOrDefault();

            parameters.Remove(message);

            parameters.Add(new KeyValuePair<string, string>(key, updatedValue));

        }
    }

    public class ParameterConstants
    {
        /// <summary>
        /// Folder path where logging file will be stored.
        /// </summary>
        public const string LOGPATH = "LogPath";

        /// <summary>
        /// If Dorneno Integration Framework runs as a server then the flag should be true. Otherwise, it should be false.
        /// </summary>
        public const string IS_SERVER = "IsServer";

        /// <summary>
        /// Module Identity.
        /// </summary>
        public const string MODULEID = "ModuleId";

        /// <summary>
        /// As module can be configured to run in multiple instances. This is the instance id of the module.
        /// </summary>
        public const string INSTANCEID = "InstanceId";

        /// <summary>
        /// Whether calls are made asynchronously. 
        /// </summary>
        public const string IS_ASYNCH = "IsAsynch";
    }
}
