/*
 * Reads and writes container rights for one user or user group, using DornenoRights and the
 * handler rights cache of the App given to the constructor. GetEntityRightsonUserorUserGroup walks
 * the container tree below a parent, as the entity listing does, and emits one Rights per
 * container. UpdateUserRights and UpdateUserGroupRights take edited Rights back, encode the five
 * item flags as a bitmask in GetRights and store it, then apply the Handle item through
 * SetHandleRights. On both paths, handler rights are used only when the configuration does not set
 * book handlers from user rights.
 */
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Join.Management.Authorization.Model;
using Dorneno.Join.Management.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;

namespace Dorneno.Join.Management.Controllers
{
    internal class RightsCommon
    {
        private App m_App;

        private App App
        {
            get
            {
                return m_App;
            }
        }

        public RightsCommon(App oApp)
        {
            m_App = oApp;
        }

        /// <summary>
        /// Fills lstRights in place, in pre-order; an exception is traced and ends the walk, and
        /// entries already added are kept. Labels come from BaseController's thread-static fields,
        /// so LoadResources must have run on this thread first.
        /// </summary>
        internal void GetEntityRightsonUserorUserGroup(string sParentId, List<Rights> lstRights, string sUserGroupId, string sUserId, string sUserName, string sLanguage)
        {
            try
            {
                DornenoListProvider lp = DornenoListProvider.CreateListProvider("BOOKS|" + sParentId.ToUpper(), App, "TEXT1", "", "", "");
                DataTable dtBooks = lp.GetData();
                DornenoRights objRight;
                bool bUseHandlerRights = !App.Config.SetBookHandlersFromUserRights;
                string sItemKey = string.Empty;
                // Because && binds before ||, a user group id alone is enough, while a user needs
                // both an id and a name; with neither, nothing is added. When both are given, the
                // group id wins.
                if (!string.IsNullOrEmpty(sUserId) && !string.IsNullOrEmpty(sUserName) || !string.IsNullOrEmpty(sUserGroupId))
                {
                    bool isUserGroup = !string.IsNullOrEmpty(sUserGroupId);
                    bool isCasetypeRoot = string.Compare(App.Config.ZtcRootBookKey, sParentId, true) == 0;
                    // Rows directly under the case type root are read-only for users but editable
                    // for groups; recursion passes a child key as the parent, so the flag applies
                    // to the root's direct children.
                    bool isCasetypeReadOnly = !isUserGroup && isCasetypeRoot;
                    foreach (DataRow dr in dtBooks.Rows)
                    {
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        if (string.Compare(sParentId, "FOLDER", true) != 0 || (string.Compare(sParentId, "FOLDER", true) == 0 && string.Compare(sItemKey, App.Config.ZtcRootBookKey, true) != 0))
                        {

                            if (isUserGroup)
                            {
                                // A group is checked by its own profile key; a user is checked by
                                // name together with the profile keys linked to that user.
                                objRight = new DornenoRights(App, sItemKey, string.Empty, string.Empty, sUserGroupId);
                            }
                            else
                            {
                                objRight = new DornenoRights(App, sItemKey, string.Empty, sUserName, App.User.GetLinkedUserProfileKeys(sUserId));
                            }
                            int iHandleRights = 0;
                            if (bUseHandlerRights)
                            {
                                // The cache is loaded for this item before the indexer reads it;
                                // groups are looked up with the profile flag true, users by id
                                // alone.
                                App.Cache.Rights.CacheAllBookHandlerRights(sItemKey);
                                DornenoRights.HandleRights iRight = isUserGroup ? App.Cache.Rights.BookHandlerRights[sUserGroupId, true] : App.Cache.Rights.BookHandlerRights[sUserId];
                                iHandleRights = (int)iRight;
                                // When the deletion flag is set its value is subtracted, so a
                                // value holding only that flag becomes 0; any other flags stay in
                                // iHandleRights.
                                if ((iRight & DornenoRights.HandleRights.galtaNiaHandlerForDeletion) == DornenoRights.HandleRights.galtaNiaHandlerForDeletion)
                                {
                                    iHandleRights = iHandleRights - (int)DornenoRights.HandleRights.galtaNiaHandlerForDeletion;
                                }
                            }

                            string sEntityId = sItemKey;
                            // Direct children of the case type root are reported by case type id,
                            // falling back to the item key when none is found.
                            if (isCasetypeRoot)
                            {
                                sEntityId = App.Item.GetZtcCaseTypeIdFromItemKey(sItemKey);
                                if (string.IsNullOrEmpty(sEntityId))
                                {
                                    sEntityId = sItemKey;
                                }
                            }
                            lstRights.Add(new Rights()
                            {
                                EntityId = sEntityId,
                                UserOrGroupId = isUserGroup ? sUserGroupId : sUserId,
                                Description = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]),
                                Values = BuildRightItems(objRight, bUseHandlerRights, iHandleRights, objRight.IsInherited),
                                ReadOnly = isCasetypeReadOnly
                            });
                            // Recursion reuses the same user or group arguments, with the child as
                            // the new parent.
                            if (App.Item.HasChildContainers(sItemKey))
                            {
                                GetEntityRightsonUserorUserGroup(sItemKey, lstRights, sUserGroupId, sUserId, sUserName, sLanguage);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Uses the same item order and labels as the row-based builder in AdminEntitiesController,
        /// but takes values from DornenoRights; NoAccess is the negation of MayView.
        /// </summary>
        private List<RightsItems> BuildRightItems(DornenoRights drRight, bool bHandleRightsArePresent, int iHandleRights, bool bInherited)
        {
            List<RightsItems> lstRightsItems = new List<RightsItems>();

            lstRightsItems.Add(AddRightItem("NoAccess", BaseController.NoAccessDescription, !drRight.MayView, bInherited));
            lstRightsItems.Add(AddRightItem("Read", BaseController.ReadDescription, drRight.MayView, bInherited));
            lstRightsItems.Add(AddRightItem("Change", BaseController.UpdateDescription, drRight.MayEdit, bInherited));
            lstRightsItems.Add(AddRightItem("Add", BaseController.CreateDescription, drRight.MayAdd, bInherited));
            lstRightsItems.Add(AddRightItem("Delete", BaseController.DeleteDescription, drRight.MayDelete, bInherited));
            if (bHandleRightsArePresent)
            {
                lstRightsItems.Add(AddRightItem("Handle", BaseController.HandleDescription, DornenoGlobal.ConvertNullToBool(iHandleRights), bInherited));
            }

            return lstRightsItems;
        }

        internal static RightsItems AddRightItem(string sKey, string sDescription, bool bValue, bool bInherited)
        {
            return new RightsItems() { Description = sDescription, Id = sKey, Inherited = bInherited, Value = bValue };
        }

        internal void UpdateUserGroupRights(Rights right)
        {
            try
            {
                bool bNoAccess = false;
                bool bRead = false;
                bool bChange = false;
                bool bAdd = false;
                bool bDelete = false;

                // Nothing is written unless the Rights has both an entity id and a user or group
                // id.
                if ((right != null) && !string.IsNullOrEmpty(right.EntityId) && !string.IsNullOrEmpty(right.UserOrGroupId))
                {
                    int iRights = 0;
             
                    iRights = GetRights(right, out bNoAccess, out bRead, out bChange, out bAdd, out bDelete);

                    DornenoRights objRights = new DornenoRights(m_App);

                    // The bitmask from GetRights is stored for the group on the entity before the
                    // Handle item is applied.
                    objRights.SetUserProfileItemRights(right.UserOrGroupId, right.EntityId, iRights);

                    SetHandleRights(right, true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal void UpdateUserRights(Rights right)
        {
            try
            {
                bool bNoAccess = false;
                bool bRead = false;
                bool bChange = false;
                bool bAdd = false;
                bool bDelete = false;

                if ((right != null) && !string.IsNullOrEmpty(right.EntityId) && !string.IsNullOrEmpty(right.UserOrGroupId))
                {
                    // Direct children of the case type root are skipped for users, which matches
                    // the read-only flag set when these rights are read.
                    if (App.Item.GetItemParent(right.EntityId) == App.Config.ZtcRootBookKey)
                    {
                        return;
                    }

                    int iRights = 0;

                    iRights = GetRights(right, out bNoAccess, out bRead, out bChange, out bAdd, out bDelete);
                    
                    DornenoUser decosuser = new DornenoUser(m_App);
                    string username = decosuser.UserNameFromItemKey(right.UserOrGroupId);

                    // When the item key resolves to no user name, the item rights are not written,
                    // but the handle right still is.
                    if (!string.IsNullOrEmpty(username))
                    {
                        DornenoRights objRights = new DornenoRights(m_App);
                        objRights.SetUserItemRights(username, right.EntityId, iRights);
                    }
                    
                    SetHandleRights(right, false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the handle rights for the user or user group.
        /// </summary>
        /// <param name="right">A Datastructure containing all rights of the right overview page for a single (sub)case type</param>
        /// <param name="bUserProfile">True when the rights belong to a user profile (user group), false when they belong to a user</param>
        private void SetHandleRights(Rights right, bool bUserProfile)
        {
            // Applies only when book handlers are not set from user rights, which matches the read
            // side in GetEntityRightsonUserorUserGroup.
            if (!m_App.Config.SetBookHandlersFromUserRights)
            {
                AppCacheRights rc = m_App.Cache.Rights;
                rc.CacheAllBookHandlerRights(right.EntityId);
                DornenoBookHandlerRightsCache hr = rc.BookHandlerRights;
                if (hr != null)
                {
                    DornenoRights.HandleRights bHdlRight = (DornenoRights.HandleRights)0;
                    // Values must contain a Handle item; without one FirstOrDefault returns null
                    // and reading Value throws.
                    if (right.Values.Where(r => r.Id == "Handle").FirstOrDefault().Value)
                    {
                        bHdlRight = DornenoRights.HandleRights.galtaNiaHandlerYes; // 1
                    }
                    //Key1 is the handler key used to identify the handler to write the rights on. Key2 determines whether it is a userprofile right or a user right
                    hr[right.UserOrGroupId, bUserProfile] = bHdlRight;
                    // Commit stores the handler entry that the indexer assignment changed.
                    hr.Commit();
                }
            }
        }

        /// <summary>
        /// Encodes Read as 1, Change as 2, Add as 4 and Delete as 8 and sums the selected ones,
        /// while NoAccess forces 0. For example, Read, Change and Delete give 1 + 2 + 8 = 11. Each
        /// of the five ids must be present in Values, or the lookup throws.
        /// </summary>
        private int GetRights(Rights right, out bool bNoAccess, out bool bRead, out bool bChange, out bool bAdd, out bool bDelete)
        {
            int iRights = 0;
            
            // All five flags are still returned through the out parameters when NoAccess zeroes
            // the mask.
            bNoAccess = right.Values.Where(r => r.Id == "NoAccess").FirstOrDefault().Value;
            bRead = right.Values.Where(r => r.Id == "Read").FirstOrDefault().Value;
            bChange = right.Values.Where(r => r.Id == "Change").FirstOrDefault().Value;
            bAdd = right.Values.Where(r => r.Id == "Add").FirstOrDefault().Value;
            bDelete = right.Values.Where(r => r.Id == "Delete").FirstOrDefault().Value;

            if (!bNoAccess)
            {
                if (bRead)
                {
                    iRights++;
                }

                if (bChange)
                {
                    iRights = iRights + 2;
                }

                if (bAdd)
                {
                    iRights = iRights + 4;
                }

                if (bDelete)
                {
                    iRights = iRights + 8;
                }
            }
            return iRights;
        }

    }
}
