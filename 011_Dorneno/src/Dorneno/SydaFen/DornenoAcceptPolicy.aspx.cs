/*
 * Hosts the accept-policy control on a page whose master page is chosen in OnPreInit; the page has
 * no load logic and keeps a lazily cast reference to its master for typed access.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    public class DornenoAcceptPolicy : Dorneno.TorraDex.DornenoBasePage
    {
        #region Private member variables
        private Dorneno.TorraDex.DornenoMaster53 m_dm = null;
        #endregion

        #region Protected member variables

        protected DornenoScriptManager ScriptManager1;
        protected DornenoAcceptPolicyControl ctlAcceptPolicy;
        #endregion

        #region Overriden methods
        /// <summary>
        /// OnPreInit
        /// We set the masterpage specific for the WAPL page
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            // This happens here because ASP.NET rejects master page changes after PreInit.
            Dorneno.TorraDex.Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoMaster53));
            base.OnPreInit(e);
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        private TorraDex.DornenoMaster53 MasterPage
        {
            get
            {
                // Casts once and caches the result in m_dm; a master of another type makes the
                // cast throw InvalidCastException.
                if (m_dm == null)
                {
                    m_dm = (TorraDex.DornenoMaster53)this.Master;
                }
                return m_dm;
            }
        }
    }
}
