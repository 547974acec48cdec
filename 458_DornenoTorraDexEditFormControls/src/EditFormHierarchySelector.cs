namespace Dorneno.TorraDex.EditFormControls
{
    using System;
    using System.Diagnostics;
    using System.Web.UI;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;
    using Dorneno.TorraDex.EditFormControls;

    /// <summary>
    /// The edit form field that renders the hierarchical book dropdowns.
    /// </summary>
    public class EditFormHierarchySelector : EditFormField
    {
        #region Members

        /// <summary>
        /// Dorneno Hierarchical Book Dropdown.
        /// </summary>
        private DornenoHierarchicalBookDropDowns m_dhbDropDown;

        #endregion

        #region Method overrides

        /// <summary>
        /// Initialize class members.
        /// </summary>
        protected override void InitEditFormField()
        {
            base.InitEditFormField();
        }

        #endregion
        #region Event handlers

        /// <summary>
        /// Init  event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitEditFormField();
        }

        /// <summary>
        /// Loads all the controls and sets property initial values.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        protected void Page_Load(object sender, EventArgs e)
        {
                        
            this.AddHierarchicalBookDropdown();
           
        }

        #endregion

        #region Helper methods


        /// <summary>
        /// Adds HierarchicalBookDropdown
        /// </summary>
        private void AddHierarchicalBookDropdown()
        {
            try
            {
                //Get the hierarchical parent container
                GaltaNiaContainer diContainerParent = new GaltaNiaContainer(base.Item.ParentItem, base.Item.Application);

                // Only a parent that is a hierarchical book gets the dropdowns; for any other
                // parent this field adds no control and registers no script.
                if (diContainerParent.IsHierarchicalBook)
                {
                    // The control is created through the shared helper with the page rather than
                    // with new, so it is built as a user control of this page.
                    this.m_dhbDropDown = CommonShared.InitWaplUserControl<DornenoHierarchicalBookDropDowns>(Page);
                    
                    //Do not show the search button if the parent is a folder
                    m_dhbDropDown.ShowSearchButton = (!String.Equals(diContainerParent.ItemType2, "FOLDER", StringComparison.OrdinalIgnoreCase));

                    // Set the layout attribute
                    this.m_dhbDropDown.Layout = BookDropDownsLayout.HorizontalLayout;

                    this.m_dhbDropDown.DornenoApp = base.Item.Application;
                    this.m_dhbDropDown.DisplayItem = base.Item;
                    this.m_dhbDropDown.Book = diContainerParent;
                    // Selection changes stay on the client through HierarchicalBook_OnChange
                    // instead of posting back, so the server learns the choice only when the form
                    // is saved.
                    this.m_dhbDropDown.AutoPostBack = false;
                    this.m_dhbDropDown.OnClientSelectionChanged = "HierarchicalBook_OnChange(this, null)";

                    // Visible is set after all properties are assigned and just before the control
                    // joins the tree, so it renders in this request.
                    this.m_dhbDropDown.Visible = true;
                    this.Controls.Add(this.m_dhbDropDown);

                    // Add the dropdown id list with script
                    this.AddClientScriptBlock(diContainerParent);

                    // Add the custom form field object that appends the TARGET_BOOK_KEY field
                    this.RegisterCustomObjectScriptBlock();
                }
            }
            catch (Exception exc)
            {
                // eat the error for now
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Add the client script block
        /// </summary>
        /// <param name="diContainer">GaltaNiaContainer</param>
        private void AddClientScriptBlock(GaltaNiaContainer diContainer)
        {
            if (diContainer != null)
            {
                // get the hierarchy path
                string hierarchyPath = diContainer.HierarchyPath;

                //if no hierarchyPath but folder only list and its hierarchical then add only the current folder
                if (String.IsNullOrEmpty(hierarchyPath) && diContainer.CheckBookProperty(Dorneno.DornenoApp.App.BookProperty.FolderOnly))
                {
                    // With an empty path the else branch would yield "|key", whose split gives an
                    // empty first entry and a bogus "HBDDL_" id; this branch avoids that only for
                    // folder-only books.
                    hierarchyPath = diContainer.ItemKey;
                }
                else
                {
                    //otherwise append the current container to the path
                    hierarchyPath = hierarchyPath + "|" + diContainer.ItemKey;
                }

                // Each key becomes one dropdown id, e.g. path "A|B" plus container key C gives
                // HBDDL_A, HBDDL_B and HBDDL_C, in that order.
                string[] arrayOfItems = hierarchyPath.Split('|');

                string clientJavaScript = string.Empty;

                clientJavaScript = clientJavaScript + "function AddListOfDropDownIds(){" + Environment.NewLine;
                // The typeof guard keeps the script from throwing when the page has not loaded the
                // function that collects dropdown ids.
                clientJavaScript = clientJavaScript + "  if(typeof(AddHierarchySelectorDropdownId) == 'function') {" + Environment.NewLine;

                // Add each dropdown
                foreach (string curItemkey in arrayOfItems)
                {
                    clientJavaScript = clientJavaScript + "    AddHierarchySelectorDropdownId('HBDDL_" + curItemkey + "');" + Environment.NewLine;
                }
                clientJavaScript = clientJavaScript + "  }" + Environment.NewLine;
                clientJavaScript = clientJavaScript + "}" + Environment.NewLine;
                clientJavaScript = clientJavaScript + "AddListOfDropDownIds();" + Environment.NewLine;

                // The fixed key "AddListOfDropDownIds" means a second registration with the same
                // type and key on one page is ignored, so only one list is emitted per page.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AddListOfDropDownIds", clientJavaScript, true);
            }
        }

        /// <summary>
        /// Registers the custom form field object that appends the target book key
        /// </summary>
        private void RegisterCustomObjectScriptBlock()
        {
            try
            {
                string strClientJavaScript = string.Empty;

                // Create the m_oEditFormHierarchySelection object
                strClientJavaScript = strClientJavaScript + "var m_oEditFormHierarchySelection = {}; // Create custom object" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "m_oEditFormHierarchySelection.AppendFieldsToXml = function(xdRoot) {" + Environment.NewLine;
                // The field is written only when an XML document and an edit tab with
                // getElementsByTagName exist, so a form without a current tab sends no
                // TARGET_BOOK_KEY.
                strClientJavaScript = strClientJavaScript + "  if (xdRoot != null && typeof xdRoot != 'undefined' && m_oEditFormCurrentTab && typeof m_oEditFormCurrentTab.getElementsByTagName != 'undefined') {" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "      var xmlField = xdRoot.createElement('TARGET_BOOK_KEY');" + Environment.NewLine;
                // m_sHierarchySelectionTargetBookKey is read when the form is serialized, not when
                // this script runs, so it carries the last value set by the client handlers.
                strClientJavaScript = strClientJavaScript + "      xmlField.text = m_sHierarchySelectionTargetBookKey;" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "      xdRoot.documentElement.appendChild(xmlField);" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "  }" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "}" + Environment.NewLine;

                // Init the object
                strClientJavaScript = strClientJavaScript + "function InitEditFormHierarchySelectionObject() {" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "  if (typeof RegisterCustomFormFieldObject == 'function') {" + Environment.NewLine;
                // The object is registered under the fixed name 'EDITFORMHIERARCHYSELECTION', so
                // the form calls its AppendFieldsToXml while building the save XML.
                strClientJavaScript = strClientJavaScript + "    RegisterCustomFormFieldObject('EDITFORMHIERARCHYSELECTION' ,m_oEditFormHierarchySelection);" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "  }" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "}" + Environment.NewLine;
                strClientJavaScript = strClientJavaScript + "InitEditFormHierarchySelectionObject();" + Environment.NewLine;
                // The target key is reset to empty at startup only if it already exists, so a
                // value left from an earlier selection is not sent with a new form.
                strClientJavaScript = strClientJavaScript + "if (typeof m_sHierarchySelectionTargetBookKey != 'undefined') m_sHierarchySelectionTargetBookKey = '';" + Environment.NewLine;

                // This test is always true because the string was just built; the script is
                // therefore always registered.
                if (!String.IsNullOrEmpty(strClientJavaScript))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "APPENDSFIELDTOXML", strClientJavaScript, true);
                }
            }
            catch (Exception exc)
            {
                // eat the error for now
                Trace.WriteLine(exc);
            }
        }


        #endregion
    }
}
