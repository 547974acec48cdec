/*
 * Reads the configured mailboxes over IMAP, using either a server login or OAuth against Exchange
 * Online, and registers each new message as a DOCUMENT item with its body, attachments, an
 * optional copy and optional address links. ReceiveEmail drives the flow for each address and each
 * folder: it fetches messages above the cached last UID, picks a target by mailbox kind and sender
 * rights, then calls RegisterMessageData and SaveMessageBodyAndAttachments and collects UIDs to
 * delete. Duplicates are caught by the cached last UID and by an external ID built from the hashed
 * address and message ID and looked up in ITEM. Deny replies are limited through lists of message
 * IDs and sender addresses. On a database connection problem or an unexpected error, the folder's
 * last UID is rolled back so those messages are fetched again later.
 */
namespace Dorneno.IxviDex {
	using Dorneno.DornenoApp;
	using Dorneno.DornenoApp.Email;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;
	using Dorneno.GaltaNias;
	using Decos.IxviDex;
	using Dorneno.DornenoNetwork;
	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.IO;
	using System.Text;
	using System.Threading;
	using System.Xml;


  public class Reception {
    private App m_App;
    /// <summary>
    /// m_sMSGID holds message IDs that already got a deny reply; it is loaded from and saved to the
    /// SENTDENYMSGIDS memo. m_sEmails lives only as long as this instance, so each sender gets at
    /// most one deny reply per Reception object.
    /// </summary>
    private ArrayList m_sMSGID, m_sEmails;
    /// <summary>
    /// Filled by ReceiveEmail and never cleared here, so it grows across repeated calls on the same
    /// instance.
    /// </summary>
    public ArrayList SkippedNoRightsMessages;
    public ArrayList SkippedAlreadyRegisteredMessages;
    /// <summary>
    /// Keeps the "Server name is empty" trace from repeating: it is set at the first address
    /// without a server and reset by the next address that has one.
    /// </summary>
    private bool m_bNoServer;
    /// <summary>
    /// Read once per instance. When true, a message whose UID is at or below the cached last UID is
    /// still processed if its external ID is not found in the database.
    /// </summary>
    private bool m_bCheckMsgInDb = DornenoGlobal.ConvertNullToBool(IxviDexSettings.GetRegSetting("CheckMsgInDb", null));
        
    /// <summary>
    /// Blocks until the database connection is valid, with no upper limit on retries, and then
    /// loads the message IDs that already got deny replies.
    /// </summary>
    public Reception(App app) {
      m_App = app;
      int iCount = 0;
      while (!app.DataConn.ValidConnection()) { 
			iCount++;
			int i = 0; 
				int j = 19;
				Trace.WriteLine(string.Format("No valid database connection while initializing mail receiver, We'll try again in {0} seconds, count {1}", j, iCount), "WARNING");
				// Nineteen one-second sleeps give a 19-second wait between connection checks.
				for (i = 0; i < j; i++) { 
					Thread.Sleep(1000);
				}
			}
      m_sEmails = new ArrayList();
      m_sMSGID = new ArrayList();
      XmlDocument xmlDoc = new XmlDocument();
      string sXML = app.Config.GetGlobalMemo("SENTDENYMSGIDS",false);
      // An empty memo is read as an empty root, so a first run starts with no recorded IDs.
      if (sXML.Length == 0) sXML = "<root/>";
      xmlDoc.LoadXml(sXML);
      foreach(XmlNode xnMsg in xmlDoc.DocumentElement.ChildNodes) {
        // Each child element is expected to carry an ID attribute, since GetNamedItem returns null
        // when it is absent.
        m_sMSGID.Add(xnMsg.Attributes.GetNamedItem("ID").Value);
      }
      SkippedNoRightsMessages = new ArrayList();
      SkippedAlreadyRegisteredMessages = new ArrayList();
    }

    /// <summary>
    /// Rewrites the whole memo as a root holding one message element per ID, the same shape the
    /// constructor reads. ReceiveEmail does not call this, so IDs recorded during reception persist
    /// only when a caller invokes it.
    /// </summary>
    public void SaveDenyMessageIDs() {
      XmlDocument doc = new XmlDocument(); 
      doc.LoadXml("<root/>");
      foreach(string sMSGID in m_sMSGID) {
        XmlNode msg = doc.CreateElement("message");
        XmlAttribute id = doc.CreateAttribute("ID");
        id.Value = sMSGID;
        msg.Attributes.Append(id);
        doc.DocumentElement.AppendChild(msg);
      }
      m_App.Config.SetGlobalMemo("SENTDENYMSGIDS",doc.OuterXml,false);
    }

    /// <summary>
    /// Tests and records in one step: the first call for an address returns false and every later
    /// call returns true. Matching uses ArrayList.Contains, so it is case-sensitive.
    /// </summary>
    public bool SentDenyMessageToAddress(string sEmailAddress) {
      if (m_sEmails.Contains(sEmailAddress)) return true;
      m_sEmails.Add(sEmailAddress);
      return false;
    }

    public bool SentDenyMessageForID(string sMSGID) {
      if (m_sMSGID.Contains(sMSGID)) return true;
      m_sMSGID.Add(sMSGID);
      return false;
    }

    /// <summary>
    /// Only addresses that register in a container or are Dorneno mailboxes count. The loop stops
    /// at the first such address that has reception configured. Example: A (container, not
    /// configured) sets false, then B (Dorneno mailbox, configured) sets true and ends the loop.
    /// </summary>
    public bool ShouldReceiveEmails {
      get {
        bool bShould = false;
        foreach(EmailAddress ea in m_App.Email.EmailAddresses) {
          if (ea.RegisterInContainer || ea.IsDornenoMailbox) {
            bShould = ea.ReceptionConfigured;
            if (bShould) break;
          }
        }
        return bShould;
      }
    }

    public void ReceiveEmail() {
      // Holds the UIDs to delete for one folder at a time. It is reused and cleared at the start
      // of each fetched folder.
      ArrayList alUIDDeleteList = new ArrayList();
      // Socket debugging is switched on only while the configuration is profiling.
      DornenoNetwork.Core.DebugSocket = m_App.Config.IsProfiling;
      Trace.WriteLine("E-mail Reception Started");
      foreach(EmailAddress ea in m_App.Email.EmailAddresses) {
        // Apart from container-registered addresses, only the mailbox with this item key is read,
        // even though other Dorneno mailboxes count in ShouldReceiveEmails.
        if (ea.RegisterInContainer || ea.ItemKey == "EMAIL_.DORNENO") {
          IClient client = null;
          // OAuth is used only for Exchange Online addresses that are not Dorneno mailboxes, and
          // only when the tenant settings exist and reading through Exchange Online is enabled.
          // Every other address uses a plain IMAP login with the decrypted stored password.
          if (ea.IsExchangeOnline && !ea.IsDornenoMailbox && m_App.Config.ExchangeOnlineSettingsAvailable && m_App.Config.UseExchangeOnlineForReadingMail) {
            // Use IMAP via OAuth 2.0 client credentials
            try {
              // The client is built from the tenant, application ID and secret alone. The mailbox
              // it reads is chosen afterwards by Login with the address's login name.
              client = new ClientImapOAuth(m_App.Config.ExchangeOnlineAzureTenantID, m_App.Config.ExchangeOnlineApplicationID, m_App.Config.ExchangeOnlineApplicationSecret);
              bool bConnected = false;
              if (string.IsNullOrEmpty(ea.Login)) {
                Trace.WriteLine("Exchange Online: No login specified for " + ea.ItemKey);
              } else if (!((ClientImapOAuth)client).Login(ea.Login)) {
                Trace.WriteLine("Exchange Online: Failed to login to " + ea.Login);
              } else {
                bConnected = true;
              }
              // A missing login or a failed login closes the connection and clears the client, so
              // this address is skipped.
              if (!bConnected) {
                client.EndConnection();
                client = null;
              }
            } catch(Exception ex) {
              Trace.Write(ex);
            }
          } else {
            // An address with an empty server name leaves the client null and is skipped. Only the
            // first of a run of such addresses is traced.
            if (!m_bNoServer && ea.Server.Length == 0)  {
              Trace.WriteLine("Server name is empty");
              m_bNoServer = true;
            } else if (ea.Server.Length > 0) {
              m_bNoServer = false;
              // The same configured IMAP port is used for every address.
              client = new Client(ea.Server, ea.Login, DornenoGlobal.DornenoDecrypt2(ea.Password), Client.ServerTypeEnum.IMAP, m_App.Config.IMAPPort);
            }
          }
          if (client != null) {
            Trace.WriteLine("Receiving e-mail messages for " + ea.Address);
            try {
            string[] folders = client.GetFolders();
            if (folders != null) {
              for (int iCounter = 0; iCounter < folders.Length; iCounter++) {
                // Newly seen folders are added to the address first, and FetchFolder then decides
                // whether they are read.
                if (!ea.HasFolder(folders[iCounter])) {
                  ea.AddFolder(folders[iCounter]);
                }
                if (ea.FetchFolder(folders[iCounter])) {
                  int iLastUID = ea.GetLastUID(folders[iCounter]);
                  int iOldLastUID = -1;
                  alUIDDeleteList.Clear();
                  Trace.WriteLine("Fetching e-mail from folder " + ea.Address + "/" + folders[iCounter] + ", cached last UID:" + iLastUID);
                  // FetchMessages returns the new highest UID, or -1 on error. The maximum message
                  // age comes from the Exchange Online settings but is passed for every client
                  // type.
                  int iNewLastUID = client.FetchMessages(folders[iCounter], iLastUID, m_App.Config.ExchangeOnlineMaxMessageAgeInDays);
                  if (iNewLastUID != -1) {
                    // The new high-water mark is stored before any message is processed. The
                    // previous value returned here is kept in iOldLastUID so the error paths can
                    // restore it.
                    iOldLastUID = ea.SetLastUID(folders[iCounter], iNewLastUID);
                    try {
                      // One document object and one blob object serve every message in the folder,
                      // and NewItem prepares them afresh for each registration.
                      GaltaNia di = new OGaltaNiaDocument();
                      IGaltaNiaBlob b = GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                      di.Application = m_App;
                      b.Application = m_App;
                      Message msg = client.FetchNextMessage();
                      // An invalid message ends the loop for this folder, and the stored UID stays
                      // at iNewLastUID.
                      if (msg != null && !msg.IsValid) {
                        if (msg.UID <= iNewLastUID) ea.SetLastUID(folders[iCounter],iNewLastUID);
                        msg = null;
                      }

                      while (msg != null) {
                        // Example: with a cached last UID of 120, a message with UID 118 counts as
                        // a duplicate and is skipped. It is processed only if CheckMsgInDb is on
                        // and its external ID is not in the database.
                        bool bDuplicate = msg.UID <= iLastUID;
                        if (bDuplicate) {
                          if (m_bCheckMsgInDb && !this.ExistsInDatabase(ea.Address, msg.MessageID)) {
                            bDuplicate = false;
                            Trace.WriteLine("Mssage with duplicate UID: " + msg.UID.ToString() + ", last UID: " + iLastUID.ToString() + " is processed because it doesn't exist in the database.");                            
                          } else {
                            Trace.WriteLine("Tried skipping message with duplicate UID: " + msg.UID.ToString() + ", last UID: " + iLastUID.ToString());
                            msg.RemoveTempFiles();
                          }
                        }
                        if (!bDuplicate) {
                          try {
                            bool bSkip = false;
                            // A second database check runs even for new UIDs. An already
                            // registered message is listed as skipped and can still be queued for
                            // deletion.
                            if (!this.ExistsInDatabase(ea.Address, msg.MessageID)) {
                              Trace.WriteLine("Registering message " + ea.Address + "/" + msg.MessageID + ", UID: " + msg.UID.ToString());
                              bool bCopy = false;
                              // Dorneno mailbox: the sender must be allowed to register through
                              // Dorneno, and the document then goes into a book created for the
                              // sender's address.
                              if (ea.IsDornenoMailbox) { // registration through dorneno - convert destination
                                Trace.WriteLine("Address is Dorneno Mailbox");
                                if (m_App.Email.RegisterThruDorneno(msg.From.EmailAddress)) {
                                  string sBook = m_App.Email.CreateEmailBook(msg.From.EmailAddress);
                                  di.NewItem(sBook, "DOCUMENT");
                                } else {
                                  bSkip = true;
                                  SkippedNoRightsMessages.Add(msg);
                                  // Through short-circuiting, a new message ID is recorded first,
                                  // and only then is the sender checked and recorded. A repeated
                                  // ID sends nothing and leaves the sender unrecorded, so the
                                  // reply goes out only when both the ID and the sender are new.
                                  if (!SentDenyMessageForID(msg.MessageID) && !SentDenyMessageToAddress(msg.From.EmailAddress)) {
                                    OutgoingMessage outm = new OutgoingMessage(m_App);
                                    outm.SendDenyMessage(msg.From.EmailAddress, msg);
                                  }
                                }
                              } else { // other mail addresses used
                                Trace.WriteLine("Address is not Dorneno Mailbox");
                                if (ea.IsSenderAllowed(msg.From.EmailAddress)) {
                                  // File share mode stores only attachments and registers no item.
                                  // The UID is queued for deletion straight away.
                                  if (ea.SaveInFileShare) {
                                    Trace.WriteLine("Saving attachments in fileshare " + ea.FileSharePath);
                                    SaveAttachmentsInFileShare(msg, ea.FileSharePath);
                                    bSkip = true;
                                    alUIDDeleteList.Add(msg.UID);
                                  } else if (ea.DefaultContainer) {
                                    Trace.WriteLine("Using default container");
                                    // The default container is a book per address and folder, with
                                    // backslashes in the folder path turned into slashes.
                                    string sBook = m_App.Email.CreateEmailBook(ea.Address, folders[iCounter].Replace(@"\", "/"));
                                    di.NewItem(sBook, "DOCUMENT");
                                  } else {
                                    Trace.WriteLine("Using " + ea.Container + " as container");
                                    di.NewItem(ea.Container, "DOCUMENT");
                                    // Only messages filed into an explicit container get a copy in
                                    // CopyContainer; default containers and Dorneno mailboxes
                                    // never do.
                                    bCopy = true;
                                  }
                                } else {
                                  bSkip = true;
                                  // These replies are not limited by the deny lists. Each rejected
                                  // message triggers one when NotifyNotRegistered is set.
                                  if (ea.NotifyNotRegistered) {
                                    OutgoingMessage outm = new OutgoingMessage(m_App);
                                    outm.SendDenyMessage(msg.From.EmailAddress, msg);
                                  }
                                }
                              }
                              if (bSkip) {
                                Trace.WriteLine("Not registered: " + ea.Address + "/" + msg.MessageID + ", UID: " + msg.UID.ToString());
                              } else if (!RegisterMessageData(msg, di, ea, folders[iCounter])) {
                                Trace.WriteLine("Not registered: " + ea.Address + "/" + msg.MessageID + ", UID: " + msg.UID.ToString());
                              } else {
                                OGaltaNiaDocument diCopy = null;
                                if (bCopy) diCopy = SaveMessageCopy(di, ea);
                                SaveMessageBodyAndAttachments(ea, di, b, msg, diCopy);
                                // A message is queued for deletion only after it has been
                                // registered and its content saved.
                                if (ea.DeleteEmails) alUIDDeleteList.Add(msg.UID);
                              }
                            } else {
                              SkippedAlreadyRegisteredMessages.Add(msg);
                              Trace.WriteLine("Skipping registration of message " + ea.Address + "/" + msg.MessageID + ", UID: " + msg.UID.ToString() + " (already registered)");
                              if (ea.DeleteEmails) alUIDDeleteList.Add(msg.UID);
                            }
                          } catch (Exception ex) {
                            Trace.WriteLine(ex);
                          }
                          // Temporary files are removed after every message, including one whose
                          // processing threw.
                          msg.RemoveTempFiles();
                          // On a connection problem the folder's last UID goes back to its value
                          // before this fetch. The run then returns at once, skipping the pending
                          // deletes and the folder commits for the rest of the run.
                          if (m_App.DataConn.ConnectionProblem) {                          
                            Trace.WriteLine("Database connection problem detected in Reception.ReceiveEmail [1]");
                            Trace.WriteLine(string.Format("Resetting last UID for {0} from {1} to {2}.", folders[iCounter], iNewLastUID, iOldLastUID));
                            ea.SetLastUID(folders[iCounter], iOldLastUID);
                            client.EndConnection();
                            return;
                          }
                        }
                        msg = client.FetchNextMessage();
                        if (msg != null && !msg.IsValid)  {
                          if (msg.UID <= iNewLastUID) ea.SetLastUID(folders[iCounter],iNewLastUID);
                          msg = null;
                        }
                      }
                      if (ea.DeleteEmails) {
                        Trace.WriteLine("Deleting mails..");
                        // The list is cleared at the start of each folder, so it only holds UIDs
                        // of this folder.
                        // Messages sent to the file share are listed even when DeleteEmails is
                        // off.
                        client.DeleteMessages((int[])alUIDDeleteList.ToArray(typeof(int))); // delete messages which can be removed;
                        Trace.WriteLine("Done deleting mails");
                      }                      
                    } catch (Exception ex) {
                      Trace.Write(ex);
                      Trace.WriteLine(string.Format("Unexpected error. Resetting last UID for {0} from {1} to {2}.", folders[iCounter], iNewLastUID, iOldLastUID));
                      ea.SetLastUID(folders[iCounter], iOldLastUID);
                      if (m_App.DataConn.ConnectionProblem) {                          
                        Trace.WriteLine("Database connection problem detected in Reception.ReceiveEmail [2]");
                      }
                      client.EndConnection();
                      return;
                    }
                  } else {
                    // Only this folder is skipped despite the wording, and the loop goes on with
                    // the next folder.
                    Trace.WriteLine("Error fetching messages, so skipping e-mail reception for this e-mail address");
                  }
                }
              }
              // Folder state for an address is committed only after all its folders were handled
              // without an early return.
              m_App.Email.CommitFolders(ea);
              Trace.WriteLine("Done receiving e-mail messages for " + ea.Address);
            } else {
              Trace.WriteLine("No folders available for " + ea.Address + " (probably authentication problem)");
            }
            } catch {
              client.EndConnection();
              throw;
            }
            client.EndConnection();
          }
        }
      }
      m_App.Email.CommitFolders();
      Trace.WriteLine("E-mail Reception Ended");
    }

    /// <summary>
    /// When EmailSaveReceivedMessagesAsEml is off, the memo is taken from the text body, or from
    /// the HTML turned into text when the text body is blank, and the HTML and attachments are
    /// stored as separate blobs. When it is on, the raw message file is stored as a single .EML
    /// blob on the item and on the copy, and no memo is set. Address links are applied in both
    /// modes.
    /// </summary>
    public static void SaveMessageBodyAndAttachments(EmailAddress eaAddr, GaltaNia di, IGaltaNiaBlob b, Message msg, OGaltaNiaDocument di2) {
      if (!di.Application.Config.EmailSaveReceivedMessagesAsEml) { // save received emails as html/txt/attachments            
        if (msg.TextMessage.Trim().Length == 0) {
          di.Memo = DornenoGlobal.HTMLToText(msg.HtmlMessage, false);
        } else {
          di.Memo = msg.TextMessage;
        }
        SaveSeparateAttachments(msg, di, di2, eaAddr, b);
      } else {          
        SaveFile(di.ItemKey, b, msg.MsgFile, ".EML");
        if (di2 != null) SaveFile(di2.ItemKey, b, msg.MsgFile, ".EML");
      }
      LinkAddressItem(msg, di, di2);
    }


    /// <summary>
    /// Does nothing when any argument is empty, and traces rather than throws on failure. An
    /// extension without a dot gets one, so "htm" becomes ".htm". The stored name comes from
    /// GetNewFileNameForItem, or from the source file's own name when that returns nothing.
    /// </summary>
    private static void SaveFile(string sDocumentItemKey, IGaltaNiaBlob diBlob, string sFile, string sExtension) {
      try {
        if (!string.IsNullOrEmpty(sDocumentItemKey) && diBlob != null && !string.IsNullOrEmpty(sFile) && !string.IsNullOrEmpty(sExtension)) {
          if (!sExtension.StartsWith(".")) sExtension = "." + sExtension;
          diBlob.NewItem(sDocumentItemKey, "BLOB");
          string file = diBlob.GetNewFileNameForItem(sExtension); 
          if (string.IsNullOrEmpty(file)) file = Path.GetFileName(sFile);
          diBlob.StoreFile(sDocumentItemKey, sFile, file);
          diBlob.Commit();
        }
      } catch(Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Both parts are upper-cased before hashing, so case differences in the address or message ID
    /// give the same ID. RegisterMessageData and ExistsInDatabase must both build it this way for
    /// the duplicate lookup to match.
    /// </summary>
    private static string EmailExtId(string sAddress, string sMessageID) {
      return (Encryption.MD5(sAddress.ToUpper()) + Encryption.MD5(sMessageID.ToUpper())).ToUpper();
    }

    /// <summary>
    /// Fills the item row and commits it. It returns false after tracing any exception. IT_EXTID is
    /// written only when that column exists, and the database duplicate check depends on that
    /// value.
    /// </summary>
    public static bool RegisterMessageData(Message msg, GaltaNia di, EmailAddress eaAddr, string sFolder) {
      try {
        Trace.WriteLine(">> RegisterMessageData");
        if (di.Application.Config.ExternalIdColumnExists) {
          di.ItemDataRow["IT_EXTID"] = EmailExtId(eaAddr.Address, msg.MessageID);
        }
        if (sFolder.Length > 0) {
          di.ItemDataRow["URL"] = eaAddr.Address + "/" + sFolder;
        } else {
          di.ItemDataRow["URL"] = eaAddr.Address;
        }
        di.ItemDataRow["ITEMPROFILE_KEY2"] = "EMAIL";
        di.ItemDataRow["EMAIL1"] = msg.From.ToString();
        di.ItemDataRow["ITEM_CREATED_BY"] = "IXVIDEX";
        di.ItemDataRow["EMAIL2"] = ConcatAddresses(msg.To);
        di.ItemDataRow["EMAIL3"] = ConcatAddresses(msg.Cc);
        di.ItemDataRow["DOCUMENT_DATE"] = msg.MessageDate;
        di.ItemDataRow["SUBJECT1"] = msg.Subject;
        Trace.WriteLine("<< RegisterMessageData");
        di.Commit();
        return true;
      } catch(Exception ex) {
        Trace.WriteLine(ex);
      }
      return false;
    }

    /// <summary>
    /// Creates an item in CopyContainer, copies every column of the registered item into it, and
    /// links it back to the original as DOCCOPY. It returns null when no CopyContainer is set or
    /// when anything throws, and then only the original receives body and attachments.
    /// </summary>
    private OGaltaNiaDocument SaveMessageCopy(GaltaNia di, EmailAddress eaAddr) {
      try {
        if (eaAddr.CopyContainer.Length > 0) {
          object[] vaRow = di.ItemDataRow.ItemArray;
          OGaltaNiaDocument diCopy = new OGaltaNiaDocument();
          diCopy.Application = this.m_App;
          diCopy.NewItem(eaAddr.CopyContainer, "DOCUMENT");
          // These five identity and position values must be read from the new item before its row
          // is overwritten, so the copy keeps its own key, sequence, timestamps and parent.
          object oSequence = diCopy.ItemDataRow["IT_SEQUENCE"];
          object oItemKey = diCopy.ItemDataRow["ITEM_KEY"];
          object oCreated = diCopy.ItemDataRow["ITEM_CREATED"];
          object oTimestamp = diCopy.ItemDataRow["ITEM_TIMESTAMP"];
          object oParentKey = diCopy.ItemDataRow["IT_PARENT_KEY"];
          diCopy.ItemDataRow.ItemArray = vaRow;
          diCopy.ItemDataRow["IT_SEQUENCE"] = oSequence;
          diCopy.ItemDataRow["ITEM_KEY"] = oItemKey;
          diCopy.ItemDataRow["ITEM_CREATED"] = oCreated;
          diCopy.ItemDataRow["ITEM_TIMESTAMP"] = oTimestamp;
          diCopy.ItemDataRow["IT_PARENT_KEY"] = oParentKey;
          diCopy.Memo = di.Memo;
          diCopy.LinkItemByKey(di.ItemKey,"DOCCOPY",true);
          diCopy.Commit();
					return diCopy;
        }
      } catch(Exception ex) {
        Trace.WriteLine(ex);
      }
			return null;
    }

    /// <summary>
    /// The HTML body and the attachments are wrapped in separate try blocks, so a failed HTML body
    /// or a failed attachment does not stop the rest from being stored.
    /// </summary>
    private static void SaveSeparateAttachments(Message msg, GaltaNia di, GaltaNia di2, EmailAddress eaAddr, IGaltaNiaBlob b) {
      try {
        try {
          if (msg.HtmlMessage.Length > 0) {
            string file = EvtaDorFile.GetTempFileName(di.Application.Config.TempPath);
            // The HTML body is written as UTF-8, so all characters survive in the stored .htm file.
            using (StreamWriter sw = new StreamWriter(file, false, Encoding.UTF8)) {
              sw.Write(msg.HtmlMessage);
            }
            // The restriction is lifted only for storing the .htm body. SaveFile catches its own
            // errors, so the reset below is always reached.
            b.AllowAllFileExtensions = true;
            SaveFile(di.ItemKey, b, file, ".htm");
            if(di2 != null) SaveFile(di2.ItemKey, b, file, ".htm");
            b.AllowAllFileExtensions = false;
            // The temporary HTML file is deleted only after both items have stored their copy of
            // it.
            DornenoFSO.DeleteFile(file);
          }
        } catch(Exception ex) {
          Trace.Write(ex);
        }
        // Commits the document, including the memo the caller set, before any attachments are
        // added.
        di.Commit();
        foreach (Attachment a in msg.Attachments) {
          try {
            Trace.WriteLine(string.Format("Saving attachment {0} for {1} in item {2}", a.FileName, msg.Subject, di.ItemKey));
            b.NewItem(di.ItemKey, "BLOB", string.Empty, a.LocalFile, a.FileName);
            b.Commit();
            if(di2 != null) {
              Trace.WriteLine(string.Format("Saving attachment {0} for {1} in item {2}", a.FileName, msg.Subject, di2.ItemKey));
              b.NewItem(di2.ItemKey, "BLOB", string.Empty, a.LocalFile, a.FileName);
              b.Commit();
            }
          } catch(Exception ex) {
            Trace.Write(ex);
          }
        }
      } catch(Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Runs only when global variable LINKEMAILADDRESS is "1". If the sender matches an address,
    /// the items are linked as ADDRESSDOC1, plus CONTACTDOC1 when a contact also matches. Without
    /// an address, a contact is linked as CONTACTDOC2 only when AllowMultiConBook is set. The copy
    /// gets the same links, and link fields are copied after each link.
    /// </summary>
    private static void LinkAddressItem(Message msg, GaltaNia di, GaltaNia di2) {
      try {
        if (di.Application.Config.GetGlobalVar("LINKEMAILADDRESS","0") == "1") {
          string sAddressKey = "", sContactKey = "";
          di.Application.Email.FindAddressFromEmail(msg.From.EmailAddress, ref sAddressKey, ref sContactKey);
          if (sAddressKey.Length > 0) {
            di.LinkItemByKey(sAddressKey, "ADDRESSDOC1", true);
            di.CopyLinkFields(sAddressKey);
            if(di2 != null) {
              di2.LinkItemByKey(sAddressKey, "ADDRESSDOC1", true);
              di2.CopyLinkFields(sAddressKey);
            }
            if (sContactKey.Length > 0) {
              di.LinkItemByKey(sContactKey, "CONTACTDOC1", true);
              di.CopyLinkFields(sContactKey);
              if(di2 != null) {
                di2.LinkItemByKey(sContactKey, "CONTACTDOC1", true);
                di2.CopyLinkFields(sContactKey);
              }
            }
          } else {
            if (sContactKey.Length > 0 && di.Application.Config.AllowMultiConBook) {
              di.LinkItemByKey(sContactKey, "CONTACTDOC2", true);
              di.CopyLinkFields(sContactKey);
              if(di2 != null) {
                di2.LinkItemByKey(sContactKey, "CONTACTDOC2", true);
                di2.CopyLinkFields(sContactKey);
              }
            }
          }
        }
      } catch(Exception ex) {
        Trace.WriteLine(ex);
      }
    }

		/// <summary>
		/// Joins addresses with ";" and stops before the result would reach 250 characters.
		/// Example: addresses of 120 and 140 characters give 120+1+140=261, so only the first
		/// address is kept. A first address of 250 characters or more gives an empty string, and
		/// every address after the cut is dropped.
		/// </summary>
		private static string ConcatAddresses(ArrayList alAddresses) {
			try  {
				string sRet = string.Empty, sNew = string.Empty;
				foreach(Address addr in alAddresses) {
					if (sRet.Length == 0)	{
						sNew = sRet + addr.ToString();
					} else {
						sNew = sRet + ";" + addr.ToString();
					}
					if (sNew.Length >= 250) {
						break;
					}
					if (sRet.Length == 0)	{
						sRet = addr.ToString();
					} else {
						sRet = sNew;
					}
				}
				return sRet;
			} catch(Exception ex) {
				Trace.WriteLine(ex);
			}
			return string.Empty;
		}

    /// <summary>
    /// Creates the folder when it is missing. Non-XML attachments are copied first and overwrite
    /// files of the same name, and a DOCX or DOTX file is removed again once it has been registered
    /// as a content-control document. XML attachments are copied last, to a path chosen by
    /// CorrectTargetFile. A failure on one attachment is traced and the rest go on.
    /// </summary>
    private void SaveAttachmentsInFileShare(Message msg, string sFileSharePath) {
      try {
        ArrayList alAttached = new ArrayList();
        if (!DornenoFSO.DirectoryExists(sFileSharePath)) DornenoFSO.CreateDirectory(sFileSharePath);
        Trace.WriteLine("Number of attachments: " + msg.Attachments.Count.ToString());
        string sTargetFile, sExt = string.Empty;
        foreach (Attachment a in msg.Attachments) {
          try {
            Trace.WriteLine(a.FileName);
            sExt = Path.GetExtension(a.FileName);
            if(string.Compare(sExt, ".XML", true) == 0) {
              // add the attachment to the attachment list
              alAttached.Add(a);
            } else {
              bool bSave = true;
              sTargetFile = DornenoGlobal.AssemblePath(sFileSharePath, AttachmentFileName(a));
              DornenoFSO.CopyFile(a.LocalFile, sTargetFile, true);
              // The pipe-delimited list with the upper-cased extension gives a case-insensitive
              // exact match: ".docx" becomes "|.DOCX|" and is found, while ".DOC" cannot match
              // inside "|.DOCX|".
              if ("|.DOTX|.DOCX|".IndexOf("|" + sExt.ToUpper() + "|") >= 0) {
                // process content control docs
                bSave = !this.ProcessContentTemplateFile(sTargetFile);
              }
              if(!bSave) DornenoFSO.DeleteFile(sTargetFile);
            }
          } catch(Exception ex) {
            Trace.WriteLine(ex);
          }
        }
        if(alAttached.Count > 0) {
          // process attachments of attachments
          for(int i = 0; i < alAttached.Count; i++) {
            try {
              Attachment a = (Attachment)alAttached[i];
              Trace.WriteLine(a.FileName);
              sTargetFile = DornenoGlobal.CorrectTargetFile(sFileSharePath, AttachmentFileName(a), false);
              Trace.WriteLine("Target file: " + sTargetFile);
              DornenoFSO.CopyFile(a.LocalFile, sTargetFile, true);
            } catch(Exception ex) {
              Trace.WriteLine(ex);
            }
          }
        }
      } catch(Exception ex) {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Keeps only the last path segment, so sub\a.pdf becomes a.pdf, and treats a null name as
    /// empty. It throws IOException for names that are empty or made only of dots and spaces, such
    /// as "..", and the callers catch this per attachment.
    /// </summary>
    private static string AttachmentFileName(Attachment a) {
      string sName = Path.GetFileName(a.FileName ?? string.Empty);
      if (string.IsNullOrEmpty(sName) || sName.Trim('.', ' ').Length == 0) {
        throw new IOException("Invalid attachment file name: " + a.FileName);
      }
      return sName;
    }

		/// <summary>
		/// Reads the file's CONTAINER_ITEM_KEY property. When that names an existing CONTAINER
		/// item, a new item of the container's ItemType2 is created under it and the file is
		/// attached as a blob. The blob's key is written back into the stored file as BLOB_ITEM_KEY
		/// before the parent item is updated from the content controls. It returns true only when
		/// every step succeeds, so on failure the caller keeps the file in the share.
		/// </summary>
		private bool ProcessContentTemplateFile(string sFile) {
			bool b = false;
			try {
        string sKey = DornenoGlobal.GetCustomProperty(sFile, "CONTAINER_ITEM_KEY");
        Trace.WriteLine("CONTAINER_ITEM_KEY : " + sKey + " found for attachment " + sFile);
        if (sKey.Length > 0) {
          IGaltaNiaContainer diCon = new OGaltaNiaContainer(sKey, this.m_App);
          if (diCon.Exists && string.Compare(diCon.ItemType, "CONTAINER", true) == 0) {
            Trace.WriteLine("CONTAINER EXISTS");
            IGaltaNia di = GaltaNia.GetIGaltaNiaFromType(diCon.ItemType2);
            di.Application = this.m_App;
            if (di != null && di.NewItem(sKey, diCon.ItemType2)) {
              di.Commit();
              IGaltaNiaBlob blob = GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
              blob.Application = this.m_App;
              blob.NewItem(di.ItemKey, "BLOB", string.Empty, sFile);
              // update custom property value with item key of created temp blob item
              Trace.WriteLine("NEW BLOB " + blob.ItemKey + " CREATED " + blob.ItemKey + " in new registration " + di.ItemKey);
              DornenoGlobal.SetCustomProperty(blob.FileName, "BLOB_ITEM_KEY", blob.ItemKey);
              // update parent item of content control doc before it is copied to the content library
              blob.UpdateParentItemFromContentControl(blob.FileName);
              blob.Commit();
              Trace.WriteLine("Attached content control document is registered");
              b = true;
            }
          }
        }
      } catch(Exception ex) {
        Trace.WriteLine(ex);
      }
			return b;
		}

    /// <summary>
    /// True when the lookup returns any item key.
    /// </summary>
    private bool ExistsInDatabase(string sAddress, string sMsgId) {
      return !string.IsNullOrEmpty(Reception.ExistsInDatabase(m_App, sAddress, sMsgId));
    }
    
    /// <summary>
    /// Returns the key of the first email DOCUMENT with the same external ID. Without the IT_EXTID
    /// column it returns an empty string, so every message counts as new and duplicates are caught
    /// only by UID.
    /// </summary>
    public static string ExistsInDatabase(App app, string sAddress, string sMsgId) {
      if (app.Config.ExternalIdColumnExists) {
        string sExtID = Reception.EmailExtId(sAddress, sMsgId);
        string sSql = "SELECT ITEM_KEY FROM ITEM WHERE IT_EXTID=" + app.DataConn.SqlEncode(sExtID) + " AND ITEMTYPE_KEY='DOCUMENT' AND ITEMPROFILE_KEY2='EMAIL'";
        return app.DataConn.SqlFirstString(sSql, Dorneno.DornenoApp.Db.Index.NONSECURE_INSERT);
      }
      return string.Empty;
    }
  }
}
