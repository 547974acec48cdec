namespace Dorneno.IxviDex
{
	/// <summary>
	/// IClient defines an email client interface for connecting to different email servers.
	/// </summary>
	public interface IClient
	{
		// Use iMaxAgeInDays if you want to only import messages _ not older_ than the specified nr of days. Specify 0 if you do not want previous messages to be skipped
		int FetchMessages(string sFolderName, int iLastUID, int iMaxAgeInDays = 0);
		/// <summary>
		/// An iLastUID from an earlier fetch lets the client fetch only newer messages.
		/// </summary>
		string[] GetFolders();
		void DeleteMessages(int[] aMsgIDs);
		Message	FetchNextMessage();
		void EndConnection();
	}

	public interface IExchangeOAuth
	{
		ImapOAuthAccessToken OutlookAccessToken { get; }
	}
}
