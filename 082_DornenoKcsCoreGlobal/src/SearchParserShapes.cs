using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The other shapes a full text search is recognised by: each out value is the matched text as
    /// it stands in the query, so that callers can remove it and read the rest.
    /// </summary>
    public static partial class SearchParser
    {
        private static readonly Regex EmailAddress = new Regex(@"[A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}");
        private static readonly Regex Date = new Regex(@"\b\d{1,2}[\-/.]\d{1,2}[\-/.]\d{4}\b");
        private static readonly Regex PhoneNumber = new Regex(@"(?:\+|00)?\d[\d\s\-]{8,}\d");
        private static readonly Regex ZipCode = new Regex(@"\b[1-9]\d{3}\s?[A-Za-z]{2}\b");
        private static readonly Regex HouseNumber = new Regex(@"(?<=\D)\s(\d{1,5})[A-Za-z]?(?=\s|$)");
        private static readonly Regex Number = new Regex(@"^\d+$");

        public static bool ContainsEmailAddress(string text, out string emailAddress)
        {
            return Find(EmailAddress, text, out emailAddress);
        }

        /// <summary>A day-month-year date (dd-mm-yyyy, dd/mm/yyyy or dd.mm.yyyy).</summary>
        public static bool ContainsDate(string text, out DateTime date, out string dateText)
        {
            date = DateTime.MinValue;
            return Find(Date, text, out dateText) &&
                DateTime.TryParseExact(Regex.Replace(dateText, @"[/.]", "-"), new[] { "d-M-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>Ten or more digits, possibly with a leading + or 00, spaces or dashes.</summary>
        public static bool ContainsPhoneNumber(string text, out string phoneNumber)
        {
            return Find(PhoneNumber, text, out phoneNumber);
        }

        /// <summary>A Dutch postcode: four digits (not starting with 0) and two letters.</summary>
        public static bool ContainsZipCode(string text, out string zipCode)
        {
            return Find(ZipCode, text, out zipCode);
        }

        /// <summary>A number of up to five digits after a word (a street name), as in "Main street 12a city".</summary>
        public static bool ContainsHouseNumber(string text, out int houseNumber, out string houseNumberText)
        {
            houseNumber = 0;
            houseNumberText = null;
            Match match = string.IsNullOrEmpty(text) ? Match.Empty : HouseNumber.Match(text);
            if (!match.Success)
            {
                return false;
            }
            houseNumberText = match.Value.Trim();
            return int.TryParse(match.Groups[1].Value, out houseNumber);
        }

        /// <summary>The whole text is a number.</summary>
        public static bool ContainsNumber(string text, out string number)
        {
            return Find(Number, text == null ? null : text.Trim(), out number);
        }

        /// <summary>
        /// The eleven test of a Dutch citizen service number: the digits weighted 9..2 and the last
        /// one -1 sum to a multiple of 11.
        /// </summary>
        public static bool ValidateElfProef(int number)
        {
            string digits = number.ToString("D9", CultureInfo.InvariantCulture);
            if (digits.Length != 9)
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < 8; i++)
            {
                sum += (9 - i) * (digits[i] - '0');
            }
            sum -= digits[8] - '0';
            return number > 0 && sum % 11 == 0;
        }

        private static bool Find(Regex regex, string text, out string value)
        {
            value = null;
            Match match = string.IsNullOrEmpty(text) ? Match.Empty : regex.Match(text);
            if (match.Success)
            {
                value = match.Value;
            }
            return match.Success;
        }
    }
}
