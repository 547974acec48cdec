using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.GaltaNia
{
	/// <summary>
	/// Mailbox settings kept in the item's data row; most properties map one generic column to one
	/// setting, so a column name must not be reused for another property.
	/// </summary>
	public class OGaltaNiaMailBox:Dorneno.GaltaNias.OGaltaNiaContainer, IGaltaNiaMailBox
	{
		#region Constructor
		public OGaltaNiaMailBox()
		{
		}

		public OGaltaNiaMailBox(string sItemKey, App app)
			:base(sItemKey, app)
		{
		}
		#endregion
		#region Global Settings
		/// <summary>
		/// Reads the server through Application.Email but writes the SMTPSERVER global variable, so
		/// it is shared by every mailbox, not per item.
		/// </summary>
		public string DornenoMailboxServer
		{
			get { return Application.Email.SMTPServer(); }
			set { Application.Config.SetGlobalVar("SMTPSERVER", value); }
		}
		/// <summary>
		/// Same URL column as EmailAddress; both properties read and write one value.
		/// </summary>
		public string DornenoMailboxEmail
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]); }
			set { ItemDataRow["URL"] = value; }
		}
		#endregion

		#region Mailbox properties
		/// <summary>
		/// SMTP server of current mailbox
		/// </summary>
		public string SMTPServer
		{
			// Global, not per mailbox: changing it here changes it for every mailbox.
			get { return Application.Config.GetGlobalVar("SMTPSERVER"); }
			set { Application.Config.SetGlobalVar("SMTPSERVER", value); }
		}
		/// <summary>
		/// SMTP user of current mail box.
		/// </summary>
		public string SMTPUser
		{
			// Reads through Application.Email but writes the SMTPUSER global variable, so the
			// getter can differ from what was just set.
			get { return Application.Email.SMTPUser; }
			set { Application.Config.SetGlobalVar("SMTPUSER", value); }
		}
		/// <summary>
		/// SMTP password of current mail box.
		/// </summary>
		public string SMTPPassword
		{
			get { return Application.Email.SMTPPassword; }
			set { Application.Config.SetGlobalVar("SMTPPASSWORD", value); }
		}

		/// <summary>
		/// Emailaddress from which message can be sent.
		/// </summary>
		public string EmailAddress
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]); }
			set { ItemDataRow["URL"] = value; }
		}
		/// <summary>
		/// The name that is shown in email when something is sent.
		/// Can be seen as From: User Name &lt;user@domain.example&gt;
		/// </summary>
		public string NameShownInEmail
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SURNAME"]); }
			set { ItemDataRow["SURNAME"] = value; }
		}
		/// <summary>
		/// Check if DORNENO mailbox is used.
		/// </summary>
		public bool IsUseDornenoMailbox
		{
			// Getter treats only "1" as true, while the setter stores the bool itself, so the
			// round trip depends on how the row converts it to text.
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["NUM1"]) == "1"; }
			set { ItemDataRow["NUM1"] = value; }
		}

		/// <summary>
		/// Indicates if the mailbox is Exchange Online or not. Default is false
		/// </summary>
		public bool IsExchangeOnline
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL4"]) == "1"; }
			set { ItemDataRow["BOL4"] = value ? "1" : "0"; }
		}

		/// <summary>
		/// Check if messages are stored in a new container.
		/// </summary>
		public bool IsDocumentBookToStoreEmailIn
		{
			// Inverted flag: BOL6 holds "0" when messages go into a document book, and an unset
			// column reads as true.
			get { return !DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL6"]); }
			set { ItemDataRow["BOL6"] = value ? "0" : "1"; }
		}
		/// <summary>
		/// Get / set the key of the book in which the message is stored. Empty if not applicable.
		/// </summary>
		public string DocumentBookKey
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]); }
			set { ItemDataRow["TEXT3"] = value; }
		}
		/// <summary>
		/// Get the name of the message container in which the message is stored.
		/// </summary>
		public string DocumentBookName
		{
			get
			{
				// An empty key gives an empty name without looking up any book.
				if ( DornenoGlobal.ConvertNullAndTrim(DocumentBookKey).Length > 0 )
					return Application.Item.BookName(DornenoGlobal.ConvertNullAndTrim(DocumentBookKey));
				return "";
			}
		}
		/// <summary>
		/// Get or set the name of the folder in which the inbound fies are stored
		/// </summary>
		public string FileFolder
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["MARK"]); }
			set { ItemDataRow["MARK"] = value; }
		}
		/// <summary>
		/// The mail box name of the registered mail server.
		/// </summary>
		public string RegisteredMailboxName
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT6"]); }
			set { ItemDataRow["TEXT6"] = value; }
		}
		/// <summary>
		/// Server name of the registered email account.
		/// </summary>
		public string RegisteredMailboxServer
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]); }
			set { ItemDataRow["TEXT7"] = value; }
		}
		/// <summary>
		/// Password of the registered email account.
		/// </summary>
		public string Password
		{
			// Stored encrypted in TEXT8; the getter decrypts the trimmed column text, so the
			// setter must be used to write it.
			get { return DornenoGlobal.DornenoDecrypt2(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8"])); }
			set { ItemDataRow["TEXT8"] = DornenoGlobal.DornenoEncrypt2(value); }
		}
		/// <summary>
		/// The key of the container in which all messages are copied immediately.
		/// </summary>
		public string CopyContainerKey
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT5"]); }
			set { ItemDataRow["TEXT5"] = value; }
		}
		/// <summary>
		/// Get the name of the container in which email messages are copied immediately.
		/// Empty if not applicable.
		/// </summary>
		public string CopyContainerName
		{
			get
			{
				// Only looks up a name when a copy container key is set; otherwise empty.
				if ( DornenoGlobal.ConvertNullAndTrim(CopyContainerKey).Length > 0 )
					return Application.Item.BookName(DornenoGlobal.ConvertNullAndTrim(CopyContainerKey));
				return "";
			}
		}
		/// <summary>
		/// Check if the email messages handler is set to fill the password.
		/// </summary>
		public bool IsEmailHandlerSetPassword
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL1"]) == "1"; }
			set { ItemDataRow["BOL1"] = value ? "1" : "0"; }
		}
		/// <summary>
		/// Check if the registered message is deleted from the mail box
		/// after the related informal message is sent successfully.
		/// </summary>
		public bool IsDeleteRegisteredMessageFromMailbox
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL3"]) == "1"; }
			set { ItemDataRow["BOL3"] = value ? "1" : "0"; }
		}
		/// <summary>
		/// Get / set the allowed senders of registered messages.
		/// </summary>
		public string AllowedSenders
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["NUM2"]); }
			set { ItemDataRow["NUM2"] = value; }
		}
		/// <summary>
		/// Check if the senders must be informed (e.g. by email) when register fails.
		/// </summary>
		public bool IsInformSenders
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["BOL5"]) == "1"; }
			set { ItemDataRow["BOL5"] = value ? "1" : "0"; }
		}
		/// <summary>
		/// Get / set the addresses to which email is sent when sending fails.
		/// </summary>
		public string TheseEmailAddresses
		{
			// Kept in the item's Memo, not in a row column.
			get { return DornenoGlobal.ConvertNullAndTrim(Memo); }
			set { Memo = value; }
		}
		/// <summary>
		/// Get / set other mailbox settings.
		/// </summary>
		public string Settings
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["NUM4"]); }
			set { ItemDataRow["NUM4"] = value; }
		}

		/// <summary>
		/// Specify if the mailbox is a secured mailbox
		/// </summary>
		public bool IsSecuredMailbox
		{
			// Uses ConvertNullToBool, unlike the "1" check of the other flags, so the values it
			// treats as true may differ.
			get { return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL2"]); }
			set { ItemDataRow["BOL2"] = value ? "1" : "0"; }
		}

		/// <summary>
		/// Specify port number used to communicate with the SMTP server
		/// </summary>
		public int PortNumber
		{
			// Port is a global configuration value shared by all mailboxes.
			get { return Application.Config.SMTPPort; }
			set { Application.Config.SMTPPort = value; }
		}
		#endregion
	}
}
