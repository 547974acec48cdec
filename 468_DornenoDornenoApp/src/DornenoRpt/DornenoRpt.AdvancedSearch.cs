// The report members the advanced search (460) calls, which no file declares, and the field conditions it sets, which
// GenerateKeys applies (DornenoRpt.Report.cs). A query made by the search hangs below the query list (its Parent set to
// the list's queries). The report lists the live items of its type in its books (ItemKeys, by IT_PARENT_KEY; with
// IncludeChildBookKeys also in the books below them) whose fields meet the query list's conditions; a query below the
// list of the same item type adds its conditions to the items, one of another type asks for a linked item (ITEMREL) of
// its type that meets them and, the same way, those of each query below it. No file gives the syntax of a condition
// (QueryCond1); read here as: alternatives joined by OR, each "IS NULL", "IS NOT NULL", or a value after =, <>, <, <=,
// >, >= or LIKE; a bare value is equal, or LIKE when it holds * (any text). Values may be quoted; fields that are no
// ITEM column are left out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt
	{
		/// <summary>The first query below the query list that the advanced search gave a condition.</summary>
		public DornenoRptQuery AdvancedSearchRptQuery { get; set; }
	}

	/// <summary>The report's queries, as the query list holds them; it stands for the query list itself where a query is
	/// put below it.</summary>
	public class DornenoRptQueries : List<DornenoRptQuery>
	{
		private readonly DornenoRptQueryList m_List;

		public DornenoRptQueries(DornenoRptQueryList list)
		{
			m_List = list;
		}

		public static implicit operator DornenoRptQuery(DornenoRptQueries queries)
		{
			return queries == null ? null : queries.m_List;
		}
	}

	public partial class DornenoRptQuery
	{
		private DornenoRpt m_Rpt;

		public DornenoRptQuery()
		{
		}

		public DornenoRptQuery(App app)
		{
			Fields.Application = app;
		}

		/// <summary>The report the query belongs to.</summary>
		public DornenoRpt Rpt
		{
			get { return m_Rpt; }
			set { m_Rpt = value; }
		}

		private static readonly Regex s_rxCondition = new Regex(@"^(<>|>=|<=|=|>|<|LIKE\s)?\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>The SQL condition of the query's field conditions on the columns of the table alias (values added to
		/// the list); empty when none applies.</summary>
		internal string FieldConditionSql(App app, string sAlias, List<object> values)
		{
			var parts = new List<string>();
			foreach (DornenoRptField field in Fields)
			{
				string sName = field.Name.ToUpperInvariant(), sCondition = field.QueryCond1.Trim();
				if (sCondition.Length == 0 || !Regex.IsMatch(sName, "^[A-Z][A-Z0-9_]*$") || !app.Item.IsItemField(sName))
					continue;
				var alternatives = new List<string>();
				foreach (string sAlternative in Regex.Split(sCondition, @"\s+OR\s+", RegexOptions.IgnoreCase).Select(s => s.Trim()).Where(s => s.Length > 0))
				{
					string sColumn = sAlias + sName;
					if (string.Compare(sAlternative, "IS NULL", true) == 0 || string.Compare(sAlternative, "IS NOT NULL", true) == 0)
					{
						alternatives.Add(sColumn + " " + sAlternative.ToUpperInvariant());
						continue;
					}
					Match m = s_rxCondition.Match(sAlternative);
					string sOperator = m.Groups[1].Value.Trim().ToUpperInvariant(), sValue = m.Groups[2].Value.Trim();
					if (sValue.Length > 1 && (sValue[0] == '\'' || sValue[0] == '"') && sValue[sValue.Length - 1] == sValue[0])
						sValue = sValue.Substring(1, sValue.Length - 2);
					if (sOperator.Length == 0)
						sOperator = sValue.Contains("*") ? "LIKE" : "=";
					if (sOperator == "LIKE")
						sValue = sValue.Replace("*", "%");
					alternatives.Add(sColumn + " " + sOperator + " {" + values.Count + "}");
					values.Add(sValue);
				}
				if (alternatives.Count > 0)
					parts.Add("(" + string.Join(" OR ", alternatives) + ")");
			}
			return string.Join(" AND ", parts);
		}
	}

	public partial class DornenoRptFields
	{
		public App Application { get; set; }
	}

	public partial class DornenoRptField
	{
		public App Application { get; set; }
		/// <summary>The fields of the query the field is one of.</summary>
		public DornenoRptFields Parent { get; set; }
	}

	public partial class DornenoRptQueryList
	{
		/// <summary>The items of the books below the report's books are listed too.</summary>
		public bool IncludeChildBookKeys { get { return GetValue("IncludeChildBookKeys") == "1"; } set { SetValue("IncludeChildBookKeys", value ? "1" : "0"); } }

		/// <summary>The conditions (" AND ...") the report's items (ITEM) meet: in its books, the list's field conditions
		/// and those of the queries below it; values added to the list.</summary>
		internal string ConditionSql(List<object> values)
		{
			string sSql = string.Empty;
			List<string> books = (ItemKeys ?? new List<string>()).Select(s => s.Trim()).Where(s => s.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
			for (int i = 0; IncludeChildBookKeys && i < books.Count; i++)
				foreach (System.Data.DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL", books[i]).Rows)
					if (!books.Contains(dr[0].ConvertNullAndTrim(), StringComparer.OrdinalIgnoreCase))
						books.Add(dr[0].ConvertNullAndTrim());
			if (books.Count > 0)
			{
				sSql += " AND IT_PARENT_KEY IN (" + string.Join(", ", books.Select((s, i) => "{" + (values.Count + i) + "}")) + ")";
				values.AddRange(books);
			}
			string sOwn = FieldConditionSql(m_App, string.Empty, values);
			if (sOwn.Length > 0)
				sSql += " AND " + sOwn;
			foreach (DornenoRptQuery q in ChildQueries())
			{
				if (string.Equals(q.ItemType, ItemType, StringComparison.OrdinalIgnoreCase))
				{
					string sSame = q.FieldConditionSql(m_App, string.Empty, values);
					if (sSame.Length > 0)
						sSql += " AND " + sSame;
					continue;
				}
				int iType = values.Count;
				values.Add(q.ItemType);
				string sLinked = q.FieldConditionSql(m_App, "C.", values);
				foreach (DornenoRptQuery q2 in q.ChildQueries())
				{
					int iType2 = values.Count;
					values.Add(q2.ItemType);
					string sLinked2 = q2.FieldConditionSql(m_App, "C2.", values);
					if (sLinked2.Length > 0)
						sLinked += (sLinked.Length > 0 ? " AND " : string.Empty) + "EXISTS (SELECT 1 FROM ITEMREL R2 JOIN ITEM C2 ON C2.ITEM_KEY = R2.CHILD_KEY WHERE R2.PARENT_KEY = C.ITEM_KEY"
							+ " AND R2.ITEMREL_DELETED IS NULL AND C2.ITEM_DELETED IS NULL AND C2.ITEMTYPE_KEY = {" + iType2 + "} AND " + sLinked2 + ")";
					else
						values.RemoveAt(iType2);
				}
				if (sLinked.Length > 0)
					sSql += " AND EXISTS (SELECT 1 FROM ITEMREL R JOIN ITEM C ON C.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = ITEM.ITEM_KEY AND R.ITEMREL_DELETED IS NULL"
						+ " AND C.ITEM_DELETED IS NULL AND C.ITEMTYPE_KEY = {" + iType + "} AND " + sLinked + ")";
				else
					values.RemoveAt(iType);
			}
			return sSql;
		}
	}
}
