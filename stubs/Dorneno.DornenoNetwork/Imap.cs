// Stand-in for the maker's network library (Dorneno.DornenoNetwork), which is not served here: the IMAP client the
// mail library (456) calls, on MailKit.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;

namespace Dorneno.DornenoNetwork.IMAP.Client
{
	/// <summary>A fetched message: its UID and, unless only the UIDs were asked for, its MIME data.</summary>
	public class IMAP_FetchItem
	{
		public IMAP_FetchItem(int iUID, byte[] btData) { UID = iUID; Data = btData; }
		public int UID { get; }
		public byte[] Data { get; }
	}

	/// <summary>An IMAP session; compares fetch items by UID.</summary>
	public class IMAP_Client : IComparer
	{
		private readonly ImapClient m_clt = new ImapClient();
		private IMailFolder m_folder;

		public bool IsConnected { get { return m_clt.IsConnected; } }
		public bool IsAuthenticated { get { return m_clt.IsAuthenticated; } }

		public void Connect(string sServer, int iPort)
		{
			m_clt.Connect(sServer, iPort, SecureSocketOptions.Auto);
		}

		public void Authenticate(string sUser, string sPassword)
		{
			m_clt.Authenticate(sUser, sPassword ?? "");
		}

		public string[] GetFolders()
		{
			return m_clt.GetFolders(m_clt.PersonalNamespaces[0]).Select(f => f.FullName).ToArray();
		}

		public void SelectFolder(string sFolder)
		{
			m_folder = m_clt.GetFolder(sFolder);
			m_folder.Open(FolderAccess.ReadWrite);
		}

		/// <summary>Marks the messages from iStart to iEnd (UIDs when bUid) deleted and expunges them.</summary>
		public void DeleteMessages(int iStart, int iEnd, bool bUid)
		{
			var ids = Range(iStart, iEnd, bUid);
			m_folder.AddFlags(ids, MessageFlags.Deleted, true);
			m_folder.Expunge();
		}

		/// <summary>The messages from iStart to iEnd (-1: to the last); UIDs when bUid; only the UIDs when bHeadersOnly
		/// (the data is left out); bSetSeen marks them seen.</summary>
		public IMAP_FetchItem[] FetchMessages(int iStart, int iEnd, bool bUid, bool bHeadersOnly, bool bSetSeen)
		{
			var uids = m_folder.Search(Range(iStart, iEnd, bUid), SearchQuery.All);
			return uids.Select(uid =>
			{
				byte[] data = null;
				if (!bHeadersOnly)
					using (MemoryStream ms = new MemoryStream()) { m_folder.GetMessage(uid).WriteTo(ms); data = ms.ToArray(); }
				if (bSetSeen) m_folder.AddFlags(uid, MessageFlags.Seen, true);
				return new IMAP_FetchItem((int)uid.Id, data);
			}).ToArray();
		}

		private System.Collections.Generic.IList<UniqueId> Range(int iStart, int iEnd, bool bUid)
		{
			if (!bUid)
			{
				var all = m_folder.Search(SearchQuery.All);
				return all.Skip(Math.Max(iStart, 1) - 1).Take(iEnd < 0 ? int.MaxValue : iEnd - Math.Max(iStart, 1) + 1).ToList();
			}
			return new UniqueIdRange(new UniqueId((uint)Math.Max(iStart, 1)), iEnd < 0 ? UniqueId.MaxValue : new UniqueId((uint)iEnd));
		}

		public void Disconnect()
		{
			if (m_clt.IsConnected) m_clt.Disconnect(true);
		}

		public int Compare(object x, object y)
		{
			return ((IMAP_FetchItem)x).UID.CompareTo(((IMAP_FetchItem)y).UID);
		}
	}
}
