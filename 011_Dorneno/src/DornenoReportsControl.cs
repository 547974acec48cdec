/*
 * Shows the reports a user has picked for this web part, in two tables, global and personal, each
 * row starting report generation on click. The picked keys are stored as a '|'-separated string in
 * a global memo. Its key is built from the web part id, the first letter of the report type and
 * the user key. Keys held in an older user variable are moved into that memo on first read.
 * Page_Load first copies keys posted from the editor into storage, then builds the tables and the
 * selection counters from the stored keys.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.SydaFen;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using System.Diagnostics;

/// <summary>
/// DornenoReportsControl
/// </summary>
public class DornenoReportsControl : MideTecPartBase
{
    private App m_App;
    /// <summary>
    /// Cached result of WebPartId, computed on first use from the ClientID.
    /// </summary>
    private string m_sWebPartId;

    protected HtmlGenericControl wpSettings_left;
    protected Dorneno.TorraDex.DornenoTreeControl dtReports;
    protected HiddenField hdnSelectedGlobalReports;
    protected HiddenField hdnSelectedPersonalReports;
    protected HtmlGenericControl wpSettings_top;
    protected Label lblSelected;
    protected HtmlGenericControl spnCountSelectedGlobalReports;
    protected HtmlGenericControl spnCountSelectedPersonalReports;
    protected Label lblNoReportsSelected;

    protected HtmlGenericControl divGlobalHeader;
    protected HtmlGenericControl lblGlobalHeader;
    protected HtmlTable tblGlobal;

    protected HtmlGenericControl divPersonalHeader;
    protected HtmlGenericControl lblPersonalHeader;
    protected HtmlTable tblPersonal;

    public DornenoReportsControl()
        : base()
    {
        // The application object is taken in the constructor, so it is available before Page_Load
        // and to the key properties set from outside.
        m_App = Dorneno.TorraDex.Common.DornenoApp;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The settings areas appear only outside the tablet UI and outside browse mode, and the
        // left area always follows the top one.
        wpSettings_top.Visible = !m_App.User.CanViewTabletUI && (Manager.DisplayMode != WebPartManager.BrowseDisplayMode);

        wpSettings_left.Visible = wpSettings_top.Visible;
        //last selected report keys could be changed in the EditMode. Temporary move posted
        //string in the hidden field to the ViewMode
        if (WebPartManagerPanel.IsWebPartEditorPostBack)
        {
            // Storing the posted keys before FillLastUsedReports lets the tables show the
            // selection made in the editor on this same request.
            ProcessPagePostback();
        }
        FillLastUsedReports();
        UpdateSelectReport();
    }

    private void ProcessPagePostback()
    {
        try
        {
            // The form field name is derived from the ClientID by swapping separators; a null
            // result means the field was not posted, and the stored keys are then kept.
            string globalKeys = Request.Form[hdnSelectedGlobalReports.ClientID.Replace(ClientIDSeparator, IdSeparator)];
            if (globalKeys != null)
            {
                hdnSelectedGlobalReports.Value = globalKeys;
                GlobalReportKeys = globalKeys;
            }
            string personalKeys = Request.Form[hdnSelectedPersonalReports.ClientID.Replace(ClientIDSeparator, IdSeparator)];
            if (personalKeys != null)
            {
                hdnSelectedPersonalReports.Value = personalKeys;
                PersonalReportKeys = personalKeys;
            }
        }
        catch (Exception exc1)
        {
            Trace.WriteLine(exc1);
        }
    }

    private void UpdateSelectReport()
    {
        if (wpSettings_top.Visible)
        {
            lblSelected.Text = m_App.LoadString("WPRPT_SELECTED");
            SetCount(spnCountSelectedGlobalReports, hdnSelectedGlobalReports, "GLOBAL");
            SetCount(spnCountSelectedPersonalReports, hdnSelectedPersonalReports, "PERSONAL");
        }
    }
    private void SetCount(HtmlGenericControl spnCountSelected, HiddenField hdnSelected, string sReportType)
    {
        string sReportKeys = GetSelectedKeys(sReportType);
        // The hidden field is refreshed from storage, so the editor starts from the saved
        // selection.
        hdnSelected.Value = sReportKeys;
        // Split always returns at least one element, so an empty selection is counted as 0 here.
        int iCount = sReportKeys.Length == 0 ? 0 : sReportKeys.Split('|').Length;
        string sCountString = m_App.LoadString(string.Concat("WPRPT_COUNT", sReportType));
        spnCountSelected.Attributes["decostext"] = sCountString;
        // When the loaded text has two '|'-separated parts, the first is shown for exactly one
        // report and the second, with %1 replaced by the count, for any other count, e.g. "...|%1
        // ..." with 3 keys shows the second part with "3". With no '|' in the text the span text
        // is left unchanged.
        string[] sCounts = sCountString.Split('|');
        if (sCounts.Length > 1)
        {
            if (iCount == 1)
            {
                spnCountSelected.InnerText = sCounts[0];
            }
            else
            {
                spnCountSelected.InnerText = sCounts[1].Replace("%1", iCount.ToString());
            }
        }
    }

    /// <summary>
    /// This is case special property - set at start by Portal !
    /// </summary>
    public string GlobalReportKeys
    {
        get
        {
            return GetSelectedKeys("GLOBAL");
        }
        set
        {
            SaveSelectedKeys("GLOBAL", value);
        }
    }

    /// <summary>
    /// This is case special property - set at start by Portal !
    /// </summary>
    public string PersonalReportKeys
    {
        get
        {
            return GetSelectedKeys("PERSONAL");
        }
        set
        {
            SaveSelectedKeys("PERSONAL", value);
        }
    }

    private string GetSelectedKeys(string sReportType)
    {
        try
        {
            // The memo is read first; the user variable is consulted only while the memo is empty.
            string sValue = m_App.Config.GetGlobalMemo(CacheKey(sReportType), true);
            if (sValue.Length == 0)
            {
                sValue = m_App.User.GetUserVar(string.Concat("SEL_BOOK_RPT", sReportType));
                if (sValue.Length > 0)
                {
                    // Moves keys found in the old user variable into the memo; the save then
                    // empties the variable, so this happens once.
                    SaveSelectedKeys(sReportType, sValue);
                }
            }
            // Stored values end with '|' (see SaveSelectedKeys), so "A|B|" is returned as "A|B".
            return sValue.TrimEnd('|');
        }
        catch (Exception exc)
        {
            Trace.Write(exc);
        }
        return string.Empty;
    }

    private void SaveSelectedKeys(string sReportType, string sKeys)
    {
        try
        {
            // A '|' is always appended, so even an empty selection is stored as "|" and later
            // reads no longer fall back to the user variable.
            m_App.Config.SetGlobalMemo(CacheKey(sReportType), string.Concat(sKeys, "|"), false);
            m_App.User.SetUserVar(string.Concat("SEL_BOOK_RPT", sReportType), string.Empty);
        }
        catch (Exception exc)
        {
            Trace.Write(exc);
        }
    }

    #region  cache and printing
    private string WebPartId
    {
        get
        {
            if (m_sWebPartId == null)
            {
                string sClientId = ClientID;
                // Takes the first '_'-separated segment starting after "_wp", e.g. ClientID
                // "ctl00_wp12_x" gives "wp12"; without "_wp" the index becomes 0 and the first
                // segment of the whole ClientID is used.
                m_sWebPartId = sClientId.Substring(sClientId.IndexOf("_wp") + 1).Split('_')[0];
            }
            return m_sWebPartId;
        }
    }

    private string CacheKey(string sReportType)
    {
        // For type "GLOBAL" on part "wp12" this gives "WP12|G|" followed by the user's UserKey18.
        return string.Concat(WebPartId.ToUpper(), "|", sReportType.Substring(0, 1), "|", m_App.User.UserKey18);
    }

    private void FillLastUsedReports()
    {
        int iCountGlobal = ShowReports(divGlobalHeader, lblGlobalHeader, tblGlobal, "GLOBAL");
        int iCountPersonal = ShowReports(divPersonalHeader, lblPersonalHeader, tblPersonal, "PERSONAL");
        // ShowReports returns -1 on error and 0 when nothing is listed, so both cases show the
        // empty message with the edit link.
        if (iCountGlobal <= 0 && iCountPersonal <= 0)
        {
            lblNoReportsSelected.Visible = true;
            lblNoReportsSelected.Text = ResolveWebPartEditVerbLink(m_App.LoadString("WPRPT_EMPTY"));
        }
        else
        {
            // The script is registered under the web part id, so each web part gets one init call
            // per page.
            Page.ClientScript.RegisterStartupScript(GetType(), WebPartId, string.Format("InitDornenoReportsControl({0});", DornenoGlobal.JSEncodeQuoted(WebPartId)), true);
        }
    }

    private int ShowReports(HtmlGenericControl divHeader, HtmlGenericControl lblHeader, HtmlTable tbl, string sReportType)
    {
        try
        {
            // An empty selection splits into one empty key, whose name lookup is expected to come
            // back empty, so no row is added for it.
            string[] reportKeys = GetSelectedKeys(sReportType).Split('|');
            int iCount = 0;
            if (reportKeys.Length > 0)
            {
                for (int i = 0; i < reportKeys.Length; i++)
                {
                    string sReportName = m_App.Item.QueryField("TEXT1", reportKeys[i]);
                    // Keys without a TEXT1 value are skipped and not counted.
                    if (sReportName.Length > 0)
                    {
                        // The icon and the name share the same click handler that generates the
                        // report for this key.
                        string onClick = string.Format("GenerateReport({0},'')", DornenoGlobal.JSEncodeQuoted(reportKeys[i]));
                        HtmlTableRow row = new HtmlTableRow();

                        HtmlTableCell tdIcon = new HtmlTableCell("td");
                        HtmlImage imgIcon = new HtmlImage();
                        imgIcon.Src = "../images/b_report.png";
                        imgIcon.Alt = "report";
                        imgIcon.Attributes["title"] = sReportName;
                        imgIcon.Attributes["onclick"] = onClick;
                        tdIcon.Attributes["class"] = "ReportsWebPartIcon";
                        tdIcon.Controls.Add(imgIcon);

                        HtmlTableCell tdName = new HtmlTableCell("td");
                        HtmlGenericControl divName = new HtmlGenericControl("div");
                        divName.InnerText = sReportName;
                        divName.Attributes["title"] = sReportName;
                        divName.Attributes["onclick"] = onClick;

                        tdName.Controls.Add(divName);

                        row.Cells.Add(tdIcon);
                        row.Cells.Add(tdName);
                        // Only the row for the last key in the list loses its bottom border, so if
                        // that key is skipped no row loses it.
                        if (i == reportKeys.Length - 1)
                        {
                            row.Style["border-bottom"] = "0px none transparent";
                        }
                        tbl.Rows.Add(row);
                        iCount += 1;
                    }
                }
            }

            // The header and the table are made visible only when at least one row was added.
            if (iCount > 0)
            {
                divHeader.Visible = true;
                lblHeader.InnerText = m_App.LoadString(string.Concat("WPRPT_", sReportType));
                tbl.Visible = true;
            }
            return iCount;
        }
        catch (Exception exc)
        {
            Trace.Write(exc);
        }
        return -1;
    }

    public string AspUrl
    {
        get
        {
            // Builds the report.asp address on the site at Common.MideTecURL and encodes it for
            // use as a form value.
            return DornenoGlobal.JSEncodeFormValue(DornenoGlobal.AssembleURL(Dorneno.TorraDex.Common.MideTecURL, "report.asp"));
        }
    }
    #endregion
}
