// An item's location as the Connect entities (492) read and write it: a DECOSGEO row (ITEM_KEY, NUMXLNG, NUMYLAT),
// the item's own or, as the map queries read it, that of an address or object linked to it as parent.
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.GaltaNias;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		/// <summary>The item's location row (ITEM_KEY, NUMADDRESS, NUMXLNG, NUMYLAT, and IT_PARENT_KEY, the book of the
		/// row's item, which the map's item marker reads); null when it has none.</summary>
		public static DataRow GetGeoLocationForItem(App app, string sItemKey, string sItemType)
		{
			const string sColumns = "SELECT G.ITEM_KEY, G.NUMADDRESS, G.NUMXLNG, G.NUMYLAT, (SELECT P.IT_PARENT_KEY FROM ITEM P WHERE P.ITEM_KEY = G.ITEM_KEY) AS IT_PARENT_KEY";
			DataTable dt = ParamSql.Query(app, "DECOSGEO", sColumns + " FROM DECOSGEO G WHERE G.ITEM_KEY = @p0" +
				" UNION ALL " + sColumns + " FROM DECOSGEO G, ITEMREL A WHERE A.CHILD_KEY = @p0 AND A.PARENT_KEY = G.ITEM_KEY" +
				" AND A.PARENT_TYPE IN ('ADDRESS', 'COBJECT') AND A.ITEMREL_DELETED IS NULL", sItemKey);
			return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
		}

		/// <summary>Sets the item's location to the point: its location row is updated, or one is made for the item.
		/// The key of the row written; empty when nothing was written.</summary>
		public static string SetLocationFromPoint(App app, string sItemKey, string sItemType, double dLongitude, double dLatitude)
		{
			try
			{
				DataRow dr = GetGeoLocationForItem(app, sItemKey, sItemType);
				string sGeoKey = dr != null ? DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) : sItemKey;
				string sNow = DornenoGlobal.TimestampString();
				string sSql = dr != null
					? "UPDATE DECOSGEO SET NUMXLNG = @p1, NUMYLAT = @p2, GEO_TIMESTAMP = @p3 WHERE ITEM_KEY = @p0"
					: "INSERT INTO DECOSGEO (ITEM_KEY, NUMADDRESS, NUMXLNG, NUMYLAT, GEO_TIMESTAMP) VALUES (@p0, 1, @p1, @p2, @p3)";
				return app.DataConn.SqlExec(ParamSql.Command(app, sSql, sGeoKey, dLongitude, dLatitude, sNow)) > 0 ? sGeoKey : string.Empty;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return string.Empty;
			}
		}
	}
}
