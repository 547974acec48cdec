// A marker of the site's map (012's GMapScript and DornenoSpaGMapCtl), declared in no file: written from its callers.
// Coordinates are WGS84 degrees (YLat latitude, XLng longitude).
using System.Globalization;

namespace Dorneno.EvdaBex
{
	public class DornenoGMapPoint
	{
		public DornenoGMapPoint()
		{
		}

		/// <summary>A point with both coordinates at the value (the seed of a bounding box's corner).</summary>
		public DornenoGMapPoint(double dValue)
		{
			XLng = dValue;
			YLat = dValue;
		}

		public double XLng { get; set; }
		public double YLat { get; set; }
		/// <summary>The item the marker stands for.</summary>
		public string ItemKey { get; set; }
		/// <summary>The marker's id in the page's script.</summary>
		public string MarkerId { get; set; }
		public string MarkerToolTip { get; set; }
		/// <summary>The legend category of the marker (0: none).</summary>
		public int MarkerCat { get; set; }
		/// <summary>The result pages (|-separated) the marker is shown on.</summary>
		public string PageNumbers { get; set; }

		/// <summary>"latitude,longitude" as script numbers.</summary>
		public string LatLng
		{
			get { return YLat.ToString("R", CultureInfo.InvariantCulture) + "," + XLng.ToString("R", CultureInfo.InvariantCulture); }
		}

		/// <summary>The info window's content as a quoted script string: the tooltip linked to the item's page (the URL ends in the item key).</summary>
		public string HtmlInfo(string sItemPageUrl)
		{
			return DornenoGlobal.JSEncodeQuoted("<a href=\"" + DornenoGlobal.HtmlAttributeEncode(sItemPageUrl + ItemKey) + "\" target=\"_blank\">" + DornenoGlobal.HtmlEncode(MarkerToolTip ?? ItemKey) + "</a>");
		}
	}
}
