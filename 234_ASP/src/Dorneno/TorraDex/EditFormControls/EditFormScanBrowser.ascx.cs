using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex.EditFormControls
{
    public partial class EditFormScanBrowser : System.Web.UI.UserControl
    {
    }
}
