/*
 * Turns eight-character yyyyMMdd strings into DateTime values and cleans search-filter text; the
 * two classes share no state. GetDateValue returns a real calendar date as-is unless
 * exceptionParameter picks a substitute, and for strings with a zero month or day it builds the
 * first day of the year or month with 1 or 59 seconds. SearchFilterExtension.RemoveInvalidChar
 * strips | and %, keeps single quotes in one position, calls StripExtraQuote for quotes inside the
 * text and turns a leading or trailing * into %.
 */
using log4net;
using System;
using System.Globalization;
namespace Dorneno.Integrations.ExternalData.Mappers.Common
{
    /// <summary>
    /// Common methods for manipulating Date values with/without exception value
    /// 
    /// Exception value defines how to handle Date values that contains
    /// predefined year/month/day values
    /// 
    /// </summary>
    public static class DateExtension
    {
        #region Private Variables

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DateExtension));

        #endregion

        #region Public Methods


        /// <summary>
        /// The method verifies the date returned from the StUF service based on the date type returned
        /// This method can be used to handle the following "date" validation:
        /// 
        /// DATE:
        /// - GBA, Dorneno Join Services
        /// - BAG
        /// - NHR
        /// 
        /// DATUM Time
        /// - Dorneno Join Services
        /// - GBA
        /// </summary>
        /// <param name="date">string value of the date</param>
        /// <param name="exceptionParameter">defines how to verify the date and the actual calculation if an exception occurs</param>
        /// <returns>date object</returns>
        public static DateTime GetDateValue(this string date, object exceptionParameter)
        {
            // Stays the default 0001-01-01 when no branch below assigns it, e.g. "20200230" (no
            // February 30, day not zero) or a year outside 1753–9999.
            var resultdate = new DateTime();

            DateTime retDate;

            //yyyyMMdd
            if (DateTime.TryParseExact(date, "yyyyMMdd",
                System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out retDate))
            {
                //0000
                if (exceptionParameter != null)
                {
                    //BirthDate, DeathDate, adoptBseent
                    if (exceptionParameter.ToString() == "J")
                    {
                        // "J" discards even a valid date: "19800512" returns DateTime.MinValue.
                        resultdate = DateTime.MinValue;
                    }
                    //Marriage - Marriage Date - Year
                    else if (exceptionParameter.ToString() == "M")
                    {
                        // "M" keeps only the year plus one second: "19800512" gives 1980-01-01
                        // 00:00:01.
                        resultdate = new DateTime(Convert.ToInt16(date.Substring(0, 4),
                            System.Globalization.CultureInfo.InvariantCulture), 1, 1, 0, 0, 1);
                    }
                    //IN, OUT, Moving
                    else if (exceptionParameter.ToString() == "D")
                    {
                        // "D" keeps year and month with 59 seconds: "19800512" gives 1980-05-01
                        // 00:00:59, the same shape the zero-day branch below produces.
                        resultdate = new DateTime(Convert.ToInt16(date.Substring(0, 4),
                            System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt16(date.Substring(4, 2),
                            System.Globalization.CultureInfo.InvariantCulture), 1, 0, 0, 59);
                    }
                    else
                    {
                        // Any other non-null value, like a null one, returns the parsed date
                        // itself at midnight.
                        resultdate = new DateTime(Convert.ToInt16(date.Substring(0, 4),
                           System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt16(date.Substring(4, 2),
                           System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt16(date.Substring(6, 2),
                           System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                else
                {
                    resultdate = new DateTime(Convert.ToInt16(date.Substring(0, 4),
                        System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt16(date.Substring(4, 2),
                        System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt16(date.Substring(6, 2),
                        System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            else
            {
                // Reached for strings that yyyyMMdd rejects, such as a zero month or day; a null
                // string, one shorter than eight characters or one with non-digits throws here,
                // from Substring or Convert.
                int year = Convert.ToInt32(date.Substring(0, 4));
                int month = Convert.ToInt32(date.Substring(4, 2));
                int day = Convert.ToInt32(date.Substring(6, 2));

                if (year >= 1753 && year <= 9999)
                {
                    Logger.DebugFormat("Year : {0}", year);

                    // A zero month with a non-zero day, as in "19800012", matches neither branch
                    // and leaves the default.
                    if (month == 0 && day == 0)
                    {
                        Logger.DebugFormat("Month : {0} , Day : {1}", month, day);
                        // "19800000" gives 1980-01-01 00:00:01, the same value the "M" case
                        // returns.
                        resultdate = new DateTime(year, 1, 1, 0, 0, 1);
                    }
                    else if (day == 0)
                    {
                        Logger.DebugFormat("Day : {0}", day);
                        // "19800500" gives 1980-05-01 00:00:59; a month above 12, such as
                        // "19801300", makes this constructor throw.
                        resultdate = new DateTime(year, month, 1, 0, 0, 59);
                    }
                }
            }

            Logger.DebugFormat("Processed date : {0}", resultdate);

            return resultdate;
        }


        #endregion
    }

    /// <summary>
    /// Extension methods for search criteria values.
    /// </summary>
    public static class SearchFilterExtension
    {
        /// <summary>
        /// Returns empty for null or white space; for example "*ab|c*" gives "%abc%".
        /// </summary>
        public static string RemoveInvalidChar(string value)
        {
            string sortedValue = string.Empty;
            if (!string.IsNullOrWhiteSpace(value))
            {
                // % and | are removed first, so the only wildcards in the result are those made
                // from * at the ends.
                sortedValue = System.Text.RegularExpressions.Regex.Replace(value, @"[|%]", string.Empty, System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (sortedValue.Contains("'") && sortedValue.Length > 1)
                {
                    int quoteIndexFirst = sortedValue.IndexOf('\'');
                    // This finds the last quote, which is kept only when it is in the last
                    // position.
                    int quoteIndexSecond = sortedValue.LastIndexOf('\'');

                    // A leading quote wins: all quotes are dropped and one is put back at the
                    // start, so "'ab'c" gives "'abc".
                    if (quoteIndexFirst == 0)
                    {
                        sortedValue = "'" + System.Text.RegularExpressions.Regex.Replace(sortedValue, @"'", string.Empty, System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                    }
                    else if (quoteIndexSecond == sortedValue.Length - 1)
                    {
                        // "ab'c'" gives "abc'".
                        sortedValue = System.Text.RegularExpressions.Regex.Replace(sortedValue, @"'", string.Empty, System.Text.RegularExpressions.RegexOptions.CultureInvariant) + "'";
                    }
                    else
                    {
                        // Neither end holds a quote here, so the trims leave the text unchanged
                        // and only StripExtraQuote can alter it.
                        sortedValue = sortedValue.TrimStart('\'').TrimEnd('\'');
                        sortedValue = StripExtraQuote(sortedValue);
                    }
                }

                // Only one * at each end is changed: "**a" gives "%*a".
                sortedValue = System.Text.RegularExpressions.Regex.Replace(sortedValue, @"^\*|\*$", "%");
            }

            return sortedValue;
        }
        private static string StripExtraQuote(string value)
        {
            string trimmedValue = value;

            // True only when the first and last quotes are adjacent, i.e. exactly one doubled
            // pair: "O''Brien" becomes "O'Brien"; a single quote, or quotes apart as in "a'b'c",
            // is left as is.
            if (value.IndexOf('\'') == value.LastIndexOf('\'') - 1)
            {
                int quoteIndex = value.IndexOf('\'');

                trimmedValue = System.Text.RegularExpressions.Regex.Replace(value, @"'", string.Empty, System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // quoteIndex is still valid after removal because no character before the first
                // quote was removed.
                trimmedValue = trimmedValue.Insert(quoteIndex, "'");
            }

            return trimmedValue;
        }
    }
}
