using System;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Xml;
using Dorneno.GaltaNia;
using System.Diagnostics;
using GaltaNiaUserRole = Dorneno.GaltaNias.OGaltaNiaUserRole;

namespace Dorneno.Ztc.D5SyncCore
{
    #region HANDLING ROLE OBJECT (role "UITVOEREND" in VE) ==================================
    //!  Internal haldling role class for SyncCore
    internal class HandlingRole
    {
        private App m_App;
        public HandlingRole(App app)
        {
            m_App = app;
        }
        /// <summary>
        /// Reads the role list and syncs each role in document order. An empty or null string does
        /// nothing. The first role that reports failure stops the whole run.
        /// </summary>
        internal void LoadHandlingRoles(string sAccessAndHandlingRolesXml)
        {
            try
            {
                System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                if (sAccessAndHandlingRolesXml != null && sAccessAndHandlingRolesXml.Length > 0)
                {
                    xd.LoadXml(sAccessAndHandlingRolesXml);
                    XmlNodeList xnlHRoles = xd.SelectNodes("/HandlingRoles/HandlingRole");
                    if (xnlHRoles != null)
                    {
                        // i is the 1-based number of the role being synced, so the warning below
                        // names the role at which the run stopped.
                        int i = 1;
                        foreach (XmlNode xnHRole in xnlHRoles)
                        {
                            if (!SyncHandlingRole(xnHRole))
                            {
                                // The role name in this message comes from the node that just failed.
                                Trace.WriteLine(string.Format("Stopped syncing HandlingRoles after {0} with role '{1}'", i, DornenoGlobal.ConvertNullAndTrim(xnHRole.Attributes["Name"].Value)), "WARNING");
                                // Returning here also skips the deleted-items check below, so a
                                // stopped run never marks roles as deleted.
                                return;
                            }
                            i++;
                        }
                        //! Check all handlingroles being deleted on Ztc side, but not in mapping table 
                        MappingField.MarkDeletedItemsAsDeleted("handlingrole", xd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including malformed XML, is only traced. The caller gets no
                // signal that the run failed.
                Trace.WriteLine(ex);
            }
        }
       
        /// <summary>
        /// Returns false only when a database connection problem is flagged, which tells the caller
        /// to stop the loop. Every other outcome, including a skipped role, returns true.
        /// </summary>
        private bool SyncHandlingRole(XmlNode xnUserProfile)
        {
            
            // If the database connection is not working we should skip everything XJVHIC-472
            if (Global.DatabaseConnectionProblem)
            {
                //Several issues where reported. For example, the sync service froze. We also need a way to find the cause of Timeout expired exceptions.
                // If we catch the failure of the database connection (which is not working) we could skip syncing everything and fix the problem after which the next sync will run just fine XJVHIC-472
                return false;
            }

            XmlAttributeCollection attributeCollection = xnUserProfile.Attributes;

            // Indexing the attribute collection returns null for a missing attribute, so a role
            // node without Name or Id throws here.
            string sZtcHandlingRoleName = DornenoGlobal.ConvertNullAndTrim(attributeCollection["Name"].Value);
            string sZtcHandlingRoleId = DornenoGlobal.ConvertNullAndTrim(attributeCollection["Id"].Value);

                Trace.WriteLine(string.Format("Syncing HandlingRole: {0} with ZTC Id: {1}", sZtcHandlingRoleName, sZtcHandlingRoleId));

                if (string.IsNullOrEmpty(sZtcHandlingRoleName))
                {
                    // handling role name is required
                    Trace.TraceWarning("Handling role name is empty, skipping sync.");
                    // True lets the loop go on with the next role, because an empty name is not a
                    // reason to stop the run.
                    return true;
                }

                //! '' Mapping by ZtcId
                String sD5Key;


                // A new role is built when there is no mapping, or when the mapping points at a
                // key that no longer exists as an item. Deleted items fall into this branch so
                // they can be restored below.
                if (!MappingField.HandlingRoleExists(sZtcHandlingRoleId,out sD5Key) || (!string.IsNullOrEmpty(sD5Key) && !m_App.Item.ItemExists(sD5Key)))
                {
                    // A user role with the same name is only looked for when the mapping gave no
                    // key. A stale mapped key is kept and tried first.
                    if (string.IsNullOrEmpty(sD5Key))
                    {
                        // could not find mapped role, try to use the user role too
                        sD5Key = DornenoUserRole.GetUserRoleKeyFromName(sZtcHandlingRoleName, m_App, true);
                        if (!String.IsNullOrEmpty(sD5Key))
                            Trace.WriteLine(String.Format("Use existing Handling role {0} with key {1}", sZtcHandlingRoleName, sD5Key));
                    }

                    IGaltaNiaUserRole galtaNia = null;
                    // ItemExistsOrDeleted also matches deleted items, so a role that was deleted
                    // earlier is undeleted instead of being created a second time.
                    if (sD5Key.Length > 0 && m_App.Item.ItemExistsOrDeleted(sD5Key))
                    {
                        galtaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sD5Key, this.m_App, "USRROLE") as IGaltaNiaUserRole;
                        if (galtaNia != null && galtaNia.IsDeleted)
                            galtaNia.UndeleteItem();
                    }

                    // galtaNia stays null when the key is empty or the item cannot be loaded as
                    // a USRROLE. In either case a fresh role is created.
                    if (galtaNia == null)
                    {
                        // when DB error, continue or not matter
                        // XJVHIC-472
                        if (Global.DatabaseConnectionProblem)
                        {
                            // This is checked again just before the insert, so a lost connection
                            // never makes a duplicate role.
                            return false;
                        }

                        // The old key is cleared so that a failed NewItem leaves no key behind,
                        // and no mapping is added for it.
                        sD5Key = string.Empty;
                        galtaNia = new GaltaNiaUserRole();
                        galtaNia.Application = this.m_App;

                        Trace.WriteLine(string.Format("New handling role ({0}) is being created. ZtcId: {1}", sZtcHandlingRoleName, sZtcHandlingRoleId));

                        if (galtaNia.NewItem("ROLES", "USRROLE"))
                        {

                            // Skip role if it has the same name as a user using it also for a role
                            if (CheckUserAndUserRoleNameIsSame(sZtcHandlingRoleName) && !CheckUserAndUserRoleNameIsSame(sZtcHandlingRoleName + " ROL"))
                            {
                                sZtcHandlingRoleName = sZtcHandlingRoleName + " ROL";
                            }

                                galtaNia.ItemDataRow["SUBJECT1"] = sZtcHandlingRoleName;
                                galtaNia.ItemDataRow["MARK"] =sZtcHandlingRoleId;

                                // The key is read before Commit and is then used for the mapping
                                // and the admin container.
                                sD5Key = galtaNia.ItemKey;

                                galtaNia.Commit();

                                // The roles need actionbooks to work
                                galtaNia.InitActionBooksForUserRole();

                           Trace.WriteLine(string.Format("New handling role ({0}) created. ZtcId: {1}",sZtcHandlingRoleName, sZtcHandlingRoleId));
                        }
                    }

                    if (!string.IsNullOrEmpty(sD5Key))
                    {
                        // The mapping is written for new, undeleted or matched roles alike. It is
                        // skipped only when no key could be found.
                        MappingField.AddHandlingRole(sZtcHandlingRoleId,sD5Key);
                    }
                }
                else
                {
                    IGaltaNiaUserRole galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sD5Key, this.m_App, "USRROLE") as IGaltaNiaUserRole;
                    if (galtaNia != null && galtaNia.ItemDataRow != null)
                    {
                        // The role is present in the catalogue, so any deleted mark on its mapping
                        // entry is cleared.
                        MappingField.MarkDeleted("handlingrole",sZtcHandlingRoleId,false,true);

                        //! '' Controle naamswijziging role
                        string rolname = DornenoGlobal.ConvertNullAndTrim(galtaNia.ItemDataRow["SUBJECT1"]);
                        // Skip role if it has the same name as a user using it also for a role
                        if (CheckUserAndUserRoleNameIsSame(sZtcHandlingRoleName) && !CheckUserAndUserRoleNameIsSame(sZtcHandlingRoleName + " ROL"))
                        {
                            sZtcHandlingRoleName = sZtcHandlingRoleName + " ROL";
                        }

                        // The comparison ignores case, so a change in case alone never triggers a
                        // rename commit.
                        if (String.Compare(rolname, sZtcHandlingRoleName, true) != 0)
                        {
                            galtaNia.ItemDataRow["SUBJECT1"] = sZtcHandlingRoleName;
                            galtaNia.ItemDataRow["MARK"] = sZtcHandlingRoleId;
                            galtaNia.Commit();
                        }
                    }
                }

                // This runs on every successful path, whether the role is new, renamed or
                // unchanged. If the key is empty, an empty key is passed.
                AdminContainer.AddD5ItemToAdminContainer("ROLES", sD5Key, "ITEM", this.m_App);

                return true;
            
        }

        /// <summary>
        /// True only when a user with this name exists and its item still exists. Exceptions are
        /// traced and count as no clash.
        /// </summary>
        private bool CheckUserAndUserRoleNameIsSame(string sRoleName)
        {
            // When Userrole name is same userrole name, we add ROL like if userrolename is RIO and username is RIO
            bool result = false;
            try
            {
                string sKey;

                if (DornenoUser.FindUserByName(m_App, sRoleName, out sKey))
                {
                    // returns the user connected to the userprofile 
                    // name of userprofile is not directly connected to the role name
                    result = m_App.Item.ItemExists(sKey);
                }

                if (result)
                {
                    Trace.WriteLine("The userrole name: " + sRoleName + " is already used as username, ' ROL' suffix is appended to the userrole name. Please rename it in ZTC and JOIN.", "WARNING");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Not used by this class.
        /// </summary>
        public XmlAttributeCollection xacHandlingRole { get; set; }

        //!  This method will be called by htm files to retrieve the D5 key for a Ztc HandlingRoleId
        /*!
           \param   System.String sZtcHandlingRoleId
           \param   ref System.String sHandlingRoleName
           \return  System.String D5Key
        */
        internal string GetD5HandlingRoleId(string sZtcHandlingRoleId, ref string sHandlingRoleName)
        {
            // Returns an empty string when there is no mapping, when the mapped role item cannot
            // be loaded, or on any exception. The name is set only on success.
            string sD5Key = string.Empty;
            try
            {
                // first search in mapping table, then get the key possible the same as the user:
                if (MappingField.HandlingRoleExists(sZtcHandlingRoleId, out sD5Key))
                {
                    if (!string.IsNullOrWhiteSpace(sD5Key))  // Role has been found
                    {
                        GaltaNiaUserRole userRoleItem = new GaltaNiaUserRole(sD5Key, m_App);    // Object containing item fields for this user role
                        if (userRoleItem == null || userRoleItem.ItemDataRow == null)    // Object not found - no record with userrole key exists
                        {
                            Trace.WriteLine("Could not create GaltaNiaUserRole for key " + sD5Key, "WARNING");
                            return string.Empty;
                        }
                        sHandlingRoleName = userRoleItem.UserRoleName;   // ItemTable.Subject1
                    }
                }
            }
            catch (Exception ex)
            {
                sD5Key = string.Empty;
                Trace.Write(ex);
            }
            return sD5Key;
        }
    }
    #endregion
}
