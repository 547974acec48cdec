namespace Dorneno.GaltaNias
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	/// <summary>
	/// A validation rule (RULE), held by its validation set through the VRULE relation. Its XmlData holds the conditions
	/// as the rules form saves them, &lt;condition composite="AND"&gt; with a ROW (NAME, OPERATOR, VALUE, COMPOSITE) per
	/// condition, followed by &lt;highlightedfields&gt; with a ROW (NAME, PROFILE) per field shown in the report.
	/// </summary>
	public partial class OGaltaNiaRule : OGaltaNia, IGaltaNiaRule
	{
		public OGaltaNiaRule() : base() { }

		public OGaltaNiaRule(string sItemKey, App app) : base(sItemKey, app) { }

		private XmlDocument RuleXml()
		{
			var xd = new XmlDocument();
			xd.LoadXml("<rule>" + (XmlData ?? string.Empty) + "</rule>");
			return xd;
		}

		/// <summary>The conditions as one macro expression, e.g. "SUBJECT1 = 'A' OR TEXT2 IS NULL".</summary>
		public string GetParsedMacro()
		{
			XmlDocument xd = RuleXml();
			XmlElement xeCondition = xd.DocumentElement["condition"];
			if (xeCondition == null)
				return string.Empty;
			string sGroupOperator = xeCondition.GetAttribute("composite");
			if (sGroupOperator.Length == 0)
				sGroupOperator = "AND";
			var sb = new System.Text.StringBuilder();
			string sJoin = string.Empty;
			foreach (XmlNode xnRow in xeCondition.SelectNodes(".//ROW"))
			{
				string sName = NodeText(xnRow, "NAME");
				if (sName.Length == 0)
					continue;
				string sOperator = NodeText(xnRow, "OPERATOR");
				if (sOperator.Length == 0)
					sOperator = "=";
				sb.Append(sJoin).Append(sName).Append(' ').Append(sOperator.ToUpperInvariant());
				if (sOperator.IndexOf("NULL", StringComparison.OrdinalIgnoreCase) < 0)
					sb.Append(" '").Append(NodeText(xnRow, "VALUE").Replace("'", "''")).Append('\'');
				string sComposite = NodeText(xnRow, "COMPOSITE");
				sJoin = " " + (sComposite.Length > 0 ? sComposite.ToUpperInvariant() : sGroupOperator) + " ";
			}
			return sb.ToString();
		}

		/// <summary>The names of the fields that the report highlights for this rule.</summary>
		public List<string> GetHighlightedFields()
		{
			var lstFields = new List<string>();
			XmlElement xeFields = RuleXml().DocumentElement["highlightedfields"];
			if (xeFields != null)
			{
				foreach (XmlNode xnRow in xeFields.SelectNodes(".//ROW"))
				{
					string sName = NodeText(xnRow, "NAME");
					if (sName.Length > 0 && !lstFields.Contains(sName))
						lstFields.Add(sName);
				}
			}
			return lstFields;
		}

		private static string NodeText(XmlNode xnRow, string sName)
		{
			XmlNode xn = xnRow.SelectSingleNode(sName);
			return xn == null ? string.Empty : xn.InnerText.Trim();
		}
	}
}
