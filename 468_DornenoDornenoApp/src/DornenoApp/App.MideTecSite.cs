// The MideTec site's (011) table texts in a language given by the caller (the BAG web service's item type headers).
using System;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>The text of a table's row in that language: kept from a query, else the DORNENO_STRING text of the row's key, else the key.</summary>
		public string GetDornenoStringFromTable(string sTable, string sKey, string sStringType, string sLanguage)
		{
			if (String.IsNullOrEmpty(sLanguage))
				return GetDornenoStringFromTable(sTable, sKey, sStringType);
			string s;
			if (m_TableStrings.TryGetValue(TableStringKey(sTable, sKey, sStringType, sLanguage), out s) && s.Length > 0)
				return s;
			s = FindDornenoString(sKey, sLanguage, sStringType);
			return s.Length > 0 ? s : sKey ?? String.Empty;
		}
	}
}
