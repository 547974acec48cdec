// The mail settings that the mail library (456) and the background services' mail jobs (460) read, written from
// their calls; each is the setting of its name in capitals. OUTBOXDIRECTORY is the folder the web client drops
// mail*.txt send requests into (the mail send job picks them up); the Exchange Online settings select the sign-in
// service, which is not served here, so they stay unset.
using System;
using System.IO;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public string OutboxDirectory { get { return S("OUTBOXDIRECTORY"); } }
		/// <summary>How long (minutes) the mail send job goes on sending before it ends its run (5 when unset).</summary>
		public double ContinousEmailSendTaskInterval { get { int i = S("CONTINOUSEMAILSENDTASKINTERVAL").ConvertNullToInt32(); return i > 0 ? i : 5; } }
		public bool OutboxDirectoryExists { get { return OutboxDirectory.Length > 0 && Directory.Exists(OutboxDirectory); } }
		/// <summary>Extra headers of every message sent: pipe lists of names and their values.</summary>
		public string[] CustomHeaderKeys { get { return List("CUSTOMHEADERKEYS"); } }
		public string[] CustomHeaderValues { get { return List("CUSTOMHEADERVALUES"); } }
		public string DNSServers { get { return S("DNSSERVERS"); } }
		public int IMAPPort { get { int i = S("IMAPPORT").ConvertNullToInt32(); return i > 0 ? i : 143; } }
		public bool EmailSaveReceivedMessagesAsEml { get { return B("EMAILSAVERECEIVEDMESSAGESASEML"); } }
		public string SendSecureEmailsFrom { get { return S("SENDSECUREEMAILSFROM"); } }
		public string SecureServerName { get { return S("SECURESERVERNAME"); } }
		public int SecurePortNumber { get { return S("SECUREPORTNUMBER").ConvertNullToInt32(); } }
		public string SecureUserName { get { return S("SECUREUSERNAME"); } }
		public string SecurePassword { get { return S("SECUREPASSWORD"); } }
		public bool UseMicrosoftGraphForSendingMail { get { return B("USEMICROSOFTGRAPHFORSENDINGMAIL"); } }
		public bool UseExchangeOnlineForSendingMail { get { return B("USEEXCHANGEONLINEFORSENDINGMAIL"); } }
		public bool UseExchangeOnlineForReadingMail { get { return B("USEEXCHANGEONLINEFORREADINGMAIL"); } }
		public string ExchangeOnlineAzureTenantID { get { return S("EXCHANGEONLINEAZURETENANTID"); } }
		public string ExchangeOnlineApplicationID { get { return S("EXCHANGEONLINEAPPLICATIONID"); } }
		public string ExchangeOnlineApplicationSecret { get { return S("EXCHANGEONLINEAPPLICATIONSECRET"); } }
		public bool ExchangeOnlineSettingsAvailable
		{
			get { return ExchangeOnlineAzureTenantID.Length > 0 && ExchangeOnlineApplicationID.Length > 0 && ExchangeOnlineApplicationSecret.Length > 0; }
		}
		public int ExchangeOnlineMaxMessageAgeInDays { get { return S("EXCHANGEONLINEMAXMESSAGEAGEINDAYS").ConvertNullToInt32(); } }

		private string[] List(string sKey)
		{
			string s = S(sKey);
			return s.Length == 0 ? new string[0] : s.Split('|');
		}
	}
}
