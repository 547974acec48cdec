// The MideTec site's map (011's BAG services, map services, map page, RSS feed and geo proxy), declared in no file:
// written from those callers on the location rows (DECOSGEO, see DornenoGMap.BAG and DornenoGMap.Location, kept as WGS84
// degrees) and the national address list (GEOBAG). Points cross the site in the coordinate system it names (EPSG) as
// "key;x;y" (a guess: the site's script names no format), several joined by "|". A map object's outline and attributes
// (a BAG object's or lot's geometry) are kept in a table GEOFEATURE (ITEM_KEY, EXT_ID, LAYER, MINX, MINY, MAXX, MAXY,
// GEODATA), made on first use: no file gives its schema; its row's DECOSGEO NUMADDRESS carries bit 4, which the site
// reads as "has an outline". A map of a report's items (the overview) is the report's items that have a location; the
// last overview shown is the user variable GMAPLASTOVERVIEWXMLFILE.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.GaltaNias;
using Dorneno.Geo;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		private const string LASTOVERVIEWVAR = "GMAPLASTOVERVIEWXMLFILE";
		private const int OUTLINEBIT = 4;
		private string m_sTitle = string.Empty;
		private string m_sOverview;

		/// <summary>The map is switched on (setting GMAPISENABLED).</summary>
		public bool IsEnabled
		{
			get { return m_App.Config.GMapIsEnabled; }
		}

		/// <summary>The language of the category descriptions (the user's, when not set).</summary>
		public string Language { get; set; }

		/// <summary>The map's title: the options' title, else the overview's heading.</summary>
		public string Title
		{
			get { return m_Options != null && !string.IsNullOrEmpty(m_Options.Title) ? m_Options.Title : m_sTitle; }
		}

		/// <summary>The overview file the user's map showed last.</summary>
		public string LastOverviewXmlFile
		{
			get { return m_App.User.GetUserVar(LASTOVERVIEWVAR, string.Empty); }
			set { m_App.User.SetUserVar(LASTOVERVIEWVAR, value ?? string.Empty); }
		}

		public DataSet QueryPointsForItem(string sItemKey, string sItemType)
		{
			return QueryPointsForItem(m_App, sItemKey, sItemType);
		}

		/// <summary>
		/// Places the items of the overview on the map: sOverview is a report definition file (XML, under the report
		/// root), "folder|report|heading" (the report file in that folder of the report root), or a report item's key.
		/// sHeading is the overview's heading; empty when it could not be read.
		/// </summary>
		public bool AddPointsFromOverviewXml(string sOverview, string sItemFilter, string sPageNumbers, out string sHeading)
		{
			sHeading = string.Empty;
			if (Points == null)
				Points = new List<DornenoGMapPoint>();
			try
			{
				var rpt = new Dorneno.DornenoRpt.DornenoRpt(m_App);
				string sFile = null;
				string[] asParts = (sOverview ?? string.Empty).Split('|');
				if (asParts.Length >= 2 && !sOverview.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				{
					sFile = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, asParts[0]), asParts[1]);
					if (!File.Exists(sFile) && File.Exists(sFile + ".xml"))
						sFile += ".xml";
					sHeading = asParts.Length > 2 && asParts[2].Length > 0 ? asParts[2] : Path.GetFileNameWithoutExtension(sFile);
				}
				else if ((sOverview ?? string.Empty).EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				{
					sFile = sOverview;
					sHeading = Path.GetFileNameWithoutExtension(sFile);
				}
				if (sFile != null)
				{
					if (!File.Exists(sFile))
					{
						sHeading = string.Empty;
						return false;
					}
					XmlDocument xd = new XmlDocument();
					xd.Load(sFile);
					if (!rpt.FromXml(xd.DocumentElement))
					{
						sHeading = string.Empty;
						return false;
					}
					LastOverviewXmlFile = sFile;
				}
				else
				{
					if (string.IsNullOrEmpty(sOverview) || !rpt.FromKey(sOverview))
						return false;
					sHeading = m_App.Item.QueryField("SUBJECT1", sOverview);
					if (sHeading.Length == 0)
						sHeading = sOverview;
				}
				m_sOverview = sOverview;
				m_sTitle = sHeading;
				foreach (string sKey in rpt.GetGeneratedKeys())
				{
					DataRow dr = GetGeoLocationForItem(m_App, sKey, null);
					if (dr == null)
						continue;
					double dLng = DornenoGlobal.ConvertNullToDouble(dr["NUMXLNG"]), dLat = DornenoGlobal.ConvertNullToDouble(dr["NUMYLAT"]);
					if (!GeoCommon.ValidCoordinates(dLng, dLat, EPSG.LatLong))
						continue;
					var pt = new DornenoGMapPoint { ItemKey = sKey, XLng = dLng, YLat = dLat, MarkerId = "m" + Points.Count, PageNumbers = sPageNumbers };
					pt.MarkerToolTip = GeoTooltip(m_App, dr, sKey, null);
					Points.Add(pt);
					if (Min == null)
					{
						Min = new DornenoGMapPoint { XLng = dLng, YLat = dLat };
						Max = new DornenoGMapPoint { XLng = dLng, YLat = dLat };
					}
					Min.XLng = Math.Min(Min.XLng, dLng);
					Min.YLat = Math.Min(Min.YLat, dLat);
					Max.XLng = Math.Max(Max.XLng, dLng);
					Max.YLat = Math.Max(Max.YLat, dLat);
				}
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				sHeading = string.Empty;
			}
			return false;
		}

		/// <summary>Reads the overview's items again (their locations are read live); false when no overview was read.</summary>
		public bool RefreshOverviewXmlData()
		{
			if (m_sOverview == null)
				return false;
			Points = new List<DornenoGMapPoint>();
			Min = Max = null;
			string sHeading;
			return AddPointsFromOverviewXml(m_sOverview, string.Empty, string.Empty, out sHeading);
		}

		/// <summary>The categories of the report's map: the values the field has among the report's items, one
		/// "value=value" line each.</summary>
		public string GetMarkCategoryTableValues(string sReport, string sField, string sLanguage)
		{
			string sSafeField = (sField ?? string.Empty).GetSafeSqlSymbolList();
			if (sSafeField.Length == 0 || sSafeField.Contains(","))
				return string.Empty;
			string sHeading;
			if (!AddPointsFromOverviewXml(sReport, string.Empty, string.Empty, out sHeading))
				return string.Empty;
			var values = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (DornenoGMapPoint pt in Points)
			{
				string sValue = m_App.Item.QueryField(sSafeField, pt.ItemKey);
				if (sValue.Length > 0)
					values.Add(sValue);
			}
			return string.Join("\r\n", values.Select(s => s + "=" + s));
		}

		/// <summary>The point (WGS84 degrees) in the coordinate system; false when it is none there.</summary>
		private static bool FromLongLat(double dLng, double dLat, EPSG eCS, out double dX, out double dY)
		{
			double[] adbl = { dLng, dLat };
			bool bOk = eCS == EPSG.LatLong || eCS == EPSG.NotSet || GeoCommon.FromLongLat(adbl, eCS);
			dX = adbl[0];
			dY = adbl[1];
			return bOk;
		}

		private static bool ToLongLat(double dX, double dY, EPSG eCS, out double dLng, out double dLat)
		{
			double[] adbl = { dX, dY };
			bool bOk = eCS == EPSG.LatLong || eCS == EPSG.NotSet || GeoCommon.ToLongLat(adbl, eCS);
			dLng = adbl[0];
			dLat = adbl[1];
			return bOk && GeoCommon.ValidCoordinates(dLng, dLat, EPSG.LatLong);
		}

		private static string Format(double d)
		{
			return d.ToString("0.######", CultureInfo.InvariantCulture);
		}

		/// <summary>The location rows (ITEM_KEY, NUMADDRESS, NUMXLNG, NUMYLAT) of the item, its own and those of the
		/// addresses and objects linked to it as parent; null when it has none.</summary>
		public static DataSet QueryPointsForItem(App app, string sItemKey, string sItemType)
		{
			DataTable dt = app.ParamQuery("DECOSGEO", "SELECT G.ITEM_KEY, G.NUMADDRESS, G.NUMXLNG, G.NUMYLAT FROM DECOSGEO G WHERE G.ITEM_KEY = {0} AND G.NUMXLNG IS NOT NULL" +
				" UNION ALL SELECT G.ITEM_KEY, G.NUMADDRESS, G.NUMXLNG, G.NUMYLAT FROM DECOSGEO G, ITEMREL A WHERE A.CHILD_KEY = {0} AND A.PARENT_KEY = G.ITEM_KEY" +
				" AND A.PARENT_TYPE IN ('ADDRESS', 'COBJECT') AND A.ITEMREL_DELETED IS NULL AND G.NUMXLNG IS NOT NULL", sItemKey);
			if (dt == null || dt.Rows.Count == 0)
				return null;
			DataSet ds = new DataSet("DECOSGEO");
			ds.Tables.Add(dt.Copy());
			return ds;
		}

		/// <summary>"key;x;y" of the location row in the coordinate system; empty when it has no valid location.</summary>
		public static string CoordsFromDornenoGeoRow(DataRow dr, EPSG eCS)
		{
			double dLng = DornenoGlobal.ConvertNullToDouble(dr["NUMXLNG"]), dLat = DornenoGlobal.ConvertNullToDouble(dr["NUMYLAT"]);
			double dX, dY;
			if (!GeoCommon.ValidCoordinates(dLng, dLat, EPSG.LatLong) || !FromLongLat(dLng, dLat, eCS, out dX, out dY))
				return string.Empty;
			return DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]) + ";" + Format(dX) + ";" + Format(dY);
		}

		/// <summary>The located items inside the box (in the coordinate system), as "key;x;y" joined by "|".</summary>
		public static string GetItemsFromCoords(App app, int iLeft, int iTop, int iRight, int iBottom, EPSG eCS, bool bGetOutlines)
		{
			return GetFilteredItemsFromCoords(app, iLeft, iTop, iRight, iBottom, eCS, bGetOutlines, null);
		}

		/// <summary>As GetItemsFromCoords, for items of the item types of the filter ("|"-separated; empty: all).</summary>
		public static string GetFilteredItemsFromCoords(App app, int iLeft, int iTop, int iRight, int iBottom, EPSG eCS, bool bGetOutlines, string sFilter)
		{
			double dLng1, dLat1, dLng2, dLat2;
			if (!ToLongLat(iLeft, iTop, eCS, out dLng1, out dLat1) || !ToLongLat(iRight, iBottom, eCS, out dLng2, out dLat2))
				return string.Empty;
			DataTable dt = app.ParamQuery("DECOSGEO", "SELECT G.ITEM_KEY, G.NUMADDRESS, G.NUMXLNG, G.NUMYLAT, I.ITEMTYPE_KEY FROM DECOSGEO G, ITEM I" +
				" WHERE G.ITEM_KEY = I.ITEM_KEY AND I.ITEM_DELETED IS NULL AND G.NUMXLNG >= {0} AND G.NUMXLNG <= {1} AND G.NUMYLAT >= {2} AND G.NUMYLAT <= {3}",
				Math.Min(dLng1, dLng2), Math.Max(dLng1, dLng2), Math.Min(dLat1, dLat2), Math.Max(dLat1, dLat2));
			string[] asTypes = (sFilter ?? string.Empty).Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
			var list = new List<string>();
			foreach (DataRow dr in dt.Rows)
			{
				if (asTypes.Length > 0 && !asTypes.Contains(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]), StringComparer.OrdinalIgnoreCase))
					continue;
				string s = CoordsFromDornenoGeoRow(dr, eCS);
				if (s.Length == 0)
					continue;
				string sLayer, sGeoData;
				if (bGetOutlines && (DornenoGlobal.ConvertNullToInt32(dr["NUMADDRESS"]) & OUTLINEBIT) == OUTLINEBIT &&
					GetMapFeatureDataByItemKey(app, DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), eCS, out sLayer, out sGeoData))
					s += ";" + sGeoData;
				list.Add(s);
			}
			return string.Join("|", list);
		}

		/// <summary>Sets the item's own location to that of its address (or object) and answers it as "key;x;y"; empty
		/// when it has none.</summary>
		public static string SetLocationFromAddress(App app, string sItemKey, string sItemType, EPSG eCS)
		{
			DataSet ds = QueryPointsForItem(app, sItemKey, sItemType);
			if (ds == null)
				return string.Empty;
			DataRow dr = ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1];
			string sWritten = SetLocationFromPoint(app, sItemKey, sItemType, DornenoGlobal.ConvertNullToDouble(dr["NUMXLNG"]), DornenoGlobal.ConvertNullToDouble(dr["NUMYLAT"]));
			return sWritten.Length == 0 ? string.Empty : CoordsFromDornenoGeoRow(GetGeoLocationForItem(app, sItemKey, sItemType), eCS);
		}

		/// <summary>Sets the item's location to that of the item chosen on the map, else to the point (in the coordinate
		/// system); answers it as "key;x;y", empty when nothing was written.</summary>
		public static string SetLocationFromItem(App app, string sItemKey, string sItemType, string sSelectedItemKey, int iX, int iY, EPSG eCS)
		{
			DataRow drSelected = string.IsNullOrEmpty(sSelectedItemKey) ? null : GetGeoLocationForItem(app, sSelectedItemKey, null);
			double dLng, dLat;
			if (drSelected != null)
			{
				dLng = DornenoGlobal.ConvertNullToDouble(drSelected["NUMXLNG"]);
				dLat = DornenoGlobal.ConvertNullToDouble(drSelected["NUMYLAT"]);
			}
			else if (!ToLongLat(iX, iY, eCS, out dLng, out dLat))
				return string.Empty;
			string sWritten = SetLocationFromPoint(app, sItemKey, sItemType, dLng, dLat);
			return sWritten.Length == 0 ? string.Empty : CoordsFromDornenoGeoRow(GetGeoLocationForItem(app, sItemKey, sItemType), eCS);
		}

		/// <summary>The items of the type in the book located at the point (in the coordinate system), within 5 metres:
		/// ITEM_KEY (the item) and LOCATION_KEY (the location row's item), nearest first.</summary>
		public static DataSet QueryItemsForPoint(App app, int iX, int iY, EPSG eCS, string sItemType, string sBookKey)
		{
			double dLng, dLat;
			if (!ToLongLat(iX, iY, eCS, out dLng, out dLat))
				return null;
			const double dDelta = 0.00005;
			DataTable dt = app.ParamQuery("DECOSGEO", "SELECT I.ITEM_KEY, G.ITEM_KEY AS LOCATION_KEY FROM DECOSGEO G, ITEM I" +
				" WHERE G.NUMXLNG >= {0} AND G.NUMXLNG <= {1} AND G.NUMYLAT >= {2} AND G.NUMYLAT <= {3} AND I.ITEM_DELETED IS NULL AND I.ITEMTYPE_KEY = {4} AND I.IT_PARENT_KEY = {5}" +
				" AND (I.ITEM_KEY = G.ITEM_KEY OR I.ITEM_KEY IN (SELECT A.CHILD_KEY FROM ITEMREL A WHERE A.PARENT_KEY = G.ITEM_KEY AND A.ITEMREL_DELETED IS NULL))" +
				" ORDER BY ABS(G.NUMXLNG - {6}) + ABS(G.NUMYLAT - {7}), I.ITEM_KEY",
				dLng - dDelta, dLng + dDelta, dLat - dDelta, dLat + dDelta, sItemType ?? string.Empty, sBookKey ?? string.Empty, dLng, dLat);
			DataSet ds = new DataSet("DECOSGEO");
			ds.Tables.Add(dt.Copy());
			return ds;
		}

		/// <summary>The tooltip of a location row: the address of its item (street, postcode and city), else its subject.</summary>
		public static string GeoTooltip(App app, DataRow drGeo, string sItemKey, XmlAttributeCollection attributes)
		{
			string sKey = string.IsNullOrEmpty(sItemKey) ? DornenoGlobal.ConvertNullAndTrim(drGeo["ITEM_KEY"]) : sItemKey;
			string sLocationKey = DornenoGlobal.ConvertNullAndTrim(drGeo["ITEM_KEY"]);
			string sAddress = string.Join(" ", new[] { app.Item.QueryField("MAILADDRESS", sLocationKey), app.Item.QueryField("ZIPCODE", sLocationKey), app.Item.QueryField("CITY", sLocationKey) }
				.Where(s => !string.IsNullOrEmpty(s)));
			if (attributes != null)
				foreach (XmlAttribute attr in attributes)
					sAddress += (sAddress.Length > 0 ? ", " : string.Empty) + attr.Name + ": " + attr.Value;
			return sAddress.Length > 0 ? sAddress : app.Item.QueryField("SUBJECT1", sKey);
		}

		/// <summary>The location (in the coordinate system, rounded to whole units) of the folder's address (its own
		/// MAILADDRESS and ZIPCODE, else those of the address linked to it) in the national address list; the address found.</summary>
		public static bool LookupRelatedAddressLocationInGeoBAG(IGaltaNia diFolder, EPSG eCS, out int iX, out int iY, out string sAddress)
		{
			iX = iY = 0;
			sAddress = string.Empty;
			App app = diFolder.Application;
			var asKeys = new List<string> { diFolder.ItemKey };
			DataTable dtParents = app.ParamQuery("ITEMREL", "SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = {0} AND PARENT_TYPE = 'ADDRESS' AND ITEMREL_DELETED IS NULL", diFolder.ItemKey);
			foreach (DataRow dr in dtParents.Rows)
				asKeys.Add(DornenoGlobal.ConvertNullAndTrim(dr[0]));
			DornenoGMap gmap = new DornenoGMap(app);
			foreach (string sKey in asKeys)
			{
				string sStreet = app.Item.QueryField("MAILADDRESS", sKey), sZip = app.Item.QueryField("ZIPCODE", sKey).Replace(" ", string.Empty);
				if (sStreet.Length == 0 || sZip.Length < 6)
					continue;
				var address = DornenoMacro.ExtractHouseAddress(sStreet);
				if (address.HouseNumber <= 0)
					continue;
				int iRDx, iRDy, iDOT;
				long lBAGId;
				if (!gmap.LookupInGeoBAG(GeoBAG.EncodePostcodeHuisnummer(sZip, address.HouseNumber), 0, out iRDx, out iRDy, out lBAGId, out iDOT))
					continue;
				double[] adbl = { iRDx, iRDy };
				if (eCS != EPSG.RD && (!GeoCommon.ToLongLat(adbl, EPSG.RD) || !(eCS == EPSG.LatLong || GeoCommon.FromLongLat(adbl, eCS))))
					continue;
				iX = (int)Math.Round(adbl[0]);
				iY = (int)Math.Round(adbl[1]);
				sAddress = sStreet + ", " + sZip + " " + app.Item.QueryField("CITY", sKey);
				return true;
			}
			return false;
		}

		private static void EnsureFeatureTable(App app)
		{
			if (app.DataConn.TableExists("GEOFEATURE"))
				return;
			app.DataConn.SqlExec("CREATE TABLE GEOFEATURE (ITEM_KEY VARCHAR(32) NOT NULL, EXT_ID VARCHAR(100) NOT NULL, LAYER VARCHAR(100)," +
				" MINX DOUBLE, MINY DOUBLE, MAXX DOUBLE, MAXY DOUBLE, GEODATA LONGTEXT, PRIMARY KEY (ITEM_KEY))");
		}

		/// <summary>Keeps the outline and attributes (geoData: &lt;gd attributes&gt;&lt;geom&gt;...) of the map object under its
		/// id ("TYPE:ID", whose type is the layer) with its box (WGS84: min x, min y, max x, max y); the object's location is
		/// the box's centre, marked as having an outline.</summary>
		public static bool StoreMapFeatureData(App app, string sExtId, IGaltaNia diMapObject, double[] adblBBox, XmlDocument xdGeoData)
		{
			try
			{
				if (diMapObject == null || adblBBox == null || adblBBox.Length < 4)
					return false;
				EnsureFeatureTable(app);
				string sLayer = sExtId.Contains(":") ? sExtId.Substring(0, sExtId.IndexOf(':')) : string.Empty;
				app.DataConn.SqlExec(ParamSql.Command(app, "DELETE FROM GEOFEATURE WHERE ITEM_KEY = @p0 OR EXT_ID = @p1", diMapObject.ItemKey, sExtId));
				app.DataConn.SqlExec(ParamSql.Command(app, "INSERT INTO GEOFEATURE (ITEM_KEY, EXT_ID, LAYER, MINX, MINY, MAXX, MAXY, GEODATA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
					diMapObject.ItemKey, sExtId, sLayer, adblBBox[0], adblBBox[1], adblBBox[2], adblBBox[3], xdGeoData.OuterXml));
				double[] adblCenter = GeoCommon.GetBBoxCenter(adblBBox);
				SetLocationFromPoint(app, diMapObject.ItemKey, diMapObject.ItemType, adblCenter[0], adblCenter[1]);
				app.DataConn.SqlExec(ParamSql.Command(app, "UPDATE DECOSGEO SET NUMADDRESS = NUMADDRESS | " + OUTLINEBIT + " WHERE ITEM_KEY = @p0", diMapObject.ItemKey));
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return false;
		}

		public static bool GetMapFeatureDataByItemKey(App app, string sItemKey, EPSG eCS, out string sLayerName, out string sGeoData)
		{
			return GetMapFeatureData(app, "ITEM_KEY", sItemKey, eCS, out sLayerName, out sGeoData);
		}

		public static bool GetMapFeatureDataByExtId(App app, string sExtId, EPSG eCS, out string sLayerName, out string sGeoData)
		{
			return GetMapFeatureData(app, "EXT_ID", (sExtId ?? string.Empty).ToUpperInvariant(), eCS, out sLayerName, out sGeoData);
		}

		/// <summary>The object's layer and its kept outline data (the &lt;gd&gt; element as it was stored; its coordinates
		/// stay as stored, whatever the coordinate system asked).</summary>
		private static bool GetMapFeatureData(App app, string sColumn, string sValue, EPSG eCS, out string sLayerName, out string sGeoData)
		{
			sLayerName = sGeoData = string.Empty;
			if (string.IsNullOrEmpty(sValue) || !app.DataConn.TableExists("GEOFEATURE"))
				return false;
			DataTable dt = app.ParamQuery("GEOFEATURE", "SELECT LAYER, GEODATA FROM GEOFEATURE WHERE " + sColumn + " = {0}", sValue);
			if (dt.Rows.Count == 0)
				return false;
			sLayerName = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["LAYER"]);
			sGeoData = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["GEODATA"]);
			return true;
		}

		/// <summary>Hands the user's request headers that say what the browser accepts on to the proxied request.</summary>
		public static void CopyUserRequestHeaders(HttpContext context, HttpWebRequest hwr)
		{
			HttpRequest req = context.Request;
			if (!string.IsNullOrEmpty(req.Headers["Accept"]))
				hwr.Accept = req.Headers["Accept"];
			if (!string.IsNullOrEmpty(req.Headers["Accept-Language"]))
				hwr.Headers[HttpRequestHeader.AcceptLanguage] = req.Headers["Accept-Language"];
			if (!string.IsNullOrEmpty(req.UserAgent))
				hwr.UserAgent = req.UserAgent;
			if (!string.IsNullOrEmpty(req.ContentType))
				hwr.ContentType = req.ContentType;
		}
	}
}
