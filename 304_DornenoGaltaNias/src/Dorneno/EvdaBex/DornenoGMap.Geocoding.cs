// The geocoding that the geo background service (460's DornenoGeo) asks of the map support, written from its callers,
// since the first commit declares it nowhere: an address item's address of a kind (post: MAILADDRESS, ZIPCODE, CITY,
// COUNTRY; business: TEXT3, TEXT4, TEXT5 and COUNTRY, a guess) is looked up in the map service's geocoder (its JSON
// answer: status, results[0].geometry.location) at GMAPGEOCODEURL with the key GMAPAPIKEY, one query at a time.
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using Dorneno.DornenoApp;
using Newtonsoft.Json.Linq;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		/// <summary>The pause between two geocoder queries, in milliseconds.</summary>
		public static int GoogleMapsQueryDelay { get; set; } = 200;

		/// <summary>Set once the geocoder refuses further queries (over its limit, or the key denied): lookups stop.</summary>
		public static bool MustQuit { get; set; }

		/// <summary>Pauses between two geocoder queries; the milliseconds paused.</summary>
		public static int GeoSleep()
		{
			Thread.Sleep(GoogleMapsQueryDelay);
			return GoogleMapsQueryDelay;
		}

		/// <summary>The geocoder may be asked: a key is set and it has not refused further queries.</summary>
		public bool MayUseGoogleGeocoder
		{
			get { return !MustQuit && m_App.Config.GMapApiKey.Length > 0; }
		}

		/// <summary>The SQL condition on an item type: one of AddressItemTypes (" IN ('ADDRESS','COBJECT')").</summary>
		public string AddressItemTypeCondition
		{
			get { return " IN (" + String.Join(",", AddressItemTypes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(s => m_App.DataConn.SqlEncode(s.Trim()))) + ")"; }
		}

		/// <summary>The address of that kind of an item row: its street, postcode, city and country, and the whole as the
		/// geocoder is asked it; false when the row holds neither street nor postcode of that kind.</summary>
		public static bool AssembleStreetAddress(DataRow dr, DornenoGeoAddressType eAddressType, out string sStreetAddress, out string sPostalCode, out string sCity, out string sCountry, out string sAddressHint)
		{
			Func<string, string> field = s => dr.Table.Columns.Contains(s) ? DornenoGlobal.ConvertNullAndTrim(dr[s]) : String.Empty;
			bool bBusiness = eAddressType == DornenoGeoAddressType.DornenoGeoAddressBusiness;
			sStreetAddress = field(bBusiness ? "TEXT3" : "MAILADDRESS");
			sPostalCode = field(bBusiness ? "TEXT4" : "ZIPCODE").Replace(" ", String.Empty).ToUpperInvariant();
			sCity = field(bBusiness ? "TEXT5" : "CITY");
			sCountry = field("COUNTRY");
			sAddressHint = String.Join(", ", new[] { sStreetAddress, (sPostalCode + " " + sCity).Trim(), sCountry }.Where(s => s.Length > 0));
			return sStreetAddress.Length > 0 || sPostalCode.Length > 0;
		}

		/// <summary>The place of a postcode and house number in the GEOBAG table as latitude and longitude, with its BAG id
		/// and data object type.</summary>
		public bool LookupInGeoBAG(long lPostcodeHouseNumber, int iBAGDataObjectType, out double dblLatitude, out double dblLongitude, out long lBAGId, out int iDOT)
		{
			int iRDx, iRDy;
			dblLatitude = dblLongitude = 0;
			if (!LookupInGeoBAG(lPostcodeHouseNumber, iBAGDataObjectType, out iRDx, out iRDy, out lBAGId, out iDOT) || !Dorneno.Geo.GeoBAG.ValidRDCoordinates(iRDx, iRDy))
				return false;
			Dorneno.Geo.GeoBAG.RDToLatLong(iRDx, iRDy, out dblLatitude, out dblLongitude);
			return true;
		}

		/// <summary>Asks the geocoder the place of an address; false when it finds none or may not be asked.</summary>
		public bool GetPointFromAddress(string sAddress, out double dblLatitude, out double dblLongitude, string sItemKey)
		{
			dblLatitude = dblLongitude = 0;
			if (String.IsNullOrEmpty(sAddress) || !MayUseGoogleGeocoder)
				return false;
			try
			{
				using (var client = new WebClient())
				{
					string sUrl = m_App.Config.GMapGeocodeUrl + "?address=" + Uri.EscapeDataString(sAddress) + "&key=" + Uri.EscapeDataString(m_App.Config.GMapApiKey);
					JObject answer = JObject.Parse(client.DownloadString(sUrl));
					string sStatus = (string)answer["status"];
					if (sStatus == "OVER_QUERY_LIMIT" || sStatus == "REQUEST_DENIED")
						MustQuit = true;
					JToken location = sStatus == "OK" ? answer.SelectToken("results[0].geometry.location") : null;
					if (location == null)
					{
						Trace.WriteLine("Geocoder: no place for " + sItemKey + " (" + sStatus + ")");
						return false;
					}
					dblLatitude = (double)location["lat"];
					dblLongitude = (double)location["lng"];
					return true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return false;
		}
	}
}
