/*
 * ContactHistory is 0 and therefore the default value; CallbackAttempt is 1.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ContactHistoryType
   {
      ContactHistory = 0,
      CallbackAttempt
   }
}
