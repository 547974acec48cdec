/*
 * Base of the report sections: each holds its owning report, and Generate calls CollectData and
 * then RenderOutput on every part in the order it was registered.
 */
using Telerik.Reporting;

namespace Dorneno.ManagementReports
{
    public abstract class ReportPart
    {
        public string Title { get; set; }
        public string IntroductionText { get; set; }
        public ReportBase Report { get; set; }
        public abstract bool CollectData();
        public abstract void RenderOutput();
        public ReportPart(ReportBase rbReport)
        {
            Report = rbReport;
        }
    }
}
