using System;

namespace Dorneno.IxviDex
{
	/// <summary>
	/// Encapsulate the message application/data structure
	/// </summary>
	public class RFC822Message : IMessage
	{
		private Message m_oMessage;

		private RFC822Message()
		{
			m_oMessage = new Message();
		}

		/// <summary>
		/// Constructs a message using the specified data
		/// </summary>
		/// <param name="btData"></param>
		/// <param name="iUID"></param>
		public RFC822Message( byte[] btData, int iUID )
		{
			m_oMessage = new Message( btData, iUID, Message.ParseType.EmlViewer );
		}

		/// <summary>
		/// Gets the from address
		/// </summary>
		public Address From
		{
			get{ return m_oMessage.From; }
		}

		/// <summary>
		/// Gets the To addresses
		/// </summary>
		public System.Collections.ArrayList To
		{
			get{ return m_oMessage.To; }
		}

		/// <summary>
		/// Gets the CC addresses
		/// </summary>
		public System.Collections.ArrayList Cc
		{
			get{ return m_oMessage.Cc; }
		}

		/// <summary>
		/// Gets the BCC addresses
		/// </summary>
		public System.Collections.ArrayList Bcc
		{
			get{ return m_oMessage.Bcc; }
		}

		/// <summary>
		/// Gets the text message
		/// </summary>
		public string TextMessage
		{
			get{ return m_oMessage.TextMessage; }
		}

		/// <summary>
		/// Gets the Html message
		/// </summary>
		public string HtmlMessage
		{
			get{ return m_oMessage.HtmlMessage; }
		}
		
		/// <summary>
		/// Gets the message date
		/// </summary>
		public DateTime MessageDate
		{
			get{ return m_oMessage.MessageDate; }
		}

		/// <summary>
		/// Gets the sent date
		/// </summary>
		public DateTime SentDate
		{
			get{ return m_oMessage.SentDate; }
		}
		
		/// <summary>
		/// Gets the attachments
		/// </summary>
		public System.Collections.ArrayList Attachments
		{
			get{ 
				try
				{	
					for( int i = 0; i < m_oMessage.Attachments.Count; i++ )
					{
						Attachment oAttachment;

						// hack voor geembeddede objecten
						oAttachment = ( Attachment ) m_oMessage.Attachments[i];
						string sCID = oAttachment.CID;
						// Angle brackets are stripped from the CID, e.g. "<img1@x>" becomes
						// "img1@x". Stripped CIDs are left alone on later calls.
						if( sCID != null && sCID.StartsWith("<") && sCID.EndsWith(">"))
							oAttachment.CID = sCID.Substring(1, sCID.Length - 2);

						string sFileName = oAttachment.FileName.ToLower();
						// Embedded .eml or .msg attachments get the CID ":" followed by their
						// index, e.g. ":2", which points back to this list.
						if( sFileName.EndsWith(".eml") || sFileName.EndsWith(".msg") )
							oAttachment.CID = ":" + i.ToString();
					}
				}
				catch( Exception ex )
				{
					System.Diagnostics.Trace.Write( ex );
				}
				
				return m_oMessage.Attachments; 
			}
		}
		
		/// <summary>
		/// Gets the message subject
		/// </summary>
		public string Subject
		{
			get{ return m_oMessage.Subject; }
			set{ m_oMessage.Subject = value; }
		}
		
		/// <summary>
		/// Gets the message ID
		/// </summary>
		public string MessageID
		{
			get{ return m_oMessage.MessageID; }
		}
		#region IMessage Members

		/// <summary>
		/// Gets an embedded EML message
		/// </summary>
		/// <param name="iAttachment"></param>
		/// <returns></returns>
		public IMessage GetEmbeddedMessage(int iAttachment)
		{
			try
			{
				Attachment oAttachment = (( Attachment )m_oMessage.Attachments[iAttachment]);
				if( oAttachment != null )
				{
					// Only the ".msg" extension (any case) is opened as MSG; every other
					// attachment is parsed as an EML message.
					string sFileName = oAttachment.FileName.ToLower( );
					if( sFileName.EndsWith( ".msg" ) )
					{
						// Passing true keeps the child's reader open after it is parsed.
						return new MsgMessage( oAttachment.FileData, true, null );
					}
					// default is eml
					return new RFC822Message( oAttachment.FileData, iAttachment );
				}
			}
			catch( Exception ex )
			{				
				System.Diagnostics.Trace.Write( ex );
			}

			return null;
		}

		#endregion
	}
}
