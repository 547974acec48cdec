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
}
