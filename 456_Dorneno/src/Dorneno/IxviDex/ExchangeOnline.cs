// Stand-in for the Exchange Online mail access (IMAP and SMTP signed in with OAuth 2.0 through the Azure AD sign-in
// service), which is not served here: the sign-in is refused, so the reception skips such a mailbox and the sending
// reports a connection error, as without access.
using System;
using Dorneno.DornenoApp;
using Dorneno.DornenoNetwork.Mime;
using Dorneno.DornenoNetwork.SMTP.Client;

namespace Dorneno.IxviDex
{
	public class ClientImapOAuth : IClient
	{
		public ClientImapOAuth(string sTenantId, string sApplicationId, string sApplicationSecret)
		{
		}

		/// <summary>Signs in to the mailbox: there is no sign-in service here.</summary>
		public bool Login(string sMailbox)
		{
			return false;
		}

		public int FetchMessages(string sFolderName, int iLastUID, int iMaxAgeInDays = 0) { return -1; }
		public string[] GetFolders() { return null; }
		public void DeleteMessages(int[] aMsgIDs) { }
		public Message FetchNextMessage() { return null; }
		public void EndConnection() { }
	}

	public class IxviDexSmtpOAuth : SMTP_Client
	{
		public IxviDexSmtpOAuth(App app, MimeConstructor constructor)
		{
		}

		public override bool Send(string[] asTo, string sFrom, System.IO.Stream message)
		{
			return OnError(SMTP_ErrorType.Connection, "Exchange Online sign-in is not available");
		}
	}
}
