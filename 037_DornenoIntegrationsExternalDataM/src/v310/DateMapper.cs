/*
 * Turns a StUF date-with-indicator into a nullable DateTime, which the parent, partner and person
 * mappers store on their DTOs. Null input gives null, and an explicit NoValue.Onbekend gives
 * DateTime.MinValue. Otherwise the first eight characters of the value's invariant text go, with
 * the incomplete-date indicator, to the DateExtension helper's GetDateValue.
 */
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.StUF.BG.v0310;
using log4net;
using System;
using System.Globalization;
using ExternalData_Mappers_ExternalMapperHelper = Dorneno.Integrations.ExternalData.Mappers.Common.DateExtension;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    public static class DateMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DateMapper));

        public static DateTime? Getdate(DatumMetIndicator datumMetIndicator)
        {
            DateTime? receivedDate = default;

            if (datumMetIndicator is null)
            {
                return receivedDate;
            }

            // This only applies when noValueSpecified is set. A noValue of Onbekend becomes
            // DateTime.MinValue as a marker, while other noValue kinds fall through to parsing
            // Value.
            if (datumMetIndicator.noValueSpecified && (datumMetIndicator.noValue == NoValue.Onbekend))
            {
                receivedDate = DateTime.MinValue;
            }
            else
            {
                var dateString = datumMetIndicator.Value.ToString(CultureInfo.InvariantCulture);

                // Keeps only the date part of longer values; for example, text "19850312143000"
                // becomes "19850312".
                if (dateString.Length > 8)
                {
                    dateString = dateString.Substring(0, 8);
                }

                // Text shorter than eight characters is never parsed, so the result stays null.
                if (!string.IsNullOrEmpty(dateString) && dateString.Length == 8)
                {
                    receivedDate = ExternalData_Mappers_ExternalMapperHelper.GetDateValue(dateString, datumMetIndicator.indOnvolledigeDatum);
                }
            }

            return receivedDate;
        }
    }
}
