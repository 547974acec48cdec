// Stand-in for the maker's network library (Dorneno.DornenoNetwork), which is not served here: the SMTP client the
// mail library (456) calls, sending through a smart host with MailKit.
using System;
using System.IO;
using System.Linq;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Dorneno.DornenoNetwork.SMTP.Client
{
	public enum SMTP_ErrorType { UnKnown, Connection, MaxMessageSize, Recipient }

	public class SMTP_Error
	{
		public SMTP_Error(SMTP_ErrorType type, string sText) { ErrorType = type; ErrorText = sText; }
		public SMTP_ErrorType ErrorType { get; }
		public string ErrorText { get; }
	}

	public class PartOfMessage_EventArgs : EventArgs
	{
		public PartOfMessage_EventArgs(long lTotalSent) { TotalSent = lTotalSent; }
		public long TotalSent { get; }
	}

	public delegate void SMTP_Error_EventHandler(object sender, SMTP_Error e);
	public delegate void SMTP_PartOfMessage_EventHandler(object sender, PartOfMessage_EventArgs e);

	public class SMTP_Client
	{
		public int Port = 25;
		public string PipeSeparatedDnsServers = "";
		public bool SecuredMailbox;
		public string SmartHost = "";
		public bool UseSmartHost;
		public string SmtpUser = "";
		public string SmtpPassword = "";
		public string LastError = "";
		public SMTP_ErrorType LastErrorType = SMTP_ErrorType.UnKnown;

		public event SMTP_Error_EventHandler Error;
		public event SMTP_PartOfMessage_EventHandler PartOfMessageIsSent;

		/// <summary>Sends the MIME message in the stream to the recipients, from the envelope sender.</summary>
		public virtual bool Send(string[] asTo, string sFrom, Stream message)
		{
			LastError = "";
			LastErrorType = SMTP_ErrorType.UnKnown;
			if (!UseSmartHost || string.IsNullOrEmpty(SmartHost))
				return OnError(SMTP_ErrorType.Connection, "No smart host: delivery by MX records is not done here");
			MimeMessage msg = MimeMessage.Load(message);
			MailboxAddress[] rcpts = asTo.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => (InternetAddress.Parse(s) as MailboxAddress) ?? new MailboxAddress("", s)).ToArray();
			if (rcpts.Length == 0)
				return OnError(SMTP_ErrorType.Recipient, "No recipients");
			using (SmtpClient smtp = new SmtpClient())
			{
				try
				{
					smtp.Connect(SmartHost, Port, SecureSocketOptions.Auto);
				}
				catch (Exception ex)
				{
					return OnError(SMTP_ErrorType.Connection, ex.Message);
				}
				try
				{
					if (!string.IsNullOrEmpty(SmtpUser) && smtp.Capabilities.HasFlag(SmtpCapabilities.Authentication))
						smtp.Authenticate(SmtpUser, SmtpPassword ?? "");
					smtp.Send(msg, MailboxAddress.Parse(sFrom), rcpts);
					if (PartOfMessageIsSent != null) PartOfMessageIsSent(this, new PartOfMessage_EventArgs(message.Length));
					smtp.Disconnect(true);
					return true;
				}
				catch (SmtpCommandException ex)
				{
					return OnError(ex.ErrorCode == SmtpErrorCode.RecipientNotAccepted ? SMTP_ErrorType.Recipient
						: ex.StatusCode == SmtpStatusCode.ExceededStorageAllocation ? SMTP_ErrorType.MaxMessageSize : SMTP_ErrorType.UnKnown, ex.Message);
				}
				catch (Exception ex)
				{
					return OnError(SMTP_ErrorType.Connection, ex.Message);
				}
			}
		}

		protected bool OnError(SMTP_ErrorType type, string sText)
		{
			LastError = sText;
			LastErrorType = type;
			if (Error != null) Error(this, new SMTP_Error(type, sText));
			return false;
		}
	}
}
