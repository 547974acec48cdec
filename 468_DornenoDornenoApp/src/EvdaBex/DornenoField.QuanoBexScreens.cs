// A field default's display format, as the macro tester (395's EvalMacro) reads it, declared nowhere in the first commit:
// a default "<value>@display:<format>" shows its value in that format.
using System;

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		/// <summary>The default's value without its display part; sFormat the format after "@display:" (else empty).</summary>
		public static string FieldGetDefaultValue(string sDefaultValue, out string sFormat)
		{
			string s = sDefaultValue ?? string.Empty;
			int nPos = s.IndexOf("@display:", StringComparison.OrdinalIgnoreCase);
			sFormat = nPos < 0 ? string.Empty : s.Substring(nPos + 9).Trim();
			return nPos < 0 ? s : s.Substring(0, nPos);
		}
	}
}
