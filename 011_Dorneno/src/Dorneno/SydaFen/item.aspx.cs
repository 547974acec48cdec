/*
 * Opens one item in the edit form and settles which item, parent and type the form shows before
 * its controls are built. Page_PreInit reads these from the query string, a barcode or a restored
 * frame context and stores them on MainEditForm. From there it may redirect to a blob viewer, the
 * pending-task page, a related item or a newly created item. Page_Load stores files posted by the
 * drop zone as blobs under the item. Page_PreRender sets body handlers, the title and styles, and
 * the public properties return JavaScript-quoted strings. A second class is a popup page that
 * picks its master page during PreInit.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;

using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.EditFormControls;
using static Dorneno.TorraDex.Common;
using Dorneno.WOPI.Library;
using Microsoft.Security.Application;
using System.Diagnostics;

namespace Dorneno.SydaFen
{
	public partial class item : DornenoBasePage
	{
		/// <summary>
		/// Starts as "formbody" and is replaced in Page_PreInit by the WINDOW value or a per-item
		/// name; WindowName returns it JavaScript-quoted.
		/// </summary>
		string m_sWindowName = "formbody";
		 /// <summary>
		 /// True when MainEditForm restored a saved frame context; in that case the saved key,
		 /// parent, type, tab and relation values replace the query string values.
		 /// </summary>
		 bool m_bFrameContextRestored = false;
		/// <summary>
		/// An empty key means no item is open yet, which is the case that allows the new-item path
		/// in Page_PreInit.
		/// </summary>
		string m_sItemKey = string.Empty;
        /// <summary>
        /// Comes from the EditAction query value but can be forced to "NEW" on a document postback
        /// or by the EditAction getter.
        /// </summary>
        string m_sEditAction = string.Empty;


        /// <summary>
        /// When a postback carries this text as its event argument, IsItemChanged is set.
        /// </summary>
        private const string MARKASCHANGED = "MARKASCHANGED";

        /// <summary>
        /// Set from the JN query flag; in Page_PreRender it stores posted form values in session
        /// and swaps the body keydown handler.
        /// </summary>
        private bool m_bIsJoinNow = false;

        /// <summary>
        /// Only set on a first request whose item the user may not edit; on postbacks it keeps its
        /// default of false.
        /// </summary>
        public bool IsMainItemReadOnly { get; set; }

        public bool IsItemChanged { get; set; }
        
		/// <summary>
		/// Runs before controls are built, so every MainEditForm key, type, layout and window value
		/// must be in place by the end of this method; a duplicate session stops it at once.
		/// </summary>
		protected void Page_PreInit(Object sender, EventArgs e)
		{
			if (CommonWeb.IsDuplicateSession(DornenoApp, null))
				return;
            Common.ProcessGlobalFilter(Page);
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            if (DornenoApp.Config.JoinAiCanUsePaidFeatures)
                Common.IncludeJSFile(Page, "AiDocSummary.js");
			CommonShared.IncludeJSFile(Page,  "Dorneno.TorraDex.Background.js", true);
            Common.IncludeJSFile(Page, "jquery-3.7.1.js");
            Common.IncludeJSFile(Page, "jquery.tooltip.js");
            Common.IncludeJSFile(Page, "jquery-ui-1.13.2.js");
            Common.IncludeJSFile(Page, "jquery.toast.min.js");
            Common.AddWebFonts(Head1);

            // This must run before the query string is read, because its result decides below
            // whether the saved context or the query values win.
            m_bFrameContextRestored = MainEditForm.RestoreFramesContext();

            m_sItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
            
            // The literal text "null" is treated as if no key was given.
            if (m_sItemKey == "null") m_sItemKey = string.Empty;

            if (!string.IsNullOrEmpty(m_sItemKey) && 
                CommonShared.IsFileDragAndDropAllowed(m_sItemKey, m_sWindowName))
            {
                Common.IncludeJSFile(Page, "dropzone.js");
            }
            
            string sBarcode = Sanitizer.GetSafeHtmlFragment(Request.QueryString["BRC"]);
            string sFound = string.Empty;
            string sNotFoundMessage = string.Empty;
            // When an item is found for the BRC barcode, its key replaces the one from I.
            if (DornenoApp.Item.FindItemByBarcode(sBarcode, out sFound, out sNotFoundMessage, false))
            {
                m_sItemKey = sFound;
            }

            string sParentKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["PARENTKEY"]);
            string sChildType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["CHILDTYPE"]);
            string sItemKeyToLink = Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEMKEYTOLINK"]);
            
            m_bIsJoinNow = DornenoGlobal.ConvertNullToBool(Request.QueryString["JN"]);
          
            // A BOOKDATA child type ignores any restored context and takes the else branch, so its
            // query values are written to the form.
            if (m_bFrameContextRestored && string.Compare(sChildType,"BOOKDATA",true) != 0)
            {
                // Ordinal, case-sensitive compare; for example, with the form Initialized holding
                // key B and a URL with I=A, the saved key B is adopted and the page redirects to
                // item.aspx?...&I=B, so the URL matches the form state.
                bool bContextChanged = (MainEditForm.FrameState == ItemFramesContext.ItemFrameState.Initialized && 
                            (string.Compare(m_sItemKey, MainEditForm.ItemKey) != 0 ||
                            string.Compare(sParentKey, MainEditForm.ParentKey) != 0 || 
                            string.Compare(sChildType, MainEditForm.ItemType) != 0));

                m_sItemKey = MainEditForm.ItemKey;
                sParentKey = MainEditForm.ParentKey;
                sChildType = MainEditForm.ItemType;

                if (bContextChanged)
                {
                    string sRedirect = "item.aspx?PARENTKEY=" + HttpUtility.UrlEncode(sParentKey) +
                        "&CHILDTYPE=" + HttpUtility.UrlEncode(sChildType) + "&I=" + HttpUtility.UrlEncode(m_sItemKey);
                    // endResponse is true, so the request ends here; the return keeps the rest of
                    // the method from running if it does not.
                    Response.Redirect(sRedirect, true);
                    return;
                }
            }
            else
            {
                // Only non-empty query values overwrite the form, so values already stored on
                // MainEditForm survive when a parameter is missing.
                if (m_sItemKey.Length > 0)
                    MainEditForm.ItemKey = m_sItemKey;

                if (sBarcode.Length > 0)
                    MainEditForm.Barcode = sBarcode;

                if (sParentKey.Length > 0)
                    MainEditForm.ParentKey = sParentKey;

                // When the query gives no type, it is derived from the item key before being
                // stored.
                if (string.IsNullOrEmpty(sChildType) && m_sItemKey.Length > 0)
                    sChildType = DornenoApp.Item.GetItemType(m_sItemKey);

                if (sChildType.Length > 0)
                    MainEditForm.ItemType = sChildType;

                if (sItemKeyToLink.Length > 0)
                    MainEditForm.ItemKeyToLink = sItemKeyToLink;
            }

			string sWindow = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WINDOW"]);
			m_sEditAction = Sanitizer.GetSafeHtmlFragment(Request.QueryString["EditAction"]);
            // A postback of a DOCUMENT form with no EditAction, whose event argument is "NEW" in
            // any case, is treated as a new-item action.
            if (IsPostBack &&
                string.Compare("DOCUMENT", sChildType, true) == 0 &&
                string.IsNullOrEmpty(m_sEditAction) &&
                string.Compare(Request.Params["__EVENTARGUMENT"], "NEW", true) == 0)
            {
                m_sEditAction = "NEW";
            }
            
            // When a new item is made from the favorites menu, GetFavoriteData rewrites the parent
            // key and child type from the favorite key, and the form's parent is replaced.
            if (string.Compare(Common.ActiveMenuCategory, "FAVORITES", true) == 0 && !string.IsNullOrEmpty(m_sEditAction) && string.Compare(m_sEditAction, "NEW", true) == 0)
            {
                DornenoApp.Item.GetFavoriteData(sParentKey, ref sParentKey, ref sChildType);
                MainEditForm.ParentKey = sParentKey;
            }
		
			// An explicit WINDOW value wins: "Answer" hides the form layout, and "NewWindow" uses
			// the simple layout with a per-item window name. Otherwise an initialized frame, or
			// the absence of a key, keeps "formbody", and any other case gets the per-item name.
			if (!string.IsNullOrEmpty(sWindow))
			{
				m_sWindowName = sWindow;
				if (string.Compare(m_sWindowName, "Answer", true) == 0)
					MainEditForm.Layout = EditForm.EditFormLayout.Hidden;
				else if (string.Compare(m_sWindowName, "NewWindow", true) == 0)
				{
					MainEditForm.Layout = EditForm.EditFormLayout.SimpleNewWindow;
					m_sWindowName = GetItemWindowName();
				}
			}
			else if (MainEditForm.FrameState == ItemFramesContext.ItemFrameState.Initialized || m_sItemKey.Length == 0)
			{
				m_sWindowName = "formbody";
			}
			else if (m_sWindowName == "formbody")
			{
				m_sWindowName = GetItemWindowName();
			}
			
			MainEditForm.WindowName = m_sWindowName;

			// Parent and type are filled from the stored item when still missing, because the blob
			// and pending-task checks below depend on them.
			if (!string.IsNullOrEmpty(m_sItemKey))
			{
				if (string.IsNullOrEmpty(sParentKey))
					sParentKey = DornenoApp.Item.GetItemParent(m_sItemKey);
				if (string.IsNullOrEmpty(sChildType))
					sChildType = DornenoApp.Item.GetItemType(m_sItemKey);

				if (CommonShared.IsOpenBlobUrl(sChildType, Request.QueryString.ToString()))
				{
					// The && binds tighter than the ||, so a blob opens when a DOCUMENTTEMPLATE
					// parent has no DDC, or when the parent is not in the template list, or when
					// the key starts with "AB_BLOB_".
					if (string.Compare(sParentKey, "DOCUMENTTEMPLATE") == 0 && !DornenoApp.Config.HasDDC ||
						"|DOCUMENTTEMPLATE|HTMLMAILTEMPLATEMENU|XSDSCHEMATEMPLATE|PDFDOCUMENTTEMPLATE|".IndexOf(sParentKey) < 0 ||
						m_sItemKey.StartsWith("AB_BLOB_"))
					{
						// OpenBlob redirects as a rule; returning keeps the edit form from being
						// set up even when no redirect happened.
						OpenBlob();
						return;
					}
				}
				else if (0 <= "|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + sChildType + "|") &&
					string.Compare(sWindow, "NewWindow", true) != 0)
				{
					// Workflow link instances and activities not opened in a new window go to the
					// pending-item page. If the user does not show pending tasks in frame mode,
					// the redirect always happens. Otherwise it happens in frame form only when
					// both PARENTKEY and CHILDTYPE are in the query, and in every other case the
					// normal edit form is shown.
					string sPendingItemUrl = "DornenoPendingItem.aspx?I=" + m_sItemKey;
                    bool bOpenPendingPage = !DornenoApp.User.ShowPendingTaskInFrameMode;
                    if (!bOpenPendingPage && !string.IsNullOrEmpty(m_sItemKey) && Request.QueryString["PARENTKEY"] != null && Request.QueryString["CHILDTYPE"] != null)
                    {
                        bOpenPendingPage = true;
                        sPendingItemUrl += "&PendingItemInFrame=1";
                        if (DornenoApp.Config.IsSpaAllowed(DornenoApp.User.UserName))
                            sPendingItemUrl += "&inframe=1";
                    }

                    if (bOpenPendingPage)
                    {
                        Response.Redirect(sPendingItemUrl);
                        return;
                    }

				}
			}
			
			// An ITEMRELKEY that resolves to an existing extension item redirects to that item and
			// keeps the NewWindow layout.
			string sItemRelKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEMRELKEY"]);
			if (!string.IsNullOrEmpty(sItemRelKey))
			{
				GaltaNia.GaltaNia relItem = DornenoApp.Item.GetItemRelExtension(sItemRelKey, true);
				if (relItem != null && relItem.Exists)
				{
					Response.Redirect("item.aspx?I=" + relItem.ItemKey + (MainEditForm.Layout == EditForm.EditFormLayout.SimpleNewWindow ? "&Window=NewWindow" : string.Empty), true);
					return;
				}
			}

            string sActiveTab;
            string sRelType;
            string sRelItemKey;
            // The active tab comes from the saved context, or else from TAB, then SELTAB, then
            // DOCUMENT. DOCUMENT is used only on the first load of a normal-layout form with no
            // edit action, when document browsing is on for both the item type and the user.
            if (m_bFrameContextRestored)
            {
                sActiveTab = MainEditForm.ActiveTab;
                sRelType = MainEditForm.RelType;
                sRelItemKey = MainEditForm.RelItemKey;
            }
            else
            {
                sActiveTab = Sanitizer.GetSafeHtmlFragment(Request.QueryString["TAB"]);
            
                if (string.IsNullOrEmpty(sActiveTab))
                    sActiveTab = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SELTAB"]);

                if (string.IsNullOrEmpty(sActiveTab) &&
                    string.IsNullOrEmpty(m_sEditAction) &&
                    MainEditForm.Layout == EditForm.EditFormLayout.Normal && 
                    !IsPostBack &&  
                    DornenoApp.Config.ShowDocumentBrowseButton(MainEditForm.ItemType) && 
                    DornenoApp.User.ListDocumentBrowseMode)
                {
                    sActiveTab = "DOCUMENT";
                }

                if (!string.IsNullOrEmpty(sActiveTab))
                    MainEditForm.ActiveTab = sActiveTab;

                sRelType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["RELTYPE"]);
                if (!string.IsNullOrEmpty(sRelType))
                    MainEditForm.RelType = sRelType;
            
                sRelItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["RELITEMKEY"]);
                if (!string.IsNullOrEmpty(sRelItemKey))
                    MainEditForm.RelItemKey = sRelItemKey;
            }

			// The hidden iframe with id "ddcframe" is added only in the simple new-window layout.
			if (MainEditForm.Layout == EditForm.EditFormLayout.SimpleNewWindow)
			{
				HtmlGenericControl ctrlFrame = new HtmlGenericControl("iframe");
				ctrlFrame.Style.Add("display", "none");
				ctrlFrame.ID = "ddcframe";
				Controls.Add(ctrlFrame);
			}
			// The compare here is case-sensitive, so only "New" matches, and only on a first
			// request for a form with no item key. A fresh UID becomes the new item's key, and the
			// browser is redirected to it so that the form then opens an existing item.
			if (m_sItemKey.Length == 0 && string.Compare(m_sEditAction, "New") == 0 && !IsPostBack)
			{
				if (!DornenoApp.User.IsViewclient() && MainEditForm.Item.Rights.MayAdd)
				{
					String sItemKey = DornenoGlobal.DornenoGetUID();
					if (MainEditForm.Item.NewItem(MainEditForm.Item.ParentItem, MainEditForm.Item.ItemType, sItemKey))
					{
						m_sItemKey = sItemKey;
						GaltaNia.IGaltaNia CurrentItem = null;
						// In exclusive document books, the new document is linked to ITEMKEYTOLINK
						// using RELTYPEKEY and LINKASPARENT, takes over the link fields and is
						// committed before the redirect.
						if (MainEditForm.Item.Container.IsExclusiveDocumentBook)
						{
							// link it
							string sRelationTypeKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["RELTYPEKEY"]);
							bool bLinkAsParent = DornenoGlobal.ConvertNullToBool(Request.QueryString["LINKASPARENT"]);
							CurrentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp, "DOCUMENT");
							CurrentItem.LinkItemByKey(sItemKeyToLink, sRelationTypeKey, bLinkAsParent);
							CurrentItem.CopyLinkFields(sItemKeyToLink);
							CurrentItem.Commit();
						}

						// A true flag yields ClosePopup=0. For example, with DoNotClosePopUp false
						// in a non-hierarchical book the URL carries ClosePopup=1, and in a
						// hierarchical book it always carries ClosePopup=0.
						bool bClosePopup = DornenoApp.Config.DoNotClosePopUp;
						if (MainEditForm.Item.Container.IsHierarchicalBook) 
						{
							bClosePopup = true;
						}
						string sRedirect = "item.aspx?I=" + sItemKey + 
							(MainEditForm.Layout == EditForm.EditFormLayout.SimpleNewWindow ? "&Window=NewWindow&ClosePopup=" +
							(bClosePopup ? "0" : "1") : string.Empty);
						// RefreshTab=DOCUMENT is added only when the new document was linked
						// above.
						if (CurrentItem != null)
							sRedirect += "&RefreshTab=DOCUMENT";
						Response.Redirect(sRedirect, true);
					}
				}
			}

            if(!IsPostBack && !MainEditForm.Item.Rights.MayEdit)
            {
                IsMainItemReadOnly = true;
            }
            if (string.Compare(Request.Params["__EVENTARGUMENT"], MARKASCHANGED, true) == 0)
            {
                IsItemChanged = true;
            }
            
		}
		
		/// <summary>
		/// Handles files posted by the drop zone on a first request only, and each file becomes a
		/// blob under m_sItemKey. A duplicate upload throws, and the catch below only traces it, so
		/// the files after it in the loop are not stored.
		/// </summary>
		protected void Page_Load(Object sender, EventArgs e)
		{
            if (!Page.IsPostBack)
            {
                try
                {
                    // get uploaded file(s) (1st time only)
                    if (Request != null && Request.Params != null && String.Compare(Request.Params["RequestFrom"], "DropZoneJs", true) == 0 && Request.Files.Count > 0)
                    {
                        // Uploads are staged in a per-user folder under the configured temp path,
                        // and the user name is stripped of characters not allowed in a directory
                        // name.
                        string sUploadSessionFolder = DornenoGlobal.AssemblePath(Common.DornenoApp.Config.TempPath, "upload\\" + DornenoGlobal.StripIlligalDirChars(Dorneno.TorraDex.Common.DornenoUser));

                        string sUploadedFileServerPath = string.Empty;
                        foreach (string fileName in Request.Files)
                        {
                            HttpPostedFile file = Request.Files[fileName];

                            if (IsDuplicateFileUpload(DornenoApp, Request, file.FileName))
                                throw new HttpException(412, "Too many requests");

                            sUploadedFileServerPath = SaveUploadedFile(file, sUploadSessionFolder);
                            // The existence check covers the case where SaveUploadedFile returned
                            // a path but the save itself failed.
                            if (!string.IsNullOrEmpty(sUploadedFileServerPath) && DornenoFSO.FileExists(sUploadedFileServerPath))
                                CreateBlobItem(sUploadedFileServerPath);
                        }
                    }
                }
                catch (System.Exception exx)
                {
                    System.Diagnostics.Trace.WriteLine(exx);
                }
            }
		}

        #region private functions

        /// <summary>
        /// Creates the staging folder if needed and returns the server path. The result is empty
        /// for a null or zero-length file, but the path is still returned when SaveAs fails,
        /// because it is assigned before the save.
        /// </summary>
        private string SaveUploadedFile(HttpPostedFile file, string sUploadTempPath)
        {
            string sServerPath = string.Empty;
            try
            {
              
                if (!string.IsNullOrEmpty(sUploadTempPath) && !DornenoFSO.DirectoryExists(sUploadTempPath))
                    DornenoFSO.CreateDirectory(sUploadTempPath);

                if (file != null && file.ContentLength > 0)
                {
                    sServerPath = DornenoGlobal.AssemblePath(sUploadTempPath,
                                    DornenoGlobal.StripIlligalDirChars(file.FileName, string.Empty, null, DornenoApp.Config.EnableUnicodeFilenames));
                                   
                    file.SaveAs(sServerPath);
                }
            }
            catch (System.Exception exx)
            {
                System.Diagnostics.Trace.WriteLine(exx);
            }

            return sServerPath;
        }

        /// <summary>
        /// Adds a BLOB child with a new UID under the current item from the staged file. Only the
        /// bad-URL, no-destination and no-HTML blob errors supply a message, and a daily-usage
        /// status other than OK replaces it. An alert is registered only when creation failed and a
        /// message exists.
        /// </summary>
        private void CreateBlobItem(string sServerPath)
        {
            bool bSuccess;

            try
            {

                GaltaNiaBlob blobItem = new GaltaNiaBlob();
                blobItem.Application = DornenoApp;

                string sErrorMessage = string.Empty;
                bSuccess = blobItem.NewItem(m_sItemKey, "BLOB", DornenoGlobal.DornenoGetUID(), sServerPath);

                if (blobItem.Error == Dorneno.GaltaNia.BlobError.ErrBadUrl ||
                    blobItem.Error == Dorneno.GaltaNia.BlobError.ErrNoDst ||
                    blobItem.Error == Dorneno.GaltaNia.BlobError.ErrNoCreateHtml)
                    sErrorMessage = blobItem.ErrorMessage;

                if (!bSuccess)
                {
                    if (DornenoApp.DailyUsage.Status != DailyUsageStatus.StatusOk)
                        sErrorMessage = DornenoApp.DailyUsage.StatusMessage;

                    if (!string.IsNullOrEmpty(sErrorMessage))
                        Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "StartUp", "alert(" + DornenoGlobal.JSEncodeQuoted(sErrorMessage) + ");", true);
                }
            }
            catch (System.Exception exx)
            {
                System.Diagnostics.Trace.WriteLine(exx);
            }
            finally
            {
                // The staged file is deleted whether or not the blob was created, since its
                // content is already stored or the upload is given up.
                if (!string.IsNullOrEmpty(sServerPath) && DornenoFSO.FileExists(sServerPath))
                {
                    // Delete uploadfile, after file is inserted into database
                    DornenoFSO.DeleteFile(sServerPath);
                }
            }
        }

        #endregion

        /// <summary>
        /// Does nothing unless the user may view the blob. Local, HTTP, HTTP POST and WebDAV
        /// methods go through BlobItem.aspx, OpenUrl goes to the returned reference, and WOPI goes
        /// to the frame URL only when one is returned.
        /// </summary>
        private void OpenBlob()
		{
			try
			{
                GaltaNia.IGaltaNiaBlob pData = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sItemKey, DornenoApp, "BLOB") as GaltaNia.IGaltaNiaBlob;
				if (pData.Rights.MayView)
				{
					CommonWebDAV.OpenFileMethod m;
					string OpenFileRef = CommonShared.GetOpenFileRefForBlob(pData, out m);
					switch (m)
					{
						case CommonWebDAV.OpenFileMethod.OpenLocal:
						case CommonWebDAV.OpenFileMethod.OpenHttp:
						case CommonWebDAV.OpenFileMethod.OpenHttpPost:
						case CommonWebDAV.OpenFileMethod.OpenWebdav:
							Response.Redirect("BlobItem.aspx?I=" + m_sItemKey);
							break;
						case CommonWebDAV.OpenFileMethod.OpenUrl:
							Response.Redirect(OpenFileRef);
							break;
						case CommonWebDAV.OpenFileMethod.OpenWopi:
							using (WOPILink wopiLink = new WOPILink(pData.Application))
							{
                                string sFrameUrl = wopiLink.GetFrameUrl(pData, null, false);
								if (!string.IsNullOrEmpty(sFrameUrl))
									Response.Redirect(sFrameUrl);
							}
							break;
					}
				}
			}
            catch (System.Threading.ThreadAbortException)
            {
            }
			catch (System.Exception exx)
			{
				System.Diagnostics.Trace.WriteLine(exx);
			}
		}

        /// <summary>
        /// Returns script only for the "Answer" window, and an empty string for any other window or
        /// on error. The default-template event is added only for exclusive document books.
        /// </summary>
        public string ClientScriptBlock
        {
            get
            {
                string sScript = string.Empty;

                try
                {
                    if (string.Compare(m_sWindowName, "Answer", true) == 0)
                    {
                        sScript += "if (typeof DornenoEventSend == 'function')" + Environment.NewLine;
                        sScript += "DornenoEventSend(null, 'answerdefinition', 'ShowCopyAddressDataConfirm', " + DornenoGlobal.JSEncodeQuoted(MainEditForm.ItemKey) + ");" + Environment.NewLine;

                        if (MainEditForm.Item.Container.IsExclusiveDocumentBook)
                        {
                            sScript += "DornenoEventSend(null, 'answerdefinition', 'DefaultTemplateSelected', " + DornenoGlobal.JSEncodeQuoted(MainEditForm.ItemKey) + ");" + Environment.NewLine;
                        }
                    }
                }
                catch (System.Exception exx)
                {
                    System.Diagnostics.Trace.WriteLine(exx);
                }

                return sScript;
            }
        }

        public string UserLang
        {
            get
            {
                return DornenoGlobal.JSEncodeQuoted(DornenoApp.User.Language);
            }
        }

        public string WindowName
        {
            get
            {
                return DornenoGlobal.JSEncodeQuoted(m_sWindowName);
            }
        }
		
		/// <summary>
		/// Reading this can change state: with no edit action, an action-link instance whose
		/// ITEM_CREATED is null sets m_sEditAction to "NEW", and that value persists.
		/// </summary>
		public string EditAction
		{
			get 
            {
                if (string.IsNullOrEmpty(m_sEditAction) && (MainEditForm.DisplayItem is GaltaNia.IGaltaNiaActionLinkInstance) && MainEditForm.DisplayItem.ItemDataRow.IsNull("ITEM_CREATED"))
                    m_sEditAction = "NEW";
                return DornenoGlobal.JSEncodeQuoted(m_sEditAction); 
            }
		}

        public string UndoConfirmationMsgToDeleteItem
        {
            get
            {
                return DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("UNDOITEMCREATION_DELETEITEM_MESSAGE"));
            }
        }

        /// <summary>
        /// For join-now requests, the posted file description and selected template are kept in
        /// session under keys that end with the item key. The body's keydown, load and unload
        /// handlers are then set, and the title is built.
        /// </summary>
        protected void Page_PreRender(Object sender, EventArgs e)
        {
            try
            {
                if (m_bIsJoinNow)
                {
                    if (!string.IsNullOrEmpty(MainEditForm.ActiveTab) && Request.Params != null)
                    {
                        // Posted field names are matched by substring, so any control whose name
                        // contains the text counts, and only the first match and its first value
                        // are stored.
                        var descValueKeys = Request.Params.AllKeys.Where(s => !string.IsNullOrEmpty(s) && s.Contains("txtJoinNowFileDescription")).ToArray();
                        if (descValueKeys != null && descValueKeys.Length > 0 && !string.IsNullOrEmpty(descValueKeys[0]))
                        {
                                Session["JOINNOWFILEDESCRIPTIONVALUE_" + m_sItemKey] = Request.Params.GetValues(descValueKeys[0])[0];
                        }

                        var selectedTemplate = Request.Params.AllKeys.Where(s => !string.IsNullOrEmpty(s) && s.Contains("ddlTemplates$ddl")).FirstOrDefault();
                        if (!string.IsNullOrEmpty(selectedTemplate))
                        {
                            if (selectedTemplate != null && !string.IsNullOrWhiteSpace(selectedTemplate))
                            {
                                //set the selected value
                                Session["JOINNOWSELECTEDTEMPLATE_" + m_sItemKey] = Request.Params.GetValues(selectedTemplate)[0];
                            }
                        }
                    }

                    this.itembody.Attributes.Add("onkeydown", "cancelBack()");
                }
                else
                {
                    this.itembody.Attributes.Add("onkeydown", "return BookTableKeyDown(event)");
                }
                this.itembody.Attributes.Add("onload", "DornenoEventInitEditForm()");
                this.itembody.Attributes.Add("onunload", string.Empty);
                
                string pageTitle = string.Empty;
                if (MainEditForm.Item != null)
                {
                    pageTitle = DornenoApp.Item.FullBookName(MainEditForm.Item.ParentItem, MainEditForm.Item.ItemKey);
                }
                // In the tablet UI the title is the full book name plus the IT_SEQUENCE value.
                // Otherwise it is the long application title plus the book name, except for
                // "Decisions", which gets a fixed new-decision title.
                if (DornenoApp.User.CanViewTabletUI){
                    if (pageTitle.Length > 0 && MainEditForm.Item.ItemDataRow != null)
                    {
                        Page.Title = DornenoGlobal.HtmlEncode(pageTitle + " - " + DornenoGlobal.ConvertNullToInt32(MainEditForm.Item.ItemDataRow["IT_SEQUENCE"]));
                    }
                }
                else
                {
                    Common.AddCssStyleSheet(Page, "EditFormTabs.css");
                    string sPageTitle = DornenoApp.Config.AppTitleLong;
                    if (pageTitle.Length > 0)
                    {
                        if (string.Compare(pageTitle,"Decisions",true) == 0)
                        {
                             sPageTitle = DornenoApp.LoadString("EDITFORMBUTTON_NEW_SHORT") + " " + DornenoApp.LoadString("TITLE_DECISION");
                        }
                        else
                        {
                            sPageTitle = sPageTitle + " - " + pageTitle;
                        }
                    }
                    Page.Title = DornenoGlobal.HtmlEncode(sPageTitle);
                }
                //check the text size
                
                string sTextSize = DornenoApp.User.PreferredTextSize.ToString().ToLower();

                // The Chrome zoom stylesheet is added only when the preferred text size does not
                // end in "auto" and the request is not join-now.
                if (Dorneno.DornenoApp.Config.IsChrome && !m_bIsJoinNow)
                {
                    if (!sTextSize.EndsWith("auto"))
                        Common.AddLink(this.Page, "stylesheet", "text/css", null, "zoomchrome.css", null, null);
                }
                
            }
            catch (Exception ex) 
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// For example, the key "K1" gives "itemwindow_K1", and an empty key gives "itemwindow".
        /// </summary>
        private string GetItemWindowName()
		{
			return "itemwindow" + (m_sItemKey.Length > 0 ? "_" + m_sItemKey : string.Empty);
		}
	}

    public partial class DornenoPictureUpload : Dorneno.TorraDex.DornenoBasePage
    {
        /// <summary>
        /// The master page is chosen before base.OnPreInit, since Web Forms accepts a master page
        /// change only during PreInit.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.SetWaplMasterPage(this, typeof(Dorneno.TorraDex.DornenoPopupMaster));
            base.OnPreInit(e);
        }
        protected void Page_Init(object sender, EventArgs e)
        {
        }
    }

}
