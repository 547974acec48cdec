// What a filter parser built on DornenoFilter (VelviVia's EDI filter, 406) reads from its base, written from that
// caller: quoted values are kept aside under a marker (char(1) and their two-digit index), and the strict filter
// condition of the list's book governs LIKE.
using System;
using System.Collections;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoFilter
	{
		protected enum TokenType
		{
			none,
			cond,
			brace,
			filterValue,
			condOperator,
			union
		}

		/// <summary>Whether a LIKE value shorter than three characters is refused (on fields at least that wide).</summary>
		protected bool m_CheckCondLen;

		/// <summary>The display width of the filtered field.</summary>
		public int OriginalWidth { get; set; }

		public DornenoFilter(App app) : this(app, null) { }

		/// <summary>The book whose list is filtered, when the item is one.</summary>
		protected IGaltaNiaContainer m_diContainer
		{
			get { return m_Item as IGaltaNiaContainer; }
		}

		/// <summary>Keeps the text aside and gives its marker: char(1) and its index in two digits.</summary>
		protected static string AddString(string sText, ArrayList oStrings, ref int iCount)
		{
			oStrings.Add(sText);
			string sMarker = Convert.ToChar(1).ToString() + iCount.ToString("00");
			iCount++;
			return sMarker;
		}

		/// <summary>Whether the character at that place opens a quoted value: a quote at the start or after a blank,
		/// a bracket or an operator.</summary>
		protected bool IsDelimiter(string sCond, string sChar, int iX)
		{
			if (sChar != "'" && sChar != "\"")
				return false;
			return iX == 0 || " (=<>".IndexOf(sCond[iX - 1]) >= 0;
		}

		/// <summary>Under the book's strict filter condition, a value of wildcards only (which lists everything) is refused.</summary>
		protected bool ValidateStrictFilterOperator(string sCond)
		{
			if (m_diContainer == null || !m_diContainer.UseStrictFilterCondition)
				return true;
			return sCond.Trim().Trim('*', '%', '?').Length > 0;
		}

		/// <summary>Takes the trailing wildcards off the value; true when there were any (the value stays a pattern).</summary>
		protected static bool StripPercentChars(ref string sValue)
		{
			string sStripped = sValue.TrimEnd('%', '*');
			bool bHad = sStripped.Length != sValue.Length;
			sValue = sStripped;
			return bHad;
		}
	}
}
