// The search filter of an item list (a book, a table, the users...), written from its callers in the object model
// (304), the book tables (012) and the list providers: a field is given a value, and the filter turns the values
// into the WHERE condition of the list's query on ITEM. A value is a list of terms joined by OR (or AND); a term is
// IS NULL / IS NOT NULL, an operator (=, <>, <, >, <=, >=, LIKE) followed by a value, a quoted value, or a plain
// value, which * or % make a pattern (LIKE) and which is else compared as equal. A field written with its operator
// ("ITEM_KEY IN") takes its value as it is. Beside the fields: SQL set as such (FilterSql), the tables to join
// (JoinTables), a condition on the item keys (ItemKeyFilterSQL), and a global filter, one value searched in
// several fields. Values that cannot be read (an open bracket) leave the filter with SqlErrorMsgId set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoFilter
	{
		public enum SqlErrorMsgIds
		{
			None = 0,
			stNone = None,
			stInvalidValue
		}

		protected readonly App m_App;
		private readonly IGaltaNia m_Item;
		private readonly List<KeyValuePair<string, string>> m_lstFilters = new List<KeyValuePair<string, string>>();
		private string m_sFilterSql = string.Empty;
		private string m_sJoinTables = string.Empty;

		public DornenoFilter(App app, IGaltaNia diItem)
		{
			m_App = app;
			m_Item = diItem;
			GlobalFilterFields = new Hashtable(StringComparer.OrdinalIgnoreCase);
			ItemKeyFilterSQL = NewItemKeyFilterClause = DeletedItemKeyFilterClause = SqlErrorMessage = string.Empty;
		}

		/// <summary>The filter's whole condition (GetFilterSQL: the fields' and the global filter's with the SQL set as
		/// such); set: SQL conditions set as such, added to those of the fields.</summary>
		public string FilterSql
		{
			get { return GetFilterSQL(); }
			set { m_sFilterSql = value ?? string.Empty; }
		}

		/// <summary>Tables the list's query joins for the filter (", " + this after its FROM).</summary>
		public string JoinTables
		{
			get { return m_sJoinTables; }
			set { m_sJoinTables = value ?? string.Empty; }
		}

		/// <summary>A condition on the item keys (ITEM_KEY IN (...)) that the list adds or unites with its own.</summary>
		public string ItemKeyFilterSQL { get; set; }

		/// <summary>True when the item key condition alone chooses the items (not within the book).</summary>
		public bool IsSpecialItemKeyFilter { get; set; }
		/// <summary>The filter looks an item up by an outside system's identifier (Connect): a value given with "=" is
		/// compared as a whole, without reading OR/AND, brackets or wildcards in it.</summary>
		public bool ConnectIdentityFilter { get; set; }

		/// <summary>A condition that lets items added since the list was made through as well.</summary>
		public string NewItemKeyFilterClause { get; set; }

		/// <summary>A condition that leaves out items deleted since the list was made.</summary>
		public string DeletedItemKeyFilterClause { get; set; }

		public SqlErrorMsgIds SqlErrorMsgId { get; private set; }

		public string SqlErrorMessage { get; private set; }

		/// <summary>The fields of the global filter and the value searched in them.</summary>
		public Hashtable GlobalFilterFields { get; private set; }

		public bool HasGlobalFilter
		{
			get { return GlobalFilterFields.Count > 0; }
		}

		/// <summary>Lists are searched through the external search engine when one is set up.</summary>
		public bool UseExternalSearchEngine
		{
			get { return m_App.Config.ExternalSearchEngineConfigured; }
		}

		/// <summary>The filtered fields; null without any.</summary>
		public string[] FilterFields
		{
			get { return m_lstFilters.Count == 0 ? null : m_lstFilters.Select(kv => kv.Key).ToArray(); }
		}

		public string[] FilterValues
		{
			get { return m_lstFilters.Select(kv => kv.Value).ToArray(); }
		}

		/// <summary>Adds a condition on the field; a field given again gets both conditions.</summary>
		public void AddFilter(string sField, string sValue)
		{
			if (!string.IsNullOrWhiteSpace(sField))
				m_lstFilters.Add(new KeyValuePair<string, string>(sField.Trim(), sValue ?? string.Empty));
		}

		/// <summary>Narrows the list to the items of those keys (a pipe list).</summary>
		public void AddItemKeyFilter(string sItemKeys)
		{
			AddFilter("ITEM_KEY", string.Join(" OR ", (sItemKeys ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)));
		}

		public void RemoveFilter(string sField)
		{
			m_lstFilters.RemoveAll(kv => string.Compare(kv.Key, (sField ?? string.Empty).Trim(), true) == 0);
		}

		/// <summary>Searches the value in the field as one of the global filter's fields.</summary>
		public void AddGlobalFilter(string sField, string sValue)
		{
			if (!string.IsNullOrWhiteSpace(sField))
				GlobalFilterFields[sField.Trim()] = sValue ?? string.Empty;
		}

		public void ClearFilter()
		{
			m_lstFilters.Clear();
			GlobalFilterFields.Clear();
			m_sFilterSql = m_sJoinTables = ItemKeyFilterSQL = NewItemKeyFilterClause = DeletedItemKeyFilterClause = SqlErrorMessage = string.Empty;
			IsSpecialItemKeyFilter = false;
			SqlErrorMsgId = SqlErrorMsgIds.None;
		}

		public bool HasFilter()
		{
			return m_lstFilters.Any(kv => kv.Value.Trim().Length > 0) || m_sFilterSql.Trim().Length > 0 || HasGlobalFilter;
		}

		/// <summary>True when a condition narrows the list to items with given values (not only to empty or filled
		/// fields).</summary>
		public bool HasRestrictiveFilter()
		{
			return m_sFilterSql.Trim().Length > 0 || HasGlobalFilter || m_lstFilters.Any(kv =>
			{
				string s = kv.Value.Trim().ToUpperInvariant();
				return s.Length > 0 && s != "IS NULL" && s != "IS NOT NULL";
			});
		}

		/// <summary>The list's own letter filter: a CHAR field's letter becomes a condition on the name the items are
		/// ordered by (COMPANY of addresses, SURNAME of contacts, else IT_SEQUENCE). True when one was added.</summary>
		public bool AddCharFilterCondition(ref Dorneno.DornenoApp.Db.Index iIndex, string sTableAlias)
		{
			int i = m_lstFilters.FindIndex(kv => string.Compare(kv.Key, "CHAR", true) == 0);
			if (i < 0)
				return false;
			string sChar = m_lstFilters[i].Value.Trim();
			m_lstFilters.RemoveAt(i);
			if (sChar.Length == 0)
				return false;
			string sType = m_Item == null ? string.Empty : (m_Item.ItemType ?? string.Empty).ToUpperInvariant();
			string sField = sType == "ADDRESS" ? "COMPANY" : sType == "CONTACT" ? "SURNAME" : "IT_SEQUENCE";
			string sAlias = (sTableAlias ?? string.Empty).TrimEnd('.');
			m_lstFilters.Add(new KeyValuePair<string, string>((sAlias.Length > 0 ? sAlias + "." : string.Empty) + sField, "LIKE " + m_App.DataConn.SqlEncode(sChar.Substring(0, 1) + "%")));
			return true;
		}

		public string GetFilterSQL()
		{
			return GetFilterSQL(string.Empty);
		}

		/// <summary>The condition of the filter for the list's query, the fields prefixed with the table alias when
		/// given; empty without conditions.</summary>
		public string GetFilterSQL(string sTableAlias)
		{
			SqlErrorMsgId = SqlErrorMsgIds.None;
			SqlErrorMessage = string.Empty;
			string sAlias = (sTableAlias ?? string.Empty).Trim().TrimEnd('.');
			List<string> lst = new List<string>();
			foreach (var kv in m_lstFilters)
			{
				if (kv.Value.Trim().Length == 0 || string.Compare(kv.Key, "GLOBALFILTER_VALUE", true) == 0)
					continue;
				string s = FieldCondition(Qualify(kv.Key, sAlias), kv.Value);
				if (s == null)
				{
					SqlErrorMsgId = SqlErrorMsgIds.stInvalidValue;
					SqlErrorMessage = kv.Key + ": " + kv.Value;
					continue;
				}
				lst.Add(s);
			}
			if (HasGlobalFilter)
			{
				List<string> lstGlobal = new List<string>();
				foreach (DictionaryEntry de in GlobalFilterFields)
				{
					string sValue = Convert.ToString(de.Value).Trim();
					if (sValue.Length > 0)
						lstGlobal.Add(Qualify((string)de.Key, sAlias) + " LIKE " + m_App.DataConn.SqlEncode("%" + sValue.Replace("*", "%").Trim('%') + "%"));
				}
				if (lstGlobal.Count > 0)
					lst.Add("(" + string.Join(" OR ", lstGlobal) + ")");
			}
			if (m_sFilterSql.Trim().Length > 0)
				lst.Add("(" + m_sFilterSql.Trim() + ")");
			return string.Join(" AND ", lst);
		}

		/// <summary>The terms of a field's value as the external search engine takes them: each term's operator and
		/// value, in order, joined as the value joins them.</summary>
		public Queue<FilterOpEntity> GetFilterConditions(string sField, string sValue)
		{
			Queue<FilterOpEntity> q = new Queue<FilterOpEntity>();
			foreach (var term in SplitTerms(sValue ?? string.Empty))
			{
				if (term.Value == null)
					continue;
				string sOp, sTermValue;
				ReadTerm(Inner(term.Value) ?? term.Value, out sOp, out sTermValue);
				q.Enqueue(new FilterOpEntity { Field = sField, Join = term.Key, Operator = sOp, Value = Unquote(sTermValue) });
			}
			return q;
		}

		private static string Qualify(string sField, string sAlias)
		{
			return sAlias.Length > 0 && sField.IndexOf('.') < 0 && sField.IndexOf(' ') < 0 && sField.IndexOf('(') < 0 ? sAlias + "." + sField : sField;
		}

		private static readonly string[] s_asFieldOperators = { " IN", " NOT IN", " LIKE", " NOT LIKE", "=", "<", ">", " EXISTS" };

		private string FieldCondition(string sField, string sValue)
		{
			if (s_asFieldOperators.Any(op => sField.EndsWith(op, StringComparison.OrdinalIgnoreCase)))
				return sField + " " + sValue.Trim();
			if (ConnectIdentityFilter && sValue.TrimStart().StartsWith("=") && !sValue.TrimStart().StartsWith("=="))
				return "(" + sField + " = " + m_App.DataConn.SqlEncode(sValue.TrimStart().Substring(1).Trim()) + ")";
			List<string> lstTerms = new List<string>();
			foreach (var term in SplitTerms(sValue))
			{
				if (term.Value == null)
					return null;
				string sOp, sTermValue, s;
				string sInner = Inner(term.Value);
				ReadTerm(sInner ?? term.Value, out sOp, out sTermValue);
				if (sInner != null && SplitTerms(sInner).Count > 1)
				{
					if ((s = FieldCondition(sField, sInner)) == null)
						return null;
				}
				else if (sOp == "IS NULL" || sOp == "IS NOT NULL")
					s = sField + " " + sOp;
				else
				{
					string sLiteral = Literal(sField, sTermValue, sOp == "LIKE");
					if (sLiteral == null)
						return null;
					s = sField + " " + sOp + " " + sLiteral;
				}
				lstTerms.Add((lstTerms.Count > 0 ? " " + term.Key + " " : string.Empty) + s);
			}
			return lstTerms.Count == 0 ? string.Empty : "(" + string.Concat(lstTerms) + ")";
		}

		private static readonly string[] s_asOperators = { "IS NOT NULL", "IS NULL", "NOT LIKE", "LIKE", "<>", "!=", "<=", ">=", "=", "<", ">" };

		/// <summary>The operator of a term (= when it has none, LIKE for a plain value with * or %) and its value.</summary>
		private static void ReadTerm(string sTerm, out string sOp, out string sValue)
		{
			string s = sTerm.Trim();
			foreach (string op in s_asOperators)
				if (s.StartsWith(op, StringComparison.OrdinalIgnoreCase) && (op.Length == 0 || char.IsLetter(op[op.Length - 1]) == false || s.Length == op.Length || !char.IsLetterOrDigit(s[op.Length])))
				{
					sOp = op == "!=" ? "<>" : op.ToUpperInvariant();
					sValue = s.Substring(op.Length).Trim();
					return;
				}
			sValue = s;
			sOp = !IsQuoted(s) && (s.IndexOf('*') >= 0 || s.IndexOf('%') >= 0) ? "LIKE" : "=";
		}

		private static bool IsQuoted(string s)
		{
			return s.Length >= 2 && s[0] == '\'' && s[s.Length - 1] == '\'';
		}

		private static string Unquote(string s)
		{
			return IsQuoted(s) ? s.Substring(1, s.Length - 2).Replace("''", "'") : s;
		}

		/// <summary>The value as SQL for the field: a quoted value as it is, a number for a numeric field, a date for a date
		/// field (written in the current culture or in Dutch, as the ZGW filters write it), else a text (* made %, for a pattern).</summary>
		private string Literal(string sField, string sValue, bool bPattern)
		{
			if (IsQuoted(sValue))
				return bPattern ? "'" + sValue.Substring(1, sValue.Length - 2).Replace('*', '%') + "'" : sValue;
			string sColumn = sField.Substring(sField.LastIndexOf('.') + 1).ToUpperInvariant();
			double d;
			if (!bPattern && (sColumn.StartsWith("NUM") || sColumn.StartsWith("BOL") || sColumn.EndsWith("SEQUENCE")) &&
				double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				return d.ToString(CultureInfo.InvariantCulture);
			DateTime dt;
			if (!bPattern && App.ItemFieldType(sColumn) == App.FieldType.DATE && (DateTime.TryParse(sValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt) ||
				DateTime.TryParse(sValue, DornenoGlobal.GetCultureInfoFromLanguage("NL"), DateTimeStyles.None, out dt)))
				return m_App.DataConn.DateToSql(dt, dt.TimeOfDay != TimeSpan.Zero);
			return m_App.DataConn.SqlEncode(bPattern ? sValue.Replace('*', '%') : sValue);
		}

		/// <summary>The terms of a value with the word (OR, AND) that joins each to the one before; outside quotes
		/// and brackets only. A term is null when a bracket is left open.</summary>
		private static List<KeyValuePair<string, string>> SplitTerms(string sValue)
		{
			List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
			string sJoin = "OR";
			int iStart = 0, iDepth = 0;
			bool bQuote = false;
			for (int i = 0; i < sValue.Length; i++)
			{
				char c = sValue[i];
				if (c == '\'')
					bQuote = !bQuote;
				else if (!bQuote && c == '(')
					iDepth++;
				else if (!bQuote && c == ')')
					iDepth--;
				else if (!bQuote && iDepth == 0 && c == ' ')
				{
					string sRest = sValue.Substring(i);
					string sWord = sRest.StartsWith(" OR ", StringComparison.OrdinalIgnoreCase) ? "OR" : sRest.StartsWith(" AND ", StringComparison.OrdinalIgnoreCase) ? "AND" : null;
					if (sWord != null)
					{
						AddTerm(lst, sJoin, sValue.Substring(iStart, i - iStart));
						sJoin = sWord;
						i += sWord.Length + 1;
						iStart = i + 1;
					}
				}
			}
			if (bQuote)
			{
				// A quote left open is part of the value (O'Brien): the whole value is one term.
				lst.Clear();
				AddTerm(lst, "OR", sValue);
			}
			else if (iDepth != 0)
				lst.Add(new KeyValuePair<string, string>(sJoin, null));
			else
				AddTerm(lst, sJoin, sValue.Substring(iStart));
			return lst;
		}

		private static void AddTerm(List<KeyValuePair<string, string>> lst, string sJoin, string sTerm)
		{
			sTerm = sTerm.Trim();
			if (sTerm.Length > 0)
				lst.Add(new KeyValuePair<string, string>(sJoin, sTerm));
		}

		/// <summary>The inside of a term in brackets; null for another term.</summary>
		private static string Inner(string sTerm)
		{
			return sTerm.Length > 1 && sTerm[0] == '(' && sTerm[sTerm.Length - 1] == ')' ? sTerm.Substring(1, sTerm.Length - 2) : null;
		}
	}

	/// <summary>One term of a field's filter as the external search engine takes it: the field, the word joining
	/// it to the term before (OR, AND), its operator and value.</summary>
	public class FilterOpEntity
	{
		public string Field { get; set; }
		public string Join { get; set; }
		public string Operator { get; set; }
		public string Value { get; set; }
		/// <summary>The search engine's names of Value and Operator.</summary>
		public string FilterValue { get { return Value; } set { Value = value; } }
		public string FilterOperator { get { return Operator; } set { Operator = value; } }
		/// <summary>How the search engine takes the term: a value searched for (the default), a logical operator
		/// (FilterOperator) between the terms around it, or a pattern.</summary>
		public FilterOperations FilterOperation { get; set; }
	}

	public enum FilterOperations
	{
		Search,
		LogicalOperator,
		ViewAs,
		EQUALS
	}
}
