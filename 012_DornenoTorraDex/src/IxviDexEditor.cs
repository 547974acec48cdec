using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex
{
	/// <summary>
	/// Combines an HTML editor with an item profile for editing e-mails.
	/// </summary>
	public class IxviDexEditor : System.Web.UI.UserControl
	{
		/// <summary>
		/// The client ID of this control
		/// </summary>
		private string m_sID = string.Empty;
		protected DornenoHtmlEditor HTMLEditor;
		protected System.Web.UI.UpdatePanel UpdatePanelItemProfile;
		protected TorraDex.GaltaNiaProfile ItemProfile;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // ClientID is read at load time and handed to the profile so it can refer to this
            // enclosing control on the client.
            this.m_sID = this.ClientID;
            // ItemProfile must be declared in the markup; if it is missing this line throws during
            // load.
            this.ItemProfile.ParentControlID = this.m_sID;

        }
        /// <summary>
        /// Gets the HTML editor.
        /// </summary>
        public DornenoHtmlEditor HTMLEditorWindow
		{
			get
			{ 
				return this.HTMLEditor;
			}
		}
		/// <summary>
		/// Gets the item profile.
		/// </summary>
		public GaltaNiaProfile ItemProfileWindow
		{
			get
			{ 
				return this.ItemProfile;
			}
        }

      
    }
}
