// Settings of the TorraDex site's map and scan viewer (012) that no file declared; each is the upper-case key of its name.
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The map service's key (GMAPAPIKEY), as DornenoGMap reads it.</summary>
		public string GMapApiKey { get { return S("GMAPAPIKEY"); } }

		/// <summary>The largest file, in kilobytes, that the scan viewer converts to SVG (SVGMAXFILESIZE); 0: no limit.</summary>
		public int SvgMaxFileSize { get { return Number("SVGMAXFILESIZE", 0); } }
	}
}
