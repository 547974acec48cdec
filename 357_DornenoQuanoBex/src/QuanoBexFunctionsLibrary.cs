/*
 * Reads application-menu tree XML into TreeNodeItem values and uses them to spread one admin
 * node's access change across an admin level's rights. When access is granted,
 * ProcessAdminRightsChange finds the tree node whose value matches the current node type and asks
 * QuanoBexGlobal for a path string of menu items to keep enabled. It then walks each top-level
 * menu item and its descendants, setting a right only where none exists yet: true if the item's
 * key occurs in that string, false otherwise. For changes that are not menu-only, it also denies
 * unset siblings of the node, and for folders those of each ancestor as well. It ends by setting
 * the node itself, using fields that ProcessAdminRightsChange resets before the private helpers
 * read them.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using System.Xml;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.SessionState;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno;
using GaltaNiaAdminLevel = Dorneno.GaltaNias.OGaltaNiaAdminLevel;
namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Holds the display and rights data of one treenode element, filled by ParseFromXmlNode; as a
    /// struct, every local declared below is its own copy.
    /// </summary>
    public struct TreeNodeItem
    {
        public string Id;
        public string Value;
        public string ImageUrl;
        public string WelcomeScreenImageUrl;
        public string NavigateUrl;
        public string OnClientClick;
        public string NodeText;
        public string Target;
        /// <summary>
        /// Empty or null means RightsCheckKey falls back to Value.
        /// </summary>
        private string m_sRightsKey;
        private string m_sStringKey;

        /// <summary>
        /// Attribute names are matched case-insensitively through ToUpper, values are trimmed and
        /// unknown attributes are ignored. Fields are not cleared first, so re-parsing into the
        /// same instance keeps earlier values for attributes the new node lacks. Any exception is
        /// written to Trace and swallowed, leaving the fields filled so far.
        /// </summary>
        public void ParseFromXmlNode(XmlNode xn, string sLanguage)
        {
            try
            {
                if (xn != null)
                {
                    string sName = string.Empty;
                    // Reset so a node without a RIGHTSKEY attribute falls back to Value instead of
                    // keeping a key from an earlier parse.
                    m_sRightsKey = string.Empty;
                    foreach (XmlAttribute oAttr in xn.Attributes)
                    {
                        sName = oAttr.Name.ToUpper();
                        switch (sName)
                        {
                            case "ID":
                                Id = oAttr.Value.Trim();
                                break;
                            case "VALUE":
                                Value = oAttr.Value.Trim();
                                break;
                            case "IMAGEURL":
                                string sUrl = oAttr.Value.Trim();
                                // Only a non-empty value is used, e.g. "book.gif" becomes
                                // "~/images/Tree/book.gif"; an empty one leaves ImageUrl as it
                                // was.
                                if (sUrl.Length > 0)
                                {
                                    ImageUrl = "~/images/Tree/" + sUrl;
                                }
                                break;
                            case "WELCOMESCREENIMAGEURL":
                                if (oAttr.Value.Trim().Length > 0)
                                {
                                    // Unlike ImageUrl this path is relative, with no "~/" prefix.
                                    WelcomeScreenImageUrl = "Images/Shortcuts/" + oAttr.Value.Trim();
                                }
                                break;
                            case "NAVIGATEURL":
                                // The value goes verbatim between single quotes, e.g. "Admin.aspx"
                                // becomes "javascript:navigateURL('Admin.aspx');".
                                NavigateUrl = "javascript:navigateURL('" + oAttr.Value.Trim() + "');";
                                break;
                            case "ONCLIENTCLICK":
                                OnClientClick = "javascript:" + oAttr.Value.Trim() + ";";
                                break;
                            case "TARGET":
                                Target = oAttr.Value.Trim();
                                break;
                            case "RIGHTSKEY":
                                m_sRightsKey = oAttr.Value.Trim();
                                break;
                            case "STRINGKEY":
                                m_sStringKey = oAttr.Value.Trim();
                                break;
                        }
                    }
                }
                // A null language leaves NodeText untouched. Otherwise the resource string for Id
                // is tried first, and only an empty or null result falls back to the application
                // string for the STRINGKEY value, passed through DornenoGlobal.FirstUpper. This
                // runs even when xn is null.
                if (sLanguage != null)
                {
                    NodeText = Resources.LoadString(Id, sLanguage);
                    if (string.IsNullOrEmpty(NodeText))
                    {
                        NodeText = DornenoGlobal.FirstUpper(QuanoBexGlobal.Application.GetDornenoString(m_sStringKey, sLanguage));
                    }
                }
            }
            catch (Exception oExcep)
            {
                Trace.WriteLine(oExcep);
            }
        }

        /// <summary>
        /// Returns the RIGHTSKEY attribute, or Value when none was given, e.g. value="BOOKS|FOLDER"
        /// with no rightskey yields "BOOKS|FOLDER". The getter stores the fallback in m_sRightsKey,
        /// so later reads return it even if Value changes.
        /// </summary>
        public string RightsCheckKey
        {
            get
            {
                if (m_sRightsKey == null || m_sRightsKey.Length == 0)
                {
                    m_sRightsKey = Value;
                }
                return m_sRightsKey;
            }
        }
    }

    /// <summary>
    /// Carries the admin-level object and the keys of one rights change between
    /// ProcessAdminRightsChange and its private helpers.
    /// </summary>
    public class QuanoBexItemRights
    {
        private App m_App;
        private GaltaNiaAdminLevel m_oItemAdminLevel;
        private string m_sAdminLevelKey = string.Empty;
        /// <summary>
        /// Tested with IndexOf, i.e. as a substring, so any key contained in this string counts as
        /// on the path, even one that is only part of a longer key.
        /// </summary>
        private string m_sAppMenuChangedRights = string.Empty;

        public QuanoBexItemRights()
        {
            // The application object is captured once, when the instance is constructed.
            m_App = QuanoBexGlobal.Application;
        }

        private GaltaNiaAdminLevel ItemAdminLevel
        {
            get { return m_oItemAdminLevel; }
        }

        private string AdminLevelKey
        {
            get { return m_sAdminLevelKey; }
        }

        private string AppMenuChangedRights
        {
            get { return m_sAppMenuChangedRights; }
        }

        /// <summary>
        /// With bAllowAccess false, all propagation is skipped and only the node itself is set to
        /// false at the end. With bAppMenuRightsOnly true, sAdminNodeKey doubles as the menu value
        /// to match and sibling processing is skipped. A fresh GaltaNiaAdminLevel is created on
        /// every call. Exceptions are traced and swallowed, so a failure part way through leaves
        /// the rights set up to that point.
        /// </summary>
        public void ProcessAdminRightsChange(string sAdminNodeKey, string sAdminLevelKey, bool bAllowAccess, XmlDocument xdAppTree, bool bAppMenuRightsOnly)
        {
            string sItemNodeType = string.Empty;
            m_oItemAdminLevel = new GaltaNiaAdminLevel();
            m_oItemAdminLevel.Application = m_App;
            m_sAdminLevelKey = sAdminLevelKey;

            try
            {
                if (bAllowAccess)
                {
                    //determine current node type
                    if (!bAppMenuRightsOnly)
                    {
                        // The node type comes from the in-memory cache entry
                        // "CURRENT_ADMINNODETYPE", so it must be stored there before this call.
                        sItemNodeType = DornenoGlobal.ConvertNullAndTrim(m_App.Cache.InMemoryCache["CURRENT_ADMINNODETYPE"]);
                    }
                    else
                    {
                        sItemNodeType = sAdminNodeKey;
                    }

                    //verify closest parenting appmenu item (does not appear in itemrights collection)
                    XmlNode xnMatchBook = xdAppTree.DocumentElement.SelectSingleNode("//treenode[@value='" + sItemNodeType + "']");
                    // If no treenode carries this value, the path string stays empty and every
                    // unset menu item below is denied.
                    if (xnMatchBook != null)
                    {
                        //get a dynamically compiled string containing an appmenu path to items that need to remain available
                        m_sAppMenuChangedRights = QuanoBexGlobal.GetPathFromAppMenu(xnMatchBook, string.Empty);
                    }

                    //then keep changed rights for all other appmenu items with path similar to m_sAppMenuChangedRights
                    if (xdAppTree != null)
                    {
                        // Only direct children of the document element are examined here; deeper
                        // levels are reached through ProcessAppMenuChildNodes.
                        foreach (XmlNode xnAppMenuItem in xdAppTree.DocumentElement.ChildNodes)
                        {
                            if (xnAppMenuItem.NodeType != XmlNodeType.Comment)
                            {
                                TreeNodeItem tnTreeNodeItem = new TreeNodeItem();
                                tnTreeNodeItem.ParseFromXmlNode(xnAppMenuItem, m_App.User.Language);
                                // WELCOME (any case) is never changed here. An item that already
                                // has a right is skipped together with its whole subtree, so only
                                // branches without a right get defaults.
                                if (string.Compare(tnTreeNodeItem.RightsCheckKey, "WELCOME", true) != 0 &&
                                    ItemAdminLevel.GetAdminLevelRight(tnTreeNodeItem.RightsCheckKey, AdminLevelKey) ==
                                    Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminRightResult.noResult)
                                {
                                    // Descendants are processed before the item itself is set.
                                    ProcessAppMenuChildNodes(xnAppMenuItem);

                                    //appmenu items on the path of the changed node stay enabled, all others are denied
                                    if (AppMenuChangedRights.IndexOf(tnTreeNodeItem.RightsCheckKey) < 0)
                                    {
                                        ItemAdminLevel.SetAdminLevelRight(tnTreeNodeItem.RightsCheckKey, AdminLevelKey, false);
                                    }
                                    else
                                    {
                                        ItemAdminLevel.SetAdminLevelRight(tnTreeNodeItem.RightsCheckKey, AdminLevelKey, true);
                                    }
                                }  
                            }
                        }
                    }

                    // Sibling denial applies only when a real admin node changed, not a menu-only
                    // change.
                    if (!bAppMenuRightsOnly)
                    {
                        // sKeyField names the column that holds each sibling's key in the table
                        // ProcessSiblingNodes reads.
                        Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType nodeType = GetNodeTypeFromItemType(sItemNodeType);
                        string sKeyField = string.Empty;
                        switch (nodeType)
                        {
                            case Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.UserProfiles:
                                sKeyField = "USERPROFILE_KEY";
                                break;
                            case Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.ItemProfiles:
                                sKeyField = "ITEMPROFILE_KEY";
                                break;
                            default:
                                sKeyField = "ITEM_KEY";
                                break;
                        }

                        //go up all parent items in case of folders
                        //deny siblings that have no right set yet
                        if (nodeType == Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Folders)
                        {
                            // Walks from the node up through GetItemParent until IsRootContainer
                            // is true, denying unset siblings at each level. E.g. for folder F3 in
                            // F2 under the root, F3's siblings are processed, then F2's, and the
                            // root container itself is not.
                            string sItemNodeKey = sAdminNodeKey;
                            while (!QuanoBexGlobal.IsRootContainer(sItemNodeKey))
                            {
                                ProcessSiblingNodes(sItemNodeKey, sItemNodeType, sKeyField, sAdminLevelKey, nodeType);
                                sItemNodeKey = m_App.Item.GetItemParent(sItemNodeKey);
                            }
                        }
                        else
                        {
                            ProcessSiblingNodes(sAdminNodeKey, sItemNodeType, sKeyField, sAdminLevelKey, nodeType);
                        }
                    }
                }

                //update current node (enable access)
                if (sAdminNodeKey.StartsWith("BOOKS|"))
                {
                    // Replace removes every occurrence, e.g. "BOOKS|FOLDER" becomes "FOLDER", so
                    // the right is stored under the key without the prefix.
                    sAdminNodeKey = sAdminNodeKey.Replace("BOOKS|", string.Empty);
                }
                // Runs whether access was allowed or denied; when denied it is the method's only
                // effect.
                ItemAdminLevel.SetAdminLevelRight(sAdminNodeKey, sAdminLevelKey, bAllowAccess);
            }
            catch (Exception oExcep)
            {
                Trace.WriteLine(oExcep);
            }
        }

        /// <summary>
        /// Recurses depth-first, skipping comment nodes, so each descendant is handled before its
        /// parent. Each node follows the same rule as the top-level items: only a node without a
        /// right gets one, true if its key is on the path and false otherwise. Exceptions are
        /// traced and end processing of this subtree.
        /// </summary>
        private void ProcessAppMenuChildNodes(XmlNode xnParentNode)
        {
            try
            {
                if (xnParentNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode xnChildNode in xnParentNode.ChildNodes)
                    {
                        if (xnChildNode.NodeType != XmlNodeType.Comment)
                        {
                            ProcessAppMenuChildNodes(xnChildNode);
                        }
                    }
                }

                TreeNodeItem tnTreeNodeItem = new TreeNodeItem();
                tnTreeNodeItem.ParseFromXmlNode(xnParentNode, m_App.User.Language);

                if (ItemAdminLevel.GetAdminLevelRight(tnTreeNodeItem.RightsCheckKey, 
                    AdminLevelKey) == Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminRightResult.noResult)
                {
                    string sRightsCheckKey = tnTreeNodeItem.RightsCheckKey;
                    // The right is stored without the "BOOKS|" prefix, but the lookup above and
                    // the path test below use the full key. E.g. "BOOKS|FOLDER" is checked and
                    // tested as "BOOKS|FOLDER" and stored as "FOLDER".
                    if (sRightsCheckKey.StartsWith("BOOKS|"))
                    {
                        sRightsCheckKey = sRightsCheckKey.Replace("BOOKS|", string.Empty);
                    }
                    if (AppMenuChangedRights.IndexOf(tnTreeNodeItem.RightsCheckKey) < 0)
                    {
                        ItemAdminLevel.SetAdminLevelRight(sRightsCheckKey, AdminLevelKey, false);
                    }
                    else
                    {
                        ItemAdminLevel.SetAdminLevelRight(sRightsCheckKey, AdminLevelKey, true);
                    }
                }
            }
            catch (Exception oExcep)
            {
                Trace.WriteLine(oExcep);
            }
        }

        /// <summary>
        /// Item-profile siblings are fetched through DornenoProfile with sParentNodeKey, which the
        /// caller fills with the item node type. All other types go through
        /// Item.GetSiblingItemKeys. Each row's key is read from the sKeyField column, and only keys
        /// without a right are denied, so rights set earlier are kept. A null table does nothing,
        /// and an exception, such as a missing column, is traced and skips the remaining rows.
        /// </summary>
        private void ProcessSiblingNodes(string sCurrentNodeKey, string sParentNodeKey, string sKeyField, string sAdminLevelKey, Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType nodeType)
        {
            DataTable dtSiblingKeys = new DataTable();
            string sNodeKey = string.Empty;

            try
            {
                if (nodeType == Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.ItemProfiles)
                {
                    dtSiblingKeys = DornenoProfile.GetSiblingItemProfileKeys(sCurrentNodeKey, sParentNodeKey, m_App);
                }
                else
                {
                    dtSiblingKeys = m_App.Item.GetSiblingItemKeys(sCurrentNodeKey, nodeType);
                }

                if (dtSiblingKeys != null)
                {
                    for (int iItem = 0; iItem < dtSiblingKeys.Rows.Count; iItem++)
                    {
                        // The cell value is passed through DornenoGlobal.ConvertNullAndTrim before
                        // use as a key.
                        sNodeKey = DornenoGlobal.ConvertNullAndTrim(dtSiblingKeys.Rows[iItem][sKeyField]);

                        if (ItemAdminLevel.GetAdminLevelRight(sNodeKey, sAdminLevelKey) == Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminRightResult.noResult)
                        {
                            ItemAdminLevel.SetAdminLevelRight(sNodeKey, sAdminLevelKey, false);
                        }
                    }       
                }
            }
            catch (Exception oExcep)
            {
                Trace.WriteLine(oExcep);
            }
        }

        /// <summary>
        /// Maps an admin node type string to AdminNodeType, case-sensitively, with exact cases
        /// checked first. ONDERHOUDMENU maps to Folders without the prefix. An empty or unmatched
        /// string returns None. A null argument makes StartsWith throw, and the catch then returns
        /// None.
        /// </summary>
        private Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType GetNodeTypeFromItemType(string sItemType)
        {
            Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.None;
            try
            { 
                switch (sItemType)
                {
                    case "_USERSROOT":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.UsersRoot;
                        break;
                    case "_USERPROFILES":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.UserProfiles;
                        break;
                    case "ONDERHOUDMENU":
                    case "BOOKS|ADDRESS":
                    case "BOOKS|DOCUMENT":
                    case "BOOKS|CONTACT":
                    case "BOOKS|FOLDER":
                    case "BOOKS|DSPITEM":
                    case "BOOKS|LBCATALOG":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Folders;
                        break;
                    case "_ITEMPROFILES":
                    case "_DEFPROFILES":
                    case "ADDRESSPROFILE":
                    case "DOCUMENTPROFILE":
                    case "CONTACTPROFILE":
                    case "FOLDERPROFILE":
                    case "DSPITEMPROFILE":
                    case "LBCATALOGPROFILE":
                    case "WORKFLOWPROFILE":
                    case "ACTIVITYPROFILE":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.ItemProfiles;
                        break;
                    case "_FORMULAS":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Formulas;
                        break;
                    case "_CATCHWORD":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Catchword;
                        break;
                    case "TABLEMENU":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Tablemenu;
                        break;
                    case "_TEMPLATES":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Templates;
                        break;
                    case "_TEMPLATEBLOCK":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.TemplateBlock;
                        break;
                    case "_EXCELREPORTS":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.ExcelReports;
                        break;
                    case "_REPORTS":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Reports;
                        break;
                    case "_ADDRESSWORKFLOWS":
                    case "_DOCWORKFLOWS":
                    case "_FOLDERWORKFLOWS":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Workflows;
                        break;
                    case "_USERROLES":
                        nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.UserRoles;
                        break;
                    default:
                        // The fallbacks are checked in order, so "BOOKS|XPROFILE" becomes Folders
                        // rather than ItemProfiles. Likewise "BOOKS|INVOICE" gives Folders,
                        // "TASKPROFILE" gives ItemProfiles and "_TASKWORKFLOWS" gives Workflows.
                        if (sItemType.StartsWith("BOOKS|"))
                        {
                            nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Folders;
                        }
                        else if (sItemType.EndsWith("PROFILE"))
                        {
                            nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.ItemProfiles;
                        }
                        else if (sItemType.EndsWith("WORKFLOWS"))
                        {
                            nodeType = Dorneno.GaltaNia.GaltaNiaAdminLevel.AdminNodeType.Workflows;
                        }
                        break;
                }
            }
            catch (Exception oExcep)
            {
                Trace.WriteLine(oExcep);
            }

            return nodeType;
        }
    }
}
