using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.SydaFen
{
    public partial class SingleLogon : System.Web.UI.Page
    {
    }
}
