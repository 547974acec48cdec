// The MideTec site's (011) one-time-code sign-in shows the address the code went to masked: the first letter of the
// name and of the domain, the rest as stars, the top-level domain as it is (john@example.com gives j***@e******.com).
namespace Dorneno.DornenoApp.Email
{
	public partial class AppEmail
	{
		public static string ObfuscateEmail(string sAddress)
		{
			string s = (sAddress ?? string.Empty).Trim();
			int iAt = s.IndexOf('@');
			if (iAt <= 0)
				return Mask(s);
			string sDomain = s.Substring(iAt + 1);
			int iDot = sDomain.LastIndexOf('.');
			return Mask(s.Substring(0, iAt)) + "@" + (iDot > 0 ? Mask(sDomain.Substring(0, iDot)) + sDomain.Substring(iDot) : Mask(sDomain));
		}

		private static string Mask(string s)
		{
			return s.Length <= 1 ? s : s.Substring(0, 1) + new string('*', s.Length - 1);
		}
	}
}
