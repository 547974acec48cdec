/*
 * Shared helpers for the report parts. Two functions cut a department path on any of the
 * separators / | - _ \ and pick one segment; two others fill a named text box or stretch a graph
 * on a Telerik report. Each helper absorbs its own failures, either by returning a fallback string
 * or by tracing the exception.
 */
using System;
using System.Diagnostics;
using Telerik.Reporting;
using System.Data;

namespace Dorneno.ManagementReports
{
    internal abstract class Common
    {
        /// <summary>
        /// Height in inches reserved for each distinct Y-axis value by SetHorizontalGraphHeight.
        /// </summary>
        public const double DEFAULTGRAPHHEIGHT = 0.25;
        static char[] m_CList = new char[] { '/', '|', '-', '_', '\\' };
        public static string GetDepartmentFromDepartmentPath(string sDepartment, ReportBase rbReport)
        {
            if (!string.IsNullOrEmpty(sDepartment))
            {

                // For Org/Sales/TeamA the parts are Org, Sales and TeamA; a name that contains a
                // hyphen or underscore is cut there too.
                string[] split = sDepartment.Split(m_CList, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    // Other reports take the second segment (Sales above) and the department
                    // report takes the third (TeamA). With one segment split[1] throws, and the
                    // catch returns the trimmed input. A two-segment path in the department report
                    // falls through to the trimmed input.
                    if (rbReport.ReportFileName != "DepartmentReport.trdx" && split.Length >= 1)
                    {
                        return split[1].Trim();
                    }
                    else if (split.Length > 2)
                    {
                        return split[2].Trim();
                    }
                }
                catch
                {
                    return sDepartment.Trim();
                }

            }
            // Null input reaches this line and yields an empty string.
            return sDepartment == null ? string.Empty : sDepartment.Trim();
        }

        public static string GetTeamFromDepartmentPath(string sDepartment)
        {
            if (!string.IsNullOrEmpty(sDepartment))
            {

                string[] split = sDepartment.Split(m_CList, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    // With exactly two segments split[2] throws and the catch returns the fallback
                    // text; a single segment falls through and returns the trimmed input.
                    if (split.Length >= 2)
                    {
                        return split[2].Trim();
                    }
                }
                catch
                {
                    return "Not properly registered";
                }

            }
            return sDepartment == null ? "Not properly registered" : sDepartment.Trim();
        }
        internal static void SetTextBox(string sName, string sValue, Report report, string sAdditionalText = "", bool bIsPrefix = false)
        {
            try
            {
                // The search goes through nested items and only the first match is used; a match
                // that is not a TextBox is left unchanged.
                ReportItemBase[] ribResult = report.Items.Find(sName, true);
                if (ribResult != null && ribResult.Length > 0)
                {
                    TextBox oTextbox = ribResult[0] as TextBox;
                    if (oTextbox != null)
                    {
                        oTextbox.Value = sValue;
                        if (!string.IsNullOrEmpty(sAdditionalText))
                        {
                            // The extra text is joined with one space, so value 12 with suffix
                            // cases gives "12 cases", and as a prefix gives "cases 12".
                            if (bIsPrefix)
                            {
                                oTextbox.Value = sAdditionalText + " " + oTextbox.Value;
                            }
                            else
                            {
                                oTextbox.Value = oTextbox.Value + " " + sAdditionalText;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }
        internal static void SetHorizontalGraphHeight(Graph oGraph, DataTable dt, string sYAxisParam)
        {
            try
            {
                double dHeight = oGraph.Height.Value;
                // Required height is the number of distinct Y-axis values times the per-value
                // height: 12 distinct values need 3 inches. The graph is only enlarged, never
                // shrunk.
                double dRequiredHeight = dt.DefaultView.ToTable(true, sYAxisParam).Rows.Count * DEFAULTGRAPHHEIGHT;
                if (dHeight < dRequiredHeight)
                {
                    oGraph.Height = new Telerik.Reporting.Drawing.Unit(dRequiredHeight, Telerik.Reporting.Drawing.UnitType.Inch);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

    }
}
