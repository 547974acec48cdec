/*
 * None = 0 is the default grouping; Location is 1 and Employee is 2.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ReportGroupByType
   {
      None = 0,
      Location,
      Employee
   }
}
