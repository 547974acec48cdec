/*
 * Gives the partial report class a log4net logger keyed by the report's type.
 */
using log4net;
using log4net.Appender;

using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Static, so every report instance shares this one logger.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(LocationMonthlyReport));
    }
}
