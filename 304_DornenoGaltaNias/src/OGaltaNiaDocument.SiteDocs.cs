namespace Dorneno.GaltaNias
{
	public partial class OGaltaNiaDocument
	{
		/// <summary>What is done with the address data changed in a document that answers another (the setting
		/// APPLYUPDATEDADDRESSDATA, or the user's answer to the question). No file gives the numbers: 0, the setting's
		/// default, copies nothing.</summary>
		public enum ApplyUpdatedAddressData
		{
			DontCopyDataFromAnsweredDocument = 0,
			CopyDataWithoutConfirmation = 1,
			AlwaysAskForConfirmtion = 2
		}
	}
}
