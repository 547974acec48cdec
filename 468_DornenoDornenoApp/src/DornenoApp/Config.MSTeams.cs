// The Teams app settings that the Teams sync job and the Teams app sync (460) read and the first commit declares
// nowhere: each is the key of its name in capitals (see Config.S). The tenant's queue, which the Teams app service gives,
// is written back to the application's ini section once fetched; the last case type push is a global variable.
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Teams.Client;
using Teams.Shared;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The channels' book: its items are the channels of a team (MSTEAMSCHANNELBOOKKEY).</summary>
		public class MsTeamChannelConfiguration
		{
			public string ChannelBookKey { get; internal set; }
		}

		/// <summary>Where files added in Teams are kept: the documents' book and the field that takes the file's name.</summary>
		public class MsTeamDocumentConfiguration
		{
			public string DocumentBookKey { get; internal set; }
			public string DocumentNameField { get; internal set; }
		}

		public MsTeamChannelConfiguration MsTeamChannelConfig
		{
			get { return new MsTeamChannelConfiguration { ChannelBookKey = S("MSTEAMSCHANNELBOOKKEY") }; }
		}

		public MsTeamDocumentConfiguration MsTeamDocumentConfig
		{
			get { return new MsTeamDocumentConfiguration { DocumentBookKey = S("MSTEAMSDOCUMENTBOOKKEY"), DocumentNameField = S("MSTEAMSDOCUMENTNAMEFIELD") }; }
		}

		/// <summary>The installation's name at the Teams app service.</summary>
		public string TeamsAppInstallationName { get { return S("TEAMSAPPINSTALLATIONNAME"); } }
		/// <summary>The tenant's hash, which keys the token sent with each request.</summary>
		public string TeamsAppTenantHash { get { return S("TEAMSAPPTENANTHASH"); } }
		/// <summary>The Teams app service's environment (TEAMSAPPENVIRONMENT by name; Production when unset).</summary>
		public TeamsEnv TeamsAppEnvironment
		{
			get
			{
				TeamsEnv env;
				return Enum.TryParse(S("TEAMSAPPENVIRONMENT"), true, out env) ? env : TeamsEnv.Production;
			}
		}
		/// <summary>The tenant's queue at the Teams app service (a GUID); empty until fetched.</summary>
		public string TeamsAppServiceQueueId { get { return S("TEAMSAPPSERVICEQUEUEID"); } set { SetS("TEAMSAPPSERVICEQUEUEID", value); } }
		/// <summary>The ZTC case types are pushed to the Teams app as collections.</summary>
		public bool EnableTeamSyncZakenCaseTypeService { get { return B("ENABLETEAMSYNCZAKENCASETYPESERVICE"); } }
		/// <summary>Hours between two pushes of the case types (24 when unset).</summary>
		public int TeamsAppZakenCasetypeSyncInterval { get { int i = S("TEAMSAPPZAKENCASETYPESYNCINTERVAL").ConvertNullToInt32(); return i > 0 ? i : 24; } }
		/// <summary>When the case types were last pushed (UTC; global variable TEAMSAPPLASTZAKENCASETYPESYNCTIME); DateTime.MinValue when never.</summary>
		public DateTime TeamsAppLastZakenCaseTypeSyncTime
		{
			get { return DornenoGlobal.TimestampToDate(GetGlobalVar("TEAMSAPPLASTZAKENCASETYPESYNCTIME")); }
			set { SetGlobalVar("TEAMSAPPLASTZAKENCASETYPESYNCTIME", value.TimestampString()); }
		}

		/// <summary>Asks the Teams app service for the tenant's queue and keeps it in TeamsAppServiceQueueId; traces why not
		/// when the service does not answer.</summary>
		public void InitTeamsAppTenant()
		{
			try
			{
				Guid gCustomer;
				Guid.TryParse(TeamsAppCustomerId, out gCustomer);
				using (var client = new TeamsClient(gCustomer, TeamsAppInstallationName, TeamsAppTenantHash, TeamsAppEnvironment))
				{
					Tenant tenant = AsyncHelper.RunSync(() => client.GetTenantInformationAsync());
					if (tenant != null && tenant.QueueId != Guid.Empty)
						TeamsAppServiceQueueId = tenant.QueueId.ToString();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
	}
}
