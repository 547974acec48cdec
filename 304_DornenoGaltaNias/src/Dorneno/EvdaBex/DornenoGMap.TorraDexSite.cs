// The site's map (012's GMapScript, DornenoSpaGMapCtl and MapView; 349's and 458's map tab), declared in no file:
// written from those callers. The map's options, its markers and the box they fill, its legend (one entry per mark
// category of the options' table values), and which items have a location (a DECOSGEO row, see DornenoGMap.Location).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.GaltaNias;
using Dorneno.Geo;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		/// <summary>The kind of a legend entry; 0 is no entry (the legend writer's start value). The numbering is a guess.</summary>
		public enum GMapLegendItemType
		{
			Category = 1,
		}

		/// <summary>One entry of the map's legend: the markers of one category.</summary>
		public class GMapLegendItem
		{
			public string ID { get; set; }
			public GMapLegendItemType Type { get; set; }
			public string Description { get; set; }
			/// <summary>The category's value, which the legend's click filters on.</summary>
			public string FilterKey { get; set; }
			public string MarkerImageUrl { get; set; }
			/// <summary>The number of markers of the category.</summary>
			public int Count { get; set; }
		}

		/// <summary>The map's options as the options dialog edits them.</summary>
		public class GMapOptions
		{
			public string Title { get; set; } = string.Empty;
			public bool ShowLegend { get; set; }
			public bool AllowEdit { get; set; }
			public bool LockZoom { get; set; }
			public double ZoomMinXLng { get; set; }
			public double ZoomMinYLat { get; set; }
			public double ZoomMaxXLng { get; set; }
			public double ZoomMaxYLat { get; set; }
			public string ItemType { get; set; } = string.Empty;
			public string ItemProfile { get; set; } = string.Empty;
			/// <summary>The field whose value gives a marker's category.</summary>
			public string MarkCategoryField { get; set; } = string.Empty;
			/// <summary>The table whose values are the categories.</summary>
			public string MarkCategoryTableKey { get; set; } = string.Empty;
			/// <summary>The categories are the lines "value=description" of MarkCategoryTableValues, not the table's.</summary>
			public bool UseMarkCategoryTableValues { get; set; }
			public string MarkCategoryTableValues { get; set; } = string.Empty;
			public string MarkValueExpression { get; set; } = string.Empty;
			public string MarkTextTemplate { get; set; } = string.Empty;
		}

		private GMapOptions m_Options = new GMapOptions();

		public App Application
		{
			get { return m_App; }
		}

		public GMapOptions Options
		{
			get { return m_Options; }
			set { m_Options = value; }
		}

		/// <summary>The markers of the map.</summary>
		public List<DornenoGMapPoint> Points { get; set; }

		/// <summary>The corners of the box the markers fill.</summary>
		public DornenoGMapPoint Min { get; set; }
		public DornenoGMapPoint Max { get; set; }

		/// <summary>The map service's key for this site (setting GMAPAPIKEY).</summary>
		public string GMapWebsiteKey(HttpContext context)
		{
			return m_App.Config.S("GMAPAPIKEY");
		}

		/// <summary>The categories "value=description" of the options: its own lines, or the category table's values.</summary>
		private List<KeyValuePair<string, string>> MarkCategories()
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			if (m_Options == null)
				return list;
			if (m_Options.UseMarkCategoryTableValues || m_Options.MarkCategoryTableKey.Length == 0)
			{
				foreach (string sLine in m_Options.MarkCategoryTableValues.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int i = sLine.IndexOf('=');
					list.Add(i < 0 ? new KeyValuePair<string, string>(sLine.Trim(), sLine.Trim()) : new KeyValuePair<string, string>(sLine.Substring(0, i).Trim(), sLine.Substring(i + 1).Trim()));
				}
			}
			else
			{
				OGaltaNiaTable it = new OGaltaNiaTable(m_Options.MarkCategoryTableKey, m_App);
				foreach (System.Data.DataRow dr in it.GetTableValues().Tables[0].Rows)
					list.Add(new KeyValuePair<string, string>(DornenoGlobal.ConvertNullAndTrim(dr["VALUEMEMBER"]), DornenoGlobal.ConvertNullAndTrim(dr["DISPLAYMEMBER"])));
			}
			return list;
		}

		/// <summary>The legend: one entry per mark category (a marker's MarkerCat is its category's number, from 1), with the
		/// number of markers of that category; none when the options show no legend.</summary>
		public GMapLegendItem[] GetLegend()
		{
			if (m_Options == null || !m_Options.ShowLegend)
				return new GMapLegendItem[0];
			List<KeyValuePair<string, string>> cats = MarkCategories();
			List<GMapLegendItem> items = new List<GMapLegendItem>();
			for (int i = 0; i < cats.Count; i++)
			{
				int iCat = i + 1;
				items.Add(new GMapLegendItem
				{
					ID = "Cat" + iCat,
					Type = GMapLegendItemType.Category,
					Description = cats[i].Value,
					FilterKey = cats[i].Key,
					MarkerImageUrl = "images/gmap/marker" + iCat + ".png",
					Count = Points == null ? 0 : Points.Count(p => p.MarkerCat == iCat),
				});
			}
			return items.ToArray();
		}

		/// <summary>Whether the item has a place on the map: an address or object item (AddressItemTypes), or an item with a
		/// location row, its own or (unless bOwnLocationOnly) that of an address linked to it; with bMayHaveNoLocation, any
		/// item that can hold a location (not a folder) counts.</summary>
		public static bool IsLocationItem(IGaltaNia di, bool bOwnLocationOnly = false, bool bMayHaveNoLocation = false)
		{
			if (di == null || String.IsNullOrEmpty(di.ItemKey))
				return false;
			DornenoGMap gmap = new DornenoGMap(di.Application);
			if (("|" + gmap.AddressItemTypes + "|").IndexOf("|" + di.ItemType + "|", StringComparison.OrdinalIgnoreCase) >= 0)
				return true;
			if (bMayHaveNoLocation)
				return !(di is IGaltaNiaFolder);
			System.Data.DataRow dr = GetGeoLocationForItem(di.Application, di.ItemKey, di.ItemType);
			return dr != null && (!bOwnLocationOnly || DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) == di.ItemKey);
		}

		/// <summary>Whether the item stands directly in a map layer (GEOMAPLAYER) or in the folder locations book, so that its
		/// location may be set; sFolderLocationBook is that book's key (empty when not).</summary>
		public static bool LocationMayBeModified(App app, string sItemKey, string sFolderLocationsBookKey, out string sFolderLocationBook)
		{
			sFolderLocationBook = string.Empty;
			System.Data.DataTable dt = app.ParamQuery("ITEM", "SELECT P.ITEM_KEY, P.ITEMTYPE_KEY FROM ITEM I, ITEM P WHERE I.ITEM_KEY = {0} AND P.ITEM_KEY = I.IT_PARENT_KEY", sItemKey);
			if (dt == null || dt.Rows.Count == 0)
				return false;
			string sParentKey = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ITEM_KEY"]);
			if (DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ITEMTYPE_KEY"]) == "GEOMAPLAYER" || (!String.IsNullOrEmpty(sFolderLocationsBookKey) && sParentKey == sFolderLocationsBookKey))
			{
				sFolderLocationBook = sParentKey;
				return true;
			}
			return false;
		}

		/// <summary>The coordinate system the item's map view needs: every location is kept as WGS84 degrees (DECOSGEO
		/// NUMXLNG, NUMYLAT; 328 turns a lot's national grid coordinates into degrees before it stores them).</summary>
		public static EPSG MapCoordinateSystemNeeded(App app, string sItemKey, string sItemType)
		{
			return EPSG.LatLong;
		}
	}
}
