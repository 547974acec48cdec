/*
 * Turns numbers in year, month, day order back into dates. It formats each number with the
 * invariant culture and parses it through the string ToDate extension. The non-nullable overload
 * returns DateTime.MinValue when parsing fails or yields null. The nullable overload returns null
 * for a null input and otherwise passes on whatever the string parse returns, which may itself be
 * null.
 */
using log4net;
using System;
using System.Globalization;

namespace Dorneno.Integrations.Common.Extensions
{
    public static class DecimalExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DecimalExtension));
        public static DateTime ToDate(this decimal input)
        {
            // The string argument binds to the private ToDate(string) below, which supplies the
            // MinValue fallback.
            return ToDate(ToString(input));
        }

        public static DateTime? ToDate(this decimal? input)
        {
            DateTime? ret = default(DateTime?);

            if (input != null)
            {
                // This calls the string extension directly, so a failed parse gives null here, not
                // MinValue.
                ret = ToString(input.Value).ToDate();
            }
            
            return ret;
        }

        private static DateTime ToDate(string input)
        {
            DateTime ret = DateTime.MinValue;

            try
            {
                DateTime? d = input.ToDate();
                if (d != null)
                {
                    ret = d.Value;
                }
            }
            catch (Exception)
            {
                Logger.ErrorFormat("Failed to convert '{0}' into date time.", input);
            }
            return ret;
        }

        private static string ToString(decimal input)
        {
            // A value with a fractional part gets extra characters, so it no longer has a length
            // of 8 or 14 and the string parser rejects it.
            string ret = input.ToString(CultureInfo.InvariantCulture);
            // Only this one value is padded with zeros to eight digits ("00010101"), which gives
            // it the 8-character length the parser needs. Other short values are not padded.
            if (ret == "10101")
            {
                ret = ret.PadLeft(8, '0');
            }
            return ret;   
        }
    }
}
