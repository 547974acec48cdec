/*
 * Works out which admin-data record the edit form shows for the item key passed in the "I" query
 * value. The item's related keys are read first, asked for with ADMINDATA and ADMINMETADATA, and
 * the first key returned is used. If none come back, a new ADMINDATA record is created under the
 * item, given ADMINDATADEF in ITEMPROFILE_KEY2 and committed, and its key is used instead. The key
 * that results becomes both the item key and the parent key of MainEditForm, which is shown as a
 * table.
 */
using System;
using System.Data.OleDb;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;

namespace QuanoBex
{
    public partial class AdminData : DornenoBasePage
    {
        private IGaltaNia m_dItem = null;
        private IGaltaNiaAdminData m_dAdminItem = null;

        /// <summary>
        /// Built on first access from the ADMINDATA type and bound to the application, then reused
        /// for the rest of the request.
        /// </summary>
        private IGaltaNiaAdminData Admindata
        {
            get
            {
                if (m_dAdminItem == null)
                {
                    m_dAdminItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("ADMINDATA") as IGaltaNiaAdminData;
                    m_dAdminItem.Application = Dorneno.QuanoBex.QuanoBexGlobal.Application;
                }

                return m_dAdminItem;
            }
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            string sParentKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);

            if (!string.IsNullOrEmpty(sParentKey))
            {
                m_dItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, Dorneno.TorraDex.Common.DornenoApp);

                string[] sAdminDatakeys = m_dItem.GetRelItemKeys("ADMINDATA", "ADMINMETADATA", true);

                if (sAdminDatakeys != null)
                {
                    // Only the first returned key is used, even when several come back.
                    sParentKey = DornenoGlobal.ConvertNullAndTrim(sAdminDatakeys[0].ToString());
                }
                else
                {
                    // If NewItem returns false, sParentKey stays the item's own key and the form
                    // opens on that key.
                    if (Admindata.NewItem(sParentKey, "ADMINDATA"))
                    {
                        sParentKey = Admindata.ItemKey;

                        Admindata.ItemDataRow["ITEMPROFILE_KEY2"] = "ADMINDATADEF";
                        Admindata.Commit();
                    }
                }

                MainEditForm.ItemKey = sParentKey;
                MainEditForm.ParentKey = sParentKey;
                MainEditForm.ItemType = "ADMINDATA";
                MainEditForm.Layout = EditForm.EditFormLayout.EditFormTable;
            }
        }
    }
}
