// A single recipient of an HTML mailing, as the site's map reservation (012's GoogleMapsLibrary) adds one, and the
// plain send: declared in no file.
using System;

namespace Dorneno.EvdaBex
{
	public partial class DornenoHtmlEmailing
	{
		/// <summary>Adds the e-mail address (EMAIL1) of the item of that key (a user or address item); a text holding "@"
		/// is taken as the address itself.</summary>
		public void AddRecipient(string sKey)
		{
			if (string.IsNullOrEmpty(sKey))
				return;
			string sAddress = sKey.IndexOf('@') >= 0 ? sKey.Trim() : m_App.Item.QueryField("EMAIL1", sKey).ConvertNullAndTrim();
			if (sAddress.Length > 0 && !m_lstRecipients.Contains(sAddress))
				m_lstRecipients.Add(sAddress);
		}

		/// <summary>Sends the mailing to its recipients.</summary>
		public bool Send()
		{
			return Send(true);
		}
	}
}
