// A street line split into its parts, as the Connect entities (492) and the geocoding service (460) read an address
// field: street, house number, letter and addition; and the separator that puts the parts back into one field.
using System.Text.RegularExpressions;

namespace Dorneno.EvdaBex
{
	public partial class DornenoMacro
	{
		public struct HouseAddress
		{
			public string StreetName;
			public int HouseNumber;
			public string HouseLetter;
			public string HouseNumberAddition;

			/// <summary>What goes before a part that is appended to a field already holding the parts before it: nothing
			/// before a house letter ("12A") or an empty value, a space before the others ("Main Street 12 bis").</summary>
			public static string GetPropertyConcatenationPrefix(string sPropertyName, object oValue)
			{
				if (oValue == null || DornenoGlobal.ConvertNullAndTrim(oValue).Length == 0)
					return string.Empty;
				return (sPropertyName ?? string.Empty).EndsWith("HouseLetter", System.StringComparison.OrdinalIgnoreCase) ? string.Empty : " ";
			}
		}

		/// <summary>"Main Street 12 A bis" or "Main Street 12a bis": the last word holding digits is the number; a letter
		/// joined to it or one letter after it is the letter, the rest the addition. Without a number the whole line is
		/// the street.</summary>
		public static HouseAddress ExtractHouseAddress(string sAddress)
		{
			HouseAddress ha = new HouseAddress { StreetName = string.Empty, HouseLetter = string.Empty, HouseNumberAddition = string.Empty };
			string[] asWords = (sAddress ?? string.Empty).Trim().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = asWords.Length - 1; i >= 0; i--)
			{
				Match m = Regex.Match(asWords[i], "^(\\d+)[-]?(.*)$");
				int iNumber;
				if (!m.Success || !int.TryParse(m.Groups[1].Value, out iNumber) || iNumber == 0)
					continue;
				ha.StreetName = string.Join(" ", asWords, 0, i);
				ha.HouseNumber = iNumber;
				string sRest = m.Groups[2].Value;
				int iNext = i + 1;
				if (sRest.Length == 0 && iNext < asWords.Length && asWords[iNext].Length == 1 && char.IsLetter(asWords[iNext][0]))
					sRest = asWords[iNext++];
				if (sRest.Length == 1 && char.IsLetter(sRest[0]))
					ha.HouseLetter = sRest;
				else
					ha.HouseNumberAddition = sRest;
				if (iNext < asWords.Length)
					ha.HouseNumberAddition = (ha.HouseNumberAddition + " " + string.Join(" ", asWords, iNext, asWords.Length - iNext)).Trim();
				return ha;
			}
			ha.StreetName = (sAddress ?? string.Empty).Trim();
			return ha;
		}
	}
}
