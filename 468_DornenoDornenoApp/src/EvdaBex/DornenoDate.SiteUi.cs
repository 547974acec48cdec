// What the TorraDex site's controls (notifications, notes, history, the step status bar) call on DornenoDate, written
// from their callers.
using System;
using System.Globalization;

namespace Dorneno.EvdaBex
{
	public partial class DornenoDate
	{
		/// <summary>The date as the language's culture writes a short date, followed by its short time when bWithTime.</summary>
		public string ToString(string sLanguage, bool bWithTime)
		{
			CultureInfo ci = new CultureInfo(string.IsNullOrEmpty(sLanguage) ? "nl" : sLanguage);
			return Value.ToString(bWithTime ? "g" : "d", ci);
		}
	}
}
