using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Mappers.Common
{
    public static class ParameterExtension
    {
        /// <summary>
        /// Gets the corresponding value from the dictionary using the specified key.
        /// </summary>
        /// <param name="parameters">The Parameter values.</param>
        /// <param name="key">The Parameter key.</param>
        /// <param name="defaultValue">The Default value.</param>
        /// <returns>Stringg</returns>
        /// <example>is MappingParameter is null or empty the value returns default value</example>  
        public static string GetValue(this Dictionary<string, string> parameters, string key, string defaultValue)
        {
            // A null default is turned into an empty string, so the result is null only when the
            // dictionary itself holds a null value.
            var value = defaultValue ?? string.Empty;

            if (parameters != null && parameters.Any() && parameters.ContainsKey(key))
            {
                value = parameters[key];
            }

            return value;
        }
    }
}
