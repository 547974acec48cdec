/*
 * Plugs into the Rebus host after the bus has started and runs a single startup step, installing
 * fonts through StringFunctions.InstallFonts.
 */
namespace Dorneno.Kcs.Baskets.Native
{
	using Dorneno.Kcs.Core.Dtos;
	using Dorneno.Kcs.Core.Exceptions;
	using Dorneno.Kcs.Core.Global;
	using Dorneno.Kcs.Email.Messages;
	using Dorneno.Kcs.Baskets.Messages;
	using log4net;
	using Rebus.Bus;
	using Rebus.Pipeline;
	using Rebus.Sagas;

	using Dorneno.Kcs.Core.Messages;
	using Dorneno.Kcs.SupportClasses.VelviVia;
	using Rebus.Events;
	using Dorneno.Kcs.Configuration;

	using DotLiquid;
	using DotLiquid.NamingConventions;
	using Dorneno.Kcs.Domains.Dtos;
	public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
	{
		private readonly IBus _bus;

		public StartupClass(IBus bus)
		{
			this._bus = bus;
		}

		/// <summary>
		/// Called once by the host after the bus starts.
		/// </summary>
		public void Start()   //This is the equivelent of Main in a console application
		{
			StringFunctions.InstallFonts();
		}
	}
}
