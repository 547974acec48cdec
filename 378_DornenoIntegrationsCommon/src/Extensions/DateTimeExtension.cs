using log4net;
using System;

namespace Dorneno.Integrations.Common.Extensions
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// Four year digits, then two digits each for month, day, hour, minute and second, then
        /// four fraction digits (ten-thousandths of a second): 18 characters in all.
        /// </summary>
        private const string DECOSFORMAT = "yyyyMMddHHmmssffff";
        private const string DECIMALFORMAT = "yyyyMMdd";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DateTimeExtension));

        public static decimal ToDecimal(this DateTime input)
        {
            decimal ret = default(decimal);

            try
            {
                // The formatted text holds only digits, so Convert.ToDecimal reads it as a whole
                // number. A failure is logged and leaves the result at 0.
                ret = Convert.ToDecimal(input.ToString(DECIMALFORMAT));
            }
            catch (Exception)
            {
                Logger.ErrorFormat("Failed to convert '{0}' into decimal.", input.ToString(DECIMALFORMAT));
            }

            return ret;
        }

        public static decimal ToDecimal(this DateTime? input)
        {
            decimal ret = default(decimal);

            if (input.HasValue)
            {
                // A null input gives 0 and never reaches the conversion.
                ret = ToDecimal(input.Value);
            }
            
            return ret;
        }

        public static string ToDornenoDateString(this DateTime input)
        {
            string ret = string.Empty;

            try
            {
                ret = input.ToString(DECOSFORMAT);
            }
            catch (Exception)
            {
                Logger.ErrorFormat("Failed to convert '{0}' into DornenoStringFormat.", input.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            return ret;
        }

        public static string ToDornenoDateString(this DateTime? input)
        {
            string ret = string.Empty;
            if (input != null)
            {
                ret = ToDornenoDateString(input.Value);
            }

            return ret;
        }

        /// <summary>
        /// Null is shown as "[EMPTY]" so log lines stay readable. Any other value uses the same
        /// format as ToDornenoDateString.
        /// </summary>
        public static string ToDornenoLogDateString(this DateTime? input)
        {
            if (input == null)
            {
                return "[EMPTY]";
            }

            return ToDornenoDateString(input.Value);
        }
    }
}
