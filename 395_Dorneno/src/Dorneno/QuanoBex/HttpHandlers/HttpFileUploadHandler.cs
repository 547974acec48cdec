/*
 * Serves an upload page to signed-in, approved members. A request with no posted files, or with
 * the ShowUploadForm query flag set, gets a bare HTML form with one file input. A request carrying
 * files has each non-empty file saved into a folder picked from configuration, and then gets back
 * a small script. That script calls UploadControl.UploadComplete on the UPLOAD_FRAME element of
 * the parent window, passing the last saved file name and an error code, so the page only reports
 * back when it runs inside that frame. ProcessRequest stores the context in a field that both
 * writers read afterwards.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Diagnostics;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.HttpHandlers
{
    /// <summary>
    /// Handles one request per instance. m_CurrentContext must be set by ProcessRequest before
    /// WriteHtmlUploadForm, SaveFileOnServer or WriteUploadCallBackScript run, because they reach
    /// the request and response only through it.
    /// </summary>
    public class HttpFileUploadHandler : IHttpHandler
    {
        /// <summary>
        /// Per-request state shared by every private method below. It is the reason IsReusable
        /// returns false.
        /// </summary>
        private HttpContext m_CurrentContext = null;

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                m_CurrentContext = context;

                // Only approved members get any output, and anyone else gets an empty response.
                // When Membership.GetUser returns null because nobody is signed in, reading
                // IsApproved throws, and the catch below only traces it, so the response also
                // stays empty.
                if (Membership.GetUser().IsApproved)
                {
                    //if no files are passed in OR if querystring variable showuploadform is true
                    if (m_CurrentContext.Request.Files.Count == 0 || DornenoGlobal.ConvertNullToBool(context.Request.QueryString["ShowUploadForm"]))
                        WriteHtmlUploadForm();
                    else
                        SaveFileOnServer();             
                }
            }
            catch (Exception e)
            {
                // Exceptions are written to trace output and swallowed. The client keeps whatever
                // had already been flushed before the failure.
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Writes an inline script that runs as soon as the frame document loads. Only the last
        /// path segment of sFilePath reaches the client. The JSEncodeQuoted output is not wrapped
        /// in quotes here, while sErrorCode is placed between literal single quotes without
        /// encoding, so callers pass only a fixed message key or an empty string as the error code.
        /// </summary>
        private void WriteUploadCallBackScript(string sFilePath, string sErrorCode)
        {
            StringBuilder sbScript = new StringBuilder();
            string DECOSUPLOADFRAME = "UPLOAD_FRAME";
            // Example: for a saved path ending in upload\jdoe\report.pdf the callback receives
            // report.pdf.
            string sFileName = Path.GetFileName(sFilePath);

            try
            {
                sbScript.Append("<script type=\"text/javascript\">" + Environment.NewLine);
                sbScript.Append("\tfunction UploadCallBack() {" + Environment.NewLine);
                sbScript.Append("\t\tvar iFrame = window.parent.document.getElementById('" + DECOSUPLOADFRAME + "');" + Environment.NewLine);
                sbScript.Append("\t\tif (iFrame) {" + Environment.NewLine);
                // Both checks make the script do nothing when the page is not inside the expected
                // frame or when the frame has no UploadControl attached.
                sbScript.Append("\t\t\tif (iFrame.UploadControl) {" + Environment.NewLine);
                sbScript.Append("\t\t\t\tiFrame.UploadControl.UploadComplete(" + DornenoGlobal.JSEncodeQuoted(sFileName) + ",'" + sErrorCode + "');" + Environment.NewLine);
                sbScript.Append("\t\t\t}" + Environment.NewLine);
                sbScript.Append("\t\t}" + Environment.NewLine);
                sbScript.Append("\t}" + Environment.NewLine);
                sbScript.Append("\tUploadCallBack();" + Environment.NewLine);
                sbScript.Append("</script>" + Environment.NewLine);

                // The response is sent as HTML so the frame executes the script block.
                m_CurrentContext.Response.ContentType = "text/HTML";
                m_CurrentContext.Response.Write(sbScript.ToString());
                m_CurrentContext.Response.Flush();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        #region IHttpHandler Members

        /// <summary>
        /// Returning false makes ASP.NET create a fresh instance per request, which keeps
        /// m_CurrentContext from being shared between requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #endregion
        
        /// <summary>
        /// Picks a target folder, creates it if needed, and saves every posted file that has
        /// content under its bare file name. The finally block always writes the callback script,
        /// so the client hears back after success and after failure alike. Returns true when at
        /// least one file was written; ProcessRequest does not use the value.
        /// </summary>
        private bool SaveFileOnServer()
        {
            bool bSaved = false;
            string sFilePath = string.Empty;
            string sFileName = string.Empty;
            string sError = string.Empty;

            try
            {
                if (m_CurrentContext.Request.Files.Count > 0)
                {
                    App app = QuanoBexGlobal.Application;

                    if (app.Config.DatabaseFileStorageEnabled)
                        sFilePath = DornenoGlobal.AssemblePath(app.Config.TempPath, @"upload\" + DornenoGlobal.StripIlligalDirChars(app.User.UserName));
                    else if (m_CurrentContext.Request.UrlReferrer != null && m_CurrentContext.Request.UrlReferrer.Query.Contains("CustomButtonImg=1")) //Check for "CustomButtonImg=1", this is added in UploadControl.js in setUploadDirectory().
                        sFilePath = QuanoBexGlobal.Application.Config.CommonPath + "\\" + "custombuttonfiles";
                    else
                        sFilePath = QuanoBexGlobal.Application.Config.CommonPath;

                    // The folder is created on first use, so the per-user upload folder appears
                    // the first time that user uploads.
                    if (!DornenoFSO.DirectoryExists(sFilePath))
                        DornenoFSO.CreateDirectory(sFilePath);
                   
                    for (int i = 0; i < m_CurrentContext.Request.Files.Count; i++)
                    {
                        HttpPostedFile file = m_CurrentContext.Request.Files[i];
                        // Zero-length entries, such as a file input left empty, are skipped and do
                        // not set bSaved.
                        if (file.ContentLength > 0)
                        {
                            sFileName = Path.GetFileName(file.FileName);
                            file.SaveAs(DornenoGlobal.AssemblePath(sFilePath, sFileName));
                            bSaved = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                // On failure the client receives this message key. Files saved before the
                // exception stay on disk.
                sError = "MSG_ERROR_UPLOAD_FILE";
            }
            finally
            {
                // Runs on both paths. If the failure happened before a folder or name was chosen,
                // the parts that were not yet set are still empty strings.
                WriteUploadCallBackScript(DornenoGlobal.AssemblePath(sFilePath, sFileName), sError);
            }

            return bSaved;
        }
 
        /// <summary>
        /// Builds the page as a control tree and renders it straight into the response. The tree is
        /// an HTML element holding a transparent BODY and a multipart POST FORM aimed at
        /// ImportHandler.ashx, with one file input named UPLOAD_FILE. The form is added to the HTML
        /// element next to the body, not inside it.
        /// </summary>
        private void WriteHtmlUploadForm()
        {
            try
            {
                HtmlGenericControl htmlDoc, divBody, divFileForm;

                htmlDoc = new HtmlGenericControl("HTML");

                divBody = new HtmlGenericControl("BODY");
                divBody.Style[HtmlTextWriterStyle.BackgroundColor] = "Transparent";

                htmlDoc.Controls.Add(divBody);

                divFileForm = new HtmlGenericControl("FORM");
                divFileForm.Attributes["ID"] = "UPLOAD_FORM";
                divFileForm.Attributes["Action"] = "ImportHandler.ashx";
                divFileForm.Attributes["Method"] = "POST";
                // multipart/form-data is required for the browser to send the file contents so
                // they appear in Request.Files.
                divFileForm.Attributes["Enctype"] = "multipart/form-data";

                htmlDoc.Controls.Add(divFileForm);

                HtmlInputFile fileControl = new HtmlInputFile();
                fileControl.Style[HtmlTextWriterStyle.Width] = "90%";
                fileControl.Size = 30;
                fileControl.Name = "UPLOAD_FILE";
                fileControl.ID = "ID_UPLOAD_FILE";
                fileControl.Visible = true;
                divFileForm.Controls.Add(fileControl);

                // Rendering writes the markup directly into Response.Output, so no page lifecycle
                // is involved.
                htmlDoc.RenderControl(new HtmlTextWriter(m_CurrentContext.Response.Output));
                m_CurrentContext.Response.Flush();
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }
    }
}
