using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using System.Diagnostics;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for SelectNewFile.
    /// </summary>
    public class SelectNewFile : DornenoBasePage
    {
        /// <summary>
        /// Each key stays empty when its query parameter is absent; GetDataFromQuerystring only
        /// overwrites on a non-empty value.
        /// </summary>
        private string m_sBookKey = string.Empty;
        private string m_sTemplateKey = string.Empty;
        private string m_sUserContext = string.Empty;
        private string m_sMainItemKey = string.Empty;

		#region Controls ID's
        protected HtmlHead Head;
        protected DornenoNewFileControl nfc;
		#endregion

		#region Event Handlers
		/// <summary>
		/// Query values are read here so that Page_Load can pass them to the new-file control.
		/// </summary>
		protected void Page_Init(Object sender, EventArgs e)
		{
			// Format js resources
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");            
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            Common.AddWebFonts(this.Head);

			this.GetDataFromQuerystring();
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here.
			this.Title = DornenoApp.LoadString("NEWFILE");
			
			// Add an event handler to catch allocation from the frame control
			this.nfc.BookKey = this.m_sBookKey;
			this.nfc.TemplateKey = this.m_sTemplateKey;
			this.nfc.MainItemKey = this.m_sMainItemKey;
			this.nfc.OnCancelClick += new DornenoNewFileControl.CancelClick(nfc_OnCancelClick);
			this.nfc.OnMergeClick += new DornenoNewFileControl.MergeClick(nfc_OnMergeClick);
            // The comparison ignores case, so "linkcontenttemplate" also limits the templates to
            // those linked to the book.
            this.nfc.ShowOnlyLinkedToBook = string.Compare(this.m_sUserContext,"LINKCONTENTTEMPLATE", true) == 0;
        }
		#endregion

		/// <summary>
		/// An empty template key means nothing was chosen, and the opener is told to cancel
		/// instead.
		/// </summary>
		public void nfc_OnMergeClick(object sender, string sValue)
		{
			string sTemplateKey = this.nfc.TemplateKey;
			string sDescription = this.nfc.Description;
			bool bUseVersionManagement = this.nfc.UseVersionManagement;
			
			if (sTemplateKey.Length>0)
			{	
				string sOpener = "LayerParent()";
                // this is normally a call from an editform. However, when the call is made insided a frame (ie showlistframe or showbookframe)
                // we must pass back to the parent window instead of the mainwindow opener. The Pending task status is the indicator that we are in framemode.
                if (this.DornenoApp.User.ShowPendingTaskInFrameMode && (this.m_sUserContext.IndexOf("wpDornenoSubTitle") >= 0))
                {
                    // In frame mode the result goes to this window, not to the layer parent.
                    sOpener = "window";
                    // Add the ShowPendingTaskInFrameMode flag to the usercontext, so that we will create the right link.
                    m_sUserContext = m_sUserContext + "|ShowPendingTaskInFrameMode=1";
                }
                // Every value goes through JSEncodeQuoted so quotes in a description cannot break
                // the generated call.
                this.Page.ClientScript.RegisterClientScriptBlock(typeof(SelectNewFile), "OnTemplateSelectionComplete", sOpener + ".onTemplateSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(sTemplateKey) + ","
					+ DornenoGlobal.JSEncodeQuoted(sDescription) + "," + (bUseVersionManagement ? "true" : "false")
					+ "," + DornenoGlobal.JSEncodeQuoted(m_sUserContext) + "," + DornenoGlobal.JSEncodeQuoted(this.m_sMainItemKey) + ");", true);
			}
			else
			{
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(SelectNewFile), "OnSelectionCancel", "LayerParent().onSelectionCancel();", true);
			}
		}

		public void nfc_OnCancelClick(object sender, System.EventArgs e)
		{
			this.Page.ClientScript.RegisterClientScriptBlock(typeof(SelectNewFile), "OnSelectionCancel", "LayerParent().onSelectionCancel();", true);
		}

		#region Private procedures
		/// <summary>
		/// A failure while reading is traced only, and the fields keep the values read so far.
		/// </summary>
		private void GetDataFromQuerystring()
		{
			string sValue = string.Empty;

			try
			{
				// Book Key
				sValue = Common.GetSafeHtmlQueryString("BookKey");
				if (!string.IsNullOrEmpty(sValue))
				{
					this.m_sBookKey = sValue;
				}

                // ItemKey
                sValue = Common.GetSafeHtmlQueryString("ItemKey");
                if (!string.IsNullOrEmpty(sValue))
                {
                    this.m_sMainItemKey = sValue;
                }

				// Template Key
				sValue = Common.GetSafeHtmlQueryString("TemplateKey");
				if (!string.IsNullOrEmpty(sValue))
				{
					this.m_sTemplateKey = sValue;
				}
				sValue = Common.GetSafeHtmlQueryString("UserContext");
				if (!string.IsNullOrEmpty(sValue))
				{
					this.m_sUserContext = sValue;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		#endregion
	}
}
