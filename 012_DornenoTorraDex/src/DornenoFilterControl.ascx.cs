using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Web;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
 
namespace Dorneno.TorraDex
{
    /// <summary>
    /// Web control allowing filtering of folder item list.
    /// The control emits a drop down list containing fields to filter on, 
    /// a text box if the user should type the filter condition and a button to initiate the filtering.
    /// </summary>
    public class DornenoFilterControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// The ID of the parent that is used for registering the javascript postback from the link button.
        /// </summary>
        private string m_sPartID = String.Empty;
        /// <summary>
        /// Current filter condition, stored at the client in user variables.
        /// </summary>
        private string m_sFilterCondition = String.Empty;
        /// <summary>
        /// Current filter field, stored at the client in user variables.
        /// </summary>
        private string m_sFilterField = String.Empty;
        /// <summary>
        /// The key of the item for which a filter is being created.
        /// If this parameter is empty, no field filter list will be generated.
        /// </summary>
        private string m_sSelectedItemKey = String.Empty;
        /// <summary>
        /// Indicates whether ony limited entry fields should be listed.
        /// </summary>
        private Boolean m_bShowLimitedEntry;
        /// <summary>
        /// The maximum number of fields to list in the drop down list.
        /// </summary>
        private int m_iMaxColumns;

        protected Panel pnlFilterControl;
        protected DropDownList ddlFilterFields;
        protected TextBox tbFilterCondition;
        protected LinkButton lbFilter;
        protected HtmlImage Img1;

        /// <summary>
        /// Registers a javascript function for postback of this control and
        /// checks if control is being posted back.
        /// Also load the filter field and condition from the client.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Every key press in the condition box calls the client function with the filter link
            // button's client ID, so the filter can be submitted from the text box.
            tbFilterCondition.Attributes.Add("onkeypress", "submitFilter(\"" + lbFilter.ClientID + "\");");

            // The postback must be processed before LoadFilterControls, so the text box and
            // selection are rebuilt from the values SetFilter just stored.
            if (IsPostBack)
            {
                ProcessPagePostback();
            }

            LoadFilterControls();
        }

        private void ProcessPagePostback()
        {
            // __EVENTTARGET holds the unique ID of the control that raised the postback; it is
            // null when a plain submit button caused it.
            string sConVarPostback = Request.Params["__EVENTTARGET"];

            if (sConVarPostback != null)
            {
                // this is really the only reliable way to get the client id of the parent control (page, user control...
                string sPartID = ClientID.Replace(ClientIDSeparator, IdSeparator);

                // Both IDs are normalised to the same separator before comparing, so the match
                // holds whichever separator form the target uses. The postback counts for this
                // control only if it came from inside this control and names the filter link
                // button.
                if (sConVarPostback.Replace(ClientIDSeparator, IdSeparator).Contains(sPartID) &&
                    sConVarPostback.IndexOf(lbFilter.ID) >= 0)
                {
                    // Nothing is stored when no handler is attached, so a filter chosen without a
                    // FilterChanged subscriber is dropped.
                    if (ddlFilterFields.SelectedItem != null && FilterChanged != null)
                    {
                        SetFilter(ddlFilterFields.SelectedItem.Value,
                                    DornenoGlobal.ConvertNullAndTrim(tbFilterCondition.Text));

                        FilterChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Set all controls that support filtering.
        /// Fill the drop down list with selected fields.
        /// </summary>
        public void LoadFilterControls()
        {
            // Reading FilterCondition may load the stored filter from the user variables as a side
            // effect.
            tbFilterCondition.Text = FilterCondition;

            ddlFilterFields.Items.Clear();
            // An empty item key leaves the drop down list empty, so no field can be selected.
            if (SelectedItemKey.Length > 0)
            {
                GaltaNiaContainer diItem = new GaltaNiaContainer(SelectedItemKey, Common.DornenoApp);

                if (diItem != null && diItem.ListFields != null)
                {
                    int iCount = 0;
                    // iCount counts only fields actually added, so skipped fields do not use up
                    // MaxColumns. With MaxColumns at zero, no field is listed.
                    for (int i = 0; i < diItem.ListFields.Count && iCount < MaxColumns; i++)
                    {
                        if (!ShowLimitedEntryOnly || diItem.ListFields[i].LimitedEntryField)
                        {
                            bool bAddField = true;
                            // Under a strict filter condition, only fields with FilterAllowed are
                            // offered.
                            if (diItem.UseStrictFilterCondition && !diItem.ListFields[i].FilterAllowed)
                            {
                                bAddField = false;
                            }

                            if (bAddField)
                            {
                                ddlFilterFields.Items.Add(new ListItem(diItem.ListFields[i].Description, diItem.ListFields[i].Field));
                                iCount++;
                            }

                        }
                    }
                }

                //set the filter field after all fields have been added
                foreach (ListItem lItem in ddlFilterFields.Items)
                {
                    // The match is case sensitive. When no value matches, no item is marked
                    // selected.
                    if (String.Compare(lItem.Value, FilterField) == 0)
                    {
                        lItem.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Return the stored filtering values for current folder (assuming its server content).
        /// The directory name is used as the user variable name.
        /// Values are stored as a string (DornenoField|FilterCondition).
        /// </summary>
        private void GetFilter()
        {
            try
            {
                // The cached user is rebuilt when it is missing or belongs to another user name,
                // so the variable is never read from the wrong user's settings.
                if (Common.DornenoApp.User == null || Common.DornenoApp.User.UserName != Common.DornenoUser)
                {
                    Common.DornenoApp.User = new DornenoUser(Common.DornenoApp, Common.DornenoUser);
                }

                if (Common.DornenoApp.User != null)
                {
                    // The variable name is capped by PartID to 39 characters after the prefix. A
                    // stored value of "FIELD|cond" gives the field FIELD and the condition cond.
                    string[] sFilterParts = Common.DornenoApp.User.GetUserVar("WEBPARTFIL_" + PartID, string.Empty).Split(
                        new char[] { '|' });

                    // A condition that itself holds a '|' splits into more than two parts, so the
                    // whole stored filter is ignored and the current fields stay as they are.
                    if (sFilterParts.Length == 2)
                    {
                        m_sFilterField = sFilterParts[0];
                        m_sFilterCondition = sFilterParts[1];
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only traced, so a failed read leaves the filter empty.
                System.Diagnostics.Trace.WriteLine(e);
            }

        }

        /// <summary>
        /// Store the filtering values for current folder (assuming its server content).
        /// The directory name is used as the user variable name.
        /// Values are stored as a string (DornenoField|FilterCondition).
        /// </summary>
        public void SetFilter(string sFilterField, string sFilterCondition)
        {
            try
            {
                if (Common.DornenoApp.User == null || Common.DornenoApp.User.UserName != Common.DornenoUser)
                {
                    Common.DornenoApp.User = new DornenoUser(Common.DornenoApp, Common.DornenoUser);
                }

                if (Common.DornenoApp.User != null)
                {
                    Common.DornenoApp.User.SetUserVar("WEBPARTFIL_" + PartID, sFilterField + "|" + sFilterCondition);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            // The in-memory values are updated even when storing the user variable failed.
            FilterField = sFilterField;
            FilterCondition = sFilterCondition;
        }

        public String PartID
        {
            get
            {
                return m_sPartID;
            }
            set
            {
                // The first characters are cut and the last 39 are kept, because the trailing part
                // of a client ID is the most specific. For example, a 45-character ID loses its
                // first 6 characters.
                if (value.Length > 39 /*userfield limitation*/)
                {
                    value = value.Substring(value.Length - 39);
                }
                m_sPartID = value;
            }
        }

        public String SelectedItemKey
        {
            get
            {
                // in cases where child item selected (see DornenoContentPage) 
                return Common.DornenoApp.Item.GetBookKeyFromParentKey(m_sSelectedItemKey);
            }

            set
            {
                m_sSelectedItemKey = value;
            }
        }

        /// <summary>
        /// Filter field selected by user.
        /// </summary>
        public String FilterField
        {
            get
            {
                // An empty field triggers a reload from the user variables on every read, so an
                // empty stored filter means a user-variable lookup each time.
                if (m_sFilterField.Length == 0)
                {
                    GetFilter();
                }

                return m_sFilterField;
            }

            set
            {
                m_sFilterField = value;
            }

        }

        /// <summary>
        /// Filter condition entered by user.
        /// </summary>
        public String FilterCondition
        {
            get
            {
                if (m_sFilterCondition.Length == 0)
                {
                    GetFilter();
                }

                return m_sFilterCondition;
            }

            set
            {
                m_sFilterCondition = value;
            }
        }

        public Boolean ShowLimitedEntryOnly
        {
            get
            {
                return m_bShowLimitedEntry;
            }
            set
            {
                m_bShowLimitedEntry = value;
            }
        }

        public int MaxColumns
        {
            get
            {
                return m_iMaxColumns;
            }
            set
            {
                m_iMaxColumns = value;
            }
        }

        // --- event handling ---

        /// <summary>
        /// Fires when user selects a field after entering the filter condition and 
        /// presses the filter button.
        /// </summary>
        public event EventHandler FilterChanged;
    }
}
