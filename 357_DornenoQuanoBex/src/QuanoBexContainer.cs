/*
 * Manages admin containers through the application's data connection: it deletes, renames and
 * creates containers and finds the container key for an item. Each instance keeps the App given to
 * its constructor, uses it for SQL and hands it to each container item object it makes. Every
 * method catches any exception, writes it to the trace output and returns false, an empty string
 * or nothing instead of throwing, so callers see failure only as that default.
 */
using System;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using GaltaNiaAdminContainer = Dorneno.GaltaNias.OGaltaNiaAdminContainer;


namespace Dorneno.QuanoBex
{
    public class QuanoBexContainer
    {
        private Dorneno.DornenoApp.App m_App;

        #region Constructor

        public QuanoBexContainer(Dorneno.DornenoApp.App mApp)
        {
            this.m_App = mApp;
        }
        #endregion


        #region Public functions

        public void DeleteAdminContainer(string sKey)
        {
            try
            {
                // Relation rows are removed first, matched on the trimmed key. The container item
                // is then deleted under the key exactly as passed.
                this.m_App.DataConn.SqlExec("DELETE FROM ADMINCONTREL WHERE ADMINCONT_KEY = " + this.m_App.DataConn.SqlEncode(sKey.Trim()));

                GaltaNia.GaltaNia mItem = GaltaNia.GaltaNia.GetItemFromType("ADMINCONTAINER");
                mItem.Application = this.m_App;
                mItem.ItemKey = sKey;
                mItem.DeleteItem();
            }
            catch (Exception e)
            {
                // If the item deletion throws, the relation rows stay deleted and the caller gets
                // no sign of the failure.
                System.Diagnostics.Trace.WriteLine(e);
            }
        }


        public bool RenameAdminContainer(string sKey, string sAdminContainerName)
        {
            bool success = false;
            
            try
            {
                // Rename returns the success value; an exception from the constructor or the
                // rename leaves it false.
                success = new GaltaNiaAdminContainer(sKey, this.m_App).Rename(sAdminContainerName);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return success;
        }


        public bool CreateAdminContainer(string sListType, string sAdminContainerName)
        {
            bool success = false;

            try
            {
                DornenoListProvider mProvider = DornenoListProvider.CreateListProvider(sListType, this.m_App);
                GaltaNiaAdminContainer mAdminContItem = new GaltaNiaAdminContainer();
                mAdminContItem.Application = this.m_App;
                // The new container is placed under the list provider's ParentKey for the given
                // list type.
                success = mAdminContItem.NewAdminContainer(mProvider.ParentKey, sAdminContainerName);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return success;
        }

        public bool CreateAdminContainer(string sListType, string sAdminContainerName, string sFields, string sValues)
        {
            bool success = false;

            try
            {
                DornenoListProvider mProvider = DornenoListProvider.CreateListProvider(sListType, this.m_App);
                // If the factory result is not an IGaltaNiaAdminContainer, the cast gives null,
                // the next line throws, and the method returns false.
                GaltaNia.IGaltaNiaAdminContainer mAdminContItem = GaltaNia.GaltaNia.GetIGaltaNiaFromType("ADMINCONTAINER") as GaltaNia.IGaltaNiaAdminContainer;
                mAdminContItem.Application = this.m_App;
                success = mAdminContItem.NewAdminContainer(mProvider.ParentKey, sAdminContainerName, sFields, sValues);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return success;
        }


        #endregion


        #region Public static functions

        public static string GetAdminContainerKeyForItemKey(Dorneno.DornenoApp.App app, string sItemKey)
        {
            string sAdminContainerKey = string.Empty;

            try
            {
                // Only the first relation row found for the item is used; on any error the empty
                // string is returned.
                sAdminContainerKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(app.DataConn.SqlFirstString("SELECT ADMINCONT_KEY FROM ADMINCONTREL WHERE REL_KEY=" + app.DataConn.SqlEncode(sItemKey), DornenoApp.Db.Index.Second));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return sAdminContainerKey;
        }


        #endregion

    }
}
