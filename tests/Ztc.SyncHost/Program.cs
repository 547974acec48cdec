using System;
using System.Collections.Specialized;
using Dorneno.DornenoApp;
using Dorneno.Ztc.D5SyncCore;

namespace Ztc.SyncHost
{
	/// <summary>Runs the case type sync once as the background services' ZTC sync does: start it, fetch the published case
	/// types, create each, keep the mapping. Arguments: the engine's connect string, its SQL folder, the catalogue's address,
	/// the customer id. Prints whether it aborted, the root case type book and each case type with what was made of it.</summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			var app = new App(new NameValueCollection {
				{ "CONNECT", args[0] }, { "SQLDIRPATH", args[1] }, { "ZTCCUSTOMSERVICEURL", args[2] }, { "ZTCCUSTOMERID", args[3] } });
			app.DataConn.UpgradeDbVersion();
			app.User = new Dorneno.EvdaBex.DornenoUser(app, "ztcsync");
			var sync = new CaseTypeSync(app, false);
			Console.WriteLine("ABORT " + sync.CaseTypeSyncShouldAbort);
			Console.WriteLine("ROOT " + Global.RootCaseTypeKey);
			foreach (Guid id in sync.GetPublisedCaseTypesAsync() ?? new Guid[0])
				Console.WriteLine("CASETYPE " + id + " " + sync.CreateCaseType(id));
			Global.SaveMappingField();
			app.Dispose();
			return 0;
		}
	}
}
