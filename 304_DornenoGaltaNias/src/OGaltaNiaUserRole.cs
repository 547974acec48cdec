/*
 * Wraps a user role stored as an item, with the role name in SUBJECT1. The role name is the basis
 * of the keys of the role's action books, which InitActionBooksForUserRole creates and a rename
 * moves to the keys of the new name. A role counts as locked while it appears in the Handlingrole
 * mapped data set. Deletion also requires empty pending lists in its active and inactive action
 * books. Commit runs the rename work only when the name changed, and always commits afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.Db;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// A user role item is used to represent a user as an item.
    /// It is used for example when storing a copy of an user item in a document business card property
    /// </summary>
    public class OGaltaNiaUserRole : OGaltaNia, IGaltaNiaUserRole
    {
        /// <summary>
        /// standard constructor
        /// </summary>
        public OGaltaNiaUserRole()
            : base()
        {
        }

        /// <summary>
        /// constructor 
        /// The constructor is typically used to construct an object pointing to a item row
        /// </summary>
        /// <param name="sItemKey">The item key to eventually retrieve the items data with</param>
        public OGaltaNiaUserRole(string sItemKey)
            : this(sItemKey, null)
        {
        }


        public OGaltaNiaUserRole(string sItemKey, Dorneno.DornenoApp.App app) : base(sItemKey, app)

        {

        }


        public string UserRoleName
        {
            get
            {
                try
                {
                    // A missing row and a read failure both fall through to the warning and give
                    // an empty name.
                    if (ItemDataRow != null)
                    {
                        return EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
                    }
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }
                Trace.WriteLine("Could not determine UserRoleName for " + ItemKey, "WARNING");
                return String.Empty;
            }
        }

        public void InitActionBooksForUserRole()
        {
            try
            {
                if (Application != null)
                {
                    // The same name-derived key is passed for every book, so all books belong to
                    // this role. ROOT is titled with the role name and the others get fixed Dutch
                    // titles.
                    string sUserKey = DornenoUserRole.ReplaceIllegalCharacters(UserRoleName, String.Empty);

                    Application.Item.InitActionBook("ROOT", UserRoleName, sUserKey, true);
                    Application.Item.InitActionBook("ACTIVE", "Actief", sUserKey, true);
                    Application.Item.InitActionBook("HANDLED", "Afgehandeld", sUserKey, true);
                    // The FORWARDED book exists only when the configuration stores forwarded
                    // actions.
                    if (Application.Config.StoreForwardedActions)
                    {
                        Application.Item.InitActionBook("FORWARDED", "Wacht", sUserKey, true);
                    }
                    Application.Item.InitActionBook("INACTIVE", "Wacht", sUserKey, true);
                    
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// A role may be deleted only when it is not locked and neither its active nor its inactive
        /// action book holds pending workflow items. Errors are logged and the result is then
        /// false.
        /// </summary>
        public bool DeleteValidation()
        {
            bool retVal = true;
            try
            {
                if (Locked())
                {
                    Trace.WriteLine("Ztc UserRole " + this.ItemKey + " can not be deleted");
                    return false;
                }

                // Counts pending workflow steps in the active book. The inactive book is checked
                // only when the active one has none, because any nonzero count already blocks
                // deletion.
                string userrolekey = "AB_ACTIVE_" + DornenoUser.ToUserKey18(this.UserRoleName);
                int iCountChildren = Application.Item.CountChildren(userrolekey, "WORKFLOWLINKINSTANCE", "WFPENDINGITEM");
                if (iCountChildren <= 0)
                {
                    string userrolekeyOriginalWF = "AB_INACTIVE_" + DornenoUser.ToUserKey18(UserRoleName);
                    iCountChildren = Application.Item.CountChildren(userrolekeyOriginalWF, "WORKFLOWLINKINSTANCE", "WFINACTIVEPENDINGITEM");
                }
                
                if (iCountChildren > 0)
                {
                    retVal = false;
                }
                
            
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
                retVal = false;
            }
            return retVal;
        }


        #region from IGaltaNiaUserRole
        public override bool Locked()
        {
            bool retVal = false;
            // Locked only while the role's key appears in the Handlingrole data set.
            retVal = Application.Item.MappedInZtcDataSet("Handlingrole", "itemkey", ItemKey, null, true);
            return retVal;
        }

        public override void Commit()
        {
            try
            {
                // Only a changed name needs the menu timestamp, the AB_ROOT cache reset and the
                // moved action books.
                if (ItemFieldChanged("SUBJECT1"))
                {
                    Application.Item.SetItemTimeStamp("USERMENU");
                    Application.Cache.CacheReset(Application.Cache.CacheDepends("AB_ROOT"), String.Empty, String.Empty);

                    //changes made for handling rolenaam.
                    string sNewUserRoleKey = String.Empty;
                    string sNewUserRoleName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
                    // Reading the Original version throws for a row without one, such as an added
                    // row. That exception is logged and rethrown below.
                    string sOldUserRoleName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1", DataRowVersion.Original]);
                    string sActionBooks = "ROOT|ACTIVE|INACTIVE|HANDLED|FORWARDED";

                    // Both names are cleared from the cache, so lookups neither find the old name
                    // nor return a stale key for the new one.
                    Application.UserRole.ClearUserRoleKeyFromNameCache(sNewUserRoleName);
                    Application.UserRole.ClearUserRoleKeyFromNameCache(sOldUserRoleName);

                    string sNewActionBooks = String.Empty;
                    string sOldActionBooks = String.Empty;
                    string[] sarrActionBooks = sActionBooks.Split(new char[] { '|' });
                    foreach (string book in sarrActionBooks)
                    {
                        if (book.Length > 0)
                        {
                            // sNewActionBooks collects keys built from the old name and
                            // sOldActionBooks keys built from the new name, both in the order
                            // ROOT, ACTIVE, INACTIVE, HANDLED, FORWARDED. The two lists are passed
                            // in that order to UpdateActionBooks.
                            DornenoGlobal.AddStringToList(ref sNewActionBooks, "AB_" + book + "_" + Application.UserRole.ToUserRoleKey18(sOldUserRoleName), "|");
                            DornenoGlobal.AddStringToList(ref sOldActionBooks, "AB_" + book + "_" + Application.UserRole.ToUserRoleKey18(sNewUserRoleName), "|");
                        }
                    }
                    if (Application != null)
                    {
                        Application.Item.UpdateActionBooks(sNewActionBooks, sOldActionBooks, sNewUserRoleName);
                        // Activities handled by the role are pointed to the key derived from the
                        // new name.
                        Application.Item.UpdateHandlerOfActivities(Application.UserRole.ToUserRoleKey18(sNewUserRoleName), null, sNewUserRoleName, false);
                    }

                }

                
                // Runs even when SUBJECT1 is unchanged. Exceptions from the renaming or the commit
                // are logged and rethrown.
                base.Commit();
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                throw;
            }
        }
    }

    #endregion
}
