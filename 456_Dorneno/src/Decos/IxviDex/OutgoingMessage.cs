/*
 * Builds, sends and files a single outgoing e-mail. Callers set the public properties (addresses,
 * subject, bodies and attachments) and then call Send. Send either passes everything to MAPI, or
 * builds a MIME message and hands it to the SMTP client that GetSMTPClientObject picks. When
 * sending fails, Send gathers text in ErrorMessage and mails a report to the sender through
 * SendErrorReport, which uses the same client set-up. SaveInDecos stores a copy as a document,
 * links it to the item in ItemKey and, when enabled, to address-book entries. SendDenyMessage
 * reuses the same MIME and SMTP path for a notice to an unregistered sender.
 */
using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using Dorneno.DornenoNetwork;
using Dorneno.DornenoNetwork.SMTP.Client;
using Dorneno.DornenoNetwork.Mime;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.GaltaNias;
using Dorneno.IxviDex.Mapi;
using Dorneno.IxviDex;


namespace Decos.IxviDex
{
	/// <summary>
	/// Holds the state of one message. The SMTP server and credentials are read from the app's
	/// e-mail settings once, in the constructor, so a later settings change does not reach an
	/// existing instance.
	/// </summary>
	public class OutgoingMessage
	{
		/// <summary>
		/// Source of configuration, e-mail settings, strings and item access for every send and
		/// save path below.
		/// </summary>
		private Dorneno.DornenoApp.App m_App;

		// Allowed are 76, 77, 512 and 1000, see http://tools.ietf.org/html/rfc2821#section-4.5.3.1
		// According to other sources, 998 would be the max. My MailServer doesn't accept text parts with lines above 992 characters (error: "Syntax error while parsing Body-Section - Line contains too many characters (maximum is 1000)").
		// An even wider variety of servers do still accept 900 characters per line, while some anti-spam filters don't accept text parts with lines above 512 characters, even though they're valid.
		private const int MAX_SMTP_LINE_LENGTH = 512;

		/// <summary>
		/// An empty server string makes GetSMTPClientObject skip the smart host and its
		/// credentials.
		/// </summary>
		public string m_sServer = "";
		public string m_sSmtpUser = string.Empty;
		public string m_sSmtpPassword = string.Empty;
		private string m_sHtml = "";
		private string m_sText = "";
		private string m_sSubject = "";
		private System.Collections.ArrayList m_alTo = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_alCc = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_alBcc = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_alAttach = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_alStationaryAttach = new System.Collections.ArrayList();
		private string m_sFromName = "";
		private string m_sFromEmail = "";
		private string m_sReplyTo = "";
		private string m_sMessageDataFile = "";
		private string m_sHtmlBodyPath = "";
		private MessagePriority m_Priority = MessagePriority.Normal;
		/// <summary>
		/// Set only by SMTPError_Handler, and only for connection errors. Send resets it before
		/// each SMTP attempt, so it describes the latest attempt only.
		/// </summary>
		private bool m_bConnectionError;
		private string m_sErrorMessage = string.Empty;
		/// <summary>
		/// Names of attachments left out of the message. When the list is non-empty, Send adds a
		/// generated attachments.txt that lists them. Callers fill it through the internal getter.
		/// </summary>
		private ArrayList m_alMissingAttachments = new ArrayList();

		private List<string> m_lstTempFiles = new List<string>();

		public string MessageDataFile
		{
			get { return m_sMessageDataFile; }
			set { m_sMessageDataFile = value; }
		}

		public string HtmlBodyPath
		{
			get { return m_sHtmlBodyPath; }
			set { m_sHtmlBodyPath = value; }
		}

		public string ReplyTo
		{
			get { return m_sReplyTo; }
			set { m_sReplyTo = value; }
		}

		public MessagePriority Priority
		{
			get { return m_Priority; }
			set { m_Priority = value; }
		}

		public ArrayList To
		{
			get { return m_alTo; }
			set { m_alTo = value; }
		}
		
		public ArrayList Attachments
		{
			get { return m_alAttach; }
			set { m_alAttach = value; }
		}

        public ArrayList StationaryAttachments
        {
            get { return m_alStationaryAttach; }
            set { m_alStationaryAttach = value; }
        }

        internal ArrayList MissingAttachments
        {
            get { return m_alMissingAttachments; }
        }

		public ArrayList Cc
		{
			get { return m_alCc; }
			set { m_alCc = value; }
		}

		public ArrayList Bcc
		{
			get { return m_alBcc; }
			set { m_alBcc = value; }
		}

		public string FromName
		{
			get { return m_sFromName; }
			set { m_sFromName = value; }
		}
		
		public string FromEmail
		{
			get { return m_sFromEmail; }
			set { m_sFromEmail = value; }
		}

		public string Subject
		{
			get { return m_sSubject; }
			set { m_sSubject = value; }
		}

		public string Html
		{
			get { return m_sHtml; }
			set { m_sHtml = value; }
		}

		public string Text
		{
			get { return m_sText; }
			set { m_sText = value; }
		}

		public bool SMTPConnectionError
		{
			get { return m_bConnectionError; }
		}
		
		public string ErrorMessage
		{
			get { return m_sErrorMessage; }
		}

        /// <summary>
        /// Key of the item the sent mail gets linked to in SaveInDecos. It is read with .Length
        /// there, so it must not be null when SaveInDecos runs.
        /// </summary>
        public string ItemKey { get; internal set; }
        public DateTime GroupSendAfter { get; internal set; }
        public DateTime ResendAfter { get; internal set; }

        /// <summary>
        /// When true, Send may replace the sender with the configured secure address, and
        /// GetSMTPClientObject never picks the OAuth client.
        /// </summary>
        public bool SecureEmail { get; set; }

		public List<string> TempFiles
		{
			get { return m_lstTempFiles; }
			set { m_lstTempFiles = value; }
		}

        public bool HtmlEmailOverview { get; set; }

        public OutgoingMessage(Dorneno.DornenoApp.App app)
		{
            m_sServer = app.Email.SMTPServer();
            m_sSmtpUser = app.Email.SMTPUser;
            m_sSmtpPassword = app.Email.SMTPPassword;
			m_App = app;
		}

		/// <summary>
		/// Joins messages with a semicolon and four spaces, so adding "A" and then "B" gives "A;
		/// B". The first message is stored without a separator.
		/// </summary>
		public void AddErrorMessage(string sValue)
		{
			if (m_sErrorMessage.Length == 0)
			{
				m_sErrorMessage = sValue;
			}
			else
			{
				m_sErrorMessage += ";    " + sValue;
			}
		}

		/// <summary>
		/// Sends through MAPI using only the subject, the plain-text body, the address lists, file
		/// attachments and ReplyTo. Any exception is swallowed and false is returned, in which case
		/// ErrorMessage is not extended.
		/// </summary>
		public bool SendMAPI()
		{
			bool bResult = false;

			try
			{

				// ToArray(typeof(string)) throws if a list holds a non-string entry. The bare
				// catch below then turns that into a false result.
				string[] sToAddresses = (string[])m_alTo.ToArray(typeof(string));
				string[] sCcAddresses = (string[])m_alCc.ToArray(typeof(string));
				string[] sBccAddresses = (string[])m_alBcc.ToArray(typeof(string));
				
				string sAttachments = "";
				// Attachments are passed as OriginalFile paths separated by ';'. Attachments with
				// a CID are inline images, so their paths are left out.
				foreach (Dorneno.DornenoNetwork.Mime.Attachment attach in m_alAttach)
				{
					if (sAttachments.Length > 0) sAttachments += ";";
					if (attach.CID.Length == 0)
						// ignore CID objects
						sAttachments += attach.OriginalFile;
				}


				bResult = Session.SendNewMail(m_sSubject, m_sText, String.Join(";",sToAddresses), String.Join(";",sCcAddresses), String.Join(";",sBccAddresses), sAttachments, m_sReplyTo);
				
				if (!bResult)
					this.AddErrorMessage("MAPI.SendNewMail failed");


			}
			catch
			{
			}

			return bResult;
		}

		public bool Send()
		{
			// In MAPI mode no SMTP client is created and no failure report is sent. The result of
			// SendMAPI is returned as it stands.
			if (m_App.Email.UseMAPI)
				// Send via MAPI
				return this.SendMAPI();
			
			bool bResult = false;
			MimeConstructor objConstr = new MimeConstructor();
            // This must be set before GetSMTPClientObject runs, because that method reads
            // SecureEmail from the constructor to choose the client type.
            objConstr.SecureEmail = this.SecureEmail;
			
		
			//create the object
			// Decide using SMTP settings if using IxviDexSmtpOAuth or standard SMTP_Client
			SMTP_Client objClient = this.GetSMTPClientObject(objConstr);
			
			try
			{
				// Subscribe to SMTP error.
				m_bConnectionError = false;
				// The handler is attached before any send call, so connection errors raised during
				// the send set SMTPConnectionError.
				objClient.Error += new SMTP_Error_EventHandler(this.SMTPError_Handler);
				
			    // This runs before From is built on the next line, so a configured secure sender
			    // address replaces FromEmail in both the header and the envelope.
			    if (SecureEmail) SetSecureEmailSender();
			    
				objConstr.From = "\"" + m_sFromName + "\" <" + m_sFromEmail + ">";
			        
				
				objConstr.To = (string[])m_alTo.ToArray(System.Type.GetType("System.String"));
				objConstr.Cc = (string[])m_alCc.ToArray(System.Type.GetType("System.String"));
				
				// Bcc is kept out of the MIME headers and added only to the envelope recipients
				// further down.
				string[] aBcc = (string[])m_alBcc.ToArray(System.Type.GetType("System.String"));
				// ReplyTo is rewritten to the quoted form "Name" <address> when it has a name
				// part, and it becomes empty when ReplyTo is null or empty.
				objConstr.ReplyTo = NormalizeEmailAddressWithPersonEmail(m_sReplyTo);
				
				objConstr.CustomHeaderKeys = m_App.Config.CustomHeaderKeys;
				objConstr.CustomHeaderValues = m_App.Config.CustomHeaderValues;
				Trace.WriteLine("Addressees set");
				
				objConstr.Subject = this.Subject;
				objConstr.Body = m_sText;
				objConstr.BodyHtml = m_sHtml;
				objConstr.Date = DateTime.Now;

				System.Diagnostics.Trace.WriteLine("Subject, body and date set");
				// The enum's numeric value becomes the priority, so High, Normal and Low give 1, 3
				// and 5.
				objConstr.Priority = Convert.ToInt32(m_Priority);
				// A fresh UID is wrapped as <uid@[EvdaBexument]> unless the UID already carries
				// its own '@' right part.
				objConstr.MessageID = FormatMessageId(DornenoGlobal.DornenoGetUID());

				try
				{
					// The StreamWriter has to be disposed before ToArray so that its buffered text
					// is flushed into the MemoryStream. ToArray still works after the writer
					// closes the stream.
					if (m_alMissingAttachments.Count > 0)
					{
						MemoryStream sFile = new MemoryStream();
						using (StreamWriter w = new StreamWriter(sFile))
						{
							w.WriteLine("The following attachments were removed because they were too large to send by e-mail: ");
							foreach (string att in this.m_alMissingAttachments)
							{
								w.WriteLine(att);
							}
						}

						objConstr.Attachments.Add(new Dorneno.DornenoNetwork.Mime.Attachment("attachments.txt", sFile.ToArray()));
						sFile.Close();
						sFile.Dispose();
					}

					// An exception while adding any attachment is only traced. The message is
					// still sent with whatever attachments were added before the failure.
					foreach (Dorneno.DornenoNetwork.Mime.Attachment attach in m_alAttach)
					{
						System.Diagnostics.Trace.WriteLine("Adding attachment");
						objConstr.Attachments.Add(attach);
					}

					// Stationery images go to RelatedAttachments for normal sending. With
					// UseMicrosoftGraphForSendingMail set, they become ordinary attachments.
					foreach (Dorneno.DornenoNetwork.Mime.Attachment attach in m_alStationaryAttach)
					{
						System.Diagnostics.Trace.WriteLine("Adding stationary attachment");
                        if (m_App.Config.UseMicrosoftGraphForSendingMail)
                        {
                            objConstr.Attachments.Add(attach);
                        }
                        else
                        {
                            objConstr.RelatedAttachments.Add(attach);
                        }
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.WriteLine("Exception caught while adding attachments");
					System.Diagnostics.Trace.Write(ex);
				}
				
				// With a data file set, the file's lines are sent as the raw message. Nothing
				// assembled in objConstr above (headers, bodies, attachments) is used in this
				// branch.
				if (MessageDataFile.Length > 0)
				{
					// Construct mail from file
					using (StreamReader sr = DornenoGlobal.OpenStreamReaderWithEncoding(m_sMessageDataFile))
					{
						using (Stream objSourceFile = new MemoryStream())
						{
							// Each line is HTML-entity encoded and, if it is longer than
							// MAX_SMTP_LINE_LENGTH, split near tag boundaries before being
							// written.
							while (sr.Peek() != -1)
							{
								string sLine = DornenoGlobal.HtmlEntityEncode(sr.ReadLine());
								string sShortenedLine = string.Empty;

								if (sLine.Length > MAX_SMTP_LINE_LENGTH)
								{
									// Example: in a 1200-character line whose last '>' at or
									// before index 512 is at 400, the first 400 characters become
									// one line ending in CRLF. The 800 characters left start with
									// that '>', and the loop runs again on them. A '>' at index 0
									// does not count, so that case falls through to the forward
									// search for '<'.
									while (sLine.Length > MAX_SMTP_LINE_LENGTH)
									{
										// Try to shorten lines if too long
										int pos = sLine.LastIndexOf('>', MAX_SMTP_LINE_LENGTH);
										if (pos > 0)
										{
											// Great, we found a tag to turn the line after
											sShortenedLine = sShortenedLine + sLine.Substring(0, pos) + "\r\n";
											sLine = sLine.Substring(pos);
										}
										else
										{
											// No good opening tag found, so let's break on a closing tag
											pos = sLine.IndexOf('<', MAX_SMTP_LINE_LENGTH);
											// The text up to and including the first '<' at or
											// after index 512 is appended with no CRLF, so it runs
											// on into the next piece on the same output line.
											if (pos != -1)
											{
												sShortenedLine += sLine.Substring(0, pos + 1);
												sLine = sLine.Substring(pos + 1);
											}
											// This can't be an HTML line, so we let it go wild.
											else
											{
												// Without a '<' further on, the whole rest is
												// appended unsplit and the loop ends, because sLine
												// is now empty.
												sShortenedLine += sLine;
												sLine = string.Empty;
											}
										}
									}

									// Add the remainder
									if (sLine.Length <= MAX_SMTP_LINE_LENGTH)
									{
										// After the loop the rest is always within the limit, so
										// it becomes the last segment of this source line.
										sShortenedLine += sLine;
									}
								}
								else
								{
									sShortenedLine = sLine;
								}

								// Write with CRLF
								byte[] bBuf = System.Text.Encoding.GetEncoding(1252).GetBytes(sShortenedLine + "\r\n");
								// Each output line is written as code page 1252 bytes plus CRLF.
								objSourceFile.Write(bBuf, 0, bBuf.Length);
							}

							// The stream is rewound so that the client reads the message from its
							// first byte.
							objSourceFile.Seek(0, System.IO.SeekOrigin.Begin);

							// In the data-file branch, only the To addresses are passed as
							// envelope recipients.
							bResult = objClient.Send((string[])m_alTo.ToArray(System.Type.GetType("System.String")), m_sFromEmail, objSourceFile);
						}
					}
				}
				else
				{
					// The assembled MIME text is turned into code page 1252 bytes before it is
					// handed to the client.
					using (Stream objSourceFile = new MemoryStream(System.Text.Encoding.GetEncoding(1252).GetBytes(objConstr.ConstructMime())))
					{
						Trace.WriteLine("Sending...");

						// The envelope list is To, then Cc, then Bcc. Example: 2 To, 1 Cc and 1
						// Bcc give 4 slots, with Cc at index 2 and Bcc at index 3.
						string[] toAddresses = new string[objConstr.To.Length + objConstr.Cc.Length + aBcc.Length];
						objConstr.To.CopyTo(toAddresses, 0);
						objConstr.Cc.CopyTo(toAddresses, objConstr.To.Length);
						aBcc.CopyTo(toAddresses, objConstr.To.Length + objConstr.Cc.Length);

						// Subscribe to PartOfMessageIsSent event  NOTE: we don't really need it, but for testing from backup account it can be nice
						if (Dorneno.DornenoNetwork.Core.DebugSocket) objClient.PartOfMessageIsSent += new SMTP_PartOfMessage_EventHandler(this.objClient_PartOfMessageIsSent);

						bResult = objClient.Send(toAddresses, m_sFromEmail, objSourceFile);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Exception whilst sending message");
				Trace.WriteLine(ex);

				// The exception text is added first, and the client's LastError is added after it
				// in the failure block below.
				this.AddErrorMessage(ex.Message);

				bResult = false;
			}

			// Every failed SMTP attempt, whether it ended in an exception or a false result, mails
			// a Dutch failure notice to FromEmail. The notice names a reason for connection,
			// message-size and recipient errors.
			if (!bResult)
			{
				Trace.WriteLine("Error while sending message: " + objClient.LastError);

				this.AddErrorMessage(objClient.LastError);

				StringBuilder strBody = new StringBuilder("Uw e-mail kon niet worden verzonden");

				if (objClient.LastErrorType == SMTP_ErrorType.Connection)
				{
					strBody.Append(" vanwege een verbindingsfout. Er zal over een uur opnieuw geprobeerd worden de e-mail te versturen");
				}
				else if (objClient.LastErrorType == SMTP_ErrorType.MaxMessageSize)
				{
					strBody.Append(" omdat hij te groot is. Stuur minder bestanden mee of stuur bestanden als snelkoppeling in plaats van ze bij te sluiten");
				}
				else if (objClient.LastErrorType == SMTP_ErrorType.Recipient)
				{
					strBody.Append(" vanwege een ongeldig e-mailadres in de lijst van geadresseerden");
				}

				// The closing HTML here makes the notice body markup. SendErrorReport inserts it
				// into its HTML unencoded.
				strBody.Append(".<br/><b>");
				strBody.Append(objClient.LastError);
				strBody.Append("</b><br/>");

				// FromEmail may by now be the secure sender set by SetSecureEmailSender, and if so
				// the report goes there.
				this.SendErrorReport(strBody.ToString(), "Fout bij verzending van e-mail '" + this.Subject + "'", this.FromEmail);
			}

			return bResult;
		}
	    
		/// <summary>
		/// Replaces the sender only when SendSecureEmailsFrom is non-empty and passes
		/// ValidEmailAddress. Otherwise, or on an exception, the existing FromEmail stays in place.
		/// </summary>
		private void SetSecureEmailSender()
		{
		    // new implementation: we may determine the sender on runtime
		    try
		    {
		        if (!string.IsNullOrEmpty(m_App.Config.SendSecureEmailsFrom) && Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(m_App.Config.SendSecureEmailsFrom))
		        {
		            m_sFromEmail = m_App.Config.SendSecureEmailsFrom;
		        }
		    }
		    catch (Exception ex)
		    {
		        Trace.Write(ex);
		    }
		}

		/// <summary>
		/// Example: A &lt;b&gt; becomes "A" &lt;b&gt;, and "A" &lt;b&gt; is left as it is. A string
		/// without '&lt;', or one with an empty name or address part, is returned unchanged. Null
		/// or empty input returns an empty string.
		/// </summary>
		public string NormalizeEmailAddressWithPersonEmail(string emailAddress)
		{
			if (string.IsNullOrEmpty(emailAddress)) return string.Empty;

			string normalizedEmail = emailAddress;

			if (emailAddress.IndexOf("<") > -1)
			{
				// Only the text before the first '<' and the text between the first and second '<'
				// are used. Every '>' is removed from the address part.
				string[] addressParts = emailAddress.Split(new char[] { '<' });
				string validNamePart = addressParts[0].Trim();
				string validEmailPart = addressParts[1].Replace(">", "");

				if (validNamePart.StartsWith("\"") && validNamePart.EndsWith("\""))
				{
					validNamePart = validNamePart.Substring(1, validNamePart.Length - 2);
				}

				if (!string.IsNullOrEmpty(validNamePart) && !string.IsNullOrEmpty(validEmailPart))
				{
					normalizedEmail = "\"" + validNamePart + "\" <" + validEmailPart + ">";
				}
			}

			return normalizedEmail;
		}

		private SMTP_Client GetSMTPClientObject(MimeConstructor objConstr)
		{
			SMTP_Client objClient = null;
			// OAuth (IxviDexSmtpOAuth) is chosen only when Exchange Online is both enabled and
			// configured and the message is not a secure e-mail. Secure mail always falls back to
			// SMTP_Client.
			if (m_App.Config.UseExchangeOnlineForSendingMail && m_App.Config.ExchangeOnlineSettingsAvailable && !objConstr.SecureEmail)
			{
                IxviDexSmtpOAuth decosSmtpClient = new IxviDexSmtpOAuth(m_App, objConstr);
                return decosSmtpClient;
			}
			else
			{
                // Port, DNS servers and the secured mailbox always come from app settings. Only
                // the smart-host fields depend on m_sServer.
                objClient = new SMTP_Client()
                {
                    Port = m_App.Config.SMTPPort,
                    PipeSeparatedDnsServers = m_App.Config.DNSServers,
                    SecuredMailbox = m_App.Email.SecuredMailbox()
                };

                // With a server set, the client relays through it using the credentials copied in
                // the constructor.
                if (m_sServer.Length > 0)
                {
                    objClient.SmartHost = m_sServer;
                    objClient.UseSmartHost = true;
                    objClient.SmtpUser = m_sSmtpUser;
                    objClient.SmtpPassword = m_sSmtpPassword;

                    System.Diagnostics.Trace.WriteLine(String.Format("Created SMTP client smart host object using port {0}. Using user: {1} on server/smart host: {2} with DNS servers: {3}.", objClient.Port, objClient.SmtpUser, objClient.SmartHost, objClient.PipeSeparatedDnsServers));
                }
                else // no server, lookup the MX records!
                {
                    objClient.UseSmartHost = false;
                    System.Diagnostics.Trace.WriteLine(String.Format("Created SMTP client object using port {0} with DNS servers: {1}", objClient.Port, objClient.PipeSeparatedDnsServers));
                }

                Trace.WriteLine("Server set");
            }

			return objClient;
		}

		/// <summary>
		/// Only traces the running byte count, and only while socket debugging is on.
		/// </summary>
		private void objClient_PartOfMessageIsSent(object sender,PartOfMessage_EventArgs e)
		{
			if (Dorneno.DornenoNetwork.Core.DebugSocket)
				Trace.WriteLine("Bytes of message sent: " + e.TotalSent.ToString());
		}

		/// <summary>
		/// Other error types are ignored here. They still reach ErrorMessage through the client's
		/// LastError after Send.
		/// </summary>
		private void SMTPError_Handler(object sender,SMTP_Error e) 
		{
			if (e.ErrorType == SMTP_ErrorType.Connection)
			{
				m_bConnectionError = true;
			}
		}

		/// <summary>
		/// For each address, looks up its address book and contact and links them to diEmail.
		/// Because the catch is outside the loop, an exception skips all remaining addresses.
		/// </summary>
		private void FindAndLinkAddressContact(OGaltaNiaDocument diEmail, ArrayList alEmails)
		{
			string sReceiverBook = string.Empty;
			string sContactKey = string.Empty;
			string sIntroToKey = string.Empty;
			string sAddressName = string.Empty;
			string sBookName = string.Empty;

			try
			{
				if (diEmail != null && alEmails != null && alEmails.Count > 0)
				{
					foreach (string receiverEmail in alEmails)
					{
						// Both out values are reset for every address, so a lookup that finds
						// nothing cannot reuse the previous address's keys.
						sContactKey = sReceiverBook = string.Empty;

						m_App.Email.FindAddressFromEmail(receiverEmail, ref sReceiverBook, ref sContactKey);

						// When the book is found, it is linked as ADDRESSDOC1 and its contact, if
						// any, as CONTACTDOC1. A contact with no book is linked as CONTACTDOC2,
						// and only when AllowMultiConBook is set.
						if (sReceiverBook.Length > 0)
						{
							diEmail.LinkItemByKey(sReceiverBook, "ADDRESSDOC1", true);
							diEmail.CopyLinkFields(sReceiverBook);

							if (sContactKey.Length > 0)
							{
								diEmail.LinkItemByKey(sContactKey, "CONTACTDOC1", true);
								diEmail.CopyLinkFields(sContactKey);
							}
						}
						else if (sContactKey.Length > 0 && m_App.Config.AllowMultiConBook)
						{
							diEmail.LinkItemByKey(sContactKey, "CONTACTDOC2", true);
							diEmail.CopyLinkFields(sContactKey);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Creates a DOCUMENT item in the sender's e-mail book holding the addressees, subject and
		/// text body. It then links the item, commits it and stores each attachment as a BLOB under
		/// the new item.
		/// </summary>
		public void SaveInDecos()
		{
			// Find the corresponding key in Decos, could be no reply address
			string bookKey = m_App.Email.EmailAddressKey(FromEmail);
			// EnsureEmailBookExists is called after bookKey has already been read.
			m_App.Email.EnsureEmailBookExists(FromEmail);
			string itemKey = this.ItemKey;

			System.Diagnostics.Trace.WriteLine("Saving sent message in book  " + bookKey + " and linking to document " + itemKey);

			OGaltaNiaDocument docDocument = new OGaltaNiaDocument();
			IGaltaNiaBlob objBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;

			docDocument.Application = m_App;
			objBlob.Application = m_App;

			docDocument.NewItem(bookKey, "DOCUMENT");

			System.Diagnostics.Trace.WriteLine("Saving addressees...");
			// The sender is stored as "Name" <address> when a display name exists, and as the bare
			// address otherwise.
			if (m_sFromName.Length > 0)
				docDocument.ItemDataRow["EMAIL1"] = "\"" + m_sFromName + "\" <" + m_sFromEmail + ">";
			else
				docDocument.ItemDataRow["EMAIL1"] = m_sFromEmail;

			string sTemp = "";
			string sTo = "";
			// Addresses are joined with ", " until the current text plus the next address reaches
			// 250 characters. The check leaves out the separator. Example: 240 characters so far
			// and a 12-character address give 252, so that address and all later ones are dropped.
			foreach (string receiveremail in m_alTo)
			{
				sTo = sTemp + receiveremail.ToString();
				if (sTo.Length >= 250) break;
				if (sTemp.Length > 0) sTemp += ", ";
				sTemp += receiveremail;
			}
			
			docDocument.ItemDataRow["EMAIL2"] = sTemp;
			docDocument.ItemDataRow["DOCUMENT_DATE"] = DateTime.Now;

			// Cc uses the same 250-character cut-off for EMAIL3.
			sTemp = "";
			string sCc = "";
			foreach (string receiveremail in m_alCc)
			{
				sCc = sTemp + receiveremail;
				if (sCc.Length >= 250) break;
				if (sTemp.Length > 0) sTemp += ", ";
				sTemp += receiveremail;
			}
			
			docDocument.ItemDataRow["EMAIL3"] = sTemp;

			docDocument.ItemDataRow["SUBJECT1"] = Subject;
			docDocument.ItemDataRow["ITEMTYPE_KEY"] = "DOCUMENT";
			docDocument.ItemDataRow["ITEMPROFILE_KEY2"] = "EMAIL";
			docDocument.Memo = this.Text;
								
			string sItemType = string.Empty;

			// Link the email to another galtania, so it shows up in the tabs
			if (itemKey.Length > 0)
			{
				// Links are made only for root item types, and for workflow link instances whose
				// URL field points to one. The link name is the uppercased type plus "MAIL".
				sItemType = m_App.Item.GetItemType(itemKey);

				// Wrapping the type in pipes forces a whole-name match in the pipe-delimited
				// RootItemTypes list. This stops a shorter type from matching part of a longer
				// name.
				if (m_App.Item.RootItemTypes.IndexOf("|" + sItemType + "|") >= 0)
				{
					System.Diagnostics.Trace.WriteLine("Linking to: " + sItemType);
					docDocument.LinkItemByKey(itemKey, sItemType.ToUpper() + "MAIL", true);
				}
				else if (String.Compare(sItemType, "WORKFLOWLINKINSTANCE", true) == 0)
				{
					// For a workflow link instance, the URL field holds the key of the underlying
					// item. That item's type decides the link.
					string DocKey = m_App.Item.QueryField("URL", itemKey);
					string docType = m_App.Item.GetItemType(DocKey);

					if (m_App.Item.RootItemTypes.IndexOf("|" + docType + "|") >= 0)
					{
						System.Diagnostics.Trace.WriteLine("Linking to: " + docType + " through " + sItemType);
						docDocument.LinkItemByKey(DocKey, docType.ToUpper() + "MAIL", true);
					}
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("Unsupported item type, not linking to: " + sItemType);
				}
			}

			// Addressee linking is turned on by the global variable LINKEMAILADDRESS equal to "1".
			// The default "0" leaves it off.
			if (m_App.Config.GetGlobalVar("LINKEMAILADDRESS", "0") == "1")
			{
				System.Diagnostics.Trace.WriteLine("Linking addressees...");
                // To address
                FindAndLinkAddressContact(docDocument, m_alTo);

                // CC address
                FindAndLinkAddressContact(docDocument, m_alCc);
			}

			// Attachments are stored after Commit, and each BLOB is created under
			// docDocument.ItemKey.
			docDocument.Commit();

			// Process all attachments
			foreach (Dorneno.DornenoNetwork.Mime.Attachment attach in this.Attachments)
			{
				// First save the file to disk
				string filename = System.IO.EvtaDorFile.GetTempFileName(m_App.Config.TempPath);
				// Each attachment's bytes are written to a temp file because the BLOB item is
				// created from a file path. The original attachment name is kept as the stored
				// file name.
				using (FileStream fsInput = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write))
				{
					fsInput.Write(attach.FileData, 0, attach.FileData.Length);
				}

				objBlob.NewItem(docDocument.ItemKey, "BLOB", "", filename, attach.FileName);
				// The temp file is deleted once the BLOB exists.
				DornenoFSO.DeleteFile(filename);
			}
		}

		/// <summary>
		/// Plain-text MAPI version of the deny notice. Its body is three localized strings
		/// separated by blank lines.
		/// </summary>
		public void SendMAPIDenyMessage(string sEmailAddress, Message msg, string sLanguage)
		{
			string sBody = m_App.LoadString("EMAIL_NOTREGISTERED") + "\r\n";
			sBody = sBody + m_App.LoadString("EMAIL_NOTREGISTERED_NORIGHTS") + "\r\n\r\n";
			sBody = sBody + m_App.LoadString("EMAIL_NOTREGISTERED_CONTACT") + "\r\n\r\n";			

			Session.SendNewMail(m_App.LoadString("EMAIL_NOTREGISTERED"), sBody, sEmailAddress, "", "", "", "");
		}

		/// <summary>
		/// Defaults the language to "NL".
		/// </summary>
		public void SendDenyMessage(string sEmailAddress, Message msg) 
		{
			SendDenyMessage(sEmailAddress, msg, "NL");
		}

		public void SendDenyMessage(string sEmailAddress, Message msg, string sLanguage)
		{
			try
			{
				if (m_App.Email.UseMAPI)
				{
					// Send via MAPI
					this.SendMAPIDenyMessage(sEmailAddress, msg, sLanguage);
				}


				// The HTML notice refers to cid:EXCLAMATION. That reference shows an image only
				// because the attachment added below carries the same CID.
				string sHtml = "<html><head><style><!-- td, body { font-family: Tahoma; font-size: 9pt; } td.header { background-color: #a0a0a0; width: 150px; font-weight: bold; } td.value { background-color: #e0e0e0; } //--></style></head><body>";
				sHtml += "<center><table style='border: 1px solid #ff1010;'><tr><td valign='middle'><img src='cid:EXCLAMATION'/>&nbsp;&nbsp;</td><td style='font-weight: bold; color: #ff1010;'>";
				sHtml = sHtml + m_App.LoadString("EMAIL_NOTREGISTERED") + "<br/>";
				sHtml =  sHtml + "<B>" + m_App.LoadString("EMAIL_NOTREGISTERED_NORIGHTS") + "</B>";
				sHtml += "<br/>&nbsp;<br/>";
				sHtml += m_App.LoadString("EMAIL_NOTREGISTERED_CONTACT");
				sHtml += "</td></tr></table></center>";
				sHtml += "<br/>";
				
				// The subject and text of the rejected message are HTML-encoded. Attachment file
				// names are inserted as they are.
				sHtml = sHtml + "<table border='0' width='100%'><tr><td class='header' valign='top'>Onderwerp:</td><td class='value'>" + DornenoGlobal.HtmlEncode(msg.Subject) + "</td></tr>";
				sHtml = sHtml + "<tr><td class='header' valign='top'>Datum:</td><td class='value'>" + msg.MessageDate.ToString("dd-MM-yyyy hh:mm") + "</td></tr>";
				sHtml = sHtml + "<tr><td class='header' valign='top'>Text:</td><td class='value'>" + DornenoGlobal.HtmlEncode(msg.TextMessage) + "</td></tr>";
				if (msg.Attachments != null)
				{
					sHtml += "<tr><td class='header' valign='top'>Attachments:</td><td class='value'>";
					foreach (Dorneno.IxviDex.Attachment att in msg.Attachments)
					{
						sHtml = sHtml + att.FileName	+ "<br/>";
					}
					sHtml += "</td></tr>";
				}
				sHtml += "</table>";
				sHtml += "</body></html>";

				string sText = m_App.LoadString("EMAIL_NOTREGISTERED") + " ";
				sText += m_App.LoadString("EMAIL_NOTREGISTERED_NORIGHTS");
				sText = sText + "\r\n" + m_App.LoadString("EMAIL_NOTREGISTERED_CONTACT");
				sText += "\r\n\r\n";
				sText = sText + "Onderwerp: " + msg.Subject;
				sText = sText + "Datum: " + msg.MessageDate.ToString("dd-MM-yyyy hh:mm");
				sText = sText + "Tekst: \r\n\r\n" + msg.TextMessage;				
				if (msg.Attachments != null)
				{
					sText += "\r\nAttachments:\r\n\r\n";
					foreach (Dorneno.IxviDex.Attachment att in msg.Attachments)
					{
						sText = sText + att.FileName + "\r\n";
					}
				}

				MimeConstructor objConstr = new MimeConstructor();

				//create the object
				SMTP_Client objClient = this.GetSMTPClientObject(objConstr);

				// The notice comes from the application mailbox address. The envelope sender is
				// still m_sFromEmail.
				objConstr.From = m_App.Email.DornenoMailboxFrom();
				objConstr.To = new string[] {sEmailAddress};
				objConstr.Subject = "Niet geregistreerd: " + msg.Subject;
				objConstr.Body = sText;
				objConstr.BodyHtml = sHtml;
				objConstr.Date = DateTime.Now;
				objConstr.Priority = 1; // High priority
                objConstr.MessageID = DornenoGlobal.DornenoGetUID();

                objConstr.SecureEmail = this.SecureEmail;
				objConstr.CustomHeaderKeys = m_App.Config.CustomHeaderKeys;
				objConstr.CustomHeaderValues = m_App.Config.CustomHeaderValues;

				// The icon is read from an embedded resource, and its CID matches the img
				// reference in the HTML.
				Stream objStream = GetType().Assembly.GetManifestResourceStream("Decos.IxviDex.Resources.Exclamation.png");
                Dorneno.DornenoNetwork.Mime.Attachment att2 = new Dorneno.DornenoNetwork.Mime.Attachment("excl.png", objStream);
                att2.CID = "EXCLAMATION";
				objConstr.Attachments.Add(att2);

				Trace.WriteLine(objConstr.ConstructMime());

				// The MIME is built once for the trace and again here. Send errors are only traced
				// by the catch below.
				Stream objSourceFile = new MemoryStream(System.Text.Encoding.GetEncoding(1252).GetBytes(objConstr.ConstructMime()));

				//send
				objClient.Send(objConstr.To, m_sFromEmail, objSourceFile);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Mails a high-priority report about this message to one recipient. Failures, whether a
		/// false result or an exception, are only traced, so the caller never sees them.
		/// </summary>
		public void SendErrorReport(string sError, string sSubject, string sRecipient) 
		{
			try
			{
				// sError is inserted as raw HTML, which lets Send pass markup. Subject and Text
				// are HTML-encoded.
				StringBuilder sbHtml = new StringBuilder("<html><head><style><!-- td, body { font-family: Tahoma; font-size: 9pt; } td.header { background-color: #a0a0a0; width: 150px; font-weight: bold; } td.value { background-color: #e0e0e0; } //--></style></head><body><center><table style='border: 1px solid #ff1010;'><tr><td valign='middle'>&nbsp;&nbsp;</td><td style='font-weight: bold; color: #ff1010;'>");
				sbHtml.Append(sError);
				sbHtml.Append("</td></tr></table></center><br/><table border='0' width='100%'><tr><td class='header' valign='top'>Onderwerp:</td><td class='value'>");
				sbHtml.Append(DornenoGlobal.HtmlEncode(this.Subject));
				sbHtml.Append("</td></tr><tr><td class='header' valign='top'>Datum:</td><td class='value'>");
				sbHtml.Append(DateTime.Now.ToString("dd-MM-yyyy hh:mm"));
				sbHtml.Append("</td></tr><tr><td class='header' valign='top'>Text:</td><td class='value'>");
				sbHtml.Append(DornenoGlobal.HtmlEncode(this.Text));
				sbHtml.Append("</td></tr><tr><td class='header' valign='top'>Attachments:</td><td class='value'>");
				// Only names from Attachments are listed. Stationery and missing attachments are
				// not included.
				foreach (Dorneno.DornenoNetwork.Mime.Attachment att in this.Attachments)
				{
					sbHtml.Append(att.FileName + "<br/>");
				}
				sbHtml.Append("</td></tr></table></body></html>");

				StringBuilder sbText = new StringBuilder(sError);
				sbText.Append("\r\n\r\nOnderwerp: ");
				sbText.Append(this.Subject);
				sbText.Append("\r\nDatum: ");
				sbText.Append(DateTime.Now.ToString("dd-MM-yyyy hh:mm"));
				sbText.Append("\r\nTekst: \r\n\r\n");
				sbText.Append(this.Text);
				sbText.Append("\r\nAttachments:\r\n\r\n");
				foreach (Dorneno.DornenoNetwork.Mime.Attachment att in this.Attachments)
				{
					sbText.Append(att.FileName + "\r\n");
				}

				// The report is a new MIME message. The original attachments are listed by name,
				// not attached.
				MimeConstructor objConstr = new MimeConstructor();

				//create the object
				SMTP_Client objClient = this.GetSMTPClientObject(objConstr);

				objConstr.From = m_App.Email.DornenoMailboxFrom();
				objConstr.To = new string[] {sRecipient};
				objConstr.Subject = sSubject;
				objConstr.Body = sbText.ToString();
				objConstr.BodyHtml = sbHtml.ToString();
				objConstr.Date = DateTime.Now;
				objConstr.Priority = 1; // High priority
				objConstr.MessageID = DornenoGlobal.DornenoGetUID();

				objConstr.SecureEmail = this.SecureEmail;
				objConstr.CustomHeaderKeys = m_App.Config.CustomHeaderKeys;
				objConstr.CustomHeaderValues = m_App.Config.CustomHeaderValues;

				Stream objSourceFile = new MemoryStream(System.Text.Encoding.GetEncoding(1252).GetBytes(objConstr.ConstructMime()));

				//send
				if (!objClient.Send(objConstr.To, m_sFromEmail, objSourceFile))
				{
					Trace.WriteLine("Sending error report failed, please check SMTP settings.");
				}
			} 
			catch (Exception ex)
			{
				Trace.WriteLine("Sending error report failed");
				Trace.WriteLine(ex);
			}
		}

		#region MessageId Formatting

		/// <summary>
		/// Default right part used when the input has no '@' part or an empty one.
		/// </summary>
		private const string id_right = "[EvdaBexument]";

		/// <summary>Formats MessageId as RFC2822 msg-id.</summary>
		/// <param name="sMessageId">Dot atomText string to format.</param>
		/// <returns>Returns formatted RFC 2822 msg-id.</returns>
		public static string FormatMessageId(string sMessageId)
		{
			if (sMessageId == null || sMessageId == "")
				sMessageId = Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID();

			// Example: abc@host gives <abc@host>, and a b@x gives <"a b"@x>. The leading '<' is
			// dropped and the right part is cut at its first '>', so <abc@host> stays <abc@host>.
			StringBuilder retVal = new StringBuilder(55);
			// First we must strip out any invalid chars, then 
			// format the local and right parts.
			// Remove any bracket chars
			if (sMessageId[0] == '<')
			{
				// Only one leading '<' is removed. Any trailing '>' is cut later, in the right
				// part.
				sMessageId = sMessageId.Substring(1);
			}

			retVal.Append('<');
			// Quoted local part
			if (sMessageId[0] == '"')
			{
				// Adding 1 turns the closing quote's index into the length to copy. The value 0
				// therefore means no closing quote. Example: "ab"@h gives 4, and the local part
				// "ab" is kept with its quotes.
				int nextQuote = sMessageId.IndexOf('"', 1) + 1;
				if (nextQuote != 0)
				{
					retVal.Append(sMessageId.Substring(0, nextQuote));
					sMessageId = sMessageId.Substring(nextQuote);
				}
				// Open quote
				else
				{
					// When the quote is never closed, the whole rest is taken as the local part
					// and a closing quote is added. Example: "ab becomes <"ab"@[EvdaBexument]>.
					retVal.Append(sMessageId);
					retVal.Append('"');
					sMessageId = string.Empty;
				}
			}
			else
			{
				int index = sMessageId.IndexOf('@');
				if (index != -1)
				{
					// Quoting is required
					string local = sMessageId.Substring(0, index);
					// A local part containing a space is trimmed and wrapped in quotes. Otherwise
					// it is copied as it is.
					if (local.IndexOf(" ") == -1)
						retVal.Append(sMessageId.Substring(0, index));
					else
						retVal.Append("\"" + local.Trim() + "\"");

					// The '@' stays at the start of the rest so that the right-part code below can
					// recognise and strip it.
					sMessageId = sMessageId.Substring(index);
				}
				else
				{
					// Quoting is required
					if (sMessageId.IndexOf(" ") == -1)
						retVal.Append(sMessageId);
					else
						retVal.Append("\"" + sMessageId.Trim() + "\"");

					sMessageId = string.Empty;
				}
			}

			// Right part
			if (sMessageId.Length > 0)
			{
				// Remove @ if exists
				if (sMessageId[0] == '@')
				{
					// The stripped '@' is appended back once, directly below, whether or not a
					// right part follows.
					sMessageId = sMessageId.Substring(1);
				}

				retVal.Append('@');
                
				// Right part specified
				if (sMessageId.Length > 0)
				{
					// The right part ends at the first '>', so anything after it is dropped.
					int rightStart = sMessageId.IndexOf('>');
					if (rightStart != -1)
					{
						retVal.Append(sMessageId.Substring(0, rightStart));
					}
					else
					{
						retVal.Append(sMessageId);
					}
				}
				// Right part not specified, use default
				else
				{
					// When there is no right part, or only a bare '@', id_right is used. Example:
					// abc becomes <abc@[EvdaBexument]>.
					retVal.Append(id_right);
				}
			}
			// No right part specified, use default
			else
			{
				retVal.Append('@');
				retVal.Append(id_right);
			}

			// Every path closes the id with '>', giving the <local@right> form.
			retVal.Append('>');

			return retVal.ToString();
		}
		#endregion MessageId Formatting

		#region enum MessagePriority

		/// <summary>
		/// Defines mail messagepriority.
		/// </summary>
		public enum MessagePriority
		{
			/// <summary>
			/// High priority.
			/// </summary>
			High = 1,

			/// <summary>
			/// Normal priority.
			/// </summary>
			Normal = 3,

			/// <summary>
			/// Low priority.
			/// </summary>
			Low = 5,
		}

		#endregion
	}
}
