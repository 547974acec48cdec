using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Text;
using Dorneno.EvdaBex;
using Dorneno.DornenoNetwork.Mime;
using Dorneno.DornenoNetwork.IMAP.Client;
using Dorneno.DornenoNetwork;
using Dorneno.DornenoApp;

namespace Dorneno.IxviDex
{
	/// <summary>
	/// Summary description for Address.
	/// </summary>
	public class Address
	{
		public	String  Name = "";
		public	String  EmailAddress = "";

		public Address()
		{
		}

		public override string ToString()
		{
			if(Name.Length==0)
			{
				if(EmailAddress.Length==0)
					return "";
				else			
					return EmailAddress;
			}
			return "\"" + Name + "\" <" + EmailAddress + ">";
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sHeaderLine"></param>
		public Address(String sHeaderLine)
		{
			Name = "";
			EmailAddress = "";
			sHeaderLine = sHeaderLine.Trim();
			bool bInAddress = false;

			if(sHeaderLine.IndexOf("<")<0)
			{
				EmailAddress = sHeaderLine;
				Name = sHeaderLine;
				return;
			}									
			for(int i = 0; i < sHeaderLine.Length; i++)
			{
				String sChar = sHeaderLine.Substring(i,1);
				switch(sChar)
				{
					case "<":
						bInAddress = true;
						break;
					case ">":
						bInAddress = false;
						break;
					case "\\":
						// A backslash as the last character is dropped. An escaped quote adds a
						// literal quote to the name; any other backslash is dropped.
						if(i+1 < sHeaderLine.Length && sHeaderLine.Substring(i+1,1)=="\"")
						{
							i++;
							Name += "\"";
						}
						break;
					default:
						if(bInAddress)
							EmailAddress += sChar;
						else if(sChar != "\"")
							Name += sChar;
						break;
				}
			}
			Name = Name.Trim();
		}
	}

	/// <summary>
	/// Summary description for Attachment.
	/// </summary>
	public class Attachment
	{
		// Collections of attachment data

		/// <summary>
		/// Original filename of the attachment
		/// </summary>
		public string			FileName;
		/// <summary>
		///  CID, not useful for much else than finding the right actitement
		/// </summary>
		public string			CID;
		/// <summary>
		/// temp file, is written to as soon as LocalFile is requested
		/// </summary>
		private string			m_sLocalFile = string.Empty;
		/// <summary>
		/// Indicator that file is written
		/// </summary>
		private bool			m_bWrittenToLocalFile = false;
		/// <summary>
		/// The attached raw data
		/// </summary>
		public byte[]			FileData;
		/// <summary>
		/// is it part of a the multi-part/mixted?
		/// </summary>
		private bool			m_bIsRelated = false;

		/// <summary>
		/// for IMAP/IMAPMessage
		/// </summary>
		/// <param name="btData"></param>
		/// <param name="sFileName"></param>
		public Attachment(byte[] btData, string sFileName)
		{
			FileName    = sFileName;
			FileData   =  btData;
		}

		/// <summary>
		/// Points at an existing file but leaves FileData null, so the LocalFile getter will never
		/// write or replace this file.
		/// </summary>
		public Attachment(string sLocalFile, string sFileName)
		{
			LocalFile = sLocalFile;
			FileName = sFileName;
		}

		/// <summary>
		/// Creates a temp file and writes FileData to it upon function call.
		/// The calling function should delete this TempFile.
		/// </summary>
		public string LocalFile
		{
			get
			{
				// FileData is written to a temp file only on first access. After that the same
				// path is returned and the file is not written again.
				if((FileData != null) && (m_bWrittenToLocalFile == false))
				{
					if(m_sLocalFile.Length == 0)
						m_sLocalFile = EvtaDorFile.GetTempFileName(IxviDexSettings.TempPath);
					using(FileStream fs = new FileStream(m_sLocalFile, FileMode.Create, FileAccess.Write))
					{
						using(BinaryWriter bw = new BinaryWriter(fs))
						{
							bw.Write(FileData);
							bw.Close();
						}
						fs.Close();
					}
					// The finalizer deletes the file only when this flag is set, so files passed
					// in through the constructor are never deleted by it.
					m_bWrittenToLocalFile = File.Exists(m_sLocalFile);
					
				}
				return m_sLocalFile;
			}
			private set
			{
				m_sLocalFile = value;
			}
		}

		/// <summary>
		/// Removes the temp file written by LocalFile when the object is collected, if callers did
		/// not delete it first.
		/// </summary>
		~Attachment()
		{
			if(m_bWrittenToLocalFile == true)
			{
				try
				{
					if((m_sLocalFile.Length > 0) && File.Exists(m_sLocalFile))
						File.Delete(m_sLocalFile);
				}
				catch
				{
				}
			}
		}

		public bool IsRelated
		{
			get
			{
				return m_bIsRelated;
			}
			set
			{
				m_bIsRelated = value;
			}
		}
	}

	
	/// <summary>
	/// Summary description for Client.
	/// </summary>
	public class Client : IxviDex.IClient
	{
		/// <summary> 
		/// Server where to connect to.
		/// </summary>
		public String			Server = "";
		/// <summary> 
		/// Port where to connect to.
		/// </summary>
		public Int32			Port = 0;
		/// <summary>
		/// Mail folder name.
		/// </summary>
		public String			FolderName = "";
		/// <summary> 
		/// User name
		/// </summary>    
		public String			User = "";
		/// <summary> 
		/// Password
		/// </summary>    
		public String			Password = "";
		/// <summary> 
		/// Holds messages
		/// </summary>    
		public System.Collections.ArrayList Messages = new System.Collections.ArrayList();
		/// <summary> 
		/// LastUID that has been read.
		/// </summary>    
		public Int32            LastUID;			
		public enum ServerTypeEnum {IMAP, POP3};
		public ServerTypeEnum	ServerType;

		public Client()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sServer">Server where to connect to.</param>
		/// <param name="sUser">Username for login</param>
		/// <param name="sPassword">Password for login</param>
		/// <param name="stServer"></param>
		/// <param name="iPort">Port where to connect to. 110=Default for POP3, 143=Default for IMAP, 995 = Default for POP3 over SSL, 993 = Default for IMAP over SSL</param>
		public Client(String sServer,String sUser, String sPassword, ServerTypeEnum stServer, int iPort = -1)
		{
			// A positive port wins. Otherwise the PORT_IMAP or PORT_POP3 app setting is used, and
			// if it is missing or not a number, the default 143 or 110 is used.
			if(iPort > 0)
			{
				Port	= iPort;
			}
			else
			{
				//deal with missing
				//Default
				String sConfiguredIMAPPort	= DornenoGlobal.ConvertNullAndTrim(ConfigurationSettings.AppSettings["PORT_IMAP"]);
				String sConfiguredPOP3Port	= DornenoGlobal.ConvertNullAndTrim(ConfigurationSettings.AppSettings["PORT_POP3"]);
			
				switch(stServer)
				{
					case ServerTypeEnum.IMAP:
						Port    = 143;
						try
						{
							if(sConfiguredIMAPPort.Length > 0)
								Port = Convert.ToInt32(sConfiguredIMAPPort);
						}
						catch{}
						break;
					case ServerTypeEnum.POP3:
						Port    = 110;
						try
						{
							if(sConfiguredPOP3Port.Length > 0)
								Port = Convert.ToInt32(sConfiguredPOP3Port);
						}
						catch{}
						break;
					default:
						break;
				}
			}

			Server			= sServer;
			ServerType		= stServer;
			User			= sUser;
			Password		= sPassword;
		}

		/// <summary>
		/// iMaxAgeInDays is accepted but not read here. The result is the highest UID seen, or -1
		/// when connecting or logging in fails.
		/// </summary>
		public Int32 FetchMessages(string sFolderName, int iLastUID, int iMaxAgeInDays = 0)
		{
			FolderName      = sFolderName; //e-mail folder
			LastUID	        = iLastUID;
			return FetchMessages();
		}
		private Int32 FetchMessages()
		{
			Messages.Clear();
			if (ServerType == ServerTypeEnum.IMAP)
				return FetchMessagesIMAP();
			else
				return FetchMessagesPOP3();
		}

		/// <summary>
		/// Use this method to retrieve the folders before assigning FolderName in Fetch* functions
		/// </summary>
		public string[] GetFolders()
		{
			if(InitClient() == false)return null;
			String[] sFolders = m_clt.GetFolders();
			return sFolders;
		}

		/// <summary>
		/// delete the messages with the given ids
		/// </summary>
		/// <param name="aMsgIDs"></param>
		public void DeleteMessages(int[] aMsgIDs)
		{
			if(InitClient() == false)return ;
			for(int i=0;i<aMsgIDs.Length;i++)
			{
				m_clt.DeleteMessages(aMsgIDs[i], aMsgIDs[i], true);
			}        
		}

		/// <summary>
		/// retrieve message from server
		/// </summary>
		/// <returns></returns>
		public Message FetchNextMessage()
		{
			// Walks the UID list loaded by FetchMessagesIMAP, one message per call, and returns
			// null at the end. A message whose fetch throws is skipped. If FetchMessagesIMAP has
			// not been run, m_ifiMessages is null.
			m_iMsgNo++;
			while(m_iMsgNo < m_ifiMessages.Length)
			{
				try
				{
					// The start and end UID are the same, so exactly one message is fetched.
					IMAP_FetchItem[] ffMsg = m_clt.FetchMessages(m_ifiMessages[m_iMsgNo].UID, m_ifiMessages[m_iMsgNo].UID,true, false, false);
					if(ffMsg.Length>0)
					{
						Message oMessage = new Message(ffMsg[0].Data, ffMsg[0].UID);

						// A message that could not be parsed is still returned; callers must check
						// IsValid.
						if(!oMessage.IsValid)
						{
							Trace.WriteLine(m_ifiMessages[m_iMsgNo].UID.ToString() + " is not valid");
						}

						return oMessage;
					}
				}
				catch(Exception ex)
				{
					Trace.WriteLine(ex);
					m_iMsgNo++;
					continue;
				}
				break;
			}
            return null;
		}

		public Message FetchMessageWithUID(Int32 iUID, StringBuilder sbLog)
		{
			try
			{
				if(InitClient())
				{
					m_clt.SelectFolder(FolderName);     
					IMAP_FetchItem[] ffMsg = m_clt.FetchMessages(iUID,iUID,true, false, false);
					if(ffMsg.Length>0)
					{
						return new Message(ffMsg[0].Data, ffMsg[0].UID);
					}
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
				// sbLog must not be null, or the catch block itself will throw.
				sbLog.AppendLine(ex.Message);
			}
			return null;
		}
		/// <summary>
		/// Creates the client if needed, connects when a server is set, and logs in once. Returns
		/// true only when the client is authenticated; errors are traced and give false.
		/// </summary>
		private bool InitClient()
		{
			try
			{
				if (m_clt == null)
				{
					m_clt = new IMAP_Client();
				}
					

				if(m_clt.IsConnected == false && Server != null  && Server.Length>0)
				{
					m_clt.Connect(Server, Port);
				}

				if(m_clt.IsConnected)
				{
					if(m_clt.IsAuthenticated == false)
					{
						m_clt.Authenticate(User,Password);
					}
					return m_clt.IsAuthenticated;
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		public Int32 FetchMessagesIMAP()
		{
			if(InitClient() == false)return -1;
			m_iMsgNo = -1;

			//select folder (folders are retrieved with GetFolders())
			m_clt.SelectFolder(FolderName);

			Int32 iLastUID = LastUID;
			// A LastUID of zero or less means starting from UID 1, which covers the whole folder.
			if(LastUID <= 0)
			{
                iLastUID = 1;
			}

			if(Core.TraceSuccessMessages)
				System.Diagnostics.Trace.WriteLine("Fetching messages from : " + iLastUID);
			// An end of -1 is passed as the upper bound of the UID range.
			m_ifiMessages	= m_clt.FetchMessages(LastUID > 0 ? iLastUID + 1 : iLastUID, -1,true, true, false);

            if (Core.TraceSuccessMessages)
				System.Diagnostics.Trace.WriteLine(m_ifiMessages.Length.ToString() + " mails fetched!");
			if(m_ifiMessages.Length>0)
			{
				// The client itself is used as the comparer, so the last entry holds the highest
				// UID.
				Array.Sort(m_ifiMessages, 0 , m_ifiMessages.Length, (IComparer)m_clt);
				// The returned UID never drops below the starting one, even when nothing new was
				// fetched.
				if(iLastUID < m_ifiMessages[m_ifiMessages.Length-1].UID)//don't allow UID to snake backwards on a fetch by fetch bases
				{
					iLastUID = m_ifiMessages[m_ifiMessages.Length-1].UID;
				}
			}
            return iLastUID;
		}
		
		public void EndConnection()
		{
			// Throws if no client was ever created.
			m_clt.Disconnect();
			m_clt = null;
		}

		public Int32 FetchMessagesPOP3()
		{
			return -1;
		}
		private Dorneno.DornenoNetwork.IMAP.Client.IMAP_FetchItem[] m_ifiMessages;
		private IMAP_Client         m_clt;
        private Int32				m_iMsgNo = -1;
	}

	/// <summary>
	/// Summary description for Message.
	/// </summary>
	public partial class Message : IDisposable
	{
		#region Fields
		public Address					From;
		// Core Collections
		public System.Collections.ArrayList To = new System.Collections.ArrayList();
		public System.Collections.ArrayList Cc = new System.Collections.ArrayList();
		public System.Collections.ArrayList Bcc = new System.Collections.ArrayList();
		public string                   m_TextMessage = "";
		public	string					HtmlMessage = "";
		public	string					Subject;
		private string					m_sMessageID;
		public	DateTime				MessageDate = DateTime.Now;
		public	DateTime				SentDate = DateTime.Now;
		public	DateTime				ReceivedDate = DateTime.Now;
		public  System.Collections.ArrayList	Attachments = new System.Collections.ArrayList();
		// Private Internal Vars
		public	String					MsgFile = "";
		public	Int32					UID = -1; 
		public	bool					IsValid;      
		private Int32					m_GeneratedFilenames = 0; 
        public enum ParseType { Default, EmlViewer }
        private ParseType             m_ParseType;
		#endregion
		#region Properties
		public String MessageID
		{
			get
			{ 
				// m_sMessageID has no initial value. A missing or empty ID falls back to the
				// MD5 of the UID.
				if(!String.IsNullOrEmpty(m_sMessageID))
					return m_sMessageID;
                return Encryption.MD5(UID.ToString());
			}
			set
			{  
				m_sMessageID = value; 
			}
		} 
		public string TextMessage
		{
			get
			{
				return m_TextMessage;				
			}
			set
			{
				m_TextMessage = value;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="btData">Message data</param>
		/// <param name="iUID">UID of the message (-1 if unknown)</param>
		public Message(byte[] btData, int iUID)
			: this(btData, iUID, ParseType.Default)
		{
		}

        /// <summary>
        /// EmlViewer mode skips writing the temp message file and names nested messages after their
        /// subject. Any parse error leaves IsValid false.
        /// </summary>
        public Message(byte[] btData, int iUID, ParseType parsetype)
		{
            m_ParseType = parsetype;
			IsValid = false;
			//parse mime message
			try
			{
				UID = iUID;

				if(btData!=null)
				{
					MimeParser mpr = new MimeParser(btData);
                    if (parsetype != ParseType.EmlViewer)
                    {
                        // create message file
                        MsgFile = CreateMessageFile(btData);
                    }
					// Only the first From entry is used.
					From = new Address(mpr.From[0]);
					
					//To
					for(int i = 0; i < mpr.To.Length; i++)
					{
						if(mpr.To[i].Length>0)
							To.Add(new Address(mpr.To[i]));
					}

					//CC
					for(int i = 0; i < mpr.Cc.Length; i++)
					{
						if(mpr.Cc[i].Length>0)
							Cc.Add(new Address(mpr.Cc[i]));
					}
					
					//BCC
					for(int i = 0; i < mpr.Bcc.Length; i++)
					{
						if(mpr.Bcc[i].Length>0)
							Bcc.Add(new Address(mpr.Bcc[i]));
					}
					
					Subject     = mpr.Subject;
					// MessageID is set before the MIME parts are parsed, so it is available while
					// attachments are added.
					MessageID   = mpr.MessageID;
					MessageDate = mpr.MessageDate;
					SentDate	= mpr.SentDate;
					ReceivedDate= mpr.ReceivedDate;
					TextMessage = mpr.BodyText;

					//Parse Mimeblocks (attachments, inline images, html alternative)
					if(mpr.MimeEntries.Count>0)
					{
						foreach(MimeEntry mec in mpr.MimeEntries)
						{
							// Body parts and attachments are collected as each entry is walked;
							// the first HTML part and the first plain text part become the bodies.
							ParseMimeEntry(mec, mpr);
						}
					}
					IsValid = true;
				}
			}
			catch(Exception ex)
			{
				IsValid = false;
				Trace.WriteLine(ex);
			}
		}

		private string CreateMessageFile(byte[] btData)
		{
			string sMsgFile = string.Empty;
			try
			{
				//message file
				if(btData != null)
				{
					string sEmlFile = EvtaDorFile.GetTempFileName(IxviDexSettings.TempPath);
					using(FileStream fs = new FileStream(sEmlFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
					{   
						//Write binary content  
						fs.Write(btData, 0 , btData.Length);
						fs.Close();
					}  
					sMsgFile =  sEmlFile;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine("Unable to create message file from email message.");
				Trace.WriteLine(ex);
			}
			return sMsgFile;
		}

		public void RemoveTempFiles()
		{
			try
			{
				if(DornenoFSO.FileExists(MsgFile))
				{
					//Delete
					try{DornenoFSO.DeleteFile(MsgFile);}catch(Exception ex){Trace.Write(ex);}
				}
				// Reading LocalFile here may first write the temp file and then delete it.
				foreach(Attachment att in Attachments)
				{
					//Delete
					try{DornenoFSO.DeleteFile(att.LocalFile);}catch(Exception ex){Trace.Write(ex);}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Check if mimeentry is an attachment or an body (html, text, etc...).
		/// </summary>
		public void ParseMimeEntry(MimeEntry meEntry, MimeParser mpr)
		{
			bool bAddAsAttachment = true;
			//test if this entry is a nested mime entry
			if(meEntry.MimeEntries != null)
			{
				if(meEntry.MimeEntries.Count>0)
				{
					//this "entry" is a mimeEntry container because child entries are available, add these items!
					foreach(MimeEntry mec in meEntry.MimeEntries)
					{
						ParseMimeEntry(mec, mpr);
					}
				}
				// Any entry with a child list, even an empty one, is a container and never becomes
				// an attachment itself.
				bAddAsAttachment = false;
			}

			//check if html body, text body or attachment
			if(meEntry.ContentType.Trim().ToLower().StartsWith("text/html") && HtmlMessage.Length==0)
			{
				HtmlMessage = meEntry.DataS;
				bAddAsAttachment = false;
			}
			// A plain text part with a file name is still kept as an attachment.
			if(meEntry.FileName.Length==0 && meEntry.ContentType.Trim().ToLower().StartsWith("text/plain") && TextMessage.Length==0)
			{
				TextMessage = meEntry.DataS;
				bAddAsAttachment = false;
			}
			else if(meEntry.FileName.Length==0 && meEntry.ContentType.Trim().ToLower().StartsWith("text/plain") && meEntry.DataS!=null && 
				String.Compare(TextMessage,meEntry.DataS)==0 /*already got this one! => duplicated by mimekit handling!*/) 
			{
				bAddAsAttachment = false;
			}
			if(meEntry.FileName.Length==0 && meEntry.ContentType.Trim().ToLower()=="message/rfc822")
			{
                switch(m_ParseType)
                {
                    case ParseType.EmlViewer:
                        RFC822Message rfc = new RFC822Message(meEntry.Data, UID);
                        string sEmlFile = DornenoGlobal.StripIlligalDirChars(rfc.Subject);
                        if(sEmlFile.Length > 80) sEmlFile = sEmlFile.Substring(0,80);
                        if(sEmlFile.Length > 0)
                            meEntry.FileName = sEmlFile +  ".eml";
                        break;
                    // Parts of the embedded message are added to this message, so its attachments
                    // appear next to the outer ones.
                    default: //is embedded message, take attachments from this one too
					    MimeParser rfc_mpr = new MimeParser(meEntry.Data);
					    foreach(MimeEntry mec in rfc_mpr.MimeEntries)
					    {
						    ParseMimeEntry(mec, rfc_mpr);
					    }
                        break;
                }
			}

			//if no filename but add as attachment; "Force" extention by content type
			if(meEntry.FileName.Length == 0 & bAddAsAttachment)
			{
				//add file extension depending on given attachment type, used for temporarily store the attachment somewhere
				string sAdditionalExtension = GetMimeExtension(meEntry.ContentType);
				//some cases (TIFF) retrieved with an unknown mimetype so these won't have an extension and will be autogenerted.
				if(sAdditionalExtension.Length>0)
				{
                    //convert CID to Filename
                    if (meEntry.ContentID.StartsWith("<") && meEntry.ContentID.EndsWith(">"))
                    {
                        meEntry.ContentID = meEntry.ContentID.Substring(1, meEntry.ContentID.Length - 2);
                    }
                    //1) use Content ID if no file name is set (copy our friends at MS-Outlook)
                    if (meEntry.ContentID.ToLower().EndsWith(sAdditionalExtension.ToLower()))
                        meEntry.FileName = DornenoGlobal.StripIlligalDirChars(meEntry.ContentID);
                    else
                    {
                        //Keep the file name clean so that we can predict the file name when we use the file name afterwards
                        m_GeneratedFilenames++;
                        // Otherwise the name is predictable. Example: UID 42 and the second
                        // generated name with ".png" give "000042_2.png". A UID of -1 gives
                        // "-000001".
                        meEntry.FileName = UID.ToString("000000") + "_" + m_GeneratedFilenames.ToString() + sAdditionalExtension;
                    }
                }
			}
					
			if(meEntry.FileName.Length>0)
			{
				// Attachment file names are decoded through the parser, so encoded names become
				// readable.
				Attachment att = new Dorneno.IxviDex.Attachment(meEntry.Data, mpr.CDecode(meEntry.FileName));
				att.CID = meEntry.ContentID;
				att.IsRelated = meEntry.IsRelated;
				Attachments.Add(att);
			}	
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sContentType"></param>
		/// <returns></returns>
		private string GetMimeExtension(string sContentType)
		{
			//cleanup Content-Type string
			int iPos = sContentType.IndexOf(";");
			if (iPos >= 0) sContentType = sContentType.Substring(0, iPos);

            //Use separate code for eml viewer as a workaround for a problem with old code:
            //attachments over email files get a proper file extension from the eml parser
            if (m_ParseType == Message.ParseType.EmlViewer && sContentType.StartsWith("message/rfc822"))
                return ".eml";

            //deal with extension mime types
            return DornenoGlobal.GetExtensionFromContentType(sContentType, string.Empty);
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Constructor
		/// </summary>
		public Message()
		{
		}

		#endregion

        public void Dispose()
        {
            RemoveTempFiles();
        }
    }

    public class Notification
    {
        private Dorneno.DornenoApp.App m_App;

        public Notification(Dorneno.DornenoApp.App app)
        {
            m_App = app;
        }

        public void SendNotification()
        {
            m_App.Email.SendNotifications();
        }
        public void SendNotificationsEmail()
        {
            m_App.Email.SendNotificationsEmail();
        }
    }
}
