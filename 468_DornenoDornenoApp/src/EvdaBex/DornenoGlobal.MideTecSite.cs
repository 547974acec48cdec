// The MideTec site's (011) shorter call of the cookie security, and a column's value as text in the user's language (the RSS feed's descriptions).
namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Marks every cookie of the answer Secure over a secure connection.</summary>
		public static void SecureAllCookies(System.Web.HttpRequest request, System.Web.HttpResponse response)
		{
			SecureAllCookies(request, response, false);
		}

		/// <summary>The value for the column as Parse gives it, a date written in the language's date format; empty for no value.</summary>
		public static object Parse(string sFieldName, object oValue, string sLanguage)
		{
			object o = Parse(sFieldName, oValue);
			if (o is System.DateTime)
				return DornenoDate.DateFormat((System.DateTime)o, false, false, sLanguage, false);
			return o is System.DBNull ? string.Empty : o;
		}
	}
}
