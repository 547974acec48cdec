// What the engine's web site is hosted on, as the MideTec site's information page shows it (Config.HostingPlatform).
namespace Dorneno.DornenoApp
{
	public enum Platform
	{
		Windows,
		Docker,
		KuberNetes
	}
}
