// The address shown to a user who gets the sign-in code by e-mail (395's login control), written from its call.
namespace Dorneno.DornenoApp.Email
{
	public partial class AppEmail
	{
		/// <summary>The address with all but the first letter of its name hidden (j***@example.org); "" when it is no address.</summary>
		public static string ObfuscateEmail(string sAddress)
		{
			if (!ValidEmailAddress(sAddress))
				return string.Empty;
			string s = sAddress.Trim();
			int iAt = s.LastIndexOf('@');
			return s.Substring(0, 1) + new string('*', System.Math.Max(iAt - 1, 3)) + s.Substring(iAt);
		}
	}
}
