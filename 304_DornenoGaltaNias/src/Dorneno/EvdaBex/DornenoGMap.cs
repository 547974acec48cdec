// Stand-in for the map service (Google Maps geocoding), which is not served here: an address's location would be looked
// up from its street address after a change; here the stored location is left as it is.
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		/// <summary>After an address changed (with the folder map shown): no geocoding service is reachable, so nothing changes.</summary>
		public static void SetModifiedAddressLocation(IGaltaNia diAddress)
		{
		}
	}
}
