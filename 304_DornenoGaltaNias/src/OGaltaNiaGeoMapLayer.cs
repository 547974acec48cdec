namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;

	/// <summary>A map layer (GEOMAPLAYER); its type follows from the class name.</summary>
	public class OGaltaNiaGeoMapLayer : OGaltaNia
	{
		public OGaltaNiaGeoMapLayer() : base() { }

		public OGaltaNiaGeoMapLayer(string sItemKey, App app) : base(sItemKey, app) { }
	}
}
