/*
 * Builds a popup page that lists the decisions of one meeting and turns them into a decision-list
 * PDF. Page_Init loads the meeting from the "I" query value and, if a root book is configured and
 * the user may add to it, fills the confidentiality and template pickers. Page_Load then runs
 * LoadData, which collects linked decision documents and their attendee votes into two shared
 * fields, and LoadDMDTable, which renders them as an HTML table. On the button click, a DOCUMENT
 * item matching the chosen confidentiality is reused or created and linked to the meeting.
 * CreateandLinkDecisionLinkPDF and CreatePDF then fill HTML templates with item fields, convert
 * them to a PDF blob, and return it so the client can open it.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Microsoft.Security.Application;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Encoder = Microsoft.Security.Application.Encoder;

namespace Dorneno.SydaFen
{
	using GaltaNia = Dorneno.GaltaNia.GaltaNia;

	/// <summary>
	/// Extends the DornenoBasePage and implements the form to grab a meeting workflow and create a 'doc-case' with attachments from that workflow
	/// </summary>
	public class DornenoDecisionList : DornenoBasePage
	{
		/// <summary>
		/// Upper-cased meeting item key taken from the "I" query value in Page_Init; it is used
		/// later to link the generated decision-list document to the meeting.
		/// </summary>
		string m_sMeetingItemKey;
		/// <summary>
		/// Meeting item loaded in Page_Init; Page_Load does nothing when it is null, so the table
		/// stays empty.
		/// </summary>
		IGaltaNia m_diMeetingItem;
		/// <summary>
		/// Decision rows keyed by "sequence - subject|linkKey"; each value holds three
		/// attendee-name strings, indexed 0 = not present, 1 = approve, 2 = discuss, as
		/// LoadDMDTable renders them.
		/// </summary>
		Dictionary<string, string[]> m_dicDecisionList = new Dictionary<string, string[]>();
		/// <summary>
		/// Document item keys of decisions added without attendee rows; LoadDMDTable uses
		/// membership here to pick the "M" instead of the "I" query parameter for their links.
		/// </summary>
		StringCollection m_scPostponedDecision = new StringCollection();

		protected DornenoScriptManager smDecisionList;
		protected HtmlGenericControl divHelpText;
		protected Label lblHelpText;
		protected PlaceHolder documentPlaceHolder;
		protected HtmlGenericControl divConfidentiality;
		protected Label lblConfidentiality;
		protected CheckBoxList chkConfidentiality;
		protected HtmlGenericControl divDecisionListWarning;
		protected DropDownList ddlDecisionListTemplate;
		protected CheckBox chkIncludeConcept;
		protected Button btnHandle;

		/// <summary> Sets the master page for this aspx, before the Init </summary>
		protected override void OnPreInit(EventArgs e)
		{
			// ASP.NET only allows the master page to be changed in PreInit, so this must run
			// before base.OnPreInit and before Page_Init casts Master.
			Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
			base.OnPreInit(e);
		}
		/// <summary> Initializes the popup form and resets the title of the form </summary>
		protected void Page_Init(object sender, EventArgs e)
		{
			((DornenoPopupMaster)Master).DornenoPageTitle = DornenoApp.LoadString("DECISIONLIST_TITLE");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.DecisionMaking.js");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");

			// The AI summary script is only added when the configuration allows paid features.
			if (DornenoApp.Config.JoinAiCanUsePaidFeatures)
			{
				Common.IncludeJSFile(Page, "AiDocSummary.js");
			}

			// The key is sanitised and upper-cased before lookup; every later relation query on
			// the meeting goes through the item loaded from it.
			m_sMeetingItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]).ToUpper();
			m_diMeetingItem = GaltaNia.GetIGaltaNiaFromKey(m_sMeetingItemKey, DornenoApp);

			// With no root book configured, none of the controls below are shown or hidden here,
			// so they keep their markup defaults.
			string sDecisionlistRootBook = DornenoApp.Config.ZTCDecisionListRootBook;
			if (!string.IsNullOrEmpty(sDecisionlistRootBook))
			{
				// Exposes the "no confidentiality selected" text as a client variable so the
				// client-side check wired to the button can show it.
				ScriptManager.RegisterClientScriptBlock(
				this,
				this.GetType(),
				"errormsg",
				" var m_sConfidentialitynotselected = " + DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("CONFIDENTIALITYNOTSELECTED")) + ";",
				true);

				// The button and pickers are only offered when the root book exists as a container
				// and the current user may add items to it.
				IGaltaNiaContainer diAppBook = GaltaNia.GetIGaltaNiaFromKey(sDecisionlistRootBook, DornenoApp, "CONTAINER") as IGaltaNiaContainer;
				if (diAppBook != null && diAppBook.Rights.MayAdd)
				{
					btnHandle.Visible = true;
					divHelpText.Visible = true;

					// Binding in Init runs on every request; ASP.NET applies posted check states
					// after Init, so the user's choices are still there in btnHandle_Click.
					ShowConfidentialityItems();

					LoadingDecisionListTemplateDropdown();

					btnHandle.Text = DornenoApp.LoadString("DECISIONLIST_GENERATEBUTTON");
					lblHelpText.Text = DornenoApp.LoadString("DECISIONLIST_HELPTEXT");
					// If ConfidentialitySelected returns false, the postback is cancelled and
					// btnHandle_Click does not run.
					btnHandle.OnClientClick = "SetButtonBusy(this, " + DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("BUSY")) +
																"); " + " return ConfidentialitySelected();";
					chkIncludeConcept.Text = DornenoApp.LoadString("DECISIONLIST_PDF_TITLE");
				}
				else
				{
					// Without add rights the user can still view the decision table but cannot
					// generate a list.
					btnHandle.Visible = false;
					divConfidentiality.Visible = false;
					ddlDecisionListTemplate.Visible = false;
					chkIncludeConcept.Visible = false;
				}
			}
		}
		/// <summary>
		/// Binds the template dropdown from DecsionListTemplateList; any exception is only traced
		/// and leaves the dropdown without bound items.
		/// </summary>
		private void LoadingDecisionListTemplateDropdown()
		{
			try
			{
				Dictionary<string, string> dicDecisionListTemplateFolder = DecsionListTemplateList();
				// The dictionary key (folder name or "default") becomes the posted value that is
				// passed to CreatePDF as the selected template.
				ddlDecisionListTemplate.DataSource = dicDecisionListTemplateFolder;
				ddlDecisionListTemplate.DataTextField = "Value";
				ddlDecisionListTemplate.DataValueField = "Key";
				ddlDecisionListTemplate.DataBind();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		/// <summary>
		/// Builds the template choices: an empty-key prompt, a "default" entry, then one entry per
		/// template folder under DotRoot\decisions\decisionlist.
		/// </summary>
		private Dictionary<string, string> DecsionListTemplateList()
		{
			Dictionary<string, string> dicDecisionListTemplate = new Dictionary<string, string>();
			string[] decisionListDirectories = EvdaBex.DornenoFSO.GetDirectories(Path.Combine(DornenoApp.Config.DotRoot, "decisions", "decisionlist"));

			// The empty key comes first so that no template is selected by default; the prompt
			// text comes from the page's local resources.
			dicDecisionListTemplate.Add(string.Empty, (string)GetLocalResourceObject("decisionListDropDown.Text"));
			dicDecisionListTemplate.Add("default", "Default Decision List Template");

			if (decisionListDirectories != null)
			{
				foreach (string directory in decisionListDirectories)
				{
					// Only folders whose path contains an underscore are offered, and folders
					// ending in "_DELETED" are skipped.
					if (directory.Contains("_") && !directory.EndsWith("_DELETED"))
					{
						// Example: a folder path ending in "\Board_2" gives the key "Board_2" and
						// the display text "Board" (the part before the first underscore).
						string directoryName = directory.Substring(directory.LastIndexOf('\\') + 1);

						dicDecisionListTemplate.Add(directoryName, directoryName.Split('_')[0]);
					}
				}
			}
			return dicDecisionListTemplate;
		}

		private string GetCustomerName()
		{
			var customerName = string.Empty;
			string[] folderBooks = null;
			var documentKeys = m_diMeetingItem.GetRelItemKeys("DOCUMENT", "MEETINGDOC", true);

			foreach (var document in documentKeys)
			{
				var di = GaltaNia.GetIGaltaNiaFromKey(document, DornenoApp);
				var parent = di.ParentItem;
				var diParent = GaltaNia.GetIGaltaNiaFromKey(parent, DornenoApp);
				folderBooks = diParent.GetRelItemKeys("CONTAINER", "FOLDEXCLDOCBOOK", false);
				if (folderBooks != null)
				{
					break;
				}
			}

			if (folderBooks != null)
			{
				customerName = folderBooks[0];
			}

			var caseTypeInfo = Dorneno.EvdaBex.Ztc.ZtcCommon.GetZtcCaseTypeInfo(new GaltaNiaContainer(customerName, DornenoApp).MetaDataItem);
			return caseTypeInfo?.CaseType.CustomerName;
		}

		/// <summary> Loads the form data </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			// LoadData must run before LoadDMDTable because the table is built only from the
			// fields LoadData fills; both run on postbacks too.
			if (m_diMeetingItem != null)
			{
				LoadData();
				LoadDMDTable();
			}
		}
		/// <summary>
		/// Returns the ITEM_KEY of the first DecisionListMonitor link row by IT_SEQUENCE, or an
		/// empty string when there is none or on any exception.
		/// </summary>
		private string GetDMSecretaryMonitorActionItemKey(DataSet dsWfLinkInstances)
		{
			string sLinkItemKey = string.Empty;
			try
			{
				DataView activeRows = dsWfLinkInstances.Tables[0].DefaultView;
				// This sets the RowFilter on the table's shared DefaultView; LoadData replaces
				// that filter right after reading this key.
				activeRows.RowFilter = "ITEMTYPE_KEY2 like '" + DecisionMakingLinkType.DecisionListMonitor.ToString().ToUpper() + "'";
				activeRows.Sort = "IT_SEQUENCE";
				if (activeRows != null && activeRows.Count > 0)
				{
					sLinkItemKey = DornenoGlobal.ConvertNullAndTrim(activeRows[0]["ITEM_KEY"]);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sLinkItemKey;
		}

		/// <summary>
		/// Collects the meeting's decision documents for the user's organisational units and, per
		/// document, groups attendee names from its first workflow instance by vote slot into
		/// m_dicDecisionList.
		/// </summary>
		private void LoadData()
		{
			string sLinkedOrganizationalUnitCodes = DornenoApp.Item.GetCurrentUserOrganizationalUnitCodes();

			if (!string.IsNullOrEmpty(sLinkedOrganizationalUnitCodes))
			{
				// Turns a pipe-separated code list into a quoted SQL IN list. Example: "|A|b'c|"
				// becomes "A|b'c", then "'A|b''c'", then "'A', 'b''c'", then "'A', 'B''C'". An
				// empty list adds no unit filter.
				if (sLinkedOrganizationalUnitCodes.StartsWith("|"))
				{
					sLinkedOrganizationalUnitCodes = sLinkedOrganizationalUnitCodes.Substring(1);
				}
				if (sLinkedOrganizationalUnitCodes.EndsWith("|"))
				{
					sLinkedOrganizationalUnitCodes = sLinkedOrganizationalUnitCodes.Substring(0, sLinkedOrganizationalUnitCodes.Length - 1);
				}
				sLinkedOrganizationalUnitCodes = sLinkedOrganizationalUnitCodes.Replace("'", "''");
				sLinkedOrganizationalUnitCodes = "'" + sLinkedOrganizationalUnitCodes + "'";
				sLinkedOrganizationalUnitCodes = sLinkedOrganizationalUnitCodes.Replace("|", "', '");
				sLinkedOrganizationalUnitCodes = sLinkedOrganizationalUnitCodes.ToUpper();
			}

			// Filters linked documents on the SALUTATION column, which holds the organisational
			// unit code.
			string[] saLinkedDocuments = GetLinkedDocuments("I.SALUTATION", sLinkedOrganizationalUnitCodes);
			if (saLinkedDocuments != null && saLinkedDocuments.Length > 0)
			{
				DataSet dsWfLinkInstances = null;
				foreach (string sDocItemKey in saLinkedDocuments)
				{
					// Only documents that exist and live in a decision-making document book are
					// listed.
					IGaltaNia diDoc = GaltaNia.GetIGaltaNiaFromExpiringCache(sDocItemKey, DornenoApp, "DOCUMENT");
					if (diDoc != null && diDoc.Exists && diDoc.Container.DecisionMakingDocumentBook)
					{
						// Display text, for example IT_SEQUENCE 3 and SUBJECT1 "Budget" give "3 -
						// Budget"; a link key is appended after a pipe below.
						string sDecision = DornenoGlobal.ConvertNullAndTrim(diDoc.ItemDataRow["IT_SEQUENCE"]) + " - " + DornenoGlobal.ConvertNullAndTrim(diDoc.ItemDataRow["SUBJECT1"]);
						// Three vote slots filled from each attendee row's TEXT5 value, which is
						// used as the array index.
						string[] decisions = new string[3] { string.Empty, string.Empty, string.Empty };
						string[] saLinkedWorkFlows = diDoc.GetRelItemKeys("WORKFLOWINSTANCE", "DOCUMENTWF", true);
						if (saLinkedWorkFlows != null && saLinkedWorkFlows.Length > 0)
						{
							IGaltaNiaWFInstance diWFInstance = GaltaNia.GetIGaltaNiaFromKey(saLinkedWorkFlows[0], DornenoApp, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
							if (diWFInstance != null && diWFInstance.Exists)
							{
								// The flag is set only around this one call and removed
								// afterwards, so later use of the instance does not see it.
								diWFInstance.DisplayContext["DONOTTRANSLATE_OUTCOME"] = "1";
								dsWfLinkInstances = diWFInstance.GetVisibleWorkflowLinkInstances(false);
								if (diWFInstance.DisplayContext.Contains("DONOTTRANSLATE_OUTCOME"))
								{
									diWFInstance.DisplayContext.Remove("DONOTTRANSLATE_OUTCOME");
								}
								if (dsWfLinkInstances != null && dsWfLinkInstances.Tables.Count > 0 && dsWfLinkInstances.Tables[0].Rows.Count > 0)
								{
									// The monitor key is read while the view still has its own
									// filter; the attendee filter below then overwrites the same
									// DefaultView.
									sDecision += ("|" + GetDMSecretaryMonitorActionItemKey(dsWfLinkInstances));
									DataView activeRows = dsWfLinkInstances.Tables[0].DefaultView;
									// Keeps attendee rows not marked POSTPONED in PHONE3, ordered
									// by IT_SEQUENCE.
									activeRows.RowFilter = string.Format("ITEMTYPE_KEY2 = '{0}' AND (PHONE3 IS NULL OR PHONE3 <> 'POSTPONED')", DecisionMakingLinkType.MeetingAttendees.ToString().ToUpper());
									activeRows.Sort = "IT_SEQUENCE";

									// Outcome texts are loaded in the "NL" language so they
									// compare against the stored TEXT4 value regardless of the
									// user's language.
									string[] notMeetingdecisions = { DornenoApp.LoadString("PROCESSMEETINGOUTCOME_POSTPONE", "NL"), DornenoApp.LoadString("PROCESSMEETINGOUTCOME_APPROVEDWITHCHANGES", "NL"), DornenoApp.LoadString("PROCESSMEETINGOUTCOME_APPROVEDWITHOUTCHANGES", "NL") };

									//Get de Present person
									if (activeRows != null && activeRows.Count > 0)
									{
										foreach (DataRowView row in activeRows)
										{
											// Example: rows (TEXT5 "1", "A"), (TEXT5 "1", "B"),
											// (TEXT5 "0", "C") give slots ["C; ", "A; B; ", ""].
											decisions[DornenoGlobal.ConvertNullToInt32(DornenoGlobal.ConvertNullAndTrim(row["TEXT5"]))] += DornenoGlobal.ConvertNullAndTrim(row["TEXT3"]) + "; ";
										}
										m_dicDecisionList.Add(sDecision, decisions);
									}
									else if (!string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(diDoc.ItemDataRow["TEXT4"])) && Array.FindIndex(notMeetingdecisions, (string t) => t.IndexOf(DornenoGlobal.ConvertNullAndTrim(diDoc.ItemDataRow["TEXT4"]), StringComparison.InvariantCultureIgnoreCase) > -1) > -1)
									{
										// With no attendee rows, a document whose TEXT4 is
										// contained in one of the outcome texts (case-insensitive)
										// is still listed. Its own item key replaces the monitor
										// key, its vote slots stay empty, and it is marked in
										// m_scPostponedDecision.
										m_dicDecisionList.Add(sDecision.Substring(0, sDecision.LastIndexOf('|') + 1) + diDoc.ItemKey, decisions);
										m_scPostponedDecision.Add(diDoc.ItemKey);
									}
								}
							}
						}
					}
				}
			}
		}

		void ShowConfidentialityItems()
		{
			// Fills the confidentiality checkboxes from the table item mapped to
			// CONFIDENTIALITYTABLE; if there is no mapping or table, the list stays empty.
			string sConfidentialityList = DornenoApp.Item.GetMappingKeyForZTCRootAttributes("CONFIDENTIALITYTABLE");
			if (!string.IsNullOrEmpty(sConfidentialityList))
			{
				IGaltaNiaTable diCheckboxItems = GaltaNia.GetIGaltaNiaFromKey(sConfidentialityList, DornenoApp, "TABLE") as IGaltaNiaTable;
				if (diCheckboxItems != null)
				{
					lblConfidentiality.Text = DornenoApp.LoadString("DECISIONLIST_CONFIDENTIALITYTEXT");

					DataSet dsTableRows = diCheckboxItems.GetTableValues();
					if (dsTableRows != null && dsTableRows.Tables.Count > 0)
					{
						// Items show DISPLAYMEMBER; GetSelectedConfidentiality later uses this
						// display text, not VALUEMEMBER, for filtering and storing.
						chkConfidentiality.DataSource = dsTableRows.Tables[0];
						chkConfidentiality.DataTextField = "DISPLAYMEMBER";
						chkConfidentiality.DataValueField = "VALUEMEMBER";
						chkConfidentiality.DataBind();
					}
				}
			}
		}

		/// <summary>
		/// Renders m_dicDecisionList as a two-column table (40% decision link, 60% vote summary)
		/// into documentPlaceHolder; any exception is traced and the table is not added.
		/// </summary>
		private void LoadDMDTable()
		{
			try
			{
				string sDecisionDescriptionColoumn = "40%";
				string sDecisionResultColoumn = "60%";

				HtmlTable htmlTableFeedBack = new HtmlTable();
				htmlTableFeedBack.Style.Add("font-size", "14px");
				htmlTableFeedBack.Attributes.Add("class", "decicisonlisttable");

				//ADD Header ROW 
				HtmlTableRow rowHeader = new HtmlTableRow();
				rowHeader.Attributes.Add("style", "padding: 10px; font-size: 14px; font-weight: 600;text-align:center;height:50px;");

				//ADD Header1 Coloum 
				HtmlTableCell htmlTableCellHeader1 = new HtmlTableCell();
				htmlTableCellHeader1.Style.Add(HtmlTextWriterStyle.Width, sDecisionDescriptionColoumn);
				htmlTableCellHeader1.Attributes.Add("class", "decicisonlisttable");
				htmlTableCellHeader1.InnerHtml = "<div style='font-weight: bold;'>" + DornenoApp.LoadString("DECISIONLIST_DESCRIPTION") + "</div>";
				rowHeader.Controls.Add(htmlTableCellHeader1);

				//ADD Header2 Coloum
				HtmlTableCell htmlTableCellHeader2 = new HtmlTableCell();
				htmlTableCellHeader2.Style.Add(HtmlTextWriterStyle.Width, sDecisionResultColoumn);
				htmlTableCellHeader2.Attributes.Add("class", "decicisonlisttable");
				htmlTableCellHeader2.InnerHtml = "<div style='font-weight: bold;'>" + DornenoApp.LoadString("APPROVALROUTE_HEADER") + "</div>";
				rowHeader.Controls.Add(htmlTableCellHeader2);

				//ADD HEADER Row to Table
				htmlTableFeedBack.Controls.Add(rowHeader);
				string[] reports = null;

				foreach (KeyValuePair<string, string[]> dicDecisionList in m_dicDecisionList)
				{
					HtmlTableRow row = new HtmlTableRow();
					HtmlTableCell cell = new HtmlTableCell();
					cell.Style.Add(HtmlTextWriterStyle.Width, sDecisionDescriptionColoumn);
					HtmlAnchor anchor = new HtmlAnchor();
					anchor.Target = "_blank";
					// Splits the key back into the display text and the link key that LoadData
					// joined with a pipe; keys without a pipe produce no row.
					reports = dicDecisionList.Key.Split('|');
					if (reports.Length > 1)
					{
						anchor.InnerText = reports[0];
						string decisionMakingDetailsPage = DornenoGlobal.AssembleURL(DornenoApp.Config.BaseUrl, "DecisionMakingDetails.aspx?{0}={1}");
						// Postponed entries link with "M" and their document key; the others link
						// with "I" and the monitor action item key.
						anchor.HRef = string.Format(decisionMakingDetailsPage, m_scPostponedDecision.Contains(reports[1]) ? "M" : "I", reports[1]);
						cell.Controls.Add(anchor);
						cell.Attributes.Add("class", "decicisonlisttable");
						row.Controls.Add(cell);

						HtmlTableCell cellApproval = new HtmlTableCell();
						cellApproval.Style.Add(HtmlTextWriterStyle.Width, sDecisionResultColoumn);
						cellApproval.Attributes.Add("class", "decicisonlisttable");

						var sApprovalRoute = string.Empty;
						// The vote summary is only written when at least one slot has names, so
						// postponed entries get an empty cell.
						if (!string.IsNullOrEmpty(dicDecisionList.Value[0]) || !string.IsNullOrEmpty(dicDecisionList.Value[1]) || !string.IsNullOrEmpty(dicDecisionList.Value[2]))
						{
							// Attendee names are HTML-encoded before they go into InnerHtml, while
							// the labels come from the string resources.
							sApprovalRoute += "<div style='font-weight: bold;float:left;'>" + DornenoApp.LoadString("DECISION_APPROVE") + ":</div> &nbsp;" + Encoder.HtmlEncode(dicDecisionList.Value[1]);
							sApprovalRoute += "<br/>";
							sApprovalRoute += "<div style='font-weight: bold;float:left;'>" + DornenoApp.LoadString("DECISION_DISCUSS") + ":</div> &nbsp;" + Encoder.HtmlEncode(dicDecisionList.Value[2]);
							sApprovalRoute += "<br/>";
							sApprovalRoute += "<div style='font-weight: bold;float:left;'>" + DornenoApp.LoadString("DECISION_NOTPRESENT") + ":</div> &nbsp;" + Encoder.HtmlEncode(dicDecisionList.Value[0]);
						}

						cellApproval.InnerHtml = sApprovalRoute;

						row.Controls.Add(cellApproval);
						htmlTableFeedBack.Controls.Add(row);
					}
				}

				documentPlaceHolder.Controls.Add(htmlTableFeedBack);
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception);
			}
		}

		/// <summary>
		/// Creates or reuses the DECISIONLISTPDF blob under the given document, fills it with the
		/// PDF from CreatePDF, and returns it. It returns null when no file was produced or on any
		/// exception.
		/// </summary>
		private GaltaNiaBlob CreateandLinkDecisionLinkPDF(IGaltaNia di, string[] saLinkedDocuments, string sSelectedConfidentiality, string sSelectedDecisionListTemplate)
		{
			string sFileName = string.Empty;
			try
			{
				GaltaNiaBlob diResult = new GaltaNiaBlob();
				diResult.Application = this.DornenoApp;
				GetRelItemKeysParameters grirParms = new GetRelItemKeysParameters();
				// Looks for an existing decision-list PDF blob related to this document so that
				// regeneration updates it instead of adding another.
				grirParms.ItemFilterCondition = " ITEMTYPE_KEY2 = 'DECISIONLISTPDF' ";
				string[] saTIFF = di.GetRelItemKeys("BLOB", "DOCUMENTTIFF", true, grirParms);
				string sBlobItemKey = string.Empty;
				if (saTIFF != null && saTIFF.Length > 0)
				{
					sBlobItemKey = saTIFF[0];
				}

				bool bNewItem = false;
				if (string.IsNullOrEmpty(sBlobItemKey))
				{
					// A new blob is created under the document with a fresh UID; bNewItem later
					// decides between StoreFile and Update.
					bNewItem = diResult.NewItem(di.ItemKey, "BLOB", DornenoGlobal.DornenoGetUID());
				}
				else
				{
					diResult.ItemKey = sBlobItemKey;
				}
				// The blob's new file name is passed in as a bare name; CreatePDF places it in the
				// user's upload folder and returns the full path.
				sFileName = CreatePDF(diResult.GetNewFileNameForItem(".PDF"), saLinkedDocuments, sSelectedConfidentiality, sSelectedDecisionListTemplate);
				// CreatePDF can return a path without a file when it fails early, so the blob is
				// only written when the file really exists.
				if (File.Exists(sFileName))
				{
					string sMeetingdateText = string.Empty;
					if (!string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(m_diMeetingItem.ItemDataRow["DOCUMENT_DATE"])))
					{
						// The formatted meeting date replaces %MEETINGDATE% in the title; with no
						// DOCUMENT_DATE, that placeholder becomes an empty string.
						sMeetingdateText = DornenoDate.DateFormat(DornenoGlobal.ConvertNullToDate(m_diMeetingItem.ItemDataRow["DOCUMENT_DATE"]), false, true, DornenoApp.User.Language);
					}
					// The original file name is only set on a new blob; an existing blob keeps its
					// SUBJECT2.
					if (bNewItem)
					{
						diResult.ItemDataRow["SUBJECT2"] = Path.GetFileName(sFileName);
					}
					diResult.ItemDataRow["TEXT1"] = DornenoApp.LoadString("DECISIONLIST_PDF_NAME").Replace("%MEETINGDATE%", sMeetingdateText);
					diResult.ItemDataRow["ITEMTYPE_KEY2"] = "DECISIONLISTPDF";
					diResult.ItemDataRow["BOL9"] = "1";
					// The metadata is committed before the file is stored or updated.
					diResult.Commit();

					if (bNewItem)
					{
						diResult.StoreFile(di.ItemKey, sFileName, Path.GetFileName(sFileName));
					}
					else
					{
						diResult.Update(sFileName, true, false);
					}
					return diResult;
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception);
			}
			finally
			{
				// The temporary PDF is always deleted here, including after a successful store, so
				// the blob must already hold its own copy.
				try
				{
					if (File.Exists(sFileName))
					{
						File.Delete(sFileName);
					}
				}
				catch (Exception exception)
				{
					Trace.WriteLine(exception);
				}
			}
			return null;
		}

		/// <summary>
		/// Replaces %FIELD% and %FIELD_DESCRIPTION% placeholders in sb with values from the item's
		/// form fields and returns the builder. On an exception it returns the builder partly
		/// replaced.
		/// </summary>
		StringBuilder ReplaceItemFields(IGaltaNia di, StringBuilder sb)
		{
			try
			{
				if (di != null)
				{
					//Always load the field descriptions
					di.AllFields = true;
					var sKey = string.Empty;
					foreach (DornenoField field in di.FormFields)
					{
						sKey = field.Field;
						// This is a plain substring test on the field name, so a field is
						// processed whenever its name appears anywhere in the text, not only
						// inside a placeholder.
						if (sb.ToString().Contains(sKey))
						{
							//Replace field description
							sb = sb.Replace("%" + sKey + "_DESCRIPTION%", field.Description);
							//Replace field value
							switch (field.FieldType)
							{
								case Dorneno.DornenoApp.App.FieldType.FIELD_DATE:
									DateTime dtValue = DornenoGlobal.ConvertNullToDate(di.ItemDataRow[sKey]);
									// An empty or unset date (DateTime.MinValue) becomes an empty
									// string instead of a formatted minimum date.
									sb = sb.Replace("%" + sKey + "%", dtValue == DateTime.MinValue ? string.Empty : DornenoDate.CustomDateFormat(dtValue, DornenoApp.User.Language));
									break;
								case Dorneno.DornenoApp.App.FieldType.FIELD_BOOL:
									// Booleans are written as bool.ToString(), that is "True" or
									// "False".
									sb = sb.Replace("%" + sKey + "%", DornenoGlobal.ConvertNullToBool(di.ItemDataRow[sKey]).ToString());
									break;
								default:
									switch (sKey.ToUpper())
									{
										// The SEQUENCE field reads the IT_SEQUENCE column and
										// fills both %SEQUENCE% and %IT_SEQUENCE%.
										case "SEQUENCE":
											sb = sb.Replace("%" + sKey + "%", DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["IT_" + sKey]));
											sb = sb.Replace("%IT_" + sKey + "%", DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["IT_" + sKey]));
											break;
										// SALUTATION holds an organisational unit code, which is
										// written out as the unit's name.
										case "SALUTATION":
											string sOrganizationalunit = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[sKey]);
											sOrganizationalunit = DornenoApp.Item.GetOrganizationalUnitNameFromCode(sOrganizationalunit);
											sb = sb.Replace("%" + sKey + "%", sOrganizationalunit);
											break;
										default:
											sb = sb.Replace("%" + sKey + "%", DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[sKey]));
											break;
									}
									break;
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception);
			}
			return sb;
		}

		/// <summary>
		/// Fills the decision-list HTML template, writes it to a temporary file, and converts it to
		/// a PDF named sFileName in the user's upload folder; returns that path. The temporary HTML
		/// and any image tokens are removed in finally.
		/// </summary>
		private string CreatePDF(string sFileName, string[] saLinkedDocuments, string sSelectedConfidentiality, string sSelectedDecisionListTemplate)
		{
			string sResultPDFFileName = string.Empty;
			string sDecisionListHtmlFile = string.Empty;
			List<string> tokensToRemove = new List<string>(); //Token to be removed at the end from m_diMeetingItem
			try
			{
				StringBuilder sbDocumentsHtml = new StringBuilder();
				// When the concept is not included, chapters are treated as a separate file. This
				// changes both the template paths and which documents are listed below.
				bool bChapterInSeperateFile = !chkIncludeConcept.Checked;

				// The first linked document, not the meeting, is passed to the template path
				// lookups; saLinkedDocuments must hold at least one key here.
				IGaltaNia diMeeting = GaltaNia.GetIGaltaNiaFromKey(saLinkedDocuments[0], DornenoApp);
				string templatePath = DornenoApp.WorkFlow.GetDecisionMakingPdfTemplatePath(bChapterInSeperateFile, false, diMeeting, "decisionlisttemplate.html", sSelectedDecisionListTemplate);
				sbDocumentsHtml.Append(DornenoApp.WorkFlow.GetDecisionMakingPdfTemplateHtml(templatePath, "decisionlisttemplate.html"));

				if (m_diMeetingItem != null)
				{
					sbDocumentsHtml = sbDocumentsHtml.Replace("%CURRENTDATE%", DornenoDate.DateFormat(DateTime.Now, false, true, DornenoApp.User.Language));
					// The replacement is one of two fixed values, chosen by whether the selected
					// confidentiality text contains a particular word, case-insensitive.
					sbDocumentsHtml = sbDocumentsHtml.Replace("%CONFIDENTIALITY%", sSelectedConfidentiality.IndexOf("VERTROUWELIJK", StringComparison.InvariantCultureIgnoreCase) >= 0 ? "Nee" : "Ja");
					sbDocumentsHtml = sbDocumentsHtml.Replace("%CUSTOMERNAME%", DornenoApp.Config.License.CompanyName);
					// TEXT9 is a semicolon-separated list that is shown as HTML lines.
					sbDocumentsHtml = sbDocumentsHtml.Replace("%TEXT9%", DornenoGlobal.ConvertNullAndTrim(m_diMeetingItem.ItemDataRow["TEXT9"]).Replace(";", "<br/>"));
					// Meeting fields are filled before %DECISIONSLIST% is expanded, so document
					// field placeholders in the chapters are not filled from the meeting.
					sbDocumentsHtml = ReplaceItemFields(m_diMeetingItem, sbDocumentsHtml);
					if (sbDocumentsHtml.ToString().Contains("%DECISIONSLIST%"))
					{
						StringBuilder sbDecisionListHTML = new StringBuilder();
						GetRelItemKeysParameters grirParms = new GetRelItemKeysParameters();
						if (saLinkedDocuments != null && saLinkedDocuments.Length > 0)
						{
							string sCaseTypeName = string.Empty;
							string chapterText = string.Empty;

							string chapterPath = DornenoApp.WorkFlow.GetDecisionMakingPdfTemplatePath(includeConcept: bChapterInSeperateFile, isAddendum: false, diMeeting, "decisionlistchaptertemplate.html", sSelectedDecisionListTemplate);
							string sbDocumentChapterHtml = DornenoApp.WorkFlow.GetDecisionMakingPdfTemplateHtml(chapterPath, "decisionlistchaptertemplate.html");

							IGaltaNia diDoc;
							foreach (string sDocumentKey in saLinkedDocuments)
							{
								sCaseTypeName = string.Empty;
								chapterText = string.Empty;
								diDoc = GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, DornenoApp, "DOCUMENT");

								if (diDoc != null && diDoc.Exists && diDoc.Container.DecisionMakingDocumentBook)
								{
									bool bPostPoned = string.Compare(DornenoGlobal.ConvertNullAndTrim(diDoc.ItemDataRow["TEXT4"]), DornenoApp.LoadString("PROCESSMEETINGOUTCOME_POSTPONE", "NL")) == 0;
									// A document is listed if it is postponed or the concept is
									// included; otherwise it is listed only when it is PROCESSED.
									if (bPostPoned || !bChapterInSeperateFile || DornenoGlobal.ConvertNullToBool(diDoc.ItemDataRow["PROCESSED"]))
									{
										sbDecisionListHTML.Append(sbDocumentChapterHtml);
										// Fields are replaced on the whole accumulated text;
										// earlier documents' placeholders are already gone, so
										// only this document's copy is affected.
										sbDecisionListHTML = ReplaceItemFields(diDoc, sbDecisionListHTML);
										grirParms = new GetRelItemKeysParameters();
										grirParms.OrderBy = "SEQUENCE";
										// Chapters are numbered in SEQUENCE order, starting at 1
										// for every document.
										string[] saLinkedChapters = diDoc.GetRelItemKeys("DECISIONCHAPTER", "DOCUMENTCHAPTER", true, grirParms);
										int i = 1;
										foreach (string sCaseTypeKey in saLinkedChapters)
										{
											// Example: the second chapter fills %CHAPTER2_NAME%
											// with its TEXT1 and %CHAPTER2_TEXT% with its cleaned
											// build-up memo.
											string sBookMark = "%CHAPTER" + i.ToString();

											if (sbDecisionListHTML.ToString().Contains(sBookMark + "_NAME%"))
											{
												sCaseTypeName = DornenoApp.Item.QueryField("TEXT1", sCaseTypeKey);
												sbDecisionListHTML = sbDecisionListHTML.Replace(sBookMark + "_NAME%", sCaseTypeName);
											}
											if (sbDecisionListHTML.ToString().Contains(sBookMark + "_TEXT%"))
											{
												chapterText = DornenoApp.Item.GetMemoDataFromXml(sCaseTypeKey, Dorneno.DornenoApp.Item.MemoNode.BuildUp);
												chapterText = Dorneno.DornenoApp.WorkFlow.AppWorkFlow.CleanDecisionListMarkup(chapterText);
												// InsertImgToken returns a token that is collected
												// here; the finally block removes every token once
												// the PDF is built.
												tokensToRemove.Add(DornenoApp.WorkFlow.InsertImgToken(diDoc, ref chapterText));
												sbDecisionListHTML = sbDecisionListHTML.Replace(sBookMark + "_TEXT%", chapterText);
											}
											i++;
										}
										// Placeholders for chapter slots this document did not
										// fill are cleared from i onward, so the next document's
										// chapter template starts clean.
										RemoveExtraChaptersFromTemplate(ref sbDecisionListHTML, ref i);

										if (sbDecisionListHTML.ToString().Contains("%DECISIONOUTCOME_COMMENTS%"))
										{
											var instanceItemKeys = diDoc.GetRelItemKeys("WORKFLOWINSTANCE", "DOCUMENTWF", true);

											if (instanceItemKeys != null && instanceItemKeys.Length > 0)
											{
												var instance = GaltaNia.GetIGaltaNiaFromExpiringCache(instanceItemKeys[0], DornenoApp, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;

												if (instance != null && instance.Exists)
												{
													// The postponed flag is passed on when reading link
													// instances, so postponed documents get their
													// comments from that set of links.
													DataSet dsWfLinkInstances = instance.GetVisibleWorkflowLinkInstances(bPostPoned);

													if (dsWfLinkInstances != null && dsWfLinkInstances.Tables.Count > 0 && dsWfLinkInstances.Tables[0].Rows.Count > 0)
													{
														DataView activeRows = dsWfLinkInstances.Tables[0].DefaultView;
														// Takes the memo of the first Approval link with the
														// given MARK value by IT_SEQUENCE as the outcome
														// comment.
														activeRows.RowFilter = "ITEMTYPE_KEY2 like '" + DecisionMakingLinkType.Approval.ToString().ToUpper() + "' AND MARK like 'Afgehandeld'";
														activeRows.Sort = "IT_SEQUENCE";

														if (activeRows != null && activeRows.Count > 0)
														{
															var itemKey = activeRows[0]["ITEM_KEY"].ToString();
															var afgehandeltekst = string.Empty;
															afgehandeltekst = DornenoApp.Item.GetMemoDataFromXml(itemKey, Dorneno.DornenoApp.Item.MemoNode.ItemMemo);
															// StringBuilder.Replace changes the builder in
															// place, so its return value is not needed.
															sbDecisionListHTML.Replace("%DECISIONOUTCOME_COMMENTS%", afgehandeltekst);
														}
													}
												}
											}
										}
									}
								}
							}
						}
						sbDocumentsHtml = sbDocumentsHtml.Replace("%DECISIONSLIST%", sbDecisionListHTML.ToString());
					}

					string sUploadFolder = DornenoGlobal.AssemblePath(DornenoApp.Config.TempPath, "upload\\" + DornenoGlobal.StripIlligalDirChars(DornenoApp.User.UserName));

					if (!DornenoFSO.DirectoryExists(sUploadFolder))
					{
						DornenoFSO.CreateDirectory(sUploadFolder);
					}
					sDecisionListHtmlFile = Path.Combine(sUploadFolder, m_diMeetingItem.ItemKey + "DecisionList.html");

					// Written as UTF-16 (Encoding.Unicode) for the HTML-to-PDF conversion; the
					// file name starts with the meeting key.
					File.WriteAllText(sDecisionListHtmlFile, sbDocumentsHtml.ToString(), Encoding.Unicode);

					sResultPDFFileName = DornenoGlobal.AssemblePath(sUploadFolder, sFileName);
					var logoPath = DornenoApp.WorkFlow.GetDecisionMakingPdfTemplatePath(includeConcept: bChapterInSeperateFile, isAddendum: false, diMeeting, "decisionheaderlogo.png", sSelectedDecisionListTemplate);
					var headerTemplatePath = DornenoApp.WorkFlow.GetDecisionMakingPdfTemplatePath(includeConcept: bChapterInSeperateFile, isAddendum: false, diMeeting, "decisionheadertemplate.html");
					StringBuilder sbHeaderHTMLParsed = new StringBuilder(DornenoApp.WorkFlow.GetDecisionMakingPdfTemplateHtml(headerTemplatePath, "decisionheadertemplate.html"));
					sbHeaderHTMLParsed = ReplaceItemFields(m_diMeetingItem, sbHeaderHTMLParsed);

					var footerTemplatePath = DornenoApp.WorkFlow.GetDecisionMakingPdfTemplatePath(includeConcept: bChapterInSeperateFile, isAddendum: false, diMeeting, "decisionfootertemplate.html");
					StringBuilder sbFooterHTMLParsed = new StringBuilder(DornenoApp.WorkFlow.GetDecisionMakingPdfTemplateHtml(footerTemplatePath, "decisionfootertemplate.html"));
					sbFooterHTMLParsed = ReplaceItemFields(m_diMeetingItem, sbFooterHTMLParsed);
					GC.Collect();
					// If conversion fails, the HTML is copied under the PDF name so that a file
					// still exists for the caller.
					if (!DornenoAspose.CreateHtmlToPdf(sDecisionListHtmlFile, sResultPDFFileName, true, logoPath, false, false, DornenoApp, header: sbHeaderHTMLParsed.ToString(), footer: sbFooterHTMLParsed.ToString()))
					{
						Trace.WriteLine(
							string.Format("Failed to create PDF from {0}, HTML page will be copied to {1} instead", sDecisionListHtmlFile, sResultPDFFileName), "WARNING");
						DornenoFSO.CopyFile(sDecisionListHtmlFile, sResultPDFFileName, true);
					}
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception);
			}
			finally
			{
				// The temporary HTML is deleted on every path, even when conversion or template
				// loading throws.
				if (DornenoFSO.FileExists(sDecisionListHtmlFile))
				{
					DornenoFSO.DeleteFile(sDecisionListHtmlFile);
				}

				if (m_diMeetingItem != null && tokensToRemove.Count > 0)
				{
					// Image tokens are removed through the meeting item's application, also after
					// failures.
					tokensToRemove.ForEach(token => m_diMeetingItem.Application.Blob.RemoveToken(token));
				}
			}
			return sResultPDFFileName;
		}

		/// <summary>
		/// Clears leftover %CHAPTERn_NAME% and %CHAPTERn_TEXT% placeholders starting at slot i.
		/// Example: with two chapters filled and four slots in the template, i is 3, and slots 3
		/// and 4 are emptied.
		/// </summary>
		private static void RemoveExtraChaptersFromTemplate(ref StringBuilder sbDocumentsHtml, ref int i)
		{
			//provide the chapters placeholder, if provided chapter is empty in portaltoolopen data, in that case empty needs to be replaced in place of [%CHAPTERi_Name%, %CHAPTERi%_Text%]
			if (sbDocumentsHtml.ToString().Contains("%CHAPTER"))
			{
				// Slots above 100 are never cleared.
				while (i <= 100)
				{
					var mark = "%CHAPTER" + i.ToString();
					if (sbDocumentsHtml.ToString().Contains(mark))
					{
						if (sbDocumentsHtml.ToString().Contains("%CHAPTER" + i.ToString() + "_NAME%"))
						{
							sbDocumentsHtml = sbDocumentsHtml.Replace("%CHAPTER" + i.ToString() + "_NAME%", string.Empty);
						}
						if (sbDocumentsHtml.ToString().Contains("%CHAPTER" + i.ToString() + "_TEXT%"))
						{
							sbDocumentsHtml = sbDocumentsHtml.Replace("%CHAPTER" + i.ToString() + "_TEXT%", string.Empty);
						}
					}
					// Stops as soon as no "%CHAPTER" text remains; i is passed by ref and ends at
					// the last slot checked.
					if (!sbDocumentsHtml.ToString().Contains("%CHAPTER"))
					{
						break;
					}
					i++;
				}
			}
		}

		/// <summary>
		/// Returns the meeting's related DOCUMENT keys, ordered by relation SEQUENCE descending,
		/// optionally restricted to rows whose sColumn is in the given quoted list.
		/// </summary>
		private string[] GetLinkedDocuments(string sColumn, string sSelectInColumn)
		{
			GetRelItemKeysParameters grirParms = new GetRelItemKeysParameters();
			if (!string.IsNullOrEmpty(sSelectInColumn))
			{
				// sSelectInColumn must already be a quoted, comma-separated SQL list, as LoadData
				// and GetSelectedConfidentiality build it.
				grirParms.ItemFilterCondition = " (" + DornenoApp.DataConn.UpperWhenNeeded(sColumn) + " IN (" + sSelectInColumn.ToUpper() + ")) ";
			}
			if (!string.IsNullOrEmpty(grirParms.ItemFilterCondition))
			{
				grirParms.ItemFilterCondition += " AND ";
			}
			// Documents whose TEXT4 holds the "no decision" outcome ("NL" string) are always
			// excluded; a null TEXT4 still passes.
			grirParms.ItemFilterCondition += "(" + DornenoApp.DataConn.UpperWhenNeeded("I.TEXT4") + " <> " + DornenoApp.DataConn.SqlEncode(DornenoApp.LoadString("PROCESSMEETINGOUTCOME_NODECISION", "NL")) + " OR " + DornenoApp.DataConn.UpperWhenNeeded("I.TEXT4") + " IS NULL)";
			grirParms.OrderBy = "R.SEQUENCE DESC";

			return m_diMeetingItem.GetRelItemKeys("DOCUMENT", "MEETINGDOC", true, grirParms);
		}

		/// <summary>
		/// Generates the decision list for the selected confidentiality. It reuses or creates the
		/// list document under the root book, links it to the meeting, then builds the PDF blob and
		/// opens it on the client. Any failure is only traced.
		/// </summary>
		protected void btnHandle_Click(object sender, EventArgs e)
		{
			try
			{
				string DecisionListRootFolder = DornenoApp.Config.ZTCDecisionListRootBook;
				IGaltaNia diDocument = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
				if (diDocument != null)
				{
					string sSelectedConfidentiality = GetSelectedConfidentiality();
					if (!string.IsNullOrEmpty(sSelectedConfidentiality))
					{
						// Only decision documents whose TITLE is one of the selected
						// confidentiality texts go into the PDF; with none, a warning is shown
						// instead.
						string[] saLinkedDocuments = GetLinkedDocuments("I.TITLE", sSelectedConfidentiality);
						if (saLinkedDocuments != null && saLinkedDocuments.Length > 0)
						{
							diDocument.Application = this.DornenoApp;

							string sDecisionListItemKey = string.Empty;
							bool bNewItem = false;
							// An existing list with the same confidentiality (and the concept
							// flag, if checked) is reused, so regeneration overwrites it.
							if (GetSimilarConfidentialityDecisionListItem(sSelectedConfidentiality, out sDecisionListItemKey) && !string.IsNullOrEmpty(sDecisionListItemKey))
							{
								diDocument.ItemKey = sDecisionListItemKey;
							}
							else
							{
								bNewItem = true;
							}


							// A new document is also created when the found key does not resolve
							// to an existing item.
							if (bNewItem || diDocument == null || !diDocument.Exists)
							{
								diDocument.NewItem(DecisionListRootFolder, "DOCUMENT");
							}

							if (diDocument != null && diDocument.Exists)
							{
								// Stored in the same normalised form that
								// GetSimilarConfidentialityDecisionListItem searches for: commas
								// become "; " and single quotes are removed.
								diDocument.ItemDataRow["TEXT4"] = sSelectedConfidentiality.Replace(",", "; ").Replace("'", String.Empty); 
								// BOL1 is only set when the concept box is checked; an unchecked
								// box leaves the current value.
								if (this.chkIncludeConcept.Checked)
								{
									diDocument.ItemDataRow["BOL1"] = "1";
								}

								// The meeting link and its copied fields are added only once, so
								// reusing a document does not link it twice.
								if(!this.DornenoApp.Item.ItemRelExists(m_sMeetingItemKey, diDocument.ItemKey, "MEETING", "DOCUMENT"))
								{
									diDocument.LinkItemByKey(m_sMeetingItemKey, "MEETINGDOC", true);
									diDocument.CopyLinkFields(m_sMeetingItemKey);
								}
								// The document is committed before the PDF is created, because the
								// blob is created under its item key.
								diDocument.Commit();
								var template = this.ddlDecisionListTemplate.SelectedValue;
								GaltaNiaBlob diBlob = this.CreateandLinkDecisionLinkPDF(diDocument, saLinkedDocuments, sSelectedConfidentiality, template);

								string sFilePath = string.Empty;
								if (diBlob != null)
								{
									sFilePath = CommonShared.GetOpenFileRefForBlobWithJS(diBlob);
								}

								if (!string.IsNullOrEmpty(sFilePath))
								{
									// The script from GetOpenFileRefForBlobWithJS runs on page
									// load to open the new PDF.
									ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenPdf", sFilePath, true);
								}
							}
						}
						else
						{
							divDecisionListWarning.InnerText = DornenoApp.LoadString("EMPTYDECISIONLISTMESSAGE");
							divDecisionListWarning.Style.Add("display", "");
						}
					}
					else
					{
						divDecisionListWarning.InnerText = DornenoApp.LoadString("CONFIDENTIALITYNOTSELECTED");
						divDecisionListWarning.Style.Add("display", "");
					}
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception);
			}
		}

		/// <summary>
		/// Finds the meeting's first linked decision-list document (by IT_SEQUENCE) whose TEXT4
		/// matches the selection; returns true with its key, or false with an empty key on no match
		/// or on any exception.
		/// </summary>
		bool GetSimilarConfidentialityDecisionListItem(string sSelectedConfidentiality, out string sDecisionListItemKey)
		{
			bool bResult = false;
			sDecisionListItemKey = string.Empty;
			// The same normalisation as the TEXT4 written in btnHandle_Click, so a stored value
			// matches the search text.
			sSelectedConfidentiality = sSelectedConfidentiality.Replace(",", "; ").Replace("'", String.Empty);

			try
			{
				GetRelItemKeysParameters grirParms = new GetRelItemKeysParameters();
				string sFilterCondition = " (" + DornenoApp.DataConn.UpperWhenNeeded("I.TEXT4") + " LIKE " + "(" + DornenoApp.DataConn.SqlEncode(sSelectedConfidentiality.ToUpper()) + ")) ";
				if (this.chkIncludeConcept.Checked)
				{
					// With the concept box checked, only lists flagged BOL1=1 are matched.
					sFilterCondition = sFilterCondition + " AND BOL1=1 ";
				}
				grirParms.ItemFilterCondition = sFilterCondition;
				grirParms.OrderBy = "I.IT_SEQUENCE";
				string[] saDecisionList = m_diMeetingItem.GetRelItemKeys("DOCUMENT", "MEETINGDOC", true, grirParms);
				if (saDecisionList != null && saDecisionList.Length > 0)
				{
					bResult = true;
					sDecisionListItemKey = saDecisionList[0];
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception);
			}

			return bResult;
		}

		/// <summary>
		/// Joins the display text of each checked confidentiality item, SQL-encoded and
		/// comma-separated, for the IN filter in GetLinkedDocuments; returns an empty string when
		/// nothing is checked.
		/// </summary>
		string GetSelectedConfidentiality()
		{
			string sSelectedConfidentiality = string.Empty;
			foreach (ListItem item in chkConfidentiality.Items)
			{
				if (item.Selected)
				{
					sSelectedConfidentiality += (DornenoApp.DataConn.SqlEncode(item.Text) + ",");
				}
			}
			if (sSelectedConfidentiality.EndsWith(","))
			{
				// Removes the trailing comma left by the loop.
				sSelectedConfidentiality = sSelectedConfidentiality.TrimEnd(new char[] { ',' });
			}
			return sSelectedConfidentiality;
		}
	}
}
