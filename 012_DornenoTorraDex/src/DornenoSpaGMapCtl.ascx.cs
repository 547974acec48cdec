/*
 * Hosts a Google Maps view and builds its options dialog as server controls. Page_Init ends the
 * response when maps are disabled in configuration. Otherwise it raises the script timeout, which
 * Page_Unload restores, and includes the Maps API and the map scripts. The GMapScript property
 * lazily wraps the shared DornenoGMap and pushes this control's session key and page number into
 * it on each access. OptionsForm builds a table from GMap.Options through the OptionsRow helpers.
 * Each control is named "e_" plus a field ID, and the client handlers named Options_* handle its
 * events.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using System.Collections.Generic;

namespace Dorneno.TorraDex
{
    public partial class GMapCtl : System.Web.UI.UserControl
    {
        /// <summary>
        /// The map model shared by GMapScript, the options form and GMapKey. It is created with the
        /// common application object.
        /// </summary>
        private DornenoGMap m_GMap = new DornenoGMap(Common.DornenoApp);
        /// <summary>
        /// Holds the timeout found at init so Page_Unload can restore it. It stays 0 if init never
        /// reached that point.
        /// </summary>
        private int m_iOriginalScriptTimeout;
        /// <summary>
        /// Defaults to the ID of the hfSessionState hidden field declared for this control.
        /// </summary>
        private string m_sSessionStateKey = "hfSessionState";
        private GMapScript m_GMapScript = null;
        /// <summary>
        /// Bounds of the current view used by GetLoadedMarkersOfCurrentView. Only points strictly
        /// inside them count.
        /// </summary>
        private double m_dGMapMaxLat, m_dGMapMaxLng, m_dGMapMinLat, m_dGMapMinLng;
        private int m_iCurrentPageNumber;
        private enum OptionsRowType { SectionHeader, TextField, MultiLineText, DropDown, CheckBox }

        protected void Page_Init(object sender, EventArgs e)
        {
          // With maps disabled, the response is ended here, before any script includes are added.
          if (m_GMap.Application.Config.DisableGoogleMaps)
          {
            try{
              Response.End();
            }catch{
            }
          }
            m_iOriginalScriptTimeout = Server.ScriptTimeout;
            // Allows up to 300 seconds for this request. Page_Unload puts the original value back.
            Server.ScriptTimeout = 300;

            // The Maps API URL carries the configured API key and a fixed API version.
            string url = "https://maps.googleapis.com/maps/api/js?key=" + @m_GMap.Application.Config.GMapApiKey + "&v=3.32";
            CommonWeb.IncludeJsUrl(this.Page, "google", url);
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js"); 
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js"); 
            Common.IncludeJSFile(this.Page, "DornenoGMap.js");
            Common.IncludeJSFile(this.Page, "GSearchControl.js");
        }



        protected void Page_Unload(object sender, EventArgs e)
        {
            // A positive check, so a timeout never captured in Page_Init is not written back as 0.
            if (m_iOriginalScriptTimeout > 0)
                Server.ScriptTimeout = m_iOriginalScriptTimeout;
        }



        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack)
                ProcessPagePostback();
        }

        public string SessionStateKey
        {
            get { return m_sSessionStateKey; }
            // Values pass through DornenoGlobal.SQLStrip before they are stored.
            set { m_sSessionStateKey = DornenoGlobal.SQLStrip(value); }
        }

        public GMapScript GMapScript
        {
            get
            {
                // Created once per control instance. Every get then copies the current session key
                // and page number onto it, so later changes to those take effect on the next
                // access.
                if(m_GMapScript == null)
                    m_GMapScript = new GMapScript(m_GMap, HttpContext.Current);

                m_GMapScript.SessionStateKey = SessionStateKey;
                m_GMapScript.CurrentPageNumber = m_iCurrentPageNumber;
                return m_GMapScript;
            }
        }

        public string CssStyle
        {
            get { return this.GMapScript.CssStyle; }
            set { this.GMapScript.CssStyle = value; }
        }

        public GMapScript.GMapStyle MapStyle
        {
            get { return this.GMapScript.MapStyle; }
            set { this.GMapScript.MapStyle = value; }
        }

        public DornenoGMap GMap
        {
            get { return m_GMap; }
        }
        
        public string GMapKey
        {
            // The key is computed from the current HTTP context on every read; it is not cached.
            get { return m_GMap.GMapWebsiteKey(HttpContext.Current); }
        }
        
        protected void ProcessPagePostback()
        {
            if (Request.Params == null)
                return;

            String eventTargetEntry = Request.Params["__EVENTTARGET"];
            String eventArgumentEntry = Request.Params["__EVENTARGUMENT"];
        }



        /// <summary>
        /// Collects the session-held map points that lie inside the current view bounds, and
        /// returns their keys through sItemKeys. For example, points A and B inside the view give
        /// "|A|B|". No match gives an empty string. On an exception the error is traced and the
        /// points collected so far are returned.
        /// </summary>
        private List<DornenoGMapPoint> GetLoadedMarkersOfCurrentView(out string sItemKeys)
        {
            List<DornenoGMapPoint> list = new List<DornenoGMapPoint>();
            sItemKeys = string.Empty;

            try
            {
                string sSessionKey = SessionStateKey;
                foreach (DornenoGMapPoint point in GMapScript.GetGMapPointsFromSession)
                {
                    // Strict comparisons, so a point lying exactly on a bound is left out.
                    if ((point.XLng < m_dGMapMaxLng) && (point.XLng > m_dGMapMinLng) &&
                        (point.YLat < m_dGMapMaxLat) && (point.YLat > m_dGMapMinLat))
                    {
                        list.Add(point);
                        sItemKeys += (sItemKeys.Length > 0 ? "|" : "") + point.ItemKey;
                    }
                }

                // Wrapping in pipes makes every key, including the first and last, appear as
                // "|key|".
                if (sItemKeys.Length > 0)
                    sItemKeys = "|" + sItemKeys + "|";
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return list;
        }



        public Control Legend
        {
            // A new literal is built from the script's legend HTML on each read.
            get { return new LiteralControl(GMapScript.LegendHtml); }
        }



        /// <summary>
        /// Each read builds a new options table and may change GMap.Options: an empty ItemType
        /// becomes "ADDRESS", and an empty category table key is filled from the chosen category
        /// field. Rows appear in this order: title, display settings, profile, marker colour,
        /// marker size, marker text, buttons.
        /// </summary>
        public Control OptionsForm
        {
            get
            {
                HtmlTable tb = new HtmlTable();
                tb.ID = "tblGMapOptions";
                tb.Width = "100%";
                tb.Border = 0;
                tb.CellSpacing = 0;
                tb.CellPadding = 2;
                tb.Attributes.Add("class", "WhiteBackground GMapOptionsTable");

                string sTitle = m_GMap.Application.LoadString("GMAPOPT_WINDOWTITLE");
                tb.Rows.Add(OptionsTitleRow(sTitle));

                tb.Rows.Add(OptionsRow(OptionsRowType.SectionHeader, null, "GMAPOPT_DISPLAY", null));
                tb.Rows.Add(OptionsRow(OptionsRowType.TextField, "Title", "GMAPOPT_TITLE", GMap.Options.Title));
                tb.Rows.Add(OptionsRow(OptionsRowType.CheckBox, "ShowLegend", "GMAPOPT_SHOWLEGEND", GMap.Options.ShowLegend ? "1" : "0"));
                tb.Rows.Add(OptionsRow(OptionsRowType.CheckBox, "AllowEdit", "GMAPOPT_ALLOWEDIT", GMap.Options.AllowEdit ? "1" : "0"));
                tb.Rows.Add(OptionsRow(OptionsRowType.CheckBox, "LockZoom", "GMAPOPT_LOCKZOOM", GMap.Options.LockZoom ? "1" : "0"));

                tb.Rows.Add(OptionsRow(OptionsRowType.SectionHeader, null, "GMAPOPT_PROFILE", null));
                // Defaulting here also affects the display string and the profile list built
                // below, since both read ItemType.
                if (GMap.Options.ItemType.Length == 0)
                    GMap.Options.ItemType = "ADDRESS";

                string sDisplay = m_GMap.Application.GetDornenoStringFromTable("ITEMTYPE", GMap.Options.ItemType, "SINGULAR");
                tb.Rows.Add(OptionsRow(OptionsRowType.DropDown, "ItemType", "GMAPOPT_ITEMTYPE", GMap.Options.ItemType,
                    sDisplay, Dorneno.TorraDex.GMapScript.ListItemTypes(), null));

                // The profile stays null when no ItemProfile is set. The category field lookup and
                // the value field description then fall back to their defaults.
                DornenoProfile prof = null;
                if (GMap.Options.ItemProfile.Length > 0) {
                    prof = new DornenoProfile(m_GMap.Application, GMap.Options.ItemProfile, DornenoProfile.ProfileType.Form);
                    sDisplay = prof.ProfileName;
                }
                else {
                    sDisplay = m_GMap.Application.LoadString("GMAPOPT_SELECTPROFILE");
                }
                tb.Rows.Add(OptionsRow(OptionsRowType.DropDown, "ItemProfile", "GMAPOPT_ITEMPROFILE", GMap.Options.ItemProfile,
                    sDisplay, Dorneno.TorraDex.GMapScript.ListItemProfiles(GMap.Options.ItemType), null));

                tb.Rows.Add(OptionsRow(OptionsRowType.SectionHeader, null, "GMAPOPT_MARKCOLOR", null));

                string sNone = m_GMap.Application.LoadString("GMAPOPT_NOCATFIELD");
                sDisplay = sNone;
                // Only a field found in the loaded profile replaces the "none" text. Its table key
                // is copied only when no table key was chosen yet.
                if ((prof != null) && (GMap.Options.MarkCategoryField.Length > 0))
                {
                    DornenoField fld = prof.FindField(GMap.Options.MarkCategoryField);
                    if (fld != null)
                    {
                        sDisplay = fld.Description;
                        if (GMap.Options.MarkCategoryTableKey.Length == 0)
                            GMap.Options.MarkCategoryTableKey = fld.TableKey;
                    }
                }
                string sFields = Dorneno.TorraDex.GMapScript.ListItemFields(prof);
                tb.Rows.Add(OptionsRow(OptionsRowType.DropDown, "CatField", "GMAPOPT_CATFIELD", GMap.Options.MarkCategoryField,
                  sDisplay, "=" + sNone + "|" + sFields, null));

                sDisplay = string.Empty;
                if (GMap.Options.MarkCategoryTableKey.Length > 0)
                {
                    sDisplay = m_GMap.Application.Item.BookName(GMap.Options.MarkCategoryTableKey);
                }
                // CatTable and TableValues share the radio group "UseTable" with opposite flags.
                // The table radio is checked when UseMarkCategoryTableValues is false, and the
                // values radio when it is true.
                tb.Rows.Add(OptionsRow(OptionsRowType.DropDown, "CatTable", "GMAPOPT_CATTABLE", GMap.Options.MarkCategoryTableKey,
                    sDisplay, Dorneno.TorraDex.GMapScript.ListTables(), "UseTable|" + (GMap.Options.UseMarkCategoryTableValues ? "0" : "1")));

                tb.Rows.Add(OptionsRow(OptionsRowType.MultiLineText, "TableValues", "GMAPOPT_TABLEVALUES", GMap.Options.MarkCategoryTableValues, null, null, "UseTable|" + (GMap.Options.UseMarkCategoryTableValues ? "1" : "0")));

                tb.Rows.Add(OptionsRow(OptionsRowType.SectionHeader, null, "GMAPOPT_MARKSIZE", null));
                // Reduces the expression to a bare field name. For example, "=VAL(it_sequence)"
                // becomes "VAL(IT_SEQUENCE)", then "IT_SEQUENCE", and the comparison below maps it
                // to "SEQUENCE".
                string sVal = GMap.Options.MarkValueExpression.Replace("=", string.Empty).Replace(" ", string.Empty).ToUpper();
                sVal = sVal.Replace("VAL(", string.Empty).Replace(")", string.Empty);
                if (string.Compare(sVal, "IT_SEQUENCE", true) == 0)
                    sVal = "SEQUENCE";

                sDisplay = string.Empty;
                // A name that is not an item field is cleared, so the dropdown selects its empty
                // first entry. The raw expression still shows in the ValueExpr text field.
                if (m_GMap.Application.Item.IsItemField(sVal))
                {
                    DornenoField fld = prof != null ? prof.FindField(sVal) : null;
                    if (fld != null)
                        sDisplay = fld.Description;
                }
                else
                {
                    sVal = string.Empty;
                }

                tb.Rows.Add(OptionsRow(OptionsRowType.DropDown, "ValueField", "GMAPOPT_VALUEFIELD", sVal,
                  sDisplay, "=|" + sFields, null));
                tb.Rows.Add(OptionsRow(OptionsRowType.TextField, "ValueExpr", "GMAPOPT_VALUEEXPR", GMap.Options.MarkValueExpression, null, null, null));

                tb.Rows.Add(OptionsRow(OptionsRowType.SectionHeader, null, "GMAPOPT_MARKTEXT", null, null, null, null));
                tb.Rows.Add(OptionsRow(OptionsRowType.TextField, "Template", "GMAPOPT_TEMPLATE", GMap.Options.MarkTextTemplate, null, null, null));

                tb.Rows.Add(OptionsButtonsRow());

                return tb;
            }
        }


        private HtmlTableRow OptionsRow(OptionsRowType CtlType, string sID, string sDescription, string sValue)
        {
            // Short form for rows with no display text, choice list or radio group.
            return OptionsRow(CtlType, sID, sDescription, sValue, null, null, null);
        }


        /// <summary>
        /// Builds one table row. Section headers get one cell spanning 3 columns. Text, multi-line
        /// and dropdown rows get a label cell and a control cell. Checkbox rows get an empty cell
        /// and a checkbox that carries the label. sDescription is a resource key and is resolved to
        /// text first.
        /// </summary>
        private HtmlTableRow OptionsRow(OptionsRowType CtlType, string sID, string sDescription, string sValue, string sDisplay, string sTable, string sRadioGroup)
        {
            HtmlTableRow tr = new HtmlTableRow();
            HtmlTableCell td = new HtmlTableCell();
            td.NoWrap = true;

            if (!string.IsNullOrEmpty(sDescription))
                sDescription = m_GMap.Application.LoadString(sDescription);

            switch (CtlType)
            {
                case OptionsRowType.SectionHeader:
                    td.ColSpan = 3;
                    td.Style.Add("font-weight", "bold");
                    td.InnerHtml = "<br/><b>" + HttpUtility.HtmlEncode(sDescription) + "</b>";
                    break;

                case OptionsRowType.TextField:
                case OptionsRowType.MultiLineText:
                    SetDescriptionTableCell(td, sID, sDescription, sRadioGroup);
                    tr.Cells.Add(td);

                    td = new HtmlTableCell();
                    TextBox tb = new TextBox();
                    tb.ID = "e_" + sID;
                    tb.Text = sValue;
                    tb.CssClass = "GMapTextStyle";
                    tb.Style.Add("width", "300px");
                    // Multi-line fields show 4 rows at a 50 pixel height. Single-line fields keep
                    // the 300px width only.
                    if (CtlType == OptionsRowType.MultiLineText)
                    {
                        tb.TextMode = TextBoxMode.MultiLine;
                        tb.Rows = 4;
                        tb.Height = 50;
                    }
                    tb.Attributes.Add("onchange", "Options_OnChange(this)");
                    td.Controls.Add(tb);
                    break;

                case OptionsRowType.DropDown:
                    SetDescriptionTableCell(td, sID, sDescription, sRadioGroup);
                    tr.Cells.Add(td);

                    td = new HtmlTableCell();
                    DropDownList dl = new DropDownList();
                    dl.ID = "e_" + sID;
                    dl.CssClass = "GMapTextStyle";

                    // sTable holds "value=text" entries separated by "|". An entry without "="
                    // uses the same string as text and value. A list with no "|" adds no items.
                    if (sTable.IndexOf('|') >= 0)
                    {
                        foreach (string s in sTable.Split('|'))
                        {
                            // Splits at the first "=" only, so the display text may itself contain
                            // "=".
                            string[] vs = s.Split("=".ToCharArray(), 2);
                            if (vs.Length > 1)
                            {
                                dl.Items.Add(new ListItem(vs[1], vs[0]));
                            }
                            else
                            {
                                dl.Items.Add(s);
                            }

                            // The value is compared without regard to case. If several entries
                            // match, the last one stays selected. If none match, the default
                            // selection is kept.
                            if (string.Compare(vs[0], sValue, true) == 0)
                                dl.SelectedIndex = dl.Items.Count - 1;
                        }
                    }
                    dl.Attributes.Add("onchange", "Options_OnChange(this)");
                    td.Controls.Add(dl);
                    break;

                case OptionsRowType.CheckBox:
                    tr.Cells.Add(td);

                    td = new HtmlTableCell();
                    td.VAlign = "middle";
                    CheckBox cb = new CheckBox();
                    cb.ID = "e_" + sID;
                    cb.Text = DornenoGlobal.HtmlEncode(sDescription);
                    // Only the string "1" means checked. The callers pass "1" or "0" from the
                    // boolean options.
                    cb.Checked = sValue == "1";
                    cb.CssClass = "GMapTextStyle";
                    cb.Attributes.Add("onclick", "Options_OnCheckBoxClick(this)");
                    td.Controls.Add(cb);
                    break;
            }

            tr.Cells.Add(td);
            return tr;
        }



        /// <summary>
        /// Without a radio group the label is plain encoded text. With one, sRadioGroup has the
        /// form "group|flag": the radio joins the named group, and the flag is checked only when
        /// the second part exists.
        /// </summary>
        private void SetDescriptionTableCell(HtmlTableCell td, string sID, string sDescription, string sRadioGroup)
        {
            if (sRadioGroup == null)
            {
                td.InnerHtml = "&nbsp;&nbsp;" + HttpUtility.HtmlEncode(sDescription) + ":&nbsp;";
                return;
            }

            string[] sRadioGroupDef = sRadioGroup.Split('|');
            RadioButton rb = new RadioButton();
            rb.ID = "rb_" + sID;
            rb.GroupName = sRadioGroupDef[0];
            rb.Text = sDescription + ": ";
            if (sRadioGroupDef.Length > 1)
                rb.Checked = DornenoGlobal.ConvertNullToBool(sRadioGroupDef[1]);
            rb.CssClass = "GMapTextStyle";
            rb.Attributes.Add("onclick", "Options_OnRadioButtonClick(this)");
            td.Controls.Add(rb);
        }



        private HtmlTableRow OptionsTitleRow(string sTitle)
        {
            HtmlTableRow tr = new HtmlTableRow();
            tr.Height = "40px";

            HtmlTableCell td = new HtmlTableCell();
            td.ID = "OptionsHeader";
            td.Align = "center";
            td.ColSpan = 3;
            td.Attributes.Add("class", "listtitle");
            HtmlGenericControl titleDiv = new HtmlGenericControl("div");
            titleDiv.Attributes.Add("class", "pendingitempopupheaderleft");
            titleDiv.InnerText = sTitle;
            td.Controls.Add(titleDiv);
            tr.Cells.Add(td);

            return tr;
        }



        /// <summary>
        /// Left cell: a link icon that calls ShowLinkUrl and returns its result, with the tooltip
        /// quoted for JavaScript. Right cell: the OK and APPLY buttons.
        /// </summary>
        private HtmlTableRow OptionsButtonsRow()
        {
            HtmlTableRow tr = new HtmlTableRow();
            HtmlTableCell td = new HtmlTableCell();

            string sCaption = HttpUtility.HtmlEncode(m_GMap.Application.LoadString("GMAPOPT_LINK"));
            td.InnerHtml = "<a href='#' onclick='return ShowLinkUrl()' title=" + DornenoGlobal.JSEncodeQuoted(sCaption) + " style='text-decoration:none'>" +
                "<img border='0' alt='Link' title=" + DornenoGlobal.JSEncodeQuoted(sCaption) + " src='images/editform/btn_linkitem.gif' style='width:32px;height:32px;' /></a>";
            tr.Cells.Add(td);

            td = new HtmlTableCell();
            td.Align = "right";
            HtmlGenericControl divRight = new HtmlGenericControl("div");
            divRight.Attributes.Add("class", "right");
            divRight.Controls.Add(OptionsButton("OK", true, "button green"));
            divRight.Controls.Add(OptionsButton("APPLY", true, "button blue"));
            td.Controls.Add(divRight);

            tr.Cells.Add(td);

            return tr;
        }

        /// <summary>
        /// The button ID, caption resource and client handler all derive from sID. For example,
        /// "OK" gives btnOptOK, the text of GMAPOPT_OK and Options_OK_OnClick. An empty CSS class
        /// falls back to "button blue".
        /// </summary>
        private Button OptionsButton(string sID, bool bEnabled, string sCssClass)
        {
            Button btn = new Button();
            btn.ID = "btnOpt" + sID;
            if (string.IsNullOrEmpty(sCssClass))
                sCssClass = "button blue";
            btn.CssClass = sCssClass;
            btn.Style.Add("margin", "4px");
            btn.Text = m_GMap.Application.LoadString("GMAPOPT_" + sID);
            // Because the handler's result is returned, a false result from the script cancels the
            // button's postback.
            btn.OnClientClick = "return Options_" + sID + "_OnClick()";
            btn.Enabled = bEnabled;
            return btn;
        }

}
}
