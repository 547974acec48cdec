// The anonymizer settings that the anonymization job and its sync (460) read and the first commit declares nowhere: each
// is the key of its name in capitals (see Config.S). The tenant's queue, which the anonymizer service gives, is written
// back to the application's ini section once fetched, so that later starts find it.
using System;
using System.Diagnostics;
using Anonymizer.Client;
using Anonymizer.Shared;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The tenant (customer) ID at the anonymizer service.</summary>
		public string AnonymizerCustomerId { get { return S("ANONYMIZERCUSTOMERID"); } }
		/// <summary>The installation's name at the anonymizer service.</summary>
		public string AnonymizerInstallationName { get { return S("ANONYMIZERINSTALLATIONNAME"); } }
		/// <summary>The tenant's hash, which keys the token sent with each request.</summary>
		public string AnonymizerTenantHash { get { return S("ANONYMIZERTENANTHASH"); } }
		/// <summary>The DCP environment of the anonymizer service (ANONYMIZERENVIRONMENT by name; Production when unset).</summary>
		public DcpEnv AnonymizerEnvironment
		{
			get
			{
				DcpEnv env;
				return Enum.TryParse(S("ANONYMIZERENVIRONMENT"), true, out env) ? env : DcpEnv.Production;
			}
		}
		/// <summary>The tenant's queue at the anonymizer service (a GUID); empty until fetched.</summary>
		public string AnonymizerServiceQueueId { get { return S("ANONYMIZERSERVICEQUEUEID"); } set { SetS("ANONYMIZERSERVICEQUEUEID", value); } }

		/// <summary>Asks the anonymizer service for the tenant's queue and keeps it in AnonymizerServiceQueueId; traces why not
		/// when the service does not answer.</summary>
		public void InitAnonymizationTenant()
		{
			try
			{
				Guid gCustomer;
				Guid.TryParse(AnonymizerCustomerId, out gCustomer);
				using (var client = new AnonymizerClient(gCustomer, AnonymizerInstallationName, AnonymizerTenantHash, AnonymizerEnvironment))
				{
					Tenant tenant = AsyncHelper.RunSync(() => client.GetTenantInformationAsync());
					if (tenant != null && tenant.QueueId != Guid.Empty)
						AnonymizerServiceQueueId = tenant.QueueId.ToString();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
	}
}
