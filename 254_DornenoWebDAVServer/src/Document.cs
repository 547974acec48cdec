namespace Dorneno.WebDAV.Server
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using GaltaNiaDocument = Dorneno.GaltaNias.OGaltaNiaDocument;

    /// <summary>
    /// Document (GaltaNia) WebDAV methods
    /// </summary>
    public class Document : GaltaNiaDocument, IWebDavItem
    {
        /// <summary>
        /// The WebDavServer used
        /// </summary>
        private Server m_Server;

        /// <summary>
        /// This method sets the Dorneno item to be a Document
        /// </summary>
        public Document(Server server) : this (string.Empty, null, server)
        {
        }

        /// <summary>
        /// This method sets the Dorneno item to be a Document
        /// </summary>
        public Document(string sItemKey, App app, Server server)
        {
            m_Server = server;
            Application = app;
            ItemKey = sItemKey;
        }

        #region Properties

        /// <summary>
        /// Returning this
        /// </summary>
        public GaltaNia BaseItem
        {
            get { return this; }
        }

        /// <summary>
        /// Readonly property returning the WebDAV server being used
        /// </summary>
        public Server WebDavServer
        {
            get { return m_Server; }
        }

        /// <summary>
        /// Populates the ArrayList with all properties.
        /// </summary>
        public ArrayList Properties
        {
            get
            {
                Property webDavProp = new Property();
                return webDavProp.Properties(ItemKey, Application);
            }
        }

        /// <summary>
        /// This method copies the webdav properties to/from
        /// the IWebDavItem.
        /// </summary>
        public void CopyProperties(IWebDavItem item)
        {
            m_Server.CopyProperties(ItemKey, item);
        }

        /// <summary>
        /// Populates the ArrayList with all locks.
        /// </summary>
        public ArrayList Locks
        {
            get
            {
                Lock davLock = new Lock();
                return davLock.Locks(ItemKey, Application);
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Returns the name of the Documentitem.
        /// </summary>
        public string Name()
        {
            string strName = string.Empty;

            // SMART-105338, SMART-100745
            strName = DornenoGlobal.ConvertNullToInt64(this.ItemDataRow["IT_SEQUENCE"]).ToString() + Server.ItemNameSeparator + DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);

            // Truncation happens before the illegal characters are stripped. Since stripping may
            // change the length, the final name is not guaranteed to stay within the limit.
            if (strName.Length > Server.MaxDocumentNameLength)
            {
                strName = strName.Substring(0, Server.MaxDocumentNameLength).TrimEnd();
            }
                  
            // This fallback cannot trigger in practice, because the sequence prefix is always at
            // least one character long.
            if (strName.Length == 0)
            {
                strName = "<" + DornenoGlobal.ConvertNullToInt64(this.ItemDataRow["IT_SEQUENCE"]).ToString() + ">";
            }

            return
                DornenoGlobal.StripIlligalDirChars(
                    strName, 
                    Server.InvalidCharPlaceholder, 
                    Server.ExtraDisallowedCharsForWebDAV, 
                    Application.Config.EnableUnicodeFilenames);
        }

        /// <summary>
        /// This method locks the Document item.
        /// </summary>
        public Lock DoLock(string sUserName, string sLockType, string sLockScope, string sDepth, long lTimeOut)
        { 
            return m_Server.DoLock(ItemKey, sUserName, sLockType, sLockScope, sDepth, lTimeOut, -1);
        }

        /// <summary>
        /// This method unlocks the Document item.
        /// </summary>
        public bool UnLock(string sToken)
        {
            return m_Server.Unlock(sToken);
        }

        /// <summary>
        /// This method adds a property to the document-WebDavItem.
        /// Stores the namespace in an additional column extprop3.
        /// </summary>
        public bool AddProperty(string sPrefix, string sName, string sValue, string sNameSpace)
        {
            return m_Server.AddProperty(ItemKey, sPrefix, sName, sValue, sNameSpace, Application);
        }

        /// <summary>
        /// Removes a WebDav property if the prefix matched with the NAMESPACE-value
        /// stored in the aux-field extprop3.
        /// </summary>
        public bool RemoveProperty(string sName, string sNameSpace)
        {
            return m_Server.RemoveProperty(ItemKey, sName, sNameSpace, Application);
        }

        /// <summary>
        /// Returns the blob item that belongs to this item.
        /// </summary>
        public IWebDavItem[] Children
        {
            get
            {
                ArrayList resultList = new ArrayList();

                try
                {
                    // A document without a key has no blob children, so an empty list is returned.
                    if (ItemKey.Length > 0)
                    {
                        SetItemFromParent("BLOB");
                        DataSet itemDataSet = ItemDataSet;

                        if (itemDataSet.Tables != null && itemDataSet.Tables.Count > 0)
                        {
                            string blobKey = string.Empty;
                            Blob newblob = null;

                            foreach(DataRow drChild in itemDataSet.Tables[0].Rows)
                            {
                                blobKey = DornenoGlobal.ConvertNullAndTrim(drChild["ITEM_KEY"]);
                                newblob = new Blob(blobKey, Application, m_Server);
                                resultList.Add(newblob);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                    throw;
                }

                return (IWebDavItem[])resultList.ToArray(typeof(IWebDavItem));
            }
        }

        /// <summary>
        ///  Creates a blob item that will belongs to this item.
        /// </summary>
        public IWebDavItem CreateChild(string sExtension, string sItemType)
        {
            IWebDavItem ret = null;

            try
            {
                // Only "BLOB" is handled; any other type returns null.
                if (string.Compare(sItemType, "BLOB") == 0)
                {
                    ret = new Blob(DornenoGlobal.DornenoGetUID(), Application, m_Server);
                    ret.BaseItem.NewItem(ItemKey, "BLOB");

                    // The blob's SUBJECT1 stores the file folder of the document's parent
                    // container, or an empty string if there is none.
                    string strParentCont = Application.Item.GetParentContFromKey(this.ItemKey, "DOCUMENT");

                    string strDocumentFolder = string.Empty;
                    
                    if (strParentCont.Length > 0)
                    {
                        strDocumentFolder = Application.Item.GetFileFolderNameForBook(strParentCont, false);
                    }

                    Blob blob = ret as Blob;
                    ret.BaseItem.ItemDataRow["SUBJECT1"] = strDocumentFolder;
                    // The file name comes from the blob's default naming for the given extension.
                    ret.BaseItem.ItemDataRow["SUBJECT2"] = blob.GetDefaultFileName(sExtension);
                    ret.BaseItem.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                ret = null;
            }
            
            return ret;
        }
        #endregion
    }
}
