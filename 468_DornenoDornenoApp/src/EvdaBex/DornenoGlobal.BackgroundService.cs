// Stand-in for the remoting link to the background service, whose host is in no file here: no channel is
// registered and no service object is had, so callers see the service as not running.
using System.Runtime.Remoting.Channels.Tcp;
using Dorneno.BackgroundServices;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		public static IBackgroundServiceCall GetBackgroundServiceObject(TcpChannel oChannel, out bool bChannelRegistered, App app)
		{
			bChannelRegistered = false;
			return null;
		}
	}
}
