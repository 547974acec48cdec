/*
 * Hosts the web part manager and its three zones (top, left bottom, right bottom) and drives the
 * browse, catalog and edit modes. Page_Init moves both bottom zones into the top cell for tablet
 * users and picks the display mode from the postback's __EVENTTARGET. Page_Load then repairs
 * stored parts, rebuilds a default layout when none remain, hides parts the user may not see and
 * localizes the zone verbs. Page_PreRender opens the editor or catalog in a floating layer through
 * client script. Later handlers read m_App, which is set in Page_Init.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using Dorneno.SydaFen;

public partial class WebPartManagerPanel : UserControl
{
    #region enums
    public enum DisplayMode
    {
        BrowseDisplayMode,
        DesignDisplayMode,
        CatalogDisplayMode,
        EditDisplayMode
    }
    #endregion
    
    /// <summary>
    /// Application context taken from Common in Page_Init. The user and config reads in later
    /// handlers depend on it.
    /// </summary>
    private App m_App = null;

    protected void Page_Init(object sender, EventArgs e)
    {
        m_App = Dorneno.TorraDex.Common.DornenoApp;
        // For tablet users both bottom zones are moved into the top cell, so all parts stack in
        // one full-width column. The emptied cells get zero width.
        if ((m_App != null) && (m_App.User.CanViewTabletUI))
        {
            tdRightBottom.Controls.Remove(wpzRightBottom);
            tdTop.Controls.Add(wpzRightBottom);

            tdLeftBottom.Controls.Remove(wpzLeftBottom);
            tdTop.Controls.Add(wpzLeftBottom);

            tdTop.Width = "100%";
            tdRightBottom.Width = "0";
            tdLeftBottom.Width = "0";

            // Two startup scripts size and then initialize scrolling on the maincontent element.
            // Each has its own key so both are emitted.
            StringBuilder sbWebPartScrollings = new StringBuilder("DornenoSetVerticalIScrollSize('maincontent');");
            Page.ClientScript.RegisterStartupScript(typeof(WebPartManagerPanel), "scrollwebparts", sbWebPartScrollings.ToString(), true);

            sbWebPartScrollings = new StringBuilder("DornenoInitIScroll('maincontent');");
            Page.ClientScript.RegisterStartupScript(typeof(WebPartManagerPanel), "initScrollwebparts", sbWebPartScrollings.ToString(), true);
        }


        // The first request always starts in browse mode. On a postback the mode is chosen from
        // the button that posted.
        if (IsPostBack)
        {
            ProcessPagePostback();
        }
        else
        {
            MideTecPartManager.DisplayMode = WebPartManager.BrowseDisplayMode;
        }
    }

    /// <summary>
    /// Maps the control that raised the postback to a display mode. Only targets beginning with
    /// ctl00$MainContent$btn are examined. The add button selects catalog mode and the edit button
    /// selects edit mode. The default-layout and production-mode buttons both return to browse
    /// mode. Any other target leaves the current mode unchanged. The hard-coded names only match
    /// while the panel's buttons render under the ctl00$MainContent naming container.
    /// </summary>
    private void ProcessPagePostback()
    {
        //With PostBack happening, to switch editmode and catalogmode we must parse the __EVENTTARGET.
        String sEventtarget = Request.Params["__EVENTTARGET"];
     
        if (sEventtarget != null && sEventtarget.StartsWith("ctl00$MainContent$btn"))
        {
            switch (sEventtarget)
            {
                case ("ctl00$MainContent$btnAddParts"):
                    MideTecPartManager.DisplayMode = WebPartManager.CatalogDisplayMode;
                    break;
                case ("ctl00$MainContent$btnEditParts"):
                    MideTecPartManager.DisplayMode = WebPartManager.EditDisplayMode;
                    break;
                case ("ctl00$MainContent$btnDefaultLayout"):
                    MideTecPartManager.DisplayMode = WebPartManager.BrowseDisplayMode;
                    break;
                case ("ctl00$MainContent$btnProductionMode"):
                    MideTecPartManager.DisplayMode = WebPartManager.BrowseDisplayMode;
                    break;
                default:
                    break;
            }
        }

    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A postback that arrives while the catalog is open, but was not raised by the add-parts
        // button, switches to edit mode. For example, adding a part from the catalog posts from
        // the catalog zone, so the page returns to edit mode and the catalog layer closes.
        if (IsPostBack && MideTecPartManager.DisplayMode == WebPartManager.CatalogDisplayMode
            && Request.Params["__EVENTTARGET"] != "ctl00$MainContent$btnAddParts")
        {
            MideTecPartManager.DisplayMode = WebPartManager.EditDisplayMode;
        }

        // Stored parts are cleaned up and moved before the count check. A layout that held only
        // removed parts therefore counts as empty and is rebuilt and saved through
        // SaveDefaultLayout.
        RemoveAndRedesignD52WebParts();

        if (MideTecPartManager.WebParts.Count == 0)
        {
            //Return to default config
            ReturnToDefault();
            MideTecPartManager.SaveDefaultLayout();
        }

        //filter out webparts that the user is not allowed to see
        FilterAllowedWebParts();

        // Each zone gets localized restore, delete and edit tooltips with fixed icons. Minimize
        // and close are hidden, so the zone chrome offers only restore, delete and edit.
        foreach (WebPartZone zone in MideTecPartManager.Zones)
        {
            zone.RestoreVerb.Description = (string)GetLocalResourceObject("RestoreVerb.Description");
            zone.RestoreVerb.ImageUrl = "~/images/Restore.gif";
            zone.MinimizeVerb.Visible = false;
            zone.DeleteVerb.Description = (string)GetLocalResourceObject("DeleteVerb.Description");
            zone.DeleteVerb.ImageUrl = "~/images/deleteverb.gif";
            zone.EditVerb.Description = (string)GetLocalResourceObject("EditVerb.Description");
            zone.EditVerb.ImageUrl = "~/images/editverb.gif";
            zone.CloseVerb.Visible = false;
        }
    } 
 
    
    /// <summary>
    /// True only when the current request posts back to EditorZone1 inside WebPartManagerPanel1
    /// with the argument apply or ok, which is a commit of editor changes. It is static so callers
    /// need no panel instance. Any failure while reading the request, such as having no current
    /// HTTP context, is traced and yields false.
    /// </summary>
    public static bool IsWebPartEditorPostBack
    {
        get {
            try  
            {
                HttpRequest request = HttpContext.Current.Request;
                String sRequestTarget = request.Params["__EVENTTARGET"];
                String sRequestArgument = request.Params["__EVENTARGUMENT"];
                if (sRequestTarget != null && sRequestTarget.EndsWith("$WebPartManagerPanel1$EditorZone1"))
                {  
                    if (sRequestArgument == "apply" || sRequestArgument == "ok")
                    {
                        return true;
                    }
                }
            }
            catch (Exception x)
            {
                System.Diagnostics.Trace.Write(x);
            }
            return false;            
        }
       
    }

    /// <summary>
    /// Hides parts by the lower-cased type name of their control. The reports control is hidden for
    /// tablet users, and the full-text search control is hidden when full-text search is disabled
    /// in the configuration. Every other part keeps its current Hidden value.
    /// </summary>
    private void FilterAllowedWebParts()
    {
        
        foreach (WebPart wp in MideTecPartManager.WebParts)
        {
            switch (wp.WebBrowsableObject.GetType().Name.ToLower())
            {
                case "decosparts_decosreportscontrol_ascx": wp.Hidden = m_App.User.CanViewTabletUI; break;
                case "decosparts_decosfulltextsearchcontrol_ascx": wp.Hidden = !m_App.Config.EnableFulltextSearch; break;
                default: break;
            }
        }
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        // In browse mode the last-changed part id is cleared and the catalog layer is hidden. In
        // every other mode the editor or catalog layer is configured and the tool buttons are
        // shown.
        if (Manager.DisplayMode == WebPartManager.BrowseDisplayMode)
        {
            //reset unchanged webpart id
            hdnLastChangedWebPart.Value = string.Empty;
            
            divCatalog.Visible = false;
        }
        else
        {
            ConfigureWebPartEditor(); //set javascript and properties
            
            if (Dorneno.DornenoApp.Config.IEMajorVersion <= 0)
            {
                wpzTop.EmptyZoneText = " ";  //some white space
                wpzLeftBottom.EmptyZoneText = " ";
                wpzRightBottom.EmptyZoneText = " ";
            }
        }


        if (Manager.DisplayMode != WebPartManager.BrowseDisplayMode)
        {
            //special features for tool buttons
            trWpEdit.Visible = true;

            // The tool buttons are divs that raise the same __doPostBack targets that
            // ProcessPagePostback looks for. Add therefore opens catalog mode, and commit returns
            // to browse mode.
            divAddWebPart.Attributes["title"] = m_App.LoadString("WPMENU_ADDPARTS");
            divAddWebPart.Attributes["onclick"] = "__doPostBack('ctl00$MainContent$btnAddParts','');";

            divCommitWebParts.Attributes["title"] = m_App.LoadString("WPMENU_ENDEDIT");
            divCommitWebParts.Attributes["onclick"] = "__doPostBack('ctl00$MainContent$btnProductionMode','');";
        }
    }

    /// <summary>
    /// Chooses between the editor and the catalog by zone visibility, checking the editor first.
    /// For the editor it forces edit mode, hides cancel and apply so only OK remains, builds a
    /// title and calls ShowWebPartEditorInLayer with the editor div, the selected part's client id
    /// and the title. Nothing is emitted when no part is selected. For the catalog it shows
    /// divCatalog and passes null as the part. Both scripts are registered under this control's
    /// ClientID, keyed by type EditorPart or CatalogPart. Errors are traced.
    /// </summary>
    private void ConfigureWebPartEditor()
    {
        try
        {
            if (EditorZone1 != null && EditorZone1.Visible)
            {
                //Dislay Editors in a new floating layer
                divCatalog.Visible = false;

                MideTecPartManager.DisplayMode = WebPartManager.EditDisplayMode;

                if (Manager.SelectedWebPart != null)
                {
                    EditorZone1.CancelVerb.Visible = false;
                    EditorZone1.ApplyVerb.Visible = false;
                    EditorZone1.OKVerb.Description = m_App.LoadString("WPCONFIGAPPLYTOOLTIP");
                    EditorZone1.FooterStyle.CssClass = "WebPartEditorVerbs";

                    divEditor.Style[HtmlTextWriterStyle.Display] = "block";

                    String sTitle = m_App.LoadString("WEBPART_SETTINGS");

                    String sName = Manager.SelectedWebPart.WebBrowsableObject.GetType().Name.ToUpper();
                    // Example: type name "DECOSPARTS_DORNENOMENUCONTROL_ASCX" gives the string key
                    // "SHORTWPNAME_MENUCONTROL". When no string is found, the title stays the
                    // generic settings title.
                    if (sName.StartsWith("DECOSPARTS_DORNENO") && sName.EndsWith("_ASCX"))
                    {
                        // Substring starts just after the prefix and leaves out the suffix. For
                        // the 34-character example name, start 18 and length 34 - 18 - 5 = 11 give
                        // MENUCONTROL.
                        String sNametmp = "SHORTWPNAME_" + sName.Substring("DECOSPARTS_DORNENO".Length, sName.Length - "DECOSPARTS_DORNENO".Length - "_ASCX".Length);
                        String sShortName = m_App.LoadString(sNametmp);
                        if (sShortName.Length > 0)
                        {
                            // WPCONFIGTITLE is used as a format string whose {0} receives the
                            // short name.
                            sTitle = String.Format(m_App.LoadString("WPCONFIGTITLE"), sShortName);
                        }
                    }

                    String sClientId = Manager.SelectedWebPart.ClientID;
                    // When the part wraps a control, the wrapped control's client id is used
                    // instead of the part's own id.
                    if (Manager.SelectedWebPart.WebBrowsableObject is Control) //control or webpart
                    {
                        sClientId = ((Control) Manager.SelectedWebPart.WebBrowsableObject).ClientID;
                    }

                    // Each argument is JS-encoded and quoted, so ids and localized titles are
                    // embedded as string literals.
                    String sScript = String.Format("ShowWebPartEditorInLayer({0},{1},{2});",
                                                      DornenoGlobal.JSEncodeQuoted(divEditor.ClientID), 
                                                      DornenoGlobal.JSEncodeQuoted(sClientId), 
                                                      DornenoGlobal.JSEncodeQuoted(sTitle));


                    Page.ClientScript.RegisterStartupScript(typeof(EditorPart), ClientID, sScript, true);
 
                }

            }
            else if (CatalogZone1 != null && CatalogZone1.Visible)
            {
                 //Dislay Catalogue in a new floating layer
                divCatalog.Style[HtmlTextWriterStyle.Display] = "block";

                CatalogZone1.CloseVerb.Visible = false; //just hide them
                CatalogZone1.FooterStyle.CssClass = "WebPartEditorVerbs";
                
                String sCatalogTitle = m_App.LoadString("WPCATALOGTITLE");
                String sScript = String.Format("ShowWebPartEditorInLayer({0},null,{1});",
                                                      DornenoGlobal.JSEncodeQuoted(divCatalog.ClientID), 
                                                      DornenoGlobal.JSEncodeQuoted(sCatalogTitle));


                Page.ClientScript.RegisterStartupScript(typeof(CatalogPart), ClientID, sScript, true);
            }
        }
        catch (Exception x)
        {
            System.Diagnostics.Trace.Write(x);
        }    
    }

    /// <summary>
    /// Stores the newly selected part's id in the hidden field for LastChangedWebPart and the
    /// client. A null part, meaning the selection was cleared, leaves the previous value.
    /// </summary>
    protected void Manager_SelectedWebPartChanged(object sender, WebPartEventArgs e)
    {
        if (e.WebPart != null)
        {
            hdnLastChangedWebPart.Value = e.WebPart.ID;
        }
    }

    /// <summary>
    /// Records the id while the selection is still changing, so the hidden field holds it even if
    /// another handler cancels the change.
    /// </summary>
    protected void Manager_SelectedWebPartChanging(object sender, WebPartCancelEventArgs e)
    {
        if (e.WebPart != null)
        {
            hdnLastChangedWebPart.Value = e.WebPart.ID;
        }
    }

    /// <summary>
    /// Id of the last selected part, kept in a hidden field so it survives postbacks.
    /// Page_PreRender clears it in browse mode.
    /// </summary>
    public String LastChangedWebPart
    {
        get { return hdnLastChangedWebPart.Value; }
    }
    
    /// <summary>
    /// Exposes MideTecPartManager under the base WebPartManager type.
    /// </summary>
    public WebPartManager Manager
    {
        get { return MideTecPartManager; }
    }

    /// <summary>
    /// Replaces all current parts with a default layout. If the global memo DEFAULT_WEBPARTS_CONFIG
    /// holds XML, each child of the root names a zone by its ID attribute. Each child of a zone
    /// node gives a part control by its URL attribute, plus optional property attributes, and parts
    /// are appended in document order. Without the memo a built-in layout is created. A malformed
    /// document, or a zone or part node without its attribute, is traced by the outer catch and
    /// ends the rebuild at that point.
    /// </summary>
    public void ReturnToDefault()
    {
        GenericWebPart wp = null;
        Control objpanel = null;

        try
        {
            foreach (WebPart p in MideTecPartManager.WebParts)
            {
                MideTecPartManager.DeleteWebPart(p);
            }

            // haal eventueel ingestelde standaardlayout op 
            string strLayout = m_App.Config.GetGlobalMemo("DEFAULT_WEBPARTS_CONFIG", false);

            if (!string.IsNullOrEmpty(strLayout))
            {
                MideTecPartZoneTemplate wpz = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strLayout);

                XmlNode xnzWps = xmlDoc.DocumentElement; //is root element
                // An empty root produces an empty layout. The built-in layout is used only when
                // the memo itself is empty.
                if (xnzWps != null && xnzWps.HasChildNodes)
                {
                    foreach (XmlNode xnWps in xnzWps.ChildNodes)
                    {
                        String sId = DornenoGlobal.ConvertNullAndTrim(xnWps.Attributes["ID"].Value);
                        // An unknown zone ID leaves wpz at its previous value, so that node's
                        // parts go into the zone matched last. Before any match wpz is null and
                        // the node is skipped.
                        switch (sId)
                        {
                            case "wpzTop":
                                wpz = wpzTop;
                                break;
                            case "wpzRightBottom":
                                wpz = wpzRightBottom;
                                break;
                            case "wpzLeftBottom":
                                wpz = wpzLeftBottom;
                                break;
                        }

                        if (wpz != null && xnWps.HasChildNodes)
                        {
                            String sUrl = String.Empty;
                            foreach (XmlNode xnWp in xnWps.ChildNodes)
                            {
                                // Part nodes with a blank URL are skipped. The URL is resolved
                                // under ~/DornenoParts.
                                sUrl = DornenoGlobal.ConvertNullAndTrim(xnWp.Attributes["URL"].Value);

                                if (!String.IsNullOrEmpty(sUrl))
                                {
                                    objpanel = LoadControl(DornenoGlobal.AssembleURL("~/DornenoParts", sUrl));
                                    // CreateWebPart needs the wrapped control to have an ID, so
                                    // one is assigned first.
                                    objpanel.ID = DornenoGlobal.DornenoGetUID();

                                    wp = (GenericWebPart)MideTecPartManager.CreateWebPart(objpanel);

                                    //Add the webpart to the zone, at end of zone 

                                    WebPart addedWp = MideTecPartManager.AddWebPart(wp, wpz, wpz.WebParts.Count);

                                    // Properties are applied to the returned part after it is
                                    // added, because SetCustomProperties writes to its first child
                                    // control.
                                    if (addedWp != null)
                                    {
                                        SetCustomProperties(addedWp, xnWp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //default layout, if no settings in mastergrid 
                try
                {
                    // Built-in layout: a pending-items graph at the top, with the ZtcRootBookKey
                    // book next to it when configured and viewable. The user's active-items book
                    // goes in the left bottom zone. A reports part goes in the right bottom zone
                    // when either report book user variable is set, followed by a favorites menu.
                    objpanel = LoadControl("~/DornenoParts/DornenoPendingItemGraph.ascx");
                    objpanel.ID = DornenoGlobal.DornenoGetUID();
                    wp = (GenericWebPart) MideTecPartManager.CreateWebPart(objpanel);
                    MideTecPartManager.AddWebPart(wp, wpzTop, 0);
                }
                catch (Exception x)
                {
                    System.Diagnostics.Trace.Write(x);
                }

                // Records whether the root book part was added. If it was, the activity book later
                // gets 4 columns instead of 5.
                Boolean bZtCInOtherPanel = false;
                try
                {
                    // The root book part is added only if the key is set, resolves to an existing
                    // container and the user may view it. Any error is traced and the layout
                    // continues without that part.
                    if (m_App.Config.ZtcRootBookKey.Length > 0)
                    {
                        IGaltaNiaContainer ztBook = GaltaNia.GetIGaltaNiaFromKey(m_App.Config.ZtcRootBookKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                        if (ztBook != null && ztBook.Exists && ztBook.Rights.MayView)
                        {
                            objpanel = LoadControl("~/DornenoParts/DornenoViewBookControl.ascx");
                            objpanel.ID = DornenoGlobal.DornenoGetUID();
                            wp = (GenericWebPart)MideTecPartManager.CreateWebPart(objpanel);
                            // Controls[0] of the added part is the wrapped view book control, so
                            // its settings are applied after adding.
                            DornenoViewBookControl ztcBook = (DornenoViewBookControl)MideTecPartManager.AddWebPart(wp, wpzTop, 1).Controls[0];
                            ztcBook.SelectedItemKey = m_App.Config.ZtcRootBookKey;
                            ztcBook.MaxColumns = 5;

                            bZtCInOtherPanel = true;
                        }
                    }
                }
                catch (Exception x)
                {
                    System.Diagnostics.Trace.Write(x);
                }


                // The activity book and the favorites menu have no try block of their own. A
                // failure there is caught only by the outer handler, which ends the rebuild.
                objpanel = LoadControl("~/DornenoParts/DornenoViewBookControl.ascx");
                objpanel.ID = DornenoGlobal.DornenoGetUID();
                wp = (GenericWebPart)MideTecPartManager.CreateWebPart(objpanel);
                DornenoViewBookControl activityBook = (DornenoViewBookControl)MideTecPartManager.AddWebPart(wp, wpzLeftBottom, wpzLeftBottom.WebParts.Count).Controls[0];
                // The key is AB_ACTIVE_ plus the user name. For user name user1 it is
                // AB_ACTIVE_user1.
                activityBook.SelectedItemKey = "AB_ACTIVE_" + m_App.User.UserName;
                activityBook.MaxColumns = bZtCInOtherPanel ? 4 : 5;

                try
                {
                    if (m_App.User.GetUserVar("SEL_BOOK_RPTGLOBAL").Length > 0 || m_App.User.GetUserVar("SEL_BOOK_RPTPERSONAL").Length > 0)
                    {
                        objpanel = LoadControl("~/DornenoParts/DornenoReportsControl.ascx");
                        objpanel.ID = DornenoGlobal.DornenoGetUID();
                        wp = (GenericWebPart)MideTecPartManager.CreateWebPart(objpanel);
                        MideTecPartManager.AddWebPart(wp, wpzRightBottom, 0);
                    }
                }
                catch (Exception x)
                {
                    System.Diagnostics.Trace.Write(x);
                }

                objpanel = LoadControl("~/DornenoParts/DornenoMenuControl.ascx");
                objpanel.ID = DornenoGlobal.DornenoGetUID();
                wp = (GenericWebPart)MideTecPartManager.CreateWebPart(objpanel);
                DornenoMenuControl favBook = (DornenoMenuControl)MideTecPartManager.AddWebPart(wp, wpzRightBottom, wpzRightBottom.WebParts.Count).Controls[0];
                favBook.ShowMenu = DornenoMenuControl.MenuCat.FAVORITES;


            }
        }
        catch (Exception x)
        {
            System.Diagnostics.Trace.WriteLine(x);
        }
    }

    /// <summary>
    /// Copies known attributes of a layout part node onto the part's wrapped control. Each listed
    /// name whose attribute exists and is non-blank after trimming is passed to SetProperty.
    /// Attribute names must match the list entries exactly, and attributes not in the list are
    /// ignored. Any error on one attribute is swallowed so the remaining names are still tried.
    /// </summary>
    private void SetCustomProperties(WebPart wp, XmlNode xnPart)
    {
        //Controls we want to configure:
        // ShowMenu, MaxColumns, SelectedItemKey, ShowLimitedEntryOnly, SelectedParentKey, Reportkey, DornenoMode, URL,  LimitedEntry
        String[] sProps = "ShowMenu|MaxColumns|MaxRows|SelectedItemKey|ShowLimitedEntryOnly|SelectedParentKey|Reportkey|DornenoMode|URL|LimitedEntry|LastPubDate|MaxRows|TotalItems".Split('|');
        if (sProps != null && sProps.Length > 0)
        {
            String sValue = String.Empty;

            foreach (String sProp in sProps)
            {
                try
                {
                    sValue = String.Empty;
                    XmlAttribute xa = xnPart.Attributes[sProp];
                    if (xa != null)
                    {
                        sValue = DornenoGlobal.ConvertNullAndTrim(xa.Value);
                    }

                    if (!string.IsNullOrEmpty(sValue))
                    {
                        SetProperty(wp.Controls[0], sProp, sValue);
                    }
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// Converts the text to the type the property expects and assigns it by reflection. MaxColumns,
    /// MaxRows and TotalItems become Int32, ShowLimitedEntryOnly and LimitedEntry become bool, and
    /// LastPubDate becomes a date. ShowMenu becomes a MenuCat value, with ROOT for unknown names.
    /// SelectedItemKey and SelectedParentKey get %USER% replaced by the user name, so
    /// AB_ACTIVE_%USER% becomes AB_ACTIVE_user1 for user1. Any other name stays a trimmed string. A
    /// missing property or a type mismatch is traced and ignored.
    /// </summary>
    private void SetProperty(Object o, String sPropName, String sValue)
    {
        try
        {
            Object objValue = null;
            switch (sPropName.ToUpper())
            {
                case ("MAXCOLUMNS"):
                case ("MAXROWS"):
                case ("TOTALITEMS"):
                    objValue = DornenoGlobal.ConvertNullToInt32(sValue);
                    break;
                case ("DECOSMODE"):
                case ("SHOWLIMITEDENTRYONLY"):
                case ("LIMITEDENTRY"): 
                    objValue = DornenoGlobal.ConvertNullToBool(sValue);
                    break;
                case ("LASTPUBDATE"):
                    objValue = DornenoGlobal.StringToDate(sValue);
                    break;
                case("SHOWMENU"):
                    objValue = DornenoMenuControl.MenuCat.ROOT;
                    switch (DornenoGlobal.ConvertNullAndTrim(sValue).ToUpper())
                    {
                        case "AB_ROOT": objValue = DornenoMenuControl.MenuCat.AB_ROOT; break;
                        case "BEHEERMENU": objValue = DornenoMenuControl.MenuCat.BEHEERMENU; break;
                        case "EMAIL": objValue = DornenoMenuControl.MenuCat.EMAIL; break;
                        case "FAVORITES": objValue = DornenoMenuControl.MenuCat.FAVORITES; break;
                        case "ONDERHOUDMENU": objValue = DornenoMenuControl.MenuCat.ONDERHOUDMENU; break;
                        case "RAPPORTAGEMENU": objValue = DornenoMenuControl.MenuCat.RAPPORTAGEMENU; break;
                        default: break;
                    }
                    break;
                case ("SELECTEDITEMKEY"):
                case ("SELECTEDPARENTKEY"):
                    objValue = DornenoGlobal.ConvertNullAndTrim(sValue).Replace("%USER%", m_App.User.UserName);
                    break;
                default:
                    objValue = DornenoGlobal.ConvertNullAndTrim(sValue);
                    break;
            }

            // InvokeMember without IgnoreCase looks up the property by sPropName exactly as
            // written.
            o.GetType().InvokeMember(sPropName, BindingFlags.SetProperty, null, o, new object[] { objValue });
        }
        catch (Exception x)
        {
            System.Diagnostics.Trace.Write(x);
        }
    }

    /// <summary>
    /// Cleans up stored parts before the layout is used. Four link and search control types are
    /// deleted outright. Remaining parts whose zone id is WPZLEFTTOP, WPZRIGHTTOP or WPZBOTTOM are
    /// moved to the end of wpzLeftBottom, wpzRightBottom and wpzTop respectively. Any error is
    /// traced and ends the rest of the pass.
    /// </summary>
    private void RemoveAndRedesignD52WebParts()
    {
        //In D66 we want to replace:
        // * Dorneno52Webparts, with exceptions
        // * WebParts assigned to obsolete zone ids

        Boolean bIsD52WebPart = false;

        try
        {
            foreach (WebPart wp in MideTecPartManager.WebParts)
            {
                bIsD52WebPart = false;
                String sName = wp.WebBrowsableObject.GetType().Name.ToUpper();
                if (sName == "DECOSPARTS_DECOSLINKCONTROL_ASCX"
                 || sName == "DECOSPARTS_DECOSSEARCHADDRESSCONTROL_ASCX"
                 || sName == "DECOSPARTS_DECOSSEARCHNUMBERCONTROL_ASCX"
                 || sName == "DECOSPARTS_DECOSFULLTEXTSEARCHCONTROL_ASCX")
                {
                    MideTecPartManager.DeleteWebPart(wp);
                    bIsD52WebPart = true;
                }

                if (!bIsD52WebPart) 
                {
                    //Exception: D66 zone ID's = Display (formerly Zone) in Edit mode
                    String sZoneID = String.Empty;
                    MideTecPartZoneTemplate dwpzMove = null;

                    // A part without a live zone still carries its stored zone id in the
                    // non-public ZoneID property, which is read by reflection.
                    if (wp.Zone == null)
                    {
                        BindingFlags fFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
                        sZoneID = wp.GetType().GetProperty("ZoneID", fFlags).GetValue(wp, null) as String;
                    }
                    else
                    {
                        sZoneID = wp.Zone.ID;
                    }

                    // Upper-casing makes the zone id match regardless of case.
                    sName = sZoneID.ToUpper();
                    switch (sName)
                    {
                        case ("WPZLEFTTOP"):
                            dwpzMove = wpzLeftBottom;
                            break;
                        case ("WPZRIGHTTOP"):
                            dwpzMove = wpzRightBottom;
                            break;
                        case ("WPZBOTTOM"):
                            dwpzMove = wpzTop;
                            break;
                    }

                    //zone is either deprecated, or not configured during construction
                    if (dwpzMove != null)
                    {
                        MideTecPartManager.DeleteWebPart(wp); //delete our WebPart
                        MideTecPartManager.AddWebPart(wp, dwpzMove, dwpzMove.WebParts.Count); 
                    }
                }
            }
        }
        catch (Exception x)
        {
            System.Diagnostics.Trace.Write(x);
        }
    }

}
