/*
 * Sends a PDF as a download when the "downloadLocation" query value is non-empty and resolves to
 * an allowed engine folder; otherwise it redirects to the management report page. The attachment
 * name is the third backslash-separated segment of the raw location. The location is then
 * converted to a full Windows path and streamed with TransmitFile.
 */
using System;
using System.Web;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;


namespace Dorneno.ManagementReports.Viewer
{
    public class DownloadPDF : IHttpHandler
    {      
      public void ProcessRequest(HttpContext context)
      {
          HttpResponse response = HttpContext.Current.Response;

            string downloadLocation = HttpContext.Current.Request.QueryString["downloadLocation"];
            
            if (!string.IsNullOrEmpty(downloadLocation) && IsAllowedLocation(downloadLocation)) 
            {
                    // For example, "A\Reports\x.pdf" splits into three parts and gives x.pdf; with
                    // fewer than three parts the name stays empty.
                    string[] arrValues = Regex.Split(downloadLocation, @"\\");
                    string sFileName = String.Empty;
                    if (null != arrValues && 2 < arrValues.Length)
                    {
                        sFileName = arrValues[2];
                    }

                    // convert dorneno path to windows path.. 
                    Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ToFullDornenoPath(ref downloadLocation, false);
              
                    HttpContext.Current.Response.ClearContent();
                    HttpContext.Current.Response.Clear();
                  
                    HttpContext.Current.Response.ContentType = "application/pdf";
                    HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=" + sFileName + ";");

                    HttpContext.Current.Response.TransmitFile(downloadLocation);
                    HttpContext.Current.Response.Flush();

                   // Ends the response after flushing, so nothing else is appended to the PDF.
                   HttpContext.Current.Response.End();
            }
            else
            {
                response.Redirect("~/ManagementReport.aspx", true);
            }
        }

      /// <summary>
      /// Works on its own copy of the string, so the ref conversion here leaves the caller's
      /// downloadLocation unchanged.
      /// </summary>
      private static bool IsAllowedLocation(string location)
      {
          // Only a file inside one of the engine's folders (DOCROOT, DOTROOT, SCANROOT, TEMPPATH) is sent.
          return Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ToFullDornenoPath(ref location, false);
      }

      public bool IsReusable
      {
          get
          {
              return false;
          }
      }
    }
}
