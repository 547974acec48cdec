using System;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Web;
using System.Text;
using System.Web.Caching;
using Dorneno.DornenoApp;
using Dorneno.Html;

namespace Dorneno.IxviDex
{
    public class EmailMessage
	{
		private string m_sFilename = string.Empty;
        private Dorneno.DornenoApp.App		m_App;
		private bool	m_bDeleteFile; // temp file created?
		private string  m_sItemkey = string.Empty;
		private string  m_sPreviewFileGuid = string.Empty;
		private bool	m_bFileExists; // eml file exists?
		private HttpContext m_httpContext;

		public string Filename 
		{ 
			get 
			{ 
				if(m_sFilename.Length ==0 || !m_bFileExists) 
				{
					string sTempFile = GetEmlFile();
					if (m_bDeleteFile)
						TryDelete(sTempFile);
				}
				return m_sFilename;
			}
		}

		public bool FileExists
		{
            get
            {
                return m_bFileExists;
            }
        }
        
        public DornenoApp.App App
        {
            get
            {
                return m_App;
            }
        }

		public string PreviewFileGuid
		{
			get { return m_sPreviewFileGuid; }
			set { m_sPreviewFileGuid = value; }
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="App"></param>
		/// <param name="sItemkey">expects "DOCnnn" or "DOCnnn:N:N"</param>
        public EmailMessage(DornenoApp.App App, string sItemkey, HttpContext context)
        {
            m_App	    = App;
			m_sItemkey	= sItemkey;
			m_httpContext = context;
		}

		/// <summary>
		/// Get from cache or fetch the message from the Dorneno Cabinet
		/// </summary>
		/// <returns>an RFC822Message or MsgMessage</returns>
        public IMessage GetMessage()
        {
            Object oMessage = null;
            // Cache key is built from the full item key, so "DOCnnn" and "DOCnnn:1:2" are cached
            // as separate entries for the outer and the nested message.
            String sCacheKey = "EML_" + m_sItemkey;
            
            // get from cache first, but not when a preview has been rendered
            if (m_bFileExists && m_httpContext != null)
                oMessage = m_httpContext.Cache[sCacheKey];

            if (oMessage == null && m_sItemkey.Length > 0)
            {
                string sFile = GetEmlFile();
                if (sFile != null && sFile.Length > 0)
                {
                    oMessage = LoadFromFile(sFile);
                    if (oMessage != null && sCacheKey != null && m_httpContext != null)
                        lock (m_httpContext.Cache)
                        {
                            // Sliding expiry of 10 seconds with no absolute expiry, so an entry
                            // stays only while requests keep hitting it within that window.
                            m_httpContext.Cache.Insert(sCacheKey, oMessage, null, DateTime.MaxValue, new TimeSpan(0, 0, 10)); // should expire in 10 secs
                        }
                    //yank the temp file
                    if (m_bDeleteFile)
                        TryDelete(sFile);
                }
            }
			// Returns null when the key is empty, the file cannot be resolved, or parsing fails.
			return (IMessage)oMessage;
        }

        // Dorneno Cabinet interface functions
		private string GetEmlFile()
        {
			//create file
			string sFile = string.Empty;
			try
			{	
				//fetch item from key
				if(m_sItemkey.Length>0)
				{
					// Only the part before the first ':' names the stored item; the rest is used
					// by GetEmbeddedMessage to pick nested messages.
					string sCanonicalItemKey = m_sItemkey.Split(':')[0];

					Dorneno.GaltaNia.IGaltaNia oItem = 	Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sCanonicalItemKey, m_App, null);
					
					//Check For Right
					if(oItem.Rights.MayView)
					{
						//retrieve filename
						string	sItem = string.Empty;
						if(oItem is Dorneno.GaltaNia.IGaltaNiaBlob)
						{
							Dorneno.GaltaNia.IGaltaNiaBlob oBlob = oItem as Dorneno.GaltaNia.IGaltaNiaBlob;
							sItem = oBlob.LocalPath;

							//set temp filename with path,
							m_sFilename = System.IO.Path.GetFileName(sItem);

							// need something local, can't work with remote files
							if (Dorneno.EvdaBex.DornenoFSO.IsRemote(sItem) || Dorneno.EvdaBex.DornenoFSO.IsDBFile(sItem))
							{
								sFile = EvtaDorFile.GetTempFileName(m_App.Config.TempPath, Path.GetExtension(sItem));
								//copy file to file
								if (m_App.Config.DatabaseFileStorageEnabled)
									//get ASCII data with default decoding
									oBlob.DatabaseBlob.WriteDefaultToDisk(sFile);
								else
									Dorneno.EvdaBex.DornenoFSO.CopyFile(sItem, sFile);
								m_bDeleteFile = true;
							}
						}
						else //assume PDFMail file
						{
							sItem		= Dorneno.EvdaBex.DornenoGlobal.AssemblePath(m_App.Config.OutboxDirectory, Dorneno.EvdaBex.DornenoGlobal.StripIlligalDirChars(m_App.User.UserName) + "\\" + oItem.ItemKey);
							if(!string.IsNullOrEmpty(PreviewFileGuid))
							{
								// A preview GUID selects that preview's data file instead of the
								// default maildata0001.txt.
								sItem += "\\maildata_" + PreviewFileGuid + ".txt";
							}
							else
							{
								sItem += "\\maildata0001.txt";
							}
							// The display name is always maildata0001.eml, whichever data file was
							// chosen.
							m_sFilename	= "maildata0001.eml";
						}

						//return source if local
						if(sFile==string.Empty)
						{
							sFile		= sItem;
							m_bDeleteFile = false;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sFile;
		}

		/// <summary>
		/// Returns the raw bytes of the resolved file, or null when the file is missing or cannot
		/// be read.
		/// </summary>
		public byte[] GetEmlData()
		{
			try
			{	
				string sFile = GetEmlFile();
				byte[] bEmlData = GetDataFromFile(sFile);
				//yank the temp file
				if (m_bDeleteFile)
					TryDelete(sFile);
				return bEmlData;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return null;
		}

		private byte[] GetDataFromFile(string sFile)
		{
			try
			{	

				if(Dorneno.EvdaBex.DornenoGlobal.FileSystem.File.Exists(sFile))
				{
					byte[] data;
                    using (Stream stm_in = Dorneno.EvdaBex.DornenoGlobal.FileSystem.File.Open(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // Read the entire stream.
                        data = new byte[stm_in.Length];
                        int size = (int)stm_in.Length;
                        int index = 0;
                        while (size > 0)
                        {
                            int count = stm_in.Read(data, index, size);
                            if (count == 0) break;
                            index += count;
                            size -= count;
                        }
                        size = data.Length;
                    }

					return data;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return null;
		}


		public static void TryDelete(string sFile) 
		{
			try { if(File.Exists(sFile))File.Delete(sFile);} catch{}
		}

		/// <summary>
		/// Load file and parse into a message
		/// ONLY eml files (and msg) are processed, attachments are in this data
		/// </summary>
		/// <returns></returns>
		public IMessage LoadFromFile(string sEmlFile)
		{
			//read file and deserialize
			try
			{	
				// This flag also allows GetMessage to read from the cache later.
				m_bFileExists = Dorneno.EvdaBex.DornenoGlobal.FileSystem.File.Exists(sEmlFile);
				
				if(m_bFileExists)
				{
					IMessage oMessage = null;
					string	sFileName = Path.GetFileName(sEmlFile);

					//read file
                    if (sEmlFile.ToLower().EndsWith(".eml") || sEmlFile.EndsWith("maildata0001.txt")
                        || sEmlFile.EndsWith(".822") || sFileName.StartsWith("maildata_"))
                    {
						byte[]	bEmlData = GetDataFromFile(sEmlFile);
						if(bEmlData!=null && bEmlData.Length>0)
						{
							oMessage = new RFC822Message(bEmlData, 1);
						}
                    }
					else if(sEmlFile.ToLower().EndsWith(".msg"))
					{
						byte[] bMsgData;
						using (Stream stm_in = Dorneno.EvdaBex.DornenoGlobal.FileSystem.File.OpenRead(sEmlFile))
						{
							bMsgData = new byte[stm_in.Length];
							// Read the entire stream.
							stm_in.Read(bMsgData, 0, (int)stm_in.Length);
						}
						// The third argument is a fresh temp file name inside the configured temp
						// path.
						oMessage = new MsgMessage(bMsgData, true, EvtaDorFile.GetTempFileName(m_App.Config.TempPath));
					}
					
					// When the item key has ":N" parts, this walks down to the nested message;
					// with a bare key it returns the same message.
					oMessage = GetEmbeddedMessage(oMessage, m_sItemkey, 1);

					return oMessage;

				}

			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return null;
		}
		
		/// <summary>
		/// helper funciton to extract a sub message (embedded eml from a mail
		/// that was forwarded or *.eml attachment)
		/// need to set the itemkey to the parent, so make sure the reference is
		/// removed like:  "<item_key>:1:5:7" => item_key:1:5 and 7 is the index
		/// used in this function!
		/// Note: the top level never uses this parameter!
		/// </summary>
		/// <param name="sItemKey">the attachment message needed, like ...:1:2</param>
		/// <param name="iLevel">begin at zero, not to be set by callers</param>
		/// <returns>"<item_key>:1:5" prepended with a zero and that index should
		/// be used as the start value for this function!
		private IMessage GetEmbeddedMessage(IMessage msg, string sItemKey, int iLevel)
		{
			IMessage oNew = msg;
			try
			{
				//split embedding nr's
				string [] aLevels = sItemKey.Split(':');
				
				//are we there already?
				if(iLevel<aLevels.Length)
				{					
					//get index nr
					int iEmbedding = int.Parse(aLevels[iLevel]);
					
					//if embedding, find related message
					IMessage oMimeMessage = msg.GetEmbeddedMessage(iEmbedding);
					if( oMimeMessage != null)
					{
						// Create message of embedded type
						iLevel++;
						if(iLevel<aLevels.Length)
							oMimeMessage = GetEmbeddedMessage(oMimeMessage, sItemKey, iLevel);					

						//return this message
						oNew = oMimeMessage;

						//the outer msg is no longer needed
						if (msg is MsgMessage && !Object.ReferenceEquals(msg, oNew))
							((MsgMessage) msg).CloseMsg();
					}
				}

				//do not leave open file handles...
				if (oNew is MsgMessage)
					((MsgMessage) oNew).CloseMsg();
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
			return oNew;
		}

		/// <summary>
		/// make sure something is visible in the 
		/// </summary>
		/// <param name="sHtml"></param>
		/// <returns></returns>
        public static string CorrectMailHtml(string sHtml, string sItemKey, bool bNoBodyTag, bool bInlineImageAsDataURI = false, ArrayList lstAttachments = null)
		{
            try
            {
                if (sHtml != null && sHtml.Length > 0)
                {
                    HtmlDocument hdoc = HtmlDocument.Create(sHtml, true);

                    // report on sscript to possibly detect virus please!
                    if (hdoc.Nodes.RemoveScript())
                    {
                        Trace.WriteLine("Script detected in e-mail!", "WARNING");
                    }

                    //set all a tags to open in a new window, and correct ALL links using CID or file names
                    foreach (HtmlElement he in hdoc.Nodes.FindByName("IMG", true))
                    {
                        //get / create src attribute
                        try
                        {
                            HtmlAttribute ha = he.Attributes["src"];
                            if (ha != null)
                            {
                                string sSrc = ha.Value;
                                // A src without any ':' is treated as a bare content ID. Example:
                                // "image001.png" becomes "cid:image001.png".
                                if (sSrc.IndexOf(':') == -1) sSrc = "cid:" + sSrc; //some code left the cid: off
                                if (sSrc.ToLower().StartsWith("cid:"))
                                {
                                    //replace with: ShowAttachment.aspx?DOCNr=4567&CID=
                                    string sCid = sSrc.Substring(4);
                                    // In data URI mode an image with no matching attachment keeps
                                    // its cid: src unchanged.
                                    if (bInlineImageAsDataURI && lstAttachments != null)
                                    {
                                        Attachment attach_found = FindAttachmentUsingCID(lstAttachments, sCid);
                                        if (attach_found != null)
                                        {
                                            string strDataUri = Dorneno.EvdaBex.DornenoGlobal.GetImageDataURI(attach_found.FileName, attach_found.FileData);
                                            ha.Value = strDataUri;
                                        }
                                    }
                                    else
                                    {
                                        string url = @"ShowAttachment.aspx?I={0}&CID={1}";
                                        // The item key goes into the query string without URL
                                        // encoding.
                                        ha.Value = string.Format(url, sItemKey, sCid);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }

                    foreach (HtmlElement he in hdoc.Nodes.FindByName("A", true))
                    {
                        //get / create src attribute
                        try
                        {
                            HtmlAttribute ha = he.Attributes["target"];
                            if (ha == null)
                            {
                                ha = new HtmlAttribute("target", "_blank");
                                he.Attributes.Add(ha);
                            }
                            else
                                ha.Value = "_blank";
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }


                    // Falls back to the whole document when no body element exists.
                    if (bNoBodyTag)
                    {
                        HtmlNodeCollection col = hdoc.Nodes.FindByName("body", true);
                        if (col.Count > 0)
                        {
                            HtmlElement he_body = (HtmlElement)col[0];
                            StringBuilder sb = new StringBuilder();
                            foreach (HtmlNode hn in he_body.Nodes)
                            {
                                sb.Append(hn.HTML);
                            }
                            return sb.ToString();
                        }
                    }
                    return hdoc.HTML;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Matches by CID first, then by file name, both ignoring case; the first attachment that
        /// matches wins.
        /// </summary>
        private static Attachment FindAttachmentUsingCID(ArrayList lstAttachments, string sCID)
        {
            if (lstAttachments != null)
            {
                foreach (Attachment attachment in lstAttachments)
                {
                    if (attachment.CID != null && String.Compare(attachment.CID, sCID, true) == 0)
                        return attachment;
                    if (attachment.FileName != null && String.Compare(attachment.FileName, sCID, true) == 0)
                        return attachment;
                }
            }
            return null;
        }
    }
}
