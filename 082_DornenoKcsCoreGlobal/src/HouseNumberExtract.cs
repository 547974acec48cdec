/*
 * Splits a one-line address into street name, house number, house letter and addition. It scans
 * the words from the end for the last word that contains digits. Words before that word form the
 * street, and characters or words after the digits become the letter or the addition.
 */
namespace Dorneno.Kcs.Core.Global
{
	public static class HouseNumberExtract
	{
		public static HouseAddress ExtractHouseAddress(string mailAddress)
		{
			HouseAddress result = default(HouseAddress);
			int wordIndex = 0;
			int parsedNumber = 0;
			string[] array = new string[1] { string.Empty };
			if (!string.IsNullOrEmpty(mailAddress) && mailAddress.Length > 0)
			{
				array = mailAddress.Split(" ".ToCharArray());
				wordIndex = array.Length - 1;
				while (wordIndex >= 0)
				{
					// Only the first run of digits counts. A run that parses to 0 or overflows int
					// is skipped, and the scan moves one word left.
					if (int.TryParse(System.Text.RegularExpressions.Regex.Match(array[wordIndex], "\\d+").ToString(), out parsedNumber))
					{
						result.HouseNumber = parsedNumber;
					}
					if (result.HouseNumber != 0)
					{
						result.StreetName = string.Join(" ", array, 0, wordIndex);
						// The digit run is removed and the rest of the word remains. In
						// "Kerkstraat 12a" the letter is "a" and the street is "Kerkstraat".
						result.HouseLetter = array[wordIndex].Replace(System.Text.RegularExpressions.Regex.Match(array[wordIndex], "\\d+").Value, "");
						if (result.HouseLetter.Length > 1)
						{
							result.HouseNumberAddition = result.HouseLetter;
							result.HouseLetter = string.Empty;
						}
						// A single-character word after the number becomes the letter, and any
						// later words become the addition. "Kerkstraat 12 B bis" gives letter "B"
						// and addition "bis".
						if (wordIndex < array.Length - 1 && result.HouseLetter.Length == 0 && array[wordIndex + 1].Length == 1)
						{
							result.HouseLetter = array[wordIndex + 1];
							if (wordIndex < array.Length - 2)
							{
								result.HouseNumberAddition = string.Join(" ", array, wordIndex + 2, array.Length - wordIndex - 2);
							}
						}
						else if (wordIndex < array.Length - 1)
						{
							result.HouseNumberAddition = string.Join(" ", array, wordIndex + 1, array.Length - wordIndex - 1);
						}
						break;
					}
					wordIndex--;
				}
				// When no word yields a number, the whole input is kept as the street name.
				if (string.IsNullOrEmpty(result.StreetName) && string.IsNullOrEmpty(result.HouseLetter) && string.IsNullOrEmpty(result.HouseNumberAddition) && result.HouseNumber == 0)
				{
					result.StreetName = mailAddress;
				}
			}
			return result;
		}
	}
}
