/*
 * Sends mail through the native DDMapi library. MailMessage holds the subject, body, reply-to and
 * the recipient and attachment lists; its full constructor splits these lists from delimited
 * strings. Session.Send joins the lists back with ';' and passes them to MAPICreateMail, adds each
 * attachment by index, then calls MAPISendMail. SendNewMail builds one message and sends it
 * between sign-on and sign-off. Each success check here compares the native result with 1.
 */
using System;
using System.Runtime.InteropServices;
using Dorneno.EvdaBex;

namespace Dorneno.IxviDex.Mapi
{
	/// <summary>
	/// MAPI Mail message
	/// </summary>
	public class MailMessage
	{
		/// <summary>
		/// A recipient or attachment array stays null when its constructor string is empty, and
		/// Send treats null as no entries.
		/// </summary>
		private string			m_Subject;
		private string			m_Body;
		private string[]		m_To;
		private string[]		m_CC;
		private string[]		m_Bcc;
		private string[]		m_Attachments;
		private string			m_ReplyTo;

		/// <summary>
		/// Constructors
		/// </summary>
		public MailMessage()
		{
			// The default constructor leaves ReplyTo null, so Send passes empty recipient strings
			// unless the properties are set.
			m_To			= null;
			m_CC			= null;
			m_Bcc			= null;
			m_Attachments	= null;
			m_Subject		= string.Empty;
			m_Body			= string.Empty;
		}

		/// <summary>
		/// Each list string is split the same way: on ';' if one appears after the first character,
		/// otherwise on ',' by the same test, otherwise the whole string becomes one entry. For
		/// example "a@x;b@y,c@z" gives ["a@x", "b@y,c@z"], while ";a@x" has its only ';' at index 0
		/// and stays one entry. Entries are not trimmed, and every string argument must be non-null
		/// because Length is read on each.
		/// </summary>
		public MailMessage(string sSubject, string sBody, string sTo, string sCC, string sBcc, string sAttachments, string sReplyTo)
		{
			m_Subject		= sSubject;
			m_Body			= sBody;
			m_ReplyTo		= sReplyTo;

			if (sTo.Length > 0)
			{
				if (sTo.IndexOf(";")>0)
				{
					m_To = sTo.Split(";".ToCharArray()[0]);
				}

				if (m_To==null)
				{
					if (sTo.IndexOf(",")>0)
					{
						m_To = sTo.Split(",".ToCharArray()[0]);
					}
				}

				if (m_To==null)
				{
					m_To = new string[1];
					m_To[0] = sTo;
				}
			}

			if (sCC.Length>0)
			{
				if (sCC.IndexOf(";")>0)
				{
					m_CC = sCC.Split(";".ToCharArray()[0]);
				}

				if (m_CC==null)
				{
					if (sCC.IndexOf(",")>0)
					{
						m_CC = sCC.Split(",".ToCharArray()[0]);
					}
				}

				if (m_CC==null)
				{
					m_CC = new string[1];
					m_CC[0] = sCC;
				}
			}

			if (sBcc.Length>0)
			{
				if (sBcc.IndexOf(";")>0)
				{
					m_Bcc = sBcc.Split(";".ToCharArray()[0]);
				}

				if (m_Bcc==null)
				{
					if (sBcc.IndexOf(",")>0)
					{
						m_Bcc = sBcc.Split(",".ToCharArray()[0]);
					}
				}

				if (m_Bcc==null)
				{
					m_Bcc = new string[1];
					m_Bcc[0] = sBcc;
				}
			}

			// Attachments are file paths; Send later takes each display name from the text after
			// the last backslash.
			if (sAttachments.Length>0)
			{
				if (sAttachments.IndexOf(";")>0)
				{
					m_Attachments = sAttachments.Split(";".ToCharArray()[0]);
				}

				if (m_Attachments==null)
				{
					if (sAttachments.IndexOf(",")>0)
					{
						m_Attachments = sAttachments.Split(",".ToCharArray()[0]);
					}
				}

				if (m_Attachments==null)
				{
					m_Attachments = new string[1];
					m_Attachments[0] = sAttachments;
				}
			}
		}

		public string Subject
		{
			get {return m_Subject;}
			set {m_Subject=value;}
		}

		public string Body
		{
			get {return m_Body;}
			set {m_Body=value;}
		}

		public string[] To
		{
			get {return m_To;}
			set {m_To=value;}
		}

		public string[] CC
		{
			get {return m_CC;}
			set {m_CC=value;}
		}

		public string[] Bcc
		{
			get {return m_Bcc;}
			set {m_Bcc=value;}
		}

		public string[] Attachments
		{
			get {return m_Attachments;}
			set {m_Attachments=value;}
		}

		public string ReplyTo
		{
			get {return m_ReplyTo;}
			set {m_ReplyTo=value;}
		}
	}

	public class Session
	{

		#region MAPI functions

		/// <summary>
		/// MAPICreateMail
		/// </summary>
		/// <param name="szSubject"></param>
		/// <param name="szTo"></param>
		/// <param name="szCC"></param>
		/// <param name="szBCC"></param>
		/// <param name="szReplyTo"></param>
		/// <param name="szBodyText"></param>
		/// <param name="lAttachments"></param>
		/// <returns></returns>
		[DllImport("DDMapi", CharSet = CharSet.Ansi)]
		private static extern int MAPICreateMail(  
			string szSubject,
			string szTo,
			string szCC,
			string szBCC,
			string szReplyTo,
			string szBodyText,
			int lAttachments
			);

		/// <summary>
		/// MAPIAddAttachment
		/// </summary>
		/// <param name="szDisplayName"></param>
		/// <param name="szFilePath"></param>
		/// <param name="iIndex"></param>
		/// <returns></returns>
		[DllImport("DDMapi", CharSet = CharSet.Ansi)]
		private static extern int MAPIAddAttachment(
			string szDisplayName,
			string szFilePath,
			int iIndex
			);

		/// <summary>
		/// MAPISendMail
		/// </summary>
		/// <returns></returns>
		[DllImport("DDMapi", CharSet = CharSet.Ansi)]
		private static extern int MAPISendMail( ); 

		/// <summary>
		/// MAPISignOn
		/// </summary>
		/// <returns></returns>
		[DllImport("DDMapi", CharSet = CharSet.Ansi)]
		private static extern int MAPISignOn( ); 

		/// <summary>
		/// MAPISignOff
		/// </summary>
		/// <returns></returns>
		[DllImport("DDMapi", CharSet = CharSet.Ansi)]
		private static extern int MAPISignOff( ); 

		#endregion  // MAPI functions

		public Session()
		{
		}

		/// <summary>
		/// SingOn
		/// </summary>
		/// <returns></returns>
		public bool SingOn()
		{
			return (MAPISignOn()==1);
		}

		/// <summary>
		/// SingOff
		/// </summary>
		public void SingOff()
		{
			// The result of the native sign-off is ignored.
			MAPISignOff();
		}

		/// <summary>
		/// Send
		/// </summary>
		/// <param name="mMessage"></param>
		/// <returns></returns>
		public bool	Send( MailMessage mMessage)
		{
			// Any exception, including one from a native call, is traced and reported as false.
			try 
			{
				string sTo = String.Empty;
				string sCC = String.Empty;
				string sBcc = String.Empty;

				// Lists are rejoined with ';' whatever separator the constructor split on, so
				// "a@x,b@y" becomes "a@x;b@y".
				if (mMessage.To!=null)
					sTo = string.Join(";", mMessage.To);

				if (mMessage.CC!=null)
					sCC = string.Join(";", mMessage.CC);

					if (mMessage.Bcc!=null)
					sBcc = string.Join(";", mMessage.Bcc);

				int result;
				int iAttachments;

				// The attachment count goes to MAPICreateMail up front, and each attachment is
				// then added by its zero-based index.
				iAttachments = mMessage.Attachments != null ? mMessage.Attachments.Length : 0;

				result = MAPICreateMail(mMessage.Subject, sTo, sCC, sBcc, mMessage.ReplyTo, mMessage.Body, iAttachments);

				// Attachments are added only when the mail was created, that is, when the result
				// is 1.
				if ( result == 1 )
				{
					// add the attachments
					for (int i = 0; i < iAttachments; i++)
					{
						string sDisplayName = String.Empty;
						string sFilePath = String.Empty;

						sFilePath = mMessage.Attachments[i].ToString();

						// With no backslash, LastIndexOf returns -1 and Substring(0) keeps the
						// whole path; "C:\tmp\a.pdf" gives "a.pdf".
						int iChar = sFilePath.LastIndexOf("\\");

						sDisplayName = sFilePath.Substring(iChar + 1);

						MAPIAddAttachment(sDisplayName, sFilePath, i);
					}
				}

				result = MAPISendMail();
        
				if ( result == 1 )
				{
					System.Diagnostics.Trace.WriteLine("MAPI Mail is sent successfully");
				}

				return (result==1);
			}

			catch (Exception x) 
			{
				System.Diagnostics.Trace.WriteLine(x);
				return false;
			}
		}

		public static bool SendNewMail(string sSubject, string sBody, string sTo, string sCC, string sBcc, string sAttachments, string sReplyTo)
		{
			MailMessage mMessage;

			Session session = new Session();

			try 
			{
				// The message is built before sign-on, so a null argument throws here and neither
				// sign-on nor sign-off is called.
				mMessage = new MailMessage( sSubject, sBody, sTo, sCC, sBcc, sAttachments, sReplyTo);

				// True only when both sign-on and Send succeed.
				bool bSignedOn = session.SingOn();
				bool bSent = session.Send(mMessage);
				// Sign-off runs whether or not sign-on or Send succeeded, because Send catches its
				// own exceptions.
				session.SingOff();

				return bSignedOn && bSent;
			}

			catch (Exception x) 
			{
				System.Diagnostics.Trace.WriteLine(x);
				return false;
			}
		}
	}
}
