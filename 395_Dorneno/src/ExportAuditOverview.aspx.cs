/*
 * Sets up the audit export page. After the header tags and title are set, Page_Load adds one
 * button for exporting to an external database and fills the target database label, its image
 * tooltip and the delete-records checkbox text from resources.
 */
using System;
using System.Diagnostics;
using System.Web.Security;
using System.Web.UI.HtmlControls;

using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System.Web.UI.WebControls;

public partial class ExportAuditOverview : DornenoBasePage
{
   protected void Page_PreInit(object sender, EventArgs e)
   {
      Common.WriteStandardHtmlHeaderTags();
   }

   protected void Page_Init(object sender, EventArgs e)
   {
      this.Page.Title = Resources.LoadString("APPLICATION_TITLE") + " - " + Resources.LoadString("MENU_AUDITTRAIL");
   }

   protected void Page_Load(object sender, EventArgs e)
   {
      ShowTable();
   }

   private void ShowTable()
   {
      try
      {

         // The click handler gets no argument here, while AuditOverview passes the report's
         // FileData.
         dbbReportButtons.AddButton(Resources.LoadString("AUDITOVERVIEW_EXPORT_EXTERNALDATABASE"), "ExportToExternalDatabase", "~/images/Overviews/SelectDatabase.gif", false, string.Empty, "javascript:return Export_ToExternalDatabase_OnClick();");

         lblTargetDatabase.Text = Resources.LoadString("AUDITOVERVIEW_EXPORT_TARGETDB");
         chkDeleteRecords.Text = Resources.LoadString("AUDITOVERVIEW_EXPORT_DELETERECORDS");
         imgTargetDatabase.Attributes.Add("title", Resources.LoadString("AUDITOVERVIEW_EXPORT_TARGETDB"));
      }
      catch (Exception ex)
      {
         Trace.WriteLine(ex);
      }
   }
}
