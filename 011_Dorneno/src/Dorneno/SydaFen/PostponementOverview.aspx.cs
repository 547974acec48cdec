/*
 * Renders a popup table of postponements for one workflow instance. Page_Init stores the
 * WFInstanceKey query value and fills the four header labels from local resources. Page_Load then
 * loads the instance's postponement data set and appends one table row per data row. The cells
 * always come in the fixed order STARTDATE, ACTIVITY, ENDDATE, REASON, which matches the label
 * order. Errors during loading or rendering go to the trace, and any rows already added stay in
 * the table.
 */
using Dorneno.GaltaNia;
using System;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using System.Data;
using Dorneno.TorraDex;
using System.Web.UI.WebControls;
using System.Web.UI;
using static Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	public class PostponementOverview : DornenoBasePage
	{
        /// <summary>
        /// Stays empty when the query string has no key. FetchPostponementDataSet then skips the
        /// lookup, and the table keeps only its header.
        /// </summary>
        private string m_sWFInstanceKey = string.Empty;
        /// <summary>
        /// Stays null unless the key resolves to a workflow instance. ShowPostponements adds
        /// nothing when it is null, has no tables or has zero rows.
        /// </summary>
        private DataSet m_dsPostponements;
        protected HtmlTable tblPostponement;
        protected Label lblStartDate;
        protected Label lblActivity;
        protected Label lblEndDate;
        protected Label lblReason;

        protected override void OnPreInit(EventArgs e)
        {
            // ASP.NET lets a page change its master page only in PreInit, so the popup master is
            // chosen here, before the base handler runs.
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");

            var key = string.Empty;
            key = Common.GetSafeHtmlQueryString("WFInstanceKey");

            if (!string.IsNullOrEmpty(key))
            {
                m_sWFInstanceKey = key;
            }
            DornenoCommon.SetPopupMasterPageProperties(
                (DornenoPopupMaster)Master,
                "PostponementOverview");

            InitializeControls();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                ShowPostponements();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void InitializeControls()
        {
            try
            {
                lblStartDate.Text = GetLocalResourceObject("Label.StartDate") as string;
                lblActivity.Text = GetLocalResourceObject("Label.Activity") as string;
                lblEndDate.Text = GetLocalResourceObject("Label.EndDate") as string;
                lblReason.Text = GetLocalResourceObject("Label.Reason") as string;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void FetchPostponementDataSet()
        {
            if (m_sWFInstanceKey.Length > 0)
            {
                // Because of the "WORKFLOWINSTANCE" type argument and the as-cast, a key for any
                // other kind of object yields null and no data.
                IGaltaNiaWFInstance wfInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sWFInstanceKey, DornenoApp, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
                if (wfInstance != null)
                {
                    m_dsPostponements = wfInstance.PostponementOverviewDataSet;
                }
            }
        }

        private void ShowPostponements()
        {
            FetchPostponementDataSet();
            // These are the column names read from each row. A missing column makes row[field]
            // throw and Page_Load catches it, so earlier rows stay and the current row is dropped.
            string[] sFields = @"STARTDATE|ACTIVITY|ENDDATE|REASON".Split('|');
            if (m_dsPostponements != null && m_dsPostponements.Tables.Count > 0 && m_dsPostponements.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in m_dsPostponements.Tables[0].Rows)
                {
                    var hrPostponementOverview = new HtmlTableRow();
                    foreach (string field in sFields)
                    {
                        hrPostponementOverview.Cells.Add(GetHtmlTableCell(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(row[field]), field));
                    };
                    tblPostponement.Rows.Add(hrPostponementOverview);
                }
            }
        }

        private HtmlTableCell GetHtmlTableCell(string sInnerText, string sField)
        {
            HtmlTableCell hdtc = new HtmlTableCell("td");
            try
            {
                HtmlGenericControl divInnerText = new HtmlGenericControl("div");
                // A null text leaves an empty div with no clipping styles and no title.
                if (sInnerText != null)
                {
                    // Clips long text to one line with an ellipsis. The title attribute set below
                    // holds the full text for hover.
                    divInnerText.Style[HtmlTextWriterStyle.Overflow] = "hidden";
                    divInnerText.Style[HtmlTextWriterStyle.WhiteSpace] = "nowrap";
                    divInnerText.Style[HtmlTextWriterStyle.TextOverflow] = "ellipsis";
                    divInnerText.InnerText = sInnerText;
                    divInnerText.Attributes.Add(
                        "title",
                        sInnerText);
                    // The surrounding pipes force a whole-name match. "ENDDATE" becomes
                    // "|ENDDATE|" and is found, while "STARTDATE" becomes "|STARTDATE|" and is
                    // not, so only ACTIVITY and ENDDATE cells get the extra class.
                    if (@"|ACTIVITY|ENDDATE|".IndexOf(@"|" + sField + @"|") >= 0)
                    {
                        divInnerText.Attributes.Add("class", "postponementActionType");
                    }
                }
                hdtc.Attributes.Add("class", "postponement");
                hdtc.Controls.Add(divInnerText);
            }
            catch { }

            return hdtc;
        }

	}
}
