/*
 * Code-behind for an item details page built on XSLTBasePage. Its Page_Load handler is empty, so
 * this file adds no behaviour beyond the base class and its declared controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EditFormControls;
using DornenoGeoBAG;

using Dorneno.TorraDex;
using Dorneno.TorraDex.DataAccess;


namespace Dorneno.SydaFen
{
    public partial class GaltaNiaDetails : XSLTBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        { 

        }	
    }
}
