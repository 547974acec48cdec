/*
 * Converts privileges between the server's row form and the API model. TranslateRightsInfoToList
 * reads four DataTables of right rows into Privilege objects. It gives each one a category
 * description and a sort order taken from the text before the first underscore of its id.
 * TranslatePrivilegesToXml goes the other way, grouping privileges by id prefix under fixed
 * category elements of a RIGHTS document. Category descriptions are cached in a static dictionary
 * shared by all callers and keyed by user language and category.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Join.Management.Authorization.Model;
using Dorneno.Join.Management.Common;
using Dorneno.Join.Management.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace Dorneno.Join.Management.Controllers
{
    public class PrivilegesCommon
    {
        /// <summary>
        /// Shared by all threads and guarded by locking on the dictionary itself; code here only
        /// adds entries and never removes them.
        /// </summary>
        private static Dictionary<string, string> m_dicResourceCache = new Dictionary<string, string>();

        /// <summary>
        /// Each RIGHT element holds 1 or 0 for the privilege value, or 2 when the privilege is in
        /// lstUnchangedPrivileges as matched by List.Contains. Privileges whose id prefix matches
        /// no category are left out.
        /// </summary>
        internal static XmlDocument TranslatePrivilegesToXml(List<Privilege> lstPrivileges, List<Privilege> lstUnchangedPrivileges = null)
        {
            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.AppendChild(xmlDoc.CreateElement("RIGHTS"));


            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("changed");
            xmlAttribute.InnerText = "1";
            xmlDoc.DocumentElement.Attributes.Append(xmlAttribute);

            // All five category elements are created up front and appended in this order, even
            // when they stay empty.
            List<XmlNode> lstRoots = new List<XmlNode>()
            {
                CreateRootXmlNode(xmlDoc, "ADMIN_RIGHTS"),
                CreateRootXmlNode(xmlDoc, "SPECIAL_RIGHTS"),
                CreateRootXmlNode(xmlDoc, "BULK_RIGHTS"),
                CreateRootXmlNode(xmlDoc, "ACTBTN_RIGHTS"),
                CreateRootXmlNode(xmlDoc, "CHANGE_ACTION_HANDLER")
            };

            foreach (Privilege p in lstPrivileges)
            {
                XmlNode xnCurrentRootNode = SelectRootNode(p, lstRoots);

                if (xnCurrentRootNode != null)
                {
                    XmlElement xnRightsNode = xmlDoc.CreateElement("RIGHT");

                    if ((lstUnchangedPrivileges != null) && lstUnchangedPrivileges.Contains(p))
                    {
                        xnRightsNode.InnerText = "2";
                    }
                    else
                    {
                        xnRightsNode.InnerText = p.Value ? "1" : "0";
                    }

                    AppendBitAttribute(xmlDoc, xnRightsNode, p, xnCurrentRootNode);

                    xnCurrentRootNode.AppendChild(xnRightsNode);
                }
            }

            // Roots join the document only after they are filled, so the output follows this
            // list's order, not the order of the privileges.
            foreach (XmlNode xn in lstRoots)
            {
                xmlDoc.DocumentElement.AppendChild(xn);
            }

            return xmlDoc;
        }

        private static XmlNode CreateRootXmlNode(XmlDocument xd, string sNodeName)
        {
            return xd.CreateElement(sNodeName);
        }

        private static void AppendBitAttribute(XmlDocument xd, XmlElement xnRightsNode, Privilege p, XmlNode xnCurrentRootNode)
        {
            XmlAttribute xmlAttribute = xd.CreateAttribute("bit");
            // The bit attribute carries whatever NumericPart extracts from the privilege id.
            xmlAttribute.Value = DornenoGlobal.NumericPart(p.Id);
            xnRightsNode.Attributes.Append(xmlAttribute);
        }

        private static XmlNode SelectRootNode(Privilege p, List<XmlNode> lstRootNodes)
        {
            string sRootNodeId = GetNodeRootByPrivilegeIdPrefix(p);

            if (string.IsNullOrEmpty(sRootNodeId))
            {
                return null;
            }

            return lstRootNodes.Where(xnr => xnr.Name == sRootNodeId).FirstOrDefault();
        }

        private static string GetNodeRootByPrivilegeIdPrefix(Privilege p)
        {
            // Prefixes are tested in this order and the first match wins; an id starting with
            // ACT_RIGHT goes to ACTBTN_RIGHTS.
            if (p.Id.StartsWith("ADMINMENU_RIGHT"))
            {
                return "ADMIN_RIGHTS";
            }
            if (p.Id.StartsWith("SPECIAL_RIGHT"))
            {
                return "SPECIAL_RIGHTS";
            }
            if (p.Id.StartsWith("BULK_RIGHT"))
            {
                return "BULK_RIGHTS";
            }
            if (p.Id.StartsWith("ACT_RIGHT"))
            {
                return "ACTBTN_RIGHTS";
            }
            if (p.Id.StartsWith("CHANGE_ACTION_HANDLER"))
            {
                return "CHANGE_ACTION_HANDLER";
            }
            return null;
        }

        internal static List<Privilege> TranslateRightsInfoToList(App app, object[] objUserRightsInfo)
        {
            List<Privilege> lstPrivileges = new List<Privilege>();

            // Fewer than four entries gives an empty list, and entries past the fourth are
            // ignored. Entries that are not DataTables, or that have no rows, are skipped.
            if ((objUserRightsInfo == null) || (objUserRightsInfo.Length < 4))
            {
                return new List<Privilege>();
            }

            for (int iRightsType = 0; iRightsType < 4; iRightsType++)
            {
                DataTable dtUserRights = (objUserRightsInfo[iRightsType] as DataTable);

                if (dtUserRights != null && dtUserRights.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtUserRights.Rows)
                    {
                        // Each row must have RIGHT_NAME, RIGHT_DESC and RIGHT_VALUE columns; rows
                        // from all tables go into one list in table order.
                        lstPrivileges.Add(new Privilege()
                        {
                            Id = DornenoGlobal.ConvertNullAndTrim(dr["RIGHT_NAME"]),
                            Description = DornenoGlobal.ConvertNullAndTrim(dr["RIGHT_DESC"]),
                            Value = DornenoGlobal.ConvertNullToBool(dr["RIGHT_VALUE"])
                        });
                    }
                }
            }

            ProcessCategories(app, lstPrivileges);

            return lstPrivileges;
        }

        private static void ProcessCategories(App app, List<Privilege> lstRights)
        {
            foreach (Privilege p in lstRights)
            {
                p.CategoryDescription = LoadCategoryDescriptionForPrivilegeId(app, p.Id);
                p.CategoryOrder = GetCategoryOrder(p.Id);
            }
        }

        /// <summary>
        /// Sort order uses the text before the first underscore: SPECIAL is 0, ADMINMENU 1, BULK 2,
        /// and anything else is 3, including ids with no underscore. For example, ACT_RIGHT_X gives
        /// ACT and so 3.
        /// </summary>
        private static int GetCategoryOrder(string sPrivilegeId)
        {
            if (string.IsNullOrEmpty(sPrivilegeId))
            {
                return 3;
            }

            if (sPrivilegeId.IndexOf("_") < 0)
            {
                return 3;
            }

            string[] sParts = sPrivilegeId.Split('_');

            switch (sParts[0])
            {
                case "SPECIAL":
                    return 0;

                case "BULK":
                    return 2;

                case "ADMINMENU":
                    return 1;

                default:
                    return 3;
            }
        }

        private static string LoadCategoryDescriptionForPrivilegeId(App app, string sPrivilegeId)
        {
            if (string.IsNullOrEmpty(sPrivilegeId))
            {
                return null;
            }

            if (sPrivilegeId.IndexOf("_") < 0)
            {
                return null;
            }

            string[] sParts = sPrivilegeId.Split('_');
            string sCategoryKey = sParts[0];

            // The language is part of the key, so each language caches its own text, e.g.
            // Priv_{language}_BULK.
            string sCacheKey = string.Format("Priv_{0}_{1}", app.User.Language, sCategoryKey);

            // The lock covers only the following if statement; the check and the store happen
            // under it, so each key is loaded at most once.
            lock (m_dicResourceCache)
            if (!m_dicResourceCache.ContainsKey(sCacheKey))
            {
                string sResKey = "USERRIGHT_{0}";

                switch (sCategoryKey)
                {
                    case "SPECIAL":
                    case "BULK":
                        // Only the text before the first pipe of the resource is kept. ADMINMENU
                        // and ACT use the USERRIGHT_ADMIN and USERRIGHT_ACTBTN resources rather
                        // than their own names.
                        m_dicResourceCache[sCacheKey] = app.LoadString(string.Format(sResKey, sCategoryKey)).Split('|')[0];
                        break;

                    case "ADMINMENU":
                        m_dicResourceCache[sCacheKey] = app.LoadString(string.Format(sResKey, "ADMIN")).Split('|')[0];
                        break;

                    case "ACT":
                        m_dicResourceCache[sCacheKey] = app.LoadString(string.Format(sResKey, "ACTBTN")).Split('|')[0];
                        break;

                    // Other categories store nothing, so they are checked again on every call and
                    // return null.
                    default:
                        break;
                }
            }

            // The shared dictionary is read under the lock again; a stored key is never removed,
            // so this finds anything added above.
            lock (m_dicResourceCache)
            if (m_dicResourceCache.ContainsKey(sCacheKey))
            {
                return m_dicResourceCache[sCacheKey];
            }

            return null;
        }


    }
}
