/*
 * Exposes edit-form operations as an ASP.NET ASMX web service that client script can call. Most
 * web methods forward their arguments to a DornenoEditFormService, which is created on first use
 * for the calling user. The service call is usually wrapped so that exceptions are traced and a
 * default such as "FAILED" or an empty string is returned. Some methods first reject
 * unauthenticated callers. Some do their own work: clearing a cached relation entry in the ASP.NET
 * session after saves and links, building a print selection, computing blob tokens, finding the
 * first list item, handling Office add-in mail data, and polling an item's memo.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Specialized;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;
using System.Threading;
using Dorneno.SydaFen;
using Newtonsoft.Json;
using Dorneno.Office.AddIn.Model;
using Dorneno.Office.AddIn;


namespace Dorneno.TorraDex.EditFormControls
{
	/// <summary>
	/// ScriptService lets browser script call these web methods through the ASP.NET AJAX proxy, not
	/// only over SOAP.
	/// </summary>
	[WebService(Namespace = "http://www.dorneno.nl/webservices")]
	[System.Web.Script.Services.ScriptService]
	public class EditFormServices : SydaFenWebService
	{
		/// <summary>
		/// Holds the edit-form service for this instance; it stays null until the EFService
		/// property first creates it, and every later call reuses it.
		/// </summary>
		private DornenoEditFormService m_EFService = null;
		[WebMethod]
		public string WebSvcPostalCodeLookup(string sPostalCode, string sMailAddress)
		{
		  // There is no try/catch here, so any exception from the lookup reaches the caller as a
		  // SOAP fault instead of a default string.
		  return EFService.WebSvcPostalCodeLookup(sPostalCode, sMailAddress);
		}

		/// <summary>
		/// EnableSession is required because a successful save may call ResetCurrentRelSession,
		/// which reads and writes HttpContext.Current.Session.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string WebSvcValidateAndSaveEditFormData(string sEditFormAction, string sXmlItemData)
		{
			string sRet = string.Empty;

			try
			{
				sRet = EFService.WebSvcValidateAndSaveEditFormData(sEditFormAction, sXmlItemData);
				// The service signals that cached relation data is stale by putting the
				// RESETCURRENTRELSESSION marker into its result string; without that marker the
				// result is returned untouched.
				if (sRet.Length > 0 && sRet.IndexOf("RESETCURRENTRELSESSION") > 0)
				{
					//the result contains the MAINITEMKEY that was modified, so reset the current sessions!
					int index = sRet.IndexOf("MAINITEMKEY=");
					if (index >= 0)
					{
						// "MAINITEMKEY=" is 12 characters, so the key starts right after it. For a
						// result such as "...MAINITEMKEY=<32-char key>|...", Substring takes the
						// next 32 characters, and Split('|')[0] trims anything after a pipe if the
						// key is shorter.
						string sItemKey = sRet.Substring(index + 12, 32).Split('|')[0];
						ResetCurrentRelSession(sItemKey);
					}
				}
			}
			catch (Exception e)
			{
				// On failure the caller gets whatever sRet held: empty if the service threw, or
				// the service's own result if only the session reset failed.
				Trace.Write(e);
			}
			return sRet;
		}

		[WebMethod(EnableSession = true)]
		public string WebSvcValidateBulkFormData(string sBulkFormAction, string sXmlItemData)
		{
			string sRet = string.Empty;

			try
			{
				// Unlike the save method, a bulk validation never touches the session, even though
				// session state is enabled for it.
				sRet = EFService.WebSvcValidateBulkFormData(sBulkFormAction, sXmlItemData);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sRet;
		}

		/// <summary>
		/// Clears the cached relation entry in the ASP.NET session for the given item, so the next
		/// request rebuilds it; it is a no-op for an empty key or when no session exists.
		/// </summary>
		private void ResetCurrentRelSession(string sItemKey)
		{
			try
			{
				if (sItemKey.Length > 0 && HttpContext.Current.Session != null)
				{
					foreach (string key in HttpContext.Current.Session.Keys)
					{
						// A matching session key must contain both the CURRENTRELSESSIONKEY marker
						// and the item key itself.
						if (key.Length > 0 && key.IndexOf("CURRENTRELSESSIONKEY") > 0 && key.IndexOf(sItemKey) > 0)
						{
							HttpContext.Current.Session[key] = null;
							// Stopping at the first match means at most one session entry is
							// cleared per call, even if several keys would match.
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				// Errors here are traced and swallowed, so a failed reset never changes the result
				// string the caller already has.
				Trace.WriteLine(e);
			}
		}

		[WebMethod]
		public string WebSvcHandleLinkAction(string sSelectionItem, string sSourceItem, string sItemType, string sRelTypeKey, bool bIsParent, string sActiveTab)
		{
			// Any exception is traced, and callers see "FAILED".
			string sResultMessage = "FAILED";

			try
			{
				sResultMessage = EFService.WebSvcHandleLinkAction(sSelectionItem, sSourceItem, sItemType, sRelTypeKey, bIsParent, sActiveTab);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResultMessage;
		}

		[WebMethod]
		public string WebSvcHandleSymLinkAction(string sSourceItem, string sTargetItem, string sEditFormAction)
		{
			// The bare catch swallows any exception without tracing, so the caller only sees
			// "FAILED" and no log entry is written.
			string sResultMessage = "FAILED";

			try
			{
				sResultMessage = EFService.WebSvcHandleSymLinkAction(sSourceItem, sTargetItem, sEditFormAction);
			}
			catch { }

			return sResultMessage;
		}

		[WebMethod]
		public string WebSvcHandleLinkActionWithRole(string sSelectionItem, string sSourceItem, string sItemType, string sRelTypeKey, bool bIsParent, string sActiveTab, string sLinkRoleXML)
		{
			// This starts empty rather than "FAILED", so an exception in the link step reaches the
			// caller as an empty string.
			string linkActionResult = string.Empty;
			try
			{
				linkActionResult = EFService.WebSvcHandleLinkAction(sSelectionItem, sSourceItem, sItemType, sRelTypeKey, bIsParent, sActiveTab);
				// Roles are linked only after a link result that is non-empty and is not "FAILED"
				// in any letter case; a failed link skips WebSvcLinkRoles entirely.
				if (!string.IsNullOrEmpty(linkActionResult) && string.Compare(linkActionResult, "FAILED", true) != 0)
				{
					EFService.WebSvcLinkRoles(sLinkRoleXML);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return linkActionResult;
		}

		[WebMethod]
		public int WebSvcGetLinkedItemCount(string sSourceItemKey, string sRelItemType, string sRelTypeKey, bool bIsParent)
		{
			// No exception handling: a failure here surfaces to the caller as a SOAP fault, since
			// an int result has no "FAILED" value to fall back on.
			return EFService.WebSvcGetLinkedItemCount(sSourceItemKey, sRelItemType, sRelTypeKey, bIsParent);
		}

		[WebMethod]
		public string WebSvcHandleContactMailLinkAction(string sSelectionItem, string sSourceItem, string sItemType, string sRelTypeKey, bool bIsParent, string sActiveTab, string sAddressItemKey)
		{
			string sResultMessage = "FAILED";

			try
			{
				// Exceptions are swallowed by the bare catch below without tracing, leaving
				// "FAILED".
				sResultMessage = EFService.WebSvcHandleContactMailLinkAction(sSelectionItem, sSourceItem, sItemType, sRelTypeKey, bIsParent, sActiveTab, sAddressItemKey);
			}
			catch { }

			return sResultMessage;
		}

		[WebMethod]
		public string WebSvcHandleUnlinkAction(string sSelectionItem, string sSourceItem, string sItemType, string sRelTypeKey, bool bIsParent)
		{
			string sResultMessage = "FAILED";

			try
			{
				sResultMessage = EFService.WebSvcHandleUnlinkAction(sSelectionItem, sSourceItem, sItemType, sRelTypeKey, bIsParent);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResultMessage;
		}

		[WebMethod]
		public string WebSvcShowPaperclipForTab(string sMainItem, string sItemType, string sRelType, bool bIsParent)
		{
			string sResult = string.Empty;
			try
			{
				// An exception is swallowed silently and the caller receives an empty string, not
				// "FAILED".
				sResult = EFService.WebSvcShowPaperclipForTab(sMainItem, sItemType, sRelType, bIsParent);
			}
			catch { }
			return sResult;
		}

		/// <summary>
		/// Session state is enabled for this call, which lets the edit-form service see the current
		/// session while it deletes items.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string WebSvcDeleteItems(string sItemKeys, bool bUndoNewItem = false)
		{
			string sRet = "FAILED";

			try
			{
				sRet = EFService.WebSvcDeleteItems(sItemKeys, bUndoNewItem);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sRet;
		}

		[WebMethod]
		public string WebSvcCreateItem(string sParentKey, string sItemType)
		{
			string sKeyAndURLs = string.Empty;

			try
			{
				sKeyAndURLs = EFService.WebSvcCreateItem(sParentKey, sItemType);
				// An empty or null service result is turned into "FAILED|" followed by the
				// localized unexpected-error text, so callers can split on the pipe to show a
				// message.
				if (string.IsNullOrEmpty(sKeyAndURLs))
				{
					return "FAILED|" + DornenoApplication.LoadString("UNEXPECTED_ERROR");
				}
			}
			catch (Exception e)
			{
				// An exception, unlike an empty result, leaves the caller with an empty string and
				// no message.
				Trace.WriteLine(e);
			}
			return sKeyAndURLs;
		}

		/// <summary>
		/// The response is serialized as JSON for script callers, and session state is available to
		/// the service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		[System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
		public string WebSvcCreateJoinNowItem(string sJoinNowItemJSON)
		{
			string sCreatedUriKey = string.Empty;
			try
			{
				// An exception leaves an empty string as the result, which callers must treat as
				// failure.
				sCreatedUriKey = EFService.WebSvcCreateJoinNowItem(sJoinNowItemJSON);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sCreatedUriKey;
		}

		[WebMethod(EnableSession = true)]
		[System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
		public string WebSvcGetJoinNowAddressData()
		{
			// Exceptions are not caught and reach the JSON caller as a fault.
			return EFService.WebSvcGetJoinNowAddressData();
		}

        [WebMethod]
        public string WebSvcHandleCopyAction(string sCopyFrom, string sTargetBook, string sItemType)
        {
            string sCopyToKey = string.Empty;
            try
            {
                // The copy's key is returned on success; on an exception the caller gets an empty
                // string.
                sCopyToKey = EFService.WebSvcHandleCopyAction(sCopyFrom, sTargetBook, sItemType);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sCopyToKey;
        }

		[WebMethod]
		public string WebSvcHandleLinkWorkflowAction(string sItemKey, string sWorkflowKey)
		{
			string sResult = "FAILED";
			try
			{
				// The workflow, manual-workflow, standard-route and manual-activity link methods
				// below share one pattern: "FAILED" is the default, and any exception is traced
				// and leaves that default.
				sResult = EFService.WebSvcHandleLinkWorkflowAction(sItemKey, sWorkflowKey);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}

		[WebMethod]
		public string WebSvcHandleLinkManualWorkflowAction(string sItemKey)
		{
			string sResult = "FAILED";

			try
			{
				sResult = EFService.WebSvcHandleLinkManualWorkflowAction(sItemKey);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		[WebMethod]
		public string WebSvcHandleLinkStandardRouteAction(string sItemKey, string sStdRouteKey)
		{
			string sResult = "FAILED";

			try
			{
				sResult = EFService.WebSvcHandleLinkStandardRouteAction(sItemKey, sStdRouteKey);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sResult;
		}

		[WebMethod]
		public string WebSvcHandleLinkManualActivityAction(string sItemKey)
		{
			string sResult = "FAILED";

			try
			{
				sResult = EFService.WebSvcHandleLinkManualActivityAction(sItemKey);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		[WebMethod]
		public string WebSvcValidateAndSaveMemoField(string sItemKey, string sMemoValue)
		{
			string sResult = "FAILED";

			try
			{
				// Memo validation and saving happen entirely in the edit-form service; this
				// wrapper only adds the "FAILED" fallback.
				sResult = EFService.WebSvcValidateAndSaveMemoField(sItemKey, sMemoValue);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		[WebMethod]
		public string WebSvcValidateAndSaveChapters(string sXmlData)
		{
			string sResult = "FAILED";

			try
			{
				sResult = EFService.WebSvcValidateAndSaveChapters(sXmlData);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sResult;
		}

		[WebMethod]
		public string WebSvcCheckOutDMDDocumentInEditMode(string sDMDItemKey, bool bCheckOut)
		{
			string sResult = "FAILED";

			try
			{
				// bCheckOut is passed through unchanged; the service decides between checking out
				// and releasing.
				sResult = EFService.WebSvcCheckOutDMDDocumentInEditMode(sDMDItemKey, bCheckOut);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sResult;
		}

		[WebMethod]
		public string WebSvcHandleCreateLetterAction(string sDocumentKey)
		{
			// The current HttpContext is handed to the service, and no try/catch is used, so
			// failures surface as SOAP faults.
			return EFService.WebSvcHandleCreateLetterAction(sDocumentKey, Context);
		}

		[WebMethod]
		public string WebSvcHandleLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, bool bUseVersionManagement)
		{
			// Like the create-letter call, this one and the next forward the request context and
			// do not catch exceptions.
			return EFService.WebSvcHandleLinkTemplateAction(sDocumentKey, sTemplateKey, sDescription, bUseVersionManagement, Context);
		}

		[WebMethod]
		public string WebSvcLinkContentTemplateToItem(string sDocumentKey, string sTemplateKey, string sDescription, bool bUseVersionManagement)
		{
			return EFService.WebSvcLinkContentTemplateToItem(sDocumentKey, sTemplateKey, sDescription, bUseVersionManagement, Context);
		}
		

		//sDocumentKey is itemkey van het item v/h document dat je wilt toevoegen
		//sTemplateKey is itemkey van het templateitem
		[WebMethod]
		public string WebSvcLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, int iUseVersionManagement)
		{
			// The integer form of the version-management flag is forwarded as is to the service
			// overload that takes it.
			string sResultMessage = "FAILED";

			try
			{
				// Both keys are required; a null or empty document or template key returns
				// "FAILED" without calling the service.
				if (sDocumentKey == null || sDocumentKey.Length == 0)
				{
					return sResultMessage;
				}
	    
				if (sTemplateKey == null || sTemplateKey.Length == 0)
				{
					return sResultMessage;
				}

				sResultMessage = EFService.WebSvcLinkTemplateAction(sDocumentKey, sTemplateKey, sDescription, iUseVersionManagement, Context);
			}//try
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sResultMessage;
		}

		[WebMethod]
		public string WebSvcHandleMergeLabel(string sItemKey, string sTemplateKey)
		{
			string sResultMessageTag = "FAILED";
			try
			{
				// The same two guards apply here: the service is only reached when both keys are
				// non-empty.
				if (sItemKey == null || sItemKey.Length == 0)
				{
					return sResultMessageTag;
				}
	    
				if (sTemplateKey == null || sTemplateKey.Length == 0)
				{
					return sResultMessageTag;
				}

				sResultMessageTag = EFService.WebSvcHandleMergeLabel(sItemKey, sTemplateKey, Context);
			}//try
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResultMessageTag;
		}

		[WebMethod]
		public string WebSvcHandleCheckInOut(string sItemKey, string sCheckInOut)
		{
			string sResult = "FAILED";

			try
			{
				// sCheckInOut is a text value passed through unchanged; its allowed values are
				// decided by the service.
				sResult = EFService.WebSvcHandleCheckInOut(sItemKey, sCheckInOut);
			}//try
			catch(Exception e)
			{
				Trace.Write(e);
			}
			return sResult;
		}//WebSvcHandleCheckInOut

		[WebMethod]
		public string WebSvcHandleActivities(string sActKeys, string sUserName)
		{
			string sResult = "FAILED";

			try
			{
				// sActKeys and sUserName are forwarded unchecked, so validation of the key list is
				// left to the service.
				sResult = EFService.WebSvcHandleActivities(sActKeys, sUserName);
			}//try
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}

		[WebMethod]
		public string WebSvcHandleActivitiesFromAnswer(string sActKeys, string sNewItemKey, string sUserName)
		{
			string sResult = "FAILED";

			try
			{
				// Same as WebSvcHandleActivities, but also passes the key of the newly created
				// item.
				sResult = EFService.WebSvcHandleActivitiesFromAnswer(sActKeys, sNewItemKey, sUserName);
			}//try
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}

		//sMainItemKey --> itemkey waar je informatie van wilt hebben
		//sKeyToLink --> itemkey die iets toegevoegd moet worden bij de link relatie
		//bLink --> of het een link of een unlink actie wordt
		//sRelTypeKey --> relatie type

		[WebMethod]
		public string WebSvcLinkUnlinkItemByKeys(string sMainItemKey, string sKeyToLink, string sRelTypeKey, bool bLink, string sItemRelExtra)
		{
			string sResult = "FAILED";

			try
			{
				// Both the main key and the key to link are required; sRelTypeKey and
				// sItemRelExtra may be empty and are passed through.
				if (string.IsNullOrEmpty(sMainItemKey))
				{
					return sResult;	
				}
				if (string.IsNullOrEmpty(sKeyToLink))
				{
					return sResult;
				}
				sResult = EFService.WebSvcLinkUnlinkItemByKeys(sMainItemKey, sKeyToLink, sRelTypeKey, bLink, sItemRelExtra);
			} //try
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}//WebSvcLinkUnlinkItemByKeys

		[WebMethod]
		public string WebSvcPrintItem(string sItemKey)
		{
			string sFinalResult = string.Empty;

			try
			{
				// The service's print result is returned as is; an exception yields an empty
				// string.
				sFinalResult = EFService.WebSvcPrintItem(sItemKey);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sFinalResult;
		}

		/// <summary>
		/// Session state is enabled because a successful link clears the linked item's cached
		/// relation entry.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string WebSvcLinkNewItemByKey(string sItemKeyToLink, string sContainerKey, string sRelTypeKey, bool bLinkAsParent, string sWfLinkInstanceKey)
		{
			string sResult = "FAILED";

			try
			{
				sResult = EFService.WebSvcLinkNewItemByKey(sItemKeyToLink, sContainerKey, sRelTypeKey, bLinkAsParent, sWfLinkInstanceKey);
				// The comparison ignores case, so any result other than "failed" in some casing
				// counts as success and triggers the session reset.
				if (string.Compare(sResult, "FAILED", true) != 0)
				{
					ResetCurrentRelSession(sItemKeyToLink);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		[WebMethod]
		public string WebSvcHierarchySelectorOnChange(string sClientPrefix, string sParentKey, string sParentObjectId)
		{
			string sResult = "FAILED";

			try
			{
				// The client prefix and parent object id are forwarded so the service can build
				// its response for the matching hierarchy control.
				sResult = EFService.WebSvcHierarchySelectorOnChange(sClientPrefix, sParentKey, sParentObjectId);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}
	
		[WebMethod]
		public string WebSvcCalculateFormula(string sItemKey, string sTargetField, string sFormula, string sPendingChanges)
		{
			string sResult = "FAILED";

			try
			{
				// Item key, target field and formula are all required; sPendingChanges may be
				// empty and is passed through.
				if (string.IsNullOrEmpty(sItemKey) || string.IsNullOrEmpty(sTargetField) || string.IsNullOrEmpty(sFormula))
				{
					return sResult;
				}
				sResult = EFService.WebSvcCalculateFormula(sItemKey, sTargetField, sFormula, sPendingChanges);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		[WebMethod]
		public string WebSvcLinkNewContact(string sMainItemKey, string sMainItemType, string sAddressKey, string sRelTypeKey, bool bFormButtonClicked)
		{
			string sResult = "FAILED";

			try
			{
				// Each of the three required values is checked in turn, and the first empty one
				// ends the call with "FAILED".
				if (string.IsNullOrEmpty(sMainItemKey))
				{
					return sResult;
				}
				if (string.IsNullOrEmpty(sMainItemType))
				{
					return sResult;
				}
				if (string.IsNullOrEmpty(sAddressKey))
				{
					return sResult;
				}
				sResult = EFService.WebSvcLinkNewContact(sMainItemKey, sMainItemType, sAddressKey, sRelTypeKey, bFormButtonClicked);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		[WebMethod]
		public string WebSvcLinkNewStandardTab(string sMainItemKey)
		{
			string sResult = "FAILED";

			try
			{
				// An empty main key returns "FAILED"; a service exception is swallowed silently by
				// the bare catch below.
				if (string.IsNullOrEmpty(sMainItemKey))
				{
					return sResult;
				}
				sResult = EFService.WebSvcLinkNewStandardTab(sMainItemKey);
			}
			catch { }

			return sResult;
		}

		[WebMethod]
		public void WebSvcClearFramesContext()
		{
			// This method does not use EFService; it goes straight to the static
			// ItemFramesContext.
			ItemFramesContext.ClearFramesContext();
		}


		[WebMethod]
		public string WebSvcDeleteTableSubLevel(string sTableKey, int iTableLevel)
		{
			// The following forwarding methods have no try/catch, so service exceptions reach the
			// caller as faults.
			return EFService.WebSvcDeleteTableSubLevel(sTableKey, iTableLevel);
		}

		[WebMethod]
		public string WebSvcLinkMultipleHandlers(string sSelectionItemKey, string sSourceItemKey, string sSourceItemType, string sMainItemKey)
		{
			return EFService.WebSvcLinkMultipleHandlers(sSelectionItemKey, sSourceItemKey, sSourceItemType, sMainItemKey);
		}//WebSvcLinkMultipleHandlers

		/// <summary>
		/// Creates the edit-form service on first access and then returns the same instance, so all
		/// web methods in one service instance share it.
		/// </summary>
		private DornenoEditFormService EFService
		{
			get
			{
				if (m_EFService == null)
				{
					// The service is bound to this.User as it is at first access, which is the
					// identity of the current request.
					m_EFService = new DornenoEditFormService(this.User);
				}
				return m_EFService;
			}
		}

		[WebMethod]
		public string WebSvcHandleLinkPDFFormAction(string sItemKey, string sTemplateKey)
		{
			// The request context is passed along so the service can work with the current HTTP
			// request.
			return EFService.WebSvcHandleLinkPDFFormAction(sItemKey, sTemplateKey, Context);
		}

		[WebMethod]
		public bool WebSvcLinkFolderTabs(string sXmlLinkData)
		{
			return EFService.WebSvcLinkFolderTabs(sXmlLinkData);

		}//WebSvcLinkFolderTabs

		[WebMethod]
		public string WebSvcBrowseScan(string sIndex, string sCurrentScanPage, string sMemo)
		{
			// Without a current scan page there is nothing to browse, so the service is not called
			// and an empty string is returned.
			if (string.IsNullOrEmpty(sCurrentScanPage))
			{
				return string.Empty;
			}

			string sRet = string.Empty;
			try
			{
				sRet = EFService.WebSvcBrowseScan(sIndex, sCurrentScanPage, sMemo);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sRet;
		}//WebSvcBrowseScan

		[WebMethod]
		public string WebSvcCreatePrintSelectionItem(string sItemKeys, string sItemType)
		{
			// Unauthenticated callers get an empty string, while later failures return "FAILED",
			// so callers can tell the two cases apart.
			if (!this.User.Identity.IsAuthenticated)
			{
				return string.Empty;
			}

			string sSelectionItemKey = "FAILED";
			GaltaNiaSelection SelectionItem = null;

			try
			{
				// A null sItemKeys or sItemType throws here, which the catch below turns into
				// "FAILED".
				if (sItemKeys.Length > 0 && sItemType.Length > 0)
				{
					// The keys arrive pipe-separated: "k1|k2|k3" yields three entries, each added
					// to the new selection in order.
					string[] sArray = sItemKeys.Split('|');

					if (sArray != null && sArray.Length > 0)
					{
						SelectionItem = new GaltaNiaSelection();
						SelectionItem.Application = DornenoApplication;
						// StartSelection must run before AddToSelection; it returns the key of the
						// new selection, which becomes the start of the result.
						sSelectionItemKey = SelectionItem.StartSelection(sItemType);


						foreach (string sKey in sArray)
						{
							SelectionItem.AddToSelection(sKey);
						}

						// The access token is appended after a pipe, so the caller receives
						// "selectionKey|token" and must split it.
						sSelectionItemKey += "|" + Dorneno.TorraDex.Common.GetAccessToken(HttpContext.Current, sSelectionItemKey);						
					}//if
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sSelectionItemKey;
		}//WebSvcCreatePrintSelectionItem

		[WebMethod]
		public string WebSvcLinkScan(string sMainItemKey)
		{
			return EFService.WebSvcLinkScan(sMainItemKey);
		}//WebSvcLinkScan

		[WebMethod]
		public string WebSvcPreventDuplicateAddress(string sDuplicateAddressKey, string sExistingAddressKey, string sMainItemKey, string sAddressRoleKey)
		{
			string sResult = string.Empty;

			try
			{
				sResult = EFService.WebSvcPreventDuplicateAddress(sDuplicateAddressKey,sExistingAddressKey, sMainItemKey, sAddressRoleKey);
				// On success the result is returned from inside the try; the later return only
				// runs after an exception, with sResult still empty.
				return sResult;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sResult;
		}//WebSvcPreventDuplicateAddress

		[WebMethod]
		public string WebSvcDeleteScanPage(string sCurrentScanPage)
		{
			// An empty page reference returns an empty string without reaching the service.
			if (string.IsNullOrEmpty(sCurrentScanPage))
			{
				return string.Empty;
			}

			string sRet = string.Empty;

			try
			{
				sRet = EFService.WebSvcDeleteScanPage(sCurrentScanPage);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sRet;
		}//WebSvcDeleteScanPage

		[WebMethod]
		public string WebSvcDoOcrScan(string sScanItemKey)
		{
			string sRet = "FAILED";

			try
			{
				// An empty scan item key skips the OCR call and returns "FAILED".
				if (!string.IsNullOrEmpty(sScanItemKey))
				{
					sRet = EFService.WebSvcDoOcrScan(sScanItemKey);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sRet;
		}//WebSvcDoOcrScan

		[WebMethod]
		public string WebSvcArchive(string sItemKey, bool bArchive, bool bCanArchiveLinkedDocuments)
		{
			string sRet = string.Empty;
			try
			{
				// An empty item key skips the archive call and returns an empty string.
				if (!string.IsNullOrEmpty(sItemKey))
				{
					sRet = EFService.WebSvcArchive(sItemKey, bArchive, bCanArchiveLinkedDocuments);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sRet;
		}

		[WebMethod]
		public void WebSvcUpdateButtonMru(string sXmlButtonId)
		{
			// An empty button id is ignored; otherwise the service updates the button's
			// most-recently-used data, with no exception handling.
			if (string.IsNullOrEmpty(sXmlButtonId))
			{
				return;
			}
			EFService.WebSvcUpdateButtonMru(sXmlButtonId);
		}//WebSvcUpdateButtonMru

		//Update the item with the form data
		[WebMethod]
		public string WebSvcUpdateItemDataFromEditForm(string sXmlData)
		{
			return EFService.WebSvcUpdateItemDataFromEditForm(sXmlData);
		}

		[WebMethod]
		public string WebSvcHandleMoveAction(string sMoveItemKey, string sTargetBook, string sItemType)
		{
			string sResult = "FAILED";

			try
			{
				// The move follows the copy method's shape, but a failure returns "FAILED" instead
				// of an empty string.
				sResult = EFService.WebSvcHandleMoveAction(sMoveItemKey, sTargetBook, sItemType);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		/// <summary>
		/// WebMethod(true) sets EnableSession, which these navigation methods need for the
		/// session-stored navigation data used by the service.
		/// </summary>
		[WebMethod(true)]
		public string WebSvcNextItemKey(string sParentPageUrl, string sItemKey, string sItemType, string sRelType, bool bIsChild)
		{
			return this.EFService.WebSvcNextItemKey(sParentPageUrl, sItemKey, sItemType, sRelType, bIsChild);
		}

		[WebMethod(true)]
		public string WebSvcPrevItemKey(string sParentPageUrl, string sItemKey, string sItemType, string sRelType, bool bIsChild)
		{
			return this.EFService.WebSvcPrevItemKey(sParentPageUrl, sItemKey, sItemType, sRelType, bIsChild);
		}

		[WebMethod(true)]
		public string WebSvcFirstListItemKey(string sParentPageUrl, string sItemKey, string sItemType, string sRelType, bool bIsChild)
		{
			// Callers compare against this exact text to learn that no first item could be found.
			const string strNotFound = "NOTFOUND"; //Value which indicates that first item key is not found

			string[] parentPageUrlItems;
			string searchSessionKey;
			DornenoBookTable bookTable;

			try
			{
				// The navigation session key is pipe-separated; its first part names the list page
				// and its second part is the book key.
				searchSessionKey = this.EFService.GetNavigationSessionKey(sParentPageUrl, sItemType, sRelType, bIsChild);
				parentPageUrlItems = searchSessionKey.Split('|');

				// Fewer than five parts, a page other than listbody.aspx, an empty book key or an
				// empty item type all fall through to NOTFOUND.
				if (parentPageUrlItems.Length >= 5)
				{
					//Old url format is "listbody.aspx|BookKey|ItemType|"
					if (parentPageUrlItems[0] == "listbody.aspx" && parentPageUrlItems[1].Length > 0 && sItemType.Length > 0)
					{
						bookTable = new DornenoBookTable();
						bookTable.BookKey = parentPageUrlItems[1];
						bookTable.ItemType = sItemType;
						// This rebuilds the "listbody.aspx|BookKey|ItemType|" key from the
						// existing comment, so the book table reads the key list stored for that
						// list.
						bookTable.ItemKeysSessionKey = "listbody.aspx" + "|" + parentPageUrlItems[1] + "|" + sItemType + "|";
						// Only the first item of page 1 is looked up, which gives the first item
						// of the whole list.
						sItemKey = bookTable.GetFirstItemKeyOnPage(1);
						if (sItemKey != null && sItemKey.Length > 0)
						{
							// NavigateFromItem is given offset 0, so the result points at the
							// found item itself rather than at a neighbour.
							return this.EFService.NavigateFromItem(sItemKey, searchSessionKey, 0);
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return strNotFound;
		}

		[WebMethod]
		public string WebSvcCalculateBlobToken(string sBlob, bool bLimitedUse)
		{
			// Unauthenticated callers get an empty string instead of a token.
			if (!this.User.Identity.IsAuthenticated)
			{
				return string.Empty;
			}
			// Only the part before the first pipe is used as the blob reference: "blobkey|extra"
			// becomes "blobkey". The token is tied to the caller's user name.
			return CommonWebDAV.CalculateBlobToken(sBlob.Split('|')[0], User.Identity.Name, bLimitedUse, false, false);
		}//WebSvcCalculateBlobToken

		[WebMethod]
		public string WebSvcUnlockFiles(string sItemKeys)
		{
			string sRet = "FAILED";
			try
			{
				sRet = EFService.WebSvcUnlockFiles(sItemKeys);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sRet;
		}//WebSvcUnlockFiles

		[WebMethod]
		public bool WebSvcHandleResumeAction(string sWFLinkInstanceKey)
		{
			// This method and the workflow methods below return false or an empty string for
			// unauthenticated callers, and otherwise forward without catching exceptions.
			if (!this.User.Identity.IsAuthenticated)
			{
				return false;
			}
			return EFService.WebSvcHandleResumeAction(sWFLinkInstanceKey);
		}//WebSvcHandleResumeAction

		[WebMethod]
		public string WebSvcHandleActivity(string sWFLinkInstanceKey)
		{
			if (!this.User.Identity.IsAuthenticated)
			{
				return string.Empty;
			}			
			return EFService.WebSvcHandleActivity(sWFLinkInstanceKey);
		}//WebSvcHandleActivity

		[WebMethod]
		public bool WebSvcHandleCancelPendingItem(string sWFLinkInstanceKey)
		{
			if (!this.User.Identity.IsAuthenticated)
			{
				return false;
			}			
			return EFService.WebSvcHandleCancelPendingItem(sWFLinkInstanceKey);
		}//WebSvcHandleCancelPendingItem

		[WebMethod]
		public bool WebSvcResumePendingItem(string sWFLinkInstanceKey)
		{
			if (!this.User.Identity.IsAuthenticated)
			{
				return false;
			}
			return EFService.WebSvcResumePendingItem(sWFLinkInstanceKey);
		}//WebSvcResumePendingItem

		[WebMethod]
		public string WebSvcExtendCase(string sMainItemKey)
		{
			if (!this.User.Identity.IsAuthenticated)
			{
				return string.Empty;
			}
			return EFService.WebSvcExtendCase(sMainItemKey);
		}//WebSvcExtendCase

		[WebMethod]
		public string WebSvcLinkNewDocumentByKey(string sItemKeyToLink, string sContainerKey, string sRelTypeKey, bool bLinkAsParent, string sWFLinkInstanceKey)
		{
			// The unauthenticated case returns an empty string, while a service exception returns
			// "FAILED".
			if (!this.User.Identity.IsAuthenticated)
			{
				return string.Empty;
			}
			
			string sResult = "FAILED";
			try
			{
				// This uses the same service call as WebSvcLinkNewItemByKey, but session state is
				// not enabled here and no cached relation entry is cleared afterwards.
				sResult = EFService.WebSvcLinkNewItemByKey(sItemKeyToLink, sContainerKey, sRelTypeKey, bLinkAsParent, sWFLinkInstanceKey);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}//WebSvcLinkNewDocumentByKey

		[WebMethod]
		public string WebSvcCheckLinkedItems(string sSelectData)
		{
			if (!this.User.Identity.IsAuthenticated)
			{
				return string.Empty;
			}
			return EFService.WebSvcCheckLinkedItems(sSelectData);
		}//WebSvcCheckLinkedItems

		[WebMethod]
		public string WebSvcShowFileItemMetaData(string sItemKey)
		{
			return this.EFService.WebSvcShowFileItemMetaData(sItemKey);
		}

		[WebMethod]
		public void WebSvcHandleListRowInput(string sInputDataXml)
		{
			EFService.WebSvcHandleListRowInput(sInputDataXml);
		}//WebSvcHandleListRowInput

		[WebMethod]
		public string WebSvcSaveItemNotes(string sXmlItemData)
		{
			return EFService.WebSvcSaveItemNotes(sXmlItemData);
		}//WebSvcSaveItemNotes

		[WebMethod]
		public void WebSvcUpdateActiveHandlerPanelState(bool bCollapsed)
		{
			EFService.WebSvcUpdateActiveHandlerPanelState(bCollapsed);
		}//WebSvcUpdateActiveHandlerPanelState

		[WebMethod]
		public string WebSvcGetUpdatedChecklist(string sWFLinkInstanceKey)
		{
			return EFService.WebSvcGetUpdatedChecklist(sWFLinkInstanceKey);
		}

		[WebMethod]
		public string WebSvcResumeLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, int iUseVersionManagement, string sBlobItemKey)
		{
			// This calls the template overload that also takes a blob item key, and it skips the
			// empty-key guards that WebSvcLinkTemplateAction applies.
			return EFService.WebSvcLinkTemplateAction(sDocumentKey, sTemplateKey, sDescription, iUseVersionManagement, sBlobItemKey, Context);
		}

		[WebMethod]
		public bool WebSvcToggleItemDocumentBrowseMode()
		{
			bool bRet = false;
			try
			{
				// Unauthenticated callers, and any exception, leave the result at false.
				if (this.User.Identity.IsAuthenticated)
				{
					Dorneno.DornenoApp.App DornenoApp = DornenoApplication;
					// The flag is flipped and the new value is returned; for example, true becomes
					// false and the method returns false.
					DornenoApp.User.ItemDocumentBrowseMode = !DornenoApp.User.ItemDocumentBrowseMode;
					bRet = DornenoApp.User.ItemDocumentBrowseMode;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return bRet;
		}

		[WebMethod]
		public string WebSvcLinkFilestoDMDAndCheckOut(string sItemKey, string sFiles)
		{
			string sResult = "FAILED";
			// The authentication check sits outside the try, so an unauthenticated caller gets
			// "FAILED" and nothing is traced.
			if (!this.User.Identity.IsAuthenticated)
			{
				return sResult;
			}
			try
			{
				sResult = EFService.WebSvcLinkFilestoDMDAndCheckOut(sItemKey, sFiles);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}//WebSvcLinkFilestoDMDAndCheckOut

		[WebMethod]
    public string WebSvcUnLinkDMDFilesandCheckIn(string sMainItemKey, string sBlobItemKey)
    {
      string sResult = "FAILED";
      if (!this.User.Identity.IsAuthenticated)
      {
        return sResult;
      }
      try
      {
        sResult = EFService.WebSvcUnLinkDMDFilesandCheckIn(sMainItemKey,sBlobItemKey);
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }
      return sResult;
    }//WebSvcUnLinkDMDFilesandCheckIn

		[WebMethod]
		public string WebSvcChangeFileConfidentiality(string sTableValueItemKey, string sFileKey, string sDocumentItemKey)
		{
			string sResult = "FAILED";
			if (!this.User.Identity.IsAuthenticated)
			{
				return sResult;
			}
			try
			{
				sResult = EFService.WebSvcChangeFileConfidentiality(sTableValueItemKey, sFileKey,sDocumentItemKey);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}//WebSvcChangeFileConfidentiality

		[WebMethod]
		public string WebSvcHandleDecisionMakingConcept(string sPendingItemKey, bool bHandleMainItem, string sConceptActivityKey)
		{
			string sResult = "FAILED";

			try
			{
				// Here the authentication check is inside the try, but the effect is the same:
				// unauthenticated callers get "FAILED".
				if (!this.User.Identity.IsAuthenticated)
				{
					return sResult;
				}
				sResult = EFService.WebSvcHandleDecisionMakingConcept(sPendingItemKey, bHandleMainItem, sConceptActivityKey);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sResult;
		}//WebSvcHandleDecisionMakingConcept

		[WebMethod]
		public string WebSvcGetEmailMetaData(string sMessageId)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					// The using block disposes the configuration object even when
					// WaitForEmailMetaData throws; the exception is then traced and an empty
					// string is returned.
					using (Config officeAddinConfig = new Config(DornenoApplication))
					{
						return officeAddinConfig.WaitForEmailMetaData(sMessageId, 5, 24);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return string.Empty;
		}

		[WebMethod]
		public bool WebSvcUploadOfficeEmail(string sMessageId, string sEventDataJSON)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					// The file processor is disposed after saving; the method returns false for
					// unauthenticated callers or on any exception.
					using (FileProcessor fProcessor = new FileProcessor(DornenoApplication))
					{
						return fProcessor.SaveEmail(sMessageId, sEventDataJSON);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
            }
			return false;
		}//WebSvcUploadOfficeEmail

		[WebMethod]
		public bool WebSvcSendEWSMailRequest(string sMailRequestJSON)
		{
		   try
		   {
			  if (User.Identity.IsAuthenticated)
			  {
				 // Malformed JSON or a null request makes the deserialization or the Id check
				 // throw, which the catch turns into false.
				 MailRequest mailRequest = JsonConvert.DeserializeObject<MailRequest>(sMailRequestJSON);
				 if (!string.IsNullOrEmpty(mailRequest.Id))
				 {
					 // The background process receives the original JSON text, not the
					 // deserialized object.
					 DornenoGlobal.StartBackgroundProcess("MailRequest", sMailRequestJSON, DornenoApplication);
				 }

				 // An authenticated request returns true even when the Id is empty and no
				 // background process was started.
				 return true;
			  }
		   }
		   catch (Exception e)
		   {
			  Trace.Write(e);
		   }

		   return false;
		}

		[WebMethod]
		public string WebSvcAllowAttachBlobs(string sMailRequestJSON)
		{
			try
			{
				if (User.Identity.IsAuthenticated)
				{
                    // Unauthenticated callers and failures both return an empty string.
                    using (FileProcessor fp = new FileProcessor(DornenoApplication))
					{
						return fp.AllowAttachBlobs(sMailRequestJSON);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return string.Empty;
		}

		[WebMethod]
		public string WebSvcSaveAddInUserData(string sJsonName, string sJsonData)
		{
			try
			{
				if (User.Identity.IsAuthenticated)
				{
					// The save and load methods below share this pattern: an authenticated caller
					// gets the result of the add-in configuration, and anyone else gets an empty
					// string.
					using (Dorneno.Office.AddIn.Config o = new Dorneno.Office.AddIn.Config(DornenoApplication))
					{
						return o.SaveAddInUserData(sJsonName, sJsonData);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return string.Empty;
		}

		[WebMethod]
		public string WebSvcLoadAddInUserData(string sJsonName, string sAddInUserDataKey)
		{
			try
			{
				if (User.Identity.IsAuthenticated)
				{
					using (Dorneno.Office.AddIn.Config o = new Dorneno.Office.AddIn.Config(DornenoApplication))
					{
						return o.LoadAddInUserData(sJsonName, sAddInUserDataKey);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return string.Empty;
		}

		[WebMethod]
		public void WebSvcSetMailRequestNewItemKey(string sMailRequestJSON, string sItemKey)
		{
			try
			{
				if (User.Identity.IsAuthenticated)
				{
					// The JSON is deserialized before the configuration object is created, so
					// malformed JSON fails before any item key is stored.
					MailRequest mailRequest = JsonConvert.DeserializeObject<MailRequest>(sMailRequestJSON);

					using (Dorneno.Office.AddIn.Config o = new Dorneno.Office.AddIn.Config(DornenoApplication))
					{
						o.SetMailRequestJoinItemKey(mailRequest, sItemKey);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
				// Unlike the other handlers, this one rethrows after tracing, so the caller
				// receives a fault instead of silent success.
				throw;
			}
		}

		[WebMethod]
		public string WebSvcGetCurrentItemTimestamp()
		{
			// Each guard returns null, not an empty string: for an unauthenticated caller, for a
			// missing referrer, or for a referrer without a query string.
			if (!User.Identity.IsAuthenticated)										return null;
			if (HttpContext.Current.Request.UrlReferrer == null)					return null;
			if (string.IsNullOrEmpty(HttpContext.Current.Request.UrlReferrer.Query))	return null;

			// Substring(1) drops the leading '?' before parsing; a referrer query of "?I=123&x=1"
			// gives nvc["I"] = "123", the key whose timestamp is returned.
			NameValueCollection nvc = HttpUtility.ParseQueryString(HttpContext.Current.Request.UrlReferrer.Query.Substring(1));
			return DornenoApplication.Item.GetItemTimeStamp(nvc["I"]);
		}

		[WebMethod]
		public bool WebSvcWaitForInfo(string sItemKey, int iWaitSeconds, string sInfoKind)
		{
			if (!this.User.Identity.IsAuthenticated)
			{
				return false;
			}
            if (string.IsNullOrEmpty(sItemKey))
            {
                return false;
            }
			// The key is resolved to an item object, and a workflow link instance is replaced by
			// its main item, so the memo is read from the item that carries the information.
			IGaltaNia galtania = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApplication);
			if (galtania is IGaltaNiaWFLinkInstance)
			{
				galtania = ((IGaltaNiaWFLinkInstance)galtania).MainItem;
			}

			// The do-while checks at least once even when iWaitSeconds is zero or negative. With
			// iWaitSeconds = 3, it checks up to three times, one second apart, before returning
			// false.
			do
			{
				string sTimestamp = galtania.Application.Item.GetItemTimeStamp(galtania.ItemKey);
				// The timestamp is read fresh on each pass, so the memo is fetched for the item's
				// current state rather than a stale one.
				string sMemo = galtania.Application.Item.GetMemoDataFromXml(galtania.ItemKey, DornenoApp.Item.MemoNode.gseMemoExtra, sTimestamp);

				// Success means the memo contains an element whose name starts with sInfoKind
				// followed by "INFO"; for sInfoKind "X" the code looks for "<XINFO".
				if ((!string.IsNullOrEmpty(sMemo)) && (sMemo.IndexOf("<" + sInfoKind + "INFO") >= 0))
				{
					return true;
				}
				Thread.Sleep(1000);
				iWaitSeconds--;
			} while (iWaitSeconds > 0);
			return false;
		}

		[WebMethod]
		public string WebSvcStartCollaboration(string sMainItemKey)
		{
			string sResult = "FAILED";

			try
			{
				// Collaboration starts only for an authenticated user with a non-empty main key
				// whose user record allows collaboration; otherwise plain "FAILED" is returned.
				if (User.Identity.IsAuthenticated && !string.IsNullOrEmpty(sMainItemKey) && DornenoApplication.User.MayCollaborateOnItems)
				{
					// SecurityElement.Escape encodes quotes, ampersands and angle brackets in the
					// key, so the key cannot break out of the VALUE attribute of the parameter
					// XML.
					string sParameters = "<PARAMETERS><PARAMETER KEY='MainItemKey' VALUE='" + System.Security.SecurityElement.Escape(sMainItemKey) + "'/><PARAMETER KEY='Type' VALUE='SESSIONINIT'/></PARAMETERS>";
					DornenoGlobal.StartBackgroundProcess("Collaboration", sParameters, DornenoApplication);
					sResult = "OK";
				}
			}
			catch (Exception e)
			{
				// On an exception the caller receives "FAILED|" followed by the localized
				// collaboration error text, unlike the plain "FAILED" of a refused request.
				sResult += "|" + DornenoApplication.LoadString("COLLABORATIONINITSESSION_ERROR");
				Trace.WriteLine(e);
			}
			return sResult;
		}
	}
}
