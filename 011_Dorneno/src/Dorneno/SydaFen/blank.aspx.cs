/*
 * Page class with no members of its own, adding nothing to System.Web.UI.Page.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Dorneno.SydaFen
{
    public class blank : System.Web.UI.Page
    {
    }

}
