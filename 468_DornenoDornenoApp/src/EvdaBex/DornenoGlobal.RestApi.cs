// DornenoGlobal members the REST API (173) calls and the engine declared nowhere, written from those callers.
using System.Text;
using System.Web;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The text encoded as one value of a URL (the REST API passes a whole query string on as one value); the flag
		/// asks for what UrlEncode always does: every reserved character escaped.</summary>
		public static string UrlEncode(this string s, bool bEncodeReserved)
		{
			return UrlEncode(s);
		}

		/// <summary>A text escaped as JavaScript's escape() does (%XX a byte of the encoding given, %uXXXX a character) back as text.</summary>
		public static string JSUnescape(string s, Encoding encoding)
		{
			return string.IsNullOrEmpty(s) ? string.Empty : HttpUtility.UrlDecode(s.Replace("+", "%2B"), encoding);
		}
	}
}
