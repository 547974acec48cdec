// The SignalR switch as the MideTec site's application start asks it, with no request yet.
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The site pushes its notices through SignalR (appSettings UseSignalR).</summary>
		public static bool UseSignalR()
		{
			return UseSignalR(null);
		}
	}
}
