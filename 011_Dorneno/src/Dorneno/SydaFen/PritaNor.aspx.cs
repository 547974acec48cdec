using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Web.SessionState;

using Dorneno.EvdaBex;
using Dorneno.TorraDex;


namespace Dorneno.SydaFen
{
	public class PritaNor : TorraDex.DornenoBasePage
	{
		protected TorraDex.DornenoScriptManager smEditForm;
		protected System.Web.UI.WebControls.Panel pnlControl;

		/// <summary>
		/// These fields hold the query values read in LoadControl; each keeps its empty default
		/// when its query value is missing or empty.
		/// </summary>
		private String m_sItemKey = string.Empty;
		private String m_sBulkAction = string.Empty;
		private String m_sItemProfileKey = string.Empty;
		private string m_sBookKey = string.Empty;
		private string m_sItemType = string.Empty;
		
		protected override void OnPreInit(EventArgs e)
		{
			// The master page type must be set before base.OnPreInit, because ASP.NET only allows
			// the master page to be changed during PreInit; the cast in Page_Init depends on it
			// being this type.
			TorraDex.Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoPopupMaster));
			base.OnPreInit(e);
		}

		protected void Page_PreInit(object sender, EventArgs e)
		{
			// General Control JavaScripts
			TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
			TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
			TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Background.js");
			TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
			TorraDex.Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
			TorraDex.Common.IncludeJSFile(this.Page, "jquery-ui-1.13.2.js");
			TorraDex.Common.IncludeJSFile(this.Page, "jquery.tooltip.js");

		}

		protected void Page_Init(object sender, EventArgs e)
		{
			TorraDex.Common.AddWebFonts(this.Header);
			// In init because header is set in init
			string sBulkActionName = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["ACTION"]);
			// The cast to DornenoPopupMaster holds only because OnPreInit set that master page
			// type.
			DornenoCommon.SetBulkActionPopupMasterPageProperties((TorraDex.DornenoPopupMaster)Master, sBulkActionName);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			// The control is rebuilt on every request, postbacks included, because dynamically
			// added controls must exist again to restore their view state and raise their events.
			LoadControl();
		}

		private void LoadControl()
		{
			bool bAssignActivityFromUserRole = false;

			// Each query value overwrites its field only when present and non-empty, so a missing
			// value leaves the empty default in place.
			string sSearch = Request.QueryString["I"];
			if (String.IsNullOrEmpty(sSearch) == false)
				m_sItemKey = sSearch;

			sSearch = Request.QueryString["ACTION"];
			if (String.IsNullOrEmpty(sSearch) == false)
				m_sBulkAction = sSearch;

			sSearch = Request.QueryString["ITEMPROFILEKEY"];
			if (String.IsNullOrEmpty(sSearch) == false)
				m_sItemProfileKey = sSearch;

			sSearch = Request.QueryString["BOOKKEY"];
			if (String.IsNullOrEmpty(sSearch) == false)
				m_sBookKey = sSearch;

			sSearch = Request.QueryString["ITEMTYPE"];
			if (String.IsNullOrEmpty(sSearch) == false)
				m_sItemType = sSearch;

			string sBulkActionItemKey = null;
			// The bulk item key is fetched only when an item type or book key was given; otherwise
			// null reaches the controls. REPORTTYPE is converted to an integer and cast to the
			// report type enum.
			if ((string.IsNullOrEmpty(m_sItemType) == false) || (string.IsNullOrEmpty(m_sBookKey) == false)) 
				sBulkActionItemKey = DornenoApp.User.BulkActionItem(m_sBulkAction, m_sItemProfileKey, m_sItemType, m_sBookKey,
				(DornenoRpt.DornenoRpt.RptReportType)EvdaBex.DornenoGlobal.ConvertNullToInt32(Request.QueryString["REPORTTYPE"]));

			// Matching is on the upper-invariant action, so "modifyRecords" selects MODIFYRECORDS;
			// each case breaks right after a failed rights check, so no control is added.
			switch (m_sBulkAction.ToUpperInvariant())
			{
				case "CREATEDELIVERY":
					bAssignActivityFromUserRole = true;
					// This action has no rights check; the control is created with new and
					// receives only the item key.
					TorraDex.BulkControls.DornenoCreateDeliveryControl oCreateDeliveryControl = new TorraDex.BulkControls.DornenoCreateDeliveryControl();
					oCreateDeliveryControl.ItemKey = m_sItemKey;
					pnlControl.Controls.Add(oCreateDeliveryControl);
					break;

				case "SENDHTMLMAILING":
					// This action is gated by an action-button right instead of a bulk-action
					// right.
					if (!DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.XsActBtnSendHtmlMail))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoSendHTMLMailControl oSendMailControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoSendHTMLMailControl>(this.Page);
					oSendMailControl.ItemKey = m_sItemKey;
					pnlControl.Controls.Add(oSendMailControl);
					break;

				case "PRINTRECORDS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActPrintRecords))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoBulkPrintControl oBulkPrintControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoBulkPrintControl>(this.Page);
					oBulkPrintControl.ReportItemKey = m_sItemKey;
					pnlControl.Controls.Add(oBulkPrintControl);
					break;

				case "HANDLEOWNACTIVITIES":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkHandleOwnActivities))
						break;
					bAssignActivityFromUserRole = true;
					// Both activity actions share one loader and differ only in the right checked;
					// m_sBulkAction goes to the control so it can tell them apart.
					LoadBulkHandleActivitiesControl(sBulkActionItemKey);
					break;

				case "HANDLEALLACTIVITIES":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkHandleAllActivities))
						break;
					bAssignActivityFromUserRole = true;
					LoadBulkHandleActivitiesControl(sBulkActionItemKey);
					break;

				case "HANDLEIMMEDIATELY":
					// This action needs the same right as HANDLEALLACTIVITIES, plus
					// CanHandleImmediately.
					if (!(DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkHandleAllActivities) && CanHandleImmediately()))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoBulkHandleImmediatelyControl oDornenoBulkHandleImmediatelyControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoBulkHandleImmediatelyControl>(this.Page);
					oDornenoBulkHandleImmediatelyControl.ReportKey = m_sItemKey;
					oDornenoBulkHandleImmediatelyControl.ItemKey = sBulkActionItemKey;
					pnlControl.Controls.Add(oDornenoBulkHandleImmediatelyControl);
					break;

				case "LINKCATCHWORDS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkLinkCatchwords))
						break;
					bAssignActivityFromUserRole = true;
					// Linking and unlinking share one control; the stored action name passed
					// inside the loader tells it which to do.
					LoadBulkLinkUnlinkCatchwordControl();
					break;

				case "UNLINKCATCHWORDS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkUnLinkCatchwords))
						break;
					bAssignActivityFromUserRole = true;
					LoadBulkLinkUnlinkCatchwordControl();
					break;

				case "CLAIMDELIVERIES":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkClaimDeliveries))
						break;
					bAssignActivityFromUserRole = true;
                    // Claiming deliveries reuses the send-mail control but also passes the action
                    // name, which SENDHTMLMAILING leaves unset.
                    TorraDex.BulkControls.DornenoSendHTMLMailControl oSendReceipt = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoSendHTMLMailControl>(this.Page);
                    oSendReceipt.ItemKey = m_sItemKey;
                    oSendReceipt.BulkAction = m_sBulkAction;
                    pnlControl.Controls.Add(oSendReceipt);
					break;

				case "MODIFYRECORDS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActModifyRecords))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoModifyItemsControl oModifyControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoModifyItemsControl>(this.Page);
					oModifyControl.ItemKey = sBulkActionItemKey;
					oModifyControl.ReportKey = m_sItemKey;
					pnlControl.Controls.Add(oModifyControl);
					// Only this action and the assign action replace the page title, taking it
					// from a loaded string resource.
					pnlControl.Page.Title = DornenoApp.LoadString("BULK_ACTION_MODIFYRECORDS");
					break;

				case "COPYRECORDS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActCopyRecords))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoCopyAndMoveItemsControl oCopyControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoCopyAndMoveItemsControl>(this.Page);
					// Copy and move share one control, told apart by ActionType; copy passes the
					// query item type unchanged.
					oCopyControl.ItemType = m_sItemType;
					oCopyControl.ActionType = "COPYRECORDS";
					pnlControl.Controls.Add(oCopyControl);
					break;

				case "MOVERECORDS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActMoveRecords))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoCopyAndMoveItemsControl oMoveControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoCopyAndMoveItemsControl>(this.Page);
					// The comparison is ordinal and case-sensitive, so only exactly "DOCUMENT"
					// gets the document move-target root books and the restriction to exclusive
					// document folder books.
					if (string.Compare(m_sItemType, "DOCUMENT") == 0)
					{
						oMoveControl.ItemType = DornenoCommon.GetDocumentMoveTargetRootBooks(DornenoApp);
						oMoveControl.OnlyExclusiveDocumentFolderBooks = true;
					}
					else 
					{
						oMoveControl.ItemType = m_sItemType;
					}
					oMoveControl.ActionType = "MOVERECORDS";
					pnlControl.Controls.Add(oMoveControl);
					break;

				case "DELETERECORDS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActDeleteRecords))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoDeleteItemsControl oDeleteControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoDeleteItemsControl>(this.Page);
					// The delete control receives no keys from this page.
					pnlControl.Controls.Add(oDeleteControl);
					break;

				case "LINKITEMS":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkLinkItems))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoLinkItemsControl oLinkControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoLinkItemsControl>(this.Page);
					oLinkControl.ReportKey = m_sItemKey;
					pnlControl.Controls.Add(oLinkControl);
					break;

				case "LINKMAILINGCODES":
				// Both action names lead to the same right check and the same control, which
				// receives the item type and book key.
				case "LINKMAILINGCODES_DOCUMENT":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkLinkMailingCodes))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoLinkDocumentAndMailCodeControl oLinkMailingCodesControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoLinkDocumentAndMailCodeControl>(this.Page);
					oLinkMailingCodesControl.ItemType = m_sItemType;
					oLinkMailingCodesControl.BookKey = m_sBookKey;
					pnlControl.Controls.Add(oLinkMailingCodesControl);
					break;

				case "MOVE2":
					// MOVE2 is gated by the MOVERECORDS right and sets no item type on the shared
					// control.
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActMoveRecords))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoCopyAndMoveItemsControl oMove2Control = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoCopyAndMoveItemsControl>(this.Page);
					oMove2Control.ActionType = "MOVE2";
					pnlControl.Controls.Add(oMove2Control);
					break;

				case "MERGEFILESFROMCASEOVERVIEW":
					if (!DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActMergeFilesFromCaseOverview))
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoMergeFilesFromCaseOverviewControl oMergeFilesControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoMergeFilesFromCaseOverviewControl>(this.Page);
					oMergeFilesControl.ReportKey = m_sItemKey;
					oMergeFilesControl.ItemKey = sBulkActionItemKey;
					pnlControl.Controls.Add(oMergeFilesControl);
					break;
				case "ASSIGNACTIONSTOUSERFROMUSERROLE":
					if (DornenoApp.User.CheckBulkActionRight(DornenoUser.PritaNorRights.XsBlkActBulkHandleAssignActivityToUserFromUserRole) == false)
						break;
					bAssignActivityFromUserRole = true;
					TorraDex.BulkControls.DornenoBulkAssignActivityToUserControl bulkHandleActivitiesControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoBulkAssignActivityToUserControl>(this.Page);
					bulkHandleActivitiesControl.ReportKey = m_sItemKey;
					bulkHandleActivitiesControl.ItemKey = sBulkActionItemKey;
					// LoadForwardItemControls is called after both keys are set and before the
					// control is added to the panel.
					bulkHandleActivitiesControl.LoadForwardItemControls();
					pnlControl.Controls.Add(bulkHandleActivitiesControl);
					pnlControl.Page.Title = DornenoApp.LoadString("BULK_ACTION_ASSIGNACTIONSTOUSERFROMUSERROLE");
					break;
			}//end switch
		}

		/// <summary>
		/// Indicates whether the handle immediately action can be shown.
		/// </summary>
		/// <returns>True if handle immediately is enabled. False if not</returns>
		bool CanHandleImmediately()
		{
			try
			{
				return true;
			}
			catch (Exception oEx)
			{
				Trace.Write(oEx);
			}
			return false;
		}

		private void LoadBulkHandleActivitiesControl(string sBulkActionItem)
		{
			try
			{
				TorraDex.BulkControls.DornenoBulkHandleActivitiesControl oBulkHandleActivitiesControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoBulkHandleActivitiesControl>(this.Page);
				oBulkHandleActivitiesControl.ReportItemKey = m_sItemKey;
				oBulkHandleActivitiesControl.ItemKey = sBulkActionItem;
				// Without workflow the control's item type is left at its own default.
				if ( DornenoApp.Config.UseWorkflow)
					oBulkHandleActivitiesControl.ItemType = "WORKFLOWLINKINSTANCE";
				oBulkHandleActivitiesControl.BulkAction = m_sBulkAction;
				pnlControl.Controls.Add(oBulkHandleActivitiesControl);
			}
			catch (Exception oEx)
			{
				// A failure is only traced, and the panel is left without an activity control.
				Trace.WriteLine(oEx);
			}
		}

		private void LoadBulkLinkUnlinkCatchwordControl()
		{
			try
			{
				TorraDex.BulkControls.DornenoBulkLinkCatchwordControl oBulkHandleActivitiesControl = CommonShared.InitWaplUserControl<TorraDex.BulkControls.DornenoBulkLinkCatchwordControl>(this.Page);
				oBulkHandleActivitiesControl.ReportItemKey = m_sItemKey;
				// The action name lets this one control serve both LINKCATCHWORDS and
				// UNLINKCATCHWORDS.
				oBulkHandleActivitiesControl.BulkAction = m_sBulkAction;
				pnlControl.Controls.Add(oBulkHandleActivitiesControl);
			}
            catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
		}
	}
}
