namespace Dorneno.GaltaNias
{
	using System.Data;
	using System.Xml;

	/// <summary>
	/// The rows of a rule's (and a check's) XmlData as tables, as the management site's condition and field grids
	/// show them (357's list providers): the conditions (NAME, OPERATOR, VALUE, COMPOSITE) and the highlighted fields
	/// (NAME, PROFILE); an empty table with those columns where the item holds none.
	/// </summary>
	public partial class OGaltaNiaRule
	{
		private static readonly string[] ConditionColumns = { "NAME", "OPERATOR", "VALUE", "COMPOSITE" };
		private static readonly string[] HighlightedFieldColumns = { "NAME", "PROFILE" };

		public DataTable GetConditionsAsDataTable()
		{
			return RowsAsDataTable(XmlData, "condition", ConditionColumns);
		}

		public DataTable CreateEmptyTable()
		{
			return RowsAsDataTable(null, "condition", ConditionColumns);
		}

		public DataTable GetHighlightedFieldsAsDataTable()
		{
			return RowsAsDataTable(XmlData, "highlightedfields", HighlightedFieldColumns);
		}

		public DataTable CreateEmptyTableForHighlightedFields()
		{
			return RowsAsDataTable(null, "highlightedfields", HighlightedFieldColumns);
		}

		/// <summary>A table of the ROWs under the element of the XmlData, one column per name (missing values "").</summary>
		internal static DataTable RowsAsDataTable(string sXmlData, string sElement, string[] asColumns)
		{
			DataTable dt = new DataTable(sElement.ToUpperInvariant());
			foreach (string sColumn in asColumns)
				dt.Columns.Add(sColumn, typeof(string));
			if (string.IsNullOrEmpty(sXmlData))
				return dt;
			XmlDocument xd = new XmlDocument();
			xd.LoadXml("<rule>" + sXmlData + "</rule>");
			XmlElement xe = xd.DocumentElement[sElement];
			if (xe == null)
				return dt;
			foreach (XmlNode xnRow in xe.SelectNodes(".//ROW"))
			{
				DataRow dr = dt.NewRow();
				foreach (string sColumn in asColumns)
					dr[sColumn] = NodeText(xnRow, sColumn);
				dt.Rows.Add(dr);
			}
			return dt;
		}
	}

	public partial class OGaltaNiaCheck
	{
		private static readonly string[] ConditionColumns = { "NAME", "OPERATOR", "VALUE", "COMPOSITE" };

		/// <summary>The check's conditions (its XmlData as a rule holds them).</summary>
		public DataTable GetConditionsAsDataTable()
		{
			return OGaltaNiaRule.RowsAsDataTable(XmlData, "condition", ConditionColumns);
		}

		public DataTable CreateEmptyTable()
		{
			return OGaltaNiaRule.RowsAsDataTable(null, "condition", ConditionColumns);
		}
	}
}
