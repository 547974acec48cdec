// The full date as an extension of DateTime, as the BAG query (361) writes an object's last update; declared nowhere in
// the first commit: it hands on to DornenoDate.CustomDateFormat.
using System;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		public static string CustomDateFormat(this DateTime dt, string sLanguage, bool bUseTime)
		{
			return DornenoDate.CustomDateFormat(dt, sLanguage, bUseTime);
		}
	}
}
