/*
 * Popup page that uploads files and links them as blobs to an item named in the query string.
 * Page_Init reads the query values. Page_Load creates a per-user temp folder and then either
 * processes a posted upload or sets up the upload controls. Each uploaded file lands in the temp
 * folder through the upload controller and is renamed to a safe name. It is then checked against
 * the allowed file types, stored as a new blob item and deleted from the folder. The result goes
 * back to the browser as registered scripts that refresh or close the parent window, or as an
 * alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Diagnostics;

using darrenjohnstone.net.FileUpload;

using Microsoft.Security.Application;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using System.Web.UI.HtmlControls;

namespace Dorneno.SydaFen
{
	public class LinkFile : DornenoBasePage
	{
        protected System.Web.UI.HtmlControls.HtmlForm SelectForm;
		protected DornenoScriptManager smEditForm;
        protected DJUploadController FileUploadController;
        protected Label lblUpload;
        protected FileUpload fuFileUpload;
        protected DornenoProgressBarCtl pb;
        protected Button btnUpload;
        protected Button btnCancel;
        private string m_sSourceItemKey = string.Empty;
        private string m_sSourceItemType = string.Empty;
        private string m_sParentItemKey = string.Empty;
        private string m_sUploadTempPath = string.Empty;
        /// <summary>
        /// Cached three-state value: -1 means not yet computed, 1 means true and 0 means false. It
        /// is filled by ParentIsTemplate.
        /// </summary>
        private int m_iParentIsTemplate = -1;
        private string m_sWFItemKey = string.Empty;
        private bool m_bLinkFileFromDocumentTab;
        /// <summary>
        /// Same three-state cache as above, filled by HtmlEmailingImageUpload.
        /// </summary>
        private int m_iHtmlEmailingImageUpload = -1;

		protected void Page_Init(object sender, System.EventArgs e)
		{		
            if (Config.IsMobileWebKit)
            {
                pb.Visible = false;
            }
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(Page, "darrenjohnstone.net.fileupload.js");

			Page.ClientScript.RegisterClientScriptBlock(typeof(Common), "LinkFile", ClientScriptBlock, true);
			// The query values are read during Init because Page_Load and the upload handling
			// depend on them.
			GetDataFromQuerystring();

            Common.AddWebFonts(Header);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
            m_sUploadTempPath = DornenoGlobal.AssemblePath(base.DornenoApp.Config.TempPath, "upload\\" + DornenoGlobal.StripIlligalDirChars(Common.DornenoUser));
            if (!Directory.Exists(m_sUploadTempPath) && !DornenoFSO.DirectoryExists(m_sUploadTempPath))
            {
                DornenoFSO.CreateDirectory(m_sUploadTempPath);
            }
            // A successful store skips InitializeControls. The first request and any postback that
            // did not store a file set the controls up again.
            if (!ProcessPagePostBack())
            {
                InitializeControls();
            }
		}

		/// <summary>
		/// An unhandled page error is traced, and the browser is sent back to LinkFile.aspx with no
		/// query string.
		/// </summary>
		protected void Page_Error(object sender, System.EventArgs e)
		{
            Trace.Write(Server.GetLastError());
            Response.Redirect("LinkFile.aspx");
		}

        /// <summary>
        /// Returns the "UPLOAD" caption for mailing-image uploads and the link caption otherwise.
        /// </summary>
        protected string PageTitle
        {
            get
            {
                if (HtmlEmailingImageUpload)
                {
                    return DornenoApp.LoadString("UPLOAD");
                }
                return DornenoApp.LoadString("EDITFORMBUTTON_LINK");
            }
        }

        /// <summary>
        /// Compares the raw query value case-sensitively, so only the exact text
        /// "HTMLMAILINGIMAGES" counts.
        /// </summary>
        private bool HtmlEmailingImageUpload
        {
            get
            {
                if (m_iHtmlEmailingImageUpload < 0)
                {
                    m_iHtmlEmailingImageUpload = Request.QueryString["SourceItemParentKey"] == "HTMLMAILINGIMAGES" ? 1 : 0;
                }
                return m_iHtmlEmailingImageUpload > 0;
            }
        }

        /// <summary>
        /// Each value overwrites its field only when present, so a missing key keeps the empty
        /// default. ControlWidth is taken as pixels, so "300" gives 300px. A non-numeric width
        /// throws in Unit, and the reads after it in this try are skipped.
        /// </summary>
        private void GetDataFromQuerystring()
		{
			string sQstr = string.Empty;
			try
			{
                sQstr = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SourceItem"]);
				if (!string.IsNullOrEmpty(sQstr))
				{
					m_sSourceItemKey = sQstr;
				}
                sQstr = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SourceItemType"]);
				if (!string.IsNullOrEmpty(sQstr))
				{
					m_sSourceItemType = sQstr;
				}
                sQstr = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SourceItemParentKey"]);
				if (!string.IsNullOrEmpty(sQstr))
				{
					m_sParentItemKey = sQstr;
				}
                sQstr = Sanitizer.GetSafeHtmlFragment(Request.QueryString["ControlWidth"]);
				if (!string.IsNullOrEmpty(sQstr))
				{
					fuFileUpload.Width = new Unit(sQstr + "px");
				}
                m_sWFItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WFItem"]);
                m_bLinkFileFromDocumentTab = DornenoGlobal.ConvertNullToBool(Request.QueryString["LinkFileFromDocumentTab"]);
			}
			
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Returns true only when the last processed file was stored. A postback whose event target
		/// is missing or contains "CANCEL" registers only the cancel script. Mailing-image uploads
		/// get no success script. Without success, either the blob message or a failing daily-usage
		/// status is shown in an alert.
		/// </summary>
		private bool ProcessPagePostBack()
		{
			bool bStoredFile = false;
			string sFileKey = string.Empty;
			try
			{
                if (Page.IsPostBack)
                {
                    string sEventTarget = Request.Params["__EVENTTARGET"];
                    if (sEventTarget != null && sEventTarget.IndexOf("CANCEL") == -1)
                    {
                        string sMessage = string.Empty;
                        bStoredFile = false;

                        btnUpload.Visible = false;
                        fuFileUpload.Visible = false;
                        if (FileUploadController.Status != null)
                        {
                            // Blobs go under the template parent key when the parent is a
                            // template, and under the source item otherwise.
                            string sEditForm = DetermineParentKey();
                            if (FileUploadController.Status.UploadedFiles.Count > 0)
                            {
                                // bStoredFile, sMessage and sFileKey are overwritten for each
                                // file, so after several files they describe the last one.
                                foreach (UploadedFile objFile in FileUploadController.Status.UploadedFiles)
                                {
                                    string sDocument = Path.GetFileName(objFile.FileName);
                                    // A repeated upload throws 412, and the catch below turns that
                                    // into a false result plus the cancel script.
                                    if (IsDuplicateFileUpload(base.DornenoApp, Request, sDocument))
                                    {
                                        throw new HttpException(412, "Too many requests");
                                    }
                                    string sOriginalFileName = DornenoGlobal.AssemblePath(m_sUploadTempPath, DornenoGlobal.StripIlligalDirChars(sDocument, string.Empty,
                                                                            null, DornenoApp.Config.EnableUnicodeFilenames));
                                    
                                    // The controller saved the file under its browser name. This
                                    // move gives it the stripped name in the same folder, keeping
                                    // Unicode characters when they are enabled.
                                    DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(m_sUploadTempPath, sDocument), sOriginalFileName);
                                    
                                    // A file that is missing after the move is skipped and leaves
                                    // the previous outcome unchanged.
                                    if (File.Exists(sOriginalFileName))
                                    {
                                        if (!DornenoApp.Config.FileTypeIsAllowed(sOriginalFileName, false))
                                        {
                                            sMessage = DornenoApp.LoadString("DISALLOWED_FILE");
                                            bStoredFile = false;
                                        }
                                        else
                                        {
                                            GaltaNiaBlob objBlob = new GaltaNiaBlob();
                                            objBlob.Application = base.DornenoApp;
                                            sFileKey = DornenoGlobal.DornenoGetUID();
                                            if (objBlob.NewItem(sEditForm, "BLOB", sFileKey, sOriginalFileName))
                                            {
                                                // For template parents, the user's session entry for
                                                // that parent key is cleared after a successful
                                                // store.
                                                if (ParentIsTemplate && HttpContext.Current.Session != null)
                                                {
                                                    Session[DornenoApp.User.UserName + "_" + m_sParentItemKey] = null;
                                                }
                                                bStoredFile = true;
                                            }
                                            else
                                            {
                                                // Only these three blob errors show their own
                                                // message. Other failures leave sMessage empty, so
                                                // the daily-usage check below may show an alert
                                                // instead.
                                                if (objBlob.Error == BlobError.NoPublicUrlCreated ||
                                                    objBlob.Error == BlobError.MimeTypeNotAllowed ||
                                                    objBlob.Error == BlobError.ImageSizeUnexpected)
                                                {
                                                    sMessage = objBlob.ErrorMessage;
                                                }
                                                bStoredFile = false;
                                            }
                                        }
                                        // The temp copy is deleted whether or not the blob was
                                        // stored.
                                        File.Delete(sOriginalFileName);
                                    }
                                }
                            }
                            if (bStoredFile && !HtmlEmailingImageUpload)
                            {
                                // This is the default success script. A work-flow item key
                                // replaces it with ReloadItemTab, and an upload started from the
                                // document tab replaces either one with HideSelectionFrame.
                                string sScript = "LayerParent().ShowLinkedBlob(" + DornenoGlobal.JSEncodeQuoted(sFileKey) + "," + DornenoGlobal.JSEncodeQuoted(sEditForm) + ");";
                                if (m_sWFItemKey.Length > 0)
                                {
                                    string sPrefix = string.Empty;
                                    if (CommonShared.DornenoApp.User.ShowPendingTaskInFrameMode)
                                    {
                                        // In IE11 window becomes undefined in this case so standard order is used 
                                        // in Case pendingtask frame mode is enabled
                                        sPrefix = "window.";
                                    }

                                    sScript = sPrefix + "ReloadItemTab(" + DornenoGlobal.JSEncodeQuoted(m_sWFItemKey) + "," + DornenoGlobal.JSEncodeQuoted(sFileKey) + ");";
                                }

                                if (m_bLinkFileFromDocumentTab)
                                {
                                    sScript = "HideSelectionFrame();";
                                }

                                Page.ClientScript.RegisterClientScriptBlock(typeof(LinkFile), "LinkOK", sScript, true);
                            }
                            else if (!string.IsNullOrEmpty(sMessage))
                            {
                                ClientScript.RegisterClientScriptBlock(Page.GetType(), "StartUp", "alert(" + DornenoGlobal.JSEncodeQuoted(sMessage) + ");", true);
                            }
                            else
                            {
                                if (CommonShared.DornenoApp.DailyUsage.Status != DailyUsageStatus.Pass)
                                {
                                    ClientScript.RegisterClientScriptBlock(Page.GetType(), "StartUp", "alert(" + DornenoGlobal.JSEncodeQuoted(CommonShared.DornenoApp.DailyUsage.StatusMessage) + ");", true);
                                }
                            }
                        }
                    }
                    // Any postback that did not store a file closes the upload window through the
                    // cancel script.
                    if (!bStoredFile)
                    {
                        SetOnCancel();
                    }
                }
                else
                {
                    // On the first load, only a script that focuses the file input is registered.
                    Page.ClientScript.RegisterStartupScript(typeof(LinkFile), "SetFocus", @"var oFuCtl = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(fuFileUpload.ClientID) + @"); if (oFuCtl) oFuCtl.focus();", true);
                }
			}	
			catch (Exception ex)
			{
				// Any exception, including the 412 above, gives a false result and the cancel
				// script.
				Trace.Write(ex);
				bStoredFile = false;
				SetOnCancel();
			}
			return bStoredFile;
		}

		private string DetermineParentKey()
		{
			if (ParentIsTemplate)
			{
				return m_sParentItemKey;
			}
			else
			{
				return m_sSourceItemKey;
			}
		}

		/// <summary>
		/// Matches the parent key against a fixed list, ignoring case. For example,
		/// "documenttemplate" becomes "|DOCUMENTTEMPLATE|", which is found, so the value is 1. An
		/// empty key searches for "||" and gives 0. The result is cached on first read, which comes
		/// after Page_Init has set the key.
		/// </summary>
		private bool ParentIsTemplate
		{
			get
			{
				try
				{
					if ((m_iParentIsTemplate == -1) && (m_sParentItemKey != null))
					{
						m_iParentIsTemplate = "|DOCUMENTTEMPLATE|PDFDOCUMENTTEMPLATE|HTMLMAILINGIMAGES|".IndexOf("|" + m_sParentItemKey.ToUpper() + "|") >= 0 ? 1 : 0;
					}
					return (m_iParentIsTemplate > 0);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}
				return false;
			}
		}

		/// <summary>
		/// Points the upload controller at the per-user temp folder, which is where
		/// ProcessPagePostBack looks for the uploaded files. It also hides the cancel button and
		/// sets the progress bar key and the upload caption.
		/// </summary>
		private void InitializeControls()
		{
			try
			{
                btnCancel.Style[HtmlTextWriterStyle.Display] = "none";
				FileSystemProcessor objFSP = new FileSystemProcessor();
				objFSP.OutputPath = m_sUploadTempPath;
				FileUploadController.DefaultFileProcessor = objFSP;

				pb.ItemKey = m_sSourceItemKey;
                
                btnUpload.Text = base.DornenoApp.LoadString("PENDINGITEM_NEWMENU_LINKFILE_UPLOADBUTTON");
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

        private void SetOnCancel()
        {
            // Sets up_cancel before asking the parent window to close the upload window.
            Page.ClientScript.RegisterStartupScript(typeof(LinkFile), "OnSelectionCancel", "up_cancel=true;LayerParent().CloseFileUploadWindow();", true);
        }

		#region Upload Process part
		/// <summary>
		/// The upload progress script, registered in Page_Init.
		/// </summary>
		public string ClientScriptBlock
		{
			get
			{
				return Common.UploadProgressScriptBlock(true);
			}
		}
		#endregion
	}
}
