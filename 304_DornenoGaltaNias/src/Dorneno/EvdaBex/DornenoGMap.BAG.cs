// The map data of address and BAG object items as the BAG parts (361, 439, 516) and the geo service (460) keep it,
// declared nowhere in the first commit: an item's location is a DECOSGEO row per address kind (ITEM_KEY, NUMADDRESS,
// NUMXLNG, NUMYLAT, ITEM_TIMESTAMP, GEO_TIMESTAMP; BAGID and DOT where the table has them), and the national address
// list is the GEOBAG table (PCHN: postcode and house number, BAGID, DOT: the BAG data object type, RDX, RDY).
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.GaltaNias;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		/// <summary>The kind of address a location row is for (its NUMADDRESS).</summary>
		public enum DornenoGeoAddressType
		{
			AddressTypeExternalSystem = 0,
			DornenoGeoAddressPostTo = 1,
			DornenoGeoAddressBusiness = 2,
			Verblijfsobject = 3,
			Standplaats = 4,
			BAG = 5,
		}

		private readonly App m_App;
		private bool? m_bCanStoreBAGId;
		private bool? m_bCanStoreBAGObjectData;

		public DornenoGMap(App app)
		{
			m_App = app;
		}

		/// <summary>The item types whose addresses are placed on the map (setting ADDRESSITEMTYPES, a pipe list).</summary>
		public string AddressItemTypes
		{
			get
			{
				string s = m_App.Config.S("ADDRESSITEMTYPES");
				return String.IsNullOrEmpty(s) ? "ADDRESS|COBJECT" : s;
			}
		}

		/// <summary>The location rows keep the BAG id of the address (DECOSGEO.BAGID).</summary>
		public bool CanStoreBAGId
		{
			get { return (m_bCanStoreBAGId ?? (m_bCanStoreBAGId = m_App.DataConn.ColumnExists("BAGID", "DECOSGEO", "ITEM_KEY"))).Value; }
		}

		/// <summary>The location rows keep the BAG data object type of the address (DECOSGEO.DOT).</summary>
		public bool CanStoreBAGObjectData
		{
			get { return (m_bCanStoreBAGObjectData ?? (m_bCanStoreBAGObjectData = m_App.DataConn.ColumnExists("DOT", "DECOSGEO", "ITEM_KEY"))).Value; }
		}

		/// <summary>The item's BAG location row (BAGID, DOT, NUMXLNG, NUMYLAT); null when it has none.</summary>
		public DataRow QueryBAGData(IGaltaNia it)
		{
			DataTable dt = ParamSql.Query(m_App, "DECOSGEO", "SELECT BAGID, DOT, NUMXLNG, NUMYLAT FROM DECOSGEO WHERE ITEM_KEY = @p0 AND BAGID IS NOT NULL ORDER BY NUMADDRESS", it.ItemKey);
			return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
		}

		/// <summary>
		/// Writes the location of the item's address of that kind: its row is updated when it exists, else made. The street,
		/// postcode, city and country are the address the location was found for.
		/// </summary>
		public bool StoreGeoData(DataRow drItem, DornenoGeoAddressType eAddressType, string sStreet, string sPostalCode, string sCity, string sCountry,
			double dblLongitude, double dblLatitude, long lBAGId, int iBAGDataObjectType, bool bGeoRecordExists, bool bLocationFound)
		{
			try
			{
				string sItemKey = DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]);
				string sItemTimestamp = drItem.Table.Columns.Contains("ITEM_TIMESTAMP") ? DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_TIMESTAMP"]) : DornenoGlobal.TimestampString();
				object oLng = bLocationFound ? (object)dblLongitude : DBNull.Value;
				object oLat = bLocationFound ? (object)dblLatitude : DBNull.Value;
				if (!bGeoRecordExists)
					bGeoRecordExists = ParamSql.FirstString(m_App, "SELECT ITEM_KEY FROM DECOSGEO WHERE ITEM_KEY = @p0 AND NUMADDRESS = @p1", sItemKey, (int)eAddressType).Length > 0;
				string sSql = bGeoRecordExists
					? "UPDATE DECOSGEO SET NUMXLNG = @p2, NUMYLAT = @p3, ITEM_TIMESTAMP = @p4, GEO_TIMESTAMP = @p5 WHERE ITEM_KEY = @p0 AND NUMADDRESS = @p1"
					: "INSERT INTO DECOSGEO (ITEM_KEY, NUMADDRESS, NUMXLNG, NUMYLAT, ITEM_TIMESTAMP, GEO_TIMESTAMP) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)";
				bool bDone = m_App.DataConn.SqlExec(ParamSql.Command(m_App, sSql, sItemKey, (int)eAddressType, oLng, oLat, sItemTimestamp, DornenoGlobal.TimestampString())) > 0;
				if (bDone && lBAGId > 0 && CanStoreBAGId)
				{
					m_App.DataConn.SqlExec(ParamSql.Command(m_App, CanStoreBAGObjectData
						? "UPDATE DECOSGEO SET BAGID = @p2, DOT = @p3 WHERE ITEM_KEY = @p0 AND NUMADDRESS = @p1"
						: "UPDATE DECOSGEO SET BAGID = @p2 WHERE ITEM_KEY = @p0 AND NUMADDRESS = @p1", sItemKey, (int)eAddressType, lBAGId, iBAGDataObjectType));
				}
				return bDone;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// The address of that postcode and house number (GEOBAG.PCHN) and data object type in the GEOBAG table: its RD
		/// coordinates, BAG id and type. An address of another type stands in when none of that type exists.
		/// </summary>
		public bool LookupInGeoBAG(long lPostcodeHouseNumber, int iBAGDataObjectType, out int iRDx, out int iRDy, out long lBAGId, out int iDOT)
		{
			iRDx = int.MinValue;
			iRDy = int.MinValue;
			lBAGId = 0;
			iDOT = 0;
			try
			{
				DataTable dt = ParamSql.Query(m_App, "GEOBAG", "SELECT RDX, RDY, BAGID, DOT FROM GEOBAG WHERE PCHN = @p0 ORDER BY CASE WHEN DOT = @p1 THEN 0 ELSE 1 END", lPostcodeHouseNumber, iBAGDataObjectType);
				if (dt != null && dt.Rows.Count > 0)
				{
					DataRow dr = dt.Rows[0];
					iRDx = DornenoGlobal.ConvertNullToInt32(dr["RDX"]);
					iRDy = DornenoGlobal.ConvertNullToInt32(dr["RDY"]);
					lBAGId = DornenoGlobal.ConvertNullToInt64(dr["BAGID"]);
					iDOT = DornenoGlobal.ConvertNullToInt32(dr["DOT"]);
					return true;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return false;
		}
	}
}
