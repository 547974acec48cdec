using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.SydaFen.Direct;

namespace Dorneno.SydaFen
{
    public partial class DirectConfig : BasePageExtension
    {
    }
}
