// Stand-in for Dorneno.Shared.Anonymize, which is not served here: replaces each letter and digit
// of a value with a random one of the same kind (an e-mail address keeps the form name@example.com),
// so that the anonymized value keeps its length and layout.
using System;
using System.Text;

namespace Dorneno.Shared.Anonymize
{
    /// <summary>
    /// What a value holds, which decides how it is anonymized.
    /// </summary>
    public enum ExpectedNamedEntityType
    {
        Any,
        Others,
        Person,
        Name,
        FirstName,
        MiddleName,
        LastName,
        Title,
        Sex,
        Email,
        PhoneNumber,
        Address,
        HousenumberExtension,
        ZipCode,
        City,
        City2,
        BankAccount,
        BSN
    }

    public static class Anonymizer
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// The value with its letters and digits replaced; a phone number keeps its leading 0 or +.
        /// </summary>
        public static string AnonymiseInputData(string value, ExpectedNamedEntityType type)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            if (type == ExpectedNamedEntityType.Email && value.Contains("@"))
            {
                return Scramble(value.Substring(0, value.IndexOf('@')), 0) + "@example.com";
            }
            int keep = type == ExpectedNamedEntityType.PhoneNumber && (value[0] == '0' || value[0] == '+') ? 1 : 0;
            return Scramble(value, keep);
        }

        private static string Scramble(string value, int keep)
        {
            var result = new StringBuilder(value.Substring(0, keep));
            lock (Random)
            {
                foreach (char c in value.Substring(keep))
                {
                    result.Append(char.IsDigit(c) ? (char)('0' + Random.Next(10))
                        : char.IsUpper(c) ? (char)('A' + Random.Next(26))
                        : char.IsLetter(c) ? (char)('a' + Random.Next(26))
                        : c);
                }
            }
            return result.ToString();
        }
    }
}
