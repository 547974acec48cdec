// The map layer settings that the layer import and map scripts (328) read and the first commit declares nowhere: each
// is the key of its name in upper case, read as the other settings are (S).
using System;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The hosts (|-list) whose WFS services a layer may be imported from, besides those the layers already use.</summary>
		public string GeoWfsAllowedDomains { get { return S("GEOWFSALLOWEDDOMAINS"); } }
		/// <summary>The cadastral registry's address; a lot's data is asked at &lt;url&gt;/&lt;municipality&gt;/&lt;section&gt;/&lt;object&gt;/.</summary>
		public string CadastralDataUrl { get { return S("CADASTRALDATAURL"); } }
	}
}
