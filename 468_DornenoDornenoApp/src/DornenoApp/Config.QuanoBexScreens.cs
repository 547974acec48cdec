// The Teams sync settings the management site's setup download (395's TeamSyncZip) reads, declared nowhere in the first
// commit: each is the key of its name in upper case, read as the other settings are (S).
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The Teams app's application ID, put in the setup package's manifest.</summary>
		public string TeamSyncApplicationId { get { return S("TEAMSYNCAPPLICATIONID"); } }
		/// <summary>The customer (tenant) the Teams app syncs for.</summary>
		public string TeamsAppCustomerId { get { return S("TEAMSAPPCUSTOMERID"); } }
	}
}
