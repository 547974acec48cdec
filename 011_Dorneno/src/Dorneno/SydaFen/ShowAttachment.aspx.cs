using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Text;
using Dorneno.TorraDex;
using System.Diagnostics;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// Html page to load attachment
	/// </summary>
	public class ShowAttachment : DornenoBasePage
	{	
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // Clears the theme, so no theme styles are added to the raw output written below.
            Page.Theme = string.Empty;
        }

		#region Event handlers
		protected void Page_Load(object sender, System.EventArgs e)
		{        
            // Load the email-item
			try
			{                
                string sItemKey = Common.GetSafeHtmlQueryString("I");
                string sCid = Common.GetSafeHtmlQueryString("CID");
                bool showFileAsSource = DornenoGlobal.ConvertNullToBool( Request.QueryString["showsource"]);
                string previewFileGuid = HttpUtility.UrlDecode( Request.QueryString["PreviewFileGuid"]);

                // -1 means no index was given. An index takes precedence over CID below.
                int iAttachmentIndex = -1;
                string sAttachmentIndex = Common.GetSafeHtmlQueryString("A");
                if (sAttachmentIndex != null)
                {
                    iAttachmentIndex = DornenoGlobal.ConvertNullToInt32(sAttachmentIndex);
                }

                if (showFileAsSource)
                {   // iete behaviour on webbinding, so remove it
                    // Example: key abc:xyz becomes abc. A colon at position 0, or no colon, leaves
                    // the key unchanged.
                    int webBindingPosition = sItemKey.IndexOf(":");
                    if (webBindingPosition > 0)
                    {
                        sItemKey = sItemKey.Substring(0, webBindingPosition);
                    }
                }
                IxviDexMessage dem = new IxviDexMessage(sItemKey, this.Context, previewFileGuid);
                
                if (showFileAsSource)
                {   // export the sourcefile
                    this.ResponseWriteData(dem.FileName, dem.FileData);
                }
                else
                {   
                    IIxviDexAttachment idea = null;
                    
                    // Attachment specified by index
                    if (iAttachmentIndex >= 0)
                    {
                        idea = dem.Attachments[iAttachmentIndex];
                    }
                    
                    // Attachment specified by cid
                    else if (!string.IsNullOrEmpty(sCid) && dem.Attachments != null)
                    {
                        idea = dem.Attachments[sCid];
                    }               
                    
                    // Attachment found
                    if (idea != null && idea.FileData != null && idea.FileData.Length > 0)
                    {
                        // An attachment that is found but has no data falls through to the final
                        // branch and shows the not-accessible label.
                        this.ResponseWriteData(idea.FileName, idea.FileData);
                    }
                    else if (idea == null)
                    {
                        // Reached when no attachment was selected or found. The message's HTML is
                        // then written to the response instead of the page markup.
                        string emailHtml = dem.GetHtml(false, false) ;

                        if (this.DornenoApp.User.CanViewTabletUI)
                        {
                            StringBuilder htmlBuilder = new StringBuilder(emailHtml);
                            int headClosedTagPosition = emailHtml.IndexOf("</head>",StringComparison.InvariantCultureIgnoreCase) ;
                            int bodyOpenTagPosition = emailHtml.IndexOf("<body", StringComparison.InvariantCultureIgnoreCase);
                            // The body position moves past the end of the opening tag only when
                            // the tag follows </head>, so the inserted markup lands inside the
                            // body.
                            if(bodyOpenTagPosition > headClosedTagPosition)
                            {   // move to the end of the body-tag
                                bodyOpenTagPosition = emailHtml.IndexOf('>', bodyOpenTagPosition) + 1;
                            }
                            int bodyClosedTagPosition = emailHtml.LastIndexOf("</body>", StringComparison.InvariantCultureIgnoreCase);
                            // Example: for <html><head></head><body class='x'>Hi</body></html> the
                            // positions are 12, 35 and 37, so all checks pass. Without </head> or
                            // <body>, at least one check fails and the HTML is left unwrapped.
                            if (headClosedTagPosition > 0 && (bodyOpenTagPosition > headClosedTagPosition) && (bodyClosedTagPosition > bodyOpenTagPosition))
                            {
                                
                                // Inserting from the last position to the first keeps the earlier
                                // positions valid, since each insert shifts only the text after
                                // it.
                                htmlBuilder.Insert(bodyClosedTagPosition, "</div></div>");
                                htmlBuilder.Insert(bodyOpenTagPosition, "<div id='DornenoTabletWrapper' style='border:0px; padding:0px; margin:0px'><div id='DornenoTabletScroller' style='border:0px; padding-bottom:24px; margin:0px'>");                                
                                htmlBuilder.Insert(headClosedTagPosition, CommonWeb.IncludeJavascriptMarkup("Dorneno.TorraDex.Common.js", false, true, "|Dorneno.TorraDex.Background|"));

                                emailHtml = htmlBuilder.ToString();
                            }
                        }

                        Response.Clear();
                        Response.Flush(); // To make sure, manual intervention to bypass .NET caching
                        Response.Write(emailHtml);
                        Response.Flush(); // To make sure, manual intervention to bypass .NET caching
                    }
                    else
                    {
                        // No record accesible
                        System.Web.UI.WebControls.Label labelError = new System.Web.UI.WebControls.Label();
                        // The label is added to the page's controls, so it renders with the normal
                        // page output instead of raw content.
                        labelError.Text = "Not accessible or does not exist";
                        this.Controls.Add(labelError);
                    }
                }
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		#endregion	

        #region private procedures
        /// <summary>
        /// Sends the bytes as a download. The content type comes from the file extension, with
        /// application/octet-stream as fallback, and the file name goes into the
        /// Content-Disposition header as given. Errors are only traced.
        /// </summary>
        private void ResponseWriteData(string sFilename, byte[] btData)
        {
            try
            {
                Response.Clear();
                Response.ContentType = DornenoGlobal.GetContentTypeFromExtension(sFilename, "application/octet-stream");
                Response.AddHeader("Content-Disposition", "attachment; filename=\"" + sFilename + "\"");
                Response.Flush(); // To make sure, manual intervention to bypass .NET caching
                Response.OutputStream.Write(btData, 0, btData.Length);
                Response.OutputStream.Flush();
                Response.Flush(); // To make sure, manual intervention to bypass .NET caching                        
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion
    }
}
