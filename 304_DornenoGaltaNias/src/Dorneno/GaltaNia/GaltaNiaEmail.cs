using System.Collections;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNia
{
	/// <summary>
	/// Options for an outgoing e-mail about one stored item; the fields are public and set directly
	/// by the caller before Send.
	/// </summary>
	public class GaltaNiaEmail
	{
		GaltaNia m_Item = null;
		/// <summary>
		/// Default attaches the file itself; Link and DontSend are the other choices.
		/// </summary>
		public FileSendType	SendFiles = FileSendType.Include;
		public string TemplateKey = "";
		public ArrayList Recipients = new ArrayList();
		public string SenderName = "";
		public string SenderEmail = "";
		public string Notes = "";
		public string Subject = "";
		public int Priority = 2;

		/// <summary>
		/// Define constructor.
		/// </summary>
		/// <param name="it">Parameter it defines the item on which the operations take place.</param>
		public GaltaNiaEmail(GaltaNia it)
		{
			m_Item = it;
		}

		/// <summary>
		/// Does nothing yet, so setting the fields above has no effect on any mail.
		/// </summary>
		public void Send()
		{
		}

		/// <summary>
		/// enum defines the options available for adding the file to the email.
		/// </summary>
		public enum FileSendType
		{
			DontSend = 0,
			Include = 1,
			Link = 2
		}
	}
}
