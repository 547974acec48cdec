#define TRACE

#region Using Directives

using System;
using System.Web.UI;
using System.Data;
using System.Collections.Generic;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using VelviVia.Mapping;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
#endregion Using Directives

namespace IxtaVex
{
    /// <summary>
    /// Admin control that lists each field mapping of one entity definition as a table row. Every
    /// row is rebuilt on every request, and each change in a drop-down is written to the store at
    /// once through FieldMapping.Update.
    /// </summary>
    public class DornenoFieldMappingsControl : UserControl
    {
        #region Private Fields

        //The unique path to the Entity Definition book stored in Dorneno AutoStore	
        private string m_sEntityDefinitionKey = string.Empty;
        //The Entity Definition itself.
        private EntityDefinition m_oED = null;
        //The table which is used to draw the page
        private DataTable m_dtFields = null;
        //The unique number for each row of the field mapping table
        private int iCount = 0;

        // contains all text fields from the system table
        private DataTable m_dtTextFields = null;
        // contains all numeric fields from the system table
        private DataTable m_dtNumFields = null;
        // contains all date fields from the system table
        private DataTable m_dtDateFields = null;
        // contains all boolean fields from the system table
        private DataTable m_dtBolFields = null;
        // contains all fields from the EntityDefinition's book profile
        private DataTable m_dtEntityFields = null;
        //holds the type of the entity
        private Type m_Type = null;
        //list of available entity types in Connect
        private const string CONNECTENTITYTYPESASPROPERTY = "|MEETING|CASE|CASETYPE|";
        /// <summary>
        /// Set only in Page_Load, for CASETYPE definitions whose book carries flgBookNameReadOnly.
        /// It locks the BOOKNAME row, and the ZTC workflow rows as well when m_bIsZtcCaseTypeED is
        /// also set.
        /// </summary>
        private bool m_bIsBookNameReadOnly = false;
        //indicates to reload the Entity Definition because of addition of new mappings with the control.
        private bool m_bReloadEntityDefinition = false;
        /// <summary>
        /// Pipe-delimited list of upper-case field names with the pipes on both ends, so "|" + name
        /// + "|" matches whole entries only. The doubled backslash gives one backslash in each
        /// name.
        /// </summary>
        private const string ZTCWORKFLOWFIELDS = "|ZTCINFO\\MANUALWORKFLOW|ZTCINFO\\HANDLERROLESPECIFIED|";
        /// <summary>
        /// True only when the book name is read-only and the book's metadata root is the configured
        /// ZTC root book. Only then are the fields in ZTCWORKFLOWFIELDS locked.
        /// </summary>
        private bool m_bIsZtcCaseTypeED = false;

        #endregion Private Fields

        protected UpdatePanel upFieldMappings;
        protected HtmlTable tblFieldMappings;

        /// <summary>
        /// Dynamic controls must be recreated on every request, postbacks included. Otherwise
        /// ASP.NET cannot raise the SelectedIndexChanged handlers attached to them, and their
        /// posted values are lost.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Read the value stored in the query string and set it to the member variable
            this.m_sEntityDefinitionKey = Request.QueryString["EDKey"];

            // Without an EDKey the control renders no rows at all.
            if (!string.IsNullOrEmpty(this.m_sEntityDefinitionKey))
            {
                // Reading EntityDefinition here loads and caches the definition. The read-only
                // flags must be known before LoadFieldMappings builds the rows.
                if (string.Compare(EntityDefinition.EntityTypeKey, "CASETYPE", true) == 0)
                {
                    App oApp = CommonWeb.DornenoApp;
                    if (oApp != null)
                    {
                        // test if is Book in book "meta data" with the dorneno auto store system.
                        IGaltaNiaContainer book = GaltaNia.GetIGaltaNiaFromKey(EntityDefinition.DornenoBookKey, oApp, "CONTAINER") as IGaltaNiaContainer;
                        if (book != null)
                        {
                            // Both flags are set only when the bit is present. They stay false
                            // when the app, the book or the flag is missing.
                            if ((book.BookProperties & App.BookProperty.flgBookNameReadOnly) == App.BookProperty.flgBookNameReadOnly)
                            {
                                m_bIsBookNameReadOnly = true;
                                m_bIsZtcCaseTypeED = string.Compare(book.HierarchicalRootBookKeyOfMetaData, oApp.Config.ZtcRootBookKey,true) == 0;
                            }
                        }
                    }

                }

                // needed here to process the postback and to reload the data into the control
                if (this.IsPostBack)
                {
                    // The add or delete runs before the rows are built. It sets
                    // m_bReloadEntityDefinition, so LoadFieldMappings reads a fresh definition
                    // that already includes the change.
                    this.ProcessPagePostback();
                }
                // Row IDs come from iCount in build order. They stay the same across postbacks
                // only while the mapping list and its order stay the same.
                this.LoadFieldMappings();
            }
        }

        #region Event Handler
        /// <summary>
        /// Attached only to field drop-downs that have a mapping key. The new-property row's
        /// drop-down has none, so it never posts back on its own.
        /// </summary>
        protected void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                //Cast to type DropDownList
                DropDownList dropDown = (DropDownList)sender;

                //Strip off the leading part of the ID of the DropDownList to get the ID of the field mapping
                FieldMapping oFM = new FieldMapping(CommonWeb.DornenoApp, dropDown.ID.Replace("ddl_", string.Empty));

                //get value before set the new one to restore in case of an error
                string sCurrentValue = oFM.DornenoField;

                //Set the identifiying field for the table FieldMapping to the DropDowns selectedvalue
                oFM.DornenoField = dropDown.SelectedValue;

                // retrieves the FieldDataType DropDown to refresh all combinations in case of new settings
                if (oFM.ExtendedProperty)
                {
                    // The data-type drop-down belongs to the same mapping and was built in this
                    // request under the ID "ddlDataType_" + key, so it can be looked up here.
                    Control oControl = this.FindControl("ddlDataType_" + oFM.FieldMappingKey);
                    if (oControl != null)
                    {
                        DropDownList ddlDataType = (DropDownList)oControl;
                        // A new field can rule out the stored value type; for example, a date
                        // field allows only "DateTime". The type is then reset to the field's
                        // default before the list is rebuilt and saved.
                        if (!GetAllowedValueTypesForField(oFM).Contains(oFM.ExtendedPropertyValueType))
                        {
                            oFM.ExtendedPropertyValueType = FieldMapping.DefaultExtendedPropertyValueType(oFM.DornenoField);
                        }
                        // Rebinds the existing drop-down in place, so the page shows the types
                        // allowed for the newly chosen field.
                        GetFieldsDataTypeDropDownList(oFM, ddlDataType);
                    }
                }

                // in case of an error DornenoField will be set to the fm to the old value 
                // and the is reselected in the corresponding ddl
                if (!oFM.Update())
                    if (dropDown.Items.FindByValue(sCurrentValue) != null)
                        dropDown.SelectedValue = sCurrentValue;
            }
        }

        /// <summary>
        /// Private is enough, because the handler is attached in code by
        /// GetFieldsDataTypeDropDownList and not from markup.
        /// </summary>
        private void ddlDataType_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (sender != null)
            {
                //Cast to type DropDownList
                DropDownList dropDown = (DropDownList)sender;

                //Strip off the leading part of the ID of the DropDownList to get the ID of the field mapping
                FieldMapping oFM = new FieldMapping(CommonWeb.DornenoApp, dropDown.ID.Replace("ddlDataType_", string.Empty));

                //get value before set the new one to restore in case of an error
                string sCurrentValue = oFM.ExtendedPropertyValueType;

                //Set the identifiying field for the table FieldMapping to the DropDowns selectedvalue
                oFM.ExtendedPropertyValueType = dropDown.SelectedValue;

                // in case of an error the value type will be set to the fm to the old value 
                // and the is reselected in the corresponding ddl
                if (!oFM.Update())
                    if (dropDown.Items.FindByValue(sCurrentValue) != null)
                        dropDown.SelectedValue = sCurrentValue;
            }
        }
        #endregion Event Handler

        #region Private properties

        // stores information if it's a ED of type Book and BookKey.Length>0 and 
        // GaltaNia.BookProperties & App.BookProperty.flgBookNameReadOnly == App.BookProperty.flgBookNameReadOnly
        private bool IsBookNameReadOnly
        {
            // Read-only after Page_Load; nothing else changes the backing field.
            get { return this.m_bIsBookNameReadOnly; }
        }


        #endregion Private properties

        #region Public Properties

        //Gets the entity definition
        private EntityDefinition EntityDefinition
        {
            // Loads lazily and reloads once after an add or delete has set the reload flag.
            // Clearing the flag keeps later reads in the same request from hitting the store
            // again.
            get
            {
                if (this.m_oED == null || this.m_bReloadEntityDefinition)
                {
                    this.m_oED = new EntityDefinition(CommonWeb.DornenoApp, this.m_sEntityDefinitionKey, true, true);

                    // reset flag
                    if (this.m_bReloadEntityDefinition)
                    {
                        this.m_bReloadEntityDefinition = false;
                    }
                }
                return this.m_oED;
            }
        }


        /// <summary>
        /// Cached for the request. It stays null when the definition has no entity type key, and
        /// GetFieldType then falls back to text.
        /// </summary>
        private Type EntityType
        {
            get
            {
                if (this.m_Type == null)
                {
                    string sEntityType = EntityDefinition.EntityTypeKey;
                    if (!string.IsNullOrEmpty(sEntityType))
                    {
                        EntityType oType = new EntityType(CommonWeb.DornenoApp, sEntityType);
                        // oType is never null after a constructor call; the Entity property itself
                        // can still be null.
                        if (oType != null) this.m_Type = oType.Entity;
                    }
                }
                return this.m_Type;
            }
        }


        public string PropertyHeader
        {
            set { this.m_sPropertyHeader = value; }
            get { return this.m_sPropertyHeader; }
        }
        private string m_sPropertyHeader = string.Empty;

        public string FieldHeader
        {
            set { this.m_sFieldHeader = value; }
            get { return this.m_sFieldHeader; }
        }
        private string m_sFieldHeader = string.Empty;


        public string ToolTipForAddExtendedProperty
        {
            set { this.m_sToolTipForAddExtendedProperty = value; }
            get { return this.m_sToolTipForAddExtendedProperty; }
        }
        private string m_sToolTipForAddExtendedProperty = string.Empty;


        public string ToolTipForRemoveExtendedProperty
        {
            set { this.m_sToolTipForRemoveExtendedProperty = value; }
            get { return this.m_sToolTipForRemoveExtendedProperty; }
        }
        private string m_sToolTipForRemoveExtendedProperty = string.Empty;


        public string DataTypeHeader
        {
            set { this.m_sDataTypeHeader = value; }
            get { return this.m_sDataTypeHeader; }
        }
        private string m_sDataTypeHeader = string.Empty;

        #endregion Public Properties

        /// <summary>
        /// Processing the page postback.
        /// </summary>
        private void ProcessPagePostback()
        {
            //Gets the value stored in the eventtarget
            string sEventTarget = Request.Params["__EVENTTARGET"];

            //Gets the value stored in the eventargument
            string sEventArgument = Request.Params["__EVENTARGUMENT"];

            // Both values must be present. A postback raised by a drop-down has an empty event
            // argument and is ignored here.
            if (!string.IsNullOrEmpty(sEventTarget) && !string.IsNullOrEmpty(sEventArgument))
            {
                // Case-sensitive compare. Any other non-empty target is treated as a delete
                // request, with the argument taken as the mapping key.
                if (string.Compare(sEventTarget, "ADD", false) == 0)
                {
                    // Expected form is "property|field", for example "Priority|DOC_PRIO". Split
                    // never returns null, and an argument without a pipe leaves only index 0.
                    string[] sSplittedEntity = sEventArgument.Split('|');
                    if (sSplittedEntity != null)
                    {
                        FieldMapping oFM = new FieldMapping(CommonWeb.DornenoApp);

                        //Sets the value of the entity Property
                        oFM.EntityProperty = sSplittedEntity[0];

                        //Sets the value of the dorneno field
                        oFM.DornenoField = sSplittedEntity[1];

                        //Sets the name of the Entity Definition
                        oFM.EntityDefinitionKey = this.m_sEntityDefinitionKey;

                        // Mappings added through this control are always extended properties, so
                        // they get the data-type column and the delete button.
                        oFM.ExtendedProperty = true;

                        if (oFM.Insert())
                        {
                            // indicates to reload the Entity Definition because of addition of new mappings with the control.
                            m_bReloadEntityDefinition = true;

                            // When the insert fails, nothing is reloaded and the page shows the
                            // previous mappings.
                            return;
                        }
                    }
                }
                else
                {
                    //gets the unique ID for the field mapping
                    string sFieldMappingID = sEventArgument;

                    //only extended properties of the current entity definition can be removed
                    if (!IsExtendedPropertyOfEntityDefinition(sFieldMappingID))
                    {
                        // Keys posted from the client are acted on only when they name an extended
                        // property of this definition. Fixed mappings, and mappings of other
                        // definitions, are never deleted here.
                        return;
                    }

                    FieldMapping oFM = new FieldMapping(CommonWeb.DornenoApp, sFieldMappingID);

                    //Deletes the field mapping
                    if (oFM.Delete())
                    {
                        // indicates to reload the Entity Definition because of removal of mappings with the control.
                        m_bReloadEntityDefinition = true;
                    }

                    // The delete is handled whether or not it succeeds; a failed delete just
                    // leaves the mapping in place.
                    return;
                }//Check if it's an 'ADD MAPPING'
            }//Check for the values of EventTarget and EventArgument
        }//method ProcessPagePostback

        /// <summary>
        /// Checks whether the field mapping is an extended property of the current entity definition.
        /// </summary>
        /// <param name="sFieldMappingID">The field mapping id.</param>
        /// <returns>True if the mapping belongs to the entity definition.</returns>
        private bool IsExtendedPropertyOfEntityDefinition(string sFieldMappingID)
        {
            // Exact, case-sensitive key match, so a key that differs only in case is rejected.
            List<FieldMapping> oFieldMappings = this.EntityDefinition.FieldMappings;
            if (oFieldMappings != null)
            {
                foreach (FieldMapping oMapping in oFieldMappings)
                {
                    if (oMapping != null && oMapping.ExtendedProperty && string.Equals(oMapping.FieldMappingKey, sFieldMappingID, StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Read out the field mappings of the entity definition and create a control for each 
        /// field mapping.
        /// </summary>
        private void LoadFieldMappings()
        {
            // When FieldMappings is null, even the empty row for adding a new property is not
            // created.
            List<FieldMapping> oFieldMappings = this.EntityDefinition.FieldMappings;
            if (oFieldMappings != null)
            {
                foreach (FieldMapping oFM in oFieldMappings)
                {
                    // Extended properties get the data-type and delete cells. Mapped properties
                    // get only the field cell and a spacer.
                    if (oFM.ExtendedProperty)
                    {
                        tblFieldMappings.Rows.Add(CreateExtendedProperty(oFM));
                    }
                    else
                    {
                        tblFieldMappings.Rows.Add(CreateMappedProperty(oFM));
                    }
                }

                //Create the control for the new extended entity properties
                tblFieldMappings.Rows.Add(CreateNewExtendedProperty());
            }
        }//method LoadFieldMappings

        /// <summary>
        /// Creates the control for the mapped entity definition fields
        /// </summary>
        /// <param name="oFM">The field mapping which should be displayed.</param>
        /// <returns>The control without events attached.</returns>
        private HtmlTableRow CreateMappedProperty(FieldMapping oFM)
        {
            //Increase the unique id count by one
            iCount++;

            //Create a row for the control table which we will fill with cells
            HtmlTableRow oRow = new HtmlTableRow();
            // Incremented before use, so row IDs start at "tr1".
            oRow.ID = "tr" + iCount.ToString();
            oRow.Attributes.Add("class", "formrow");

            if (oFM != null)
            {
                //Create the control for the entity definition property (unchangeable)
                HtmlTableCell oCell = new HtmlTableCell();
                oCell.Width = "100%";
                oCell.Attributes.Add("class", "formlabel");
                oCell.Controls.Add(GetPropertyLabel(oFM.EntityProperty));
                oRow.Cells.Add(oCell);

                //Create the control for the Dorneno field
                oCell = new HtmlTableCell();
                oCell.Width = "100%";
                oCell.Attributes.Add("class", "formcontrol");

                // && binds tighter than ||, so a Fixed mapping is locked by itself. Otherwise a
                // row is locked only when the book name is read-only and the field is BOOKNAME, or
                // a ZTC workflow field of a ZTC case type.
                if (oFM.Fixed || IsBookNameReadOnly && 
                    (string.Compare(oFM.DornenoField, "BOOKNAME", true) == 0 ||
                    (m_bIsZtcCaseTypeED && ZTCWORKFLOWFIELDS.IndexOf("|"+ oFM.DornenoField.ToUpper() + "|")>-1)))
                {
                    // A locked row whose property names a Connect entity type still shows a
                    // drop-down, because its value is an entity definition key that reads better
                    // through its description.
                    if (CONNECTENTITYTYPESASPROPERTY.IndexOf("|" + oFM.EntityProperty.ToUpper() + "|") > -1)
                    {
                        oCell.Controls.Add(GetFieldsDropDownListWithCorrectedDataLength(GetFieldsDropDownList(oFM.DornenoField, oFM.EntityProperty, oFM.FieldMappingKey, oFM.ExtendedProperty), oFM.EntityProperty));
                    }
                    // BOOKNAME might not be allowed to change 
                    else
                    {
                        // A label posts nothing back, so the mapping cannot be changed from this
                        // row.
                        oCell.Controls.Add(GetFieldsLabel(oFM.DornenoField, oFM.FieldMappingKey));
                    }
                }
                else
                {
                    //check if the mapped property is of the Connect entity type 
                    //and if so change the display of the dropdownlist by displaying only the first 25 characters to mask error in browser with encoded double-byte characters which can't be interpreted because of html standard in js.
                    oCell.Controls.Add(GetFieldsDropDownListWithCorrectedDataLength(GetFieldsDropDownList(oFM.DornenoField, oFM.EntityProperty, oFM.FieldMappingKey, oFM.ExtendedProperty), oFM.EntityProperty));
                }

                oRow.Cells.Add(oCell);

                //Create the space on the right hand of the control
                oCell = new HtmlTableCell();
                oCell.Width = "100%";
                // Keeps the spacer cell from collapsing in the browser.
                oCell.InnerText = " ";
                oRow.Cells.Add(oCell);
            }
            return oRow;
        }//method CreateMappedProperty

        /// <summary>
        /// Creates the row for the mapped extended properties.
        /// </summary>
        /// <param name="oFM">The field mapping object for the table.</param>
        /// <returns>The row.</returns>
        private HtmlTableRow CreateExtendedProperty(FieldMapping oFM)
        {
            //Increase the unique id count by one
            iCount++; 

            //Create a row for the control table which we will fill with cells
            HtmlTableRow oRow = new HtmlTableRow();
            oRow.ID = "tr" + iCount.ToString();
            oRow.Attributes.Add("class", "formrow");

            if (oFM != null)
            {
                //Create the control for the entity definition property (unchangeable)
                HtmlTableCell oCell = new HtmlTableCell();
                oCell.Width = "100%";
                oCell.Attributes.Add("class", "formlabel");
                oCell.Controls.Add(GetPropertyLabel(oFM.EntityProperty));
                oRow.Cells.Add(oCell);

                //Create the control for the Dorneno field
                oCell = new HtmlTableCell();
                oCell.Width = "100%";
                oCell.Attributes.Add("class", "formcontrol");

                if (oFM.Fixed)
                {
                    oCell.Controls.Add(GetFieldsLabel(oFM.DornenoField, oFM.FieldMappingKey));
                }
                else
                {
                    // An empty property name makes GetFields return all fields, because extended
                    // properties have no .NET property to take a type from.
                    oCell.Controls.Add(GetFieldsDropDownList(oFM.DornenoField, string.Empty, oFM.FieldMappingKey, oFM.ExtendedProperty));
                }

                oRow.Cells.Add(oCell);

                //Create the control for the data type
                oCell = new HtmlTableCell();
                oCell.Width = "100%";
                oCell.Attributes.Add("class", "formcontrol");
                // A null second argument makes the method create a new drop-down and attach its
                // change handler.
                oCell.Controls.Add(GetFieldsDataTypeDropDownList(oFM, null));
                oRow.Cells.Add(oCell);

                //Create the control for the Delete button
                oCell = new HtmlTableCell();
                oCell.Width = "100%";
                oCell.Attributes.Add("class", "formcontrol");
                // The mapping key is passed to onDeleteClick, and comes back as the event argument
                // that ProcessPagePostback deletes.
                oCell.Controls.Add(GetImageButton("del.png", "DELETE", oFM.FieldMappingKey, ToolTipForRemoveExtendedProperty));
                oRow.Cells.Add(oCell);
            }

            return oRow;
        }//method CreateExtendedProperty

        /// <summary>
        /// Creates the row for the new extended properties including the events.
        /// </summary>
        /// <returns>Row for the new extended properties.</returns>
        private HtmlTableRow CreateNewExtendedProperty()
        {
            //Add one to the row identifier for the rows created dynamically
            iCount++;

            //Create the row for the table.
            HtmlTableRow oRow = new HtmlTableRow();
            // Always built last, so its iCount is the highest. onAddClick receives that number to
            // find this row's inputs.
            oRow.ID = "tr" + iCount.ToString();
            oRow.Attributes.Add("class", "formrow");

            //Create a table cell
            HtmlTableCell oCell = new HtmlTableCell();
            oCell.Width = "100%";
            oCell.Attributes.Add("class", "formcontrol");
            oCell.Controls.Add(GetNewExtendedProperty());
            oRow.Cells.Add(oCell);

            //Create a table cell
            oCell = new HtmlTableCell();
            oCell.Width = "100%";
            oCell.Attributes.Add("class", "formcontrol");
            //Create the control for the Dorneno field
            oCell.Controls.Add(GetFieldsDropDownList(string.Empty, string.Empty, string.Empty, true));
            oRow.Cells.Add(oCell);

            //Create a empty table cell
            oCell = new HtmlTableCell();
            oCell.Width = "100%";
            oCell.Attributes.Add("class", "formcontrol");
            oRow.Cells.Add(oCell);

            //Create the table cell for the Add button
            oCell = new HtmlTableCell();
            oCell.Width = "100%";
            oCell.Attributes.Add("class", "formcontrol");
            // The empty command argument makes the button call onAddClick and not onDeleteClick.
            oCell.Controls.Add(GetImageButton("Add.png", "ADD", string.Empty, ToolTipForAddExtendedProperty));
            oRow.Cells.Add(oCell);

            //return the row back to the caller
            return oRow;
        }//method CreateNewExtendedProperty

        /// <summary>
        /// Gets the label control which contains the entity definition text.
        /// </summary>
        /// <param name="sValue">The value to displayed by the control</param>
        /// <returns>The label control.</returns>
        private Label GetPropertyLabel(string sValue)
        {
            // The row counter in the ID keeps IDs unique when two rows show the same property
            // name.
            Label oControl = new Label()
            {
                ID = "lbl" + sValue + this.iCount.ToString(),
                Text = DornenoGlobal.HtmlEncode(sValue)
            };
            return oControl;
        }

    
 
        /// <summary>
        /// Gets the Drop Down List for the entity definition fields or the 
        /// </summary>
        /// <param name="sValue">value which should be selected</param>
        /// <param name="sPropertyName">The name of the entity property</param>
        /// <param name="sFieldMappingID">The field mapping id</param>
        /// <param name="bIsExtended">Info about extended property or not</param>
        /// <returns></returns>
        private DropDownList GetFieldsDropDownList(string sValue, string sPropertyName, string sFieldMappingID, bool bIsExtended)
        {
            // View state is off because the list is rebound on every request; the posted selection
            // is still read from the form.
            DropDownList oControl = new DropDownList()
            {
                ID = "ddl_" + sFieldMappingID,
                Width = new Unit(250, UnitType.Pixel),
                DataSource = GetFields(sPropertyName, bIsExtended),
                DataTextField = "DESCRIPTION",
                DataValueField = "FIELD",
                EnableViewState =false
            };
            // Binding must come before SelectedValue. Setting a value missing from the bound list
            // throws, so sValue must be one of the FIELD values or empty.
            oControl.DataBind();
            
            // sValue must not be null; an empty value keeps the first item, which is the "no
            // field" row for non-extended lists.
            if (sValue.Length > 0)
            {
                oControl.SelectedValue = sValue;
            }

            // Only rows of existing mappings save on change.
            if (sFieldMappingID.Length > 0)
            {
                oControl.AutoPostBack = true;
                oControl.SelectedIndexChanged += new EventHandler(ddl_SelectedIndexChanged);
            }

            return oControl;
        }

        /// <summary>
        /// Gets the label for the entity definition field 
        /// </summary>
        /// <param name="sValue">value which should be displayed</param>
        /// <param name="sFieldMappingID">The field mapping id</param>
        /// <returns></returns>
        private Label GetFieldsLabel(string sValue, string sFieldMappingID)
        {
            // One label per mapping key; the key keeps the ID unique.
            Label oControl = new Label()
            {
                ID = "lbl_" + sFieldMappingID,
                Width = new Unit(250, UnitType.Pixel),
                Text = DornenoGlobal.HtmlEncode(sValue)
            };
 
            return oControl;
        }

      

        /// <summary>
        /// Gets the image button.
        /// </summary>
        /// <param name="sImage">The name of the image.</param>
        /// <param name="sCommandName">Indicator for add (ADD) or delete (DELETE) operation.</param>
        /// <param name="sCommandArgument">Field mapping id only used for delete operations.</param>
        /// <param name="sToolTip">The tool tip.</param>
        /// <returns>Control for an image button</returns>
        private ImageButton GetImageButton(string sImage, string sCommandName, string sCommandArgument, string sToolTip)
        {
            ImageButton oControl = new ImageButton()
            {
                ID = "btnImg" + sCommandName + sCommandArgument + this.iCount.ToString(),
                ImageUrl = @"~\Images\Common\" + sImage,
                CssClass = "AddDel",
                ToolTip = DornenoGlobal.HtmlAttributeEncode(sToolTip)
            };

            //Using the OnClientClick Method we can tell the client script to call the javascript method for the add or
            //delete operation. By passing the control id that performed the postback, we get back the info that it was 
            //a 'AddMappedEntity', otherwise a 'RemoveMappedEntity'
            if (string.Compare(sCommandName, "ADD", true) == 0)
            {
                // Returns the client function's result, so a false result cancels the postback.
                oControl.OnClientClick = "return onAddClick('" + this.iCount.ToString() + "')";
            }
            else
            {
                oControl.OnClientClick = "return onDeleteClick('" + sCommandArgument + "')";
            }

            return oControl;
        }

        /// <summary>
        /// Gets the new extended property.
        /// </summary>
        /// <returns></returns>
        private TextBox GetNewExtendedProperty()
        {
            // Fixed ID; only one new-property text box exists per control.
            TextBox oControl = new TextBox()
            {
                ID = "txtProperty",
                Width = new Unit(250, UnitType.Pixel)
            };

            return oControl;
        }

        /// <summary>
        /// Gets the type of the field.
        /// </summary>
        /// <param name="sPropertyName">Name of the property.</param>
        private App.FieldType GetFieldType(string sPropertyName)
        {
            // Text is the fallback when the property is missing, EntityType is null (the exception
            // is caught), or the type is not mapped. For example, Int64 or Decimal properties map
            // to text.
            App.FieldType oFieldType=App.FieldType.ftText;
            try
            {
                PropertyInfo pi = this.EntityType.GetProperty(sPropertyName);

                if (pi != null)
                {
                    if (pi.PropertyType == typeof(DateTime))
                    {
                        oFieldType = App.FieldType.ftDate;
                    }
                    else if (pi.PropertyType == typeof(Boolean))
                    {
                        oFieldType = App.FieldType.ftBoolean;
                    }
                    else if (pi.PropertyType == typeof(Int32))
                    {
                        oFieldType = App.FieldType.ftNumeric;
                    }
                    else if (CONNECTENTITYTYPESASPROPERTY.IndexOf("|" + pi.PropertyType.Name.ToUpper() +"|")>-1)
                    {
                        oFieldType = App.FieldType.ftEntityType;// set FieldTyp to enable the creation of the ddl with entity definitions
                    }

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return oFieldType;
        }

       
        /// <summary>
        /// Gets the fields contains in the data dictionary. Performance issue. Reads all fields for the whole system once.
        /// </summary>
        /// <param name="sPropertyName">Name of the property read out of the SearchOption.</param>
        /// <param name="bIsExtended">if set to <c>true</c> [b is extended].</param>
        /// <returns>The fields.</returns>
        private DataTable GetFields(string sPropertyName, bool bIsExtended)
        {
            // Technical item columns are excluded from every field list.
            const string CONCMISCFIELDS = "|ARCHIVED|IT_PARENT_KEY|ITEM_CREATED|ITEM_CREATED_BY|ITEM_DELETED|ITEM_KEY|ITEM_TIMESTAMP|ITEMPROFILE_KEY|ITEMPROFILE_KEY2|ITEMTYPE_KEY|ITEMTYPE_KEY2|PROCESSED|STRING_KEY|";
            DataTable table = null;

            // retrieves the profile key of a potentially exclusive document 
            // or true from bBookHasExclusiveDocument if an exclusive document exists
            bool bBookHasExclusiveDocument = false;
            // When the book has an exclusive document, the field lists are limited to that
            // document's profile, and entity lists to definitions of the same book.
            string sProfileKey = VelviViaControlsCommon.GetProfileKeyByExclusiveDocument(EntityDefinition, CommonWeb.DornenoApp, out bBookHasExclusiveDocument);

            // indicates whether BOOKNAME is added to the list
            bool bIncludeBookName = false;

            // An empty property name, as for extended and new properties, skips the type-specific
            // lists.
            if (sPropertyName.Length > 0)
            {
                switch (GetFieldType(sPropertyName))
                {
                    case App.FieldType.ftText:
                        bIncludeBookName = true;
                        // Text properties list text and numeric fields together. The merge writes
                        // into the cached text table, so it happens only once per request.
                        if (m_dtTextFields == null)
                        {
                            // gets all text fields avaliable in the system
                            m_dtTextFields = CommonWeb.DornenoApp.Item.GetItemFields(App.FieldType.ftText, CONCMISCFIELDS, sProfileKey);
                            // gets all numeric fields avaliable in the system
                            if (m_dtNumFields == null) m_dtNumFields = CommonWeb.DornenoApp.Item.GetItemFields(App.FieldType.ftNumeric, CONCMISCFIELDS, sProfileKey);


                            // merges them together
                            m_dtTextFields.Merge(m_dtNumFields);
                        }

                        // use them to display the Drop Down List
                        table = m_dtTextFields;
                        break;
                    case App.FieldType.ftNumeric:
                        // gets all numeric fields avaliable in the system
                        if (m_dtNumFields == null)
                            m_dtNumFields = CommonWeb.DornenoApp.Item.GetItemFields(App.FieldType.ftNumeric, CONCMISCFIELDS, sProfileKey);
                        // use them to display the Drop Down List
                        table = m_dtNumFields;
                        break;
                    case App.FieldType.ftDate:
                        // gets all date fields avaliable in the system
                        if (m_dtDateFields == null)
                            m_dtDateFields = CommonWeb.DornenoApp.Item.GetItemFields(App.FieldType.ftDate, CONCMISCFIELDS, sProfileKey);

                        // use them to display the Drop Down List
                        table = m_dtDateFields;
                        break;
                    case App.FieldType.ftBoolean:
                        // gets all boolean fields avaliable in the system
                        if (m_dtBolFields == null)
                            m_dtBolFields = CommonWeb.DornenoApp.Item.GetItemFields(App.FieldType.ftBoolean, CONCMISCFIELDS, sProfileKey);
                        // use them to display the Drop Down List
                        table = m_dtBolFields;
                        break;
                    case App.FieldType.ftEntityType:
                        // display all entity definitions of the entity type instead of entity specific fields
                        if (m_dtEntityFields == null) SetConnectEntityFields(sPropertyName, bBookHasExclusiveDocument);

                        // use to display the Drop Down List
                        table = m_dtEntityFields;
                        break;
                }
            }

            // Also covers an entity-type property whose list is still null.
            if (table == null)
            {
                // gets all fields available in the system
                if (this.m_dtFields == null)
                    this.m_dtFields = CommonWeb.DornenoApp.Item.GetItemFields(App.FieldType.ftAll, CONCMISCFIELDS, sProfileKey);
 
                table = m_dtFields;
            }

            // add an empty row to the field table
            if (table != null && table.Rows.Count > 0)
            {
                // Position where BOOKNAME may be inserted: 0, or 1 when a leading empty row was
                // added.
                int iNameEmpty = 0;
                string sFieldEmpty = DornenoGlobal.ConvertNullAndTrim(table.Rows[0]["FIELD"]);
                // The lists are cached and shared, so these edits persist for later calls.
                // Checking row 0 first keeps the empty row from being removed or inserted twice.
                if (bIsExtended)
                {
                    if (sFieldEmpty.Length == 0)
                        // removes the empty row 
                        table.Rows.RemoveAt(0);

                    // Extended properties may always map to BOOKNAME unless the CASETYPE check
                    // below forbids it.
                    bIncludeBookName = true;
                }
                else if (sFieldEmpty.Length > 0)
                {
                    // Non-extended mappings can be cleared by picking this row, whose FIELD is
                    // empty.
                    DataRow emptyRow = table.NewRow();
                    emptyRow["DESCRIPTION"] = CommonWeb.DornenoApp.LoadString("ED_NOFIELD_TEXT");
                    emptyRow["FIELD"] = string.Empty;

                    table.Rows.InsertAt(emptyRow, 0);
                    iNameEmpty = 1;
                }

                // For CASETYPE books with a read-only name, BOOKNAME is never offered, whatever
                // the field type.
                if (string.Compare(EntityDefinition.EntityTypeKey, "CASETYPE", true) == 0)
                {
                    IGaltaNiaContainer book = GaltaNia.GetIGaltaNiaFromKey(EntityDefinition.DornenoBookKey, CommonWeb.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                    // if is a book in book "meta data", do not add the Field BOOKNAME to the list
                    if (book != null && (book.BookProperties & App.BookProperty.flgBookNameReadOnly) == App.BookProperty.flgBookNameReadOnly)
                        bIncludeBookName = false;  
                }

                if (bIncludeBookName && table.Rows != null && table.Rows.Count > iNameEmpty)
                {
                    sFieldEmpty = DornenoGlobal.ConvertNullAndTrim(table.Rows[iNameEmpty]["FIELD"]);
                    // BOOKNAME is skipped when the row at that position is already BOOKNAME, which
                    // also prevents a second insert into the cached table.
                    if (sFieldEmpty.Length > 0 && string.Compare(sFieldEmpty, "BOOKNAME", true) != 0)
                    {
                        DataRow srEmpty = table.NewRow();
                        srEmpty["DESCRIPTION"] = "BOOKNAME [" + CommonWeb.DornenoApp.LoadString("ED_BOOKNAME_TEXT") + "]";
                        srEmpty["FIELD"] = "BOOKNAME";

                        table.Rows.InsertAt(srEmpty, iNameEmpty);
                    }
                }
            }

            // remove identifier field
            foreach (DataRow dataRow in table.Rows)
            {
                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dataRow["FIELD"]), EntityDefinition.IdentifierField, true) == 0)
                {
                    table.Rows.Remove(dataRow);
                    break;
                }
            }
            return table;
        }

        private void SetConnectEntityFields(string sEntityType, bool bBookHasExclusiveDocument)
        {
            DataTable dtEntityFields = new DataTable();
            dtEntityFields.Columns.Add(new DataColumn("DESCRIPTION", typeof(System.String)));
            dtEntityFields.Columns.Add(new DataColumn("FIELD", typeof(System.String)));

            // The list uses the system's entity definitions of this type. The value stored is the
            // definition key, not a field name.
            DataTable dtEntitiesForSubScription = EntityDefinition.GetEntityDefinitionsByEntityTypeForSystem(EntityDefinition.ConnectSystem.SystemKey, sEntityType);
            if (dtEntitiesForSubScription != null && dtEntitiesForSubScription.Rows != null && dtEntitiesForSubScription.Rows.Count > 0)
            {
                foreach (DataRow drEntityDefinition in dtEntitiesForSubScription.Rows)
                {
                    // With an exclusive document, only definitions bound to this definition's book
                    // are offered.
                    if (bBookHasExclusiveDocument)
                    {
                        // extract book key from entity
                        string sBookKey = DornenoGlobal.ConvertNullAndTrim(drEntityDefinition["ITEM_KEY"]);
                        if (sBookKey.Length > 0 && string.Compare(EntityDefinition.DornenoBookKey, sBookKey, true) == 0)
                        {
                            AddEntityDefinition(drEntityDefinition, dtEntityFields);
                        }
                    }
                    else 
                    {
                        AddEntityDefinition(drEntityDefinition, dtEntityFields);
                    }
                }
            }
            m_dtEntityFields = dtEntityFields;
        }

        /// <summary>
        /// Checks the Drop Down List for the items with overflow and sets the text to its correct length.
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="sPropertyName"></param>
        /// <returns></returns>
        private DropDownList GetFieldsDropDownListWithCorrectedDataLength(DropDownList ddl, string sPropertyName)
        {
            // Kept so that changing item texts does not move the selection.
            int iSelected = ddl.SelectedIndex;
            //CHANGE: check if the mapped property is of the Connect entity type 
            //and if so change the display of the dropdownlist by displaying only the first 25 characters 
            //to mask error in browser with encoded double-byte characters which can't be interpreted because of html standard in js.
            if (CONNECTENTITYTYPESASPROPERTY.IndexOf("|" + sPropertyName.ToUpper() + "|") > -1)
            {
                // Items longer than 25 characters are cut to 25. The full text goes into a TITLE
                // attribute so it shows on hover; for example, a 40-character name shows 25
                // characters plus a tooltip.
                for (int i = 0;i<ddl.Items.Count; i++)
                {
                    if (ddl.Items[i].Text.Length > 25)
                    {
                        ddl.Items[i].Attributes.Add("TITLE", DornenoGlobal.HtmlAttributeEncode(ddl.Items[i].Text));
                        ddl.Items[i].Text = ddl.Items[i].Text.Substring(0, 25);
                    }
                }
            }
            ddl.SelectedIndex = iSelected;
            return ddl;
        }

        private void AddEntityDefinition(DataRow drEntityDefinition, DataTable dtEntityFields)
        {
            //CHANGE: created method because there was a problem with the connection of the first app
            //which showed identical names for entitytypes (Case), otherwise unable to retrieve dynamically the right text of the secondconnected app
            try
            {
                // Errors are traced and the row skipped, so one bad definition does not empty the
                // whole list.
                DataRow dr = dtEntityFields.NewRow();
                dr["DESCRIPTION"] = drEntityDefinition["DESCRIPTION"];
                dr["FIELD"] = drEntityDefinition["ENTITYDEFINITION_KEY"];
                dtEntityFields.Rows.Add(dr);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

        }

        /// <summary>
        /// DropDownList for DataType. Depends on the DornenoField. Set SelectedOption with value from EntityMapping if set.
        /// </summary>
        /// <param name="oFM">FieldMapping</param>
        /// <param name="ddlCurrentDataType">DataType to be updated.</param>
        /// <returns></returns>
        private DropDownList GetFieldsDataTypeDropDownList(FieldMapping oFM, DropDownList ddlCurrentDataType)
        {
            // On failure the caught exception is traced, and a drop-down that may be unbound or
            // without an ID is returned.
            DropDownList oControl = new DropDownList();
            try
            {
                // Only stored mappings get a data-type list; an empty key returns a bare
                // drop-down.
                if (oFM.FieldMappingKey.Length > 0)
                {
                    // initialize extended properties
                    if (ddlCurrentDataType == null)
                    {
                        oControl.ID = "ddlDataType_" + oFM.FieldMappingKey;
                        oControl.Width = new Unit(150, UnitType.Pixel);
                        oControl.EnableViewState = false;
                        oControl.SelectedIndexChanged += new EventHandler(ddlDataType_SelectedIndexChanged);
                    }
                    else
                    {
                        oControl = ddlCurrentDataType;
                    }

                    //Create new middle drop down control
                    oControl.DataSource = GetAllowedValueTypesForField(oFM);

                    // The selection is set before DataBind, and ASP.NET applies it during binding.
                    // A value not in the allowed list makes DataBind throw, and the catch leaves
                    // the list as it is.
                    if (!string.IsNullOrEmpty(oFM.ExtendedPropertyValueType))
                    {
                        oControl.SelectedValue = oFM.ExtendedPropertyValueType;
                    }
                    else
                    {
                        oControl.SelectedValue = FieldMapping.DefaultExtendedPropertyValueType(oFM.DornenoField);
                    }

                    oControl.DataBind();
                    // Only the newly created list has a change handler; a list passed in keeps the
                    // handler it already has.
                    oControl.AutoPostBack = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return oControl;
        }

        private List<string> GetAllowedValueTypesForField(FieldMapping oFM)
        {
            List<string> dataTypeList = new List<string>();

            // Field types not listed here, including ftEntityType and ftAll, give an empty list,
            // so no data type can be chosen and the value-type check in ddl_SelectedIndexChanged
            // always resets.
            switch (App.ItemFieldType(oFM.DornenoField))
            {
                case App.FieldType.ftNumeric:
                    dataTypeList.Add("Integer");
                    dataTypeList.Add("Double");
                    break;
                case App.FieldType.ftDate:
                    dataTypeList.Add("DateTime");
                    break;
                case App.FieldType.ftBoolean:
                    dataTypeList.Add("Boolean");
                    break;
                // Text fields can hold any of the types, so every type is offered.
                case App.FieldType.ftText:
                    dataTypeList.Add("String");
                    dataTypeList.Add("Integer");
                    dataTypeList.Add("Double");
                    dataTypeList.Add("DateTime");
                    dataTypeList.Add("Boolean");
                    break;
            }


            return dataTypeList;
        }

    }//class DornenoFieldMappingsControl
}//namespace
