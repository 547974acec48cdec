namespace Dorneno.WebDAV.Server
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;

    /// <summary>
    /// Container WebDAV (Dorneno Item) methods
    /// </summary>
    public class Container : GaltaNiaContainer, IWebDavItem
    {
        /// <summary>
        /// The WebDavServer used
        /// </summary>
        private Server m_Server;

        /// <summary>
        /// This method sets the Dorneno item to be a Container
        /// </summary>
        public Container(Server server) : this (string.Empty, null, server)
        {
        }

        /// <summary>
        /// This method sets the Dorneno item to be a Container
        /// </summary>
        public Container(string sItemKey, App app, Server server)
        {
            m_Server = server;

            Application = app;
            ItemKey = sItemKey;
        }

        #region Properties

        /// <summary>
        /// Returning this
        /// The WebDavItem is a concrete Dorneno item so just return this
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
        /// Returns the name of the Containeritem.
        /// </summary>
        public string Name()
        {
            string strName;

            strName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);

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
        /// This method locks the Container item.
        /// </summary>
        public Lock DoLock(string sUserName, string sLockType, string sLockScope, string sDepth, long lTimeOut)
        {
            return m_Server.DoLock(ItemKey, sUserName, sLockType, sLockScope, sDepth, lTimeOut, -1);
        }

        /// <summary>
        /// This method adds a property to the container-WebDavItem.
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
        /// This method unlocks the Container item.
        /// </summary>
        public bool UnLock(string sToken)
        {
            return m_Server.Unlock(sToken);
        }

        /// <summary>
        /// Returns the Document- or Container-items that belongs to this item.
        /// </summary>
        public IWebDavItem[] Children
        {
            get
            {
                ArrayList resultList = new ArrayList();

                try
                {
                    string containerKey = string.Empty;
                    string[] buffer = new string[4];
                    Container cont = null;

                    foreach (DataRow relContainer in GetRelContainers("CONTAINER").Table.Rows)
                    {
                        int itemRightsValue = DornenoGlobal.ConvertNullToInt32(relContainer["ITEMRIGHTS"]);

                        // View explicitly not allowed
                        if (itemRightsValue != 0x10)
                        {
                            containerKey = DornenoGlobal.ConvertNullAndTrim(relContainer["ITEM_KEY"]);
                            cont = new Container(containerKey, Application, m_Server);
                            resultList.Add(cont);
                        }
                    }

                    // The DOCUMENT children are loaded into a separate instance, so this item's
                    // ItemDataSet keeps the container's own row.
                    Container docSource = new Container(ItemKey, Application, m_Server);
                    docSource.SetItemFromParent("DOCUMENT");
                    DataSet itemDataSet = docSource.ItemDataSet;

                    if (itemDataSet.Tables != null && itemDataSet.Tables.Count > 0)
                    {
                        Document doc = null;

                        foreach(DataRow drChild in itemDataSet.Tables[0].Rows)
                        {
                            // Documents with an empty SUBJECT1 are not listed.
                            if (DornenoGlobal.ConvertNullAndTrim(drChild["SUBJECT1"]).Length > 0)
                            {
                                containerKey = DornenoGlobal.ConvertNullAndTrim(drChild["ITEM_KEY"]);

                                // The same buffer array is reused for every child and its contents
                                // are overwritten each time.
                                buffer[0] = containerKey;
                                buffer[1] = "DOCUMENT";
                                buffer[2] = ItemKey;
                                // The profile is fetched on every iteration although ItemKey does
                                // not change.
                                buffer[3] = Application.Item.GetItemProfile2(ItemKey);

                                doc = new Document(containerKey, Application, m_Server);
                                doc.SetItemParams(buffer);

                                // Documents are filtered per user rights, while containers are
                                // filtered only by the ITEMRIGHTS value.
                                if (doc.Rights.MayView)
                                { 
                                    resultList.Add(doc);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure mid-listing returns the children gathered so far rather than an
                    // error.
                    Trace.WriteLine(ex);
                }

                return (IWebDavItem[])resultList.ToArray(typeof(IWebDavItem));
            }
        }

        /// <summary>
        ///  Creates a Document- or Container-item that will belongs to this item.
        /// </summary>
        public IWebDavItem CreateChild(string sName, string sItemType)
        {
            IWebDavItem ret = null;

            try
            {
                // Any item type other than exactly "DOCUMENT" (case-sensitive) creates a
                // container.
                if (string.Compare(sItemType, "DOCUMENT") == 0)
                {
                    ret = new Document(DornenoGlobal.DornenoGetUID(), Application, m_Server);
                    ret.BaseItem.NewItem(ItemKey, "DOCUMENT");
                    // The document name is stored in SUBJECT1 and the container name in TEXT1,
                    // matching what Name() reads.
                    ret.BaseItem.ItemDataRow["SUBJECT1"] = sName;
                    ret.BaseItem.Commit();
                }
                else
                {
                    ret = new Container(DornenoGlobal.DornenoGetUID(), Application, m_Server);
                    ret.BaseItem.NewItem(ItemKey, "CONTAINER");
                    ret.BaseItem.ItemDataRow["TEXT1"] = sName;
                    ret.BaseItem.Commit();
                }
            }
            catch (Exception ex)
            {
                // Returns null on failure, also when the item was made but not committed.
                Trace.WriteLine(ex);
                ret = null;
            }
            
            return ret;
        }

        #endregion
    }
}
