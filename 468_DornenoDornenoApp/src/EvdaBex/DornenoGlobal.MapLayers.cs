// Text helpers that the layer import and map scripts (328) use and the first commit declares nowhere.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>As <see cref="JSEscape(string)"/>; with bQuote the result is put between single quotes.</summary>
		public static string JSEscape(string sText, bool bQuote)
		{
			string s = JSEscape(sText);
			return bQuote ? "'" + s + "'" : s;
		}

		/// <summary>The text without any of those characters.</summary>
		public static string StripChars(string sText, char[] achStrip)
		{
			if (string.IsNullOrEmpty(sText) || achStrip == null || achStrip.Length == 0)
				return sText ?? string.Empty;
			return new string(sText.Where(c => Array.IndexOf(achStrip, c) < 0).ToArray());
		}
	}

	/// <summary>Texts kept once each, in order (ordinal).</summary>
	public class DornenoSortedList
	{
		private readonly SortedSet<string> m_Items = new SortedSet<string>(StringComparer.Ordinal);

		public void Add(string s)
		{
			m_Items.Add(s);
		}

		public string[] List
		{
			get { return m_Items.ToArray(); }
		}
	}
}
