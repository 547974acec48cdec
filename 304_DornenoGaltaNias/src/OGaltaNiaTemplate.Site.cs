namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;
	using System.IO;
	using System.Linq;

	public partial class OGaltaNiaTemplate
	{
		/// <summary>As GetTemplates(folder); the DDC service's flag does not change the list.</summary>
		public DataSet GetTemplates(string sTemplateFolderKey, bool bUnused)
		{
			return GetTemplates(sTemplateFolderKey);
		}

		/// <summary>The templates of the folder whose file (SUBJECT2) has one of the extensions (a |-list, ".RTF|.OTT").</summary>
		public DataSet GetTemplatesWithExtension(string sTemplateFolderKey, string sExtensions)
		{
			string[] asExt = (sExtensions ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			DataSet ds = ParamSql.Query(Application, "TEMPLATES", "SELECT ITEM_KEY, TEXT1, SUBJECT2 FROM ITEM WHERE IT_PARENT_KEY = @p0 AND ITEMTYPE_KEY = 'BLOB' AND ITEM_DELETED IS NULL ORDER BY TEXT1", sTemplateFolderKey).DataSet;
			DataTable dt = ds.Tables[0];
			foreach (DataRow dr in dt.Rows.Cast<DataRow>().ToList())
			{
				string sExt = Path.GetExtension(Convert.ToString(dr["SUBJECT2"]));
				if (!asExt.Any(s => string.Equals(s.Trim(), sExt, StringComparison.OrdinalIgnoreCase)))
					dt.Rows.Remove(dr);
			}
			return ds;
		}
	}
}
