/*
 * Lets the user add a sub level below a level of a table item. Page_Init loads the shared scripts
 * and reads the table key and the current level from the query string, and Page_Load sets the
 * prompt and OK texts. The OK click creates a level one deeper than the one read. On success it
 * marks that level visible and runs the client SubLevelCreated script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using System.Diagnostics;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for SelectNewTableLevel.
    /// </summary>
    public class SelectNewTableLevel : Dorneno.TorraDex.DornenoBasePage
    {
        #region Controls ID's
        protected System.Web.UI.WebControls.Label lblLevelName;
        protected TextBox txtLevelName;
        protected Button btnOK;

        #endregion

        #region Private class variables
        private string m_sTableKey = string.Empty;
        /// <summary>
        /// This stays -1 when no Level parameter is given, so the new level is then created at
        /// level 0.
        /// </summary>
        private int m_iTableLevel = -1;
        protected string TableKey
        {
            get { return m_sTableKey; }
            set { m_sTableKey = value; }
        }

        protected int TableLevel
        {
            get { return m_iTableLevel; }
            set { m_iTableLevel = value; }
        }
        #endregion

		#region Event Handlers

		protected void Page_Init(Object sender, EventArgs e)
		{
			// Format js resources
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");

			this.GetDataFromQuerystring();
		}
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here.
            this.lblLevelName.Text = this.DornenoApp.LoadString("LEVELNAME_PROMPT");
            this.btnOK.Text = this.DornenoApp.LoadString("GMAPOPT_OK");
		}
		#endregion

        /// <summary>
        /// CreateSubLevel
        /// </summary>
        private void CreateSubLevel()
        {
            string sSubLevelName = this.txtLevelName.Text;
            // An empty name does nothing: no level is created and no script is sent back.
            if(!string.IsNullOrEmpty(sSubLevelName))
            {
                Dorneno.GaltaNias.OGaltaNiaTable dit = new Dorneno.GaltaNias.OGaltaNiaTable(this.m_sTableKey, this.DornenoApp);
                // Example: Level=2 in the query string creates the sub item at level 3, and 3 is
                // also the LEVEL value stored below.
                if(dit.NewSubItem(sSubLevelName, this.m_iTableLevel + 1))
                {
                    // After creating the sublevel, it should be visible but not selected.
                    dit.Application.User.SetAppStatus("BEHEERMENU", (int)DornenoUserData.TreeNodeStatus.tnsVisible, "MENUCATKEY", this.m_sTableKey);
                    // The first call marks the table's node in the BEHEERMENU tree visible, and
                    // this call marks the new level under the table key.
                    dit.Application.User.SetAppStatus(this.m_sTableKey, (int)DornenoUserData.TreeNodeStatus.tnsVisible, "LEVEL", (this.m_iTableLevel + 1).ToString());

                    // SubLevelCreated runs only when NewSubItem reports success. A failure leaves
                    // the dialog open with no script sent.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, typeof(SelectNewTableLevel), "OnNewTableLevelComplete", "SubLevelCreated();", true);
                }
            }
        }

        #region Private Procedures
        private void GetDataFromQuerystring()
        {
            string sValue = string.Empty;
			try
			{
				// Table key
				sValue = Common.GetSafeHtmlQueryString("I");
				if (!string.IsNullOrEmpty(sValue))
				{
					this.m_sTableKey = sValue;
				}

                // Level Information
                sValue = Common.GetSafeHtmlQueryString("Level");
                if(!string.IsNullOrEmpty(sValue))
                {
                    this.m_iTableLevel = DornenoGlobal.ConvertNullToInt32(sValue);
                }
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
        #endregion

        protected void btnOK_Click(object sender, EventArgs e)
        {
            this.CreateSubLevel();
        }
    }
}
