// The BAG settings that the BAG query (361), its EDI service (439), the BAG object plug-in (516), the geo background
// service (460) and the DECOSGEO CSV sync (184) read and the first commit declares nowhere. A setting is the key of its
// name in capitals (see Config.S).
// The GeoBAG module is a licensed option: without a valid licence it is off.
using System;
using System.IO;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>BAG objects are asked from the BAG2 service (BAG.Client) instead of the BAG LV or the GEOBAG table.</summary>
		public bool BAG2Enabled { get { return B("BAG2ENABLED"); } }
		/// <summary>The item field that keeps when the BAG2 service last changed a BAG object item.</summary>
		public string BAG2LastUpdatedDateField { get { return S("BAG2LASTUPDATEDDATEFIELD"); } }
		public bool GeoBagLicensed { get { return License.CheckLicense() && B("GEOBAGLICENSED"); } }
		/// <summary>BAG object items not changed for this many days (BAG2SYNCPERIODDAYS, 1 when unset) are synchronised again.</summary>
		public int BAG2SyncPeriodDays { get { int i = DornenoGlobal.ConvertNullToInt32(S("BAG2SYNCPERIODDAYS")); return i > 0 ? i : 1; } }
		/// <summary>When the geo service last completed the BAG2 sync (global variable BAG2SYNCLASTRUN, a UTC timestamp).</summary>
		public string BAG2SyncLastRunTimestampUTC
		{
			get { return GetGlobalVar("BAG2SYNCLASTRUN"); }
			set { SetGlobalVar("BAG2SYNCLASTRUN", value); }
		}
		/// <summary>The address of the map service's geocoder (GMAPGEOCODEURL; unset: Google's).</summary>
		public string GMapGeocodeUrl { get { string s = S("GMAPGEOCODEURL"); return s.Length > 0 ? s : "https://maps.googleapis.com/maps/api/geocode/json"; } }

		/// <summary>
		/// True while the GEOBAG table is being filled: the global variable GEOBAGUPDATEINPROGRESS holds the run's start
		/// (timestamp) and, after a '|', its percentage complete (-1 when unknown).
		/// </summary>
		public bool GeoBAGUpdateInProgress(out DateTime dRunStarted, out int iPercentageComplete)
		{
			string[] asValue = GetGlobalVar("GEOBAGUPDATEINPROGRESS", String.Empty).Split('|');
			dRunStarted = DornenoGlobal.TimestampToDate(asValue[0]);
			iPercentageComplete = asValue.Length > 1 ? DornenoGlobal.ConvertNullToInt32(asValue[1]) : -1;
			return dRunStarted != DateTime.MinValue;
		}

		/// <summary>A resource of the geo assemblies (Dorneno.Geo*), such as the BAG stylesheet "bag.xslt"; null when
		/// none holds it.</summary>
		public static Stream GeoResourceStream(string sName)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetName().Name.StartsWith("Dorneno.Geo", StringComparison.OrdinalIgnoreCase)))
			{
				string sResource = a.GetManifestResourceNames().FirstOrDefault(r => r.EndsWith("." + sName, StringComparison.OrdinalIgnoreCase));
				if (sResource != null)
					return a.GetManifestResourceStream(sResource);
			}
			return null;
		}
	}

	public partial class App
	{
		/// <summary>Records a link (a component working on the engine) and its version, as the information page lists them:
		/// the global variable LINKVERSION&lt;link&gt; holds "description|version".</summary>
		public void WriteLinkVersion(string sLink, string sDescription, System.Reflection.Assembly assembly)
		{
			Config.SetGlobalVar("LINKVERSION" + sLink, sDescription + "|" + assembly.GetName().Version);
		}
	}
}
