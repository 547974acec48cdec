namespace Dorneno.GaltaNias
{
	using System.Data;
	using Dorneno.DornenoApp;

	public partial class OGaltaNiaHtmlTemplate
	{
		/// <summary>The live HTML mailing templates (HTMLTEMPLATE items: ITEM_KEY, TEXT1 their subject), by name.</summary>
		public static DataSet GetHtmlTemplates(App app)
		{
			DataTable dt = ParamSql.Query(app, "HTMLTEMPLATE", "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE ITEMTYPE_KEY = 'HTMLTEMPLATE' AND ITEM_DELETED IS NULL ORDER BY TEXT1");
			return dt.DataSet;
		}
	}
}
