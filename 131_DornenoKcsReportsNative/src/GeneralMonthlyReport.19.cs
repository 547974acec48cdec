using log4net;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Report
    {
        /// <summary>
        /// One logger shared by all report instances, named after this type.
        /// </summary>
        static ILog logger = LogManager.GetLogger(typeof(GeneralMonthlyReport));
    }
}
