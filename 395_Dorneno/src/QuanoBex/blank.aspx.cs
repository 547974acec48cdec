using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QuanoBex
{
	public partial class blank : System.Web.UI.Page
	{
	}
}
