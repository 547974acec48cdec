/*
 * Both = 0 is the default value; Data and Percentage are 1 and 2.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum PresentationMode
   {
      Both = 0,
      Data,
      Percentage
   }
}
