// Stand-in for the maker's network library (Dorneno.DornenoNetwork), which is not served here: the members the mail
// library (456) calls, handing MIME to MimeKit and SMTP/IMAP to MailKit.
namespace Dorneno.DornenoNetwork
{
	/// <summary>Library-wide switches.</summary>
	public static class Core
	{
		/// <summary>Traces what is sent when set.</summary>
		public static bool DebugSocket;

		/// <summary>Traces what succeeded too when set.</summary>
		public static bool TraceSuccessMessages;
	}
}
