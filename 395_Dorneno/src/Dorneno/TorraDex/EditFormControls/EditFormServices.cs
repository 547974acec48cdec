/*
 * Exposes the edit form operations as script-callable web methods for the browser. Each method
 * forwards its arguments to one DornenoEditFormService, created on first use from the request's
 * user and kept for the life of this service instance. Most methods trace any exception and return
 * a fallback, usually "FAILED" and in a few cases an empty string, instead of raising a fault.
 * Some reject empty keys before reaching the service. WebSvcPostalCodeLookup and the two letter
 * and template handlers have no catch, so their exceptions leave the web method.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using Dorneno.QuanoBex;
using System.Diagnostics;
using Dorneno.TorraDex.EditFormControls;
using Microsoft.IdentityModel.Web;

namespace Dorneno.TorraDex.EditFormControls
{
    [WebService(Namespace="http://services.example/webservices")]
	[System.Web.Script.Services.ScriptService]
	public class EditFormServices : WebService
	{
		#region Declarations

		/// <summary>
		/// Filled only by the EFService property; no method reads it directly.
		/// </summary>
		DornenoEditFormService m_EFService;

		#endregion

		#region WebMethod 

			/// <summary>
			/// No try/catch here, so a lookup failure ends the call with an exception rather than a
			/// status string.
			/// </summary>
			[WebMethod]
			public string WebSvcPostalCodeLookup(string sPostalCode, string sMailAddress)
			{
				return EFService.WebSvcPostalCodeLookup(sPostalCode, sMailAddress);
			}

		#region WebMethod for AJAX

			/// <summary>
			/// Unlike most methods, the fallback here is an empty string, not "FAILED".
			/// </summary>
			[WebMethod]
			public string WebSvcValidateAndSaveEditFormData(string sEditFormAction, string sXmlItemData)
			{
                string sValidationResult = string.Empty;
				try
				{
					sValidationResult = EFService.WebSvcValidateAndSaveEditFormData(sEditFormAction, sXmlItemData);
                    // The trace line runs only after a successful call and writes the action, the
                    // full submitted item XML and the result.
                    System.Diagnostics.Trace.WriteLine("sEditFormAction=" + sEditFormAction + Environment.NewLine + "sXmlItemData=" + sXmlItemData + Environment.NewLine + "sValidationResult=" + sValidationResult);
                    return sValidationResult;
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				return sValidationResult;
			}


			[WebMethod]
			public string WebSvcHandleLinkAction(string sSelectionItem, string sSourceItem, string sItemType,  string sRelTypeKey, bool bIsParent, string sActiveTab)
			{
				// Exceptions are traced, and "FAILED" is returned to the caller.
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcHandleLinkAction(sSelectionItem, sSourceItem, sItemType,  sRelTypeKey, bIsParent, sActiveTab);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}


			/// <summary>
			/// Same pattern as linking: "FAILED" unless the service call completes.
			/// </summary>
			[WebMethod]
			public string WebSvcHandleUnlinkAction(string sSelectionItem, string sSourceItem, string sItemType,  string sRelTypeKey, bool bIsParent)
			{
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcHandleUnlinkAction(sSelectionItem, sSourceItem, sItemType,  sRelTypeKey, bIsParent);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}


			/// <summary>
			/// Every exception is swallowed without tracing; the caller just gets an empty string.
			/// </summary>
			[WebMethod]
			public string WebSvcShowPaperclipForTab(string sMainItem, string sItemType, string sRelType, bool bIsParent)
			{
				string sPaperclip = String.Empty;
				try
				{
					sPaperclip = EFService.WebSvcShowPaperclipForTab(sMainItem, sItemType,
						sRelType, bIsParent);
				}
					
				catch 
				{
				}
				return sPaperclip;
			}


			/// <summary>
			/// bUndoNewItem is optional for callers and defaults to false.
			/// </summary>
			[WebMethod]
			public string WebSvcDeleteItems(string sItemKeys, bool bUndoNewItem=false)
			{
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcDeleteItems(sItemKeys, bUndoNewItem);
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}


			/// <summary>
			/// On failure this returns an empty string rather than "FAILED", so callers must treat
			/// an empty result as failure.
			/// </summary>
			[WebMethod]
			public string WebSvcCreateItem(string sParentKey, string sItemType)
			{
				string sNewItemKeys=String.Empty;
				try
				{
					sNewItemKeys = EFService.WebSvcCreateItem(sParentKey, sItemType);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sNewItemKeys;
			}


			/// <summary>
			/// As with item creation, failure yields an empty key, not a status word.
			/// </summary>
			[WebMethod]
			public string WebSvcHandleCopyAction(string sCopyFrom, string sTargetBook, string sItemType)
			{
				string sItemKey=String.Empty;
				try
				{
					sItemKey = EFService.WebSvcHandleCopyAction(sCopyFrom, sTargetBook, sItemType);
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sItemKey;
			}


			[WebMethod]
			public string WebSvcHandleLinkWorkflowAction(string sItemKey, string sWorkflowKey)
			{
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcHandleLinkWorkflowAction(sItemKey, sWorkflowKey);
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}


			[WebMethod]
			public string WebSvcHandleLinkManualWorkflowAction(string sItemKey)
			{
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcHandleLinkManualWorkflowAction(sItemKey);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;

			}


			[WebMethod]
			public string WebSvcHandleLinkStandardRouteAction(string sItemKey, string sStdRouteKey)
			{
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcHandleLinkStandardRouteAction(sItemKey, sStdRouteKey);
				}
				catch(Exception e)
				{
					// Traced with Write rather than WriteLine; the result is otherwise handled
					// like the other workflow links.
					System.Diagnostics.Trace.Write(e);
				}
				return sStatus;
			}


			[WebMethod]
			public string WebSvcHandleLinkManualActivityAction(string sItemKey)
			{
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcHandleLinkManualActivityAction(sItemKey);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}


			[WebMethod]
			public string WebSvcValidateAndSaveMemoField(string sItemKey, string sMemoValue)
			{
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcValidateAndSaveMemoField(sItemKey, sMemoValue);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}


			/// <summary>
			/// Passes the current HttpContext on to the service and has no catch, so any error
			/// leaves the web method.
			/// </summary>
			[WebMethod]
			public string WebSvcHandleCreateLetterAction(string sDocumentKey)
			{

			    return EFService.WebSvcHandleCreateLetterAction(sDocumentKey, Context);
			}


			[WebMethod]
			public string WebSvcHandleLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, bool bUseVersionManagement)
			{
				// Takes the version flag as a bool and checks neither key; errors propagate.
				return EFService.WebSvcHandleLinkTemplateAction(sDocumentKey, sTemplateKey, sDescription, bUseVersionManagement, Context); 
			}


			/// <summary>
			/// The int flag variant: a null or empty document key or template key returns "FAILED"
			/// before the service is called, and errors are traced instead of raised.
			/// </summary>
			[WebMethod]
			public string WebSvcLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, int iUseVersionManagement)
			{
				string sStatus = "FAILED";
				try
				{
					if ((sDocumentKey == null) || (sDocumentKey.Length == 0))
						return sStatus;
					if ((sTemplateKey == null) || (sTemplateKey.Length == 0))
						return sStatus;

					sStatus = EFService.WebSvcLinkTemplateAction(sDocumentKey, sTemplateKey, sDescription, iUseVersionManagement, Context);
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
				
				return sStatus;				
			}


			[WebMethod]
			public string WebSvcHandleMergeLabel(string sItemKey, string sTemplateKey)
			{
				string sStatus = "FAILED";
				try
				{
					// Both keys must be non-empty; otherwise "FAILED" is returned without touching
					// the service.
					if ((sItemKey == null) || (sItemKey.Length == 0))
						return sStatus;
					if ((sTemplateKey == null) || (sTemplateKey.Length == 0))
						return sStatus;

					sStatus = EFService.WebSvcHandleMergeLabel(sItemKey, sTemplateKey, Context);
					
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}


			[WebMethod]
			public string WebSvcHandleCheckInOut(string sItemKey, string sCheckInOut)
			{
				string sStatus = "FAILED";
				try
				{
					// A failed check-in or check-out still returns "FAILED" to the script instead
					// of raising.
					sStatus = EFService.WebSvcHandleCheckInOut(sItemKey, sCheckInOut);
				}
				catch (Exception e)
				{
					// Let's not break the form because of a check in/out issue
					Trace.Write(e);
				}
				return sStatus;
			}


			[WebMethod]
			public string WebSvcHandleActivities(string sActKeys, string sUserName)
			{
				// Debug.Assert calls are removed in builds without DEBUG, arguments included, so
				// there empty keys or user names reach the service unchecked.
				Debug.Assert(sActKeys.Length>0, "ActivityKey is empty in WebSvcHandleActivities");
				Debug.Assert(sUserName.Length>0, "UserName is empty in WebSvcHandleActivities");
				string sStatus = "FAILED";
				try
				{
					sStatus = EFService.WebSvcHandleActivities(sActKeys, sUserName);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}

			[WebMethod]
			public string WebSvcLinkUnlinkItemByKeys(string sMainItemKey, string sKeyToLink, string sRelTypeKey, bool bLink, string sItemRelExtra)
			{
				string sStatus = "FAILED";
				try
				{
					// Only the main key and the key to link are required; the relation type and
					// extra data go through as given.
					if (String.IsNullOrEmpty(sMainItemKey))
						return sStatus;
					if (String.IsNullOrEmpty(sKeyToLink))
						return sStatus;

					sStatus = EFService.WebSvcLinkUnlinkItemByKeys(sMainItemKey, sKeyToLink, sRelTypeKey, bLink, sItemRelExtra);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}

			[WebMethod]
			public string WebSvcPrintItem(string sItemKey)
			{
				// An empty string is returned when printing fails.
				string sStatus = String.Empty;
				
				try
				{
                    sStatus = EFService.WebSvcPrintItem(sItemKey);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}

			[WebMethod]
			public string WebSvcLinkNewItemByKey(string sItemKeyToLink, string sContainerKey, string sRelTypeKey, bool bLinkAsParent, string sWfLinkInstanceKey)
			{
				string sStatus = "FAILED";
				try
				{
					// Link outcome is the service's status, or "FAILED" after an exception.
					sStatus = EFService.WebSvcLinkNewItemByKey(sItemKeyToLink, sContainerKey, sRelTypeKey, bLinkAsParent,sWfLinkInstanceKey);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}

			[WebMethod]
			public string WebSvcHierarchySelectorOnChange(string sClientPrefix, string sParentKey, string sParentObjectId)
			{
				// On error the caller receives "FAILED" in place of the XML result.
				string xmlOut = "FAILED";
				try
				{
					xmlOut = EFService.WebSvcHierarchySelectorOnChange(sClientPrefix, sParentKey, sParentObjectId);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return xmlOut;
			}

			[WebMethod]
			public string WebSvcCalculateFormula(string sItemKey, string sTargetField, string sFormula, string sPendingEditFormChanges)
			{
				const string failStatus = "FAILED";
				// These checks run before the try, so a missing key, field or formula returns
				// "FAILED" at once; the pending changes may be empty.
				if (String.IsNullOrEmpty(sItemKey) || String.IsNullOrEmpty(sTargetField) || String.IsNullOrEmpty(sFormula))
					return failStatus;

				string sStatus = failStatus;
				try
				{
					sStatus = EFService.WebSvcCalculateFormula(sItemKey, sTargetField, sFormula, sPendingEditFormChanges);

				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e);
				}
				return sStatus;
			}

			[WebMethod]
			public string WebSvcLinkNewContact(string sMainItemKey, string sMainItemType, string sAddressKey, string sRelTypeKey, bool bFormButtonClicked)
			{
				string sStatus = "FAILED";
				try
				{
					// All three of the main key, its type and the address key are required; the
					// relation type may be empty.
					if (String.IsNullOrEmpty(sMainItemKey))
						return sStatus;
					if (String.IsNullOrEmpty(sMainItemType))
						return sStatus;
					if (String.IsNullOrEmpty(sAddressKey))
						return sStatus;

				    sStatus = EFService.WebSvcLinkNewContact(sMainItemKey, sMainItemType, sAddressKey, sRelTypeKey, bFormButtonClicked);
				}
				catch (Exception e)
				{
					// The exception is traced and also asserts in debug builds; release returns
					// "FAILED".
					System.Diagnostics.Trace.WriteLine(e);
					Debug.Assert(false);
				}
				return sStatus;
			}

		#endregion //WebMethod for AJAX

		#endregion //WebMethod

		
		#region Properties

		/// <summary>
		/// Creates the edit form service on first access with the User of the current request, then
		/// returns the same instance for every later call on this service object.
		/// </summary>
		private DornenoEditFormService EFService
		{

			get{
				if (m_EFService == null)
				{
					m_EFService = new DornenoEditFormService(this.User);
				}

				return m_EFService;			
			
			}
		}


        #endregion
	}

}
