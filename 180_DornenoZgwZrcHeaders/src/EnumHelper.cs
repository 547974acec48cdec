/*
 * Turns a string into a value of enum TEnum, first by matching a member name and then by matching
 * a member's EnumMemberAttribute value, returning null when neither matches.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Dorneno.Zgw.Zrc.Headers
{
    public static class EnumHelper
    {
        public static TEnum? Deserialize<TEnum>(string value)
            where TEnum : struct
        {
            if (Enum.TryParse(value, out TEnum result))
            {
                return result;
            }

            // The first member whose EnumMemberAttribute Value equals the input string exactly
            // wins; its member name is then parsed back into the enum value.
            var matchingValue = typeof(TEnum)
                .GetMembers()
                .Select(x => new { Member = x, Attribute = x.GetCustomAttributes(typeof(EnumMemberAttribute), false).OfType<EnumMemberAttribute>().FirstOrDefault() })
                .Where(x => x.Attribute?.Value == value)
                .FirstOrDefault();
            if (matchingValue != null)
            {
                return (TEnum)Enum.Parse(typeof(TEnum), matchingValue.Member.Name);
            }

            return null;
        }
    }
}
