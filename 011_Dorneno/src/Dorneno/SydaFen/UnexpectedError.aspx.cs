using System;
using System.Web;

using System.Web.UI.WebControls;

using global::Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for UnexpectedError
    /// </summary>
    public partial class UnexpectedError : DornenoBasePage
    {
        private DornenoMaster53 m_dm;

        /// <summary>
        /// No login is required, so the error page can render for a user who is not signed in.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoMaster53));
            NeedsAuthentication = false;
            base.OnPreInit(e);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Casts Master once and caches it. The cast throws if the master page is not an
        /// DornenoMaster53.
        /// </summary>
        private DornenoMaster53 MasterPage
        {
            get
            {
                if (m_dm == null)
                {
                    m_dm = (DornenoMaster53)Master;
                }

                return m_dm;
            }
        }
    }
}
