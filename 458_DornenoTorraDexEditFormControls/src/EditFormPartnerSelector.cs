/*
 * Builds a partner selector dropdown for an item shown in an edit form. Page_Load calls
 * AddInitiatedBySelectorDropdown, which picks a builder by item type: a folder uses its parent
 * container, and a document uses the container above its exclusive parent folder. When that
 * container is a hierarchical book, its URL value gives both the book key lookup and the name of
 * the table queried with GetTableValues, and the dropdown is built only if the first result table
 * has rows. Folders list every returned row after a blank entry, while documents get two fixed
 * choices. The item's stored URL preselects a matching entry, and any exception is written to
 * Trace and the field is left empty.
 */
namespace Dorneno.TorraDex.EditFormControls
{
    using System;
    using System.Data;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;
    using static Dorneno.TorraDex.Common;
    using Dorneno.TorraDex.EditFormControls;
    using System.Diagnostics;
    using System.Web.UI.WebControls;

    /// <summary>
    /// The edit form field that renders a partner selector dropdown.
    /// </summary>
    public class EditFormPartnerSelector : EditFormField
    {
        #region Members

        /// <summary>
        /// The bookkeys Possible partner dropdown .
        /// </summary>
        private DornenoDropDownList m_dibDropDown;

        #endregion

        /// <summary>
        /// When the page is loaded
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The dropdown is rebuilt each time Page_Load runs, and it is added to Controls only
            // when one of the builders finds partner rows.
            this.AddInitiatedBySelectorDropdown();
        }

        #region Helper methods

        /// <summary>
        /// fills up the partner selector for hierarchical folders
        /// </summary>
        private void AddFolderPartners()
        {
            // The container is built from the edited folder's parent. If that parent is not a
            // hierarchical book, nothing is added.
            GaltaNiaContainer diContainer = new GaltaNiaContainer(Item.ParentItem, Item.Application);
            if (diContainer.IsHierarchicalBook)
            {
                //Get containing hierachical book containerkey
                string strHierarchicalBookKey =
                    GaltaNia.GetIGaltaNiaFromKey(
                        DornenoGlobal.ConvertNullAndTrim(
                            diContainer.ItemDataRow["URL"]), 
                        Item.Application, 
                        "CONTAINER").ItemKey;

                //Get containing tablename
                string strTableName = DornenoGlobal.ConvertNullAndTrim(diContainer.ItemDataRow["URL"]);

                //get the table
                IGaltaNiaTable diTable =
                    GaltaNia.GetIGaltaNiaFromKey(
                    strTableName, 
                    this.m_App,
                    "TABLE") as IGaltaNiaTable;

                DataSet dsPartners = new DataSet();
                if (diTable != null)
                {
                    // This context entry is written on the table object before GetTableValues is
                    // called on that same object.
                    diTable.DisplayContext["ITEMTYPE"] = "FETCHURL";
                    // The last argument is the key of the container found from the parent's URL.
                    // The table name passed first comes from that same URL value.
                    dsPartners =
                        diTable.GetTableValues(
                            strTableName, 
                            "TABLECON", 
                            string.Empty, 
                            false, 
                            0, 
                            null, 
                            strHierarchicalBookKey);

                    //fill up the dropdownlist with all the partner in the folder
                    if (dsPartners != null && dsPartners.Tables.Count > 0 && dsPartners.Tables[0].Rows.Count > 0)
                    {
                        this.m_dibDropDown = CommonShared.InitWaplUserControl<DornenoDropDownList>(Page);
                        // This ID uses the same HBDDL_ prefix as the dropdown IDs that
                        // EditFormHierarchySelector registers in client script.
                        this.m_dibDropDown.ID = "HBDDL_t_e_URL";
                        
                        if (dsPartners.Tables[0].Rows.Count > 0)
                        {
                            // The blank first entry carries the edited item's own key as its
                            // value, so leaving it chosen points the field back at the item
                            // itself.
                            this.m_dibDropDown.Items.Add(new ListItem(" ", Item.ItemKey));
                        }
                        foreach (DataRow dsRow in dsPartners.Tables[0].Rows)
                        {
                            // Each row supplies VALUEMEMBER as the list value and DISPLAYMEMBER as
                            // the shown text. Rows are added in the order the table returns them.
                            string strItemKey = DornenoGlobal.ConvertNullAndTrim(dsRow["VALUEMEMBER"]);
                            string strItemName = DornenoGlobal.ConvertNullAndTrim(dsRow["DISPLAYMEMBER"]);
                            this.m_dibDropDown.Items.Add(new ListItem(strItemName, strItemKey));
                        }
                        //set the current book in the dropdownlist
                        string curItemKey = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["URL"]);
                        // A stored URL value that is not among the items is not selected, and
                        // the dropdown is still added.
                        if (this.m_dibDropDown.Items.FindByValue(curItemKey) != null)
                        {
                            // The FindByValue guard matters because ListControl.SelectedValue
                            // throws ArgumentOutOfRangeException when it is given a value that is
                            // not in Items.
                            this.m_dibDropDown.SelectedValue = curItemKey;
                        }
                        this.Controls.Add(this.m_dibDropDown);
                    }
                }
            }
        }

        /// <summary>
        /// fills up the partner selector for hierarchical documents
        /// </summary>
        private void AddDocumentPartners()
        {

            //get the hierachical folder
            IGaltaNiaFolder folder = null;
            GaltaNiaContainer documentContainer = null;
            // Only an existing document is handled. Any other item leaves documentContainer null,
            // so the hierarchical book check below fails and nothing is rendered.
            if (Item is IGaltaNiaDocument)
            {
                IGaltaNiaDocument itemDoc = Item as IGaltaNiaDocument;
                if (itemDoc.Exists)
                {
                    // The container checked for the hierarchical book is the parent of this
                    // exclusive parent folder, which is one level higher than the container used
                    // for folders.
                    folder = itemDoc.ExclusiveParentFolderItem;

                    //Get containing document
                    documentContainer = new GaltaNiaContainer(folder.ParentItem, folder.Application);
                }
            }
            if (documentContainer != null && documentContainer.IsHierarchicalBook)
            {
                //Get containing hierachical book containerkey
                string strHierarchicalBookKey =
                    GaltaNia.GetIGaltaNiaFromKey(
                        DornenoGlobal.ConvertNullAndTrim(
                            documentContainer.ItemDataRow["URL"]), Item.Application,
                            "CONTAINER").ItemKey;

                //Get containing tablename
                string strTableName = DornenoGlobal.ConvertNullAndTrim(documentContainer.ItemDataRow["URL"]);

                //get the table  
                IGaltaNiaTable diTable =
                    GaltaNia.GetIGaltaNiaFromKey(
                        strTableName, this.m_App, "TABLE") as IGaltaNiaTable;

                DataSet dsChainPartners = new DataSet();
                if (diTable != null)
                {
                    // The table lookup is the same as in AddFolderPartners. Here the returned rows
                    // only decide whether the dropdown appears and are not listed.
                    diTable.DisplayContext["ITEMTYPE"] = "FETCHURL";
                    dsChainPartners =
                        diTable.GetTableValues(
                            strTableName, 
                            "TABLECON", 
                            string.Empty, 
                            false, 
                            0, 
                            null, 
                            strHierarchicalBookKey);

                    //fill up the dropdownlist with all the partner in the folder
                    if (dsChainPartners != null &&
                        dsChainPartners.Tables.Count > 0 &&
                        dsChainPartners.Tables[0].Rows.Count > 0)
                    {
                        // If the folder's URL holds DBNull, ToString yields an empty string, and
                        // that empty string becomes the value of the first choice.
                        string sSharedDocKey = folder.ItemDataRow["URL"].ToString();

                        string ChainPartnersWithShareDossier;
                        string Organization;
                        string ChainPartnerOrganization;

                        // Both display texts are loaded resource strings. The organization choice
                        // uses the configured customer id as its value.
                        ChainPartnersWithShareDossier = m_App.LoadString("CHAINS_ALLPARTNERSWITHSHAREDCASE");
                        ChainPartnerOrganization = m_App.Config.ZtcCustomerId;
                        Organization = m_App.LoadString("CHAINS_ONLYTHISORGNIZATION");

                        m_dibDropDown = CommonShared.InitWaplUserControl<DornenoDropDownList>(Page);
                        m_dibDropDown.ID = "HBDDL_t_e_URL";
                        // The first choice carries the shared folder's URL as its value, and the
                        // second carries the customer id. For example, a stored URL equal to the
                        // customer id preselects the second entry.
                        m_dibDropDown.Items.Add(new ListItem(ChainPartnersWithShareDossier, sSharedDocKey));
                        m_dibDropDown.Items.Add(new ListItem(Organization, ChainPartnerOrganization));
                        //set the current book in the dropdownlist
                        string CurrentItemKey = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["URL"]);
                        // A stored value matching neither choice is not selected, and the
                        // dropdown is still added.
                        if (this.m_dibDropDown.Items.FindByValue(CurrentItemKey) != null)
                        {
                            this.m_dibDropDown.SelectedValue = CurrentItemKey;
                        }
                        this.Controls.Add(m_dibDropDown);
                    }
                }
            }
        }

        /// <summary>
        /// Adds InitiatedByDropdown
        /// </summary>
        private void AddInitiatedBySelectorDropdown()
        {
            // Any exception from either builder, such as a failed key lookup or a missing URL
            // column, stops the dropdown from being built and is only written to Trace.
            try
            {
                // The switch compares strings case-sensitively, and any item type other than these
                // two adds no control.
                switch (Item.ItemType)
                {
                    case "DOCUMENT":
                        this.AddDocumentPartners();
                        break;
                    case "FOLDER":
                        this.AddFolderPartners();
                        break;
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
