/*
 * Contact sources, numbered implicitly from Manual = 0 to ReportImprovement = 7.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ContactSourceOption
   {
      Manual = 0,
      CallbackNote,
      Email,
      Appointment,
      ManualTransfer,
      InformationRequest,
      Assignment,
      ReportImprovement
   }
}
