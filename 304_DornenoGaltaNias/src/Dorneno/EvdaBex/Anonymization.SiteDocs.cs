using System.Data;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class Anonymization
	{
		/// <summary>Whether the item has something anonymized to show: a file whose anonymized copy it holds, or (another
		/// item) one of its files does. With bNoCache the files are read anew.</summary>
		public static bool HasAnonymizationInfo(IGaltaNia di, bool bNoCache)
		{
			if (di == null || di.Application == null || string.IsNullOrEmpty(di.ItemKey))
				return false;
			IGaltaNiaBlob dib = di as IGaltaNiaBlob;
			if (dib != null && !bNoCache)
				return dib.HasAnonymizedPDF;
			string sSql = dib != null ? "SELECT ITEM_KEY FROM ITEM WHERE ITEM_KEY = @p0" : "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = @p0 AND ITEMTYPE_KEY = 'BLOB' AND ITEM_DELETED IS NULL";
			foreach (DataRow dr in Dorneno.GaltaNias.ParamSql.Query(di.Application, "ITEM", sSql, di.ItemKey).Rows)
			{
				IGaltaNiaBlob dibFile = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), di.Application, "BLOB") as IGaltaNiaBlob;
				if (dibFile != null && dibFile.Exists && dibFile.HasAnonymizedPDF)
					return true;
			}
			return false;
		}
	}
}
