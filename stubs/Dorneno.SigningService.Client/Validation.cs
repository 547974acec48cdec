// Stand-in for Dorneno.SigningService.Client (the client library of the signing service), which is not served here:
// the phone-number checks that decide whether a signer can receive the service's text message, handed on to libphonenumber.
using System;
using PhoneNumbers;

namespace Dorneno.SigningService.Client
{
	public static class Validation
	{
		/// <summary>Numbers without a country code are read as Dutch.</summary>
		private const string DEFAULTREGION = "NL";

		/// <summary>The number in international form (+31612345678); as given when it can't be read as a phone number.</summary>
		public static string NormalizePhoneNumber(string sPhoneNumber)
		{
			string sNumber = (sPhoneNumber ?? string.Empty).Trim();
			if (sNumber.StartsWith("00"))
				sNumber = "+" + sNumber.Substring(2);
			try
			{
				PhoneNumberUtil util = PhoneNumberUtil.GetInstance();
				return util.Format(util.Parse(sNumber, DEFAULTREGION), PhoneNumberFormat.E164);
			}
			catch (NumberParseException)
			{
				return sNumber;
			}
		}

		/// <summary>True when the number is a valid mobile number.</summary>
		public static bool PossibleMobileNumber(string sPhoneNumber)
		{
			try
			{
				PhoneNumberUtil util = PhoneNumberUtil.GetInstance();
				PhoneNumber number = util.Parse(sPhoneNumber ?? string.Empty, DEFAULTREGION);
				PhoneNumberType type = util.GetNumberType(number);
				return util.IsValidNumber(number) && (type == PhoneNumberType.MOBILE || type == PhoneNumberType.FIXED_LINE_OR_MOBILE);
			}
			catch (NumberParseException)
			{
				return false;
			}
		}
	}
}
