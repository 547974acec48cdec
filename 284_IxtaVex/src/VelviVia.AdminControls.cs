/*
 * Edits one entity definition, identified by the EDKey query-string value, through chained
 * dropdowns: item type, then book (or task entity definition), then unique field, along with a set
 * of access-right checkboxes. Page_Load reloads the definition's type on every request, because
 * LoadLabelText, LoadBooks, LoadFields and SetRightsCheckBoxState all branch on it. On the first
 * request it fills the dropdowns and then calls LoadEntityDefinition, which selects the stored
 * values and calls the selection-change handlers directly so the dependent lists fill in order.
 * The rights handlers call one another to keep the rule that Delete implies Add, Add implies
 * Change, and any right implies Read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using AjaxControlToolkit;


using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using VelviVia.Mapping;

using VelviVia.Events.Subscription;


namespace IxtaVex
{
	public class DornenoEntityDefinitionControl : System.Web.UI.UserControl
	{
		protected UpdatePanel upEntityDefinition;

		protected Label lblEntityType;
		protected Label lblEntityTypeValue;
		protected Label lblEntityDescription;
		protected TextBox txtEntityDescription;
		protected HtmlTableRow trEntityDefintion;
		protected Label lblEntityDefinitionID;
		protected TextBox txtEntityDefinitionId;
		protected HtmlTableRow trSystemKey;
		protected Label lblSystemKey;
		protected DropDownList ddlSystems;
		protected HtmlTableRow trItemType;
		protected Label lblItemType;
		protected DropDownList ddlItemTypes;
		protected HtmlTableRow trBooks;
		protected Label lblBooks;
		protected DropDownList ddlBooks;
		protected HtmlTableRow trUniqueField;
		protected Label lblUniqueField;
		protected DropDownList ddlFields;
		protected HtmlTableRow trExternalIdType;
		protected Label lblExternalIdType;
		protected DropDownList ddlExternalIdTypes;
		protected Label lblRights;
		protected CheckBox chkRead;
		protected CheckBox chkChange;
		protected CheckBox chkAdd;
		protected CheckBox chkDelete;

		#region Local varialbles
		private string m_sEntityDefinitionKey = string.Empty;
		private string m_sEntityDefinitionType = string.Empty;
		#endregion

		#region Webform Designer generated code
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Private fields start empty on each request, so the key and type are read here on
			// postbacks too, before any event handler uses them.
			this.m_sEntityDefinitionKey = this.Request.QueryString.Get("EDKey");
			EntityDefinition edTemp = null;

			if(!string.IsNullOrEmpty(this.m_sEntityDefinitionKey))
			{
				edTemp = new EntityDefinition(CommonWeb.DornenoApp, this.m_sEntityDefinitionKey, true, true);
				this.m_sEntityDefinitionType = edTemp.EntityTypeKey;
			}

			if(!IsPostBack)
			{
				LoadLabelText();
				LoadRightsCheckboxText();

                if (edTemp != null)
				{
					// A fixed definition hides all mapping rows and skips loading their dropdowns,
					// but LoadEntityDefinition still runs to fill the description and rights.
					if(edTemp.Fixed)
					{
						this.trEntityDefintion.Visible = false;
						this.trSystemKey.Visible = false;
						this.trItemType.Visible = false;
						this.trBooks.Visible = false;
						this.trUniqueField.Visible = false;
						this.trExternalIdType.Visible = false;
					}
					else
                    {
                        LoadSystems();
						LoadItemTypes();
						// The external-identifier row is shown, and its dropdown filled, only when
						// the configuration reports that the column exists.
						if(CommonWeb.DornenoApp.Config.ExternalIdTypeColumnExists)
						{
							this.trExternalIdType.Visible = true;
							LoadExternalIdentifierTypes();
						}
						else
						{
							this.trExternalIdType.Visible = false;
						}
					}

					// Runs after the systems, item types and external identifier types are bound,
					// because it selects the stored values by their keys in those dropdowns.
					LoadEntityDefinition();
				}
			}
		}
		#endregion

		#region Handler functions

		/// <summary>
		/// Rebuilding the books list also rebuilds the fields list and the rights state, because
		/// LoadBooks calls the books handler.
		/// </summary>
		protected void ddlItemTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sSelectedItemType = this.ddlItemTypes.SelectedValue;
			LoadBooks(DornenoGlobal.ConvertNullAndTrim(sSelectedItemType));
		}

		protected void ddlBooks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sSelectedItemKey = this.ddlBooks.SelectedValue;
			// Re-runs the rights rules for the new book. Only case-type definitions are affected.
			LoadFields(sSelectedItemKey);
			SetRightsCheckBoxState();
		}

		/// <summary>
		/// Change right changed from checked to unchecked and viceversa
		/// </summary>
		protected void ChangeRights_Changed(object sender, System.EventArgs e)
		{
			// if Change is checked then read must also checked. 
			this.chkRead.Checked = true;

			// if Change is unchecked then Add should also be unchecked unchecked. 
			if (!this.chkChange.Checked)
            {
				this.chkAdd.Checked = false;
				AddRights_Changed(this.chkAdd, e);
            }
        }

		/// <summary>
		/// Add right changed from checked to unchecked and viceversa
		/// </summary>
		protected void AddRights_Changed(object sender, System.EventArgs e)
		{
			// if add is checked, then read must also be checked.
			this.chkRead.Checked = true;

			if (this.chkAdd.Checked)
			{
				// if add is checked, then change must also be checked.
				this.chkChange.Checked = true;
				ChangeRights_Changed(this.chkChange, e);
			}
			else {
				this.chkDelete.Checked = false;
				DeleteRights_Changed(this.chkDelete, e);
			}
        }

		/// <summary>
		/// Delete right changed from checked to unchecked and viceversa
		/// </summary>
		protected void DeleteRights_Changed(object sender, System.EventArgs e)
		{
			// if delete is checked, then read must also checked. 
			this.chkRead.Checked = true;

			if (this.chkDelete.Checked)
			{
				// if Delete is checked, then add must also be checked.
				this.chkAdd.Checked = true;
				AddRights_Changed(this.chkAdd, e);
			}
		}
		#endregion

		#region Local functions
		/// <summary>
		/// Load label texts
		/// </summary>
		private void LoadLabelText()
		{
			this.lblEntityType.Text = CommonWeb.DornenoApp.LoadString("ED_ENTITYTYPE_LABELTEXT");

			this.lblEntityDescription.Text = CommonWeb.DornenoApp.LoadString("ED_ENTITYDESCRIPTION_LABELTEXT");

			this.lblEntityDefinitionID.Text = CommonWeb.DornenoApp.LoadString("ED_ENTITYDEFINITIONID_LABELTEXT");

			this.lblSystemKey.Text = CommonWeb.DornenoApp.LoadString("ED_SYSTEM_LABELTEXT");

			this.lblItemType.Text = CommonWeb.DornenoApp.LoadString("ED_ITEMTYPE_LABELTEXT");

			// Relies on Page_Load having set the definition type before this call. For task
			// definitions, the books row lists entity definitions rather than books.
			if (String.Compare(this.m_sEntityDefinitionType,"TASK",true) == 0)
			{
				this.lblBooks.Text = CommonWeb.DornenoApp.LoadString("EVENTSUBSCRIPTION_ENTITYDEFINITION");
			}
			else
			{
				this.lblBooks.Text = CommonWeb.DornenoApp.LoadString("ED_BOOK_LABELTEXT");
			}

			this.lblUniqueField.Text = CommonWeb.DornenoApp.LoadString("ED_UNIQUEFIELD_LABELTEXT");

			this.lblExternalIdType.Text = CommonWeb.DornenoApp.LoadString("ED_EXTERNALIDTYPE_LABELTEXT");
		}
		

		/// <summary>
		/// Loads item types from db
		/// </summary>
		private void LoadItemTypes()
		{
			try
			{
				// Exceptions from loading or filtering are traced and swallowed, leaving the
				// item-type dropdown unbound.
				DataTable dtbItemTypes = GetMainItemTypes();

				if(dtbItemTypes != null)
				{
					this.ddlItemTypes.DataSource = dtbItemTypes;
					this.ddlItemTypes.DataTextField = "DESCRIPTION";
					this.ddlItemTypes.DataValueField = "ITEMTYPE_KEY";
					this.ddlItemTypes.DataBind();
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Gets the item types
		/// </summary>
		private DataTable GetMainItemTypes()
		{
            DataTable dtbItemTypes = CommonWeb.DornenoApp.Item.GetItemTypes();

            if (dtbItemTypes != null)
            {
                // Holds a pipe-delimited list of allowed item-type keys, used for whole-key
                // matching below.
                string sWorkflowMainItemTypes = string.Empty;

                // To filter all item types in the database except the main item types.
                // If entity type is task, we need to get responsibilities, else we need to get only root item types
                // so that we can create event in that is new or delete or changed in that item types.
                EntityDefinition edTemp = new EntityDefinition(CommonWeb.DornenoApp, this.m_sEntityDefinitionKey, false);
                // Task definitions may choose from the workflow main item types, and all other
                // types may choose from the root item types.
                if (edTemp != null && String.Compare(edTemp.EntityTypeKey, "TASK", true) == 0)
                {
                    sWorkflowMainItemTypes = CommonWeb.DornenoApp.WorkflowMainItemTypes;
                }
                else
                {
                    sWorkflowMainItemTypes = CommonWeb.DornenoApp.Item.RootItemTypes;
                }

                foreach (DataRow drTemp in dtbItemTypes.Rows)
                {
                    // The key is trimmed and written back, so the dropdown values and later
                    // comparisons against GaltaNiaType use the trimmed form.
                    string sItemType = DornenoGlobal.ConvertNullAndTrim(drTemp["ITEMTYPE_KEY"]);
                    drTemp["ITEMTYPE_KEY"] = sItemType;

                    // Wrapping the key in pipes stops partial matches. With the list
                    // "|CASE|DOCUMENT|", the key CASE matches "|CASE|" and is kept, while the key
                    // CAS looks for "|CAS|", finds nothing, and its row is deleted.
                    if (sWorkflowMainItemTypes.IndexOf("|" + sItemType + "|") < 0)
                    {
                        drTemp.Delete();
                    }
                    else
                    {
                        string sDescription = DornenoGlobal.ConvertNullAndTrim(drTemp["DESCRIPTION"]);
                        // Ampersands are removed from the description before FirstUpper is applied
                        // to it.
                        sDescription = sDescription.Replace("&", string.Empty);
                        sDescription = DornenoGlobal.FirstUpper(sDescription);
                        drTemp["DESCRIPTION"] = sDescription;
                    }
                }

                // Adds a blank first entry, so a definition with no item type matches an item and
                // nothing is preselected.
                DataRow drEmpty = dtbItemTypes.NewRow();
                drEmpty["DESCRIPTION"] = string.Empty;
                drEmpty["ITEMTYPE_KEY"] = string.Empty;

                dtbItemTypes.Rows.InsertAt(drEmpty, 0);

                // Commits the row deletions, so the deleted item types are gone from the table
                // before it is bound.
                dtbItemTypes.AcceptChanges();
            }

            return dtbItemTypes;
        }

		/// <summary>
		/// Fills the books dropdown for the selected item type
		/// </summary>
		/// <param name="sItemType">Selected item type</param>
		private void LoadBooks(string sItemType)
		{
			try
			{
				sItemType = DornenoGlobal.ConvertNullAndTrim(sItemType);

				this.ddlBooks.Items.Clear();
				// Every call starts from a single placeholder item whose text and value are both
				// "<" plus the localized NONE text plus ">". LoadEntityDefinition selects this
				// same string.
				this.ddlBooks.Items.Add("<" + CommonWeb.DornenoApp.LoadString("NONE") + ">");

				// For task definitions, the list holds task entity definitions of the item type.
				// For other types, it holds the book tree, and only when the item type is in
				// MainItemTypes. Otherwise the rows keep their visibility and only the placeholder
				// remains.
				if(this.m_sEntityDefinitionType.Length > 0 && String.Compare(this.m_sEntityDefinitionType, "TASK", true) == 0)
				{
					trBooks.Visible = true;
					trUniqueField.Visible = true;
					LoadEntityDefinitions(sItemType);
					// Called directly with a null EventArgs so the fields list and rights state
					// follow the newly filled books list.
					ddlBooks_SelectedIndexChanged(ddlBooks, null);
				}
				else if (CommonWeb.DornenoApp.MainItemTypes.IndexOf("|" + sItemType + "|") > -1)
				{
					trBooks.Visible = true;
					trUniqueField.Visible = true;
					LoadBooks(sItemType, 0);
					ddlBooks_SelectedIndexChanged(ddlBooks, null);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private void LoadEntityDefinitions(string sItemType)
		{
			DataTable dtbEntityDefinitions = null;

			try
			{
				// Asks only for definitions of the given item type that have the TASK entity type.
				dtbEntityDefinitions = new EntityDefinition(CommonWeb.DornenoApp).GetEntityDefinitionsByItemType(sItemType, "TASK");

				if(dtbEntityDefinitions != null && dtbEntityDefinitions.Rows.Count > 0)
				{
	                this.ddlBooks.DataSource = dtbEntityDefinitions;  
					this.ddlBooks.DataTextField = "DESCRIPTION";
					this.ddlBooks.DataValueField = "ENTITYDEFINITION_KEY";
					this.ddlBooks.DataBind();
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Fills the dropdown with child books of given item.
		/// </summary>
		/// <param name="sItemKey">Item from which child books should be gathered.</param>
		/// <param name="iLevel">Indicates the level at which sItemKey exists within the hierarchy tree.</param>
		private void LoadBooks(string sItemKey, int iLevel)
		{
			// Lists child books of the given item, sorted by TEXT1 in ascending order. Each child
			// row is then visited recursively, so the dropdown shows the tree in depth-first
			// order.
			DataTable dtbBooks = DornenoListProvider.CreateListProvider("BOOKS|" + sItemKey, 
                                                                      CommonWeb.DornenoApp, "TEXT1", "ASC",
                                                                      string.Empty, string.Empty).GetData();
			if(dtbBooks != null)
			{
				foreach(DataRow drTemp in dtbBooks.Rows)
				{
					// Indentation is two middle dots per level. A top-level book has none, its
					// child gets "··" and a grandchild "····".
					string sBook = new string('·',iLevel*2) + DornenoGlobal.ConvertNullAndTrim(drTemp["TEXT1"]);
					string sBookKey = DornenoGlobal.ConvertNullAndTrim(drTemp["ITEM_KEY"]);
					
					// This check is case-sensitive, unlike the other entity-type checks in this
					// class.
					if (String.Compare(this.m_sEntityDefinitionType,"CASETYPE") == 0)
					{
						// NUM1 is read as a bit field, and bit value 32 selects the metadata
						// handling below.
						int iBookProperties = DornenoGlobal.ConvertNullToInt32(drTemp["NUM1"]);
						// Check whether Document Books is hereditary on the case type.
						if ((iBookProperties & 32) == 32)
						{				
							IGaltaNiaContainer iContainer = GaltaNia.GetIGaltaNiaFromKey(sBookKey,
                                                                                            CommonWeb.DornenoApp,
                                                                                            "CONTAINER") as IGaltaNiaContainer;
							if (iContainer != null)
							{
								// Check whether the Hierarchical Document Books is software based
								if (iContainer.IsHierarchicalBook)
								{
									if (iContainer.MetaDataBook != null)
									{
										// If Item Profile Key of meta data is not empty, it is software based. 
										if (iContainer.MetaDataBook.ItemProfileKey.Length > 0)
										{
											sBook = sBook + " - " + String.Format("[{0}]",CommonWeb.DornenoApp.LoadString("METADATA"));
											// The entry then points at the container's metadata
											// book, and the recursion below descends from that key
											// instead of the listed book.
											sBookKey = iContainer.MetaDataBook.ItemKey;
										}
									}
								}
							}
						}
					}

					// Rows with a blank title or key are neither added nor descended into.
					if (sBook.Length > 0 && sBookKey.Length > 0)
					{
						ListItem liTemp = new ListItem(sBook, sBookKey);

						this.ddlBooks.Items.Add(liTemp);

						if (String.Compare(this.m_sEntityDefinitionType, "CASEDOCUMENT", true) == 0 
							&& String.Compare(this.ddlItemTypes.SelectedValue, "FOLDER", true) == 0)
						{
							IGaltaNiaContainer iContainer = GaltaNia.GetIGaltaNiaFromKey(sBookKey, 
                                                                                            CommonWeb.DornenoApp, 
                                                                                            "CONTAINER") as IGaltaNiaContainer;

							// For case documents under the FOLDER item type, the tree is descended
							// only when the container cannot be resolved, is not hierarchical, or
							// has no exclusive document books. Otherwise its children stay out of
							// the list.
							if (iContainer == null || !iContainer.IsHierarchicalBook || iContainer.ExclusiveDocumentBooks == null || iContainer.ExclusiveDocumentBooks.Count <= 0)
							{
								LoadBooks(sBookKey, iLevel + 1);
							}
						}
						else 
						{
							// Recursion ends at a book that has no child rows, or whose list data
							// comes back null.
							LoadBooks(sBookKey, iLevel + 1);
						}
					}
				}
			}
		}
        
		/// <summary>
		/// Fills fields dropdown with contents for selected book.
		/// </summary>
		/// <param name="sBookKey">Key of selected book</param>
		private void LoadFields(string sBookKey)
		{
			// An empty key leaves the fields dropdown as it was.
			if (!string.IsNullOrEmpty(sBookKey))
			{
				// A pipe-delimited list of system column names that is passed to GetItemFields
				// with the field query.
				string forbiddenFieldsFilter = "|ARCHIVED|IT_PARENT_KEY|ITEM_CREATED|ITEM_CREATED_BY|ITEM_DELETED|ITEM_TIMESTAMP|ITEMPROFILE_KEY|ITEMPROFILE_KEY2|ITEMTYPE_KEY|ITEMTYPE_KEY2|PROCESSED|STRING_KEY|ITEM_KEY|";

				DataTable dtbFields = null;

				if(this.m_sEntityDefinitionType.Length > 0 && String.Compare(this.m_sEntityDefinitionType, "TASK", true) == 0)
				{
					// Task and case-decision definitions each get a single fixed identifier field,
					// and the dropdown is disabled so it cannot be changed.
					dtbFields = GetFieldsForTask();
					this.ddlFields.Enabled = false;
				}
				else if(this.m_sEntityDefinitionType.Length > 0 && String.Compare(this.m_sEntityDefinitionType, "CASEDECISION", true) == 0)
				{
					dtbFields = GetFieldsForCaseDecision();
					this.ddlFields.Enabled = false;
				}
				else
				{
                    bool includeSubprofiles = false;

                    EntityDefinition edTemp = 
                        new EntityDefinition(CommonWeb.DornenoApp, this.m_sEntityDefinitionKey, false, true);
                    if(edTemp != null)
                        edTemp.DornenoBookKey = sBookKey;

                    dtbFields = CommonWeb.DornenoApp.Item.GetItemFields(Dorneno.DornenoApp.App.FieldType.Normal,
                                                                             forbiddenFieldsFilter, 
                                                                             VelviViaControlsCommon.GetProfileKeyByExclusiveDocument(edTemp, CommonWeb.DornenoApp, out includeSubprofiles));

					if (this.ddlFields.Items.FindByValue(edTemp.IdentifierField) != null)
					{
						this.ddlFields.SelectedValue = edTemp.IdentifierField;
					}
				}
				
				// The bound table needs DESCRIPTION and FIELD columns, which the two fixed-field
				// builders create to match.
				this.ddlFields.DataSource = dtbFields;
				this.ddlFields.DataTextField = "DESCRIPTION";
				this.ddlFields.DataValueField = "FIELD";
				this.ddlFields.DataBind();
			}
		}

		/// <summary>
		/// Gets the Fields for task entity definition.
		/// </summary>
		/// <returns></returns>
		private DataTable GetFieldsForTask()
		{
			// Builds a one-row table whose DESCRIPTION and FIELD column names match what
			// LoadFields binds. On an exception the table is returned as built so far, after
			// tracing.
			DataTable dtbFields = new DataTable();
			try
			{
				dtbFields.Columns.Add(new DataColumn("DESCRIPTION", typeof(String)));
				dtbFields.Columns.Add(new DataColumn("FIELD", typeof(String)));

				DataRow drTemp = dtbFields.NewRow();
				drTemp["DESCRIPTION"] = "IT_SEQUENCE [" + CommonWeb.DornenoApp.LoadString("SEQUENCE_NO") + "]";
				drTemp["FIELD"] = "IT_SEQUENCE";
				dtbFields.Rows.Add(drTemp);
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return dtbFields;
		}

		/// <summary>
		/// Gets the Fields for Case Decision
		/// </summary>
		/// <returns></returns>
		private DataTable GetFieldsForCaseDecision()
		{
			// Same shape as GetFieldsForTask, with MARK as the only field.
			DataTable dtbFields = new DataTable();

			try
			{
				dtbFields.Columns.Add(new DataColumn("DESCRIPTION", typeof(String)));
				dtbFields.Columns.Add(new DataColumn("FIELD", typeof(String)));

				DataRow drTemp = dtbFields.NewRow();
				drTemp["DESCRIPTION"] = "MARK [" + CommonWeb.DornenoApp.LoadString("DECISIONID") + "]";
				drTemp["FIELD"] = "MARK";
				dtbFields.Rows.Add(drTemp);
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}

			return dtbFields;
		}

		/// <summary>
		/// Gets the text for the rights label and checkboxes
		/// </summary>
		private void LoadRightsCheckboxText()
		{
			this.lblRights.Text = CommonWeb.DornenoApp.LoadString("ED_RIGHTS");
			this.chkRead.Text = CommonWeb.DornenoApp.LoadString("ED_READ_CHKTEXT");
			this.chkChange.Text = CommonWeb.DornenoApp.LoadString("ED_CHANGE_CHKTEXT");
			this.chkAdd.Text = CommonWeb.DornenoApp.LoadString("ED_ADD_CHKTEXT");
			this.chkDelete.Text = CommonWeb.DornenoApp.LoadString("ED_DELETE_CHKTEXT");
		}

		/// <summary>
		/// Sets the enabled and checked state of Add, Change and Delete checkboxes, after the drop down changed
		/// </summary>
		private void SetRightsCheckBoxState()
		{
			// Only case-type definitions are affected, and all other types keep their checkbox
			// state.
			if (this.m_sEntityDefinitionType.Length > 0 && String.Compare(this.m_sEntityDefinitionType, "CASETYPE", true) == 0)
			{
				string sSelectedItemKey = DornenoGlobal.ConvertNullAndTrim(this.ddlBooks.SelectedValue);
				bool isAllowed = true;
								
				IGaltaNiaContainer iContainer = GaltaNia.GetIGaltaNiaFromKey(sSelectedItemKey, 
                                                                                CommonWeb.DornenoApp, 
                                                                                "CONTAINER") as IGaltaNiaContainer;
				
                // When bit value 512 is set in the selected book's properties, Change, Add and
                // Delete are cleared and disabled. Otherwise all three are enabled again without
                // changing whether they are checked. Read is not touched in either case.
                if (iContainer != null && ((int)iContainer.BookProperties & 512) == 512)
				{	
					isAllowed = false;
					this.chkChange.Checked = this.chkAdd.Checked = this.chkDelete.Checked = isAllowed;			
                }

				this.chkChange.Enabled = this.chkAdd.Enabled = this.chkDelete.Enabled = isAllowed;
			}
		}

		/// <summary>
		/// Loads systems from db
		/// </summary>
		private void LoadSystems()
		{
			DataTable dtbSystems = new ConnectSystem(CommonWeb.DornenoApp).GetConnectSystems();

			if (dtbSystems != null)
			{
				// The blank first row lets a definition with no connected system match an item.
				DataRow drEmpty = dtbSystems.NewRow();
				drEmpty["SYSTEM_CODE"] = string.Empty;
				drEmpty["SYSTEM_KEY"] = string.Empty;
				
                dtbSystems.Rows.InsertAt(drEmpty, 0);

				this.ddlSystems.DataSource = dtbSystems;
				this.ddlSystems.DataTextField = "SYSTEM_CODE";
				this.ddlSystems.DataValueField = "SYSTEM_KEY";
				this.ddlSystems.DataBind();
			}
		}

		/// <summary>
		/// Loads the external identifier types into the dropdown.
		/// </summary>
		private void LoadExternalIdentifierTypes()
		{
            // The configured types are pipe-delimited. For example, "|A||B|" splits into "", "A",
            // "", "B", "", and only A and B are added after the blank first item.
            string strExternalIdentifierTypes = CommonWeb.DornenoApp.Item.ExternalIdentifierTypes.Trim();
			this.ddlExternalIdTypes.Items.Add(string.Empty);
            
            if (strExternalIdentifierTypes.Length > 0)
			{
                string[] strExternalIdentifierTypeArray = strExternalIdentifierTypes.Split('|');
                foreach (string strExternalIdentifierType in strExternalIdentifierTypeArray)
                {
                    if (strExternalIdentifierType.Length > 0)
                    {
                        this.ddlExternalIdTypes.Items.Add(strExternalIdentifierType);
                    }
                }
			}
		}

		/// <summary>
		/// Fills the controls in the webform with the entity definition information.
		/// </summary>
		public void LoadEntityDefinition()
		{
			try
			{
				// Any exception is traced and swallowed, so the form can be left partly filled.
				EntityDefinition edTemp = new EntityDefinition(CommonWeb.DornenoApp, this.m_sEntityDefinitionKey, false);
				EntityType etTemp = new EntityType(CommonWeb.DornenoApp, edTemp.EntityTypeKey);

				this.lblEntityTypeValue.Text = DornenoGlobal.HtmlEncode(etTemp.Description);
				this.txtEntityDescription.Text = edTemp.Description;

				if (!edTemp.Fixed)
				{
					this.txtEntityDefinitionId.Text = edTemp.MappingDefinitionID;
						
					int edColMaxLength = CommonWeb.DornenoApp.DataConn.GetColumnSizeInDatabase("ENTITYDEFINITION", "MARK");
					// A column size of -1 falls back to a maximum length of 80 characters.
					this.txtEntityDefinitionId.MaxLength = edColMaxLength == -1 ? 80 : edColMaxLength;

					this.ddlSystems.SelectedValue = edTemp.ConnectSystem.SystemKey;
					this.ddlExternalIdTypes.SelectedValue = edTemp.ExternalIdType;

					if (edTemp.GaltaNiaType.Length > 0)
					{
						// Selecting the stored type comes before loading books, because the books
						// handler reads ddlItemTypes.SelectedValue.
						this.ddlItemTypes.SelectedValue = edTemp.GaltaNiaType;

						if(String.Compare(edTemp.GaltaNiaType, this.ddlItemTypes.SelectedValue, true) == 0) 
						{		
							// Fires the SelectedIndexChanged event of ddlItemTypes if everything 
							// was loaded correctly.
							ddlItemTypes_SelectedIndexChanged(this.ddlItemTypes, null);
						}

						// Books, the stored book and the unique field are restored only for root
						// item types.
						if (CommonWeb.DornenoApp.Item.RootItemTypes.IndexOf("|" + edTemp.GaltaNiaType + "|") > -1)
						{
							// get the item key from responsibility id if it is a task entity definition
							if(String.Compare(edTemp.EntityTypeKey, "TASK", true) == 0)
							{
								edTemp.DornenoBookKey = edTemp.GetItemKeyForTask(edTemp.EntityDefinitionKey);
							}

                            // Resets the books selection to the placeholder that LoadBooks adds
                            // first, so it stays there when no book is stored.
                            this.ddlBooks.SelectedValue = "<" + CommonWeb.DornenoApp.LoadString("NONE") + ">";

							string sSelectedBookKey = DornenoGlobal.ConvertNullAndTrim(edTemp.DornenoBookKey);

							// Add the item to ddlBooks if the item key value is not the part of ddlBooks.Items.
							if(sSelectedBookKey.Length > 0)
							{
								ListItem liTemp = this.ddlBooks.Items.FindByValue(edTemp.DornenoBookKey);
								if(liTemp == null)
								{
									// A stored book that is missing from the tree, for example one
									// skipped by the rules in LoadBooks, is added at the end with
									// its container title and key.
									IGaltaNiaContainer iContainer = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromKey(edTemp.DornenoBookKey, CommonWeb.DornenoApp);
									if(iContainer != null)
									{
										liTemp = new ListItem(iContainer.Title, iContainer.ItemKey);
										this.ddlBooks.Items.Add(liTemp);
									}
								}

								this.ddlBooks.SelectedValue = sSelectedBookKey; // the item.
							}

							if (String.Compare(edTemp.DornenoBookKey, this.ddlBooks.SelectedValue, true) == 0)
							{
								// Fires the SelectedIndexChanged event of ddlBooks if everything 
								// was loaded correctly.
								ddlBooks_SelectedIndexChanged(this.ddlBooks, null);
							}

							// If the stored identifier field is not among the loaded fields, an
							// ITEM_KEY item is added, whose text and value are both ITEM_KEY, and
							// then selected.
							ListItem liFields = this.ddlFields.Items.FindByValue(edTemp.IdentifierField);
							if(liFields == null)
							{
								// add ITEM_KEY as the default unique identifier field.
								liFields = new ListItem("ITEM_KEY");
								this.ddlFields.Items.Add(liFields);
							}

							this.ddlFields.SelectedValue = liFields.Value;
						}
					}
					else
					{
						// With no item type stored, the books and unique-field rows are hidden.
						this.trBooks.Visible = false;
						this.trUniqueField.Visible = false;
					}
				}

				// Read is also checked when only edit is allowed, which matches the rule the
				// rights handlers enforce.
				this.chkRead.Checked = edTemp.MayView || edTemp.MayEdit;
				this.chkChange.Checked = edTemp.MayEdit;
				this.chkAdd.Checked = edTemp.MayAdd;
				this.chkDelete.Checked = edTemp.MayDelete;
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}
		#endregion
	}
}
