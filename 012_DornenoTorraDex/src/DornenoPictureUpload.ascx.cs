using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using darrenjohnstone.net.FileUpload;

// This class is used to handle the user profile picture upload functionality

namespace Dorneno.TorraDex
{
    /// <summary>
    /// DornenoPictureUpload
    /// </summary>
    public partial class DornenoPictureUpload : System.Web.UI.UserControl
    {
        /// <summary>
        /// Username
        /// </summary>
        private string m_sUserName = string.Empty;

        /// <summary>
        /// application instance
        /// </summary>
        private App m_oApp = Common.DornenoApp;

        /// <summary>
        /// image uploaded files allowed
        /// </summary>
        const string AllowedContentTypes = "|image/jpeg|image/pjpeg|image/png|image/x-png|image/bmp|";

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        /// <value>The user name.</value>
        public string UserName { get; set; }

        /// <summary>
        /// Handles the Init event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            //// Stream out predefined includes
            Common.IncludeJSFile(this.Page, "darrenjohnstone.net.fileupload.js");
            // Uploaded files are written to the configured temp path; the file loop below looks
            // for them there.
            btnUpload.Text = this.App.LoadString("UPLOAD");

            //// inititalize upload file controller
            darrenjohnstone.net.FileUpload.FileSystemProcessor fileSystemProcessor = new FileSystemProcessor();
            fileSystemProcessor.OutputPath = this.App.Config.TempPath;
            this.FileUploadController.DefaultFileProcessor = fileSystemProcessor;
        }

        /// <summary>
        /// Gets the application instance.
        /// </summary>
        private App App
        {
            get { return m_oApp; }
        }

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //// Get user name
            string sUserName = Request.QueryString["UserName"];
            if (string.IsNullOrEmpty(sUserName))
            {
                sUserName = this.UserName;
            }

            if (!string.IsNullOrEmpty(sUserName))
            {
                m_sUserName = sUserName;
            }

            //// Handle a posted back request
            if (this.Page.IsPostBack)
            {
                //// User is allowed to update her/his own details
                if (!this.App.User.IsAdminUser(false) && string.Compare(this.App.User.UserName, m_sUserName) != 0)
                {
                    m_sUserName = string.Empty;
                }

                lblError.Text = string.Empty;
                string sError = string.Empty;

                //// check username
                if (m_sUserName.Length == 0)
                {
                    sError = "ErrorMessage.NoUser";
                }

                //// check file contents
                if (sError.Length == 0 && Upload.PostedFile.ContentLength == 0)
                {
                    sError = "ErrorMessage.Nofile";
                }

                // The type must match a whole entry between pipes, so a partial type such as
                // "image" does not match.
                if (sError.Length == 0 && AllowedContentTypes.IndexOf("|" + Upload.PostedFile.ContentType + "|") < 0)
                {
                    sError = "ErrorMessage.WrongFileformat";
                }

                //// return on error
                if (sError.Length > 0)
                {
                    lblError.Text = this.App.LoadString(sError);
                    return;
                }

                if (this.FileUploadController.Status != null)
                {
                    try
                    {
                        //// iterate through all uploaded files and upload them to the form data posted elsewhere.
                        //// only one image is allowed
                        foreach (UploadedFile uploadedFile in this.FileUploadController.Status.UploadedFiles)
                        {
                            // Only the file name part is kept, so the file is looked up directly
                            // in the temp path.
                            string sFilename = Path.GetFileName(uploadedFile.FileName);

                            //// This lead to the internal temp path where the image is stored
                            //// only one image is uplaoded at time, once done picture is remvoed
                            string sFullFilename = DornenoGlobal.AssemblePath(this.App.Config.TempPath, sFilename);
                            if (File.Exists(sFullFilename))
                            {
                                //// Save profile picture
                                this.App.User.SaveUserProfilePicture(sFullFilename, m_sUserName);

                                //// Make sure the client is updated with the new user picture
                                Page.ClientScript.RegisterStartupScript(this.GetType(), "UpdatePicture", "DornenoEventSend(null, null, 'UpdatePicture', " + DornenoGlobal.JSEncodeQuoted(sUserName) + ");", true);
                                Page.ClientScript.RegisterStartupScript(this.GetType(), "closewindow", "HideSelectionFrame();", true);
                            }
                        }
                    }
                    catch (AccessViolationException ex)
                    {
                        // Only an AccessViolationException is shown to the user. Any other
                        // exception is only traced, and the upload then fails without a message.
                        lblError.Text = ex.Message;
                    }
                    catch (Exception oEx)
                    {
                        System.Diagnostics.Trace.Write(oEx);
                    }
                }
            }
        }
    }
}
