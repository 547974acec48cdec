/*
 * Adds one log4net logger to the partial report class, created once for the type and shared by
 * every report instance.
 */
using log4net;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.DataSource;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationQuarterlyReport : global::Telerik.Reporting.Report
    {
        /// <summary>
        /// The logger takes its name from this report's type, so log4net settings can target this
        /// report alone.
        /// </summary>
        private static readonly ILog logger = log4net.LogManager.GetLogger(typeof(LocationQuarterlyReport));
    }
}
