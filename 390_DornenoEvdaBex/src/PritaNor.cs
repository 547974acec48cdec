// The bulk actions' entry, which the first commit uses and declares nowhere: written from its callers (the background
// services of 460, the web services of 011 and 395).
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static class PritaNor
	{
		/// <summary>A bulk action's progress: percentage and status text.</summary>
		public delegate void ProgressChanged(int iStatus, string sStatus);

		/// <summary>The bulk action of that type (see PritaNorFactory); null when it cannot be made.</summary>
		public static IPritaNor GetBulkActionForType(string sBulkType, App app, string sBgRequestKey)
		{
			return new PritaNorFactory().GetBulkActionFromType(sBulkType, app, sBgRequestKey);
		}

		/// <summary>The server that takes a background request: this machine.</summary>
		public static string GetServerName(App app)
		{
			return Environment.MachineName;
		}
	}
}
