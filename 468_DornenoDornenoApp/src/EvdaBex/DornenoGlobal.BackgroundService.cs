// The remoting link to the background service (LantaLia, 223) at the BACKGROUNDSERVICEURL setting
// (tcp://host:port/BackgroundServiceCall): null when the service does not answer there.
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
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
			string sUrl = app == null ? string.Empty : app.Config.BackgroundServiceUrl;
			if (string.IsNullOrEmpty(sUrl))
				return null;
			try
			{
				if (oChannel != null && ChannelServices.GetChannel(oChannel.ChannelName) == null)
				{
					ChannelServices.RegisterChannel(oChannel, false);
					bChannelRegistered = true;
				}
				var oService = (IBackgroundServiceCall)Activator.GetObject(typeof(IBackgroundServiceCall), sUrl);
				oService.GetStatus(null, false);
				return oService;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return null;
		}

		public static bool StartBackgroundProcess(string sProcessName, string sXmlParams, App app)
		{
			return StartBackgroundProcess(sProcessName, sXmlParams, app, null, null, null);
		}

		/// <summary>Hands a job to the background service (the call sProcessName, no action, the standard parameters before
		/// sXmlParams, as the user); false when it could not (no service object: the service is not running), and the job is
		/// not started.</summary>
		public static bool StartBackgroundProcess(string sProcessName, string sXmlParams, App app, object oUnused1, object oUnused2, object oUnused3)
		{
			if (SendBackgroundCall(app, oService => oService.SendCall(sProcessName, string.Empty, AddStandardParameters(sXmlParams, app, null), app.User == null ? string.Empty : app.User.UserName)))
				return true;
			System.Diagnostics.Trace.WriteLine("The background service is not running: " + sProcessName + " was not started.");
			return false;
		}

		/// <summary>Makes the call on the background service, over a TCP channel registered for it when none is; false (and
		/// no call) when the service does not answer.</summary>
		private static bool SendBackgroundCall(App app, Action<IBackgroundServiceCall> call)
		{
			var oChannel = new TcpChannel();
			bool bChannelRegistered = false;
			try
			{
				IBackgroundServiceCall oService = GetBackgroundServiceObject(oChannel, out bChannelRegistered, app);
				if (oService == null)
					return false;
				call(oService);
				return true;
			}
			finally
			{
				if (bChannelRegistered)
					ChannelServices.UnregisterChannel(oChannel);
			}
		}
	}
}
