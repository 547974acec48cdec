// Item members the REST API (173) calls and the engine declared nowhere, written from those callers.
using System.Data;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The system's entity definitions (ENTITYDEFINITION) for a book at its level (CONTAINERITEMTYPE, BOOK, FOLDER):
		/// those of the book given, else those of the level; null when there are none.</summary>
		public DataRow[] GetEntityDefinitionDataRow(IGaltaNia item, string sSystemKey, string sLevel, string sBookKey)
		{
			if (item == null || string.IsNullOrEmpty(sSystemKey))
				return null;
			DataTable dt = m_App.ParamQuery("ENTITYDEFINITION", "SELECT * FROM ENTITYDEFINITION WHERE SYSTEM_KEY = {0} AND ITEM_KEY = {1} AND ITEMTYPE_KEY = {2} ORDER BY ENTITYDEFINITION_KEY",
				sSystemKey, sBookKey ?? string.Empty, sLevel ?? string.Empty);
			if (dt.Rows.Count == 0)
				dt = m_App.ParamQuery("ENTITYDEFINITION", "SELECT * FROM ENTITYDEFINITION WHERE SYSTEM_KEY = {0} AND ITEMTYPE_KEY = {1} ORDER BY ENTITYDEFINITION_KEY",
					sSystemKey, sLevel ?? string.Empty);
			return dt.Rows.Count == 0 ? null : dt.Select();
		}
	
		/// <summary>The profile field mapped to the case type's property (the ZTC mapping's "field" row); empty when none is.</summary>
		public string GetFieldFromZtcPropertyVersionId(string sCaseTypeVersionId, string sPropertyVersionId)
		{
			return GetD5MappedRetentionSourceField(sCaseTypeVersionId, null, sPropertyVersionId);
		}
	}
}
