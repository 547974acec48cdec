// The located items of a map area, which the WFS service (179) asks for and the first commit declares nowhere;
// written from that caller: DECOSGEO holds an address's (or object's) location (ITEM_KEY, NUMXLNG, NUMYLAT), and a
// folder is linked to it by an ITEMREL row with the address as parent.
using System;
using System.Data;
using System.Xml;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		/// <summary>
		/// The items of the filter (&lt;F T='item type' IF='fields' DF='date field' BK='book key'/&gt;) linked to a location
		/// inside the box: the columns IF with the location (NUMXLNG, NUMYLAT); with DF, only those whose date is empty or
		/// within the last year; with BK, only those of that book.
		/// </summary>
		public static DataSet QueryItemsForLatLongCoordinates(App app, double dblMinLat, double dblMaxLng, double dblMaxLat, double dblMinLng, string sItemTypeFilter)
		{
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(sItemTypeFilter);
			XmlElement xe = xd.DocumentElement;
			string sFields = xe.GetAttribute("IF").GetSafeSqlSymbolList();
			string sDateField = xe.GetAttribute("DF").GetSafeSqlSymbolList();
			string sBookKey = xe.GetAttribute("BK");
			string sColumns = "I.ITEM_KEY";
			foreach (string sField in sFields.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				if (!String.Equals(sField.Trim(), "ITEM_KEY", StringComparison.OrdinalIgnoreCase))
					sColumns += ", I." + sField.Trim();
			string sSql = "SELECT " + sColumns + ", G.NUMXLNG, G.NUMYLAT FROM DECOSGEO G, ITEMREL A, ITEM I" +
				" WHERE G.NUMYLAT >= {0} AND G.NUMYLAT <= {1} AND G.NUMXLNG >= {2} AND G.NUMXLNG <= {3}" +
				" AND A.PARENT_KEY = G.ITEM_KEY AND A.PARENT_TYPE IN ('ADDRESS', 'COBJECT') AND A.ITEMREL_DELETED IS NULL" +
				" AND I.ITEM_KEY = A.CHILD_KEY AND I.ITEMTYPE_KEY = {4} AND I.ITEM_DELETED IS NULL";
			if (sDateField.Length > 0)
				sSql += " AND (I." + sDateField + " IS NULL OR I." + sDateField + " > {5})";
			if (sBookKey.Length > 0)
				sSql += " AND I.IT_PARENT_KEY = {6}";
			DataSet ds = new DataSet("DECOSGEO");
			ds.Tables.Add(app.ParamQuery("DECOSGEO", sSql, dblMinLat, dblMaxLat, dblMinLng, dblMaxLng, xe.GetAttribute("T"), DateTime.Today.AddYears(-1), sBookKey).Copy());
			return ds;
		}

		/// <summary>The number of located items (not deleted) inside the box.</summary>
		public static int CountItemsForLatLongCoordinates(App app, double dblMinLat, double dblMaxLng, double dblMaxLat, double dblMinLng)
		{
			DataTable dt = app.ParamQuery("DECOSGEO", "SELECT COUNT(*) FROM DECOSGEO G, ITEM I WHERE G.ITEM_KEY = I.ITEM_KEY AND I.ITEM_DELETED IS NULL" +
				" AND G.NUMYLAT >= {0} AND G.NUMYLAT <= {1} AND G.NUMXLNG >= {2} AND G.NUMXLNG <= {3}", dblMinLat, dblMaxLat, dblMinLng, dblMaxLng);
			return dt.Rows.Count == 0 ? 0 : DornenoGlobal.ConvertNullToInt32(dt.Rows[0][0]);
		}
	}
}
