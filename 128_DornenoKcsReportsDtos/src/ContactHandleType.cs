/*
 * Direct is 0 and therefore the default value; Indirect is 1.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ContactHandleType
   {
      Direct = 0,
      Indirect
   }
}
