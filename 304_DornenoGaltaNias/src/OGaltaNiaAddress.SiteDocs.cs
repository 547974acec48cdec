namespace Dorneno.GaltaNias
{
	using System.Data;

	public partial class OGaltaNiaAddress
	{
		/// <summary>Looks up the live addresses whose name, company, street, postcode or city holds the text (any case),
		/// by surname; they are left in ItemDataSet (table ITEM, all columns). An empty text finds none.</summary>
		public void SearchAddress(string sQueryText)
		{
			string sText = (sQueryText ?? string.Empty).Trim();
			if (sText.Length == 0)
			{
				var ds = new DataSet();
				ds.Tables.Add(new DataTable("ITEM"));
				ItemDataSet = ds;
				return;
			}
			ItemDataSet = ParamSql.Query(Application, "ITEM", "SELECT * FROM ITEM WHERE ITEMTYPE_KEY = 'ADDRESS' AND ITEM_DELETED IS NULL AND ("
				+ "UPPER(SURNAME) LIKE @p0 OR UPPER(FIRSTNAME) LIKE @p0 OR UPPER(COMPANY) LIKE @p0 OR UPPER(MAILADDRESS) LIKE @p0 OR UPPER(ZIPCODE) LIKE @p0 OR UPPER(CITY) LIKE @p0)"
				+ " ORDER BY SURNAME, FIRSTNAME", "%" + sText.ToUpperInvariant() + "%").DataSet;
		}
	}
}
