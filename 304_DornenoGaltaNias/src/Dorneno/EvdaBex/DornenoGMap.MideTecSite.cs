// The BAG web service's (011) point in a coordinate system (the Dutch RD grid, or another EPSG system): turned into
// longitude and latitude before the item's location is set.
using Dorneno.DornenoApp;
using Dorneno.Geo;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		public static string SetLocationFromPoint(App app, string sItemKey, string sItemType, int iX, int iY, EPSG iCS)
		{
			double[] adblPoint = { iX, iY };
			if (!GeoCommon.ToLongLat(adblPoint, iCS))
				return string.Empty;
			return SetLocationFromPoint(app, sItemKey, sItemType, adblPoint[0], adblPoint[1]);
		}
	}
}
