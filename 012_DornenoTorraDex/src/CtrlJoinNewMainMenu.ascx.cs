/*
 * Holds one main-menu entry as plain data: a display name, an icon image control and a selected
 * flag, each a read-write property with no other logic.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Web;
using System.Web.UI.WebControls;
using System.Data.SqlClient; 
using Dorneno.GaltaNia;
using System.Web.UI;
using System.Security;

namespace Dorneno.TorraDex
{
    public class clsJoinNewMainMenuList
    {
        /// <summary>
        /// The name starts empty rather than null, and the icon starts null.
        /// </summary>
        private string m_sMenuItemName = string.Empty;
        private Image m_oMenuItemIcon;
        private bool m_bSelected;

        public Image MenuItemIcon
        {
            get { return m_oMenuItemIcon; }
            set { m_oMenuItemIcon = value; }
        }

        public string MenuItemName
        {
            get { return m_sMenuItemName; }
            set { m_sMenuItemName = value; }
        }

        public bool Selected
        {
            get { return m_bSelected; }
            set { m_bSelected = value; }
        }
    }
}
