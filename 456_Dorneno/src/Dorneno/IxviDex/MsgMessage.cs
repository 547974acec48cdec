/*
 * Reads a .msg file or byte array through MsgReader.Msg and copies its sender, recipients, dates,
 * subject, bodies and attachments into fields exposed through IMessage. Each constructor opens the
 * reader and fills all fields once in GetMsgData. It then closes the reader unless asked to keep
 * it open; otherwise the finalizer closes it. A reader kept open lets GetEmbeddedMessage open a
 * nested .msg attachment directly from it instead of from the copied bytes. The HTML body falls
 * back from stored HTML to RTF decoded by a native routine, then to GetBodyUsingAspose, and an
 * empty text body is derived from the HTML.
 */
using System;
using System.Collections;
using Dorneno.DornenoNetwork;
using Dorneno.DornenoNetwork.Mime;
using Dorneno.EvdaBex;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;


namespace Dorneno.IxviDex
{
	/// <summary>
	/// Encapsulates all data from a MsgMessage file.
	/// </summary>
	public class MsgMessage : IMessage
	{
		/// <summary>
		/// The open reader is null once CloseMsg has run, and GetEmbeddedMessage checks for that
		/// before opening a nested message through it.
		/// </summary>
		private MsgReader.Msg		m_msg;	
		private Address				m_From;
		private ArrayList			m_To;
		private ArrayList			m_Cc;
		private ArrayList			m_Bcc;
		private string				m_sText;
		private string				m_sHtml;
		private DateTime			m_MessageDate;
		private DateTime			m_SentDate;
		private ArrayList			m_Attachments;
		private string				m_sSubject;
		private string				m_sMessageID;
		/// <summary>
		/// Raw transport headers, read once by GetSubject and then reused.
		/// </summary>
		private string				m_sMessageHeaders;

		/// <summary>
		/// Main entry point for the MsgMessage class
		/// </summary>
		/// <param name="sFile"></param>
		public MsgMessage( string sFile )
			:	this( sFile, false, null )
		{
		}

		public MsgMessage( string sFile, bool bKeepMsgOpen, string sTempFilePath = null )
		{
			// In test mode the temporary file path is dropped and null is passed to the reader.
			if( DornenoGlobal.TestMode )
				sTempFilePath = null;

			m_msg = new MsgReader.Msg( sFile, sTempFilePath );
			GetMsgData();

			if( bKeepMsgOpen == false )
				CloseMsg();
		}

		public MsgMessage( byte[] abData, bool bKeepMsgOpen, string sTempFilePath = null )
		{
			if( DornenoGlobal.TestMode )
				sTempFilePath = null;

			m_msg = new MsgReader.Msg( abData, sTempFilePath );
			GetMsgData();

			if( bKeepMsgOpen == false )
				CloseMsg();
		}

		/// <summary>
		/// Used for nested messages opened from a parent's reader; the caller passes true so the
		/// nested reader stays open for its own embedded messages.
		/// </summary>
		private MsgMessage( MsgReader.Msg msg, bool bKeepMsgOpen )
		{
			m_msg = msg;
			GetMsgData();

			if( bKeepMsgOpen == false )
				CloseMsg();
		}

		/// <summary>
		/// Releases the reader if it was kept open; CloseMsg turns a repeated close into a no-op.
		/// </summary>
		~MsgMessage()
		{
			CloseMsg();
		}	


		/// <summary>
		/// Closes the MsgReader object
		/// </summary>
		/// <returns></returns>
		public bool CloseMsg()
		{
			// Returns true only on the call that actually closes the reader; later calls return
			// false.
			if( m_msg != null )
			{
				m_msg.Close();
				m_msg = null;
				return true;
			}

			return false;
		}
		/// <summary>
		/// Gets the data from the MsgReader object
		/// </summary>
		/// <returns></returns>
		private bool GetMsgData()
		{
			// Fields are filled in order, so an exception stops at the failing step and leaves
			// later fields at their defaults (null strings and lists). The error is traced and
			// false is returned, which the constructors do not check.
			try
			{
				m_From 		= new Address( m_msg.GetFromProperty() );
				m_sText 	= m_msg.GetBodyText();

				m_sSubject 	= GetSubject();

				m_To 		= ParseAddresses( m_msg.GetToProperty() );
				m_Cc 		= ParseAddresses( m_msg.GetCcProperty() );
				m_Bcc 		= ParseAddresses( m_msg.GetBccProperty() );

				m_MessageDate = m_msg.GetTimeDateProperty();
				m_SentDate = m_msg.GetSentDate();

				m_Attachments = ParseAttachments( m_msg );

				// The message ID is always empty for this type.
				m_sMessageID = String.Empty;

				m_sHtml = m_msg.GetBodyHtmlText();
				// Stored HTML comes first; if it is empty, the RTF body is decoded by the native
				// routine and two fixed replacements are applied to the result.
				if( m_sHtml.Length == 0 )
				{

					m_sHtml = m_msg.GetBodyRtfText();
					m_sHtml = DornenoDecodeRtfHtml(m_sHtml);

					m_sHtml = m_sHtml.Replace("\r\n\\ri600", "\n");
					m_sHtml = m_sHtml.Replace("&#8203;?", "");
				}
				// If RTF decoding also yields nothing, GetBodyUsingAspose is tried last.
				if( m_sHtml.Length == 0 )
				{

					m_sHtml = m_msg.GetBodyUsingAspose();
				}
				// Plain text is derived from the HTML only when the message had no text body; an
				// existing text body is kept.
				if( m_sHtml.Length>0 && m_sText.Length==0 )
				{
					m_sText = DornenoGlobal.HTMLToText( m_sHtml ).Trim();				
				}
				return( true );
			}

			catch( Exception ex )
			{
				System.Diagnostics.Trace.Write( ex );
			}

			return( false );
		}

		/// <summary>
		/// Prefers the subject parsed from the transport headers, which are turned into bytes with
		/// code page 1252 for MimeParser. The subject property is used when the headers are empty,
		/// when parsing throws, or when the parsed subject is null or empty.
		/// </summary>
		private string GetSubject()
		{
			string sSubject = String.Empty;

			if( m_sMessageHeaders == null )
				m_sMessageHeaders = m_msg.GetMessageHeaders();

			if( m_sMessageHeaders.Length > 0 )
			{
				try
				{
					MimeParser parser = new MimeParser( Encoding.GetEncoding(1252).GetBytes( m_sMessageHeaders ));
					sSubject = parser.Subject;
				}
				catch( Exception ex )
				{
					System.Diagnostics.Trace.Write( ex );
				}
			}

			if( sSubject == null || sSubject.Length == 0 )
				sSubject = m_msg.GetSubjectProperty();

			return sSubject;
		}
						
		/// <summary>
		/// Builds Attachment objects from the parallel file name and CID arrays, indexing both with
		/// i, and reads each attachment's bytes by name and index. A failure on one attachment is
		/// traced and skips only that attachment.
		/// </summary>
		private ArrayList ParseAttachments( MsgReader.Msg msg )
		{
			ArrayList Attachments = new ArrayList();

			int iCount = msg.GetNumOfAttachements();
			if( iCount > 0 )
			{
				string[] asFilenames;
				string[] asCID;

				msg.GetAttachmentList( out asFilenames, out asCID );
				for( int i = 0; i < asFilenames.Length; i++ )
				{
					try
					{
						byte[] btFileData = msg.SaveAttachToByteArr( asFilenames[i], i );
						Attachment Attachment = new Attachment( btFileData, asFilenames[i] );
						Attachment.CID = asCID[i];
						// An attachment is marked related when its CID starts with the file name
						// and is longer. For example, file "logo.png" with CID "logo.png@abc" is
						// related, while a CID equal to "logo.png" is not.
						if( !String.IsNullOrEmpty(Attachment.CID) && Attachment.CID.StartsWith(Attachment.FileName) && Attachment.CID.Length>Attachment.FileName.Length )
						{
							Attachment.IsRelated = true;
						}
						// For an S/MIME file, the reader's temp file is unpacked into its own
						// directory. Each extracted file is added with an empty CID and then
						// deleted, and the loop stops, so attachments after it are not read.
						if (DornenoThumbnail.IsSmimeFile(Attachment.FileName))
						{
							string[] sOutFiles = DornenoThumbnail.GetAttachments( msg.TempFile, Path.GetDirectoryName(msg.TempFile));

							if (sOutFiles != null)
								foreach (string sOutFile in sOutFiles)
								{
									btFileData = File.ReadAllBytes(sOutFile);
									Attachment = new Attachment(btFileData, Path.GetFileName(sOutFile));
									Attachment.CID = string.Empty; // geen embedded attachment
									Attachments.Add(Attachment);
									File.Delete(sOutFile);
								}
							break;
						}
						else
							Attachments.Add( Attachment );
					}
					catch( System.Exception ex )
					{
						System.Diagnostics.Trace.Write( ex );
					}
				}
			}

			return( Attachments );
		}

		/// <summary>
		/// Returns an empty list for null or empty input. Otherwise NUL characters become spaces,
		/// and the string is split on ';' with each part trimmed, so "a@x; b@y" gives two
		/// addresses. A trailing ';' yields an empty last part, which is still added.
		/// </summary>
		private ArrayList ParseAddresses( string sAddresses )
		{
			ArrayList Addresses = new ArrayList();

			if( (sAddresses == null) || (sAddresses.Length == 0) )
				return( Addresses );

			//The addressess from the msg file may have bad chars
			sAddresses = ReplaceNull( sAddresses );

			if( sAddresses.IndexOf( ';' ) == -1 )
				Addresses.Add( new Address( sAddresses ));				
			else
			{
				string[] asAddresses = sAddresses.Split( new char[] {';'} );
				foreach( string sAddress in asAddresses )
				{
					Addresses.Add( new Address( sAddress.Trim() ));				
				}
			}			

			return( Addresses );
		}

		private string ReplaceNull( string sValueFromMsgFile )
		{
			return( sValueFromMsgFile.Replace( '\0', ' ' ));
		}

		#region IMessage Members

		public Address From
		{
			get{ return m_From; }
		}

		public ArrayList To
		{
			get{ return m_To; }
		}

		public ArrayList Cc
		{
			get{ return m_Cc; }
		}

		public ArrayList Bcc
		{
			get{ return m_Bcc; }
		}

		public string TextMessage
		{
			get{ return m_sText; }
		}

		public string HtmlMessage
		{
			get{ return m_sHtml; }
		}

		public ArrayList Attachments
		{
			get{ return m_Attachments; }
		}

		public string Subject
		{
			get{ return m_sSubject; }
		}

		public string MessageID
		{
			get{ return m_sMessageID; }
		}

		public DateTime MessageDate
		{
			get{ return m_MessageDate; }
		}

		public DateTime SentDate
		{
			get{ return m_SentDate; }
		}
		#endregion

		#region IMessage Members

		/// <summary>
		/// This will get an embedded message
		/// </summary>
		/// <param name="iAttachment"></param>
		/// <returns></returns>
		public IMessage GetEmbeddedMessage(int iAttachment)
		{
			// An index out of range throws inside the try, and the method returns null.
			try
			{
				Attachment oAttachment = (( Attachment )Attachments[iAttachment]);
				if( oAttachment != null )
				{
					string sFileName = oAttachment.FileName.ToLower();
					// A name ending in .eml is parsed as RFC822. Otherwise an open reader opens
					// the attachment as a nested .msg by name and index, and a closed reader falls
					// back to parsing the copied bytes. Null is returned when none of these
					// applies.
					if( sFileName.EndsWith(".eml") )
					{
						return new RFC822Message( oAttachment.FileData, iAttachment );
					}
					else if( m_msg != null )
					{
						return new MsgMessage( m_msg.OpenAttachmentAsMsg( oAttachment.FileName, iAttachment ), true );
					}
					else if( oAttachment.FileData != null )
					{
						return new MsgMessage( oAttachment.FileData, true );
					}
				}
			}
			catch( Exception ex )
			{				
				System.Diagnostics.Trace.Write( ex );
			}

			return null;
		}

		#endregion

		#region RTF decoder
		/// <summary>
		/// The native decoder rewrites the StringBuilder contents in place; the current length is
		/// passed as the second argument.
		/// </summary>
		[DllImport( "decosrtf", EntryPoint = "dorneno_rtf_decode_html" )]
		public static extern int	dorneno_rtf_decode_html( StringBuilder sb, int i );

		private static string DornenoDecodeRtfHtml( string sRtfHtml )
		{
			StringBuilder sb = new StringBuilder( sRtfHtml );
			// The native return value is ignored, and whatever the builder holds afterwards is
			// returned.
			dorneno_rtf_decode_html( sb, sb.Length );

			return( sb.ToString() );
		}

		/// <summary>
		/// Returns the first index at or after i0 where s occurs in sb, or -1; for example,
		/// searching for \par in "ab\par" from 0 gives 2. The decoder compares the result with i to
		/// test whether a control word starts exactly at i.
		/// </summary>
		private static int sbindex( string sb, string s, int i0 )
		{
			for( int i = i0; i < sb.Length; i++ )
				if( sb[i] == s[0] )
				{
					bool bFound = true;
					for( int j = 1; j < s.Length && bFound; j++ )
						if( sb[i + j] != s[j] )
							bFound = false;

					if( bFound )
						return( i );
				}

			return( -1 );
		}

		/// <summary>
		/// Managed decoder for HTML carried inside RTF: scanning starts at the first "{\*\htmltag",
		/// and "" is returned if there is none. Bare braces are dropped, \par becomes CRLF, \tab
		/// becomes three spaces, and \li and \fi- are dropped with their digits. \pntext skips to
		/// the next '}', a \htmlrtf ... \htmlrtf0 span is skipped, \{ and \} give literal braces,
		/// and other characters are copied.
		/// </summary>
		private static string decodertfhtml( string buf )
		{
			int i0 = 0;
			int i = 0, j;
			int i1 = buf.Length;
			StringBuilder so = new StringBuilder();
			int iTag = -1;

			i0 = sbindex( buf, "{\\*\\htmltag", 0 );
			if( i0 == -1 )
				return( "" );

			for( i = i0; i < i1; )
			{
				if( buf[i] == '{' )
					i++;
				else if( buf[i] == '}' )
					i++;
				else if( sbindex( buf, "\\*\\htmltag", i ) == i )
				{
					// 10 is the length of "\*\htmltag"; the digits that follow are read into j,
					// and one space after them is consumed.
					i += 10;
					for( j = 0; buf[i] >= '0' && buf[i] <= '9'; i++ )
						j = j*10 + int.Parse(buf[i].ToString());

					if( buf[i] == ' ' )
						i++;

					// An \mhtmltag sets iTag, and a following \htmltag with the same number has
					// its content skipped up to '}', so only the \mhtmltag content of the pair is
					// copied. iTag resets after any \htmltag.
					if( j == iTag )
					{
						while( i < i1 && buf[i] != '}' )
							i++;

						if( buf[i] == '}' )
							i++;
					}

					iTag = -1;
				}
				else if( sbindex( buf, "\\*\\mhtmltag", i ) == i )
				{
					i += 11;
					for( j = 0; buf[i] >= '0' && buf[i] <= '9'; i++ )
						j = j*10 + int.Parse(buf[i].ToString());

					if( buf[i] == ' ' )
						i++;

					iTag = j;
				}
				else if( sbindex( buf, "\\par", i ) == i )
				{
					so.Append("\r\n");
					i += 4;
					if( buf[i] == ' ' )
						i++;
				}
				else if( sbindex( buf, "\\tab", i ) == i )
				{
					so.Append("   ");
					i += 4;
					if( buf[i] == ' ' )
						i++;
				}
				else if( sbindex( buf, "\\li", i ) == i )
				{
					i += 3;
					for( ; buf[i] >= '0' && buf[i] <= '9'; i++ )
						;

					if( buf[i] == ' ' )
						i++;
				}
				else if( sbindex( buf, "\\fi-", i ) == i )
				{
					i += 4;
					for( ; buf[i] >= '0' && buf[i] <= '9'; i++ )
						;

					if( buf[i] == ' ' )
						i++;
				}
				else if( sbindex( buf, "\\\'", i ) == i )
				{
					// For \'hh, the two characters after the quote are read as hex digits; for
					// example, \'e9 gives 14*16+9 = 233, and the four-character escape is then
					// skipped.
					uint c1 = buf[i+2];
					uint c2 = buf[i+3];
					if( c1 >= (uint) '0' && c1 <= (uint) '9' )
						c1 -= (uint) '0';
					else if( c1 >= (uint) 'A' && c1 <= (uint) 'Z' )
						c1 = c1 - (uint) 'A' + 10;
					else if( c1 >= (uint) 'a' && c1 <= (uint) 'z' )
						c1 = c1 - (uint) 'a' + 10;

					if( c2 >= (uint) '0' && c2 <= (uint) '9' )
						c2 -= (uint) '0';
					else if( c2 >= (uint) 'A' && c2 <= (uint) 'Z' )
						c2 = c2 - (uint) 'A' + 10;
					else if( c2 >= (uint) 'a' && c2 <= (uint) 'z' )
						c2 = c2 - (uint) 'a' + 10;

					so.Append((char) (c1*16 + c2));
					i += 4;
				}
				else if( sbindex( buf, "\\pntext", i ) == i )
				{
					i += 7;
					while( i < i1 && buf[i] != '}' )
						i++;
				}
				else if( sbindex( buf, "\\htmlrtf", i ) == i )
				{
					i++;
					while( i < i1 && sbindex( buf, "\\htmlrtf0", i ) != i )
						i++;
					if( i < i1 )
						i += 9;
					if( buf[i] == ' ' )
						i++;
				}
				else if( buf[i] == '\r' || buf[i] == '\n' )
				{
					i++;
				}
				else if( sbindex( buf, "\\htmlbase ", i ) == i )
				{
					i += 10;
				}
				else if( sbindex( buf, "\\{", i ) == i )
				{
					so.Append('{');
					i += 2;
				}
				else if( sbindex( buf, "\\}", i ) == i )
				{
					so.Append('}');
					i += 2;
				}
				else
				{
					so.Append(buf[i]);
					i++;
				}
			}

			return( so.ToString() );
		}
		#endregion
	}
}
