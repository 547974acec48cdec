// The mailboxes that the mail reception (456) reads, written from its calls: a mailbox book (a CONTAINER under
// EMAIL) with the fields its item (304's OGaltaNiaMailBox) keeps: URL the address, TEXT7 the server to read from,
// TEXT6 the login, TEXT8 the password (encrypted), BOL4 Exchange Online, BOL6 set: no document book to store mail
// in, TEXT3 the document book (empty: the mailbox's own book), TEXT5 the book a copy goes to, MARK the file share
// for attachments, BOL3 delete registered mail, BOL5 inform senders of mail not registered, NUM2 the allowed
// senders (;-list, empty: all). The last UID fetched per folder is kept in the global variable
// EMAILFOLDERS_<mailbox key> as folder=UID lines.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp.Email
{
	public class EmailAddress
	{
		private readonly App m_App;
		private readonly Dictionary<string, int> m_dFolders = new Dictionary<string, int>();

		internal EmailAddress(App app, DataRow dr)
		{
			m_App = app;
			ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
			Address = DornenoGlobal.ConvertNullAndTrim(dr["URL"]);
			Server = DornenoGlobal.ConvertNullAndTrim(dr["TEXT7"]);
			Login = DornenoGlobal.ConvertNullAndTrim(dr["TEXT6"]);
			Password = DornenoGlobal.ConvertNullAndTrim(dr["TEXT8"]);
			IsExchangeOnline = DornenoGlobal.ConvertNullAndTrim(dr["BOL4"]) == "1";
			RegisterInContainer = !DornenoGlobal.ConvertNullToBool(dr["BOL6"]);
			Container = DornenoGlobal.ConvertNullAndTrim(dr["TEXT3"]);
			CopyContainer = DornenoGlobal.ConvertNullAndTrim(dr["TEXT5"]);
			FileSharePath = DornenoGlobal.ConvertNullAndTrim(dr["MARK"]);
			DeleteEmails = DornenoGlobal.ConvertNullAndTrim(dr["BOL3"]) == "1";
			NotifyNotRegistered = DornenoGlobal.ConvertNullAndTrim(dr["BOL5"]) == "1";
			AllowedSenders = DornenoGlobal.ConvertNullAndTrim(dr["NUM2"]);
			foreach (string sLine in app.Config.GetGlobalVar(FoldersVar, "", true).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int i = sLine.LastIndexOf('=');
				int iUid;
				if (i > 0 && int.TryParse(sLine.Substring(i + 1), out iUid))
					m_dFolders[sLine.Substring(0, i)] = iUid;
			}
		}

		public string ItemKey { get; }
		public string Address { get; }
		public string Server { get; }
		public string Login { get; }
		/// <summary>As stored (encrypted).</summary>
		public string Password { get; }
		public bool IsExchangeOnline { get; }
		public bool RegisterInContainer { get; }
		public string Container { get; }
		public bool DefaultContainer { get { return Container.Length == 0; } }
		public string CopyContainer { get; }
		public string FileSharePath { get; }
		public bool SaveInFileShare { get { return FileSharePath.Length > 0; } }
		public bool DeleteEmails { get; }
		public bool NotifyNotRegistered { get; }
		public string AllowedSenders { get; }
		public bool IsDornenoMailbox { get { return ItemKey == AppEmail.DornenoMailboxKey; } }
		public bool ReceptionConfigured { get { return Login.Length > 0 && (Server.Length > 0 || IsExchangeOnline); } }

		private string FoldersVar { get { return "EMAILFOLDERS_" + ItemKey; } }

		public bool IsSenderAllowed(string sAddress)
		{
			if (AllowedSenders.Length == 0) return true;
			return AllowedSenders.Split(';', ',', '|').Select(s => s.Trim()).Any(s => s.Length > 0 &&
				(string.Equals(s, sAddress, StringComparison.OrdinalIgnoreCase) || (s.StartsWith("@") && sAddress.EndsWith(s, StringComparison.OrdinalIgnoreCase))));
		}

		public bool HasFolder(string sFolder) { return m_dFolders.ContainsKey(sFolder); }
		public void AddFolder(string sFolder) { m_dFolders[sFolder] = 0; }
		public bool FetchFolder(string sFolder) { return HasFolder(sFolder); }
		public int GetLastUID(string sFolder) { int i; return m_dFolders.TryGetValue(sFolder, out i) ? i : 0; }

		/// <summary>Sets the folder's last UID and returns the one before.</summary>
		public int SetLastUID(string sFolder, int iUid)
		{
			int iOld = GetLastUID(sFolder);
			m_dFolders[sFolder] = iUid;
			return iOld;
		}

		internal void Commit()
		{
			m_App.Config.SetGlobalVar(FoldersVar, string.Join("\n", m_dFolders.Select(kv => kv.Key + "=" + kv.Value)));
		}
	}

	public partial class AppEmail
	{
		private List<EmailAddress> m_lAddresses;

		/// <summary>The live mailbox books under EMAIL.</summary>
		public List<EmailAddress> EmailAddresses
		{
			get
			{
				if (m_lAddresses == null)
					m_lAddresses = m_App.ParamQuery("ITEM", "SELECT I.* FROM ITEM I JOIN ITEMREL R ON R.CHILD_KEY = I.ITEM_KEY WHERE R.PARENT_KEY = {0}" +
						" AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND I.ITEMTYPE_KEY = 'CONTAINER'", "EMAIL")
						.Rows.Cast<DataRow>().Select(dr => new EmailAddress(m_App, dr)).ToList();
				return m_lAddresses;
			}
		}

		/// <summary>Keeps the folders' last UIDs of one mailbox.</summary>
		public void CommitFolders(EmailAddress ea)
		{
			ea.Commit();
		}

		/// <summary>Keeps the folders' last UIDs of every mailbox read.</summary>
		public void CommitFolders()
		{
			if (m_lAddresses != null)
				foreach (EmailAddress ea in m_lAddresses) ea.Commit();
		}
	}
}
