/*
 * Builds an administrator-only system information popup by filling controls declared in the markup
 * with values from the application's configuration, license, data connection and request server
 * variables. Page_Init turns away non-admins, and also redirects when the page is configured as
 * hidden. Page_Load then walks the control tree. Labels are filled by mapping their ID prefix to a
 * property read by reflection, and named PlaceHolders receive generated table rows or check
 * images. GetTableRow and GetCheckImage produce the shared row and yes/no image markup, and
 * SetServerOptions finally shows the image for the hosting platform. Failures are traced per
 * control, so one bad value does not stop the rest of the page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Dorneno.DornenoApp;

namespace Dorneno.SydaFen
{
    public class info : TorraDex.DornenoBasePage
    {
        /// <summary>
        /// Label IDs double as lookup keys. SetLabelContent strips the prefix (lblConfig,
        /// lblConfigLicense, lblDataConn, lblPageRequest_) and uses the rest as a property or
        /// server variable name, so renaming a label changes what it shows.
        /// </summary>
        protected Label lblConfigDllVersion;
        protected Label lblDataConnCurrentDatabaseVersion;
        protected Label lblDataConnDbType;
        protected Label lblDataConnServerVersion;
        /// <summary>
        /// PlaceHolders are matched case-insensitively by ID in SetControlContentRecursively; an ID
        /// not listed there is only traced.
        /// </summary>
        protected PlaceHolder FullTextSettings;
        protected Label lblConfigLicenseCompanyName;
        protected PlaceHolder ConfigLicenseModules;
        protected Label lblConfigLicenseUsers;
        protected Label lblConfigLicenseViewClients;
        protected Label lblConfigLicenseDornenoDirectUsers;
        protected Label lblConfigLicenseWorkstationUsers;
        protected PlaceHolder ConnectSystemsAllowed;
        protected PlaceHolder InstalledLinks;
        protected Label lblConfigDocRoot;
        protected Label lblConfigDotRoot;
        protected Label lblConfigScanRoot;
        protected Label lblConfigScanSource;
        protected Label lblConfigTempPath;
        protected Label lblConfigIndexRoot;
        protected Label lblConfigLimIndexRoot;
        protected Label lblConfigIndexAspPath;
        protected Label lblConfigReportRoot;
        protected Label lblConfigMideTecSite;
        protected Label lblConfigDDCServerName;
        protected Label lblConfigReportRootHtml;
        protected PlaceHolder ConnectServiceUrls;
        /// <summary>
        /// Hosting platform images; SetServerOptions makes at most one of them visible.
        /// </summary>
        protected Image imgDocker;
        protected Image imgKuberNetes;
        protected Image imgWindows;
        protected Label lblReplicas;
        protected Label lblPageRequest_LOCAL_ADDR;
        protected Label lblPageRequest_SERVER_PORT;
        protected Label lblPageRequest_SERVER_NAME;
        protected Label lblPageRequest_SERVER_SOFTWARE;
        protected Label lblPageRequest_HTTP_USER_AGENT;
        protected Label lblPageRequest_HTTPS;
        protected Label lblConfigUseSoap;
        protected Label lblConfigIsProfiling;
        protected Label lblConfigErrorLogging;
        protected Label lblConfigUseVersionManagement;
        protected Label lblConfigSingleLogonEnabled;
        protected Label lblConfigAllowEditEmail;
        protected Label lblConfigDefaultRightText;
        protected Label lblConfigLanguages;
        protected PlaceHolder ConnectSystems;

        /// <summary>
        /// Selects the popup master page before base.OnPreInit, so the master is chosen before the
        /// base page's own PreInit handling runs.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            TorraDex.Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            DornenoApp.App app = this.DornenoApp;

            // Non-admin users, and all users when HideSysInfoPage is set, are sent to the default
            // page; the redirect with endResponse true ends the request, so nothing below runs.
            if (!app.User.IsAdminUser(false) || app.Config.HideSysInfoPage)
            {
                Response.Redirect(TorraDex.Common.DefaultPage, true);
                return;
            }

            DornenoCommon.SetPopupMasterPageProperties((TorraDex.DornenoPopupMaster)Master, "SystemInfo");

            // Registers a startup script that calls DornenoSetVerticalIScroll on the maincontent
            // element; startup scripts are emitted at the end of the form, so the element exists
            // when it runs.
            Page.ClientScript.RegisterStartupScript(typeof(info), "scroll", "DornenoSetVerticalIScroll('maincontent');", true);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Fills labels and placeholders first, then toggles the platform images, which the
            // recursive pass does not touch.
            SetControlContentRecursively(this);
            SetServerOptions();
        }

        /// <summary>
        /// Depth-first walk. A PlaceHolder with an ID is filled by its handler and a Label by
        /// SetLabelContent, and neither is descended into; any other control with children is
        /// searched recursively. The try inside the loop keeps one failing child from stopping its
        /// siblings.
        /// </summary>
        private void SetControlContentRecursively(Control ctl)
        {
            foreach (Control ctlChild in ctl.Controls)
            {
                try
                {
                    if (ctlChild is PlaceHolder && ctlChild.ID != null)
                    {
                        string id = ctlChild.ID;
                        // ToLower makes the match case-insensitive, e.g. the ID InstalledLinks
                        // selects the installedlinks case.
                        switch (id.ToLower())
                        {
                            case "configlicensemodules":
                                SetLicenseModules(ctlChild);
                                break;
                            case "installedlinks":
                                SetInstalledLinks(ctlChild);
                                break;
                            case "fulltextsettings":
                                SetFullTextSettings(ctlChild);
                                break;
                            case "connectsystemsallowed":
                                SetAllowedConnectSystems(ctlChild);
                                break;
                            case "connectsystems":
                                SetConnectSystems(ctlChild);
                                break;
                            case "connectserviceurls":
                                SetConnectServiceUrls(ctlChild);
                                break;
                            default:
                                System.Diagnostics.Trace.WriteLine("Invalid placeholder: \"" + id + "\"");
                                break;
                        }
                    }
                    else if (ctlChild is Label)
                    {
                        Label lbl = (Label)ctlChild;
                        SetLabelContent(lbl);
                    }
                    else if (ctlChild.HasControls())
                    {
                        SetControlContentRecursively(ctlChild);
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
            }
        }

        /// <summary>
        /// Shows a yes/no row for database full-text search when it is enabled or when no catalog
        /// name is configured; otherwise it shows the catalog name. Example: FullTextEnabled false
        /// with FTCatalog empty gives a row with the 'no' image, while false with catalog X gives
        /// the row 'FullText Catalog name | X'.
        /// </summary>
        private void SetFullTextSettings(Control control)
        {
            PlaceHolder plh = control as PlaceHolder;
            if (plh != null)
            {
                try
                {
                    bool bUsesFullText = this.DornenoApp.DataConn.FullTextEnabled;
                    string szFullTextCatalog = this.DornenoApp.Config.FTCatalog;
                    if (bUsesFullText || szFullTextCatalog.Length == 0)
                    {
                        Label lbl = new Label();
                        lbl.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode("Database FullText search");
                        Image img = GetCheckImage(bUsesFullText, "imgFullTextEnabled");
                        TableRow row = GetTableRow(lbl, img);
                        plh.Controls.Add(row);
                    }
                    else
                    {
                        TableRow row = GetTableRow("FullText Catalog name", szFullTextCatalog);
                        plh.Controls.Add(row);
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
            }
        }

        private void SetInstalledLinks(Control control)
        {
            PlaceHolder plh = control as PlaceHolder;
            if (plh != null)
            {
                // Reads each GLOBAL_VAR row whose SESSION_VARIABLE starts with LINKVERSION,
                // ordered by that variable name, so the rows appear in that order.
                string szSql = "SELECT SESSION_VALUE " +
                               "FROM GLOBAL_VAR " +
                               "WHERE SESSION_VARIABLE " +
                               "LIKE 'LINKVERSION%' " +
                               "ORDER BY SESSION_VARIABLE";
                DataSet ds = new DataSet();
                this.DornenoApp.DataConn.SqlQuery(szSql, ds, "GLOBAL_VAR");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            string szValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i][0]);
                            // Values without a '|' are skipped. For 'A|B' the row shows 'A' and
                            // 'Version B'; anything after a second '|' is ignored.
                            if (szValue.IndexOf('|') > -1)
                            {
                                string[] sa = szValue.Split('|');
                                TableRow row = GetTableRow(sa[0], "Version " + sa[1]);
                                plh.Controls.Add(row);
                            }
                        }
                        catch (Exception exc)
                        {
                            System.Diagnostics.Trace.WriteLine(exc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// HTML-encodes each string into a Label and delegates to the Control overload, so the same
        /// cell layout applies. With a single string the row becomes a section header; on an
        /// exception an empty row is returned.
        /// </summary>
        private TableRow GetTableRow(params string[] items)
        {
            TableRow row = new TableRow();
            try
            {
                List<Control> list = new List<Control>();
                foreach (string itm in items)
                {
                    Label lbl = new Label();
                    lbl.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(itm);
                    list.Add(lbl);
                }
                row = GetTableRow(list.ToArray());
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return row;
        }

        /// <summary>
        /// The first cell is a setting header when more items follow, or a section header spanning
        /// both columns when it is alone; e.g. GetTableRow("Connect Systems") gives one
        /// sectionheader cell with ColumnSpan 2 inside a sectionrow. Later cells are setting
        /// values, and zero items give an empty row.
        /// </summary>
        private TableRow GetTableRow(params Control[] items)
        {
            TableRow row = new TableRow();
            try
            {
                for (int i = 0; i < items.Length; i++)
                {
                    TableCell cell = new TableCell();
                    if (i == 0)
                    {
                        if (items.Length > 1)
                        {
                            cell.CssClass = "settingheader";
                        }
                        else
                        {
                            cell.CssClass = "sectionheader";
                            cell.ColumnSpan = 2;
                            row.CssClass = "sectionrow";
                        }
                    }
                    else
                    {
                        cell.CssClass = "settingvalue";
                    }
                    cell.Controls.Add(items[i]);
                    row.Cells.Add(cell);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return row;
        }

        /// <summary>
        /// Lists every license module row as a yes/no image, a non-breaking space, the encoded name
        /// and a line break. ITEM_KEY also builds the control IDs, e.g. key K gives
        /// imgModuleKEnabled and lblModuleK. A row whose ITEM_KEY, TEXT1 or CHECKED does not cast
        /// to string or bool throws and is skipped by the catch.
        /// </summary>
        private void SetLicenseModules(Control control)
        {
            PlaceHolder plh = control as PlaceHolder;
            if (plh != null)
            {
                DataTable dt = this.DornenoApp.GetLicenseModulesWithNames();
                foreach (DataRow row in dt.Rows)
                {
                    try
                    {
                        string id = (string)row["ITEM_KEY"];
                        string name = (string)row["TEXT1"];
                        bool isChecked = (bool)row["CHECKED"];
                        Image imgState = GetCheckImage(isChecked, "imgModule" + id + "Enabled");
                        Label lbl = new Label();
                        lbl.ID = "lblModule" + id;
                        lbl.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(name);
                        plh.Controls.Add(imgState);
                        plh.Controls.Add(new LiteralControl("&nbsp;"));
                        plh.Controls.Add(lbl);
                        plh.Controls.Add(new LiteralControl("<br>"));
                    }
                    catch (Exception exc)
                    {
                        System.Diagnostics.Trace.WriteLine(exc);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the bit_on or bit_off image with the alt text yes or no. ID may be null, as
        /// SetActualLabelContent passes it, which leaves the image without a server ID.
        /// </summary>
        private Image GetCheckImage(bool value, string ID)
        {
            Image img = new Image();
            try
            {
                img.ID = ID;
                img.CssClass = "ImageClass";
                if (value)
                {
                    img.AlternateText = "yes";
                    img.ImageUrl = "images/bit_on.png";
                }
                else
                {
                    img.AlternateText = "no";
                    img.ImageUrl = "images/bit_off.png";
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return img;
        }

        /// <summary>
        /// Dispatches on the label ID, and the order of the tests matters. lblConfigLanguages and
        /// lblConfigUseSoap are tested case-insensitively before the generic lblConfig prefix, and
        /// lblConfigLicense is tested before lblConfig, because each shares that prefix. Example:
        /// lblConfigLicenseUsers reads the property Users of Config.License, while lblConfigDocRoot
        /// reads DocRoot of Config. Labels matching no branch keep their markup text.
        /// </summary>
        private void SetLabelContent(Label lbl)
        {
            if (lbl != null)
            {
                string id = lbl.ID;
                if (id != null)
                {
                    if (string.Compare(id, "lblConfigLanguages", true) == 0)
                    {
                        string langs = this.DornenoApp.Config.Languages;
                        // Only a '|' separated list is rendered, with one flag image per code from
                        // images/Language<code>.gif; a single value without '|' leaves the label
                        // unchanged.
                        if (langs.IndexOf('|') > -1)
                        {
                            string[] sa = langs.Split('|');
                            foreach (string s in sa)
                            {
                                string img = "images/Language" + s + ".gif";
                                Image imgflag = new Image();
                                imgflag.AlternateText = s;
                                imgflag.ImageUrl = img;
                                lbl.Controls.Add(imgflag);
                                lbl.Controls.Add(new LiteralControl("&nbsp;"));
                            }
                        }
                    }
                    else if (string.Compare(id, "lblConfigUseSoap", true) == 0)
                    {
                        // The CLIENT_USESOAP global variable takes precedence; when its conversion
                        // gives null, the Config.UseSoap setting is shown instead.
                        object value = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(this.DornenoApp.Config.GetGlobalVar("CLIENT_USESOAP"));
                        if (value == null)
                        {
                            value = this.DornenoApp.Config.UseSoap;
                        }
                        SetActualLabelContent(lbl, value);
                    }
                    else if (id.StartsWith("lblConfigLicense"))
                    {
                        // Replace removes the prefix to leave the property name; GetPropertyValue
                        // returns "(null)" when Config.License has no such property.
                        string field = id.Replace("lblConfigLicense", "");
                        object value = GetPropertyValue(field, this.DornenoApp.Config.License);
                        SetActualLabelContent(lbl, value);
                    }
                    else if (id.StartsWith("lblConfig"))
                    {
                        string field = id.Replace("lblConfig", "");
                        object value = GetPropertyValue(field, this.DornenoApp.Config);
                        SetActualLabelContent(lbl, value);
                    }
                    else if (id.StartsWith("lblDataConn"))
                    {
                        string field = id.Replace("lblDataConn", "");
                        object value = GetPropertyValue(field, this.DornenoApp.DataConn);
                        // The raw CurrentDatabaseVersion value is trimmed and reformatted for
                        // display before it is shown.
                        if (id.EndsWith("CurrentDatabaseVersion"))
                        {
                            value = Dorneno.EvdaBex.DornenoGlobal.FormatDatabaseVersionForDisplay(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(value));
                        }
                        SetActualLabelContent(lbl, value);
                    }
                    else if (id.StartsWith("lblPageRequest_"))
                    {
                        string field = id.Replace("lblPageRequest_", "");
                        // The rest of the ID is the server variable name, e.g.
                        // lblPageRequest_SERVER_PORT reads SERVER_PORT. HTTPS is turned into a
                        // bool, true only for 'on' in any letter case, so it shows as a check
                        // image.
                        object value = Page.Request.ServerVariables[field];
                        if (string.Compare(field, "https", true) == 0)
                        {
                            if (string.Compare(value.ToString(), "on", true) == 0)
                            {
                                value = true;
                            }
                            else
                            {
                                value = false;
                            }
                        }
                        // An empty variable is shown as "(empty)", which SetActualLabelContent
                        // marks with the emptyvalue class.
                        if (value is string && ((string)value).Length == 0)
                        {
                            value = "(empty)";
                        }
                        SetActualLabelContent(lbl, value);
                    }
                    else if (string.Compare(id, "lblReplicas") == 0)
                    {
                        SetActualLabelContent(lbl, this.DornenoApp.Config.NumberOfReplicas.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Booleans become a yes/no check image added inside the label; everything else is shown as
        /// HTML-encoded text. The markers "(empty)" and "(null)" from GetPropertyValue or the
        /// request branch also get the emptyvalue CSS class appended, keeping any class already set
        /// in the markup.
        /// </summary>
        private void SetActualLabelContent(Label lbl, object value)
        {
            try
            {
                if (value is bool)
                {
                    lbl.Controls.Add(GetCheckImage((bool)value, null));
                }
                else
                {
                    if (value.ToString() == "(empty)" || value.ToString() == "(null)")
                    {
                        lbl.CssClass += " emptyvalue";
                    }
                    lbl.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(value.ToString());
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Reads a public property by its exact name through reflection. A null object, a missing
        /// property or a throwing getter all give "(null)". A null result also gives "(null)" and
        /// an empty string gives "(empty)", so callers never receive null. Other values, including
        /// bools, are returned unchanged.
        /// </summary>
        private object GetPropertyValue(string id, object obj)
        {
            try
            {
                if (obj != null)
                {
                    PropertyInfo pi = obj.GetType().GetProperty(id);
                    if (pi != null)
                    {
                        object result = pi.GetValue(obj, null);
                        if (result == null)
                        {
                            result = "(null)";
                        }
                        if (result is string && ((string)result).Length == 0)
                        {
                            result = "(empty)";
                        }
                        return result;
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return "(null)";
        }

        private void SetAllowedConnectSystems(Control control)
        {
            PlaceHolder plh = control as PlaceHolder;
            Config config = this.DornenoApp.Config;
            // Nothing is added unless Connect is enabled; the config is read even when plh is
            // null.
            if (plh != null && config.ConnectEnabled)
            {
                try
                {
                    // A license count of int.MaxValue is shown as Unlimited, and any other count
                    // as its number.
                    plh.Controls.Add(GetTableRow("Connect Systems Allowed", config.ConnectSystemLicenses == int.MaxValue ? "Unlimited" : config.ConnectSystemLicenses.ToString()));
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
            }
        }
        /// <summary>
        /// Adds a 'Connect Systems' section header and one row per system description, and only the
        /// first row carries the 'Systems' heading. Example: three descriptions A, B and C give the
        /// header, then Systems|A, then blank|B and blank|C. No rows are added when the table is
        /// null or empty.
        /// </summary>
        private void SetConnectSystems(Control control)
        {
            PlaceHolder plh = control as PlaceHolder;
            Config config = this.DornenoApp.Config;
            if (plh != null && config.ConnectEnabled)
            {
                try
                {
                    DataTable tbl = this.DornenoApp.GetConnectSystemsDescription();
                    if (tbl != null && tbl.Rows.Count > 0)
                    {
                        plh.Controls.Add(GetTableRow("Connect Systems"));
                        string value = string.Empty;
                        int i = 0;
                        foreach (DataRow row in tbl.Rows)
                        {
                            value = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(row["SYSTEM_DESCRIPTION"]);
                            if (i == 0)
                            {
                                plh.Controls.Add(GetTableRow("Systems", value));
                            }
                            else
                            {
                                plh.Controls.Add(GetTableRow(string.Empty, value));
                            }
                            i++;
                        }
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
            }
        }

        /// <summary>
        /// The EntityService URL row is always added when Connect is enabled; the basic HTTP URL
        /// row is added only when AllowBasicAuthConnect is also set.
        /// </summary>
        private void SetConnectServiceUrls(Control control)
        {
            PlaceHolder plh = control as PlaceHolder;
            Config config = this.DornenoApp.Config;
            if (plh != null && config.ConnectEnabled)
            {
                try
                {
                    plh.Controls.Add(GetTableRow("EntityService URL", config.ConnectEntityServiceURL));
                    if (config.AllowBasicAuthConnect)
                    {
                        plh.Controls.Add(GetTableRow("BasicEntityService URL", config.ConnectBasicHttpEntityServiceURL));
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
            }
        }

        /// <summary>
        /// Each image is shown only for its matching HostingPlatform value, so at most one is
        /// visible, and none for any other platform value.
        /// </summary>
        private void SetServerOptions()
        {
            this.imgDocker.Visible = this.DornenoApp.Config.HostingPlatform == Platform.Docker;
            this.imgKuberNetes.Visible = this.DornenoApp.Config.HostingPlatform == Platform.KuberNetes;
            this.imgWindows.Visible = this.DornenoApp.Config.HostingPlatform == Platform.Windows;
        }
    }
}
