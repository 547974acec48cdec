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
    /// Item representation of DOCUMENTCDECISION that is stored in the APO-function
    /// </summary>
    public class OGaltaNiaDecision : OGaltaNia, IGaltaNiaDecision, IDornenoExclusiveItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OGaltaNiaDecision()
            : base()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sItemKey">Key of the item represented in the decision item</param>
        public OGaltaNiaDecision(string sItemKey)
            : this(sItemKey, null)
        {

        }

        /// <summary>
        /// Explicit constructor
        /// </summary>
        /// <param name="sItemKey"></param>
        /// <param name="app"></param>
        public OGaltaNiaDecision(string sItemKey, Dorneno.DornenoApp.App app)
            : base(sItemKey, app) { }

        /// <summary>
        /// Cached folder item that the decision is exclusive to
        /// </summary>
        private IGaltaNiaFolder m_diExclusiveParentFolderItem;

        #region IDornenoExclusiveItem implementation

        /// <summary>
        /// Fetches the folderitem that the decision is exclusive to
        /// </summary>
        public IGaltaNiaFolder ExclusiveParentFolderItem
        {
            // The folder is looked up once and cached only when a folder is found, so a failed
            // lookup is retried on the next access. Outside a decision book this returns null.
            get
            {
                try
                {
                    if (m_diExclusiveParentFolderItem == null && Container.IsDecisionBook)
                    {
                        string sMainFolderKey = null;
                        // A folder key supplied in the display context takes precedence over the
                        // database lookup.
                        if (DisplayContext.Contains("DecisionExclusiveParentFolderItem"))
                        {
                            sMainFolderKey = DisplayContext["DecisionExclusiveParentFolderItem"] as string;
                        }
                        else if ((Application.AppId.StartsWith("CONNECT-") || String.Compare(Application.AppId, "CONTINUOUSBACKGROUNDSERVICE_CONNECTEVENTS", true) == 0) && AllowDeleted)
                        {
                            // Connect apps and the background event service that allow deleted
                            // items look up the parent relation with the extra flag set.
                            sMainFolderKey = Application.Item.GetRelParentKey(ItemKey, "FOLDER", "FOLDERCDECISION", true);
                        }
                        else
                        {
                            sMainFolderKey = Application.Item.GetRelParentKey(ItemKey, "FOLDER", "FOLDERCDECISION");
                        }
                        if (sMainFolderKey != null && sMainFolderKey.Length > 0)
                        {
                            m_diExclusiveParentFolderItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sMainFolderKey, Application, "FOLDER") as IGaltaNiaFolder;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_diExclusiveParentFolderItem;
            }
        }
        /// <summary>
        /// Disables the editing of the linked attachment property
        /// </summary>
        /// <param name="drField"></param>
        /// <param name="sFieldName"></param>
        public override void SetFormFieldProperties(DataRow drField, string sFieldName)
        {
            try
            {
                base.SetFormFieldProperties(drField, sFieldName);
                // TEXT2 becomes read-only only in decision books, after the base field settings
                // have been applied.
                if (Container.IsDecisionBook && sFieldName == "TEXT2")
                {
                    drField["READONLY"] = "1";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the OUR + SIN of the case. OURSIN is stored on DOSSIERDECISION level.
        /// </summary>
        /// <returns></returns>
        public string GetOURSINForItem()
        {
            string OURSIN = string.Empty;
            try
            {
                // Throws when there is no exclusive parent folder; the exception is logged and an
                // empty string is returned.
                string SALUTATION = DornenoGlobal.ConvertNullAndTrim(ExclusiveParentFolderItem.ItemDataRow["SALUTATION"]);
                OURSIN = Application.Item.GetRsinFromOrganisationalUnitCode(SALUTATION, false, false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return OURSIN;
        }

        #endregion
    }
}
