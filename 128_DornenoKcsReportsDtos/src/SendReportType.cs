/*
 * All = 0 is the default value; Pdf, Excel and CallbackNote follow as 1 to 3.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum SendReportType
   {
      All = 0,
      Pdf,
      Excel,
      CallbackNote
   }
}
