/*
 * Forwarding target kinds; None = 0 is the default, followed by Employee, Department and Mailbox.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum ForwardToEntityType
   {
      None = 0,
      Employee,
      Department,
      Mailbox
   }
}
