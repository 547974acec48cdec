// What the map layers (328's MapLayer and ImportLayers, built into 179) and the BAG services ask of the engine and no file
// declared, written from those callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	/// <summary>Texts kept once each, in order (ordinal, case-sensitive).</summary>
	public class DornenoSortedList
	{
		private readonly SortedSet<string> m_set = new SortedSet<string>(StringComparer.Ordinal);

		public void Add(string s)
		{
			if (s != null)
				m_set.Add(s);
		}

		public List<string> List
		{
			get { return m_set.ToList(); }
		}
	}

	public static partial class DornenoGlobal
	{
		/// <summary>The text as a JavaScript string literal's content; with bQuoted within single quotes.</summary>
		public static string JSEscape(string sText, bool bQuoted)
		{
			return bQuoted ? "'" + JSEscape(sText) + "'" : JSEscape(sText);
		}

		/// <summary>The text without the characters given.</summary>
		public static string StripChars(string sText, char[] achStrip)
		{
			if (string.IsNullOrEmpty(sText) || achStrip == null || achStrip.Length == 0)
				return sText ?? string.Empty;
			return new string(sText.Where(c => Array.IndexOf(achStrip, c) < 0).ToArray());
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The hosts (separated by '|') from which WFS map layers may be taken (GEOWFSALLOWEDDOMAINS).</summary>
		public string GeoWfsAllowedDomains { get { return S("GEOWFSALLOWEDDOMAINS"); } }
	}

	public partial class AppCache
	{
		/// <summary>The cached value of that name for the user when it was kept within the last iMaxAgeSeconds and not before
		/// sTimestamp (what it was built from last changed then); empty otherwise.</summary>
		public string Get(string sName, string sUser, int iMaxAgeSeconds, string sTimestamp)
		{
			DataTable dt = m_App.ParamQuery("DECOSCACHE", "SELECT CACHE_VALUE, CACHE_DATE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0} AND CACHE_USER = {1}",
				sName ?? string.Empty, Normalize(sUser));
			if (dt.Rows.Count == 0 || !(dt.Rows[0]["CACHE_DATE"] is DateTime))
				return string.Empty;
			DateTime dtKept = (DateTime)dt.Rows[0]["CACHE_DATE"];
			if (dtKept.AddSeconds(iMaxAgeSeconds) < DateTime.Now || (!string.IsNullOrEmpty(sTimestamp) && dtKept < Dorneno.EvdaBex.DornenoGlobal.TimestampToDate(sTimestamp)))
				return string.Empty;
			return Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["CACHE_VALUE"]);
		}
	}
}
