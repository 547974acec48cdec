// The rest of the edit form's item service that the sites (319's CommonShared and DornenoEditFormService, 012's auto-complete
// service and decision-making page) and the background service (460) call, which the first commit declares nowhere: written
// from those callers, on the engine's items, profiles, application status and workflow steps.
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Security;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class EditFormService
	{
		/// <summary>The parts of an auto-complete field's context key ('|'-separated), as the edit form writes it: the drop-down's
		/// parent (or table) key, the item type, the form item's key (with "-level" for a table level), the field's table level,
		/// its length, the field; then the display mode and the keys some lists add.</summary>
		public enum AceIdx
		{
			ParentItemKeyOrTableKey = 0,
			ItemType = 1,
			RelatedItemKeyOrBlobKey = 2,
			TableLevel = 3,
			UsedLen = 4,
			FieldName = 5,
			DisplayMode = 6,
			ItemKey = 7,
			prevSelectedTableValueKey = 8,
			BookRelatedItemKey = 9
		}

		/// <summary>The part of the context key; empty when it has no such part.</summary>
		public static string AceVal(string sContextKey, AceIdx idx)
		{
			string[] asParts = (sContextKey ?? string.Empty).Split('|');
			return (int)idx < asParts.Length ? asParts[(int)idx].Trim() : string.Empty;
		}

		private const string CheckOutDMDStatus = "CHECKOUTDMDDOCUMENT";

		/// <summary>Checks the decision document out (bCheckOut) for the current user or in again; "OK", or "LOCKED|" and the user
		/// who holds it when another user has it checked out.</summary>
		public string WebSvcCheckOutDMDDocumentInEditMode(string sDMDItemKey, bool bCheckOut)
		{
			return WebSvcCheckOutDMDDocumentInEditMode(sDMDItemKey, bCheckOut, m_App.User.UserName, true);
		}

		/// <summary>As above, for the user named (a check-out that expired is given back in the name of the user who held it);
		/// with bCheckHolder a document checked out by another user is left as it is.</summary>
		public string WebSvcCheckOutDMDDocumentInEditMode(string sDMDItemKey, bool bCheckOut, string sUserName, bool bCheckHolder)
		{
			if (string.IsNullOrEmpty(sDMDItemKey))
				return "FAILED";
			DataRow dr = m_App.User.GetAppStatusAsDataRow(sDMDItemKey, (int)SessionData.Locality.Global, CheckOutDMDStatus);
			string sHolder = dr == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(dr["USER_KEY"]);
			if (bCheckHolder && sHolder.Length > 0 && string.Compare(sHolder, sUserName, true) != 0)
				return "LOCKED|" + sHolder;
			if (bCheckOut)
				m_App.User.SetAppStatus(sDMDItemKey, (int)SessionData.Locality.Global, CheckOutDMDStatus, DornenoGlobal.TimestampString(DateTime.Now));
			else
				m_App.User.DeleteAppStatus(sDMDItemKey, (int)SessionData.Locality.Global, CheckOutDMDStatus, sUserName);
			return "OK";
		}

		/// <summary>The first step of the list (step objects or their keys) that still waits to be handled; empty when none.</summary>
		public string GetNextAvailableWFLinkInstanceKey(ArrayList alWFLinkInstances)
		{
			if (alWFLinkInstances == null)
				return string.Empty;
			foreach (object o in alWFLinkInstances)
			{
				IGaltaNiaWFLinkInstance wfl = o as IGaltaNiaWFLinkInstance
					?? Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(o), m_App) as IGaltaNiaWFLinkInstance;
				if (wfl != null && wfl.Exists && wfl.IsActive)
					return wfl.ItemKey;
			}
			return string.Empty;
		}

		/// <summary>Handles (completes) the step for the user, who must be allowed to handle it; "OK" (with bReturnNextWFInstanceKey
		/// the key of the main item's next open step, when there is one), else "FAILED" or the reason.</summary>
		public string HandleAcivity(string sUserName, DornenoUser du, string sActKey, bool bReturnNextWFInstanceKey, bool bSkipRightsCheck)
		{
			try
			{
				IGaltaNiaWFLinkInstance wfl = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sActKey, m_App) as IGaltaNiaWFLinkInstance;
				if (wfl == null || !wfl.Exists || wfl.IsCompleted)
					return "FAILED";
				if (!bSkipRightsCheck && !wfl.CanHandleActivity(du ?? m_App.User, true))
				{
					string sDisplay;
					return InsufficientRights(wfl, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "HandleActivity", string.Empty, out sDisplay);
				}
				WFCompleteResult result = m_App.WorkFlow.CompleteProcess(wfl, string.Empty, WFCompleteMode.Process);
				if (result != WFCompleteResult.Succeeded)
					return "FAILED";
				if (bReturnNextWFInstanceKey)
				{
					DataTable dt = m_App.WorkFlow.GetActiveWorkflowLinkInstances(wfl.MainItemKey);
					if (dt.Rows.Count > 0)
						return DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ITEM_KEY"]);
				}
				return "OK";
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return "FAILED";
			}
		}

		/// <summary>Handles the step for the application's user (the background service's signing run); true when handled.</summary>
		public static bool HandleActivity(IGaltaNiaWFLinkInstance wfl)
		{
			if (wfl == null)
				return false;
			string sRes = wfl.Application.EditFormService.HandleAcivity(wfl.Application.User.UserName, wfl.Application.User, wfl.ItemKey, false, false);
			return sRes == "OK";
		}

		/// <summary>How many parents of the type the item has by the relation type (the workflow files, forward links and answer
		/// links a step's form shows).</summary>
		public int CountEditFormLinkParents(App app, string sItemKey, string sParentType, string sRelType)
		{
			if (string.IsNullOrEmpty(sItemKey))
				return 0;
			return string.IsNullOrEmpty(sRelType) ? app.Item.CountParents(sItemKey, sParentType) : app.Item.CountParents(sItemKey, sParentType, sRelType);
		}

		/// <summary>The description of the related item (the item of the key); empty, and no item, when it does not exist.</summary>
		public string GetRelItemDescription(string sItemKey, string sBookKey, string sRelItemType, out IGaltaNia diRelItem)
		{
			diRelItem = null;
			if (string.IsNullOrEmpty(sItemKey))
				return string.Empty;
			diRelItem = string.IsNullOrEmpty(sRelItemType) ? Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App)
				: Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, sRelItemType);
			if (diRelItem == null || !diRelItem.Exists)
			{
				diRelItem = null;
				return string.Empty;
			}
			return diRelItem.ItemDescription;
		}

		/// <summary>Checks the fields posted for a bulk action against the profile of the selected item (its other values as
		/// they are); empty when all hold, else the faults, one a line.</summary>
		public string WebSvcValidateBulkFormData(string sBulkFormAction, string sXmlItemData, string sSelectedItem)
		{
			IGaltaNia diItem = string.IsNullOrEmpty(sSelectedItem) ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSelectedItem.Split('|')[0], m_App);
			System.Xml.XmlDocument xd = DornenoGlobal.CreateXmlDocument(sXmlItemData, true, true);
			if (diItem == null || !diItem.Exists || xd == null || xd.DocumentElement == null)
				return string.Empty;
			return ValidatePostedFields(diItem, xd.DocumentElement);
		}

		/// <summary>Checks the fields posted in the form's item element (one child per field) against the item's profile, its other
		/// fields as they are: empty when all hold, else the faults, one a line. A value the save still turns into the stored one
		/// (a table's description, a masked or formatted value) is checked only for being filled.</summary>
		public string ValidatePostedFields(IGaltaNia diItem, System.Xml.XmlNode xnItem)
		{
			Hashtable htValues = diItem.FormFields.GetItemFields(diItem);
			foreach (System.Xml.XmlNode xn in xnItem.ChildNodes)
			{
				DornenoField df = xn.NodeType == System.Xml.XmlNodeType.Element ? diItem.FormFields.FindField(xn.Name) : null;
				if (df == null)
					continue;
				string sValue = xn.InnerText;
				if (sValue.Trim().Length == 0 || (df.TableKey.Length == 0 && df.InputMask.Length == 0 && !df.HasFormat))
					htValues[df.Field] = sValue;
			}
			return diItem.ValidateItem(htValues, DornenoProfile.ValidateItemFormat.NotifyBookValidationErrors);
		}

		/// <summary>"1" when the item has linked items of the type by the relation type (the tab shows a paperclip), else "0".</summary>
		public string WebSvcShowPaperclipForTab(string sMainItem, string sItemType, string sRelType, bool bIsParent)
		{
			if (string.IsNullOrEmpty(sMainItem))
				return "0";
			string sKey = sMainItem.Split('|')[0];
			bool bHas = bIsParent ? m_App.Item.HasChildren(sKey, sItemType, sRelType) : m_App.Item.HasParents(sKey, sItemType, sRelType);
			return bHas ? "1" : "0";
		}

		/// <summary>What the form needs after an address was linked to the main item: the address (key, type, description) and
		/// how many addresses the main item now has, as XML.</summary>
		public string GetAddressLinkFollowUpXml(IGaltaNia diMainItem, string sAddressKey)
		{
			if (diMainItem == null || string.IsNullOrEmpty(sAddressKey))
				return string.Empty;
			string sType = m_App.Item.GetItemType(sAddressKey);
			IGaltaNia diAddress;
			string sDescription = GetRelItemDescription(sAddressKey, string.Empty, sType, out diAddress);
			return string.Format("<FOLLOWUP><ITEM key=\"{0}\" type=\"{1}\" description=\"{2}\"/><COUNT>{3}</COUNT></FOLLOWUP>",
				SecurityElement.Escape(sAddressKey), SecurityElement.Escape(sType), SecurityElement.Escape(sDescription),
				m_App.Item.CountChildren(diMainItem.ItemKey, sType));
		}

		/// <summary>Sets the user's sort column of the book (for the tab given); an empty column drops it (the default order).</summary>
		public void SetSortColumn(string sBookKey, string sSortColumn, string sTab)
		{
			if (string.IsNullOrEmpty(sBookKey))
				return;
			string sName = "ASPNET_SORTCOLUMN" + (sTab ?? string.Empty);
			if (string.IsNullOrEmpty(sSortColumn))
				m_App.User.DeleteAppStatus(sBookKey, 0, sName);
			else
				m_App.User.SetAppStatus(sBookKey, 0, sName, sSortColumn);
		}

		/// <summary>The trace line for a refused action: the user, the action and the right missing on the item (its string, or
		/// the user's right given); sDisplay gets the text to show the user.</summary>
		public string InsufficientRights(IGaltaNia diItem, string sRight, string sMethodName, string sUserRight, out string sDisplay)
		{
			string sReason = !string.IsNullOrEmpty(sUserRight) ? sUserRight : m_App.LoadString(sRight);
			if (diItem != null)
				sReason += " (" + diItem.ItemKey + ")";
			sDisplay = sReason;
			return string.Format(m_App.LoadString("INSUFFICIENTRIGHTS"), m_App.User.UserName, sMethodName, sReason);
		}

		/// <summary>An address from outside may be written when the user may change it.</summary>
		public bool ExternalAddressIsWritable(IGaltaNiaAddress dia)
		{
			return dia != null && dia.Exists && dia.Rights.MayEdit;
		}

		/// <summary>The values the selected related item gives the form item's fields (see DornenoProfile.GetRelatedItemFieldValues),
		/// the form item and the related item's type taken from the context key; empty when none.</summary>
		public string GetRelatedItemFields(string sSelectedValue, string sContextKey, bool bUnused)
		{
			string sRelKey = (sSelectedValue ?? string.Empty).Split('|')[0].Trim();
			string sFormKey = AceVal(sContextKey, AceIdx.RelatedItemKeyOrBlobKey).Replace("-", "|");
			m_App.Item.DecodeTableLevel(ref sFormKey);
			IGaltaNia diForm = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFormKey, m_App);
			if (sRelKey.Length == 0 || diForm == null || !diForm.Exists || diForm.FormFields == null)
				return string.Empty;
			return diForm.FormFields.GetRelatedItemFieldValues(sRelKey, AceVal(sContextKey, AceIdx.ItemType));
		}
	}
}
