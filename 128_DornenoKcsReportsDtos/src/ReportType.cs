/*
 * Report kinds numbered implicitly from 0 to 9, so inserting a member shifts every later value.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ReportType
   {
      Weekly = 0,
      Monthly,
      Quarterly,
      Custom,
      Yearly,
      Daily,
      MessageCountPerformanceReport,
      WorkloadReport,
      CallReport,
      CapacityReport

   }
}
