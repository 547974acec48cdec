using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.TorraDex;

namespace QuanoBex
{
	public partial class DornenoBackgroundStatus :  DornenoBasePage
	{

	}
}
