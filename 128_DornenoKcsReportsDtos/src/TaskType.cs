/*
 * None = 0 is the default value; the named task kinds follow as 1 to 4.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum TaskType
   {
      None = 0,
      CallbackNote,
      Appointment,
      Assignment,
      ReportImprovement
   }
}
