/*
 * Builds the audit report page around one report file. Page_Load calls ShowTable, which reads the
 * FileData query value, resolves it under the configured CommonPath and checks that it stays
 * inside that folder and exists. Only then does it add the print button, the Excel export button
 * and the external database export button. The Excel button needs an .xml file next to the report,
 * and its whole content is embedded in the button's script. The report itself is shown in an
 * iframe that loads ShowFile.aspx with this page's query string.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Web.Security;
using System.Web.UI.HtmlControls;

using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

public partial class AuditOverview : DornenoBasePage
{
   protected void Page_PreInit(object sender, EventArgs e)
   {
      Common.WriteStandardHtmlHeaderTags();
      Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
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
         // Nothing is set up without FileData: no buttons are added and the iframe gets no source.
         if (this.Request.QueryString["FileData"] != null)
         {
            string sFileData = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(this.Request.QueryString["FileData"]);

            string sFilePath = DornenoGlobal.AssemblePath(Common.DornenoApp.Config.CommonPath, sFileData);

            // Buttons need all three checks to pass. The iframe source below is still set when
            // they fail.
            if (sFilePath.Length > 0 && IsInsideFolder(Common.DornenoApp.Config.CommonPath, sFilePath) && DornenoFSO.FileExists(sFilePath))
            {
               dbbReportButtons.AddButton(Resources.LoadString("AUDITOVERVIEW_PRINT"), "PrintReport", "~/images/common/print.gif", false, string.Empty, "javascript:return Print_OnClick();");

               // Example: a report at ...\audit.htm looks for ...\audit.xml. The Excel export
               // button is added only when that file exists.
               string sXmlFilePath = Path.ChangeExtension(sFilePath, "xml");

               if (DornenoFSO.FileExists(sXmlFilePath))
               {
                  XmlDocument xmlTranslation = new XmlDocument();
                  // A null resolver stops the document from fetching external DTDs or entities
                  // while it loads.
                  xmlTranslation.XmlResolver = null;
                    xmlTranslation.Load(sXmlFilePath);
                  // The entire XML text becomes a quoted script argument, so a large file makes
                  // the rendered button attribute large too.
                  dbbReportButtons.AddButton(Resources.LoadString("AUDITOVERVIEW_EXPORT_EXCELFILE"), "ExportToTextFile", "~/images/common/toexcel.gif", false, string.Empty, "javascript:return Export_ToExcel_OnClick(" + DornenoGlobal.JSEncodeQuoted(xmlTranslation.OuterXml) + ");");
               }
               dbbReportButtons.AddButton(Resources.LoadString("AUDITOVERVIEW_EXPORT_EXTERNALDATABASE"), "ExportToExternalDatabase", "~/images/Overviews/SelectDatabase.gif", false, string.Empty, "javascript:return Export_ToExternalDatabase_OnClick(" + DornenoGlobal.JSEncodeQuoted(sFileData) + ");");
            }

            // The query string is forwarded unchanged, so ShowFile.aspx receives the same FileData
            // value.
            frameReport.Attributes["src"]="ShowFile.aspx?" + this.Request.QueryString.ToString();
            frameReport.Attributes.Add("onload", "ResizeReportIframe();");
         }
      }
      catch (Exception ex)
      {
         // Errors are only traced. Whatever was added before the failure still renders.
         System.Diagnostics.Trace.WriteLine(ex);
      }
   }

   /// <summary>
   /// Both paths are expanded with GetFullPath, and the base gets exactly one trailing separator,
   /// so base C:\Data does not match C:\Data2\x.htm. An empty base means the current directory, and
   /// the comparison ignores case. Example: C:\Data\..\x.htm expands to C:\x.htm, which does not
   /// start with C:\Data\, so the result is false.
   /// </summary>
   private static bool IsInsideFolder(string sBaseFolder, string sPath)
   {
      string sFullBase = Path.GetFullPath(string.IsNullOrEmpty(sBaseFolder) ? "." : sBaseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      string sFullPath = Path.GetFullPath(sPath);
      return sFullPath.StartsWith(sFullBase, StringComparison.OrdinalIgnoreCase);
   }
}
