/*
 * Holds string helpers that tolerate null or empty input. They cover a Contains that takes a
 * comparison mode, log-friendly markers, parsing of digit-only date strings, and truncation. Parse
 * problems are logged and never thrown, so ToDate returns null for blank input, for a wrong
 * length, or for values that do not parse.
 */
using log4net;
using System;

namespace Dorneno.Integrations.Common.Extensions
{
    public static class StringExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StringExtension));

        public static bool Contains(this string source, string value, StringComparison compareMode)
        {
            bool ret = false;

            // A null or empty source always gives false, whatever the value is.
            if (string.IsNullOrEmpty(source) == false)
            {
                ret = source.IndexOf(value, compareMode) >= 0;
            }
            
            return ret;
        }

        public static string ToDornenoLogString(this string input)
        {
            string ret = input;
            if (input == null)
            {
                // Null and empty get different markers so the log shows which one was passed in.
                ret = "[NULL]";
            }
            else if (ret == string.Empty)
            {
                ret = "[EMPTY]";
            }
            return ret;
        }

        public static DateTime? ToDate(this string input)
        {
            DateTime? ret = default(DateTime?);
            
            try
            {
                if (string.IsNullOrWhiteSpace(input) == false)
                {
                    if (input.Length == 8 || input.Length == 14)
                    {
                        string year = input.Substring(0, 4);
                        string month = input.Substring(4, 2);
                        string date = input.Substring(6, 2);

                        if (input.Length > 8)
                        {
                            string hour = input.Substring(8, 2);
                            string min = input.Substring(10, 2);
                            string sec = input.Substring(12, 2);

                            // Rebuilds the digits as "year-month-day hour:min:sec" for
                            // DateTime.Parse. An impossible part, such as month 13, throws, and
                            // the catch below turns that into null.
                            ret = DateTime.Parse(string.Format("{0}-{1}-{2} {3}:{4}:{5}", year, month, date, hour, min, sec));
                        }
                        else
                        {
                            ret = DateTime.Parse(string.Format("{0}-{1}-{2}", year, month, date));
                        }
                    }
                    else
                    {
                        Logger.WarnFormat("Provied '{0}' data is invalid can't be converted to Datetime.", input);
                    }
                }
            }
            catch (Exception)
            {
                Logger.ErrorFormat("Failed to convert '{0}' into date time.", input);
            }

            return ret;
        }
        public static string Truncate(this string value, int length)
        {
            string ret = value;
            // A length of zero or less, or one that is not shorter than the value, returns the
            // input unchanged. For example, "abcdef" with length 3 gives "abc".
            if (string.IsNullOrEmpty(value) == false && value.Length > length && length > 0)
            {
                ret = value.Substring(0, length);
                Logger.DebugFormat("Content truncated to '{0}'", ret);
            }
            
            return ret;
        }
    }
}
