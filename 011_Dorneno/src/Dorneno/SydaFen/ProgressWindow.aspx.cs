using System;
using System.Diagnostics;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;
using Dorneno.TorraDex;
using Microsoft.Security.Application;


namespace Dorneno.SydaFen
{
  public class DornenoProgressWindow : DornenoBasePage
  {
    protected HtmlForm frmProgressWindow;
    protected DornenoScriptManager smProgress;

    protected DornenoProgressBarCtl pb;

    protected void Page_Init(object sender, EventArgs e)
    {
      
      string sReportType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["ReportLayout"]);
      string sReqType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["req"]);

      // The comparison ignores case, so "Client" and "CLIENT" also count as a client-side request.
      pb.ClientSideRequest = (string.Compare(sReqType, "client", true) == 0);

      this.Page.Title = DornenoGlobal.HtmlEncode(DornenoApp.Config.AppTitleLong);

      pb.ItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);

      if ( pb.ClientSideRequest )
      {
        int iDelay = CheckDelayProgressWindowSubject();
        if ( iDelay > 0 )
        {
          // Blocks the request thread for iDelay seconds before the rest of the setup runs.
          Thread.Sleep(1000 * iDelay);
        }
      }

      // A numeric value sets the type and adds the result button, a non-numeric value sets
      // NotSpecified without a button, and a missing value leaves pb unchanged.
      if ( !string.IsNullOrEmpty(sReportType) )
      {
        int iInputValue;
        if ( int.TryParse(sReportType, out iInputValue) )
        {
          pb.ReportType = (DornenoRptLayout.DornenoLayoutType) iInputValue;
          pb.ShowReportButton(DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "Progress_ShowResult")));
        }
        else
          pb.ReportType = DornenoRptLayout.DornenoLayoutType.NotSpecified;
      }

    }

    /// <summary>
    /// Reads the leading digits after the tag: "Scan #DelayProgressWindow:10 extra" leaves "10
    /// extra", the loop stops at i = 2, and 10 is returned. A tag with no digits, a number too
    /// large for int, or an exception all give 0.
    /// </summary>
    private int CheckDelayProgressWindowSubject()
    {
      // #DelayProgressWindow:10, only as first subject
      try
      {
        string sMailSubject = DornenoApp.Item.QueryField("SUBJECT1", pb.ItemKey);
        int iStart = sMailSubject.IndexOf("#DelayProgressWindow:", StringComparison.OrdinalIgnoreCase);
        if ( iStart >= 0 )
        {
          iStart += "#DelayProgressWindow:".Length;
          sMailSubject = sMailSubject.Substring(iStart);
          int i = 0;
          while ( i < sMailSubject.Length && Char.IsDigit(sMailSubject[i]) ) i++;

          int iSeconds;
          if ( i > 0 && int.TryParse(sMailSubject.Substring(0, i), out iSeconds) )
          {
            return iSeconds;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }

      return 0;
    }
  }
}
