/*
 * Looks up a StUF extra element by name and returns the value of the first non-null element whose
 * name matches. It returns an empty string when the collection is null or empty or nothing
 * matches. Any exception is logged and swallowed, and the empty string is returned.
 */
namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    using System;
    using System.Linq;
    using Dorneno.Integrations.StUF.BG.v0204;
    using log4net;

    /// <summary>
    /// Extension0204
    /// </summary>
    public static class Extension0204
    {
        /// <summary>Logger</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Extension0204));

        /// <summary>
        /// Gets the extra element value.
        /// </summary>
        /// <param name="extraElements">The extra elements.</param>
        /// <param name="name">The name.</param>
        /// <returns>Extra element value</returns>
        public static string GetExtraElementValue(this ExtraElementen extraElements, string name)
        {
            // Starting from an empty string means that a miss and an exception both return ""
            // rather than null.
            string value = string.Empty;

            try
            {
                Logger.Debug("GetExtraElementValue: Start");
                if (extraElements != null && extraElements.extraElement != null && extraElements.extraElement.Any())
                {
                    // The == comparison is ordinal and case-sensitive, unlike the upper-cased
                    // match in CompanyMapper; a matching element whose Value is null makes the
                    // method return null.
                    var getExtraElementValue = extraElements.extraElement.FirstOrDefault(o => o != null && o.naam == name);
                    if (getExtraElementValue != null)
                    {
                        Logger.DebugFormat("'{0}' Element found. Value='{1}'", name, getExtraElementValue.Value);
                        value = getExtraElementValue.Value;
                    }
                }

                Logger.Debug("GetExtraElementValue: Ends");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return value;
        }
    }
}
