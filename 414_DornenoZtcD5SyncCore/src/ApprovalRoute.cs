/*
 * Synchronizes approval routes from an XML feed into D5 items. ProcessApprovalRoutes reads each
 * route, fetches its details from the Ztc web service, and then does one of three things: it
 * creates a new route item, updates or archives the existing one, or replaces it with a new one.
 * The existing item is found through MappingField or by mark and name. Creating a route first
 * archives older versions with one SQL update, then links handling roles as relations carrying an
 * allow-to-edit extension, and records the mapping and last updated date. Access rights are
 * written to ITEMPROFILE_USER rows, and methods that change data set the shared m_bClearCache flag
 * so the approval route cache is cleared once per call.
 */
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Ztc.D5SyncCore.WebServices.ZtcService;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using GaltaNiaApprovalRoute = Dorneno.GaltaNias.OGaltaNiaApprovalRoute;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// This class provides method which create/delete/update approvalroute in D5
    /// </summary>
    public class ApprovalRoute
    {
        /// <summary>
        /// Application context used for creating items, running SQL through DataConn, item lookups
        /// and clearing the cache; it is set only by the constructor.
        /// </summary>
        private DornenoApp.App m_App;

        /// <summary>
        /// Flag to decide whether to clear the cache after creating, 
        /// updating or deleting approval routes
        /// </summary>
        private bool m_bClearCache = false;

        public ApprovalRoute(DornenoApp.App app)
        {
            m_App = app;
        }

        /// <summary>
        /// Returns the key of the newly created route item, or an empty string when NewItem returns
        /// false or any step throws (the exception is traced). sOldApprovalRouteD5ItemKey must not
        /// be null, because its Length is read both here and in ArchiveOldVersions.
        /// </summary>
        internal string CreateApprovalRoute(string sZtcId, string sApprovalRouteName,
            List<XmlNode> lstApprovalRouteDetails, string sOldApprovalRouteD5ItemKey, DateTime dtUpdatedOn,
            string sOrganizationalUnitId)
        {
            string sJoinKey = string.Empty;
            try
            {
                // Archiving runs before the new item exists; otherwise the new item, which gets
                // MARK = sZtcId below, would match the MARK filter and be archived along with the
                // old copies.
                ArchiveOldVersions(sZtcId, sOldApprovalRouteD5ItemKey, sOrganizationalUnitId);
                GaltaNiaApprovalRoute approvalRouteItem = new GaltaNiaApprovalRoute();
                approvalRouteItem.Application = m_App;
                IGaltaNiaApprovalRoute icApprovalRoute = approvalRouteItem;

                // TEXT1 holds the name, SALUTATION the organizational unit and MARK the Ztc id;
                // ArchiveOldVersions and FindExistingApprovalRouteByName select routes by exactly
                // these columns.
                if (icApprovalRoute.NewItem(DornenoParents.APPROVAL, GaltaNiaTypeKeys.APPROVALROUTE))
                {
                    icApprovalRoute.ItemDataRow[DornenoFields.TEXT1] = sApprovalRouteName;
                    icApprovalRoute.ItemDataRow[DornenoFields.SALUTATION] = sOrganizationalUnitId;
                    icApprovalRoute.ItemDataRow[DornenoFields.MARK] = sZtcId;
                    // ItemKey is read only after this Commit, and it becomes the join key used for
                    // the mapping and the return value.
                    icApprovalRoute.Commit();
                    sJoinKey = icApprovalRoute.ItemKey;

                    // Insert approvalrouteDetails if exists, only if new Approvalroute created
                    if (lstApprovalRouteDetails != null && lstApprovalRouteDetails.Count > 0)
                    {
                        foreach (XmlNode xnApprovalRouteDetail in lstApprovalRouteDetails)
                        {
                            // Details failing IsValidEntity are not linked. Links are made in list
                            // order, which GetApprovalrouteDetails has sorted by SeqNo.
                            if (xnApprovalRouteDetail != null && Global.IsValidEntity(xnApprovalRouteDetail))
                            {
                                string strHandlingRoleId = DornenoGlobal.GetAttributeValueFromNode(xnApprovalRouteDetail, "HandlingRoleId", string.Empty);
                                bool bIsAllowToEdit = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnApprovalRouteDetail, "AllowToEdit", string.Empty));
                                string strD5HandlingRoleItemKey;

                                // Append applicable HandlingRoles to ApprovalRoute if exisit
                                MappingField.HandlingRoleExists(strHandlingRoleId, out strD5HandlingRoleItemKey);

                                if (!string.IsNullOrEmpty(strD5HandlingRoleItemKey) && m_App.Item.ItemExists(strD5HandlingRoleItemKey))
                                {
                                    string strItemRelExtensionKey = string.Empty;
                                    // LinkItemByKey fills strItemRelExtensionKey through ref, and
                                    // that key is needed to create the relation extension that
                                    // stores the AllowToEdit flag.
                                    icApprovalRoute.LinkItemByKey(strD5HandlingRoleItemKey, "APPROVALROUTEDETAILS", false, -1, false, GaltaNiaRelTypes.USRROLE, ref strItemRelExtensionKey);
                                    icApprovalRoute.RelExtension.CreateItemRelExtension(strItemRelExtensionKey, true);
                                    icApprovalRoute.RelExtension.IsAllowToEdit = bIsAllowToEdit;
                                    icApprovalRoute.RelExtension.Commit();
                                }
                            }
                        }
                    }
                }

                // The mapping is written only when an item was actually created. With an old key,
                // the existing mapping is repointed to the new item; without one, a fresh mapping
                // is added.
                if (sJoinKey.Length > 0)
                {
                    if (sOldApprovalRouteD5ItemKey.Length > 0)
                    {
                        MappingField.UpdateApprovalRoute(sZtcId, sJoinKey);
                    }
                    else
                    {
                        MappingField.AddApprovalRoute(sZtcId, sJoinKey);
                    }                    

                    // Storing dtUpdatedOn lets ShouldSyncApprovalRoute skip this route on later
                    // runs until the service reports a newer UpdatedOn.
                    MappingField.UpdateApprovalRouteLastUpdatedDate(sZtcId, dtUpdatedOn);

                    if (!m_bClearCache)
                    {
                        m_bClearCache = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sJoinKey;
        }

        /// <summary>
        /// Builds one UPDATE that sets BOL1 = '1' and clears BOL2 on routes of the given
        /// organizational unit whose BOL1 is not 1. It targets items with MARK = sZtcId and, when
        /// an old key is given, also the item with that key. For old key K the statement ends "AND(
        /// MARK = &lt;id&gt; OR ITEM_KEY = &lt;K&gt; )"; without it, it ends "AND MARK =
        /// &lt;id&gt;".
        /// </summary>
        private void ArchiveOldVersions(string sZtcId, string sOldApprovalRouteD5ItemKey, string sOrganizationalUnitId)
        {
            bool bDeleteOldBasedOnItemKey = sOldApprovalRouteD5ItemKey.Length > 0;
            string sSQL = string.Format("UPDATE ITEM SET BOL1 = '1', BOL2 = NULL WHERE IT_PARENT_KEY = 'APPROVAL' AND ITEMTYPE_KEY = 'APPROVALROUTE' AND SALUTATION = {0} AND (BOL1 <> 1 OR BOL1 IS NULL) AND",
                m_App.DataConn.SqlEncode(sOrganizationalUnitId));

            // The parentheses are needed because AND binds tighter than OR; without them the
            // ITEM_KEY branch would bypass the unit and archive filters.
            if (bDeleteOldBasedOnItemKey)
            {
                sSQL += "(";
            }
            sSQL += string.Format(" MARK = {0}",
                       m_App.DataConn.SqlEncode(sZtcId));
            if (bDeleteOldBasedOnItemKey)
            {
                sSQL += string.Format(" OR ITEM_KEY = {0}",
                                   m_App.DataConn.SqlEncode(sOldApprovalRouteD5ItemKey));
                sSQL += " )";
            }

            int iCorrectedCount = m_App.DataConn.SqlExec(sSQL, Index.XPK_ITEM);
            // Normally at most one active copy exists, so a count above one means several active
            // copies carried the same id and were all archived.
            if (iCorrectedCount > 1)
            {
                Trace.WriteLine("Corrected duplicate approvalroute " + sZtcId);
            }
        }

        /// <summary>
        /// Returns the ApprovalRouteDetail children ordered by their SeqNo attribute, converted
        /// with ConvertNullToInt32. Any exception, such as a detail without a SeqNo attribute, is
        /// traced and an empty list is returned, so the route is then handled as having no details.
        /// </summary>
        private List<XmlNode> GetApprovalrouteDetails(XmlNode xnApprovalRoute)
        {
            List<XmlNode> lstApprovalRouteDetailsSorted = new List<XmlNode>();
            try
            {
                XmlNodeList lstRouteDetails = xnApprovalRoute.SelectNodes("ApprovalRouteDetails/ApprovalRouteDetail");
                List<XmlNode> lstApprovalRouteDetails = new List<XmlNode>();
                foreach (XmlNode n in lstRouteDetails)
                    lstApprovalRouteDetails.Add(n);
                var query = lstApprovalRouteDetails.AsQueryable<XmlNode>().OrderBy(c => DornenoGlobal.ConvertNullToInt32(c.Attributes["SeqNo"].Value));
                lstApprovalRouteDetailsSorted = query.ToList();
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

            return lstApprovalRouteDetailsSorted;
        }

        /// <summary>
        /// A null or empty string does nothing. XML that LoadXml rejects is traced by the outer
        /// catch, so no route is processed and the cache is not cleared. Each route runs in its own
        /// try block, so an exception in one route is traced and the loop moves on to the next.
        /// </summary>
        public void ProcessApprovalRoutes(string sApprovalRouteXML)
        {
            try
            {
                if (sApprovalRouteXML != null && sApprovalRouteXML.Length > 0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(sApprovalRouteXML);
                    if (xmlDoc != null)
                    {
                        XmlNodeList lstApprovalRoutes = xmlDoc.SelectNodes("/ApprovalRoutes/ApprovalRoute");

                        foreach (XmlNode xnApprovalRoute in lstApprovalRoutes)
                        {
                            try
                            {
                                // bUpdatePermissions gates AssignRightstoApprovalRoutes.
                                // bUpdateApprovalRouteLastUpdatedDate gates
                                // AssignAllowToEditPermissionsToHandlingRole.
                                bool bUpdatePermissions = false, bUpdateApprovalRouteLastUpdatedDate = false;
                                if (xnApprovalRoute != null)
                                {
                                    string sApprovalRouteJoinKey = string.Empty;
                                    XmlAttributeCollection attrCollection = xnApprovalRoute.Attributes;
                                    // A route without an Id attribute throws here and is skipped
                                    // by the per-route catch. The Id must also parse as a Guid for
                                    // the details request to succeed.
                                    string sZtcId = DornenoGlobal.ConvertNullAndTrim(attrCollection["Id"].Value);
                                    string sApprovalRouteName = Global.GetAttributeValue(attrCollection, "Name");
                                    string sOrganizationalUnitId = Global.GetAttributeValue(attrCollection, "OrganizationalUnitId");
                                    // A route without a name is skipped before any web service
                                    // call or database change.
                                    if (string.IsNullOrEmpty(sApprovalRouteName))
                                    {
                                        Trace.WriteLine("Approvalroute name field is empty for id: " + sZtcId + ", so skipping it from sync", "WARNING");
                                        continue;
                                    }
                                    string sOldApprovalRouteD5ItemKey = string.Empty;
                                    Trace.WriteLine("Fetching Approval route detail for id: " + sZtcId + ", Name: " + sApprovalRouteName + ", OrganizationalUnitId: " + sOrganizationalUnitId);
                                    // If the service call fails, GetDetailsForApprovalRoute
                                    // returns an empty document and FirstChild is null.
                                    // The route is then skipped and tried again on a later run.
                                    XmlNode xnDetailsForAR = GetDetailsForApprovalRoute(sZtcId).FirstChild;                                    
                                    if (xnDetailsForAR == null)
                                    {
                                        Trace.WriteLine("Approvalroute details not available for id: " + sZtcId + ", so skipping it from sync", "WARNING");
                                        continue;
                                    }
                                    List<XmlNode> lstApprovalRouteDetails = GetApprovalrouteDetails(xnDetailsForAR);
                                    // UpdatedOn is read as UTC; a value XmlConvert cannot parse
                                    // throws, and the route is skipped for this run.
                                    DateTime lastUpdateDateFromWebService = (DateTime)XmlConvert.ToDateTime(Global.GetAttributeValue(xnApprovalRoute.Attributes, "UpdatedOn"), XmlDateTimeSerializationMode.Utc);

                                    // ApprovalRouteExists fills sOldApprovalRouteD5ItemKey from
                                    // the mapping. Only when no mapping exists does
                                    // FindExistingApprovalRouteByName search by MARK and then by
                                    // name; on a hit it writes the mapping and returns the key
                                    // through ref, so both paths lead to the else branch with a
                                    // key.
                                    if (!MappingField.ApprovalRouteExists(sZtcId, out sOldApprovalRouteD5ItemKey) && !FindExistingApprovalRouteByName(sZtcId, sApprovalRouteName, sOrganizationalUnitId, ref sOldApprovalRouteD5ItemKey))
                                    {
                                        // Routes that fail IsValidEntity and have no D5
                                        // counterpart are ignored rather than created.
                                        if (Global.IsValidEntity(xnApprovalRoute))
                                        {
                                            sApprovalRouteJoinKey = CreateApprovalRoute(sZtcId, sApprovalRouteName, lstApprovalRouteDetails, sOldApprovalRouteD5ItemKey, lastUpdateDateFromWebService, sOrganizationalUnitId);
                                            bUpdatePermissions = true;
                                        }
                                    }
                                    else
                                    {
                                        // The newer date is stored here even if the route is later
                                        // replaced below, in which case CreateApprovalRoute stores
                                        // the same date again.
                                        if (ShouldSyncApprovalRoute(lastUpdateDateFromWebService, sZtcId))
                                        {
                                            m_bClearCache = true;
                                            bUpdatePermissions = true;
                                            bUpdateApprovalRouteLastUpdatedDate = true;
                                            MappingField.UpdateApprovalRouteLastUpdatedDate(sZtcId, lastUpdateDateFromWebService);
                                        }

                                        bool bShouldCreateNewApprovalRoute = false;

                                        // A key that no longer resolves to an approval route gives
                                        // null, and the route is then recreated.
                                        IGaltaNiaApprovalRoute icApprovalRoute = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sOldApprovalRouteD5ItemKey, m_App, GaltaNiaTypeKeys.APPROVALROUTE)) as IGaltaNiaApprovalRoute;

                                        if (icApprovalRoute != null)
                                        {
                                            if (Global.IsValidEntity(xnApprovalRoute))
                                            {
                                                // Clearing BOL1 reactivates an item that
                                                // ArchiveOldVersions had archived. MARK is filled
                                                // only when it is empty, for instance after a match
                                                // by name, so later lookups by MARK find this item.
                                                icApprovalRoute.ItemDataRow[DornenoFields.BOL1] = DBNull.Value;
                                                if (string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(icApprovalRoute.ItemDataRow[DornenoFields.MARK])))
                                                {
                                                    icApprovalRoute.ItemDataRow[DornenoFields.MARK] = sZtcId;
                                                }
                                                sApprovalRouteJoinKey = icApprovalRoute.ItemKey;

                                                // string.Compare is case-sensitive here, while the
                                                // name search in FindExistingApprovalRouteByName
                                                // ignores case. A route found by a name that differs
                                                // only in case is therefore still replaced by a new
                                                // one.
                                                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(icApprovalRoute.ItemDataRow[DornenoFields.TEXT1]), sApprovalRouteName) == 0)
                                                {
                                                    // Get existing related handlingRoles to be compared with the one received from service call
                                                    GetRelItemKeysParameters parameters = new GetRelItemKeysParameters();
                                                    parameters.OrderBy = DornenoRelFields.SEQUENCE;
                                                    // A null result is replaced by an empty array, so
                                                    // the count comparison below still works.
                                                    string[] sItemRelExtensionKeys = icApprovalRoute.GetRelItemKeys(GaltaNiaRelTypes.USRROLE, "APPROVALROUTEDETAILS", true, parameters) ?? new string[] { };

                                                    // If xml files contains deleted approvalroute details then don't sync those with approval route in D5 
                                                    List<XmlNode> lstValidApprovalRouteDetails = new List<XmlNode>();
                                                    for (int i = 0; i < lstApprovalRouteDetails.Count; i++)
                                                    {
                                                        if (Global.IsValidEntity(lstApprovalRouteDetails[i]))
                                                        {
                                                            lstValidApprovalRouteDetails.Add(lstApprovalRouteDetails[i]);
                                                        }
                                                    }

                                                    // The route is kept only when the number of valid
                                                    // details equals the number of linked roles and
                                                    // every detail's mapped role is among them. Example:
                                                    // linked [A, B] with feed roles [B, A] keeps the
                                                    // route, because order is ignored; feed [A, C] or
                                                    // [A] forces a new route. AllowToEdit changes are
                                                    // not compared here.
                                                    if (sItemRelExtensionKeys != null && lstValidApprovalRouteDetails.Count == sItemRelExtensionKeys.Length)
                                                    {
                                                        string sD5HandlingRoleItemKey = string.Empty;

                                                        // Match existing related item key with the the keys from xml files.
                                                        for (int i = 0; i < lstValidApprovalRouteDetails.Count; i++)
                                                        {
                                                            // A detail without a HandlingRoleId attribute
                                                            // throws, and the whole route is skipped for this
                                                            // run.
                                                            MappingField.HandlingRoleExists(DornenoGlobal.ConvertNullAndTrim(lstValidApprovalRouteDetails[i].Attributes["HandlingRoleId"].Value),
                                                                out sD5HandlingRoleItemKey);

                                                            if (!sItemRelExtensionKeys.Contains(sD5HandlingRoleItemKey))
                                                            {
                                                                bShouldCreateNewApprovalRoute = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bShouldCreateNewApprovalRoute = true;
                                                    }
                                                }
                                                else
                                                {
                                                    bShouldCreateNewApprovalRoute = true;
                                                }
                                            }
                                            else
                                            {
                                                // A route that fails IsValidEntity is treated as
                                                // deleted upstream. bShouldCreateNewApprovalRoute
                                                // stays false, so the deletion date and archive flag
                                                // are committed below.
                                                string sDeletedOn = Global.GetAttributeValue(xnApprovalRoute.Attributes, "DeletedOn");
                                                if (!string.IsNullOrEmpty(sDeletedOn))
                                                {
                                                    // Assign the date of deletion fetched from webservice
                                                    icApprovalRoute.ItemDataRow[DornenoFields.ITEM_DELETED] = XmlConvert.ToDateTime(sDeletedOn, XmlDateTimeSerializationMode.Utc);
                                                }
                                                // Mark the approvalroute as old in D5, so that new approvalroute with current Id will be created
                                                icApprovalRoute.ItemDataRow[DornenoFields.BOL1] = "1"; // ARCHIVED FIELD
                                            }
                                        }
                                        else
                                        {
                                            bShouldCreateNewApprovalRoute = true;
                                        }

                                        // Because sOldApprovalRouteD5ItemKey is set,
                                        // CreateApprovalRoute archives the old item by its key and
                                        // repoints the mapping. The allow-to-edit pass is turned
                                        // off because the new links already carry the flag.
                                        if (bShouldCreateNewApprovalRoute)
                                        {
                                            sApprovalRouteJoinKey = CreateApprovalRoute(sZtcId, sApprovalRouteName, lstApprovalRouteDetails, sOldApprovalRouteD5ItemKey, lastUpdateDateFromWebService, sOrganizationalUnitId);
                                            bUpdatePermissions = true;
                                            m_bClearCache = true;
                                            bUpdateApprovalRouteLastUpdatedDate = false;
                                        }
                                        else
                                        {
                                            // When the existing item is kept, only its
                                            // organizational unit is refreshed from the feed.
                                            icApprovalRoute.ItemDataRow[DornenoFields.SALUTATION] = sOrganizationalUnitId;
                                        }

                                        if (icApprovalRoute != null && !bShouldCreateNewApprovalRoute)
                                        {
                                            // Commit is skipped when a new route was created, so
                                            // the archive flag that ArchiveOldVersions set on the
                                            // old item is kept.
                                            icApprovalRoute.DisableMathMacros = true;
                                            icApprovalRoute.Commit();
                                        }
                                    }

                                    // For a replaced route the join key is the new item, or empty
                                    // if creation failed, in which case
                                    // AssignRightstoApprovalRoutes does nothing.
                                    if (bUpdatePermissions)
                                    {
                                        AssignRightstoApprovalRoutes(sApprovalRouteJoinKey, xnDetailsForAR);
                                    }

                                    // Runs only for an existing route that is kept and whose
                                    // UpdatedOn is newer, so its links' AllowToEdit flags follow
                                    // the feed.
                                    if (bUpdateApprovalRouteLastUpdatedDate)
                                    {
                                        AssignAllowToEditPermissionsToHandlingRole(sApprovalRouteJoinKey, lstApprovalRouteDetails);
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                Trace.WriteLine(exc);
                            }
                        }
                        
                        // The cache is cleared once, after all routes in the feed are handled,
                        // rather than once per route.
                        if(m_bClearCache)
                        {
                            m_App.Cache.Clear(DornenoOtherKeys.APPROVALROUTES);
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
        /// Returns an empty document when the id is not a Guid, when the service call throws or
        /// when the response is not XML. The caller then sees a null FirstChild and skips the
        /// route.
        /// </summary>
        private XmlDocument GetDetailsForApprovalRoute(string sZtcId)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                string sResult = Global.GetZtcService().GetApprovalRouteDetails(Global.CustomerId, ZtcPublicationFormat.J6024, Guid.Parse(sZtcId));
                xmlDoc.LoadXml(sResult);
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return xmlDoc;
        }

        /// <summary>
        /// The comparison is strict, so equal dates do not sync. Example: stored 10:00 and feed
        /// 10:00 gives false, while feed 10:05 gives true.
        /// </summary>
        private bool ShouldSyncApprovalRoute(DateTime CurrentUpdateDate, string sZtcId)
        {
            bool bShouldSync = false;            
            DateTime LocalUpdateDate = MappingField.GetApprovalRouteLastUpdatedDate(sZtcId);

            if (CurrentUpdateDate > LocalUpdateDate)
            {
                Trace.WriteLine(string.Format("ApprovalRoute updated '{0}' > '{1}' ztcid = '{2}'", CurrentUpdateDate, LocalUpdateDate, sZtcId));
                bShouldSync = true;
            }
            return bShouldSync;
        }

        /// <summary>
        /// For each access right whose AccessRole name resolves to a user profile, Available takes
        /// precedence over NoAccess, and each maps to a fixed rights key written by InsertRights. A
        /// right with neither flag set queues that profile for removal in one DeleteRights call.
        /// With no access rights in the details, existing rows stay unchanged.
        /// </summary>
        private void AssignRightstoApprovalRoutes(string sApprovalRouteItemKey, XmlNode xnApprovalRoute)
        {
            try
            {
                if (!string.IsNullOrEmpty(sApprovalRouteItemKey) && xnApprovalRoute != null)
                {
                    XmlNodeList lstApprovalRouteAccessRights = xnApprovalRoute.SelectNodes("ApprovalRouteAccessRights/ApprovalRouteAccessRight");
                    if (lstApprovalRouteAccessRights.Count > 0)
                    {
                        string strAccessRole = string.Empty, strAccessRoleD5ItemKey = string.Empty;
                        bool bNoAccess = false;
                        string strRight = string.Empty;
                        StringCollection scDeleteProvileKeysFromRights = new StringCollection();

                        foreach (XmlNode n in lstApprovalRouteAccessRights)
                        {
                            // A right without an AccessRole child throws here, and the outer catch
                            // ends the whole method, including the pending deletions.
                            strAccessRole = Global.GetAttributeValue(n.SelectSingleNode("AccessRole").Attributes, "Name");
                            if (!string.IsNullOrEmpty(strAccessRole) && DornenoUserProfile.FindByName(m_App, strAccessRole, out strAccessRoleD5ItemKey))
                            {
                                bNoAccess = DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(n.Attributes, "NoAccess"));
                                bool bAvailable = DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(n.Attributes, "Available"));
                                strRight = string.Empty;

                                if (bAvailable)
                                {
                                    strRight = "5CAD";
                                }
                                else if (bNoAccess)
                                {
                                    strRight = "1N";
                                }

                                if (!string.IsNullOrEmpty(strRight))
                                {
                                    InsertRights(sApprovalRouteItemKey, strAccessRoleD5ItemKey, strRight);
                                }
                                else if (!string.IsNullOrEmpty(strAccessRoleD5ItemKey))
                                {
                                    // Keys are SQL-encoded here, before they are given to
                                    // DeleteRights, which passes them on without encoding them
                                    // again.
                                    scDeleteProvileKeysFromRights.Add(m_App.DataConn.SqlEncode(strAccessRoleD5ItemKey));
                                }
                            }
                        }

                        if (scDeleteProvileKeysFromRights.Count > 0)
                        {
                            DeleteRights(sApprovalRouteItemKey, scDeleteProvileKeysFromRights);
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
        /// Updates the AllowToEdit flag on the route's existing handling-role links. Each relation
        /// key string is split on '|': part 1 is used to create a missing extension, and part 2,
        /// when present, is the extension item whose BOL1 is set. The method returns early when the
        /// route item is missing, and each detail has its own try block that traces the Ztc
        /// handling role id on failure.
        /// </summary>
        private void AssignAllowToEditPermissionsToHandlingRole(string sApprovalRouteItemKey, List<XmlNode> lstApprovalRouteDetails)
        {
            try
            {
                if (lstApprovalRouteDetails != null && lstApprovalRouteDetails.Count > 0)
                {
                    // Get existing related handlingRoles to be compared with the one received from service call
                    IGaltaNiaApprovalRoute icApprovalRoute = (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sApprovalRouteItemKey, m_App, GaltaNiaTypeKeys.APPROVALROUTE)) as IGaltaNiaApprovalRoute;
                    GetRelItemKeysParameters parameters = new GetRelItemKeysParameters();
                    parameters.IncludeItemRelExtensionKey = true;
                    parameters.OrderBy = DornenoRelFields.SEQUENCE;
                    if (icApprovalRoute == null || !icApprovalRoute.Exists)
                    {
                        Trace.WriteLine(string.Format("Approvalroute {0} does not exist",
                            sApprovalRouteItemKey), "WARNING");
                        return;
                    }
                    icApprovalRoute.OrderByItemRelExtensionField = DornenoFields.ITEM_KEY;
                    string[] sItemRelExtensionKeys = icApprovalRoute.GetRelItemKeys(GaltaNiaRelTypes.USRROLE,
                                                     "APPROVALROUTEDETAILS", true, parameters);

                    // Match existing related item key with the the keys from xml files.
                    foreach (XmlNode xnApprovalRouteDetail in lstApprovalRouteDetails)
                    {
                        string strHandlingRoleId = string.Empty;
                        try
                        {
                            if (xnApprovalRouteDetail != null && Global.IsValidEntity(xnApprovalRouteDetail))
                            {
                                strHandlingRoleId = DornenoGlobal.GetAttributeValueFromNode(xnApprovalRouteDetail, "HandlingRoleId", string.Empty);
                                bool bIsAllowToEdit = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnApprovalRouteDetail, "AllowToEdit", string.Empty));
                                string strD5HandlingRoleItemKey;

                                // Append applicable HandlingRoles to ApprovalRoute if exisit
                                MappingField.HandlingRoleExists(strHandlingRoleId, out strD5HandlingRoleItemKey);

                                if (!string.IsNullOrEmpty(strD5HandlingRoleItemKey) && m_App.Item.ItemExists(strD5HandlingRoleItemKey))
                                {
                                    string[] arrItemRelExtensionKey = null;
                                    for (int j = 0; j < sItemRelExtensionKeys.Length; j++)
                                    {
                                        // This is a substring test on the whole joined string, so
                                        // the first entry containing the role key is used.
                                        if (sItemRelExtensionKeys[j].Contains(strD5HandlingRoleItemKey))
                                        {
                                            arrItemRelExtensionKey = sItemRelExtensionKeys[j].Split('|');
                                            break;
                                        }
                                    }
                                    // If (arrItemRelExtensionKey == null) then Exception occured while creating approvalroute, in that case simply ignore approvalroutedetails
                                    if (arrItemRelExtensionKey != null && arrItemRelExtensionKey.Length >= 3)
                                    {
                                        string sExistingAllowToEdit = arrItemRelExtensionKey[2];
                                        if (string.IsNullOrEmpty(sExistingAllowToEdit))
                                        {                                            
                                            icApprovalRoute.RelExtension.CreateItemRelExtension(arrItemRelExtensionKey[1], true);
                                            icApprovalRoute.RelExtension.IsAllowToEdit = bIsAllowToEdit;
                                            icApprovalRoute.RelExtension.Commit();
                                        }
                                        else
                                        {
                                            IGaltaNia itemBatch = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExistingAllowToEdit, m_App);
                                            // The flag is stored as "1" or "0" on the extension
                                            // item.
                                            itemBatch.ItemDataRow[DornenoFields.BOL1] = bIsAllowToEdit ? "1" : "0";
                                            itemBatch.Commit();
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Trace.WriteLine("Error in foreach AssignAllowToEditPermissionsToHandlingRole", "WARNING");
                            if( !string.IsNullOrEmpty(strHandlingRoleId))
                            {
                                Trace.WriteLine("ZTCHandlingRoleId = " + strHandlingRoleId);
                            }
                            Trace.WriteLine(exc);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in AssignAllowToEditPermissionsToHandlingRole", "WARNING");
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Removes the ITEMPROFILE_USER rows of this route for the queued profiles in one DELETE.
        /// The USERPROFILE_KEY filter is built by GetFilterQueryFromKeyBatch and appended after the
        /// ITEM_KEY condition. The cache flag is set only when at least one row was removed.
        /// </summary>
        private void DeleteRights(string sApprovalRouteItemKey, StringCollection scDeleteProvileKeysFromRights)
        {
            try
            {
                if (!string.IsNullOrEmpty(sApprovalRouteItemKey))
                {
                    string strSql = "DELETE FROM ITEMPROFILE_USER WHERE " +
                                "ITEM_KEY = " + m_App.DataConn.SqlEncode(sApprovalRouteItemKey) +
                                DornenoGlobal.GetFilterQueryFromKeyBatch(scDeleteProvileKeysFromRights,
                                    scDeleteProvileKeysFromRights.Count, "USERPROFILE_KEY", DornenoGlobal.FilterQueryOperator.FilterQueryOperator_Equal,
                                    " AND ");

                    int iResult = m_App.DataConn.SqlExec(strSql, Index.XPK_ITEMPROFILE_USER);
                    if (iResult > 0 && !m_bClearCache)
                    {
                        m_bClearCache = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Upserts one rights row: it counts the rows for this route and profile pair, then inserts
        /// a row with a new UID or updates the rights key of the existing rows. It does nothing
        /// when any argument is empty, and it sets the cache flag only when rows changed.
        /// </summary>
        private void InsertRights(string sApprovalRouteItemKey, string sUserProfileKey, string sRights)
        {
            try
            {
                if (!string.IsNullOrEmpty(sApprovalRouteItemKey) && !string.IsNullOrEmpty(sUserProfileKey) && !string.IsNullOrEmpty(sRights))
                {
                    string strSql = "SELECT COUNT(ITEM_KEY) FROM ITEMPROFILE_USER WHERE ITEM_KEY = " +
                                m_App.DataConn.SqlEncode(sApprovalRouteItemKey) + " AND USERPROFILE_KEY = "
                                + m_App.DataConn.SqlEncode(sUserProfileKey);
                    if (m_App.DataConn.SqlFirstNum(strSql) < 1)
                    {
                        strSql = "INSERT INTO ITEMPROFILE_USER (ITEM_KEY, ITEMPROFILE_USER_KEY, ITEMRIGHT_KEY, USERPROFILE_KEY) VALUES " +
                                    " (" + m_App.DataConn.SqlEncode(sApprovalRouteItemKey) + ", " +
                                    m_App.DataConn.SqlEncode(DornenoGlobal.DornenoGetUID()) + ", " +
                                    m_App.DataConn.SqlEncode(sRights) + ", " +
                                    m_App.DataConn.SqlEncode(sUserProfileKey) + ") ";
                    }
                    else
                    {
                        strSql = "UPDATE ITEMPROFILE_USER SET ITEMRIGHT_KEY = " + m_App.DataConn.SqlEncode(sRights)
                                    + " WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(sApprovalRouteItemKey)
                                    + " AND USERPROFILE_KEY = " + m_App.DataConn.SqlEncode(sUserProfileKey);
                    }

                    int iResult = m_App.DataConn.SqlExec(strSql);
                    if (iResult > 0 && !m_bClearCache)
                    {
                        m_bClearCache = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Returns true at once, without writing a mapping, when sJoinKey is already filled.
        /// Otherwise it searches by MARK and then by name within the organizational unit, with no
        /// archive filter, so an archived route can be matched and then reactivated by
        /// ProcessApprovalRoutes. An exception yields false.
        /// </summary>
        public bool FindExistingApprovalRouteByName(string sZtcId, string sDescription, string sOrganizationalUnitId,  ref string sJoinKey)
        {
            try
            {
                bool bAlreadyExists = false;

                if (!string.IsNullOrEmpty(sJoinKey))
                {
                    return true;
                }

                sJoinKey = m_App.Item.GetItemKeyByMark(sZtcId, GaltaNiaTypeKeys.APPROVALROUTE, DornenoParents.APPROVAL);

                if (!string.IsNullOrEmpty(sJoinKey))
                {
                    bAlreadyExists = true;
                }
                else
                {
                    // The description is upper-cased and compared with TEXT1 as wrapped by
                    // UpperWhenNeeded.
                    string strSQL = string.Format("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'APPROVAL' AND ITEMTYPE_KEY = 'APPROVALROUTE' AND SALUTATION = {0} AND {1} = {2}",
                        m_App.DataConn.SqlEncode(sOrganizationalUnitId),
                        m_App.DataConn.UpperWhenNeeded("TEXT1"),
                        m_App.DataConn.SqlEncode(sDescription.ToUpper())
                        );
                    sJoinKey = m_App.DataConn.SqlFirstString(strSQL, Index.XPK_ITEM);
                    if (!string.IsNullOrEmpty(sJoinKey))
                    {
                        bAlreadyExists = true;
                    }
                }

                if (bAlreadyExists)
                {
                    Trace.WriteLine(string.Format("Prevented duplicate ApprovalRoute '{0}'  - '{1}'",
                        sDescription, sZtcId));
                    // Writing the mapping lets later runs find this item directly through
                    // ApprovalRouteExists.
                    MappingField.AddApprovalRoute(sZtcId, sJoinKey);
                }

                return bAlreadyExists;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return false;
        }
    }    
}
