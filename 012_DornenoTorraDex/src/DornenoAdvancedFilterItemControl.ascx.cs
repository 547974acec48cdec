using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Summary description for DornenoAdvancedFilterItemControl.
    /// </summary>
    public class DornenoAdvancedFilterItemControl : System.Web.UI.UserControl
    {
        #region Controls

        protected AjaxControlToolkit.CollapsiblePanelExtender cpHeader;
        protected System.Web.UI.WebControls.Panel pnlAdvancedFilterHeader;
        protected System.Web.UI.WebControls.Image imgExpandCollapse;
        protected System.Web.UI.WebControls.Label lblDescription;
        protected System.Web.UI.WebControls.Panel pnlAdvancedFilter;
        protected DornenoBookTable dbtFilter;
        protected System.Web.UI.WebControls.TextBox txtMemoFilter;
        protected System.Web.UI.WebControls.Panel xmlFilterBar;
        protected System.Web.UI.WebControls.Label lblSchemaDefinitionHeader;
        protected System.Web.UI.WebControls.Label lblXmlFilterHeader;
        protected System.Web.UI.WebControls.DropDownList cmbXmlSchemas;
        protected System.Web.UI.WebControls.TextBox txtXmlFilter;
        protected System.Web.UI.WebControls.ImageButton imgXmlFilterPopup;

        #endregion

        #region Page Methods/Functions

        protected void Page_PreRender(object sender, System.EventArgs e)  
        {
            // set up ui
            lblDescription.Text = DornenoGlobal.HtmlEncode(Description);
            lblDescription.CssClass = "advancedfilterheader";

            switch (RelTypeKey)
            {
                case "MEMO":
                    dbtFilter.Visible = false;
                    this.xmlFilterBar.Visible = false;
                    // Returning early skips the table setup below, so the table's item profile is
                    // never set for MEMO or XMLFILTER.
                    return;

                case "XMLFILTER":
                    dbtFilter.Visible = false;
                    this.txtMemoFilter.Visible = false;
                    this.lblSchemaDefinitionHeader.Text = Common.DornenoApp.LoadString("XMLSCHEMA");
                    lblXmlFilterHeader.Text = Common.DornenoApp.LoadString("EDITFORMBUTTON_VIEWXMLDATA");
                    FillXsdSchemas();
                    AddImageButtonScript();
                    return;
            }

            // show dbTables related to the selection
            this.xmlFilterBar.Visible = false;
            this.txtMemoFilter.Visible = false;
            // Without a BookItem, neither the table nor the other panels are reconfigured, so the
            // table keeps its markup defaults.
            if (m_dicMainBook != null)
            {
                string sItemPfKey = GetItemProfileKey();
                if (sItemPfKey.Length > 0)
                {
                    dbtFilter.ItemProfileKey    = sItemPfKey;
                    dbtFilter.ShowFilterBar     = true;
                    dbtFilter.LeftAlign         = false;
                    dbtFilter.ResizeColumns     = false;
                    if (!IsPostBack)
                    {
                        // Stored filter values are cleared only on the first load, so values the
                        // user entered survive the OK postback that reads them.
                        dbtFilter.ClearFilter(false);
                    }
                }
                else
                {
                    dbtFilter.ShowTable         = false;
                    dbtFilter.Visible           = false;
                }
            }
        }

        private void FillXsdSchemas()
        {
            try
            {
                GaltaNia.IGaltaNiaContainer xsdSchemaItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey("XSDSCHEMATEMPLATE",
                    Common.DornenoApp, "CONTAINER") as GaltaNia.IGaltaNiaContainer;

                if (xsdSchemaItem != null)
                {
                    xsdSchemaItem.SetItemFromParent("BLOB");
                    if (xsdSchemaItem.ItemDataSet.Tables.Count > 0)
                    {
                        // The empty entry is added to the loaded dataset before binding. With the
                        // ascending sort it usually comes first, and its empty ITEM_KEY makes
                        // GetFilterData emit nothing for the XML filter.
                        AddEmptyXsdEntry(xsdSchemaItem.ItemDataSet.Tables[0]);
                        cmbXmlSchemas.DataTextField = "TEXT1";
                        cmbXmlSchemas.DataValueField = "ITEM_KEY";
                        DataView dv = new DataView(xsdSchemaItem.ItemDataSet.Tables[0], string.Empty, "TEXT1 ASC", DataViewRowState.CurrentRows);
                        cmbXmlSchemas.DataSource = dv;
                        cmbXmlSchemas.DataBind();                       
                    }
                }
            }
            catch (Exception ex)
            {
               Trace.Write(ex.ToString());
            }
        }

        private void AddImageButtonScript()
        {
            imgXmlFilterPopup.OnClientClick = "javascript:ShowXmlParseWindow(" + DornenoGlobal.JSEncodeQuoted(cmbXmlSchemas.ClientID) + "," + DornenoGlobal.JSEncodeQuoted(txtXmlFilter.ClientID) + "); return false;";
        }

        private bool AddEmptyXsdEntry(DataTable dtXsds)
        {
            try
            {
                DataRow drNew = dtXsds.NewRow();
                drNew["ITEM_KEY"] = String.Empty;
                drNew["TEXT1"] = "<" + m_dicMainBook.Application.LoadString("NONE") + ">";
                dtXsds.Rows.Add(drNew);
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            return false;
        }

        private string GetItemProfileKey()
        {
            try
            {
                // The profile key is built from whichever relation side differs from the main book
                // type, the same rule RemoveDuplicateRelItemTypes and GetFilterData use.
                string sItemProfileKey = String.Compare(m_dicMainBook.ItemType2, DornenoGlobal.ConvertNullAndTrim(m_drRelTypeInfo["PARENT_TYPE"]), true) == 0 
                    ? DornenoGlobal.ConvertNullAndTrim(m_drRelTypeInfo["CHILD_TYPE"]) 
                    : DornenoGlobal.ConvertNullAndTrim(m_drRelTypeInfo["PARENT_TYPE"]);

                return m_dicMainBook.ListFields.GetLinkedProfileKey(sItemProfileKey, string.Empty);
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            return string.Empty;
        }
        #endregion

        #region Properties
        
        public Dorneno.GaltaNia.IGaltaNiaContainer BookItem
        {
            get
            {
                return m_dicMainBook;
            }
            set
            {
                m_dicMainBook = value;
            }
        }

        public string RelTypeKey
        {
            get
            {
                return m_sRelTypeKey;
            }
            set
            {
                m_sRelTypeKey = value;
            }
        }

        // collection of info for this rel type; GetRelItemsForTabs (GaltaNia)
        public DataRow RelTypeInfo
        {
            get
            {
                return m_drRelTypeInfo;
            }
            set
            {
                m_drRelTypeInfo = value;
            }
        }

        public string Description
        {
            get
            {
                return m_sDescription;
            }
            set
            {
                // remove ampersands from name to "sanitize"
                m_sDescription = value.Replace("&", "");
            }

        }

        #endregion
        
        /// <summary>
        /// Builds the filter xml for this relation type from the values entered by the user.
        /// </summary>
        internal string GetFilterData()
        {
            string sRet = string.Empty;
            try
            {
                string sParentType;
                string sChildType;

                switch (RelTypeKey)
                {
                    case "MEMO":
                        // memo
                        if (txtMemoFilter.Text.Length > 0)
                        {
                            sRet = "<FILTER TYPE='" + RelTypeKey + "' >" + GetFilterFieldXML("MEMO", txtMemoFilter.Text) + "</FILTER>";
                        }
                        break;
                    case "XMLFILTER":
                        // xml
                        if (txtXmlFilter.Text.Length > 0)
                        {
                            string xsdSchemaKey = cmbXmlSchemas.SelectedValue;
                            if (!String.IsNullOrEmpty(xsdSchemaKey))
                            {
                                sRet = "<FILTER TYPE='" + RelTypeKey + "' XSDSCHEMAKEY='" + xsdSchemaKey + "' >" + GetFilterFieldXML("XMLFILTER", txtXmlFilter.Text) + "</FILTER>";
                            }
                        }
                        break;
                    default:
                        // relation
                        sParentType = DornenoGlobal.ConvertNullAndTrim(RelTypeInfo["PARENT_TYPE"]);
                        sChildType = DornenoGlobal.ConvertNullAndTrim(RelTypeInfo["CHILD_TYPE"]);

                        // FilterFields and FilterConditions are read as parallel lists indexed by
                        // the conditions count. A shorter fields list would throw, be caught, and
                        // drop the whole item's filter.
                        ArrayList aFilterFields = this.dbtFilter.FilterFields;
                        ArrayList aFilterConditions = this.dbtFilter.FilterConditions;

                        for (int i = 0; i < aFilterConditions.Count; i++)
                        {
                            string sFieldValue = aFilterConditions[i] as string;
                            string sField = aFilterFields[i] as string;

                            // remove separators from filter criterium, could result from string search with "like" criterium, e.g.
                            // AFHANDELING|TESTJAN2006~BETROKKENEN-BTABS|BETR
                            // would result in AFHANDELING|BETR which is a valid search but only scans for the first field in the assembled string
                            if (!String.IsNullOrEmpty(sFieldValue) && !String.IsNullOrEmpty(sField))
                            {
                                // The '|' characters are stripped from the value, so the value
                                // "A|B" is searched as "AB".
                                sFieldValue = sFieldValue.Replace("|", "");                             
                                sRet += GetFilterFieldXML(sField, sFieldValue);
                            }
                        }

                        if (sRet.Length > 0)
                        {
                            // filtertype must be the lowest tab: could be from OldZAKEN-Akte or whatever, the first determines the underlying tab config 
                            // carefull! most 'tab' types are usually 5 figure numbers so it looks like strings (important for .Compare when checking
                            // if the 'tabOfBook' needs to be added to the filter; the parent cannot be "older" than the child, they are both tabs, demanded 
                            // by the conventions of the framework and the design of this control
                            string sTabType = String.Compare(m_dicMainBook.ItemType2, sParentType, true) == 0 ? sChildType : sParentType;

                            // not so generic solution for constructing a filter type for relations that only exist in the code and not in the data
                            // RelItemsForTabs (containing info about the relTypes) substitutes common relations that result in a Zac.FindTab result
                            // if used as the filterType in the methods called later on. It only results in the first of the mapped relations being found with a search.
                            //
                            // note that all types could be simply concatenated parenttype/ChildType, 
                            // reversed so it looks like a common 10200-10120 stringtype  -> 10120-10000, which is good enough.
                            // check RelTypeKeys that are not exactly the same as parent to children
                            if (String.Compare(sChildType, "TABLECON", true) == 0 && "|ADDRESSMAIL1|CONTACTMAIL1|CONTACTMAIL2|DOCMAIL1|".IndexOf("|" + RelTypeKey + "|") >= 0)
                            {
                                sTabType = "MAILINGCODE";
                            }

                            sRet = "<FILTER TYPE='" + sTabType + "' >" + sRet + "</FILTER>";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            return sRet;
        }

        private string GetFilterFieldXML(string sField, string sFieldValue)
        {
            try
            {
                // Only the value is XML-encoded. The field name and the type attributes are
                // inserted as they are.
                return "<FIELD NAME='" + sField + "' >" + DornenoGlobal.XmlEncode(sFieldValue) + "</FIELD>";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        #region Member Variables

        private Dorneno.GaltaNia.IGaltaNiaContainer m_dicMainBook;
        private DataRow m_drRelTypeInfo;
        private string m_sRelTypeKey = string.Empty;
        private string m_sDescription = string.Empty;

        #endregion
    }
}
