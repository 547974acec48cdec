// Stand-in for the remoting link to the background service, whose host is in no file here: no channel is
// registered and no service object is had, so callers see the service as not running.
using System.Runtime.Remoting.Channels.Tcp;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		public static object GetBackgroundServiceObject(TcpChannel oChannel, out bool bChannelRegistered, App app)
		{
			bChannelRegistered = false;
			return null;
		}

		public static bool StartBackgroundProcess(string sProcessName, string sXmlParams, App app)
		{
			return StartBackgroundProcess(sProcessName, sXmlParams, app, null, null, null);
		}

		/// <summary>Hands a job to the background service; false when it could not (no service object: the service is not
		/// running), and the job is not started.</summary>
		public static bool StartBackgroundProcess(string sProcessName, string sXmlParams, App app, object oUnused1, object oUnused2, object oUnused3)
		{
			bool bChannelRegistered;
			if (GetBackgroundServiceObject(null, out bChannelRegistered, app) == null)
			{
				System.Diagnostics.Trace.WriteLine("The background service is not running: " + sProcessName + " was not started.");
				return false;
			}
			return false;
		}
	}
}
