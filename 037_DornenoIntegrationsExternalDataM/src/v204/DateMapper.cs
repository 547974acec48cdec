/*
 * Turns a StUF DatumMetIndicator into a nullable DateTime. It returns null for a null input or a
 * value that does not give eight characters, DateTime.MinValue for the NoValue.Item2 marker, and
 * otherwise the result of GetDateValue with the incomplete-date indicator.
 */
namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    using System;
    using System.Globalization;
    using Dorneno.Integrations.ExternalData.Mappers.Common;
    using Dorneno.Integrations.StUF.BG.v0204;
    using log4net;

    /// <summary>
    /// DateMapper
    /// </summary>
    public static class DateMapper
    {
        /// <summary>log</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DateMapper));

        /// <summary>
        /// Gets the date.
        /// </summary>
        /// <param name="datumMetIndicator">The DatumMetIndicator.</param>
        /// <returns>Date</returns>
        public static DateTime? Getdate(DatumMetIndicator datumMetIndicator)
        {
            DateTime? result = null;

            if (datumMetIndicator != null)
            {
                // Any other no-value marker falls through and Value is parsed as usual.
                if (datumMetIndicator.noValueSpecified && datumMetIndicator.noValue == NoValue.Item2)
                {
                    result = DateTime.MinValue;
                }
                else
                {
                    string date = datumMetIndicator.Value.ToString(CultureInfo.InvariantCulture);

                    // Longer text is cut to its first eight characters, e.g. "20190315120000"
                    // becomes "20190315"; shorter text fails the length check below and yields
                    // null.
                    if (date.Length > 8)
                    {
                        date = date.Substring(0, 8);
                    }

                    if (!string.IsNullOrEmpty(date) && date.Length == 8)
                    {
                        result = date.GetDateValue(datumMetIndicator.indOnvolledigeDatum);
                    }
                }
            }

            return result;
        }
    }
}
