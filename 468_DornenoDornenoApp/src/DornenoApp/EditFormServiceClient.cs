// The edit form's service as the sites' DornenoEditFormService calls it (using (new EditFormServiceClient(app)) { ... }), which the
// first commit declares nowhere: written from those callers, in-process on the engine's items, profiles and workflow steps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	/// <summary>The edit form's item work on the engine: save the posted fields of an item after checking them against its
	/// profile, link and unlink related items, make and delete items, handle workflow steps.</summary>
	public class EditFormServiceClient : IDisposable
	{
		private readonly App m_App;

		public EditFormServiceClient(App app)
		{
			m_App = app;
		}

		public void Dispose()
		{
		}

		private IGaltaNia GetItem(string sItemKey)
		{
			if (string.IsNullOrEmpty(sItemKey))
				return null;
			IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey.Split('|')[0], m_App);
			return di != null && di.Exists ? di : null;
		}

		private string NoRights(IGaltaNia diItem, string sRight, string sMethod)
		{
			string sDisplay;
			return m_App.EditFormService.InsufficientRights(diItem, sRight, sMethod, string.Empty, out sDisplay);
		}

		/// <summary>Checks the posted fields (the form's ITEM element, one child per field) against the item's profile (mandatory,
		/// length, number, date) and, when all hold, writes them into the item and saves it. Empty (or the file to open for
		/// signing, when given) when saved; else the faults, one a line, and nothing is written.</summary>
		public string ValidateAndSaveEditFormData(string sEditFormAction, string sXmlItemData, string sItemKey, string sFileUrl)
		{
			IGaltaNia diItem = GetItem(sItemKey);
			if (diItem == null)
				return m_App.LoadString("ERROR_VALIDATEANDSAVEEDITFORMDATA");
			if (!diItem.Rights.MayEdit && !diItem.Rights.MayArchive)
				return NoRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "ValidateAndSaveEditFormData");
			XmlDocument xdItemData = DornenoGlobal.CreateXmlDocument(sXmlItemData, true, true);
			XmlNode xnItem = xdItemData == null || xdItemData.ChildNodes.Count == 0 ? null : xdItemData.ChildNodes[0];
			if (xnItem == null)
				return m_App.LoadString("ERROR_VALIDATEANDSAVEEDITFORMDATA");
			string sErrors = m_App.EditFormService.ValidatePostedFields(diItem, xnItem);
			if (!string.IsNullOrEmpty(sErrors))
				return sErrors;
			if (!diItem.UpdateByEditFormXml(xdItemData))
				return m_App.LoadString("ERROR_VALIDATEANDSAVEEDITFORMDATA");
			diItem.Commit();
			if (diItem.XmlDataChanged)
				m_App.Item.AppendXmlDataInToMemo(diItem.ItemKey, diItem.XmlData);
			diItem.RecalcAndCommitMathMacros(true);
			return sFileUrl ?? string.Empty;
		}

		/// <summary>Links the selected item (the key in brackets after its name, or the plain key) to the source item by the
		/// relation type (the source as parent when bIsParent). "OK" (with "|TAB=" and the tab to load when one is given).</summary>
		public string HandleLinkAction(string sSelectionItem, string sSourceItem, string sItemType, string sRelTypeKey, bool bIsParent, string sActiveTab)
		{
			IGaltaNia diSource = GetItem(sSourceItem);
			string sKey = SelectionKey(sSelectionItem);
			if (diSource == null || sKey.Length == 0)
				return "FAILED";
			if (!diSource.Rights.MayEdit)
				return NoRights(diSource, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "HandleLinkAction");
			if (string.IsNullOrEmpty(sRelTypeKey))
				sRelTypeKey = bIsParent ? m_App.Item.GetRelType(diSource.ItemType, sItemType) : m_App.Item.GetRelType(sItemType, diSource.ItemType);
			if (!(bIsParent ? m_App.Item.ItemRelExists(diSource.ItemKey, sKey) : m_App.Item.ItemRelExists(sKey, diSource.ItemKey)))
				diSource.LinkItemByKey(sKey, sRelTypeKey, !bIsParent, sItemType);
			return string.IsNullOrEmpty(sActiveTab) ? "OK" : "OK|TAB=" + sActiveTab;
		}

		/// <summary>The key of a selection: the text between the last brackets ("name (key)"), else the whole text.</summary>
		private static string SelectionKey(string sSelection)
		{
			string s = DornenoGlobal.ConvertNullAndTrim(sSelection);
			int iOpen = s.LastIndexOf('(');
			int iClose = s.LastIndexOf(')');
			if (iOpen >= 0 && iClose > iOpen)
				s = s.Substring(iOpen + 1, iClose - iOpen - 1).Trim();
			return s.Split('|')[0];
		}

		/// <summary>Links the target item to the source item as a symbolic link (the relation type both types have, as parent and
		/// child); "OK" or "FAILED".</summary>
		public string HandleSymLinkAction(string sSourceItem, string sTargetItem, string sEditFormAction)
		{
			IGaltaNia diSource = GetItem(sSourceItem);
			IGaltaNia diTarget = GetItem(sTargetItem);
			if (diSource == null || diTarget == null)
				return "FAILED";
			if (!diSource.Rights.MayEdit)
				return NoRights(diSource, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "HandleSymLinkAction");
			string sRelType = m_App.Item.GetRelType(diSource.ItemType, diTarget.ItemType);
			if (sRelType.Length == 0)
				return "FAILED";
			if (!m_App.Item.ItemRelExists(diSource.ItemKey, diTarget.ItemKey))
				diSource.LinkItemByKey(diTarget.ItemKey, sRelType, false, diTarget.ItemType);
			return "OK";
		}

		/// <summary>Removes the link between the source item and the selected item; "OK" or "FAILED".</summary>
		public string HandleUnlinkAction(string sSelectionItem, string sSourceItem, string sItemType, string sRelTypeKey, bool bIsParent)
		{
			IGaltaNia diSource = GetItem(sSourceItem);
			string sKey = SelectionKey(sSelectionItem);
			if (diSource == null || sKey.Length == 0)
				return "FAILED";
			if (!diSource.Rights.MayEdit)
				return NoRights(diSource, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "HandleUnlinkAction");
			if (string.IsNullOrEmpty(sRelTypeKey))
				sRelTypeKey = bIsParent ? m_App.Item.GetRelType(diSource.ItemType, sItemType) : m_App.Item.GetRelType(sItemType, diSource.ItemType);
			diSource.UnlinkItemByKey(sKey, sRelTypeKey, !bIsParent);
			return "OK";
		}

		/// <summary>Deletes the items (keys separated by '|' or ','), those the user may delete; with bUndoNewItem only items
		/// never saved by the user (a new item the form is left without saving). "OK", or "FAILED" when one was not deleted.</summary>
		public string WebSvcDeleteItems(string sItemKeys, bool bUndoNewItem)
		{
			bool bAll = true;
			foreach (string sKey in DornenoGlobal.ConvertNullAndTrim(sItemKeys).Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				IGaltaNia di = GetItem(sKey.Trim());
				if (di == null || !di.Rights.MayDelete)
				{
					bAll = false;
					continue;
				}
				di.DeleteItem();
			}
			return bAll ? "OK" : "FAILED";
		}

		/// <summary>A new item of the type under the parent, saved; its key, or empty.</summary>
		public string CreateItem(string sParentKey, string sItemType)
		{
			IGaltaNia diParent = GetItem(sParentKey);
			if (diParent != null && !diParent.Rights.MayAdd)
				return string.Empty;
			IGaltaNia diNew = m_App.Item.CreateItem(sParentKey ?? string.Empty, sItemType);
			if (diNew == null)
				return string.Empty;
			diNew.Commit();
			return diNew.ItemKey;
		}

		/// <summary>A new item from the JoinNow add-in's JSON: its book (BookKey or ParentKey), its type (ItemType) and item
		/// fields by name (the other members that name a column of the item); its key, or empty.</summary>
		public string CreateJoinNowItem(string sJoinNowItemJSON)
		{
			if (string.IsNullOrEmpty(sJoinNowItemJSON))
				return string.Empty;
			XElement xeRoot;
			using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(sJoinNowItemJSON), XmlDictionaryReaderQuotas.Max))
				xeRoot = XElement.Load(reader);
			Func<string, string> val = s => xeRoot.Elements().Where(e => string.Compare(e.Name.LocalName, s, true) == 0).Select(e => e.Value).FirstOrDefault() ?? string.Empty;
			string sParentKey = val("BookKey").Length > 0 ? val("BookKey") : val("ParentKey");
			string sKey = CreateItem(sParentKey, val("ItemType"));
			IGaltaNia diNew = GetItem(sKey);
			if (diNew == null)
				return string.Empty;
			foreach (XElement xe in xeRoot.Elements())
			{
				string sField = xe.Name.LocalName.ToUpperInvariant();
				if (sField == "ITEM_KEY" || sField == "ITEMTYPE_KEY" || !diNew.ItemDataRow.Table.Columns.Contains(sField) || xe.HasElements)
					continue;
				diNew.ItemDataRow[sField] = xe.Value;
			}
			diNew.Commit();
			return diNew.ItemKey;
		}

		/// <summary>Starts the workflow for the item (the workflow's own start); the key of the item's new running workflow, or
		/// "FAILED".</summary>
		public string HandleLinkWorkflowAction(string sItemKey, string sWorkflowKey)
		{
			IGaltaNia diItem = GetItem(sItemKey);
			IGaltaNiaWorkFlow diWorkflow = GetItem(sWorkflowKey) as IGaltaNiaWorkFlow;
			if (diItem == null || diWorkflow == null)
				return "FAILED";
			if (!diItem.Rights.MayEdit)
				return NoRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "HandleLinkWorkflowAction");
			diWorkflow.AddInstanceToItem(diItem);
			string sInstanceKey = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND URL = {1}" +
				" AND ITEMTYPE_KEY = 'WORKFLOWINSTANCE' AND ITEM_DELETED IS NULL ORDER BY ITEM_CREATED DESC", diWorkflow.ItemKey, diItem.ItemKey)).ConvertNullAndTrim();
			return sInstanceKey.Length > 0 ? sInstanceKey : "FAILED";
		}

		/// <summary>The item's manual workflow (a running instance without steps laid down, under the item), started when it has
		/// none; its key, or "FAILED".</summary>
		public string LinkManualWorkflowAction(string sItemKey)
		{
			IGaltaNia diItem = GetItem(sItemKey);
			if (diItem == null)
				return "FAILED";
			IGaltaNiaWFInstance diInstance = m_App.WorkFlow.GetManualWorkflowInstanceFromItem(diItem.ItemKey, diItem.ItemType);
			if (diInstance != null)
				return diInstance.ItemKey;
			if (!diItem.Rights.MayEdit)
				return NoRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "LinkManualWorkflowAction");
			IGaltaNiaWorkFlow diWorkflow = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("WORKFLOW") as IGaltaNiaWorkFlow;
			if (diWorkflow == null)
				return "FAILED";
			diWorkflow.Application = m_App;
			diInstance = diWorkflow.AddManualWorkflow(diItem.ItemKey, true);
			return diInstance == null ? "FAILED" : diInstance.ItemKey;
		}

		/// <summary>Writes the memo field of the item; "OK", or the reason it was not written.</summary>
		public string ValidateAndSaveMemoField(string sItemKey, string sMemoValue)
		{
			IGaltaNia diItem = GetItem(sItemKey);
			if (diItem == null)
				return "FAILED";
			if (!diItem.Rights.MayEdit)
				return NoRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "ValidateAndSaveMemoField");
			diItem.Memo = sMemoValue ?? string.Empty;
			diItem.CommitMemo();
			return "OK";
		}

		/// <summary>Writes the memo of each chapter (chapter key to its text); "OK", or "FAILED" when one could not be written.</summary>
		public string ValidateAndSaveChapters(Dictionary<string, string> chapters)
		{
			bool bAll = true;
			foreach (KeyValuePair<string, string> kv in chapters)
				bAll &= ValidateAndSaveMemoField(kv.Key, kv.Value) == "OK";
			return bAll ? "OK" : "FAILED";
		}

		/// <summary>Handles the steps (keys separated by '|') as the user (the current one when empty); the last result, "OK" or
		/// "FAILED". A new item key given is linked to each step's main item when it has none yet.</summary>
		public string HandleActivitiesFromAnswer(string sActKeys, string sNewItemKey, string sUserName)
		{
			string sRes = "FAILED";
			DornenoUser du = string.IsNullOrEmpty(sUserName) || string.Compare(sUserName, m_App.User.UserName, true) == 0 ? m_App.User : new DornenoUser(m_App, sUserName);
			foreach (string sActKey in DornenoGlobal.ConvertNullAndTrim(sActKeys).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				IGaltaNiaWFLinkInstance wfl = GetItem(sActKey) as IGaltaNiaWFLinkInstance;
				if (wfl != null && !string.IsNullOrEmpty(sNewItemKey) && wfl.MainItem != null && !m_App.Item.ItemRelExists(wfl.MainItem.ItemKey, sNewItemKey))
				{
					string sRelType = m_App.Item.GetRelType(wfl.MainItem.ItemType, m_App.Item.GetItemType(sNewItemKey));
					if (sRelType.Length > 0)
						wfl.MainItem.LinkItemByKey(sNewItemKey, sRelType, false);
				}
				sRes = m_App.EditFormService.HandleAcivity(du.UserName, du, sActKey, false, false);
			}
			return sRes;
		}

		/// <summary>Links (bLink) or unlinks the item to the main item by the relation type (the main item as parent), with the
		/// relation's extra key; empty when done, else the reason.</summary>
		public string LinkUnlinkItemByKeys(string sMainItemKey, string sKeyToLink, string sRelTypeKey, bool bLink, string sItemRelExtra)
		{
			IGaltaNia diMain = GetItem(sMainItemKey);
			if (diMain == null || string.IsNullOrEmpty(sKeyToLink))
				return "FAILED";
			if (!diMain.Rights.MayEdit)
				return NoRights(diMain, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "LinkUnlinkItemByKeys");
			string sItemType = m_App.Item.GetItemType(sKeyToLink);
			if (bLink)
			{
				if (!m_App.Item.ItemRelExists(diMain.ItemKey, sKeyToLink))
					diMain.LinkItemByKey(sKeyToLink, sRelTypeKey, false, sItemType, sItemRelExtra ?? string.Empty);
			}
			else if (string.IsNullOrEmpty(sItemRelExtra))
				diMain.UnlinkItemByKey(sKeyToLink, sRelTypeKey, false);
			else
				diMain.UnlinkItemByKey(sKeyToLink, sRelTypeKey, false, sItemRelExtra);
			return string.Empty;
		}

		/// <summary>A new item in the container linked to the given item (see EditFormService.WebSvcLinkNewItemByKey).</summary>
		public string LinkNewItemByKey(string sItemKeyToLink, string sContainerKey, string sRelTypeKey, bool bLinkAsParent, string sWFLinkInstanceKey, string sItemUrl)
		{
			return m_App.EditFormService.WebSvcLinkNewItemByKey(sItemKeyToLink, sContainerKey, sRelTypeKey, bLinkAsParent, sWFLinkInstanceKey, sItemUrl);
		}

		/// <summary>How many items of the type are linked to the source item by the relation type.</summary>
		public int GetLinkedItemCount(string sSourceItemKey, string sRelItemType, string sRelTypeKey, bool bIsParent)
		{
			if (string.IsNullOrEmpty(sSourceItemKey))
				return 0;
			return bIsParent ? m_App.Item.CountChildren(sSourceItemKey, sRelItemType, sRelTypeKey)
				: m_App.Item.CountParents(sSourceItemKey, sRelItemType, sRelTypeKey);
		}

		/// <summary>A new contact in the address's book, linked to the address and to the main item; "OK|" and the page of the new
		/// contact (sItemUrl and its key), or "FAILED".</summary>
		public string LinkNewContact(string sMainItemKey, string sMainItemType, string sAddressKey, string sRelTypeKey, bool bFormButtonClicked, string sItemUrl)
		{
			IGaltaNia diMain = GetItem(sMainItemKey);
			IGaltaNia diAddress = GetItem(sAddressKey);
			if (diMain == null || diAddress == null)
				return "FAILED";
			if (!diMain.Rights.MayEdit)
				return NoRights(diMain, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "LinkNewContact");
			IGaltaNia diContact = m_App.Item.CreateItem(diAddress.ParentItem, "CONTACT");
			if (diContact == null)
				return "FAILED";
			diContact.Commit();
			string sAddressRel = m_App.Item.GetRelType(diAddress.ItemType, "CONTACT");
			if (sAddressRel.Length > 0)
				diAddress.LinkItemByKey(diContact.ItemKey, sAddressRel, false, "CONTACT");
			if (string.IsNullOrEmpty(sRelTypeKey))
				sRelTypeKey = m_App.Item.GetRelType(string.IsNullOrEmpty(sMainItemType) ? diMain.ItemType : sMainItemType, "CONTACT");
			diMain.LinkItemByKey(diContact.ItemKey, sRelTypeKey, false, "CONTACT");
			return "OK|" + (sItemUrl ?? string.Empty) + diContact.ItemKey;
		}

		/// <summary>Links each selected handler (comma-separated keys) to the step, as HandleLinkAction does for one;
		/// "OK" or "FAILED".</summary>
		public string LinkMultipleHandlers(string sSelectionItemKey, string sSourceItemKey, string sSourceItemType, string sMainItemKey)
		{
			IGaltaNia diSource = GetItem(sSourceItemKey);
			if (diSource == null)
				return "FAILED";
			string sRes = "FAILED";
			foreach (string sKey in DornenoGlobal.ConvertNullAndTrim(sSelectionItemKey).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				sRes = HandleLinkAction(sKey, diSource.ItemKey, sSourceItemType, string.Empty, true, string.Empty);
			return sRes;
		}

		/// <summary>A new, empty scan page under the blob, linked to it: "memo|key|width|height|normalscanned" of the page (a new
		/// page has no image: 0|0|0); empty when it cannot be made.</summary>
		public string LinkScan(string sMainItemKey)
		{
			IGaltaNia diBlob = GetItem(sMainItemKey);
			if (diBlob == null || !diBlob.Rights.MayEdit)
				return string.Empty;
			IGaltaNia diScan = m_App.Item.CreateItem(diBlob.ItemKey, "SCAN");
			if (diScan == null)
				return string.Empty;
			diScan.Commit();
			string sRelType = m_App.Item.GetRelType(diBlob.ItemType, "SCAN");
			if (sRelType.Length > 0)
				diBlob.LinkItemByKey(diScan.ItemKey, sRelType, false, "SCAN");
			return diScan.Memo + "|" + diScan.ItemKey + "|0|0|0";
		}

		/// <summary>Deletes the scan page from its blob; "OK", or empty when it cannot.</summary>
		public string DeleteScanPage(string sScankey)
		{
			IGaltaNia diScan = GetItem(sScankey);
			if (diScan == null)
				return string.Empty;
			IGaltaNiaBlob diBlob = GetItem(diScan.ParentItem) as IGaltaNiaBlob;
			if (diBlob != null)
				return diBlob.DeleteScanPages(new[] { diScan.ItemKey }) ? "OK" : string.Empty;
			if (!diScan.Rights.MayDelete)
				return string.Empty;
			diScan.DeleteItem();
			return "OK";
		}

		/// <summary>Handles the step as the current user; then the key of the main item's next open step ("OK" when none), or
		/// the reason it was not handled.</summary>
		public string HandleActivity(string sWFLinkInstanceKey)
		{
			return m_App.EditFormService.HandleAcivity(m_App.User.UserName, m_App.User, sWFLinkInstanceKey, true, false);
		}
	}
}
