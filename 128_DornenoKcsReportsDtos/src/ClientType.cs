/*
 * Two client kinds, Web = 0 and Scheduler = 1, so an unset value reads as Web.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ClientType
   {
      Web = 0,
      Scheduler
   }
}
