using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
  public partial class DornenoViewReportControl
  {
    /// <summary>The settings area with the report selection</summary>
    protected HtmlGenericControl wpSettings_top;

    /// <summary>The label of the report selection</summary>
    protected Label lblSelectReport;

    /// <summary>The report selection drop down</summary>
    protected DornenoDropDownList ddlReport;

    /// <summary>The frame showing the report</summary>
    protected HtmlIframe ifReport;

    /// <summary>The message shown when there is no report</summary>
    protected Label lblNoReport;

    /// <summary>The message shown when the report is not found</summary>
    protected Label lblReportNotFound;
  }
}
