using System;
using System.ComponentModel;
using System.Data;
using static Dorneno.DornenoApp.App;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Dorneno.TorraDex.EditFormControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp.WorkFlow;
using Newtonsoft.Json.Linq;
using System.Linq;
namespace Dorneno.TorraDex {
	public class WorkflowItemGrid : System.Web.UI.UserControl {
		private GaltaNia.IGaltaNiaWFLinkInstance m_diWorkflowLinkInstance;
		Dorneno.DornenoApp.App m_App = Common.DornenoApp;
		public enum ItemDisplayMode {
			Default = 0,
			ShowAllProfileFields = 1,
			NewManualActivity = 2,
			// 011's name of the new manual activity page's mode
			GroupedByWorkflow = NewManualActivity
		}

		private Dorneno.TorraDex.EditFormControls.EditFormFieldProperties m_efpDecisionOutcome;
		private ItemDisplayMode m_edMode;

		protected HtmlInputHidden inpMainItemKey;
		protected HtmlInputHidden inpMainItemType;
		protected HtmlInputHidden inpMainParentKey;
		protected DornenoChecklistGrid wfChecklistGrid;
		protected HtmlGenericControl divOutcomeHeader;
		protected HtmlGenericControl spanOutcomeHeader;
		protected HtmlGenericControl divOutcomeContainer;
		protected DornenoWFManualDecisionGrid wfDecisionGrid;
		protected HtmlGenericControl divPropertiesHeader;
		protected HtmlGenericControl spanPropertiesHeader;
		protected HtmlGenericControl divPropertiesContainer;

		#region Event handlers

		protected void Page_Load(object sender, EventArgs e) {
			if (DisplayMode == ItemDisplayMode.Default) {
				divPropertiesHeader.Visible = true;
				spanPropertiesHeader.InnerText = m_App.LoadString("WORKFLOWFORM_HEADING_TEXT");
			}
			if (WorkflowLinkInstance != null) {
				GaltaNia.IGaltaNiaDecisionLinkInstance diDecisionInstance = null;
				if (WorkflowLinkInstance.LinkInstanceType == DornenoApp.WorkFlow.LinkType.Decision) {
					diDecisionInstance = WorkflowLinkInstance as GaltaNia.IGaltaNiaDecisionLinkInstance;
				}

				if (diDecisionInstance != null && diDecisionInstance.DecisionType == LinkDecisionType.ManualDecision && diDecisionInstance.WorkflowLink != null) {
					LoadActionCode();
					divOutcomeHeader.Visible = true;
					spanOutcomeHeader.InnerText = m_App.LoadString("OUTCOME");
					LoadAllManualDecisions(diDecisionInstance.WorkflowLink.DecisionTableKey);
				}
				// Runs after the outcome section is built, so the outcome controls come before the
				// property rows added to divPropertiesContainer.
				LoadWorkflowItemGrid();
				if (diDecisionInstance == null) {
					// Load the handle button only if this is a real workflowlink. Since checklists only exist for real workflowlink instances,
					// diDecisionInstance is null for normal workflowlink instances, but not null for checklists.
					if ((WorkflowLinkInstance as IGaltaNia).Exists && DisplayMode == ItemDisplayMode.Default) {
						AddHandleButton(divPropertiesContainer);
					}
				} else {
					if (diDecisionInstance.DecisionType == LinkDecisionType.Checklist) {
						wfChecklistGrid.DecisionLinkInstance = diDecisionInstance;
						wfChecklistGrid.Visible = true;
						wfChecklistGrid.ShowHandleButton = true;
					}
				}
			}

			// The variable is declared as a global so client script can locate this control's
			// elements by client ID. The fixed key "ClientId" means a second instance on the same
			// page does not register its own value.
			this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ClientId", "var sWFItemGridClientId = '" + this.ClientID + "';", true);
		}

		protected void Page_PreRender(object sender, EventArgs e) {
			if (m_efpDecisionOutcome != null && m_efpDecisionOutcome.ContentControl.ClientID != null && m_efpDecisionOutcome.ContentControl is TextBox) {
				((TextBox)m_efpDecisionOutcome.ContentControl).Attributes.Add("onchange", "javascript:ShowDecisionNotification('TEXT5','radio');");
			}
		}


		#endregion
		/// <summary>
		/// Adds TEXT7 which is the Action Code to Out come section. If undefined TEXT7 is not displayed
		/// </summary>

		private void LoadActionCode() {

			try {
				if (WorkflowLinkInstance != null && (WorkflowLinkInstance as IGaltaNia).Exists) {
					AddField((WorkflowLinkInstance as IGaltaNia).FormFields["TEXT7", true], divOutcomeContainer);
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}
		private void LoadAllManualDecisions(string sDecisionTableKey) {
			try {
				if (sDecisionTableKey.Length > 0) {
					GaltaNiaTable ditTable = new GaltaNiaTable(sDecisionTableKey, m_App);
					DataSet dsValues = ditTable.GetTableValuesWithKey(sDecisionTableKey);
					if (dsValues.Tables.Count > 0) {
						int iCount = dsValues.Tables["TABLEVALUES"].Rows.Count;

						// An empty decision table gets one retry, and only when
						// CorrectEmptyDecisionTable reports that it changed something; otherwise
						// the count stays zero and no outcome controls are added.
						if (iCount == 0) {
							// This might be because the item retrieval needed a user which hadn't been set at that time in our pipeline. 
							// If that's the case we have an escape and there's a good chance that now it WILL work.
							if (WorkflowLinkInstance.CorrectEmptyDecisionTable()) {
								dsValues = ditTable.GetTableValuesWithKey(sDecisionTableKey);
								iCount = dsValues.Tables["TABLEVALUES"].Rows.Count;
							}
						}
						if (iCount > 0) {
							// Only add radio buttons in there is less than (or equal to) 20 options:
							if (iCount <= 20) {
								wfDecisionGrid.DecisionLinkInstance = (WorkflowLinkInstance as IGaltaNiaDecisionLinkInstance);

								wfDecisionGrid.Visible = true;
							} else {
								// More than 20 outcomes are shown as the TEXT5 form field instead
								// of radio buttons. The field is kept so Page_PreRender can attach
								// the client-side onchange notification to it.
								m_efpDecisionOutcome = AddField((WorkflowLinkInstance as IGaltaNia).FormFields["TEXT5", true], divOutcomeContainer);

								if (WorkflowLinkInstance != null && (WorkflowLinkInstance as IGaltaNia).Exists && DisplayMode == ItemDisplayMode.Default) {
									PlaceHolder pclControls = new PlaceHolder();
									Common.AddDecisionNotification(pclControls, LinkDecisionType.ManualDecision, "");

									divOutcomeContainer.Controls.Add(pclControls);
									AddHandleButton(divOutcomeContainer);
								}
							}
							// The validation message is registered for both the grid and the field
							// variant, but only when at least one outcome exists.
							this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ManualDecisionMsg",
																					"var sManualDecisionValidationMsg = " + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("VALIDATIONDECISIONMANDATORY")) + ";\r\n", true);
						}
					}
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Adds the handle button and, when required, the reject case button.
		/// </summary>
		/// <param name="divContainer">DIV to add buttons to</param>
		private void AddHandleButton(HtmlGenericControl divContainer) {
			try {
				Button btnHandleButton = new System.Web.UI.WebControls.Button();
				btnHandleButton.ID = "btnStatus";
				string sText, sCssClass, sGetStatusValueDate;
				bool buseSubmitBehavior = true;
				bool bVisible = true;
				Common.GetHandleButtonProperties(WorkflowLinkInstance, out sText, out sCssClass, out sGetStatusValueDate, out buseSubmitBehavior, out bVisible, out string sToolTip);
				btnHandleButton.Text = sText;
				btnHandleButton.ToolTip = sToolTip;
				btnHandleButton.CssClass = sCssClass;
				btnHandleButton.Visible = bVisible;
				btnHandleButton.OnClientClick = sGetStatusValueDate;
				btnHandleButton.UseSubmitBehavior = buseSubmitBehavior;

				divContainer.Controls.Add(btnHandleButton);

				//Test whether the reject button should be loaded into the handle button pane
				var RejectButton = Common.GetRejectCaseButton(WorkflowLinkInstance);
				if (RejectButton != null ) {
					divContainer.Controls.Add(RejectButton);
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		#region Properties
		public IGaltaNiaWFLinkInstance WorkflowLinkInstance {
			get {
				return m_diWorkflowLinkInstance;
			}
			set {
				m_diWorkflowLinkInstance = value;
				// Setting this property writes the keys into the hidden inputs straight away, so
				// the value must not be null and the hidden controls must already exist.
				inpMainItemKey.Value = m_diWorkflowLinkInstance.ItemKey;
				inpMainItemType.Value = m_diWorkflowLinkInstance.ItemType;
				inpMainParentKey.Value = m_diWorkflowLinkInstance.MainItemKey;
			}
		}

		public ItemDisplayMode DisplayMode {
			get {
				return m_edMode;
			}
			set {
				m_edMode = value;
			}
		}
		#endregion

		#region Loading

		private void LoadWorkflowItemGrid() {
			try {
				// A missing item is still shown when AllowDeleted is set. The message depends on
				// whether a key was supplied: a key means the item was not found, no key means
				// nothing was selected.
				if (WorkflowLinkInstance == null || (!(WorkflowLinkInstance as IGaltaNia).Exists && !(WorkflowLinkInstance as IGaltaNia).AllowDeleted)) {
					if (WorkflowLinkInstance != null && (WorkflowLinkInstance as IGaltaNia).ItemKey.Length > 0) {
						AddMessage("ITEM_NOT_FOUND");
					} else {
						AddMessage("NO_ITEM_MESSAGE");
					}
				} else {
					// Audit
					if (DisplayMode == ItemDisplayMode.Default) {
						(WorkflowLinkInstance as IGaltaNia).Application.Audit.Data.AddViewItemAudit((WorkflowLinkInstance as IGaltaNia).ItemKey);
					}
					DornenoProfile dpProfile = (WorkflowLinkInstance as IGaltaNia).FormFields;
					// A completed step loads a fresh primary-only profile, so the loop below
					// iterates that profile instead of the item's own FormFields.
					if ((WorkflowLinkInstance as IGaltaNiaWFLinkInstance).IsCompleted) {
						// Retrieve all fields (if not - fields not available will be displayed as 'none')
						dpProfile = new DornenoProfile(m_App, (WorkflowLinkInstance as IGaltaNia).FormFields.ProfileKey, DornenoProfile.ProfileType.PrimaryOnly);
						dpProfile.Load();
					}
					foreach (DornenoField dfField in dpProfile) {
						try {
							// Read-only fields appear only in ShowAllProfileFields mode, except
							// TEXT7 and DATE3, which are always allowed when ShowInForm is set.
							// The match is a substring search in "TEXT7|DATE3", so a field name
							// such as "TEXT" or "DATE" also matches.
							bool bAddField = ((dfField.ShowInForm) && (!dfField.ReadOnly || DisplayMode == ItemDisplayMode.ShowAllProfileFields ||
								"TEXT7|DATE3".IndexOf(dfField.Field) >= 0));

							if (bAddField && WorkflowLinkInstance.WorkflowLink != null &&
								WorkflowLinkInstance.WorkflowLink.DecisionType == LinkDecisionType.ManualDecision &&
								(String.Compare(dfField.Field, "TEXT5", true) == 0 || String.Compare(dfField.Field, "TEXT7", true) == 0)) {
								// Add outcome fields in different way
								bAddField = false;
							}
							// The checks below replace bAddField outright rather than combining
							// with it, so MARK, TEXT3, TEXT6 and DATE2 ignore ShowInForm and
							// ReadOnly.
							if (String.Compare(dfField.Field, "MARK", true) == 0) {
								// Only add mark field when item is completed
								bAddField = (WorkflowLinkInstance as IGaltaNiaWFLinkInstance).IsCompleted;
							}

							if (String.Compare(dfField.Field, "TEXT3", true) == 0) {
								// Only add instantiator (text3) field for new manual activities
								bAddField = DisplayMode == ItemDisplayMode.NewManualActivity;
							}

							if (String.Compare(dfField.Field, "TEXT6", true) == 0) {
								// Don't show group when empty
								bAddField = (DornenoGlobal.ConvertNullAndTrim((WorkflowLinkInstance as IGaltaNia).ItemDataRow["TEXT6"]).Length > 0);
							}
							if (String.Compare(dfField.Field, "DATE2", true) == 0) {
								// Don't show date when empty
								bAddField = (DornenoGlobal.ConvertNullAndTrim((WorkflowLinkInstance as IGaltaNia).ItemDataRow["DATE2"]).Length > 0);
							}

							if (bAddField) {
								AddField(dfField, divPropertiesContainer);
							}
						} catch (Exception ex) {

							// A field that cannot be displayed must not prevent the other fields from showing.
							// AddField creates a combobox (and other types of controls) and this causes an 
							// exception when it cannot be added. 
							System.Diagnostics.Trace.Write(ex);
						}
					}
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Adds a field to the container. In doing so, makes a distinction between
		/// workflow instances and decision instances
		/// </summary>
		/// <param name="dfField">Field to add</param>
		/// <param name="divContainer">Container HTML control</param>
		private EditFormFieldProperties AddField(DornenoField dfField, HtmlGenericControl divContainer) {
			EditFormFieldProperties fieldReturn = null;

			try {
				if (dfField != null) {
					DornenoField dfOriginalField = dfField;
					fieldReturn = new EditFormFieldProperties((WorkflowLinkInstance as IGaltaNia), dfOriginalField);

					HtmlGenericControl trRow = new HtmlGenericControl("div");
					trRow.Attributes.Add("class", "row");
					trRow.ID = "ROW_" + dfOriginalField.Field;
					if (DisplayMode == ItemDisplayMode.NewManualActivity && String.Compare("TEXT3", dfOriginalField.Field, true) == 0) {
						// Instructor field -> set instantiator field
						fieldReturn.IsWorkflowInstanceHandlerField = true;
						// The handler field gets a large UsedLen so the text control does not cut
						// off the instantiator value.
						fieldReturn.ProfileField.UsedLen = 10000;
					}

					// Order matters: the description control is created first, then the button
					// cell, then the value cell, and the description is linked to the value
					// control with ForControl. If AddDescription fails it returns null, and the
					// assignment in AddFieldContents then throws and is traced.
					EditFormFieldDescription efdDescription = AddDescription(trRow, fieldReturn);
					AddButton(trRow, fieldReturn);
					AddFieldContents(trRow, fieldReturn, efdDescription);
					divContainer.Controls.Add(trRow);
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return fieldReturn;
		}

		private void AddEmptyButtonCell(HtmlGenericControl tr) {
			try {
				HtmlGenericControl divCell = new HtmlGenericControl("div");
				divCell.Attributes.Add("class", "col_1 editformtablecellbuttonfield");
				tr.Controls.Add(divCell);
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private void AddButton(HtmlGenericControl tr, EditFormFieldProperties dfFieldProperties) {
			try {
				// All item control items have the same construction. Therefore it is possible to use a base control.
				// Add as base control
				EditFormButton efbControl = CommonShared.InitWaplUserControl<EditFormButton>(Page);

				// Add control itself
				AddFormControlToTableRow(tr, efbControl, dfFieldProperties, "col_1 editformtablecellbuttonfield", false);
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private void AddFieldContents(HtmlGenericControl tr, EditFormFieldProperties dfFieldProperties, EditFormFieldDescription effdDescription) {
			try {
				EditFormField efbControl = null;

				// Completed steps and read-only fields always get the read-only value control.
				// Field types other than Text, Char, Date and Bool leave efbControl null, which
				// gives an empty cell.
				if (WorkflowLinkInstance != null && (WorkflowLinkInstance.IsCompleted || dfFieldProperties.ProfileField.ReadOnly)) {
					// Add as base control
					efbControl = CommonShared.InitWaplUserControl<EditFormReadOnlyFieldValue>(Page);
				} else {
					// Make a distinction between different field types. 
					if (dfFieldProperties.ProfileField.FieldType == FieldType.Text || dfFieldProperties.ProfileField.FieldType == FieldType.Char) {
						efbControl = CommonShared.InitWaplUserControl<EditFormTextFieldValue>(Page);
					} else if (dfFieldProperties.ProfileField.FieldType == FieldType.Date) {
						efbControl = CommonShared.InitWaplUserControl<EditFormDateFieldValue>(Page);
					} else if (dfFieldProperties.ProfileField.FieldType == FieldType.Bool) {
						efbControl = CommonShared.InitWaplUserControl<EditFormBoolFieldValue>(Page);
					}
				}
				AddFormControlToTableRow(tr, efbControl, dfFieldProperties, "col_7 last columnsfordecisioncontrol defaultfontforhandlerui", false);

				effdDescription.ForControl = efbControl;
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private EditFormFieldDescription AddDescription(HtmlGenericControl tr, EditFormFieldProperties dfFieldProperties) {
			try {
				// All item control items have the same construction. Therefore it is possible to use a base control.
				// Add as base control
				EditFormFieldDescription efdDescription = CommonShared.InitWaplUserControl<EditFormFieldDescription>(Page);

				// Add control itself
				AddFormControlToTableRow(tr, efdDescription, dfFieldProperties, "col_4 columnsfordecisioncontrol defaultfontforhandlerui", true);

				return efdDescription;
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return null;
		}

		private void AddFormControlToTableRow(HtmlGenericControl tr, EditFormField efb, EditFormFieldProperties dfFieldProperties, string sStyle, bool bShowButton) {
			try {
				HtmlGenericControl divCell = new HtmlGenericControl("div");
				divCell.Attributes.Add("class", sStyle);

				if (efb != null) {
					efb.Item = WorkflowLinkInstance as IGaltaNia;
					efb.Properties = dfFieldProperties;
					divCell.Controls.Add(efb);
				}
				tr.Controls.Add(divCell);
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private void AddMessage(string sResourceString) {
			try {
				string sMessage = Common.DornenoApp.LoadString(sResourceString);

				// An unknown or empty resource string adds no row at all.
				if (sMessage.Length > 0) {
					HtmlGenericControl trRow = new HtmlGenericControl("div");
					trRow.Attributes.Add("class", "row");

					HtmlGenericControl tdCell = new HtmlGenericControl("div");
					tdCell.Attributes.Add("class", "col_12 last");
					tdCell.InnerText = sMessage;

					trRow.Controls.Add(tdCell);
					divPropertiesContainer.Controls.Add(trRow);
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		#endregion
	}

}
