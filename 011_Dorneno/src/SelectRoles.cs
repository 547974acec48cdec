/*
 * Popup where the user picks roles, addresses and contacts of the item named by the SourceItem
 * query value. Page_Init rebuilds the three checkbox lists from that item's role DataSet on every
 * request. This happens before ASP.NET applies posted checkbox state, so posted selections land on
 * the rebuilt items. On first load, a selection saved in session under a key made from the item
 * and the opener window is restored. On postback, ProcessPagePostback routes by __EVENTTARGET to
 * the handler of the list that changed. Address and contact values have the form
 * "itemKey|roleKey", and role values hold the role key. Checking a role cascades to its addresses
 * and contacts. UpdateHiddenVariableValue then recomputes the role checks and stores the selected
 * keys in inpSelectedKeys and in session.
 */
using System;
using System.Data;
using System.Web;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;
using Dorneno.SydaFen;
using Microsoft.Security.Application;

/// <summary>
/// Summary description for SelectRoles
/// </summary>
public class SelectRoles : DornenoBasePage
{
    private string m_sItemkey = string.Empty;
    private string m_sOpnerWindow = string.Empty;
    private string m_sSourceSelectedRole = string.Empty;
    /// <summary>
    /// With SourceItem "ABC" and WindowName "W1", the key is "SelectedAddressContacts_ABC_W1", so
    /// each item and opener pair keeps its own selection.
    /// </summary>
    private string m_sSessionDataKey = string.Empty;

    protected DornenoScriptManager smSelectRoles;
    protected HiddenField hdnAddressValidationMsg;
    protected UpdatePanel upSelectRoles;
    protected HtmlInputHidden inpSelectedKeys;
    protected HtmlTableCell thRole;
    protected Label lblSelectedRoles;
    protected Label lblSelectedAddress;
    protected Label lblSelectedContacts;
    protected HtmlTableCell tdRole;
    protected CheckBoxList cblRole;
    protected CheckBoxList cblAddress;
    protected CheckBoxList cblContact;
    protected Button btnOk;

    protected override void OnPreInit(EventArgs e)
    {
        Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
        base.OnPreInit(e);
    }

    protected void Page_Init(Object sender, EventArgs e)
    {
        Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
        Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
        Common.AddWebFonts(Page.Header);

        DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "SelectAddressContact");

        btnOk.Text = ((string)GetGlobalResourceObject("SydaFen", "Ok_Button_Text"));

        lblSelectedRoles.Text = DornenoApp.LoadString("SELECTED_ROLES");
        lblSelectedAddress.Text = DornenoApp.LoadString("SELECTED_ADDRESS");
        lblSelectedContacts.Text = DornenoApp.LoadString("SELECTED_CONTACT");


        m_sItemkey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SourceItem"]);

        m_sOpnerWindow = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WindowName"]);
        m_sSessionDataKey = "SelectedAddressContacts_" + m_sItemkey + "_" + m_sOpnerWindow;

        if (HttpContext.Current.Session != null)
        {
            //GetSession
            m_sSourceSelectedRole = DornenoGlobal.ConvertNullAndTrim(Session[m_sSessionDataKey]);
        }

        // Compared case-insensitively. A SendDigitalAddress opener preselects every address and
        // contact, hides the whole role column and puts a validation message into a hidden field
        // for client use.
        if (String.Compare(m_sOpnerWindow, "SendDigitalAddress", true) == 0)
        {
            m_sSourceSelectedRole = "ALL";
            btnOk.Text = ((string)GetGlobalResourceObject("SydaFen", "Send_Button_Text"));
            cblRole.Visible = thRole.Visible = tdRole.Visible = lblSelectedRoles.Visible = false;
            hdnAddressValidationMsg.Value = DornenoApp.LoadString("SR_ADDRESS_VALIDATION");
        }

        // Without an item key nothing is loaded and all three lists stay empty.
        if (m_sItemkey.Length > 0)
        {
            DataSet dsTabSet = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sItemkey, DornenoApp).GetRoleDataSet();
            FillCheckboxLists(dsTabSet);
        }

        // Restores only on the first request. On postbacks the posted form already carries the
        // selection.
        if (!IsPostBack && m_sSourceSelectedRole.Length > 0)
        {
            // Roles are not touched here. UpdateHiddenVariableValue below checks every role once
            // all addresses and contacts are selected.
            if (String.Compare(m_sSourceSelectedRole, "ALL", true) == 0)
            {
                foreach (ListItem li in cblAddress.Items)
                {
                    li.Selected = true;
                }
                foreach (ListItem li in cblContact.Items)
                {
                    li.Selected = true;
                }
            }
            else
            {
                // The lookups below search for "|key|", so the stored list must be pipe-wrapped,
                // as in "|R1|A7|".
                DornenoGlobal.AddPipeIfMissing(ref m_sSourceSelectedRole);
                foreach (ListItem li in cblRole.Items)
                {
                    // A role found in the list is checked, and its addresses and contacts follow
                    // it at once.
                    if (m_sSourceSelectedRole.IndexOf("|" + li.Value + "|") >= 0)
                    {
                        li.Selected = true;
                        UpdateAddressContactList(li);
                    }
                }
                foreach (ListItem li in cblAddress.Items)
                {
                    // Only the item key before the first pipe is matched. For "A7|R1", the search
                    // is for "|A7|".
                    if (m_sSourceSelectedRole.IndexOf("|" + li.Value.Substring(0, li.Value.IndexOf("|")) + "|") >= 0)
                    {
                        li.Selected = true;
                    }
                }
                foreach (ListItem li in cblContact.Items)
                {
                    if (m_sSourceSelectedRole.IndexOf("|" + li.Value.Substring(0, li.Value.IndexOf("|")) + "|") >= 0)
                    {
                        li.Selected = true;
                    }
                }
            }
            // Writes the restored state back to the role checks, the hidden input and session.
            UpdateHiddenVariableValue();
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            ProcessPagePostback();
        }
    }

    /// <summary>
    /// Handle the event that was allready handled by the server and selects the
    /// correct checkboxes
    /// </summary>
    private void ProcessPagePostback()
    {
        // find which event rised the delayedpostback
        string eventTarget = Request.Params["__EVENTTARGET"];
        // For a CheckBoxList with AutoPostBack, the target is the unique id of the clicked
        // checkbox, such as "...$cblRole$0", hence the substring tests. The handlers are called
        // directly with null arguments, which they ignore. The three tests are independent, so a
        // target containing several list names would run several handlers.
        string eventArgument = Request.Params["__EVENTARGUMENT"];

        if ((eventTarget != null) && (eventArgument != null))
        {
            if (eventTarget.IndexOf("cblRole") >= 0)
            {
                cblRole_SelectedIndexChanged(null, null);
            }
            if (eventTarget.IndexOf("cblAddress") >= 0)
            {
                cblAddress_SelectedIndexChanged(null, null);
            }
            if (eventTarget.IndexOf("cblContact") >= 0)
            {
                cblContact_SelectedIndexChanged(null, null);
            }
        }
    }

    /// <summary>
    /// Fills three different checkboxlists with values from the three
    /// tables in the dataset
    /// </summary>
    /// <param name="ds"></param>
    private void FillCheckboxLists(System.Data.DataSet ds)
    {
        // Any exception is traced and swallowed. Items added before the failure remain.
        try
        {

            if ((ds != null) && (ds.Tables.Count > 0))
            {
                // Role items show SUBJECT1 and carry the role's ITEM_KEY as value.
                if ((ds.Tables["ROLE"] != null) && (ds.Tables["ROLE"].Rows.Count > 0))
                {
                    foreach (DataRow dr in ds.Tables["ROLE"].Rows)
                    {
                        AddNewListItem(cblRole, DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]), DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
                    }
                }
                // Address values join ITEM_KEY and ROLE_KEY with a pipe, for example "A7|R1".
                // Every Substring and IndexOf("|") in this class relies on that form.
                if ((ds.Tables["ADDRESS"] != null) && (ds.Tables["ADDRESS"].Rows.Count > 0))
                {
                    string sAllAddress = string.Empty;
                    string s_item_key = string.Empty;
                    foreach (DataRow dr in ds.Tables["ADDRESS"].Rows)
                    {
                        s_item_key = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        AddNewListItem(cblAddress, DornenoGlobal.ConvertNullAndTrim(dr["COMPANY"]), s_item_key + "|" + DornenoGlobal.ConvertNullAndTrim(dr["ROLE_KEY"]));
                        DornenoGlobal.AddStringToList(ref sAllAddress, s_item_key, "|");
                    }
                }
                // Contacts use the same "itemKey|roleKey" form, with SURNAME as text.
                if ((ds.Tables["CONTACT"] != null) && (ds.Tables["CONTACT"].Rows.Count > 0))
                {
                    string sAllContacts = string.Empty;
                    string s_item_key = string.Empty;
                    foreach (DataRow dr in ds.Tables["CONTACT"].Rows)
                    {
                        s_item_key = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        AddNewListItem(cblContact, DornenoGlobal.ConvertNullAndTrim(dr["SURNAME"]), s_item_key + "|" + DornenoGlobal.ConvertNullAndTrim(dr["ROLE_KEY"]));
                        DornenoGlobal.AddStringToList(ref sAllContacts, s_item_key, "|");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    private void AddNewListItem(CheckBoxList cblList, string sText, string sValue)
    {
        try
        {
            // A row with empty text or value is skipped. If a role is skipped, its addresses and
            // contacts have no role checkbox to cascade from.
            if ((cblList != null) && (sValue.Length > 0) && (sText.Length > 0))
            {
                ListItem li = new ListItem();
                li.Text = sText;
                li.Value = sValue;
                cblList.Items.Add(li);
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    /// <summary>
    /// An item in CheckboxRoles was just (de)selected. Update
    /// CheckListAddress and CheckListContacts accordingly
    /// </summary>
    protected void cblRole_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Every role pushes its current state onto all of its addresses and contacts. Unchecking a
        // role therefore also clears addresses and contacts that were checked one by one.
        try
        {
            foreach (ListItem li in cblRole.Items)
            {
                UpdateAddressContactList(li);
            }
            UpdateHiddenVariableValue();
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    /// <summary>
    /// Selected addresses and contacts contribute their item key to the selected list, and
    /// unselected ones contribute their role part to the unselected list. Each role is then checked
    /// unless its key is in the unselected list. A role thus stays checked only while all its
    /// addresses are selected, and a role with no addresses or contacts is always checked. For
    /// example, R1 with "A7|R1" selected and "A8|R1" unselected ends up unchecked.
    /// </summary>
    private void UpdateHiddenVariableValue()
    {
        try
        {
            string sSelectedKeys = string.Empty;
            string sUnSelectedRoleKeys = string.Empty;
            foreach (ListItem li in cblAddress.Items)
            {
                if (li.Selected)
                {
                    DornenoGlobal.AddStringToList(ref sSelectedKeys, li.Value.Substring(0, li.Value.IndexOf("|")), "|");
                }
                else
                {
                    DornenoGlobal.AddStringToList(ref sUnSelectedRoleKeys, li.Value.Substring(li.Value.IndexOf("|") + 1), "|");
                }
            }
            foreach (ListItem li in cblContact.Items)
            {
                if (li.Selected)
                {
                    DornenoGlobal.AddStringToList(ref sSelectedKeys, li.Value.Substring(0, li.Value.IndexOf("|")), "|");
                }
                else
                {
                    DornenoGlobal.AddStringToList(ref sUnSelectedRoleKeys, li.Value.Substring(li.Value.IndexOf("|")), "|");
                }
            }
            // The role lookup below searches for "|key|", which needs the list wrapped in pipes.
            if (sUnSelectedRoleKeys.Length > 0)
            {
                DornenoGlobal.AddPipeIfMissing(ref sUnSelectedRoleKeys);
            }
            foreach (ListItem li in cblRole.Items)
            {
                if ((sUnSelectedRoleKeys.Length > 0) && (sUnSelectedRoleKeys.IndexOf("|" + li.Value + "|") >= 0))
                {
                    cblRole.Items.FindByValue(li.Value).Selected = false;
                }
                else
                {
                    cblRole.Items.FindByValue(li.Value).Selected = true;
                }
            }
            // The same session key is read in Page_Init, so reopening the popup for this item and
            // opener restores the choice.
            inpSelectedKeys.Value = sSelectedKeys;
            if (HttpContext.Current.Session != null)
            {
                Session[m_sSessionDataKey] = sSelectedKeys;
            }


        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    /// <summary>
    /// Returns the sanitized WindowName query value taken in Page_Init, or an empty string before
    /// Page_Init has run.
    /// </summary>
    public string OpenerWindow
    {
        get
        {
            return m_sOpnerWindow;
        }
    }

    /// <summary>
    /// Address and contact changes never cascade to other items. They only recompute the role
    /// checks and the stored keys.
    /// </summary>
    protected void cblAddress_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            UpdateHiddenVariableValue();
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    protected void cblContact_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            UpdateHiddenVariableValue();
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    /// <summary>
    /// Select or deselect checkboxes in CheckListAddress or CheckListContacts
    /// </summary>
    /// <param name="liRole"></param>
    private void UpdateAddressContactList(ListItem liRole)
    {
        // Compares the part after the first pipe with the role's value. Each matching address or
        // contact copies the role's checked state, whether checked or not.
        try
        {
            foreach (ListItem li in cblAddress.Items)
            {
                if (String.Equals(li.Value.Substring(li.Value.IndexOf("|") + 1), liRole.Value))
                {
                    li.Selected = liRole.Selected;
                }
            }
            foreach (ListItem li in cblContact.Items)
            {
                if (String.Equals(li.Value.Substring(li.Value.IndexOf("|") + 1), liRole.Value))
                {
                    li.Selected = liRole.Selected;
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }
}
