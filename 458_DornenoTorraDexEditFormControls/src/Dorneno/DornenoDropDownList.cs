/*
 * A user control that shows a DropDownList either as itself or as a text box, a button and a
 * hidden panel driven by an AutoCompleteExtender; the second form is used unless the config
 * reports iOS without Android. Page_Init decides the mode, hides the list, ensures a ScriptManager
 * and builds the extender. Page_PreRender sizes the text box and packs the list's items, or the
 * delayed-list data set by SetDelayedListData, into the extender's context key for the completion
 * service. The inner list holds the selection: most properties forward to it, and each selection
 * change or setter copies the selected text into the text box. SelectedValue is cached and, on a
 * postback, read from the posted form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Text;
using AjaxControlToolkit;
using Dorneno.TorraDex;

namespace Dorneno
{
    public class DornenoDropDownList : UserControl
    {
        /// <summary>
        /// Decided once in Page_Init; before that, CssClass and Style act on the list, and
        /// afterwards on the text box.
        /// </summary>
        private bool m_bUseAutoComplete = false;
        private bool m_bScriptManager = false;
        private AutoCompleteExtender m_ace = null;
        private bool m_bSetFixedWidth = false;
        /// <summary>
        /// Cache behind SelectedValue; null means it has not yet been resolved for this request.
        /// </summary>
        private string m_sSelectedValue = null;
        /// <summary>
        /// Empty unless SetDefaultListData was given a parent key. When set, it switches the
        /// context key to the delayed-list form and widens the auto-sized text box.
        /// </summary>
        private string m_sDelayedListData = string.Empty;
        private string m_sContextKey = string.Empty;
        protected System.Web.UI.WebControls.DropDownList ddl;
        protected System.Web.UI.HtmlControls.HtmlTable tblAutoComplete;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdTxt;
        protected System.Web.UI.WebControls.TextBox txt;
        protected System.Web.UI.HtmlControls.HtmlImage btn;
        protected System.Web.UI.WebControls.Panel pnl;

        public string TextBoxClientID 
        {
            get 
            {
                return txt.ClientID;
            }
        }

        /// <summary>
        /// Creates the control through the parent's LoadControl from its type name and assigns the
        /// id. Returns null, after tracing, if the control cannot be created.
        /// </summary>
        public static Dorneno.DornenoDropDownList LoadControl(TemplateControl ctlParent, string sID) 
        {
            try 
            {
                Type t = Type.GetType("Dorneno.DornenoDropDownList");
                DornenoDropDownList ctl = (DornenoDropDownList) ctlParent.LoadControl(t, null);
                ctl.ID = sID;

                return ctl;
            } 
            catch (Exception e) 
            {
                System.Diagnostics.Trace.Write(e);
            }
            return null;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // True unless the config reports iOS and not Android.
            m_bUseAutoComplete = DornenoApp.Config.IsAndroid || !DornenoApp.Config.IsIOS;
            ddl.SelectedIndexChanged += new System.EventHandler(this.ddl_SelectedIndexChanged);
            ddl.TextChanged += new System.EventHandler(this.ddl_TextChanged);
            if (m_bUseAutoComplete)
            {
                EnsureScriptManager();
                // The list is hidden with CSS rather than removed, so it still renders and posts
                // its value, which SelectedValue reads back.
                ddl.Style[HtmlTextWriterStyle.Display] = "none";
                tblAutoComplete.Visible = true;
                if (!string.IsNullOrEmpty(ddl.CssClass))
                {
                    tblAutoComplete.Attributes["class"] = ddl.CssClass;
                }
                pnl.Style[HtmlTextWriterStyle.Display] = "none";
                // EnsureScriptManager runs first so the extender added here has a ScriptManager on
                // the page.
                AceInit();
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Pass attributes to ddl. Original attributes were added after InitializeComponent.
            foreach (string sAttributeName in base.Attributes.Keys)
            {
                if (this.Attributes[sAttributeName] == null)
                {
                    this.Attributes.Add(sAttributeName, base.Attributes[sAttributeName]);
                }
            }

            if (m_bUseAutoComplete)
            {
                // Re-syncs the text box so a selection made after the event handlers ran still
                // shows.
                UpdateAndroidControlsFromDdl();
                // The 24 pixels leave room for the dropdown button. For example, a Width of 200
                // gives a 176-pixel text box, while an unset Width gives 0 - 24 = -24 and falls
                // through to auto-sizing.
                int iWidth = (int)Width.Value - 24;

                if (iWidth < 24)
                {
                    if (txt.Width.IsEmpty && ddl.Items.Count > 0)
                    {
                        // Use the longest item text from the DropDownList to calculate the width.
                        iWidth = 0; // reset iWidth value
                        for (int i = 0; i < ddl.Items.Count; i++)
                        { 
                            if (((ListItem)ddl.Items[i]).Text.Length > iWidth)
                            {
                                iWidth = ((ListItem)ddl.Items[i]).Text.Length;
                            }
                        }
                        
                        // About 7 pixels per character plus three characters of padding: a longest
                        // item of 10 characters gives 7 * 13 = 91, or 115 with the extra 24 for a
                        // delayed list.
                        iWidth = 7 * (iWidth + 3);

                        // Additional space needed for dropdown icons
                        if (!string.IsNullOrEmpty(m_sDelayedListData))
                        {
                            iWidth += 24; 
                        }
                        else if (this.ID == "ddlBulkAction")
                        {
                            iWidth += 10; 
                        }
                    }
                }
                // Caps the computed width at 550 pixels.
                if (iWidth > 550)
                {
                    iWidth = 550;
                }

                // A fixed width uses Width unchanged, skipping the 550 cap, and mirrors Enabled
                // onto the text box. When the control is disabled, the button also loses its click
                // handler.
                if (SetFixedWidth)
                {
                    txt.Width = Width;
                    tdTxt.Width = Width.ToString();
                    txt.Enabled = Enabled;
                    if (!Enabled)
                    {
                        btn.Attributes.Add("disabled", "disabled");
                        btn.Attributes.Remove("onclick");
                    }
                }
                else if (iWidth > 7)
                {
                    //Prevent setting width smaller then 7
                    txt.Width = new Unit(iWidth);
                    tdTxt.Width = iWidth.ToString();
                }
                if (txt.Style[HtmlTextWriterStyle.PaddingLeft] == null)
                {
                    txt.Style[HtmlTextWriterStyle.PaddingLeft] = "3px";
                }
                Dorneno.TorraDex.EditFormControls.EditFormGlobal.CorrectTextBoxRightBorder(txt);

                // Runs last so the context key reflects the items and ContextKey as they stand at
                // PreRender.
                AcePreRender();
            }
        }

        /// <summary>
        /// Joins the four values with "|" and JS-encodes only the selection text, giving for
        /// example "P|T|K|" followed by the encoded text. An empty or null parent key clears the
        /// data and returns the control to the item-list context key.
        /// </summary>
        public void SetDelayedListData(string sParentKey,  string sListItemType, string sCurrentSelectionKey, string sCurrentSelectionText)
        {
            if (string.IsNullOrEmpty(sParentKey))
            {
            m_sDelayedListData = string.Empty;
            }
            else
            {
                m_sDelayedListData = string.Format("{0}|{1}|{2}|{3}", sParentKey, sListItemType, sCurrentSelectionKey, EvdaBex.DornenoGlobal.JSEncode(sCurrentSelectionText));
            }
        }

        private void AceInit()
        {
            try 
            {
                m_ace = new AutoCompleteExtender();
                m_ace.ID = txt.ID + "_ace";

                m_ace.DelimiterCharacters = "";
                m_ace.ServiceMethod = "GetTableCompletionList";
                
                // With a zero prefix length, SetDefaultProperties gives a 100 ms completion delay.
                m_ace.MinimumPrefixLength = 0;
                m_ace.FirstRowSelected = false;
                m_ace.TargetControlID = txt.ID;
                m_ace.CompletionListElementID = pnl.ID;
                m_ace.CompletionListCssClass = "autocomplete_completionListElement";
                m_ace.CompletionListItemCssClass = "autocomplete_listItem";
                m_ace.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";
                m_ace.UseMulticharacterDelimiters = false;
                // The service gets its items from the context key built in AcePreRender, so the
                // key must be sent.
                m_ace.UseContextKey = true;
                m_ace.OnClientItemSelected = "DornenoDropDownListAutoCompleteSelected";
                m_ace.OnClientShowing = "EditFormOnAutoCompleteShowing";
                m_ace.OnClientHidden = "DornenoDropDownListHidden"; 

                Dorneno.TorraDex.EditFormControls.AutoComplete.SetDefaultProperties(m_ace);
                
                // Added to the control tree before its ClientID is read below, so the id includes
                // this control's naming-container prefix.
                Controls.Add(m_ace);

                txt.Attributes.Add("onblur", "DornenoDropDownListOnBlur(this)");
                // The button opens the list through the extender's client id, which is JS-quoted
                // for the script call.
                btn.Attributes.Add("onclick", "javascript:ShowDropdown(" + EvdaBex.DornenoGlobal.JSEncodeQuoted(m_ace.ClientID) + ",this);");
                Dorneno.TorraDex.CommonShared.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js", false);
            } 
            catch (Exception e) 
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// Builds one of two context-key forms. Without delayed data, the key is TABLETCOMBO, then
        /// ContextKey if it is set, then the items, combined with "|" through AddStringToList. With
        /// delayed data, the key is DELAYEDLIST followed by that data, and the DelayedListShown
        /// client handler is hooked. If there are no items and no delayed data, the key is left
        /// unset.
        /// </summary>
        private void AcePreRender()
        {
            if (string.IsNullOrEmpty(m_sDelayedListData))
            {
                if (m_bUseAutoComplete && m_ace != null && ddl.Items.Count > 0)
                {
                    // Create context key with items 
                    string[] arrItems = new string[ddl.Items.Count];
                    for (int iItem = 0; iItem < ddl.Items.Count; iItem++)
                    {
                        ListItem li = ddl.Items[iItem];
                        StringBuilder sbValue = new StringBuilder(li.Text);
                        // "|" and "~" are stripped from the text because they separate items and
                        // separate text from value; the value has only "|" removed. For example,
                        // text "Red|Dark" with value "7" becomes "RedDark~7", and text "Blue" with
                        // value "Blue" stays "Blue".
                        sbValue.Replace("|", string.Empty);
                        sbValue.Replace("~", string.Empty);
                        if (li.Value.Length > 0 && string.Compare(li.Text, li.Value) != 0)
                        {
                            sbValue.Append("~" + li.Value.Replace("|", string.Empty));
                        }
                        arrItems[iItem] = sbValue.ToString();
                    }
                    string sValues = "TABLETCOMBO";
                    if (!string.IsNullOrEmpty(ContextKey))
                    {
                        EvdaBex.DornenoGlobal.AddStringToList(ref sValues, ContextKey, "|");
                    }
                    EvdaBex.DornenoGlobal.AddStringToList(ref sValues, string.Join("|", arrItems), "|");
                    m_ace.ContextKey = sValues;
                }
            }
            else if (m_bUseAutoComplete && m_ace != null)
            {
                m_ace.ContextKey = "DELAYEDLIST|" + m_sDelayedListData;
                m_ace.OnClientShown = "DelayedListShown";
            }
        }

        /// <summary>
        /// Adds a DornenoBaseScriptManager to this control only when the page tree holds no
        /// ScriptManager or subclass of one. The flag is set first, so later calls on the same
        /// instance do nothing even if the add throws.
        /// </summary>
        private void EnsureScriptManager()
        {
            if (m_bUseAutoComplete && !m_bScriptManager)
            {
                try
                {
                    if (FindControlOfType(Page.Controls, typeof(ScriptManager)) != null)
                    {
                        m_bScriptManager = true;
                    }
                    if (!m_bScriptManager)
                    {
                        m_bScriptManager = true;
                        DornenoBaseScriptManager sm = new DornenoBaseScriptManager();
                        sm.ID = "sm";
                        sm.EnableScriptGlobalization = true;
                        sm.EnableScriptLocalization = true;
                        Controls.Add(sm);
                    }
                }
                catch(Exception e)
                {
                    System.Diagnostics.Trace.Write(e);
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first control whose type is t or derives from it, or
        /// null when none matches.
        /// </summary>
        private Control FindControlOfType(ControlCollection cc, Type t)
        {
            Control ctlRet = null;
            foreach (Control ctl in cc)
            {
                Type tCurrent = ctl.GetType();
                if (tCurrent == t || tCurrent.IsSubclassOf(t))
                {
                    ctlRet = ctl;
                    break;
                }
                if (ctl.Controls.Count > 0)
                {
                    ctlRet = FindControlOfType(ctl.Controls, t);
                    if (ctlRet != null)
                    {
                        break;
                    }
                }
            }
            return ctlRet;
        }

        private void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAndroidControlsFromDdl();
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        private void ddl_TextChanged(object sender, EventArgs e)
        {
            UpdateAndroidControlsFromDdl();
            if (TextChanged != null)
            {
                TextChanged(this, e);
            }
        }

        /// <summary>
        /// In autocomplete mode, copies the selected item's text into the text box, or clears the
        /// text box when nothing is selected.
        /// </summary>
        private void UpdateAndroidControlsFromDdl()
        {
            if (m_bUseAutoComplete)
            {
                txt.Text = (ddl.SelectedIndex >= 0) ? ddl.SelectedItem.Text : string.Empty;
            }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler TextChanged;

        #region Properties

        /// <summary>
        /// Hides the inherited ClientID and returns the inner list's id, so script and posted-form
        /// lookups target the list rather than this control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ClientID
        {
            get { return ddl.ClientID; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Web.UI.AttributeCollection Attributes
        {
            // Returns the list's attributes, so attributes set on this control land on the inner
            // list.
            get { return ddl.Attributes; }
        }

        [DefaultValue("")]
        [CssClassProperty]
        public string CssClass
        {
            get
            {
                if (!m_bUseAutoComplete)
                {
                    return ddl.CssClass;
                }
                else
                {
                    return txt.CssClass;
                }
            }
            set
            {
                if (m_bUseAutoComplete)
                {
                    txt.CssClass = value;
                }
                else
                {
                    ddl.CssClass = value;
                }
            }
        }

        /// <summary>
        /// Enabled, Height, Width and ToolTip act only on the list. In autocomplete mode, PreRender
        /// copies Width and, with SetFixedWidth, Enabled to the text box.
        /// </summary>
        [DefaultValue(true), Bindable(true), Themeable(false)]
        public bool Enabled
        {
            get
            {
                return ddl.Enabled; 
            }
            set
            {
                ddl.Enabled = value; 
            }
        }

        [DefaultValue(typeof(Unit), "")]
        public Unit Height
        {
            get 
            {
                return ddl.Height;
            }
            set 
            {
                ddl.Height = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CssStyleCollection Style
        {
            get
            {
                if (!m_bUseAutoComplete)
                {
                    return ddl.Style;
                }
                else
                {
                    return txt.Style;
                }
            }
        }

        [DefaultValue(""), Localizable(true)]
        public virtual string ToolTip
        {
            get
            {
                return ddl.ToolTip;
            }
            set
            {
                ddl.ToolTip = value;
            }
        }

        [DefaultValue(typeof(Unit), "")]
        public virtual Unit Width
        {
            get
            {
                return ddl.Width;
            }
            set
            {
                ddl.Width = value;
            }
        }

        [Themeable(false), DefaultValue(false)]
        public bool AutoPostBack
        {
            get { return ddl.AutoPostBack; }
            set { ddl.AutoPostBack = value; }
        }

        [MergableProperty(false), DefaultValue(""), PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public ListItemCollection Items
        {
            get { return ddl.Items; }
        }

        [Bindable(true), DefaultValue(0), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Themeable(false)]
        public int SelectedIndex
        {
            get { return ddl.SelectedIndex; }
            // Setting the index caches the list's new value so SelectedValue returns it.
            set 
            { 
                ddl.SelectedIndex = value;
                m_sSelectedValue = ddl.SelectedValue;
                UpdateAndroidControlsFromDdl();
            }
        }

        [Browsable(false), DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListItem SelectedItem
        {
            get { return ddl.SelectedItem; }
        }

        [Bindable(true, BindingDirection.TwoWay), DefaultValue(""), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Themeable(false)]
        public string SelectedValue
        {
            // On a postback, the first read takes the value posted under the list's client id.
            // Each form key is converted from '$' to '_' separators before the match; for example
            // "ctl00$x$ddl" becomes "ctl00_x_ddl". If no key matches, the list's own selection is
            // used. The result stays cached until a setter or ClearSelection replaces it.
            get 
            {
                if (m_sSelectedValue == null)
                {
                    try
                    {
                        if (IsPostBack)
                        {
                            foreach (string sKey in this.Request.Form.AllKeys)
                            {
                                if (sKey.Replace(this.IdSeparator, this.ClientIDSeparator) == ddl.ClientID)
                                {
                                    m_sSelectedValue = this.Request.Form[sKey];
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.Write(e);
                    }
                    if (m_sSelectedValue == null)
                    {
                        m_sSelectedValue = ddl.SelectedValue;
                    }
                }    
                return m_sSelectedValue; 
            }
            set 
            {
                // Assigns the list first so the text box sync below sees the new selection.
                ddl.SelectedValue = value; 
                m_sSelectedValue = value;
                UpdateAndroidControlsFromDdl();
            }
        }

        [DefaultValue(""), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Themeable(false)]
        public string Text
        {
            // DropDownList.Text reads the selected value and, when set, selects the item with that
            // value.
            get { return ddl.Text; }
            set { ddl.Text = value; }
        }

        public void ClearSelection()
        {
            ddl.ClearSelection();
            // Re-reads the list so the cached value matches the cleared selection.
            m_sSelectedValue = ddl.SelectedValue;
            UpdateAndroidControlsFromDdl();
        }

        public bool SetFixedWidth
        {
            get
            {
                return m_bSetFixedWidth;
            }
            set
            {
                m_bSetFixedWidth = value;
            }
        }

        /// <summary>
        /// Extra context placed between TABLETCOMBO and the items in the extender's key; it is not
        /// used in delayed-list mode.
        /// </summary>
        public string ContextKey
        {
            get { return m_sContextKey; }
            set { m_sContextKey = value; }
        }

        #endregion
    }
}
