/*
 * Exposes script-callable web methods that read, create, delete and save admin levels, and that
 * return the application menu as a tree marked with one admin level's rights. Every public method
 * except GetToken first calls InitAndAuthorizeApp, which fills m_App from the token. Each then
 * works through the lazily created AdminLevel object, whose ItemKey is set to the level in
 * question before its name or rights are read or written. Saving, creating and deleting run inside
 * an audit transaction on m_App.Audit.Data that is started before the change and committed after
 * it. GetAppMenu takes a copy of the cached menu tree from BuildDataXMLOfAppMenu and stamps
 * CHECKED attributes on it through SetAdminlevelRights and AddAdminLevelRight, which read
 * m_sAdminLevelKey. Exceptions are written to Trace and turned into empty or false results.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.dorneno.nl/QuanoBex/WebServices")]
    [ScriptService]
    public class AdminLevelService : WebService
    {
        /// <summary>
        /// Filled in by reference through QuanoBexGlobal.InitAndAuthorizeApp; the audit, config and
        /// user-language lookups below run only after that call has succeeded.
        /// </summary>
        private App m_App;
        /// <summary>
        /// Backing field for the AdminLevel property, created on first access and reused for the
        /// rest of this service instance.
        /// </summary>
        private IGaltaNiaAdminLevel m_diAdminLevel;
        /// <summary>
        /// Admin level whose rights are looked up while marking the menu tree; GetAppMenu sets it
        /// before SetAdminlevelRights runs, and AddAdminLevelRight reads it for every node.
        /// </summary>
        private string m_sAdminLevelKey = string.Empty;

        public AdminLevelService()
        {
        }

        [WebMethod]
        public string GetToken()
        {
            // The token is derived from the caller's remote IP address; the other methods pass it
            // back in, and InitAndAuthorizeApp checks it.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        [WebMethod]
        public string GetAdminLevelInfo(string sToken, string sAdminLevelKey)
        {
            string sAdminCaption = string.Empty;
            try
            {
                // Setting ItemKey selects which admin level the shared AdminLevel object refers
                // to, so it must come before Name is read; failed authorization or an exception
                // leaves the caption empty.
                if (InitAndAuthorizeApp(sToken))
                {
                    AdminLevel.ItemKey = sAdminLevelKey;
                    sAdminCaption = AdminLevel.Name;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (sAdminCaption);
        }

        [WebMethod]
        public bool SaveAdminLevelData(string sToken, string sAdminLevelKey, string sXML)
        {
            // Becomes true once any section reports a change; it gates both the purge of cached
            // menu entries and the final Commit.
            bool bHasChanged = false;

            try
            {
                if (!InitAndAuthorizeApp(sToken)) return (false);
                // When this yields null, the method skips every step below, opens no audit
                // transaction and returns false.
                XmlDocument xdEditFormContent = DornenoGlobal.CreateXmlDocument(sXML, true, true);

                if (xdEditFormContent != null)
                {
                    // The audit transaction is keyed by the admin level key and opened before any
                    // edit, so all edits below are recorded in this one transaction.
                    m_App.Audit.Data.StartAuditTransaction(sAdminLevelKey, "ITEM");
                    AdminLevel.ItemKey = sAdminLevelKey;

                    // Only the children of the document's first child node are examined; each is
                    // dispatched by element name, and names other than the three below are
                    // ignored.
                    foreach (XmlNode z in xdEditFormContent.ChildNodes[0].ChildNodes)
                    {
                        switch (z.Name)
                        {
                            case "ADMINLEVEL":
                                // The call sits on the left of the ||, so it runs even when an
                                // earlier section has already set the flag.
                                bHasChanged = (SaveAdminLevelInfo(z) || bHasChanged);
                                break;
                            // ADMINLEVELUSERS elements are accepted, but nothing is saved for
                            // them.
                            case "ADMINLEVELUSERS":
                                break;
                            case "APPMENU":
                                bHasChanged = (SaveAppMenuRights(z, sAdminLevelKey) || bHasChanged);
                                // Because bHasChanged accumulates, the cached menu and welcome
                                // screen for this level are purged whenever any change has been
                                // seen so far, including a name change from an earlier ADMINLEVEL
                                // element.
                                if (bHasChanged)
                                {
                                    RemoveAdminLevelAspCache(sAdminLevelKey);
                                }
                                break;
                        }
                    }
                    // Commit is skipped when nothing changed; the audit transaction is still
                    // committed and true returned.
                    if (bHasChanged) AdminLevel.Commit();

                    m_App.Audit.Data.CommitAuditTransaction(null);
                    return (true);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (false);
        }

        [WebMethod]
        public string NewAdminLevel(string sToken)
        {
            string sAdminLevelKey = string.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return (string.Empty);
                // The audit transaction is opened under the literal key NEWADMINLEVEL because the
                // level's key exists only after Commit; SetTransactionItemKey further down
                // attaches the real key.
                m_App.Audit.Data.StartAuditTransaction("NEWADMINLEVEL", "ITEM");

                // Creates an item of type ADMINLEVEL inside ADMINLEVELCONTAINER and gives it the
                // localized default name before it is committed.
                AdminLevel.NewItem("ADMINLEVELCONTAINER", "ADMINLEVEL");
                AdminLevel.Name = Resources.LoadString("NEWADMINLEVEL");
                AdminLevel.Commit();
                // ItemKey is read only after Commit; if any earlier step throws, the returned key
                // stays empty.
                sAdminLevelKey = AdminLevel.ItemKey;

                // The default admin levels are reset after the set of levels changes;
                // DeleteAdminLevel does the same after a deletion.
                m_App.ItemAdminLevel.ResetDefaultAdminLevels();

                m_App.Audit.Data.SetTransactionItemKey(sAdminLevelKey);
                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (sAdminLevelKey);
        }

        [WebMethod]
        public bool DeleteAdminLevel(string sToken, string sAdminLevelKey)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return (false);
                m_App.Audit.Data.StartAuditTransaction(sAdminLevelKey, "ITEM");
                // The key must be selected before DeleteItem, which acts on whichever level
                // AdminLevel currently refers to.
                AdminLevel.ItemKey = sAdminLevelKey;

                AdminLevel.DeleteItem();

                m_App.ItemAdminLevel.ResetDefaultAdminLevels();

                m_App.Audit.Data.CommitAuditTransaction(null);

                return true;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return false;
        }

        [WebMethod(Description = "Web method to get App menu with settings sotred in cotnext of passed Admin level key.")]
        public string GetAppMenu(string sToken, string sAdminLevelKey)
        {
            string sJSON = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Must be set before SetAdminlevelRights, which reads it for every node of the
                    // tree.
                    m_sAdminLevelKey = sAdminLevelKey;
                    XmlDocument pxdTree = BuildDataXMLOfAppMenu();

                    if (pxdTree != null)
                    {
                        SetAdminlevelRights(pxdTree);
                    }
                    // The returned string is the tree's OuterXml: a treeview root holding nested
                    // treenode elements with ITEMKEY, TEXT1, HASCHILDREN and CHECKED attributes.
                    sJSON = pxdTree.OuterXml;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (sJSON);
        }

        private void RemoveAdminLevelAspCache(string sAdminLevelKey)
        {
            try
            {
                // An empty key skips the purge; otherwise two cache entries are removed for each
                // language in the pipe-separated Languages setting. Example: key K with Languages
                // "en|nl" removes K-en-APPMENUCONTROLCACHE, K-en-WELCOMESCREENCACHE,
                // K-nl-APPMENUCONTROLCACHE and K-nl-WELCOMESCREENCACHE.
                if (sAdminLevelKey.Length > 0)
                {
                    string sLanguages = m_App.Config.Languages;
                    if (sLanguages.Length > 0)
                    {
                        string[] sLan = sLanguages.Split('|');
                        if (sLan != null && sLan.Length > 0)
                        {
                            foreach (string sLanguage in sLan)
                            {
                                QuanoBexGlobal.ASPNETCache.Remove(sAdminLevelKey + "-" + sLanguage + "-" + "APPMENUCONTROLCACHE");
                                QuanoBexGlobal.ASPNETCache.Remove(sAdminLevelKey + "-" + sLanguage + "-" + "WELCOMESCREENCACHE");
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        private void SetAdminlevelRights(XmlDocument xdAppTree)
        {
            try
            {
                // The ADMINROOTNODE right is the allowance that top-level nodes inherit when their
                // own right is NotSet; any answer other than an explicit Allow counts as not
                // allowed.
                bool bIsAdminAllowed = (AdminLevel.GetAdminLevelRight("ADMINROOTNODE", m_sAdminLevelKey) == GaltaNiaAdminLevel.AdminRightResult.Allow);

                foreach (XmlNode xn in xdAppTree.DocumentElement.ChildNodes)
                {
                    // Comment and doctype nodes at the top level are skipped; every other child
                    // gets the recursive CHECKED marking.
                    if (xn.NodeType != XmlNodeType.DocumentType && xn.NodeType != XmlNodeType.Comment)
                    {
                        AddAdminLevelRight(xn, bIsAdminAllowed);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Writes CHECKED=1 or 0 on a node and recurses into its children, passing its own result
        /// down, so a NotSet right inherits from the nearest ancestor. Example: parent Deny, child
        /// NotSet, grandchild Allow gives 0, 0 and 1.
        /// </summary>
        private void AddAdminLevelRight(XmlNode xn, bool bIsParentAllowed)
        {
            bool bIsAllowed = true;
            try
            {
                GaltaNiaAdminLevel.AdminRightResult adminlevelrightResult = GaltaNiaAdminLevel.AdminRightResult.Allow;
                // A node without an ITEMKEY attribute makes this lookup throw; the catch then ends
                // the marking of that node and its subtree.
                string sCheckKey = DornenoGlobal.ConvertNullAndTrim(xn.Attributes["ITEMKEY"].Value);
                if (sCheckKey.StartsWith("BOOKS|"))
                {
                    // Book entries carry a BOOKS| prefix in ITEMKEY that is removed so the rights
                    // lookup uses the bare key; Replace removes every occurrence, not only the
                    // leading one.
                    sCheckKey = sCheckKey.Replace("BOOKS|", string.Empty);
                }
                adminlevelrightResult = AdminLevel.GetAdminLevelRight(sCheckKey, m_sAdminLevelKey);
                // A result outside the three cases below keeps the initial value true.
                switch (adminlevelrightResult)
                {
                    case GaltaNiaAdminLevel.AdminRightResult.NotSet:
                        bIsAllowed = bIsParentAllowed;
                        break;
                    case GaltaNiaAdminLevel.AdminRightResult.Allow:
                        bIsAllowed = true;
                        break;
                    case GaltaNiaAdminLevel.AdminRightResult.Deny:
                        bIsAllowed = false;
                        break;
                }

                // Add attribute of 'checked' to treeview node
                XmlAttribute xAttribute = xn.OwnerDocument.CreateAttribute("CHECKED");
                xAttribute.Value = (bIsAllowed ? "1" : "0");
                // The attribute is added to the document that was passed in, so GetAppMenu sees it
                // without any return value; BuildDataXMLOfAppMenu hands out a clone, so the cached
                // tree is not altered.
                xn.Attributes.Append(xAttribute);

                if (xn.HasChildNodes)
                {
                    foreach (XmlNode xnChildNode in xn.ChildNodes)
                    {
                        if (xnChildNode.NodeType != XmlNodeType.DocumentType || xnChildNode.NodeType != XmlNodeType.Comment)
                        {
                            AddAdminLevelRight(xnChildNode, bIsAllowed);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Created on first use with an empty key and the global application; later code selects a
        /// level by setting ItemKey.
        /// </summary>
        private IGaltaNiaAdminLevel AdminLevel
        {
            get
            {
                if (m_diAdminLevel == null)
                {
                    m_diAdminLevel = new Dorneno.GaltaNias.OGaltaNiaAdminLevel(string.Empty, QuanoBexGlobal.Application);
                }
                return m_diAdminLevel;
            }
        }


        /// <summary>
        /// Returns a separate copy of the menu tree, taken either from the ASP.NET cache entry
        /// APPMENUXML or built from the executing assembly's menu XML and then stored there as a
        /// clone. Because neither path hands out the cached instance, callers may modify the
        /// result. Null is returned when no menu XML is available or building fails.
        /// </summary>
        private XmlDocument BuildDataXMLOfAppMenu()
        {
            XmlDocument pxdTree = null;
            XmlDocument pxdAppMenuBuilder = null;

            try
            {
                if (QuanoBexGlobal.ASPNETCache["APPMENUXML"] != null)
                {
                    XmlDocument pxdCached = (XmlDocument)QuanoBexGlobal.ASPNETCache["APPMENUXML"];
                    // Locking the cached document keeps concurrent requests from cloning it at the
                    // same time.
                    lock (pxdCached)
                    {
                        pxdTree = (XmlDocument)pxdCached.CloneNode(true);
                    }
                }
                else
                {
                    pxdAppMenuBuilder = QuanoBexGlobal.GetAppMenuXmlDocumentObject(System.Reflection.Assembly.GetExecutingAssembly());

                    if (pxdAppMenuBuilder != null)
                    {
                        pxdTree = new XmlDocument();
                        // The treeview root receives one treenode for each top-level menu node
                        // that passes the filter in ConvertAppNodeToTreeViewNode.
                        XmlElement xeRoot = pxdTree.CreateElement("treeview");
                        pxdTree.AppendChild(xeRoot);

                        foreach (XmlNode xn in pxdAppMenuBuilder.DocumentElement.ChildNodes)
                        {
                            if (xn.NodeType != XmlNodeType.Comment && xn.NodeType != XmlNodeType.DocumentType)
                            {
                                ConvertAppNodeToTreeViewNode(pxdTree.ChildNodes[0], xn);
                            }
                        }
                        // A clone is cached, so later CHECKED marking on pxdTree does not reach
                        // the cache; the node texts stay in the language of the user whose request
                        // first built the entry.
                        QuanoBexGlobal.ASPNETCache["APPMENUXML"] = pxdTree.CloneNode(true);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return pxdTree;
        }

        /// <summary>
        /// Parses one menu node into a TreeNodeItem using the current user's language and, when it
        /// passes the filter, appends a treenode with ITEMKEY, TEXT1 and HASCHILDREN to the given
        /// parent. It recurses first, so a node's children are complete before the node is
        /// attached.
        /// </summary>
        private void ConvertAppNodeToTreeViewNode(XmlNode xnTreeView, XmlNode xnAppNode)
        {
            try
            {
                TreeNodeItem treenode = new TreeNodeItem();
                treenode.ParseFromXmlNode(xnAppNode, m_App.User.Language);

                // Unlicensed nodes and the _ADMINLEVELS and WELCOME entries are dropped together
                // with their whole subtree.
                if (QuanoBexGlobal.HaveLicense(treenode.RightsCheckKey) && string.Compare(treenode.RightsCheckKey, "_ADMINLEVELS") != 0 && string.Compare(treenode.RightsCheckKey, "WELCOME") != 0)
                {
                    XmlNode xnTreeNode = xnTreeView.OwnerDocument.CreateNode(XmlNodeType.Element, "treenode", string.Empty);

                    XmlAttribute xAttribute = xnTreeView.OwnerDocument.CreateAttribute("ITEMKEY");
                    xAttribute.Value = treenode.RightsCheckKey;
                    xnTreeNode.Attributes.Append(xAttribute);

                    xAttribute = xnTreeView.OwnerDocument.CreateAttribute("TEXT1");
                    xAttribute.Value = treenode.NodeText;
                    xnTreeNode.Attributes.Append(xAttribute);

                    xAttribute = xnTreeView.OwnerDocument.CreateAttribute("HASCHILDREN");
                    // HASCHILDREN counts every child of the source node, including comments and
                    // children that are filtered out, so it can be 1 on a treenode that ends up
                    // with no children.
                    xAttribute.Value = (xnAppNode.ChildNodes.Count > 0) ? "1" : "0";
                    xnTreeNode.Attributes.Append(xAttribute);
                    if (xnAppNode.HasChildNodes)
                    {
                        foreach (XmlNode xn in xnAppNode.ChildNodes)
                        {
                            if (xn.NodeType != XmlNodeType.Comment)
                            {
                                ConvertAppNodeToTreeViewNode(xnTreeNode, xn);
                            }
                        }
                    }
                    xnTreeView.AppendChild(xnTreeNode);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Applies one rights change for each child of the APPMENU element, reading its ITEMKEY and
        /// CHECKED attributes, and passes the application menu XML to ProcessAdminRightsChange. It
        /// reports a change as soon as one child has been processed, whether or not the stored
        /// right differed. An exception stops the loop but keeps the flag already set.
        /// </summary>
        private bool SaveAppMenuRights(XmlNode xnAppMenu, string sAdminLevelkey)
        {
            bool bChanged = false;
            try
            {
                QuanoBexItemRights galtaNiaRight = new QuanoBexItemRights();
                XmlDocument pxdAppMenu = QuanoBexGlobal.GetAppMenuXmlDocumentObject(System.Reflection.Assembly.GetCallingAssembly());

                foreach (XmlNode xChildNode in xnAppMenu.ChildNodes)
                {
                    string sCheckKey = DornenoGlobal.ConvertNullAndTrim(xChildNode.Attributes["ITEMKEY"].Value);
                    bool bIsAllowed = DornenoGlobal.ConvertNullToBool(xChildNode.Attributes["CHECKED"].Value);
                    galtaNiaRight.ProcessAdminRightsChange(sCheckKey, sAdminLevelkey, bIsAllowed, pxdAppMenu, true);

                    bChanged = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bChanged;
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // m_App is passed by reference, so the application set up during authorization is
            // available to every later step of the request.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Acts only when the element's changed attribute is "1"; a missing attribute throws, is
        /// traced, and yields false. Each TEXT1 child is trimmed and compared with the current
        /// name, and any difference sets AdminLevel.Name, which the caller commits, and returns
        /// true.
        /// </summary>
        private bool SaveAdminLevelInfo(XmlNode xNode)
        {
            bool bSaved = false;

            try
            {

                if (xNode.Attributes["changed"].Value == "1")
                {
                    foreach (XmlNode x in xNode.ChildNodes)
                    {
                        if (string.Compare(x.Name, "TEXT1") == 0)
                        {
                            string sName = DornenoGlobal.ConvertNullAndTrim(x.InnerText);
                            if (string.Compare(AdminLevel.Name, sName) != 0)
                            {
                                AdminLevel.Name = sName;
                                bSaved = true;
                            }
                        }
                    }


                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return (bSaved);
        }
    }

}
