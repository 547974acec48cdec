/*
 * Web part control with an empty ConfigurationChanged override, so a configuration change triggers
 * no extra work in this class.
 */
namespace MideTec
{
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Services;
    using Dorneno.TorraDex;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;

    public partial class DornenoBookCounters : PartBase, IMideTecPart
    {

        public override void ConfigurationChanged()
        {
        }
    }
}
