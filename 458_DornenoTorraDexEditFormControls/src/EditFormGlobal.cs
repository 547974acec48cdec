using System;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Data;
using Dorneno.GaltaNia;
using System.Web.UI.WebControls;
using System.Web.UI;
using static Dorneno.DornenoApp.Item;
using Dorneno.DornenoApp.User;

namespace Dorneno.TorraDex.EditFormControls
{
	public class CreateButtonEventArgs
	{
		public Dorneno.GaltaNia.IGaltaNia Item;
		public string ButtonText;
		public string ButtonId;
		public string ImageUrl;
		public bool ButtonPressed;
		public string ConfirmationMessage;
		public string ClientClickFunction;
		public bool Cancel;
		public bool Enabled;
	}

	/// <summary>
	/// Keeps track of EditWebControl properties.
	/// </summary>
	public class EditFormFieldProperties
	{
		private string m_sPostalCodeFields = string.Empty;
		private string m_sJavascriptClientPrefix = string.Empty;
		private Dorneno.EvdaBex.DornenoField m_dfItemprofileField;
		private Dorneno.GaltaNia.IGaltaNia m_di;
		private string m_sDropdownKey = string.Empty;
		private string m_sDropdownItemType = string.Empty;
		private string m_sProfileKey = string.Empty;

		private System.Web.UI.Control m_cntContentControl;

		private int m_iLargeLookUpDropDown = -1;

		private bool m_bAnswerTemplateField = false;
		private bool m_bShowLinkAfterDropdown = false;
		private bool m_bScanBrowseField = false;

		private EditFormGlobal.EditFormDisplayMode m_efdMode = EditFormGlobal.EditFormDisplayMode.Default;
		private EditFormButton.EditFormButtonStyle m_bsButtonStyle = EditFormButton.EditFormButtonStyle.None;
		private int m_iCalculateRequiredInputLength = -1;
		private bool m_bIsWorkflowInstanceHandlerField;

		public EditFormFieldProperties(Dorneno.GaltaNia.IGaltaNia di, Dorneno.EvdaBex.DornenoField df)
		{
			m_di = di;
			m_dfItemprofileField = df;
			InitDropDownProperties();
			// The comparisons are case-sensitive, so "memo" does not count as a scan browse field.
			m_bScanBrowseField = String.Compare(df.Field, "MEMO") == 0 && String.Compare(df.ItemProfileKey, "SCANDEF") == 0;
		}

		/// <summary>
		/// - Set Ddl's TableKey to itemType
		/// - Set Ddl's DropDownParentKey to parent itemkey
		/// </summary>
		private bool InitDropDownProperties()
		{
			// Any exception is traced and the method returns false. Properties set before the
			// failure keep their values.
			try
			{
				this.DropDownParentKey = string.Empty;

				/// the ItemType of a linked table (field TABLECON1, TABLECON2 etc) is stored in the tablecon.ItemType field:
				string sRelatedItemType = null;
				if (ProfileField.ItemProfile != null)
				{
					sRelatedItemType = ProfileField.ItemProfile.IsTableField(ProfileField.Field);
				}

				if (sRelatedItemType != null)
				{
					/// if we are adding a document to an exclusive map or casetype instance we do not want to let the user move the document
					/// to an other map/casetype instance.
					if (String.Compare(sRelatedItemType, "FOLDER", true) == 0)
					{
						// && binds tighter than ||, so decisions qualify without the
						// exclusive-document check. The cast below assumes both kinds implement
						// IDornenoExclusiveItem.
						if (Item is IGaltaNiaDocument && ((IGaltaNiaDocument)Item).IsExclusiveDocumentItem || Item is IGaltaNiaDecision)
						{
							if (((IDornenoExclusiveItem)Item).ExclusiveParentFolderItem != null)
							{
								// The field is locked and the remaining dropdown setup is skipped.
								// DropDownItemType stays empty and DropDownParentKey stays empty.
								ProfileField.ReadOnly = true;
								return false;
							}
						}
					}

					if (String.Compare(sRelatedItemType, "CONTACT", true) == 0)
					{
						this.DropDownItemType = "CONTACT";
						if (Item != null)
						{
							DropDownParentKey = Item.GetLinkedItemKeyFromFieldValue("ADDRESS");
						}
					}
					else
					{
						this.DropDownItemType = sRelatedItemType;
					}
				}
				else
				{
					string sDDItemParentFieldName;
					string sItemType;
					if (ProfileField.IsCustomItemTypeTableField(out sItemType, out sDDItemParentFieldName))
					{
						/// D3CORE-6420 for the standard dropdown screen (D3Structure/Controls/Dropdowns/Standard.aspx.cs) is the table key of the menufolder item type
						/// "92FOLDERTAB" also used by the show list link (D3Structure/Controls/EditForm.ascx.cs), so we have to correct that here.
						if (String.Compare(sItemType, "FOLDERTAB", true) == 0)
						{
							ProfileField.TableKey = "FOLDERTAB";
						}
						/// In the casetype configuration, these 2 custom item types goes under the category 'Standaard type'.
						/// And need be handled as standard item if web properties is set to do so.
						if (String.Compare(sItemType, "ROLE", true) == 0)
						{
							ProfileField.TableKey = "ROLE";
						}
						this.DropDownItemType = sItemType;
						if (!string.IsNullOrEmpty(sDDItemParentFieldName) && Item != null)
						{
							this.DropDownParentKey = Item.GetLinkedItemKeyFromFieldValue(sDDItemParentFieldName);
						}
					}
				}

				/// we need a link to the document itself when:
				///  - it's part of the fileversion
				///  - the user gets access
				///  - the creator/validator is selected
				if (String.Compare(ProfileField.Field, "SUBJECT2") == 0 && String.Compare(ProfileField.TableKey, "FILEVERSION", true) == 0)
				{
					m_bShowLinkAfterDropdown = true;
				}

				/// the two if statements above both failed:
				/// check if the ProfileField is a TableField, set DropDownItemType when it is:
				if (this.DropDownItemType.Length == 0 && this.DropDownParentKey.Length == 0 && this.ProfileField.TableKey.Length > 0)
				{
					this.DropDownItemType = "TABLECON";
					if (ProfileField != null)
					{
						this.DropDownParentKey = ProfileField.TableKey;
					}
				}

				// When a type is known but no parent key, a selection book is taken from the
				// item's container. A CONTAINER item supplies its own selection book.
				if (DropDownItemType.Length > 0 && DropDownParentKey.Length == 0)
				{
					//For example with a group type field we want the parent key of the group not of the else
					//condition which is the default rule otherwise
					//we want GROUP to get itemkey of groupsbook (0) and not selectionbook (1 - default)
					string sItemTypes = EditFormGlobal.AllowedSelButtonBookTypes(DropDownItemType);
					if (m_di != null)
					{
						if (String.Compare(m_di.ItemType, "CONTAINER", true) == 0)
						{
							IGaltaNiaContainer cnt = m_di as IGaltaNiaContainer;
							if (cnt != null)
							{
								DropDownParentKey = cnt.GetSelectionBookForType(sItemTypes);
							}
						}
						else if (!IgnoreDropDownParentKey())
						{
							DropDownParentKey = m_di.Container.GetSelectionBookForType(sItemTypes);
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return false;
		}

		public bool IgnoreDropDownParentKey()
		{
			bool ignoreDropDownParentKey = false;
			try
			{
				ignoreDropDownParentKey = IsContactSurnameDropDown();

				if (!ignoreDropDownParentKey)
				{
					ignoreDropDownParentKey = (String.Compare(DropDownItemType, "TAB") == 0 && String.Compare(Item.ItemType, "DOCUMENT", true) == 0);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return ignoreDropDownParentKey;
		}
		
		/// <summary>
		/// Expression that checks if a field name represents a contact surname fieldname (e.g including the related contact field).
		/// </summary>
		public bool IsContactSurnameDropDown()
		{
			return CommonShared.IsContactSurnameDropDown(ProfileField.Field, this.DropDownItemType);
		}

		public DornenoField ProfileField
		{
			get { return m_dfItemprofileField; }
		}

		public IGaltaNia Item
		{
			get
			{
				return m_di;
			}
		}

		public string PostalCodeFields
		{
			get { return m_sPostalCodeFields; }
			set { m_sPostalCodeFields = value; }
		}

		/// <summary>
		/// The name of the field in the <see cref="GaltaNia"/> databaserow.
		/// </summary>
		public string ItemDataRowFieldName
		{
			get
			{
				return TranslateItemField(ProfileField.Field);
			}
		}

		private string TranslateItemField(string sField)
		{
			// On Oracle, FUNCTION is mapped to DFUNCTION before the general translation. Every
			// other field goes straight to the shared translation.
			if (m_di != null && m_di.Application.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.Oracle)
			{
				if (String.Compare(sField, "FUNCTION", true) == 0)
					return "DFUNCTION";		
			}
			return DornenoGlobal.TranslateItemField(sField);
		}

		public bool IsReadonly
		{
			get
			{
				bool isReadOnly = false;

				// ARCHIVED ignores ProfileField.ReadOnly. It is editable when the user may either
				// edit or archive the item.
				if (ProfileField.Field == "ARCHIVED")
				{
					isReadOnly = !Item.Rights.MayEdit && !Item.Rights.MayArchive;
				}
				else
				{
					isReadOnly = ProfileField.ReadOnly || !Item.Rights.MayEdit;

					//check workflow
					if (!isReadOnly && String.Compare(ProfileField.Field, "MEMO", true) == 0)
					{
						// The item type is wrapped in '|' on both sides, so only a whole entry
						// matches. "ACTIVITY" matches, but "ACT" or "VITY" do not.
						if ("|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + Item.ItemType + "|") >= 0 || (String.Compare(Item.ItemType, "BLOB", true) == 0 && this.MemoPathHasValue))
						{
							isReadOnly = true;
						}
					}

					// This branch only applies when the field is already read-only. It can reopen
					// the MARK field during a workflow rollback. The checks after it can close
					// MARK again.
					if (isReadOnly && String.Compare(Item.ItemType, "WORKFLOWLINKINSTANCE") == 0 && CommonShared.DornenoApp.User.CanRollbackWorkflow(this.Item as IGaltaNiaWFLinkInstance))
					{
						//All edit fields of a workflowlinkinstance are read only.
						//But we need to allow the editing of the mark field when the linkinstance is rolled back
						//so we can remove the mark preventing a leadtime violation on a document and any possible
						//underlying reasons like for multi datum workflows.
						if (String.Compare("MARK", ProfileField.Field) == 0)
						{
							IGaltaNiaDecisionLinkInstance di = this.Item as IGaltaNiaDecisionLinkInstance;
							if (di != null && di.DecisionType == LinkDecisionType.Question_Repeat)
							{
								isReadOnly = true;
							}
							else
							{
								IGaltaNiaWFLinkInstance li = this.Item as IGaltaNiaWFLinkInstance;
								//if the workflowlinkinstance is started we don't allow editing the mark field during rollback
								//also when the workflowlinkinstance avoids locking and the workflowstructure is changed
								//we always allow rollback and this will get the unlocked workflowinstance in a corrupt status.
								//with this knowledge we don't allow editing the mark field of the workflowlinkinstance items when
								//the workflowinstance is unlinked!

								if (li.IsProcessed && CommonShared.DornenoApp.WorkFlow.IsUnlinkedWorkflowInstance(li.WorkflowInstanceKey)
									|| li.WorkflowInstance != null && li.WorkflowInstance.Workflow.IsPartnerCasetypeWorkflow && ProfileField.ReadOnly
									|| DornenoGlobal.ConvertNullToBool(li.DisplayContext["DMActionInFrameMode"]))
								{
									isReadOnly = true;
								}
								else
								{
									isReadOnly = false;
								}
							}
						}

						//this is the indication for a resetted worflow. Then allows to change mark field.
						if (string.Compare(DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["PHONE3"]), "Rolledback") == 0 && Item.IsDeleted)
						{
							isReadOnly = true;
						}
					}
				}

				return isReadOnly;
			}

		}
		public bool MemoPathHasValue
		{
			get
			{
				// Each read fetches the MEMO blob from the database. Callers should not query this
				// in a loop.
				if (CommonShared.DornenoApp.Item.GetMemoDataFromXmlText(CommonShared.DornenoApp.DataConn.GetBlobColumn("ITEM", "ITEM_KEY", Item.ItemKey, "MEMO"), MemoNode.Path).Length > 0)
				{
					return true;
				}
				return false;
			}
		}


		public System.Web.UI.Control ContentControl
		{
			get
			{
				return m_cntContentControl;
			}
		}
		public string JavascriptClientPrefix
		{
			get { return m_sJavascriptClientPrefix; }
		}
		public void SetContentControlContext(System.Web.UI.Control cnt)
		{
			try
			{
				// The first call sets both the prefix and the control. Later calls change nothing
				// unless one of the two is still unset.
				if (m_sJavascriptClientPrefix.Length == 0 || m_cntContentControl == null)
				{
					// This assumes at least two parent levels and an '_' in the grandparent's
					// ClientID. Otherwise the exception is traced and both fields stay unchanged.
					System.Web.UI.Control c = cnt.Parent.Parent;
					m_sJavascriptClientPrefix = c.ClientID.Substring(0, c.ClientID.LastIndexOf('_'));
					m_cntContentControl = cnt;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		/// <summary>
		/// The result is cached after the first call. Later calls ignore app and diFormItem and
		/// return the first value.
		/// </summary>
		public int CalculateRequiredInputLength(App app, IGaltaNia diFormItem)
		{
			// -1 means "not computed". A computed value of 0 or more is never recomputed.
			if (m_iCalculateRequiredInputLength < 0)
			{
				m_iCalculateRequiredInputLength = CommonShared.CalculateRequiredInputLength(DropDownParentKey, DropDownItemType, ProfileField.Field, app, diFormItem);
			}
			return m_iCalculateRequiredInputLength;
		}

		/// <summary>
		/// itemkey of selectionbook or the tablecon table
		/// </summary>
		public string DropDownParentKey
		{
			get
			{
				return m_sDropdownKey;
			}
			set
			{
				m_sDropdownKey = value;
			}
		}
		/// <summary>
		/// Indicates in which itemtype should be searched for the dropdown data.
		/// 
		/// The value is valid for searches in any itemtype, tablecon's and 
		/// custom itemtypes as well.
		/// </summary>
		public string DropDownItemType
		{
			get
			{
				return m_sDropdownItemType;
			}
			set
			{
				m_sDropdownItemType = value;
			}
		}

		public bool LargeLookUpDropDown
		{
			get
			{
				// -1 means "not read yet", 1 means true and 0 means false. The setter overrides
				// the FastTable default for good.
				if (m_iLargeLookUpDropDown == -1)
				{
					m_iLargeLookUpDropDown = this.ProfileField.FastTable ? 1 : 0;
				}
				return m_iLargeLookUpDropDown == 1;
			}
			set
			{
				m_iLargeLookUpDropDown = value ? 1 : 0;
			}

		}
		public string ProfileKey
		{
			get
			{
				return m_sProfileKey;
			}
			set
			{
				m_sProfileKey = value;
			}
		}

		public bool IsAnswerTemplateField
		{
			get
			{
				return m_bAnswerTemplateField;
			}
			set
			{
				m_bAnswerTemplateField = value;
			}
		}

		public bool IsPasswordField
		{
			get
			{
				return ProfileField.PassWordField;
			}
		}

		public bool ShowLinkAfterDropdown
		{
			get
			{
				return m_bShowLinkAfterDropdown;
			}
		}
		public bool IsScanBrowseField
		{
			get
			{
				return m_bScanBrowseField;
			}
		}
		public EditFormGlobal.EditFormDisplayMode DisplayMode
		{
			get
			{
				return m_efdMode;
			}
			set 
			{
				m_efdMode = value;
			}
		}

		public string AceContext
		{
			get
			{
				//the ace context is comprised of the following values
				//Dropdownparentkey, dropdownitemtype, item key, item euring (if multi level), field table level, profile field length, field name
				//for bulk actions the item key is not of any value as DORNENO do not store an item for the bulk action. So we
				//send a string indicating that this is a bulk action 
				//for the standard field form the parent key is used. which int DORNENO corresponds to an item key
				//parent key is not used for bulkmodify as DORNENO DropDownData class does not take parentkey into account, but uses itemKey instead
				//itemkey is used for bulkask since this corresponds parentkey and thus can be used for bulkask
				string context = this.DropDownParentKey + "|" + this.DropDownItemType+ "|";

				//We can't store this in the session variable
				//since the workflow inherits an itemkey from the casetype item (?!) in item.formitem.itemkey property.
				//Setting the workflow itemkey to the session when displaying the workflow also causes an enddatum problem,
				//since the values for the document are updated as soon as the workflow itemkey changes.
				//Therefore we incorportate the euring as well for multi level values
				if (this.Item != null)
				{
					context += this.Item.ItemKey;

					if (this.Item.TableLevel > 0)
					{
						context = context + "-" + this.Item.TableLevel;
					}
				}

				context = context + "|" + this.ProfileField.TableLevel + "|" + this.ProfileField.UsedLen + "|" + this.ProfileField.Field;

				if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ModifyBulkItem)
					context += "|BULKMODIFY";
				return context;
			}
		}

		internal EditFormButton.EditFormButtonStyle ButtonStyle
		{
			get { return m_bsButtonStyle; }
			set { m_bsButtonStyle = value; }
		}

		public bool IsWorkflowInstanceHandlerField
		{
			get
			{
				return m_bIsWorkflowInstanceHandlerField;
			}
			set { m_bIsWorkflowInstanceHandlerField = value; }
		}

	}

	/// <summary>
	/// Vind de gemeenschappelijke eigenschappen en methodes van alle Formulier webcontrols.
	/// Hierdoor wordt het geheel modulair opgebouwd zodat insert, modify naast andere
	/// specifieke Form's van hetzelfde EditFormTable "EditForm" gebruik kunnen maken.
	/// </summary>
	public abstract class EditFormGlobal
	{

		/// <summary>
		/// Check if the main Item has a Relation (based on table) with the input item.
		/// Here we exclude the filters as well; FOLDER, MEMO, BLOB, ACTIVITY, etc.
		/// </summary>
		/// <param name="sRelatedItemType">ItemType to check</param>
		public static bool RelFormViewPossible(string sMainItemKey, string sRelatedItemType)
		{
			// Contains does a substring match, so fragments such as "TAB" or "ACT" also pass. The
			// Length check keeps an empty type out, because an empty string is contained in any
			// string.
			bool blnRelFormViewPossible = "CONTACT|BLOB|ACTIVITY|WORKFLOWINSTANCE|TABS|PROTOSACT".Contains(sRelatedItemType) && sRelatedItemType.Length > 0;

			if (blnRelFormViewPossible && String.Compare(sRelatedItemType, "CONTACT", true) == 0)
			{
				blnRelFormViewPossible = String.Compare(CommonShared.DornenoApp.Item.GetItemType(sMainItemKey), "ADDRESS", true) == 0;
			}

			/// This also checks typenames that are are not listed in the filters above.
			if (!blnRelFormViewPossible && String.Compare(sRelatedItemType, "MEMO", true) != 0 && CommonShared.DornenoApp.Item.IsRelatedCustomItemType(sRelatedItemType))
				blnRelFormViewPossible = true;

			return blnRelFormViewPossible;
		}

		public static string AllowedSelButtonBookTypes(string sSelItemType)
		{
			string sAllowedBookTypes = sSelItemType;

			// ADDRESS lookups may also use contact books. Example: "ADDRESS" gives
			// "ADDRESS|CONTACT", while any other type comes back unchanged.
			if (String.Compare(sAllowedBookTypes, "ADDRESS", true) == 0)
				sAllowedBookTypes += "|CONTACT";

			return sAllowedBookTypes;
		}

		public enum EditFormDisplayMode
		{
			Default,
			RelItemList,
			RelItemForm,
			SidePanel,
			Answer,
			NewWindow,
			ModifyBulkItem,
			HandleBulkItem,
			MergeFilesFromCaseOverviewBulkItem,
			// the edit form of a new item to link, and of a file to link
			LinkNewItem,
			LinkFile,
			// other names: the related item shown as a form or a list, the item page, and the bulk forms (every row
			// with its checkbox; a workflow step's handling; a bulk action)
			Form = RelItemForm,
			List = RelItemList,
			ItemPage = Default,
			ItemPageBulk = ModifyBulkItem,
			BulkWorkflowFlow = HandleBulkItem,
			BulkAction = MergeFilesFromCaseOverviewBulkItem
		}
		/// <summary>
		/// Compensate for font and scaling differences between browsers.
		/// </summary>
		internal static double CorrectDisplayWidthForBrowser(double dValue)
		{
			try
			{
				/// define div width to prevent the explorer to draw other GUI elements than split2panels and cause a
				/// horizontal scroll bar at the right side.
				bool ieBrowser = Dorneno.DornenoApp.Config.IsWindows;
				// The non-short-circuit & evaluates both operands. The result is the same as with
				// &&.
				if (CommonShared.BrowserTypeStartsWith("netscape") & ieBrowser) // firefox
				{
					// FF
					return 1 + Math.Ceiling((dValue - 1) * 0.6);
				}
				else if (CommonShared.BrowserTypeStartsWith("ie6|ie7|ie8"))
				{
					//MSIE
					return Math.Ceiling(0.5 + dValue * 1.12);
				}
				else if (DornenoApp.Config.IsMobileWebKit)
				{
					return Math.Ceiling(1 + dValue * 1.05);
				}
				else
				{
					// Example: a value of 10 gives 11. On an exception the value is returned
					// unchanged.
					return Math.Ceiling(1 + dValue);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return dValue;
		}

		/// <summary>
		/// Return an unique Aspnet id for the control representing an EditFormField.
		/// The displaymode is not taken into acocunt - so the id is unique for a page.
		/// </summary>
		public static string GetAspNetIdForField(EditFormFieldProperties efp)
		{
			return GetAspNetIdForField(efp, "e");
		}
		public static string GetAspNetIdForField(EditFormFieldProperties efp, string sFieldPrefix)
		{
			try
			{
				// IsReadonly is part of the id, so a field gets a different id when it switches
				// between read-only and editable.
				return GetAspNetIdForFieldName(efp.ProfileField.Field, efp.ProfileField.FieldType, efp.IsReadonly, sFieldPrefix);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			// An exception yields an empty id, which callers must not use as a control id.
			return string.Empty;
		}

		internal static void CorrectTextBoxRightBorder(TextBox txt)
		{
			// compensate off bottom border bug in IE's full screen mode with a textbox containing 1 line of content
			// could cause a wrong log in prompt with a login key while IE is in full screen mode.
			txt.Style[HtmlTextWriterStyle.MarginRight] = "2px";

			/* fix 101825 no right border for scaled down browser font size ctrl+mousewheel. */
			if (Config.IEMajorVersion > 0 && Config.ScreenDetected != null && Config.ScreenDetected.WindowScale < 0.8)
			{
				// A leading space keeps any existing class names separate.
				txt.CssClass += " ietxtborder";
			}
		}

		/* clientids : Return an unique Aspnet id for the control representing an EditFormField.
		 * The displaymode is not taken into acocunt - so the id is unique for a page.*/
		internal static string GetAspNetIdForFieldName(string sField, App.FieldType ftFieldType, bool bIsReadOnly, string sFieldPrefix)
		{
			string sAspNetId = string.Empty;

			if (bIsReadOnly)
				sAspNetId += "r";

			// Field types not listed here add no letter. Such ids differ only by the read-only
			// flag, the prefix and the field name.
			switch (ftFieldType)
			{
				case App.FieldType.Memo:
					sAspNetId += "b"; break;
				case App.FieldType.DateTime:
					sAspNetId += "d"; break;
				case App.FieldType.Numeric:
					sAspNetId += "n"; break;
				case App.FieldType.Character:
					sAspNetId += "t"; break;
			}

			// add the prefix to avoid duplicate control id's on the screen.
			sAspNetId += "_" + sFieldPrefix + "_" + sField.ToLower();
			return sAspNetId;
		}
	}
}
